namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Provides the theme a <see cref="DockModel"/> takes for the Office2003 template when the
	/// system shows no visual styles. The color scheme members are named as the schemes of
	/// <see cref="Pelmero.Drawing.UI.XPThemes.ThemeFactory"/>, which loads a scheme by name.
	/// </summary>
	public enum DefaultTheme
	{
		/// <summary>No theme is forced; the colors of the current system scheme are used.</summary>
		None,

		/// <summary>The plain dock theme, as the VisualStudioIde template shows it.</summary>
		DockTheme,

		/// <summary>The Office 2003 look in the colors of the current system scheme.</summary>
		Office2003,

		/// <summary>The Office 2003 look in the colors of the blue scheme.</summary>
		Blue,

		/// <summary>The Office 2003 look in the colors of the olive green scheme.</summary>
		OliveGreen,

		/// <summary>The Office 2003 look in the colors of the silver scheme.</summary>
		Silver
	}
}
