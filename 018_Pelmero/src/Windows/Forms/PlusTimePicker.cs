/*
 * Shows a time of day as two-digit hour, minute and second cells, with up and down spin buttons at
 * the right, and edits one selected field at a time. Keys, typed digits and spin clicks all go
 * through SetFieldValue, which wraps the value within its field and rebuilds currentTime on its
 * own date, so a change never carries into another field or into the date. Painting records each
 * cell's rectangle in fieldRectangles, and mouse clicks read those rectangles back, so a click can
 * only hit a field after a paint has run. Selecting a field, using an arrow key or spin button, or
 * losing the focus clears the pending digit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A time entry box: hours, minutes and seconds fields, edited by typing digits, by the
	/// Up and Down keys or by the spin buttons drawn in the look of <see cref="ControlStyle"/>.
	/// Left and Right move between the fields; each field wraps around at its ends.
	/// </summary>
	public class PlusTimePicker : Control
	{
		#region Fields
		/// <summary>
		/// Width in pixels of the spin button column at the right edge, inside the border.
		/// </summary>
		private const int SpinWidth = 15;
		/// <summary>
		/// Field indexes. They index FieldLimits and fieldRectangles and run in display order, so
		/// MoveSelection can step by plus or minus one.
		/// </summary>
		private const int Hours = 0;
		private const int Minutes = 1;
		private const int Seconds = 2;
		/// <summary>
		/// Exclusive upper bound of each field, in the order Hours, Minutes, Seconds.
		/// </summary>
		private static readonly int[] FieldLimits = { 24, 60, 60 };

		private DateTime currentTime;
		private bool showMinutes = true;
		private bool showSeconds = true;
		private bool showSeparator = true;
		private bool hotTrackingEnabled;
		private ControlStyle controlStyle = ControlStyle.Standard;
		private BorderStyle borderStyle = BorderStyle.Fixed3D;
		private Border3DStyle border3DHot = Border3DStyle.SunkenOuter;
		private Border3DStyle border3DNormal = Border3DStyle.SunkenInner;
		private Color borderColorHot = SystemColors.Highlight;
		private Color borderColorNormal = SystemColors.ControlDark;
		private int selectedField = Hours;
		// The first digit typed into the selected field, or -1.
		private int pendingDigit = -1;
		// +1 while the up button is held, -1 for the down button.
		private int pressedSpin;
		/// <summary>
		/// Set by mouse enter and leave. It only counts toward IsHot when HotTrackingEnabled is on.
		/// </summary>
		private bool mouseOver;
		// Where each field was last painted, for clicks on them.
		private Rectangle[] fieldRectangles = new Rectangle[3];
		#endregion

		public PlusTimePicker()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Size = new Size(120, 23);
			DateTime now = DateTime.Now;
			// Drops the fraction of a second: Ticks modulo TicksPerSecond is the sub-second part,
			// so 12:34:56.789 becomes 12:34:56.000.
			currentTime = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
		}

		#region Properties
		/// <summary>The time shown; its date part is kept as set.</summary>
		[Category("Behavior")]
		public DateTime CurrentTime
		{
			get { return currentTime; }
			set { currentTime = value; Invalidate(); }
		}

		/// <summary>Whether the minutes field is shown.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool ShowMinutes
		{
			get { return showMinutes; }
			// Selecting the same field again moves the selection back to the nearest shown field
			// before it if this field was just hidden.
			set { showMinutes = value; SelectField(selectedField); }
		}

		/// <summary>Whether the seconds field is shown.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool ShowSeconds
		{
			get { return showSeconds; }
			set { showSeconds = value; SelectField(selectedField); }
		}

		/// <summary>Whether a colon stands between the fields.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool ShowSeparator
		{
			get { return showSeparator; }
			set { showSeparator = value; Invalidate(); }
		}

		/// <summary>Whether the border turns hot under the mouse and with the focus.</summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool HotTrackingEnabled
		{
			get { return hotTrackingEnabled; }
			set { hotTrackingEnabled = value; Invalidate(); }
		}

		/// <summary>The look of the spin buttons.</summary>
		[Category("Appearance"), DefaultValue(ControlStyle.Standard)]
		public ControlStyle ControlStyle
		{
			get { return controlStyle; }
			set { controlStyle = value; Invalidate(); }
		}

		/// <summary>A line (FixedSingle), a 3-D edge (Fixed3D) or no border.</summary>
		[Category("Appearance"), DefaultValue(BorderStyle.Fixed3D)]
		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

		/// <summary>The 3-D border when hot, when BorderStyle is Fixed3D.</summary>
		[Category("Appearance")]
		public Border3DStyle Border3DHot
		{
			get { return border3DHot; }
			set { border3DHot = value; Invalidate(); }
		}

		/// <summary>The 3-D border otherwise, when BorderStyle is Fixed3D.</summary>
		[Category("Appearance")]
		public Border3DStyle Border3DNormal
		{
			get { return border3DNormal; }
			set { border3DNormal = value; Invalidate(); }
		}

		/// <summary>The border line when hot, when BorderStyle is FixedSingle.</summary>
		[Category("Appearance")]
		public Color BorderColorHot
		{
			get { return borderColorHot; }
			set { borderColorHot = value; Invalidate(); }
		}

		/// <summary>The border line otherwise, when BorderStyle is FixedSingle.</summary>
		[Category("Appearance")]
		public Color BorderColorNormal
		{
			get { return borderColorNormal; }
			set { borderColorNormal = value; Invalidate(); }
		}
		#endregion

		#region Fields of the time
		private bool IsShown(int field)
		{
			// Hours is always shown, so the backward search in SelectField always ends.
			return field == Hours || (field == Minutes && showMinutes) || (field == Seconds && showSeconds);
		}

		private int FieldValue(int field)
		{
			return field == Hours ? currentTime.Hour : field == Minutes ? currentTime.Minute : currentTime.Second;
		}

		/// <summary>Sets one field, wrapping the value around the field's range; the others stay.</summary>
		private void SetFieldValue(int field, int value)
		{
			int limit = FieldLimits[field];
			// Adding the limit once more makes negative values wrap: minus 1 in the minutes field
			// gives (-1 + 60) % 60 = 59, and 24 in the hours field gives 0.
			value = (value % limit + limit) % limit;
			// Rebuilds from midnight of the same date, so the date part never changes: 23 plus one
			// hour becomes 00 on the same day, not the next. Any fraction of a second is dropped.
			currentTime = currentTime.Date.AddHours(field == Hours ? value : currentTime.Hour)
				.AddMinutes(field == Minutes ? value : currentTime.Minute)
				.AddSeconds(field == Seconds ? value : currentTime.Second);
			Invalidate();
		}

		/// <summary>Selects <paramref name="field"/>, or the nearest shown field before it.</summary>
		private void SelectField(int field)
		{
			while (!IsShown(field)) field--;
			selectedField = field;
			// A newly selected field has no pending digit, so the next digit typed begins a fresh
			// value.
			pendingDigit = -1;
			Invalidate();
		}

		private void MoveSelection(int step)
		{
			// Walks from the field next to the selection in the step's direction and skips hidden
			// fields. At either end nothing changes, so the selection does not wrap.
			for (int field = selectedField + step; field >= Hours && field <= Seconds; field += step)
				if (IsShown(field))
				{
					SelectField(field);
					return;
				}
		}

		private void TypeDigit(int digit)
		{
			// With a pending first digit, the new digit becomes the units: 2 then 3 in the hours
			// field gives 23.
			int value = pendingDigit >= 0 ? pendingDigit * 10 + digit : digit;
			// A second digit that would leave the range starts the field again.
			if (value >= FieldLimits[selectedField]) value = digit;
			SetFieldValue(selectedField, value);
			// After any second digit, including one that restarted the field, nothing is pending;
			// otherwise the digit just typed waits for a partner. So 2 then 5 in hours leaves 05,
			// and the next digit starts afresh.
			pendingDigit = pendingDigit >= 0 ? -1 : digit;
		}
		#endregion

		#region Keyboard and mouse
		protected override bool IsInputKey(Keys keyData)
		{
			// Without this, the arrow keys would move the focus between controls. Claiming them as
			// input keys makes them reach OnKeyDown.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			switch (e.KeyCode)
			{
				// Up and Down step the selected field by one with wrapping (59 seconds up gives
				// 00) and end any two-digit entry in progress.
				case Keys.Up: SetFieldValue(selectedField, FieldValue(selectedField) + 1); pendingDigit = -1; break;
				case Keys.Down: SetFieldValue(selectedField, FieldValue(selectedField) - 1); pendingDigit = -1; break;
				case Keys.Left: MoveSelection(-1); break;
				case Keys.Right: MoveSelection(1); break;
				// Other keys return without setting Handled and are left to the base behavior.
				default: return;
			}
			e.Handled = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// Only the characters 0 through 9 are taken; all others pass through unhandled.
			if (e.KeyChar < '0' || e.KeyChar > '9') return;
			TypeDigit(e.KeyChar - '0');
			e.Handled = true;
		}

		private Rectangle SpinButton(int direction)
		{
			// Splits the inner height between the two buttons, and the down button gets any odd
			// pixel. With a height of 23 and a border width of 2, half is 9: up spans y 2 to 10
			// and down spans y 11 to 20.
			int b = BorderWidth;
			int half = (Height - 2 * b) / 2;
			return new Rectangle(Width - b - SpinWidth, direction > 0 ? b : b + half, SpinWidth, direction > 0 ? half : Height - 2 * b - half);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Focus comes first, so a click anywhere also focuses the box and highlights the
			// selected field.
			Focus();
			if (e.Button != MouseButtons.Left) return;
			// Each press steps the field once; holding the button does not repeat. pressedSpin
			// keeps the button drawn pressed until OnMouseUp.
			for (int direction = -1; direction <= 1; direction += 2)
				if (SpinButton(direction).Contains(e.X, e.Y))
				{
					pressedSpin = direction;
					SetFieldValue(selectedField, FieldValue(selectedField) + direction);
					pendingDigit = -1;
					return;
				}
			// fieldRectangles of hidden fields may hold old positions, so IsShown is checked
			// before a hit counts.
			for (int field = Hours; field <= Seconds; field++)
				if (IsShown(field) && fieldRectangles[field].Contains(e.X, e.Y)) SelectField(field);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Releases the pressed look of the spin button wherever the mouse is released.
			pressedSpin = 0;
			Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			mouseOver = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			mouseOver = false;
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			// A half-typed two-digit value does not carry over to the next time the box gets the
			// focus.
			pendingDigit = -1;
			Invalidate();
		}
		#endregion

		#region Painting
		private bool IsHot
		{
			// With hot tracking off the box is never hot, so the spin buttons and border keep
			// their normal look.
			get { return hotTrackingEnabled && (mouseOver || Focused); }
		}

		private int BorderWidth
		{
			get
			{
				if (borderStyle == BorderStyle.FixedSingle) return 1;
				// Uses the wider of the two 3-D styles, so the fields and spin buttons keep their
				// positions when the border switches between normal and hot.
				if (borderStyle == BorderStyle.Fixed3D) return Math.Max(ControlStylePaint.GetBorderWidth(border3DNormal, 0), ControlStylePaint.GetBorderWidth(border3DHot, 0));
				return 0;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;
			bool hot = IsHot;
			using (SolidBrush back = new SolidBrush(BackColor))
				g.FillRectangle(back, r);

			using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
			using (SolidBrush fore = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
			{
				format.LineAlignment = StringAlignment.Center;
				format.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.MeasureTrailingSpaces;
				// Every field is as wide as "00" in the current font plus 2 pixels, so all cells
				// share one width.
				int fieldWidth = (int)Math.Ceiling(g.MeasureString("00", Font, PointF.Empty, format).Width) + 2;
				// The gap is the width of a colon, or of a space when no colon is drawn, plus 1
				// pixel.
				int gap = (int)Math.Ceiling(g.MeasureString(showSeparator ? ":" : " ", Font, PointF.Empty, format).Width) + 1;
				int x = BorderWidth + 2;
				bool first = true;
				for (int field = Hours; field <= Seconds; field++)
				{
					// Hidden fields take no space. With minutes hidden and seconds shown, hours
					// and seconds stand side by side with one gap.
					if (!IsShown(field)) continue;
					if (!first)
					{
						if (showSeparator) g.DrawString(":", Font, fore, new RectangleF(x, 0, gap, Height), format);
						x += gap;
					}
					first = false;
					Rectangle cell = new Rectangle(x, (Height - Font.Height) / 2, fieldWidth, Font.Height);
					fieldRectangles[field] = cell;
					Brush text = fore;
					// The selected field is only highlighted while the box has the focus.
					if (Focused && field == selectedField)
					{
						g.FillRectangle(SystemBrushes.Highlight, cell);
						text = SystemBrushes.HighlightText;
					}
					format.Alignment = StringAlignment.Center;
					g.DrawString(FieldValue(field).ToString("00", CultureInfo.InvariantCulture), Font, text, new RectangleF(cell.X, 0, cell.Width, Height), format);
					// Restores Near so the next separator is drawn from the left of its gap.
					format.Alignment = StringAlignment.Near;
					x += fieldWidth;
				}
			}

			for (int direction = -1; direction <= 1; direction += 2)
			{
				Rectangle button = SpinButton(direction);
				// Disabled wins over pressed, and pressed over hot; only the button being held
				// shows pressed.
				ControlState state = !Enabled ? ControlState.Disabled : pressedSpin == direction ? ControlState.Pressed : hot ? ControlState.Hot : ControlState.Normal;
				ControlStylePaint.FillBackground(g, button, controlStyle, state, SystemColors.Control);
				ControlStylePaint.DrawFrame(g, button, controlStyle, state);
				ControlStylePaint.DrawArrow(g, button, direction > 0 ? ArrowDirection.Up : ArrowDirection.Down, ControlStylePaint.GetForeColor(controlStyle, state, SystemColors.ControlText));
			}

			// The border is painted last, over the field cells and spin buttons at the edges.
			if (borderStyle == BorderStyle.FixedSingle)
				ControlStylePaint.DrawBorder(g, r, Border3DStyle.Flat, hot ? borderColorHot : borderColorNormal, 0);
			else if (borderStyle == BorderStyle.Fixed3D)
				ControlStylePaint.DrawBorder(g, r, hot ? border3DHot : border3DNormal, hot ? borderColorHot : borderColorNormal, 0);
			base.OnPaint(e);
		}
		#endregion
	}
}
