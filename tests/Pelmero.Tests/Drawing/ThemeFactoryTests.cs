using System.Drawing;
using Pelmero.Drawing.UI.XPThemes;
using Xunit;

namespace Pelmero.Tests.Drawing
{
	public class ThemeFactoryTests
	{
		private enum Requested { None, Blue }

		[Fact]
		public void EveryThemeLoadsTheSystemScheme()
		{
			ThemeFactory blue = new ThemeFactory();
			blue.LoadTheme(Requested.Blue);
			ThemeFactory none = new ThemeFactory();
			none.LoadTheme(Requested.None);
			ThemeFactory classic = new ThemeFactory();
			classic.LoadTheme(ThemeColorScheme.Classic);

			Assert.Equal(classic.Gradient13.ToArgb(), none.Gradient13.ToArgb());
			Assert.Equal(classic.Accent5.ToArgb(), blue.Accent5.ToArgb());
			Assert.Equal(ThemeColorManager.Gradient5.ToArgb(), classic.Gradient5.ToArgb());
			// Shades darken from 1 to 16.
			Assert.True(classic.Gradient1.GetBrightness() > classic.Gradient5.GetBrightness());
			Assert.True(classic.Gradient5.GetBrightness() > classic.Gradient13.GetBrightness());
			Assert.False(ThemeColorManager.IsSystemTheme);
		}
	}
}
