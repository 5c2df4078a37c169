/*
 * Measures and draws owner-drawn PlusMenuItems by invoking MenuItem's protected OnMeasureItem and
 * OnDrawItem through reflection, as the menu would. The tests check sizes and search regions of a
 * 200 by 22 bitmap for colors. A shortcut widens the item, a separator is 4 pixels high, and the
 * whole bounds get painted. Text sits right of the 22-pixel image column, and the check box, the
 * disabled text and the image each appear in their region.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Pelmero.Tests.Demos;
using Pelmero.Windows.Forms;
using Xunit;

namespace Pelmero.Tests.Windows.Forms
{
	/// <summary>An owner-drawn item measured and drawn as the menu asks it to.</summary>
	public class PlusMenuItemTests
	{
		private static PlusMenuItem Item(string text)
		{
			// MainForm sets OwnerDraw on every item.
			PlusMenuItem item = new PlusMenuItem();
			item.OwnerDraw = true;
			item.Text = text;
			return item;
		}

		private static Size Measure(PlusMenuItem item)
		{
			using (Bitmap surface = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(surface))
			{
				// The item writes its size into ItemWidth and ItemHeight, which are read after the
				// call.
				MeasureItemEventArgs e = new MeasureItemEventArgs(g, 0);
				Raise(item, "OnMeasureItem", e);
				return new Size(e.ItemWidth, e.ItemHeight);
			}
		}

		private static Bitmap Draw(PlusMenuItem item, DrawItemState state)
		{
			Bitmap bitmap = new Bitmap(200, 22);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// The magenta fill marks unpainted pixels, so finding none proves the item covered
				// its whole rectangle.
				g.Clear(Color.Magenta);
				DrawItemEventArgs e = new DrawItemEventArgs(g, SystemFonts.MenuFont, new Rectangle(0, 0, 200, 22), 0, state,
					SystemColors.MenuText, SystemColors.Menu);
				Raise(item, "OnDrawItem", e);
			}
			return bitmap;
		}

		/// <summary>Calls MenuItem's protected On... method, as the menu does.</summary>
		private static void Raise(MenuItem item, string method, EventArgs e)
		{
			// Looking the method up on MenuItem finds the protected virtual, and invoking it
			// dispatches to PlusMenuItem's override.
			typeof(MenuItem).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] {e});
		}

		private static bool Has(Bitmap bitmap, Rectangle area, Color color)
		{
			// Clone copies just the area in the bitmap's pixel format, which DemoDriver.Contains
			// then searches for a pixel matching the color by ARGB value.
			return DemoDriver.Contains(bitmap.Clone(area, bitmap.PixelFormat), c => c.ToArgb() == color.ToArgb());
		}

		[Fact]
		public void ItemsMeasureAndDrawTheirTextShortcutCheckAndSeparator()
		{
			PlusMenuItem save = Item("&Save");
			PlusMenuItem saveWithShortcut = Item("&Save");
			saveWithShortcut.Shortcut = Shortcut.CtrlS;
			Assert.True(Measure(saveWithShortcut).Width > Measure(save).Width);
			Assert.True(Measure(save).Height >= 22);

			// A "-" caption makes a separator, measured at 4 pixels high.
			Assert.Equal(4, Measure(Item("-")).Height);

			// The item paints its whole bounds; the text goes right of the image column.
			Bitmap plain = Draw(saveWithShortcut, DrawItemState.None);
			Assert.False(Has(plain, new Rectangle(0, 0, 200, 22), Color.Magenta));
			Assert.True(Has(plain, new Rectangle(22, 0, 60, 22), SystemColors.ControlText));
			Assert.True(Has(plain, new Rectangle(120, 0, 80, 22), SystemColors.ControlText), "shortcut text at the right");
			Assert.False(Has(plain, new Rectangle(0, 0, 22, 22), SystemColors.Highlight));

			save.Checked = true;
			Assert.True(Has(Draw(save, DrawItemState.None), new Rectangle(0, 0, 22, 22), SystemColors.Highlight), "check box");

			save.Enabled = false;
			Bitmap disabled = Draw(save, DrawItemState.None);
			// Disabled text is drawn in ControlDark rather than ControlText everywhere right of
			// the image column.
			Assert.False(Has(disabled, new Rectangle(22, 0, 178, 22), SystemColors.ControlText));
			Assert.True(Has(disabled, new Rectangle(22, 0, 178, 22), SystemColors.ControlDark));

			// Lime fills the 16 by 16 image so the image column can be searched for it while the
			// item is drawn selected.
			saveWithShortcut.Image = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(saveWithShortcut.Image))
				g.Clear(Color.Lime);
			Assert.True(Has(Draw(saveWithShortcut, DrawItemState.Selected), new Rectangle(0, 0, 22, 22), Color.Lime), "image");
		}
	}
}
