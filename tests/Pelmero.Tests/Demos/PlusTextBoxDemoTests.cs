/*
 * Paints the borders of the text box demo's boxes into bitmaps and looks for expected colours.
 * This shows how a border reacts to the hot state and to the PreDraw and PostDraw hooks that the
 * form wires to the two boxes it adds in Load. Colours are compared as ARGB values so that named
 * and built colours with the same channels match.
 */
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;

namespace Pelmero.Tests.Demos
{
	public class PlusTextBoxDemoTests
	{
		/// <summary>
		/// Draws only the border, through PaintBorder, on a white bitmap the size of the box, so
		/// that every non-white pixel comes from the border code.
		/// </summary>
		private static Bitmap Border(PlusTextBox box)
		{
			Bitmap bitmap = new Bitmap(box.Width, box.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				box.PaintBorder(g);
			}
			return bitmap;
		}

		private static bool Contains(Bitmap bitmap, Color color)
		{
			// Looks for any pixel of exactly that ARGB value anywhere in the bitmap.
			return DemoDriver.Contains(bitmap, c => c.ToArgb() == color.ToArgb());
		}

		[Fact]
		public void TheBordersFollowTheHotStateAndTheOwnerDrawnHooks()
		{
			using (Form form = new Pelmero.PlusSuite.Samples.PlusTextBoxDemo())
			{
				form.Show();
				Application.DoEvents();

				// plusTextBox7: a green line, red while the mouse is over it.
				PlusTextBox box7 = PlusInput.Find<PlusTextBox>(form, "plusTextBox7");
				// Pixel (5, 0) lies on the top edge, away from the corners.
				Assert.Equal(Color.FromArgb(76, 255, 76).ToArgb(), Border(box7).GetPixel(5, 0).ToArgb());
				PlusInput.Enter(box7);
				Assert.Equal(Color.Red.ToArgb(), Border(box7).GetPixel(5, 0).ToArgb());
				PlusInput.Leave(box7);
				Assert.Equal(Color.FromArgb(76, 255, 76).ToArgb(), Border(box7).GetPixel(5, 0).ToArgb());

				// The two boxes the form adds in Load: PreDraw replaces the border, PostDraw draws over it.
				Control.ControlCollection group = PlusInput.Find<GroupBox>(form, "groupBox1").Controls;
				PlusTextBox pre = null, post = null;
				// The first PlusTextBox found in groupBox1 is taken as the PreDraw box and the
				// last one as the PostDraw box, so the check depends on the order of the group's
				// controls.
				foreach (Control c in group)
					if (c is PlusTextBox && pre == null) pre = (PlusTextBox)c;
					else if (c is PlusTextBox) post = (PlusTextBox)c;
				Color xpLine = Color.FromArgb(127, 157, 185);
				Bitmap preBorder = Border(pre);
				Assert.True(Contains(preBorder, Color.Blue));
				// PreDraw draws its blue border instead of the default line, so the default line
				// colour does not appear. With PostDraw both colours are present.
				Assert.False(Contains(preBorder, xpLine), "the default border is skipped");
				Bitmap postBorder = Border(post);
				Assert.True(Contains(postBorder, Color.Blue) && Contains(postBorder, xpLine));
				// Setting Hot directly makes the PreDraw hook draw in red.
				pre.Hot = true;
				Assert.True(Contains(Border(pre), Color.Red));
			}
		}

		[Fact]
		public void AFlat3DBorderDrawsItsEdge()
		{
			using (Form form = new Pelmero.PlusSuite.Samples.PlusTextBoxDemo())
			{
				form.Show();
				Application.DoEvents();
				PlusTextBox flat = PlusInput.Find<PlusTextBox>(form, "plusTextBox18");
				// A flat 3D border draws its top edge in ControlDark.
				Assert.Equal(SystemColors.ControlDark.ToArgb(), Border(flat).GetPixel(5, 0).ToArgb());
			}
		}
	}
}
