/*
 * A fixed dialog, centred on the screen, that shows the text it is given in a read-only box that
 * scrolls both ways, and closes through a single Close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.PlusPad
{
	/// <summary>
	/// Shows the message and stack trace of an error that stopped PlusPad.
	/// </summary>
	public class ExceptionWindow : System.Windows.Forms.Form
	{
		private TextBox tbText;
		private Button butClose;

		public ExceptionWindow(string text)
		{
			this.Text = "PlusPad - Error";
			this.ClientSize = new Size(520, 300);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;

			tbText = new TextBox();
			tbText.Multiline = true;
			tbText.ReadOnly = true;
			tbText.ScrollBars = ScrollBars.Both;
			// Without wrapping, long lines keep their layout, and the horizontal scroll bar
			// reaches their ends.
			tbText.WordWrap = false;
			tbText.Location = new Point(8, 8);
			tbText.Size = new Size(504, 250);
			tbText.Text = text;

			butClose = new Button();
			butClose.Text = "Close";
			butClose.DialogResult = DialogResult.OK;
			butClose.Location = new Point(437, 266);
			butClose.Size = new Size(75, 24);

			this.Controls.Add(tbText);
			this.Controls.Add(butClose);
			this.AcceptButton = butClose;
			// Enter and Escape both press Close, which returns OK.
			this.CancelButton = butClose;
		}
	}
}
