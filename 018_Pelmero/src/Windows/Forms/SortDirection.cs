namespace Pelmero.Windows.Forms
{
	/// <summary>The order a list keeps its items in, by their text.</summary>
	public enum SortDirection
	{
		/// <summary>The order the items were added in.</summary>
		None,
		/// <summary>A to Z.</summary>
		Ascending,
		/// <summary>Z to A.</summary>
		Descending
	}
}
