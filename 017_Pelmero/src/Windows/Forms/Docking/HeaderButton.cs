/*
 * Models a toolbar-style button that is drawn inside a parent control rather than being a control
 * itself. It keeps hot, pressed, visible and enabled flags, and each setter invalidates the
 * button's bounds on the parent unless SuspendRefresh is set, then raises a matching changed
 * event. OnPaint picks one state-specific paint event to raise and then raises Paint. InvokeClick
 * turns a click into the header's left or right request when the parent is a document header.
 */
#pragma warning restore 1591

using System;
using System.Drawing;
using System.Windows.Forms;
#pragma warning disable 1591
namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Performs functionality necessary for a simple toolbar-looking button.
	/// </summary>
	public class HeaderButton
	{
		public HeaderButton(Control parent)
		{
			this.parent = parent;
		}

		public virtual void OnPaint(Graphics g)
		{
			if (visible)
			{
				// The priority is disabled, then pressed, then hot, then normal; for example, a
				// disabled button that is also hot raises only PaintDisabled.
				if (!enabled)
					OnPaintDisabled(g);
				else if (pressed)
					OnPaintPressed(g);
				else if (hot)
					OnPaintHot(g);
				else
					OnPaintNormal(g);
			}

			// Paint is raised after the state event even when the button is not visible.
			if (Paint != null)
				Paint(this, new PaintEventArgs(g, bounds));
		}

		public void Invalidate()
		{
			if (parent != null)
				parent.Invalidate(bounds);
		}

		protected virtual void OnPaintHot(Graphics g)
		{
			if (PaintHot != null)
				PaintHot(this, new PaintEventArgs(g, bounds));
		}

		protected virtual void OnPaintNormal(Graphics g)
		{
			if (PaintNormal != null)
				PaintNormal(this, new PaintEventArgs(g, bounds));
		}

		protected virtual void OnPaintPressed(Graphics g)
		{
			if (PaintPressed != null)
				PaintPressed(this, new PaintEventArgs(g, bounds));
		}

		protected virtual void OnPaintDisabled(Graphics g)
		{
			if (PaintDisabled != null)
				PaintDisabled(this, new PaintEventArgs(g, bounds));
		}

		internal void InvokeClick()
		{
			DockPanelDocumentHeader header = parent as DockPanelDocumentHeader;
			if (header != null)
			{
				// A button that is neither of the header's arrows does nothing here.
				if (this == header.LeftArrow)
					header.InvokeOnLeftRequested();

				if (this == header.RightArrow)
					header.InvokeOnRightRequested();
			}
		}

		protected internal virtual void OnHotChanged()
		{
			if (HotChanged != null)
				HotChanged(this, EventArgs.Empty);
		}

		protected internal virtual void OnPressedChanged()
		{
			if (PressedChanged != null)
				PressedChanged(this, EventArgs.Empty);
		}

		protected internal virtual void OnVisibleChanged()
		{
			if (VisibleChanged != null)
				VisibleChanged(this, EventArgs.Empty);
		}

		protected internal virtual void OnEnabledChanged()
		{
			if (EnabledChanged != null)
				EnabledChanged(this, EventArgs.Empty);
		}

		public virtual Rectangle Bounds
		{
			get
			{
				return bounds;
			}
			
			set
			{
				bounds = value;
			}
		}

		public virtual bool SuspendRefresh
		{
			get
			{
				return suspendRefresh;
			}
			
			set
			{
				suspendRefresh = value;
			}
		}

		public virtual bool Enabled
		{
			get
			{
				return enabled;
			}

			set
			{
				enabled = value;
				// Setting Enabled either way clears hot and pressed, so a re-enabled button starts
				// in the normal state.
				hot = false;
				pressed = false;

				if (!suspendRefresh)
					Invalidate();

				OnEnabledChanged();
			}
		}

		public virtual bool Hot
		{
			get
			{
				return hot;
			}

			set
			{
				// A disabled button ignores hot changes and raises no event.
				if (!enabled)
					return;

				hot = value;

				if (!suspendRefresh)
					Invalidate();

				OnHotChanged();
			}
		}

		public virtual bool Pressed
		{
			get
			{
				return pressed;
			}

			set
			{
				bool designTime = ControlManager.IsDesignTime(parent);

				// At design time the pressed state can be set even on a disabled button.
				if (!enabled && !designTime)
					return;

				pressed = value;

				// On release, the button becomes hot again if the cursor is still over its bounds
				// in screen coordinates.
				if (!pressed)
				{
					if (parent.RectangleToScreen(bounds).Contains(Control.MousePosition))
						hot = true;
				}

				if (!suspendRefresh)
					Invalidate();

				OnPressedChanged();
			}
		}

		public virtual bool Visible
		{
			get
			{
				return visible;
			}

			set
			{
				visible = value;

				if (!suspendRefresh)
					Invalidate();

				OnVisibleChanged();
			}
		}

		public event PaintEventHandler PaintHot;
		public event PaintEventHandler PaintDisabled;
		public event PaintEventHandler PaintNormal;
		public event PaintEventHandler PaintPressed;
		public event PaintEventHandler Paint;
		public event EventHandler HotChanged;
		public event EventHandler PressedChanged;
		public event EventHandler VisibleChanged;
		public event EventHandler EnabledChanged;
	
		bool hot = false;
		bool pressed = false;
		bool visible = true;
		bool enabled = true;
		Rectangle bounds = new Rectangle();
		Control parent = null;
		bool suspendRefresh;
	}
#pragma warning restore 1591
}
