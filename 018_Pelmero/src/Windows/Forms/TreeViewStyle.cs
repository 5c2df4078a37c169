namespace Pelmero.Windows.Forms
{
	/// <summary>How a <c>PlusTreeView</c> lays out its top-level nodes.</summary>
	public enum TreeViewStyle
	{
		/// <summary>Every node is a row of the tree.</summary>
		Standard,
		/// <summary>The top-level nodes are group bands with their subtrees beneath.</summary>
		Tile
	}
}
