/*
 * Builds one column of URL text boxes for the application and its downloads; each is watched for
 * ChangeOccured and emptied by WipeData.
 */
using System;
using System.Windows.Forms;

namespace Pelmero.PlusPad.Panels
{
	/// <summary>
	/// The application and download addresses of a PAD file.
	/// </summary>
	public class WebInfo : PadPanel
	{
		public TextBox tbWebApplicationInfo;
		public TextBox tbWebApplicationOrder;
		public TextBox tbWebScreenshot;
		public TextBox tbWebIcon;
		public TextBox tbWebPad;
		public TextBox tbWebDownload1;
		public TextBox tbWebDownload2;
		public TextBox tbWebDownload3;
		public TextBox tbWebDownload4;

		public WebInfo()
		{
			// Set before any field is added, so every box here is 400 wide, starting 115 to the
			// right of its label.
			this.fieldWidth = 400;
			AddCaption("Application");
			tbWebApplicationInfo = AddTextBox("Information URL:");
			tbWebApplicationOrder = AddTextBox("Order URL:");
			tbWebScreenshot = AddTextBox("Screenshot URL:");
			tbWebIcon = AddTextBox("Icon URL:");
			tbWebPad = AddTextBox("PAD file URL:");
			AddCaption("Download");
			tbWebDownload1 = AddTextBox("Primary URL:");
			tbWebDownload2 = AddTextBox("Secondary URL:");
			tbWebDownload3 = AddTextBox("Additional URL 1:");
			tbWebDownload4 = AddTextBox("Additional URL 2:");
		}
	}
}
