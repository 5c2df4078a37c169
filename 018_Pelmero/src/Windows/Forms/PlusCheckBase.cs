using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// What <see cref="PlusCheckBox"/> and <see cref="PlusRadioButton"/> share: a glyph in the look
	/// of a <see cref="ControlStyle"/>, the text and an image beside it, a background and text
	/// painted with brushes, a 3-D or flat frame and the padding inside it. A click, Space or the
	/// mnemonic of the text acts.
	/// </summary>
	public abstract class PlusCheckBase : Control, IBrushNotify
	{
		#region Fields
		private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
		private ContentAlignment checkAlignment = ContentAlignment.MiddleLeft;
		private ContentAlignment imageAlignment = ContentAlignment.MiddleRight;
		private Size checkSize = new Size(13, 13);
		private ControlStyle controlStyle = ControlStyle.WinXP;
		private Color pressedCheckBorderColor = SystemColors.ControlText;
		private BrushEx backBrush;
		private BrushEx foreBrush;
		private Border3DStyle border3DStyle = Border3DStyle.Adjust;
		private Color flatBorderColor = SystemColors.ControlDark;
		private Padding padding;
		private Image image;
		private bool hot;
		private bool mouseDown;
		private bool keyDown;
		#endregion

		protected PlusCheckBase()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
			// As buttons do, the click is raised on mouse up, so a quick second click acts too.
			SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
			TabStop = true;
		}

		protected override Size DefaultSize
		{
			get { return new Size(104, 24); }
		}

		#region Properties
		/// <summary>Where the text stands in the room beside the glyph.</summary>
		[Category("Appearance")]
		public ContentAlignment TextAlignment
		{
			get { return textAlignment; }
			set { textAlignment = value; Invalidate(); }
		}

		/// <summary>Where the glyph stands in the control.</summary>
		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment CheckAlignment
		{
			get { return checkAlignment; }
			set { checkAlignment = value; Invalidate(); }
		}

		/// <summary>Where the image stands in the room beside the glyph.</summary>
		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleRight)]
		public ContentAlignment ImageAlignment
		{
			get { return imageAlignment; }
			set { imageAlignment = value; Invalidate(); }
		}

		/// <summary>The size of the glyph.</summary>
		[Category("Appearance")]
		public Size CheckSize
		{
			get { return checkSize; }
			set { checkSize = value; Invalidate(); }
		}

		private bool ShouldSerializeCheckSize()
		{
			return checkSize != new Size(13, 13);
		}

		/// <summary>The look of the glyph: Flat, Popup (flat until the mouse is over it), System3D
		/// (classic 3-D) or a themed look.</summary>
		[Category("Appearance"), DefaultValue(ControlStyle.WinXP)]
		public ControlStyle ControlStyle
		{
			get { return controlStyle; }
			set { controlStyle = value; Invalidate(); }
		}

		/// <summary>The frame around the glyph while the mouse holds it down.</summary>
		[Category("Appearance")]
		public Color PressedCheckBorderColor
		{
			get { return pressedCheckBorderColor; }
			set { pressedCheckBorderColor = value; Invalidate(); }
		}

		/// <summary>The brush that fills the control; null fills it with BackColor.</summary>
		[Category("Appearance")]
		public BrushEx BackBrush
		{
			get { return backBrush; }
			set { backBrush = Attach(backBrush, value); }
		}

		/// <summary>The brush that paints the text; null paints it in ForeColor.</summary>
		[Category("Appearance")]
		public BrushEx ForeBrush
		{
			get { return foreBrush; }
			set { foreBrush = Attach(foreBrush, value); }
		}

		/// <summary>The frame of the control; Flat draws one line in <see cref="FlatBorderColor"/>,
		/// Adjust (the default) draws none.</summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.Adjust)]
		public Border3DStyle Border3DStyle
		{
			get { return border3DStyle; }
			set { border3DStyle = value; Invalidate(); }
		}

		/// <summary>The color of the Flat frame.</summary>
		[Category("Appearance")]
		public Color FlatBorderColor
		{
			get { return flatBorderColor; }
			set { flatBorderColor = value; Invalidate(); }
		}

		private bool ShouldSerializeFlatBorderColor()
		{
			return flatBorderColor != SystemColors.ControlDark;
		}

		/// <summary>The room between the frame and the content.</summary>
		[Category("Layout")]
		public new Padding Padding
		{
			get { return padding; }
			set { padding = value; Invalidate(); }
		}

		/// <summary>The image shown beside the glyph.</summary>
		[Category("Appearance"), DefaultValue(null)]
		public Image Image
		{
			get { return image; }
			set { image = value; Invalidate(); }
		}

		// The state the glyph is drawn in now.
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

		#region Behaviour
		/// <summary>Changes the check state as a click does.</summary>
		protected abstract void Toggle();

		/// <summary>Draws the glyph in <paramref name="r"/>; <paramref name="pressedBorder"/> is the
		/// frame to draw around it, Empty when not pressed.</summary>
		protected abstract void DrawGlyph(Graphics g, Rectangle r, ControlState state, Color pressedBorder);

		protected override void OnClick(EventArgs e)
		{
			Toggle();
			base.OnClick(e);
		}

		protected override bool ProcessMnemonic(char charCode)
		{
			if (CanSelect && IsMnemonic(charCode, Text))
			{
				Focus();
				OnClick(EventArgs.Empty);
				return true;
			}
			return false;
		}

		private void SetState(bool hot, bool mouseDown, bool keyDown)
		{
			if (this.hot == hot && this.mouseDown == mouseDown && this.keyDown == keyDown) return;
			this.hot = hot;
			this.mouseDown = mouseDown;
			this.keyDown = keyDown;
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
			if (e.Button == MouseButtons.Left)
			{
				Focus();
				SetState(true, true, keyDown);
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (mouseDown) SetState(ClientRectangle.Contains(e.X, e.Y), true, keyDown);
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && mouseDown)
			{
				bool inside = ClientRectangle.Contains(e.X, e.Y);
				SetState(inside, false, keyDown);
				if (inside) OnClick(EventArgs.Empty);
			}
			base.OnMouseUp(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space) SetState(hot, mouseDown, true);
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space && keyDown)
			{
				SetState(hot, mouseDown, false);
				OnClick(EventArgs.Empty);
			}
			base.OnKeyUp(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			SetState(hot, mouseDown, false);
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		private BrushEx Attach(BrushEx old, BrushEx value)
		{
			if (old != null && old.NotifyItem == this) old.NotifyItem = null;
			if (value != null) value.NotifyItem = this;
			Invalidate();
			return value;
		}

		/// <summary>Repaints the control with the changed brush.</summary>
		public void OnBrushChanged(BrushEx brush)
		{
			Invalidate();
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;
			ControlState state = State;

			if (backBrush != null) g.FillRectangle(backBrush.GetBrush(r), r);
			ControlStylePaint.DrawBorder(g, r, border3DStyle, flatBorderColor, 0);
			int frame = ControlStylePaint.GetBorderWidth(border3DStyle, 0);
			Rectangle content = Rectangle.FromLTRB(r.Left + frame + padding.Left, r.Top + frame + padding.Top,
				r.Right - frame - padding.Right, r.Bottom - frame - padding.Bottom);

			Rectangle glyph = ContentLayout.Align(checkSize, content, checkAlignment);
			DrawGlyph(g, glyph, state, state == ControlState.Pressed ? pressedCheckBorderColor : Color.Empty);
			content = ContentLayout.Beside(content, glyph, checkAlignment, 3);

			if (image != null)
			{
				Rectangle imageRect = ContentLayout.Align(image.Size, content, imageAlignment);
				if (Enabled) g.DrawImage(image, imageRect);
				else ControlPaint.DrawImageDisabled(g, image, imageRect.X, imageRect.Y, BackColor);
				content = ContentLayout.Beside(content, imageRect, imageAlignment, 2);
			}

			using (StringFormat format = ContentLayout.TextFormat(textAlignment))
			{
				if (!Enabled)
					using (SolidBrush gray = new SolidBrush(SystemColors.GrayText))
						g.DrawString(Text, Font, gray, content, format);
				else if (foreBrush != null)
					g.DrawString(Text, Font, foreBrush.GetBrush(content), content, format);
				else
					using (SolidBrush fore = new SolidBrush(ForeColor))
						g.DrawString(Text, Font, fore, content, format);
			}

			if (Focused && ShowFocusCues)
				ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(content, 1, 0));
			base.OnPaint(e);
		}
		#endregion
	}
}
