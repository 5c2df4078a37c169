namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// The theme a <see cref="DockModel"/> takes for the Office2003 template when the system shows
	/// no visual styles.
	/// </summary>
	public enum DefaultTheme
	{
		/// <summary>No theme is forced; the colors of the current system scheme are used.</summary>
		None,

		/// <summary>The plain dock theme, as the VisualStudioIde template shows it.</summary>
		DockTheme,

		/// <summary>The Office 2003 look in the colors of the current system scheme.</summary>
		Office2003
	}
}
