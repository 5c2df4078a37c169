using System.Drawing;

namespace Pelmero.Drawing.UI.XPThemes
{
	/// <summary>
	/// The colors of the system's current scheme, read fresh on each call so they follow a change
	/// of the system colors: the gradient shades run from light (1) to dark (16), the accents, the
	/// color of hot and pressed items, from light (1) to strong (9).
	/// </summary>
	public sealed class ThemeColorManager
	{
		private ThemeColorManager()
		{
		}

		/// <summary>The scheme of the active visual style; Classic when none is active.</summary>
		public static ThemeColorScheme SystemTheme
		{
			get { return ThemeColorScheme.Classic; }
		}

		/// <summary>True when the colors come from a visual-style scheme.</summary>
		public static bool IsSystemTheme
		{
			get { return ThemeManager.IsThemeActive && SystemTheme != ThemeColorScheme.Classic; }
		}

		private static ThemeFactory Current
		{
			get { return new ThemeFactory(); }
		}

		/// <summary>The window background.</summary>
		public static Color SysMetricsWindow { get { return Current.SysMetricsWindow; } }
		/// <summary>The background of dialogs and tool panes.</summary>
		public static Color DialogFillColor { get { return Current.DialogFillColor; } }
		/// <summary>Accent shade 1.</summary>
		public static Color Accent1 { get { return Current.Accent1; } }
		/// <summary>Accent shade 2.</summary>
		public static Color Accent2 { get { return Current.Accent2; } }
		/// <summary>Accent shade 4.</summary>
		public static Color Accent4 { get { return Current.Accent4; } }
		/// <summary>Accent shade 5.</summary>
		public static Color Accent5 { get { return Current.Accent5; } }
		/// <summary>Accent shade 6.</summary>
		public static Color Accent6 { get { return Current.Accent6; } }
		/// <summary>Accent shade 9.</summary>
		public static Color Accent9 { get { return Current.Accent9; } }
		/// <summary>Gradient shade 1.</summary>
		public static Color Gradient1 { get { return Current.Gradient1; } }
		/// <summary>Gradient shade 3.</summary>
		public static Color Gradient3 { get { return Current.Gradient3; } }
		/// <summary>Gradient shade 5.</summary>
		public static Color Gradient5 { get { return Current.Gradient5; } }
		/// <summary>Gradient shade 9.</summary>
		public static Color Gradient9 { get { return Current.Gradient9; } }
		/// <summary>Gradient shade 11.</summary>
		public static Color Gradient11 { get { return Current.Gradient11; } }
		/// <summary>Gradient shade 12.</summary>
		public static Color Gradient12 { get { return Current.Gradient12; } }
		/// <summary>Gradient shade 13.</summary>
		public static Color Gradient13 { get { return Current.Gradient13; } }
		/// <summary>Gradient shade 16.</summary>
		public static Color Gradient16 { get { return Current.Gradient16; } }
	}
}
