namespace Pelmero.Windows.Forms
{
	/// <summary>Which lines a <c>PlusTreeView</c> draws between its nodes.</summary>
	public enum LineVisibility
	{
		/// <summary>No lines.</summary>
		None,
		/// <summary>Lines between child nodes and their parents.</summary>
		Lines,
		/// <summary>Lines between child nodes and their parents, and between the top-level nodes.</summary>
		LinesAtRoot
	}
}
