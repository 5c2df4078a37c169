namespace Pelmero.Windows.Forms
{
	/// <summary>The ready-made item sets a <c>PlusListBox</c> can fill itself with.</summary>
	public enum SpecialListBoxItems
	{
		/// <summary>The items added by the program.</summary>
		None,
		/// <summary>The installed font families, each with a sample.</summary>
		Fonts,
		/// <summary>The named colors, each with a swatch.</summary>
		Colors
	}
}
