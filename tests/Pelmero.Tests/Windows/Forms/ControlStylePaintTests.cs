/*
 * Paints borders and backgrounds with ControlStylePaint onto small bitmaps and reads single pixels
 * back. A width of zero gives each Border3DStyle its natural look, and GetBorderWidth its natural
 * width. A positive width gives a solid line of that many pixels in the given color.
 * FillBackground uses the back color for Flat and RoundedFlat in the Normal state, but other
 * colors for pressed, hot or themed looks. Colors are compared through ToArgb because Color
 * equality also compares how a color was named.
 */
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;

namespace Pelmero.Tests.Windows.Forms
{
	public class ControlStylePaintTests
	{
		private static Bitmap Border(Border3DStyle style, Color color, int width)
		{
			Bitmap bitmap = new Bitmap(20, 20);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				ControlStylePaint.DrawBorder(g, new Rectangle(0, 0, 20, 20), style, color, width);
			}
			return bitmap;
		}

		[Fact]
		public void WidthZeroDrawsTheNaturalStyleAndAPositiveWidthALine()
		{
			// Raised at its natural two pixels, whatever the color.
			Bitmap raised = Border(Border3DStyle.Raised, Color.Red, 0);
			// Pixel (5,0) lies on the outer row and (5,1) on the inner row of the two-pixel raised
			// edge, and row 2 keeps the white background.
			Assert.Equal(SystemColors.ControlLight.ToArgb(), raised.GetPixel(5, 0).ToArgb());
			Assert.Equal(SystemColors.ControlLightLight.ToArgb(), raised.GetPixel(5, 1).ToArgb());
			Assert.Equal(Color.White.ToArgb(), raised.GetPixel(5, 2).ToArgb());
			Assert.Equal(2, ControlStylePaint.GetBorderWidth(Border3DStyle.Raised, 0));

			Bitmap line = Border(Border3DStyle.Raised, Color.Red, 3);
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(Color.Red.ToArgb(), line.GetPixel(10, i).ToArgb());
				// Checking (10, i) on the top edge and (19 - i, 10) on the right edge shows that
				// the line grows inward on both sides; for i = 2 these are (10,2) and (17,10).
				Assert.Equal(Color.Red.ToArgb(), line.GetPixel(19 - i, 10).ToArgb());
			}
			Assert.Equal(Color.White.ToArgb(), line.GetPixel(10, 3).ToArgb());
			Assert.Equal(3, ControlStylePaint.GetBorderWidth(Border3DStyle.Raised, 3));

			// Flat is a line in the color: a transparent one shows nothing.
			Assert.Equal(Color.Blue.ToArgb(), Border(Border3DStyle.Flat, Color.Blue, 0).GetPixel(10, 0).ToArgb());
			Assert.Equal(Color.White.ToArgb(), Border(Border3DStyle.Flat, Color.Transparent, 0).GetPixel(10, 0).ToArgb());
			// Adjust at width zero paints nothing and reports a width of zero.
			Assert.Equal(Color.White.ToArgb(), Border(Border3DStyle.Adjust, Color.Blue, 0).GetPixel(10, 0).ToArgb());
			Assert.Equal(0, ControlStylePaint.GetBorderWidth(Border3DStyle.Adjust, 0));
		}

		[Fact]
		public void ThePlainLooksFaceWithTheBackColorAndTheThemedLooksWithTheirOwn()
		{
			Assert.Equal(Color.Green.ToArgb(), Face(ControlStyle.Flat, ControlState.Normal).ToArgb());
			Assert.NotEqual(Color.Green.ToArgb(), Face(ControlStyle.Flat, ControlState.Pressed).ToArgb());
			Assert.Equal(Color.Green.ToArgb(), Face(ControlStyle.RoundedFlat, ControlState.Normal).ToArgb());
			Assert.NotEqual(Color.Green.ToArgb(), Face(ControlStyle.RoundedFlat, ControlState.Hot).ToArgb());
			Assert.NotEqual(Color.Green.ToArgb(), Face(ControlStyle.Office2007, ControlState.Normal).ToArgb());
			Assert.NotEqual(Face(ControlStyle.Vista, ControlState.Normal).ToArgb(), Face(ControlStyle.Vista, ControlState.Hot).ToArgb());
			// GetForeColor can ignore the passed color: BlueBarNoTheme gives white, and Disabled
			// gives GrayText.
			Assert.Equal(Color.White, ControlStylePaint.GetForeColor(ControlStyle.BlueBarNoTheme, ControlState.Normal, Color.Black));
			Assert.Equal(SystemColors.GrayText, ControlStylePaint.GetForeColor(ControlStyle.Flat, ControlState.Disabled, Color.Black));
		}

		private static Color Face(ControlStyle style, ControlState state)
		{
			using (Bitmap bitmap = new Bitmap(40, 40))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// The centre pixel (20,20) is read, clear of the rectangle's edges.
				ControlStylePaint.FillBackground(g, new Rectangle(0, 0, 40, 40), style, state, Color.Green);
				return bitmap.GetPixel(20, 20);
			}
		}
	}
}
