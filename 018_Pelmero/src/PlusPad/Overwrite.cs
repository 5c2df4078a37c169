using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.PlusPad
{
	/// <summary>
	/// Asks whether an existing file is overwritten; the answer is in OverwriteResult.
	/// </summary>
	public class Overwrite : System.Windows.Forms.Form
	{
		public Label FileLabel;
		private OverwriteConf overwriteResult = OverwriteConf.Cancel;

		public Overwrite()
		{
			this.Text = "File exists";
			this.ClientSize = new Size(440, 96);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;

			FileLabel = new Label();
			FileLabel.Location = new Point(8, 8);
			FileLabel.Size = new Size(424, 44);
			this.Controls.Add(FileLabel);

			AddButton("&Yes", OverwriteConf.Yes, 0);
			AddButton("Yes to &all", OverwriteConf.YesAll, 1);
			AddButton("&No", OverwriteConf.No, 2);
			AddButton("N&o to all", OverwriteConf.NoAll, 3);
			this.CancelButton = AddButton("Cancel", OverwriteConf.Cancel, 4);
		}

		/// <summary>
		/// The button the user chose; closing the dialog otherwise counts as Cancel.
		/// </summary>
		public OverwriteConf OverwriteResult
		{
			get
			{
				return overwriteResult;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			// The dialog is shown again for every existing file.
			if (this.Visible)
				overwriteResult = OverwriteConf.Cancel;
			base.OnVisibleChanged(e);
		}

		private Button AddButton(string text, OverwriteConf result, int position)
		{
			Button button = new Button();
			button.Text = text;
			button.Tag = result;
			button.DialogResult = DialogResult.OK;
			button.Location = new Point(8 + position * 86, 60);
			button.Size = new Size(80, 24);
			button.Click += new EventHandler(this.Button_Click);
			this.Controls.Add(button);
			return button;
		}

		private void Button_Click(object sender, EventArgs e)
		{
			overwriteResult = (OverwriteConf)((Button)sender).Tag;
		}
	}
}
