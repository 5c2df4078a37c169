using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// A small top-most window showing a picture, placed on the screen for the length of a drag:
	/// the drop markers derive from it. It never takes the focus from the window being dragged.
	/// </summary>
	internal class DragWindow : Form
	{
		private Bitmap dragBitmap;

		public DragWindow()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
		}

		/// <summary>The picture; the window takes its size.</summary>
		public Bitmap DragBitmap
		{
			get { return dragBitmap; }
			set
			{
				dragBitmap = value;
				if (value != null)
					ClientSize = value.Size;
				Invalidate();
			}
		}

		/// <summary>True while the window is shown and the mouse is over it.</summary>
		public bool IsBeneathCursor
		{
			get { return Visible && Bounds.Contains(Cursor.Position); }
		}

		/// <summary>Shows the window above all others without activating it.</summary>
		public void ShowWindowTopMost()
		{
			TopMost = true;
			if (!Visible)
				Show();
			BringToFront();
		}

		/// <summary>Places the window at p and shows it.</summary>
		public virtual bool StartDrag(Point p)
		{
			return StartDrag(p, true);
		}

		/// <summary>Places the window at p and shows it when show is set.</summary>
		public virtual bool StartDrag(Point p, bool show)
		{
			DesktopLocation = p;
			if (show)
				ShowWindowTopMost();
			return true;
		}

		/// <summary>Hides the window at the end of the drag.</summary>
		public virtual bool StopDrag()
		{
			Hide();
			return true;
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (dragBitmap != null)
				e.Graphics.DrawImageUnscaled(dragBitmap, 0, 0);
			base.OnPaint(e);
		}
	}
}
