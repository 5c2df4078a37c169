/*
 * A fixed-size dialog, centred on its owner and kept off the taskbar, that shows the program name
 * with its version above a one-line description and closes through a single OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.PlusPad
{
	/// <summary>
	/// Names the program and its version.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private Label lblName;
		private Label lblText;
		private Button butOk;

		public About()
		{
			this.Text = "About PlusPad";
			this.ClientSize = new Size(340, 140);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;

			lblName = new Label();
			lblName.Font = new Font("Tahoma", 12f, FontStyle.Bold);
			lblName.Location = new Point(12, 12);
			lblName.Size = new Size(316, 24);
			// The version part is whatever ToString of PlusPadAssembly.Version returns, placed
			// after a single space.
			lblName.Text = "PlusPad " + PlusPadAssembly.Version.ToString();

			lblText = new Label();
			lblText.Location = new Point(12, 44);
			lblText.Size = new Size(316, 48);
			lblText.Text = "An editor for PAD (Portable Application Description) files.";

			butOk = new Button();
			butOk.Text = "OK";
			butOk.DialogResult = DialogResult.OK;
			butOk.Location = new Point(253, 104);
			butOk.Size = new Size(75, 24);

			this.Controls.Add(lblName);
			this.Controls.Add(lblText);
			this.Controls.Add(butOk);
			this.AcceptButton = butOk;
			// Escape presses the same button as Enter; its DialogResult is already OK, so
			// ShowDialog returns OK whichever key closes it.
			this.CancelButton = butOk;
		}
	}
}
