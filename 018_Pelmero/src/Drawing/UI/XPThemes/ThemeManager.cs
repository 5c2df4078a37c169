using System;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;

namespace Pelmero.Drawing.UI.XPThemes
{
	/// <summary>
	/// Tells whether the operating system's visual styles paint the controls, and when the
	/// system's look changes. The answers come from the framework's visual-style support.
	/// </summary>
	public sealed class ThemeManager
	{
		private static EventHandler themeChanged;

		private ThemeManager()
		{
		}

		/// <summary>True when the system supports visual styles for this library.</summary>
		public static bool IsThemedOs
		{
			get { return VisualStyleInformation.IsSupportedByOS; }
		}

		/// <summary>True when a visual style is active for this library.</summary>
		public static bool IsThemeActive
		{
			get { return VisualStyleRenderer.IsSupported; }
		}

		/// <summary>
		/// Raised when the user changes the system colors or the visual style; the colors of
		/// <see cref="ThemeColorManager"/> follow them.
		/// </summary>
		public static event EventHandler ThemeChanged
		{
			add
			{
				// The system event is watched only while someone listens, so a process that never
				// asks holds no subscription.
				if (themeChanged == null)
					SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(OnUserPreferenceChanged);
				themeChanged = (EventHandler)Delegate.Combine(themeChanged, value);
			}
			remove
			{
				themeChanged = (EventHandler)Delegate.Remove(themeChanged, value);
				if (themeChanged == null)
					SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(OnUserPreferenceChanged);
			}
		}

		private static void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			if (e.Category == UserPreferenceCategory.Color || e.Category == UserPreferenceCategory.VisualStyle)
			{
				EventHandler handler = themeChanged;
				if (handler != null)
					handler(null, EventArgs.Empty);
			}
		}
	}
}
