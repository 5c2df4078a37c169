/*
 * Checks the docking footer's tab selectors: how SetBounds sizes a tab when it is given width 0,
 * and that dragging a tool window's first tab onto the second swaps their order.
 */
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Docking
{
	public class DockSelectorTests
	{
		/// <summary>
		/// Tab only passes a name and an image to DockSelector's constructor so the test can create
		/// selectors.
		/// </summary>
		private class Tab : DockSelector
		{
			public Tab(string name, Image image) : base(name, image) {}
		}

		[Fact]
		public void ZeroWidthSizesTheTabToItsTextAndImage()
		{
			using (Bitmap surface = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(surface))
			using (Font font = new Font(FontFamily.GenericSansSerif, 8.25f))
			using (Bitmap image = new Bitmap(16, 16))
			{
				Tab plain = new Tab("Output", null);
				Tab longer = new Tab("Output window", null);
				Tab pictured = new Tab("Output", image);
				// The arguments are x 10, y 2, width 0 and height 20, measured with g and font.
				plain.SetBounds(10, 2, 0, 20, g, font);
				longer.SetBounds(10, 2, 0, 20, g, font);
				pictured.SetBounds(10, 2, 0, 20, g, font);

				Assert.Equal(new Point(10, 2), plain.Bounds.Location);
				Assert.Equal(20, plain.Bounds.Height);
				Assert.True(plain.Bounds.Width > 12);
				Assert.True(longer.Bounds.Width > plain.Bounds.Width);
				// An image widens the tab by 16 plus 4 pixels. For example, a 50-wide plain tab
				// gives a 70-wide pictured one.
				Assert.Equal(plain.Bounds.Width + 16 + 4, pictured.Bounds.Width);

				// A nonzero width is taken as given, whatever the text.
				plain.SetBounds(10, 2, 75, 20, g, font);
				Assert.Equal(75, plain.Bounds.Width);
			}
		}

		/// <summary>PlusPad's side panel in the old docking library, with a third tab.</summary>
		[Fact]
		public void DraggingATabRightOntoItsNeighbourSwapsTheTwo()
		{
			using (Form form = new Form())
			{
				DockPanelToolWindow window = new DockPanelToolWindow("Project");
				foreach (string name in new string[] {"Products", "Views", "Notes"})
					window.AddWindow(name, null);
				window.Dock = DockStyle.Fill;
				form.Controls.Add(window);
				form.Show();
				// Pending messages are processed before the selectors' bounds are read.
				Application.DoEvents();
				DockPanelToolWindowFooter footer = window.Footer;
				Point first = Center(footer.Selectors[0].Bounds), second = Center(footer.Selectors[1].Bounds);
				// The button is pressed on the first tab and moved, still held, over the second.
				// No mouse up is sent, so the swap must already have happened on the move.
				Raise(footer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, first.X, first.Y, 0));
				Raise(footer, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, second.X, second.Y, 0));
				Assert.Equal(new string[] {"Views", "Products", "Notes"},
					new string[] {footer.Selectors[0].Name, footer.Selectors[1].Name, footer.Selectors[2].Name});
			}
		}

		/// <summary>
		/// Integer halves: (10, 2, 75, 20) gives (47, 12).
		/// </summary>
		private static Point Center(Rectangle r)
		{
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}
	}
}
