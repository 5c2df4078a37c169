using System.Drawing;
using Pelmero.Drawing.UI.XPThemes;
using Xunit;

namespace Pelmero.Tests.Drawing
{
	public class ThemeFactoryTests
	{
		private enum Requested { None, Blue }

		[Fact]
		public void ThemesLoadTheSchemeOfTheirNameOrTheSystemOne()
		{
			ThemeFactory blue = new ThemeFactory();
			blue.LoadTheme(Requested.Blue);
			ThemeFactory none = new ThemeFactory();
			none.LoadTheme(Requested.None);
			ThemeFactory classic = new ThemeFactory();
			classic.LoadTheme(ThemeColorScheme.Classic);

			Assert.True(blue.Gradient5.B > blue.Gradient5.R);
			Assert.Equal(classic.Gradient13.ToArgb(), none.Gradient13.ToArgb());
			Assert.Equal(ThemeColorManager.Gradient5.ToArgb(), classic.Gradient5.ToArgb());
			// Shades darken from 1 to 16.
			Assert.True(blue.Gradient1.GetBrightness() > blue.Gradient5.GetBrightness());
			Assert.True(blue.Gradient5.GetBrightness() > blue.Gradient13.GetBrightness());
			Assert.False(ThemeColorManager.IsSystemTheme);
		}
	}
}
