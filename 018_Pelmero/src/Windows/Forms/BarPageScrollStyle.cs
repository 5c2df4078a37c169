namespace Pelmero.Windows.Forms
{
	/// <summary>Where a <see cref="PlusShortcutBar"/> puts the arrows that scroll a page's items.</summary>
	public enum BarPageScrollStyle
	{
		/// <summary>Both arrows at the bottom right of the items.</summary>
		BothBottom,
		/// <summary>Both arrows at the top right of the items.</summary>
		BothTop,
		/// <summary>The up arrow in the current page's header, the down arrow in the next header.</summary>
		UseHeaders,
		/// <summary>No arrows: the mouse wheel scrolls.</summary>
		None,
		/// <summary>The up arrow at the top right, the down arrow at the bottom right of the items.</summary>
		Spread
	}
}
