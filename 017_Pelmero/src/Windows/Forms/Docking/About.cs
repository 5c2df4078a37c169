using System;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.PlusDock;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// The about box of the designer menus: the library's name, version and configuration, and
	/// the outcome of the last licence check.
	/// </summary>
	internal class About : Form
	{
		public About()
		{
			DockingAssembly.EnsureInitialization();

			Text = "About PlusDock";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 130);

			Label text = new Label();
			text.Bounds = new Rectangle(12, 12, 296, 72);
			text.Text = "PlusDock " + DockingAssembly.Version.ToString() + " (" + DockingAssembly.Configuration + ")"
				+ Environment.NewLine + SR.GetString("plusDock")
				+ Environment.NewLine + Environment.NewLine + "Licence: " + DockingAssembly.LicenseValidationResult.ToString();

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Bounds = new Rectangle(233, 95, 75, 23);

			Controls.Add(text);
			Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = ok;
		}
	}
}
