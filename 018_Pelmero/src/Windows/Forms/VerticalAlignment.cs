namespace Pelmero.Windows.Forms
{
	/// <summary>Where a part stands between the top and the bottom of its area.</summary>
	public enum VerticalAlignment
	{
		Top,
		Middle,
		Bottom
	}
}
