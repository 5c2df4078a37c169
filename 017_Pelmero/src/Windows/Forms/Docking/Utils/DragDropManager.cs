using System;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms.Docking.Utils
{
	/// <summary>
	/// Tracks a drag with the mouse: BeginDrag captures the mouse for a control, every mouse move
	/// of the thread then calls OnDragging, and releasing the left button ends the drag. The
	/// messages are watched through a message filter and still reach their controls.
	/// </summary>
	internal class DragDropManager : IMessageFilter, IDisposable
	{
		private Control control;
		private bool tracking;
		private Point startMousePosition;

		/// <summary>The screen position of the mouse when the drag began.</summary>
		public Point StartMousePosition
		{
			get { return startMousePosition; }
		}

		/// <summary>
		/// Starts tracking for the control; false when a drag is already being tracked.
		/// </summary>
		public virtual bool BeginDrag(Control c)
		{
			if (tracking || c == null)
				return false;

			control = c;
			tracking = true;
			startMousePosition = Control.MousePosition;
			Application.AddMessageFilter(this);
			c.Capture = true;
			return true;
		}

		/// <summary>Ends the drag; abort tells that it was cancelled.</summary>
		public void EndDrag(bool abort)
		{
			if (tracking)
				OnEndDrag(abort);
		}

		/// <summary>Called for each mouse move while the drag lasts.</summary>
		protected virtual void OnDragging()
		{
		}

		/// <summary>Stops tracking and releases the mouse.</summary>
		protected virtual void OnEndDrag(bool abort)
		{
			tracking = false;
			Application.RemoveMessageFilter(this);
			if (control != null)
			{
				control.Capture = false;
				control = null;
			}
		}

		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			if (tracking)
			{
				if (m.Msg == NativeMethods.WM_MOUSEMOVE)
					OnDragging();
				else if (m.Msg == NativeMethods.WM_LBUTTONUP)
					EndDrag(false);
			}
			return false;
		}

		/// <summary>Ends a drag still running and releases the filter.</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Ends a drag still running when disposing.</summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				EndDrag(true);
		}
	}
}
