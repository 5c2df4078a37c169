using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A number box with up and down buttons, its value a double between <see cref="Minimum"/> and
	/// <see cref="Maximum"/>, rounded to <see cref="DecimalPlaces"/>. The buttons, the arrow keys
	/// and typing (taken on Enter or on leaving) change it; <see cref="WrapValue"/> turns past an
	/// end to the other. The buttons take the look of <see cref="ControlStyle"/> and can stand
	/// inside or outside the frame, at either side, one above the other or side by side.
	/// </summary>
	public class PlusNumericUpDown : Control
	{
		#region Fields
		private double value;
		private double minimum;
		private double maximum = 100;
		private double increment = 1;
		private int decimalPlaces;
		private bool thousandSeparator = true;
		private SpecialNumericFormat specialFormat = SpecialNumericFormat.None;
		private bool wrapValue;
		private bool hot;
		private bool useXPTheme = true;
		private ControlStyle controlStyle = ControlStyle.Normal;
		private BorderStyle borderStyle = BorderStyle.FixedSingle;
		private Border3DStyle border3DNormal = Border3DStyle.Sunken;
		private Border3DStyle border3DHot = Border3DStyle.Sunken;
		private Color borderColorNormal = SystemColors.ControlDark;
		private Color borderColorHot = SystemColors.Highlight;
		private Orientation buttonsOrientation = Orientation.Vertical;
		private bool buttonsOutsideBorder;
		private LeftRightAlignment upDownHAlign = LeftRightAlignment.Right;
		private VerticalAlignment upDownVAlign = VerticalAlignment.Middle;
		private int upDownWidth = 16;
		private int upDownHeight;
		private VerticalAlignment textVerticalAlign = VerticalAlignment.Middle;

		private TextBox edit = new TextBox();
		private Timer repeat = new Timer();
		// +1 for the up button, -1 for the down button, 0 for none.
		private int pressedButton;
		private int hotButton;
		#endregion

		public PlusNumericUpDown()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackColor = SystemColors.Window;
			edit.BorderStyle = BorderStyle.None;
			edit.BackColor = BackColor;
			edit.KeyDown += new KeyEventHandler(OnEditKeyDown);
			edit.Leave += new EventHandler(OnEditLeave);
			edit.MouseEnter += new EventHandler(OnEditMouseEnter);
			edit.MouseLeave += new EventHandler(OnEditMouseLeave);
			Controls.Add(edit);
			repeat.Tick += new EventHandler(OnRepeat);
			ShowValue();
		}

		protected override Size DefaultSize
		{
			get { return new Size(120, 20); }
		}

		#region Value
		/// <summary>The number, kept between Minimum and Maximum and rounded to DecimalPlaces.</summary>
		[Category("Data"), DefaultValue(0D)]
		public double Value
		{
			get { return value; }
			set
			{
				this.value = Math.Max(minimum, Math.Min(maximum, Math.Round(value, decimalPlaces, MidpointRounding.AwayFromZero)));
				ShowValue();
			}
		}

		/// <summary>The lowest value; a Maximum below it rises to it.</summary>
		[Category("Data"), DefaultValue(0D)]
		public double Minimum
		{
			get { return minimum; }
			set
			{
				minimum = value;
				if (maximum < minimum) maximum = minimum;
				Value = this.value;
			}
		}

		/// <summary>The highest value; a Minimum above it falls to it.</summary>
		[Category("Data"), DefaultValue(100D)]
		public double Maximum
		{
			get { return maximum; }
			set
			{
				maximum = value;
				if (minimum > maximum) minimum = maximum;
				Value = this.value;
			}
		}

		/// <summary>What one press of a button adds or takes away.</summary>
		[Category("Data"), DefaultValue(1D)]
		public double Increment
		{
			get { return increment; }
			set { increment = value; }
		}

		/// <summary>The decimals shown and kept, 0 to 15.</summary>
		[Category("Data"), DefaultValue(0)]
		public int DecimalPlaces
		{
			get { return decimalPlaces; }
			set
			{
				decimalPlaces = Math.Max(0, Math.Min(15, value));
				Value = this.value;
			}
		}

		/// <summary>Whether the digits are grouped in thousands.</summary>
		[Category("Data"), DefaultValue(true)]
		public bool ThousandSeparator
		{
			get { return thousandSeparator; }
			set { thousandSeparator = value; ShowValue(); }
		}

		/// <summary>A ready-made format that takes the place of DecimalPlaces and ThousandSeparator
		/// in the display.</summary>
		[Category("Data"), DefaultValue(SpecialNumericFormat.None)]
		public SpecialNumericFormat SpecialFormat
		{
			get { return specialFormat; }
			set { specialFormat = value; ShowValue(); }
		}

		/// <summary>Whether going past one end goes on from the other.</summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool WrapValue
		{
			get { return wrapValue; }
			set { wrapValue = value; }
		}

		/// <summary>Whether typing is refused; the buttons and arrow keys still work.</summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool ReadOnly
		{
			get { return edit.ReadOnly; }
			set
			{
				edit.ReadOnly = value;
				edit.BackColor = BackColor;
			}
		}

		/// <summary>The value as the box shows it.</summary>
		internal string FormatValue()
		{
			string format;
			if (specialFormat == SpecialNumericFormat.Thousand) format = "#,##0";
			else if (specialFormat == SpecialNumericFormat.TwoDecimalSeparator) format = "#,##0.00";
			else format = (thousandSeparator ? "N" : "F") + decimalPlaces;
			return value.ToString(format, CultureInfo.CurrentCulture);
		}

		private void ShowValue()
		{
			edit.Text = FormatValue();
		}

		// Takes what was typed; text that is no number gives the shown value back.
		private void ParseText()
		{
			double typed;
			if (!edit.ReadOnly && double.TryParse(edit.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed)) Value = typed;
			else ShowValue();
		}

		/// <summary>One step up (+1) or down (-1), turning past the ends with WrapValue.</summary>
		internal void Spin(int direction)
		{
			ParseText();
			double next = value + direction * increment;
			if (wrapValue && next > maximum) next = minimum;
			else if (wrapValue && next < minimum) next = maximum;
			Value = next;
		}
		#endregion

		#region Appearance
		/// <summary>Whether the mouse is over the box.</summary>
		[Category("Appearance")]
		public bool Hot
		{
			get { return hot; }
			set
			{
				if (hot == value) return;
				hot = value;
				Invalidate();
			}
		}

		/// <summary>Whether the buttons take the drawn XP look while ControlStyle is Normal.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool UseXPTheme
		{
			get { return useXPTheme; }
			set { useXPTheme = value; Invalidate(); }
		}

		/// <summary>The look of the buttons.</summary>
		[Category("Appearance"), DefaultValue(ControlStyle.Normal)]
		public ControlStyle ControlStyle
		{
			get { return controlStyle; }
			set { controlStyle = value; Invalidate(); }
		}

		/// <summary>The frame: a line in BorderColorNormal/Hot (FixedSingle), a 3-D edge in
		/// Border3DNormal/Hot (Fixed3D) or none.</summary>
		[Category("Appearance"), DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>The 3-D frame while not hot.</summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.Sunken)]
		public Border3DStyle Border3DNormal
		{
			get { return border3DNormal; }
			set { border3DNormal = value; Invalidate(); }
		}

		/// <summary>The 3-D frame while hot.</summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.Sunken)]
		public Border3DStyle Border3DHot
		{
			get { return border3DHot; }
			set { border3DHot = value; Invalidate(); }
		}

		/// <summary>The frame line while not hot.</summary>
		[Category("Appearance")]
		public Color BorderColorNormal
		{
			get { return borderColorNormal; }
			set { borderColorNormal = value; Invalidate(); }
		}

		/// <summary>The frame line while hot.</summary>
		[Category("Appearance")]
		public Color BorderColorHot
		{
			get { return borderColorHot; }
			set { borderColorHot = value; Invalidate(); }
		}

		/// <summary>Vertical: up above down; Horizontal: down left of up.</summary>
		[Category("Layout"), DefaultValue(Orientation.Vertical)]
		public Orientation ButtonsOrientation
		{
			get { return buttonsOrientation; }
			set { buttonsOrientation = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>Whether the buttons stand outside the frame.</summary>
		[Category("Layout"), DefaultValue(false)]
		public bool ButtonsOutsideBorder
		{
			get { return buttonsOutsideBorder; }
			set { buttonsOutsideBorder = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>The side the buttons stand at.</summary>
		[Category("Layout"), DefaultValue(LeftRightAlignment.Right)]
		public LeftRightAlignment UpDownHAlign
		{
			get { return upDownHAlign; }
			set { upDownHAlign = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>Where the buttons stand when lower than the box.</summary>
		[Category("Layout"), DefaultValue(VerticalAlignment.Middle)]
		public VerticalAlignment UpDownVAlign
		{
			get { return upDownVAlign; }
			set { upDownVAlign = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>The width of one button.</summary>
		[Category("Layout"), DefaultValue(16)]
		public int UpDownWidth
		{
			get { return upDownWidth; }
			set { upDownWidth = Math.Max(0, value); PerformLayout(); Invalidate(); }
		}

		/// <summary>The height of the buttons together; 0 fills the box.</summary>
		[Category("Layout"), DefaultValue(0)]
		public int UpDownHeight
		{
			get { return upDownHeight; }
			set { upDownHeight = Math.Max(0, value); PerformLayout(); Invalidate(); }
		}

		/// <summary>Where the text stands across the box.</summary>
		[Category("Appearance"), DefaultValue(HorizontalAlignment.Left)]
		public HorizontalAlignment TextHorizontalAlign
		{
			get { return edit.TextAlign; }
			set { edit.TextAlign = value; }
		}

		/// <summary>Where the line of text stands in a box taller than it.</summary>
		[Category("Appearance"), DefaultValue(VerticalAlignment.Middle)]
		public VerticalAlignment TextVerticalAlign
		{
			get { return textVerticalAlign; }
			set { textVerticalAlign = value; PerformLayout(); }
		}
		#endregion

		#region Layout
		private int FrameWidth
		{
			get { return borderStyle == BorderStyle.None ? 0 : borderStyle == BorderStyle.FixedSingle ? 1 : 2; }
		}

		// The framed part and the block of both buttons.
		private void GetLayout(out Rectangle frame, out Rectangle buttons)
		{
			Rectangle r = ClientRectangle;
			int width = buttonsOrientation == Orientation.Horizontal ? 2 * upDownWidth : upDownWidth;
			bool left = upDownHAlign == LeftRightAlignment.Left;
			frame = r;
			Rectangle room;
			if (buttonsOutsideBorder)
			{
				frame = new Rectangle(left ? r.X + width : r.X, r.Y, Math.Max(0, r.Width - width), r.Height);
				room = new Rectangle(left ? r.X : r.Right - width, r.Y, width, r.Height);
			}
			else
			{
				Rectangle inner = Rectangle.Inflate(r, -FrameWidth, -FrameWidth);
				room = new Rectangle(left ? inner.X : inner.Right - width, inner.Y, width, inner.Height);
			}
			int height = upDownHeight > 0 ? Math.Min(upDownHeight, room.Height) : room.Height;
			int y = room.Y + (room.Height - height) / 2;
			if (upDownVAlign == VerticalAlignment.Top) y = room.Y;
			else if (upDownVAlign == VerticalAlignment.Bottom) y = room.Bottom - height;
			buttons = new Rectangle(room.X, y, width, height);
		}

		// The up button (+1) or the down button (-1) of the block.
		private Rectangle ButtonRectangle(Rectangle block, int direction)
		{
			if (buttonsOrientation == Orientation.Horizontal)
			{
				int half = block.Width / 2;
				return direction > 0 ? new Rectangle(block.X + half, block.Y, block.Width - half, block.Height) : new Rectangle(block.X, block.Y, half, block.Height);
			}
			int top = block.Height / 2;
			return direction > 0 ? new Rectangle(block.X, block.Y, block.Width, top) : new Rectangle(block.X, block.Y + top, block.Width, block.Height - top);
		}

		private int HitButton(Point p)
		{
			Rectangle frame, block;
			GetLayout(out frame, out block);
			if (ButtonRectangle(block, 1).Contains(p)) return 1;
			if (ButtonRectangle(block, -1).Contains(p)) return -1;
			return 0;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			Rectangle frame, block;
			GetLayout(out frame, out block);
			Rectangle text = Rectangle.Inflate(frame, -FrameWidth - 1, -FrameWidth - 1);
			if (!buttonsOutsideBorder)
			{
				if (upDownHAlign == LeftRightAlignment.Left) text = Rectangle.FromLTRB(block.Right + 1, text.Top, text.Right, text.Bottom);
				else text = Rectangle.FromLTRB(text.Left, text.Top, block.Left - 1, text.Bottom);
			}
			int height = Math.Min(edit.Height, Math.Max(0, text.Height));
			int y = text.Y + (text.Height - height) / 2;
			if (textVerticalAlign == VerticalAlignment.Top) y = text.Y;
			else if (textVerticalAlign == VerticalAlignment.Bottom) y = text.Bottom - height;
			edit.SetBounds(text.X, y, Math.Max(0, text.Width), height);
		}
		#endregion

		#region Painting
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle frame, block;
			GetLayout(out frame, out block);
			using (SolidBrush outside = new SolidBrush(Parent != null ? Parent.BackColor : SystemColors.Control))
				e.Graphics.FillRectangle(outside, ClientRectangle);
			using (SolidBrush back = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(back, frame);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle frame, block;
			GetLayout(out frame, out block);
			bool hotLook = hot || ContainsFocus;
			if (borderStyle == BorderStyle.FixedSingle)
				ControlStylePaint.DrawBorder(g, frame, Border3DStyle.Flat, hotLook ? borderColorHot : borderColorNormal, 1);
			else if (borderStyle == BorderStyle.Fixed3D)
				ControlStylePaint.DrawBorder(g, frame, hotLook ? border3DHot : border3DNormal, Color.Empty, 0);

			ControlStyle look = controlStyle != ControlStyle.Normal ? controlStyle : useXPTheme ? ControlStyle.WinXP : ControlStyle.Standard;
			for (int direction = 1; direction >= -1; direction -= 2)
			{
				Rectangle r = ButtonRectangle(block, direction);
				if (r.Width <= 0 || r.Height <= 0) continue;
				ControlState state = !Enabled ? ControlState.Disabled : pressedButton == direction ? ControlState.Pressed : hotButton == direction ? ControlState.Hot : ControlState.Normal;
				ControlStylePaint.FillBackground(g, r, look, state, SystemColors.Control);
				ControlStylePaint.DrawFrame(g, r, look, state);
				ArrowDirection arrow = buttonsOrientation == Orientation.Horizontal ? (direction > 0 ? ArrowDirection.Right : ArrowDirection.Left) : (direction > 0 ? ArrowDirection.Up : ArrowDirection.Down);
				ControlStylePaint.DrawArrow(g, r, arrow, ControlStylePaint.GetForeColor(look, state, SystemColors.ControlText));
			}
			base.OnPaint(e);
		}
		#endregion

		#region Mouse and keyboard
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			edit.Focus();
			if (e.Button != MouseButtons.Left) return;
			pressedButton = HitButton(new Point(e.X, e.Y));
			if (pressedButton == 0) return;
			Spin(pressedButton);
			// Held down, the button goes on after a pause.
			repeat.Interval = 400;
			repeat.Start();
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			repeat.Stop();
			pressedButton = 0;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int button = HitButton(new Point(e.X, e.Y));
			if (button == hotButton) return;
			hotButton = button;
			Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			Hot = true;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			hotButton = 0;
			Hot = ClientRectangle.Contains(PointToClient(MousePosition));
		}

		private void OnEditMouseEnter(object sender, EventArgs e)
		{
			Hot = true;
		}

		private void OnEditMouseLeave(object sender, EventArgs e)
		{
			Hot = ClientRectangle.Contains(PointToClient(MousePosition));
		}

		private void OnRepeat(object sender, EventArgs e)
		{
			repeat.Interval = 50;
			if (pressedButton != 0) Spin(pressedButton);
		}

		private void OnEditKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				Spin(e.KeyCode == Keys.Up ? 1 : -1);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Enter)
			{
				ParseText();
				e.Handled = true;
			}
		}

		private void OnEditLeave(object sender, EventArgs e)
		{
			ParseText();
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			edit.Focus();
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			Invalidate();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			edit.BackColor = BackColor;
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			edit.ForeColor = ForeColor;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			edit.Font = Font;
			PerformLayout();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) repeat.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	}
}
