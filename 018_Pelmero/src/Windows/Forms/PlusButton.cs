using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A push button drawn in the look of its <see cref="ControlStyle"/>, in the XP look, or, with
	/// <see cref="PlusButtonStyle.Custom"/>, from the <see cref="VisualStyle"/> of its state: idle,
	/// under the mouse or pressed. Its image stands beside the text.
	/// </summary>
	public class PlusButton : Button
	{
		#region Fields
		private PlusButtonStyle renderStyle = PlusButtonStyle.Standard;
		private ControlStyle controlStyle = ControlStyle.WinXP;
		private VisualStyle normalStyle = new VisualStyle();
		private VisualStyle hoverStyle = new VisualStyle();
		private VisualStyle pressedStyle = new VisualStyle();
		private bool hot;
		private bool mouseDown;
		private bool keyDown;
		#endregion

		public PlusButton()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
			EventHandler changed = new EventHandler(OnStyleChanged);
			normalStyle.Changed += changed;
			hoverStyle.Changed += changed;
			pressedStyle.Changed += changed;
		}

		#region Properties
		/// <summary>Where the look comes from: the ControlStyle, the XP look or the three state styles.</summary>
		[Category("Appearance"), DefaultValue(PlusButtonStyle.Standard)]
		public PlusButtonStyle RenderStyle
		{
			get { return renderStyle; }
			set { renderStyle = value; Invalidate(); }
		}

		/// <summary>The look with the Standard render style. A FlatStyle of Popup or Flat draws the
		/// Popup or Flat look instead.</summary>
		[Category("Appearance"), DefaultValue(ControlStyle.WinXP)]
		public ControlStyle ControlStyle
		{
			get { return controlStyle; }
			set { controlStyle = value; Invalidate(); }
		}

		/// <summary>The look of the idle button with the Custom render style.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VisualStyle NormalStyle
		{
			get { return normalStyle; }
		}

		/// <summary>The look under the mouse with the Custom render style.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VisualStyle HoverStyle
		{
			get { return hoverStyle; }
		}

		/// <summary>The look while pressed with the Custom render style.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VisualStyle PressedStyle
		{
			get { return pressedStyle; }
		}

		// The state the button is drawn in now.
		private ControlState State
		{
			get
			{
				if (!Enabled) return ControlState.Disabled;
				if (keyDown || (mouseDown && hot)) return ControlState.Pressed;
				return hot ? ControlState.Hot : ControlState.Normal;
			}
		}
		#endregion

		#region Mouse and keyboard
		private void SetState(bool hot, bool mouseDown, bool keyDown)
		{
			if (this.hot == hot && this.mouseDown == mouseDown && this.keyDown == keyDown) return;
			this.hot = hot;
			this.mouseDown = mouseDown;
			this.keyDown = keyDown;
			Invalidate();
		}

		private void OnStyleChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			SetState(true, mouseDown, keyDown);
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			SetState(false, mouseDown, keyDown);
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) SetState(true, true, keyDown);
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// While the button is held the mouse is captured: leaving the face releases the look.
			if (mouseDown) SetState(ClientRectangle.Contains(e.X, e.Y), true, keyDown);
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) SetState(ClientRectangle.Contains(e.X, e.Y), false, keyDown);
			base.OnMouseUp(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space) SetState(hot, mouseDown, true);
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space) SetState(hot, mouseDown, false);
			base.OnKeyUp(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			SetState(hot, mouseDown, false);
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;
			ControlState state = State;
			Rectangle content;
			Font font = Font;
			Color foreColor;

			if (renderStyle == PlusButtonStyle.Custom)
			{
				VisualStyle style = state == ControlState.Hot ? hoverStyle : state == ControlState.Pressed ? pressedStyle : normalStyle;
				content = ControlStylePaint.DrawVisualStyle(g, r, style, state);
				font = style.Font;
				foreColor = ControlStylePaint.GetForeColor(style.ControlStyle, state, style.ForeColor);
			}
			else
			{
				ControlStyle look = renderStyle == PlusButtonStyle.XP ? ControlStyle.WinXP : controlStyle;
				if (renderStyle == PlusButtonStyle.Standard && FlatStyle == FlatStyle.Popup) look = ControlStyle.Popup;
				else if (renderStyle == PlusButtonStyle.Standard && FlatStyle == FlatStyle.Flat) look = ControlStyle.Flat;
				ControlStylePaint.FillBackground(g, r, look, state, BackColor);
				ControlStylePaint.DrawFrame(g, r, look, state);
				int frame = ControlStylePaint.GetFrameWidth(look) + 1;
				content = Rectangle.Inflate(r, -frame, -frame);
				foreColor = ControlStylePaint.GetForeColor(look, state, ForeColor);
			}

			PaintContent(g, content, font, foreColor);
			if (Focused && ShowFocusCues)
				ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(content, -1, -1));
		}

		private void PaintContent(Graphics g, Rectangle r, Font font, Color foreColor)
		{
			Image image = Image;
			if (image != null)
			{
				Rectangle imageRect = ContentLayout.Align(image.Size, r, ImageAlign);
				if (Enabled) g.DrawImage(image, imageRect);
				else ControlPaint.DrawImageDisabled(g, image, imageRect.X, imageRect.Y, BackColor);
				r = ContentLayout.Beside(r, imageRect, ImageAlign, 2);
			}
			using (StringFormat format = ContentLayout.TextFormat(TextAlign))
			using (SolidBrush brush = new SolidBrush(foreColor))
				g.DrawString(Text, font, brush, r, format);
		}
		#endregion
	}
}
