using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// A see-through top-most window that shows what Draw paints, for the drop preview of a
	/// drag. It never takes the focus and lets the mouse through to the windows below it; the
	/// surface it paints on is a borderless form.
	/// </summary>
	internal class TransparentWindow : NativeWindow
	{
		private Surface surface;
		private Rectangle desktopBounds = new Rectangle(0, 0, 200, 200);

		/// <summary>Bounds on the screen; they apply at once when the window is shown.</summary>
		public Rectangle DesktopBounds
		{
			get { return desktopBounds; }
			set
			{
				desktopBounds = value;
				if (surface != null)
				{
					surface.Bounds = value;
					surface.Invalidate();
				}
			}
		}

		/// <summary>
		/// Shows the window at a screen point, its alpha (0 clear to 255 opaque) set from
		/// translucency.
		/// </summary>
		public void Show(int x, int y, int translucency)
		{
			if (surface == null)
				surface = new Surface(this);
			desktopBounds.Location = new Point(x, y);
			surface.Opacity = Math.Max(0, Math.Min(255, translucency)) / 255.0;
			surface.Bounds = desktopBounds;
			if (!surface.Visible)
				surface.Show();
			surface.Invalidate();
		}

		/// <summary>Moves the window without changing its size.</summary>
		public void MoveWindow(int x, int y)
		{
			DesktopBounds = new Rectangle(new Point(x, y), desktopBounds.Size);
		}

		/// <summary>Hides the window; Show brings it back.</summary>
		public void Hide()
		{
			if (surface != null)
				surface.Hide();
		}

		/// <summary>Closes the window; the next Show makes a new one.</summary>
		public override void DestroyHandle()
		{
			if (surface != null)
			{
				surface.Dispose();
				surface = null;
			}
		}

		/// <summary>Paints the window; rectWin is its client area.</summary>
		protected virtual void Draw(Graphics g, Rectangle rectWin)
		{
		}

		private sealed class Surface : Form
		{
			private TransparentWindow owner;

			public Surface(TransparentWindow owner)
			{
				this.owner = owner;
				FormBorderStyle = FormBorderStyle.None;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.Manual;
				TopMost = true;
				// A disabled window is passed over when the window under the mouse is looked for.
				Enabled = false;
				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}

			protected override CreateParams CreateParams
			{
				get
				{
					CreateParams cp = base.CreateParams;
					// WS_EX_TRANSPARENT | WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE: mouse input falls
					// through, no task bar button, no activation.
					cp.ExStyle |= 0x20 | 0x80 | 0x08000000;
					return cp;
				}
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				owner.Draw(e.Graphics, ClientRectangle);
			}
		}
	}
}
