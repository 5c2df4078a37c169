namespace Pelmero.Windows.Forms
{
	/// <summary>The corner of the screen's working area a <see cref="PopupPanel"/> stands in.</summary>
	public enum PopupPosition
	{
		BottomRight,
		BottomLeft,
		TopRight,
		TopLeft
	}
}
