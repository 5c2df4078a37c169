/*
 * Checks BrushEx, which builds a GDI+ brush for a rectangle from its style, colours and gradient
 * mode. The tests cover solid, hatch, linear and path gradient brushes, the order and spread of
 * their colours, and the pixels they paint over a 200x40 area. They also check that the brush is
 * kept until a property changes, that each change reaches the notify item, and how clones compare.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Pelmero.Drawing;
using Xunit;

namespace Pelmero.Tests.Drawing
{
	public class BrushExTests
	{
		/// <summary>
		/// Every GetBrush call and Paint uses this 200x40 rectangle.
		/// </summary>
		private static readonly Rectangle Area = new Rectangle(0, 0, 200, 40);

		/// <summary>
		/// Owner counts the calls to OnBrushChanged.
		/// </summary>
		private class Owner : IBrushNotify
		{
			public int Changes;
			public void OnBrushChanged(BrushEx brush) { Changes++; }
		}

		[Fact]
		public void SolidAndHatchBrushesPaintTheirColors()
		{
			SolidBrush solid = Assert.IsType<SolidBrush>(new BrushEx(Color.Red).GetBrush(Area));
			Assert.Equal(Color.Red.ToArgb(), solid.Color.ToArgb());

			HatchBrush hatch = Assert.IsType<HatchBrush>(new BrushEx(HatchStyle.DarkUpwardDiagonal, Color.Yellow, Color.Orange).GetBrush(Area));
			Assert.Equal(HatchStyle.DarkUpwardDiagonal, hatch.HatchStyle);
			Assert.Equal(Color.Yellow.ToArgb(), hatch.ForegroundColor.ToArgb());
			Assert.Equal(Color.Orange.ToArgb(), hatch.BackgroundColor.ToArgb());
		}

		[Theory]
		[InlineData(BrushGradientMode.Horizontal, false)]
		[InlineData(BrushGradientMode.TopDown, false)]
		[InlineData(BrushGradientMode.BottomUp, true)]
		[InlineData(BrushGradientMode.ForwardDiagonal, false)]
		[InlineData(BrushGradientMode.Diagonal0, false)]
		[InlineData(BrushGradientMode.ShapeBackwardDiagonal, false)]
		public void LinearModesRunFromFirstToLastColor(BrushGradientMode mode, bool reversed)
		{
			// Of the modes listed above, only BottomUp gives linear colours running from blue to
			// red, the last colour to the first.
			BrushEx brushEx = new BrushEx(mode, new BrushColorList(new Color[] {Color.Red, Color.Blue}));
			LinearGradientBrush brush = Assert.IsType<LinearGradientBrush>(brushEx.GetBrush(Area));
			Color[] ends = brush.LinearColors;
			Assert.Equal((reversed ? Color.Blue : Color.Red).ToArgb(), ends[0].ToArgb());
			Assert.Equal((reversed ? Color.Red : Color.Blue).ToArgb(), ends[1].ToArgb());
		}

		[Fact]
		public void HorizontalAndVerticalGradientsPaintAlongTheirAxis()
		{
			using (Bitmap bitmap = Paint(new BrushEx(BrushGradientMode.Horizontal, new BrushColorList(new Color[] {Color.Red, Color.Blue}))))
			{
				// The horizontal gradient is red at x 2 and blue at x 197. The vertical one below
				// is red at y 1 and blue at y 38.
				Assert.True(bitmap.GetPixel(2, 20).R > 200);
				Assert.True(bitmap.GetPixel(197, 20).B > 200);
			}
			using (Bitmap bitmap = Paint(new BrushEx(BrushGradientMode.Vertical, new BrushColorList(new Color[] {Color.Red, Color.Blue}))))
			{
				Assert.True(bitmap.GetPixel(100, 1).R > 200);
				Assert.True(bitmap.GetPixel(100, 38).B > 200);
			}
		}

		[Fact]
		public void SeveralColorsAreSpreadEvenly()
		{
			Color[] colors = {Color.Red, Color.Lime, Color.Blue};
			LinearGradientBrush brush = (LinearGradientBrush)new BrushEx(BrushGradientMode.Horizontal, new BrushColorList(colors)).GetBrush(Area);
			ColorBlend blend = brush.InterpolationColors;
			// Here the three colours sit at 0/2, 1/2 and 2/2 of the way along.
			Assert.Equal(new float[] {0f, 0.5f, 1f}, blend.Positions);
			Assert.Equal(Color.Lime.ToArgb(), blend.Colors[1].ToArgb());

			// VerticalCenter runs to the middle and back.
			LinearGradientBrush center = (LinearGradientBrush)new BrushEx(BrushGradientMode.VerticalCenter, new BrushColorList(new Color[] {Color.White, Color.Navy})).GetBrush(Area);
			// Two colours become three: white, navy at the middle, then white again.
			Assert.Equal(3, center.InterpolationColors.Colors.Length);
			Assert.Equal(Color.Navy.ToArgb(), center.InterpolationColors.Colors[1].ToArgb());
			Assert.Equal(Color.White.ToArgb(), center.InterpolationColors.Colors[2].ToArgb());
		}

		[Fact]
		public void RadialModesRunFromTheCenterOutAndCoverTheRectangle()
		{
			BrushEx radial = new BrushEx(BrushGradientMode.Radial, new BrushColorList(new Color[] {Color.White, Color.Black}));
			PathGradientBrush brush = Assert.IsType<PathGradientBrush>(radial.GetBrush(Area));
			Assert.Equal(Color.White.ToArgb(), brush.CenterColor.ToArgb());
			using (Bitmap bitmap = Paint(radial))
			{
				Assert.True(bitmap.GetPixel(100, 20).R > 200);
				// The centre (100, 20) is near white, and the corner (0, 0) is painted and dark,
				// so the path gradient reaches the corners too.
				Assert.True(bitmap.GetPixel(0, 0).A > 0 && bitmap.GetPixel(0, 0).R < 100);
			}
			Assert.IsType<PathGradientBrush>(new BrushEx(BrushGradientMode.Centered, new BrushColorList(new Color[] {Color.White, Color.Black})).GetBrush(Area));
		}

		[Fact]
		public void ChangesReachTheNotifyItemAndRemakeTheBrush()
		{
			Owner owner = new Owner();
			BrushEx brushEx = new BrushEx(BrushGradientMode.Horizontal, new BrushColorList(new Color[] {Color.Red, Color.Blue}));
			brushEx.NotifyItem = owner;
			Brush before = brushEx.GetBrush(Area);
			// With no change in between, GetBrush returns the same instance.
			Assert.Same(before, brushEx.GetBrush(Area));

			brushEx.BellShapeFocus = 0.3f;
			brushEx.ApplyBellShape = true;
			brushEx.GradientMode = BrushGradientMode.ShapeForwardDiagonal;
			// Each of the three property sets notifies the owner once.
			Assert.Equal(3, owner.Changes);
			Assert.NotSame(before, brushEx.GetBrush(Area));
			Assert.Equal(BrushStyle.Gradient, brushEx.Style);

			// Solid mode switches Style to Solid and yields a SolidBrush.
			brushEx.GradientMode = BrushGradientMode.Solid;
			Assert.Equal(BrushStyle.Solid, brushEx.Style);
			Assert.IsType<SolidBrush>(brushEx.GetBrush(Area));
		}

		[Fact]
		public void ClonesAreEqualIndependentAndWithoutOwner()
		{
			BrushEx original = new BrushEx(BrushGradientMode.LeftToRight, new Rectangle(0, 0, 5, 30), new Color[] {Color.Red, Color.Blue}, true, 1f, 1f, false, 0, 0);
			original.NotifyItem = new Owner();
			BrushEx copy = original.Clone();

			// A clone is equal to the original and has the same hash, but NotifyItem is not
			// carried over.
			Assert.True(copy.Equals(original));
			Assert.Equal(original.GetHashCode(), copy.GetHashCode());
			Assert.Null(copy.NotifyItem);

			// A change to the copy alone breaks equality, so the copy does not share state that
			// Equals compares.
			copy.BellShapeScale = 0.5f;
			Assert.False(copy.Equals(original));
			Assert.False(new BrushEx(Color.Red).Equals(new BrushEx(Color.Blue)));
			Assert.True(new BrushEx(Color.Red).Equals(new BrushEx(Color.Red)));
			// The original's BackColor is red, the first colour of its list.
			Assert.Equal(Color.Red.ToArgb(), original.BackColor.ToArgb());
		}

		private static Bitmap Paint(BrushEx brushEx)
		{
			// The caller disposes the returned bitmap.
			Bitmap bitmap = new Bitmap(Area.Width, Area.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.FillRectangle(brushEx.GetBrush(Area), Area);
			return bitmap;
		}
	}
}
