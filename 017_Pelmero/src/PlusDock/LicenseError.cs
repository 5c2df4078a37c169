using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.PlusDock
{
	/// <summary>
	/// Tells the user why the library refused to start: the reason of the failed licence check.
	/// </summary>
	internal class LicenseError : Form
	{
		/// <summary>A dialog showing the given reason.</summary>
		public LicenseError(string message)
		{
			Text = "PlusDock licence";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 130);

			Label title = new Label();
			title.Bounds = new Rectangle(12, 12, 336, 20);
			title.Text = "No valid licence was found for PlusDock.";

			Label reason = new Label();
			reason.Bounds = new Rectangle(12, 36, 336, 50);
			reason.Text = message;

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Bounds = new Rectangle(273, 95, 75, 23);

			Controls.Add(title);
			Controls.Add(reason);
			Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = ok;
		}
	}
}
