namespace Pelmero.Drawing.UI.XPThemes
{
	/// <summary>The color schemes of the system's visual style; the library knows the one made of
	/// the system colors.</summary>
	public enum ThemeColorScheme
	{
		/// <summary>No visual style: the colors come from the system colors.</summary>
		Classic
	}
}
