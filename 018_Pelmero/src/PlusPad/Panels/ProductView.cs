using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.PlusPad.Panels
{
	/// <summary>
	/// The products of the project, with the buttons that add and remove one.
	/// </summary>
	public class ProductView : System.Windows.Forms.UserControl
	{
		public ListView listProd;
		public Button butAddProd;
		public Button butRemoveProd;
		private Panel buttons;

		public ProductView()
		{
			listProd = new ListView();
			listProd.Dock = DockStyle.Fill;
			// One column as wide as the list, so a renamed product shows its whole name.
			listProd.View = System.Windows.Forms.View.Details;
			listProd.HeaderStyle = ColumnHeaderStyle.None;
			listProd.Columns.Add("Product", 150, HorizontalAlignment.Left);
			listProd.FullRowSelect = true;
			listProd.MultiSelect = false;
			listProd.HideSelection = false;
			listProd.Resize += new EventHandler(this.listProd_Resize);

			butAddProd = new Button();
			butAddProd.Text = "Add";
			butAddProd.Location = new Point(4, 4);
			butAddProd.Size = new Size(70, 23);
			butRemoveProd = new Button();
			butRemoveProd.Text = "Remove";
			butRemoveProd.Location = new Point(80, 4);
			butRemoveProd.Size = new Size(70, 23);

			buttons = new Panel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 31;
			buttons.Controls.Add(butAddProd);
			buttons.Controls.Add(butRemoveProd);

			this.Controls.Add(listProd);
			this.Controls.Add(buttons);
		}

		private void listProd_Resize(object sender, EventArgs e)
		{
			listProd.Columns[0].Width = listProd.ClientSize.Width;
		}
	}
}
