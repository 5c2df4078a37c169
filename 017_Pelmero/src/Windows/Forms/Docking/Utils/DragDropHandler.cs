#pragma warning restore 1591

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking.Utils
{
#pragma warning disable 1591
	/// <summary>
	/// Base drag/drop implementation that uses 'DragDropManager' to
	/// capture the mouse and retrieve other needed information. This
	/// class is specifically written to work with the docking 
	/// functionality.
	/// </summary>
	internal class DragDropHandler : DragDropManager
	{
		private Control draggedControl;
		private int deltaX, deltaY;
		private IDragDrop dragDropSource;

		/// <summary>
		/// A drag source is required because every drag and end-drag notification is forwarded to
		/// it.
		/// </summary>
		public DragDropHandler(IDragDrop dragDrop)
		{
			if (dragDrop == null)
				throw new ArgumentNullException("dragDrop");

			this.dragDropSource = dragDrop;
		}

		public override bool BeginDrag(Control c)
		{
			// Try to exit out if there's already something being tracked.
			if (!base.BeginDrag(c))
				return false;

			draggedControl = c;
			// The offset is the distance from the control's top-left corner on screen to the
			// mouse-down point, for example a mouse at 150,120 over a control at 100,100 gives
			// 50,20.
			Point screenPoint = c.PointToScreen(new Point(0, 0));
			deltaX = StartMousePosition.X - screenPoint.X;
			deltaY = StartMousePosition.Y - screenPoint.Y;

			return true;
		}

		/// <summary>
		/// This method is called when the mouse is moved during a
		/// drag/drop operation.
		/// </summary>
		protected override void OnDragging()
		{
			dragDropSource.OnDrag();
		}

		/// <summary>
		/// This method is called when the window that is being dragged
		/// must handle the end drag.
		/// </summary>
		protected override void OnEndDrag(bool abort)
		{
			// The base end-drag runs before the source is told, so the source sees tracking
			// already finished.
			base.OnEndDrag (abort);

			dragDropSource.OnEndDrag(abort);
		}

		/// <summary>
		/// This ends the current drag/drop operation. The 'abort' flag
		/// indicates whether or not the operation was canceled.
		/// </summary>
		public void EndDrag(bool abort)
		{
			base.EndDrag (abort);
		}
	}
#pragma warning restore 1591
}
