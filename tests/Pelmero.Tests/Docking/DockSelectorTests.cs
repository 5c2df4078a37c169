using System.Drawing;
using Pelmero.Windows.Forms.Docking;
using Xunit;

namespace Pelmero.Tests.Docking
{
	public class DockSelectorTests
	{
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
				plain.SetBounds(10, 2, 0, 20, g, font);
				longer.SetBounds(10, 2, 0, 20, g, font);
				pictured.SetBounds(10, 2, 0, 20, g, font);

				Assert.Equal(new Point(10, 2), plain.Bounds.Location);
				Assert.Equal(20, plain.Bounds.Height);
				Assert.True(plain.Bounds.Width > 12);
				Assert.True(longer.Bounds.Width > plain.Bounds.Width);
				Assert.Equal(plain.Bounds.Width + 16 + 4, pictured.Bounds.Width);

				plain.SetBounds(10, 2, 75, 20, g, font);
				Assert.Equal(75, plain.Bounds.Width);
			}
		}
	}
}
