using System;
using System.Drawing;

namespace Pelmero.Drawing.UI.XPThemes
{
	/// <summary>
	/// The colors of the current system scheme. Gradient shades run evenly from its lightest (1)
	/// to its darkest (16) tone, accents, the color of hot and pressed items, from light (1) to
	/// strong (9); both derive from the system colors, read when the factory loads.
	/// </summary>
	public class ThemeFactory
	{
		private Color light;
		private Color dark;
		private Color accentLight;
		private Color accentDark;

		/// <summary>A factory with the colors of the current system scheme.</summary>
		public ThemeFactory()
		{
			LoadScheme();
		}

		/// <summary>
		/// Loads the colors of <paramref name="theme"/>. Every theme takes those of the current
		/// system scheme, <see cref="ThemeColorScheme.Classic"/>, the only one the library knows.
		/// </summary>
		public void LoadTheme(Enum theme)
		{
			LoadScheme();
		}

		private void LoadScheme()
		{
			light = SystemColors.ControlLightLight;
			dark = SystemColors.ControlDarkDark;
			accentLight = Colors.WeightedColor(SystemColors.Highlight, 15, SystemColors.Window);
			accentDark = Colors.WeightedColor(SystemColors.Highlight, 60, SystemColors.Window);
		}

		private static Color Shade(Color from, Color to, int step, int steps)
		{
			return Color.FromArgb(
				from.R + (to.R - from.R) * step / steps,
				from.G + (to.G - from.G) * step / steps,
				from.B + (to.B - from.B) * step / steps);
		}

		private Color Gradient(int n)
		{
			return Shade(light, dark, n - 1, 15);
		}

		private Color Accent(int n)
		{
			return Shade(accentLight, accentDark, n - 1, 8);
		}

		#region Colors
		/// <summary>The window background.</summary>
		public Color SysMetricsWindow { get { return SystemColors.Window; } }
		/// <summary>The background of dialogs and tool panes, between shades 3 and 4.</summary>
		public Color DialogFillColor { get { return Shade(light, dark, 3, 20); } }
		/// <summary>Accent shade 1.</summary>
		public Color Accent1 { get { return Accent(1); } }
		/// <summary>Accent shade 2.</summary>
		public Color Accent2 { get { return Accent(2); } }
		/// <summary>Accent shade 4.</summary>
		public Color Accent4 { get { return Accent(4); } }
		/// <summary>Accent shade 5.</summary>
		public Color Accent5 { get { return Accent(5); } }
		/// <summary>Accent shade 6.</summary>
		public Color Accent6 { get { return Accent(6); } }
		/// <summary>Accent shade 9.</summary>
		public Color Accent9 { get { return Accent(9); } }
		/// <summary>Gradient shade 1.</summary>
		public Color Gradient1 { get { return Gradient(1); } }
		/// <summary>Gradient shade 3.</summary>
		public Color Gradient3 { get { return Gradient(3); } }
		/// <summary>Gradient shade 5.</summary>
		public Color Gradient5 { get { return Gradient(5); } }
		/// <summary>Gradient shade 9.</summary>
		public Color Gradient9 { get { return Gradient(9); } }
		/// <summary>Gradient shade 11.</summary>
		public Color Gradient11 { get { return Gradient(11); } }
		/// <summary>Gradient shade 12.</summary>
		public Color Gradient12 { get { return Gradient(12); } }
		/// <summary>Gradient shade 13.</summary>
		public Color Gradient13 { get { return Gradient(13); } }
		/// <summary>Gradient shade 16.</summary>
		public Color Gradient16 { get { return Gradient(16); } }
		#endregion
	}
}
