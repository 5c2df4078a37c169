namespace Pelmero.Windows.Forms
{
	/// <summary>The looks <c>PlusTreeView.ApplyStyle</c> gives a tree: its ControlStyle, border,
	/// lines and group bands.</summary>
	public enum TreeStyle
	{
		/// <summary>The plain look of a new tree.</summary>
		Default,
		/// <summary>The Windows XP look.</summary>
		Themed,
		/// <summary>The Office 2003 look.</summary>
		Office2003,
		/// <summary>A navigation pane: blue group bars with arrows, no lines.</summary>
		Navigator,
		/// <summary>The look of the Explorer's folder tree: no lines, arrows to expand.</summary>
		Explorer
	}
}
