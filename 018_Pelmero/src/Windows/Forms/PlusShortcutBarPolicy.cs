using System;

namespace Pelmero.Windows.Forms
{
	/// <summary>What the user may change on a <see cref="PlusShortcutBar"/> through the bar itself.</summary>
	[Flags]
	public enum PlusShortcutBarPolicy
	{
		/// <summary>Nothing.</summary>
		None = 0,
		/// <summary>Drag a page header to another place.</summary>
		CanChangePageOrder = 1,
		/// <summary>Add pages from the bar's menu.</summary>
		CanAddPages = 2,
		/// <summary>Remove pages from the bar's menu.</summary>
		CanRemovePages = 4,
		/// <summary>Rename pages in place.</summary>
		CanChangePageCaption = 8,
		/// <summary>All of the above.</summary>
		All = CanChangePageOrder | CanAddPages | CanRemovePages | CanChangePageCaption
	}
}
