namespace Pelmero.Drawing.UI.XPThemes
{
	/// <summary>The color schemes of the system's visual style.</summary>
	public enum ThemeColorScheme
	{
		/// <summary>No visual style: the colors come from the system colors.</summary>
		Classic,
		/// <summary>The blue scheme.</summary>
		Blue,
		/// <summary>The olive green scheme.</summary>
		OliveGreen,
		/// <summary>The silver scheme.</summary>
		Silver
	}
}
