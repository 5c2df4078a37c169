namespace Pelmero.Drawing.UI.XPThemes
{
	/// <summary>The color schemes of the system's visual style. No visual style is active in this
	/// build, so the only scheme is the one made of the system colors.</summary>
	public enum ThemeColorScheme
	{
		/// <summary>No visual style: the colors come from the system colors.</summary>
		Classic
	}
}
