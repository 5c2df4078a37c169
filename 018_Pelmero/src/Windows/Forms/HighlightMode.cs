namespace Pelmero.Windows.Forms
{
	/// <summary>How a <c>PlusListBox</c> draws its selected and hot items.</summary>
	public enum HighlightMode
	{
		/// <summary>The themed highlight while the list uses the theme, else the custom
		/// selection colors.</summary>
		Default,
		/// <summary>The custom selection colors and font even while the list uses the theme.</summary>
		CustomThroughTheme
	}
}
