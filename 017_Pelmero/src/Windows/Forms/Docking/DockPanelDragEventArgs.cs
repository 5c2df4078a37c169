using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Defines the arguments passed while a window, a page or a floating window is dragged. A
	/// handler may set <see cref="DragAction"/> to Drop or Cancel to end the drag.
	/// </summary>
	public class DockPanelDragEventArgs : EventArgs
	{
		#region Data

		private DragAction dragAction = DragAction.Continue;
		private DragDropEffects dragDropEffect = DragDropEffects.Move;
		private object draggedItem;
		private DragItemType itemType;
		private Point mousePosition;

		#endregion

		#region Construction

		/// <summary>
		/// Creates arguments for a drag that continues with a move effect.
		/// </summary>
		public DockPanelDragEventArgs()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets whether the drag continues, drops or is cancelled.
		/// </summary>
		public DragAction DragAction
		{
			get { return dragAction; }
			set { dragAction = value; }
		}

		/// <summary>
		/// Gets or sets the effect of the drag.
		/// </summary>
		public DragDropEffects DragDropEffect
		{
			get { return dragDropEffect; }
			set { dragDropEffect = value; }
		}

		/// <summary>
		/// Gets or sets the item dragged: a window, a tab selector or a floating form.
		/// </summary>
		public object DraggedItem
		{
			get { return draggedItem; }
			set { draggedItem = value; }
		}

		/// <summary>
		/// Gets or sets what kind of item is dragged.
		/// </summary>
		public DragItemType ItemType
		{
			get { return itemType; }
			set { itemType = value; }
		}

		/// <summary>
		/// Gets or sets the mouse position in screen coordinates.
		/// </summary>
		public Point MousePosition
		{
			get { return mousePosition; }
			set { mousePosition = value; }
		}

		#endregion
	}
}
