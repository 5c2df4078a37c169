using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.PlusPad
{
	/// <summary>
	/// Asks for the address of a PAD file and reads it into padInfo; OK closes the dialog only
	/// once the file was read.
	/// </summary>
	public class OpenWeb : System.Windows.Forms.Form
	{
		/// <summary>The record the PAD file is read into; the caller hands in a blank one.</summary>
		public PadInfo padInfo;

		private Label lblUrl;
		private TextBox tbUrl;
		private Button butOk;
		private Button butCancel;

		public OpenWeb()
		{
			this.Text = "Import PAD from Web";
			this.ClientSize = new Size(420, 92);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;

			lblUrl = new Label();
			lblUrl.Text = "Address of the PAD file:";
			lblUrl.Location = new Point(8, 10);
			lblUrl.Size = new Size(404, 16);

			tbUrl = new TextBox();
			tbUrl.Text = "http://";
			tbUrl.Location = new Point(8, 28);
			tbUrl.Size = new Size(404, 20);

			butOk = new Button();
			butOk.Text = "OK";
			butOk.Location = new Point(256, 60);
			butOk.Size = new Size(75, 24);
			butOk.Click += new EventHandler(this.butOk_Click);

			butCancel = new Button();
			butCancel.Text = "Cancel";
			butCancel.DialogResult = DialogResult.Cancel;
			butCancel.Location = new Point(337, 60);
			butCancel.Size = new Size(75, 24);

			this.Controls.Add(lblUrl);
			this.Controls.Add(tbUrl);
			this.Controls.Add(butOk);
			this.Controls.Add(butCancel);
			this.AcceptButton = butOk;
			this.CancelButton = butCancel;
		}

		private void butOk_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			bool read = padInfo.ReadFromURL(tbUrl.Text.Trim());
			Cursor.Current = Cursors.Default;
			if (read)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("Cannot read a PAD file from " + tbUrl.Text + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
