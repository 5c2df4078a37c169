using System;
using System.ComponentModel;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Defines the arguments passed before a tool window or one of its pages is closed; setting
	/// Cancel keeps it open.
	/// </summary>
	public class ToolWindowCloseEventArgs : CancelEventArgs
	{
		private ClosingItem item;

		/// <summary>
		/// Creates the arguments for closing the given item.
		/// </summary>
		public ToolWindowCloseEventArgs(ClosingItem item)
		{
			this.item = item;
		}

		/// <summary>
		/// Gets whether a page or the whole window is closed.
		/// </summary>
		public ClosingItem Item
		{
			get { return item; }
		}
	}
}
