/*
 * Checks that ImageShape builds a region from a bitmap that leaves out the key-coloured pixels and
 * is enlarged to a minimum size.
 */
using System.Drawing;
using Pelmero.Drawing.Imaging;
using Xunit;

namespace Pelmero.Tests.Drawing
{
	public class ImageShapeTests
	{
		[Fact]
		public void ShapeHoldsThePixelsThatAreNotTheKeyColor()
		{
			using (Bitmap bitmap = new Bitmap(10, 10))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.Magenta);
					g.FillRectangle(Brushes.Blue, 2, 3, 4, 5);
				}
				using (ImageShape shape = new ImageShape(bitmap, Color.Magenta, new Size(12, 10)))
				{
					// The blue 4x5 rectangle at (2, 3) covers x 2 to 5 and y 3 to 7. So (5, 7) is
					// inside, while (6, 7) and (1, 3) are key-coloured and outside.
					Assert.True(shape.Region.IsVisible(2, 3));
					Assert.True(shape.Region.IsVisible(5, 7));
					Assert.False(shape.Region.IsVisible(6, 7));
					Assert.False(shape.Region.IsVisible(1, 3));
					// The minimum size reaches two columns past the bitmap.
					Assert.True(shape.Region.IsVisible(11, 0));
				}
			}
		}
	}
}
