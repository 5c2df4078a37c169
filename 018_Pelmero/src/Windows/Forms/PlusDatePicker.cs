/*
 * Shows a month calendar built from two dates: the selected day (currentDate, always at midnight)
 * and the month on view (displayMonth, always the first of a month). Painting draws a header with
 * the month name and two arrow squares, then a row of weekday names in the current culture's
 * order, then 42 day cells counted from FirstVisibleDate. A left press on an arrow moves the view
 * by one month; a press on a cell sets CurrentDate, which also moves the view to that day's month,
 * and raises DateSelected. Between BeginInit and EndInit nothing is painted. Each color comes from
 * its own property or, while that is Empty, from the DatePickerStyle through StyleColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A month calendar: a header with the month and arrows to the previous and next month, a row
	/// of weekday names and a grid of six weeks. A click on a day selects it.
	/// </summary>
	public class PlusDatePicker : Control, ISupportInitialize
	{
		#region Fields
		/// <summary>
		/// Six rows fit any month. A 31-day month that starts in the last weekday column needs 6 +
		/// 31 = 37 cells, which is more than the 35 of five rows.
		/// </summary>
		private const int Weeks = 6;

		private DateTime currentDate = DateTime.Today;
		/// <summary>
		/// Kept on day 1 so FirstVisibleDate can count back from it. AddMonths on a first of the
		/// month always lands on another first.
		/// </summary>
		private DateTime displayMonth = FirstOfMonth(DateTime.Today);
		private DatePickerStyle datePickerStyle = DatePickerStyle.Standard;
		private Color headerBackColor = Color.Empty;
		private Color headerForeColor = Color.Empty;
		private Color otherMonthBackColor = SystemColors.ControlLight;
		private Color otherMonthForeColor = SystemColors.GrayText;
		private Color selectionForeColor = SystemColors.ControlText;
		private bool initializing;
		#endregion

		/// <summary>Raised when the user picks a day.</summary>
		public event EventHandler DateSelected;

		public PlusDatePicker()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			BackColor = SystemColors.Window;
			Size = new Size(150, 160);
		}

		#region Properties
		/// <summary>The selected day; setting it shows its month.</summary>
		[Category("Behavior")]
		public DateTime CurrentDate
		{
			get { return currentDate; }
			set
			{
				// Dropping the time lets PaintDay's day == currentDate match the midnight dates
				// the grid steps through.
				currentDate = value.Date;
				displayMonth = FirstOfMonth(currentDate);
				Invalidate();
			}
		}

		/// <summary>The color scheme of the header and the selection.</summary>
		[Category("Appearance"), DefaultValue(DatePickerStyle.Standard)]
		public DatePickerStyle DatePickerStyle
		{
			get { return datePickerStyle; }
			set { datePickerStyle = value; Invalidate(); }
		}

		/// <summary>The header's back color; Empty takes it from the style.</summary>
		[Category("Appearance")]
		public Color HeaderBackColor
		{
			get { return headerBackColor; }
			set { headerBackColor = value; Invalidate(); }
		}

		/// <summary>The header's text color; Empty takes it from the style.</summary>
		[Category("Appearance")]
		public Color HeaderForeColor
		{
			get { return headerForeColor; }
			set { headerForeColor = value; Invalidate(); }
		}

		/// <summary>The back color of the days of the neighbouring months.</summary>
		[Category("Appearance")]
		public Color OtherMonthBackColor
		{
			get { return otherMonthBackColor; }
			set { otherMonthBackColor = value; Invalidate(); }
		}

		/// <summary>The text color of the days of the neighbouring months.</summary>
		[Category("Appearance")]
		public Color OtherMonthForeColor
		{
			get { return otherMonthForeColor; }
			set { otherMonthForeColor = value; Invalidate(); }
		}

		/// <summary>The text color of the selected day.</summary>
		[Category("Appearance")]
		public Color SelectionForeColor
		{
			get { return selectionForeColor; }
			set { selectionForeColor = value; Invalidate(); }
		}

		/// <summary>The day in the top left cell: the first day of the week the month starts in.</summary>
		internal DateTime FirstVisibleDate
		{
			get
			{
				// The +7 keeps the difference non-negative before the modulo. A month starting on
				// Wednesday (3) with Monday (1) first gives offset 2, so the top left cell is the
				// Monday before it. A month starting on Sunday (0) with Monday first gives (0 - 1
				// + 7) % 7 = 6.
				int offset = ((int)displayMonth.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
				return displayMonth.AddDays(-offset);
			}
		}
		#endregion

		#region ISupportInitialize
		/// <summary>Holds painting back while the designer sets the properties.</summary>
		public void BeginInit()
		{
			initializing = true;
		}

		/// <summary>Paints the picker with all the properties set.</summary>
		public void EndInit()
		{
			initializing = false;
			Invalidate();
		}
		#endregion

		#region Layout
		private static DateTime FirstOfMonth(DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1);
		}

		private int HeaderHeight
		{
			get { return Font.Height + 8; }
		}

		private int NamesHeight
		{
			get { return Font.Height + 4; }
		}

		private Rectangle PreviousButton
		{
			get { return new Rectangle(0, 0, HeaderHeight, HeaderHeight); }
		}

		private Rectangle NextButton
		{
			get { return new Rectangle(Width - HeaderHeight, 0, HeaderHeight, HeaderHeight); }
		}

		/// <summary>The cell of the <paramref name="index"/>th day (0 to 41) shown.</summary>
		internal RectangleF CellRectangle(int index)
		{
			// The cells share the height left under the header and the names row equally. Floats
			// spread the rounding over the grid: a width of 150 gives cells about 21.43 wide.
			// Index 9 lands in column 2 of row 1.
			int top = HeaderHeight + NamesHeight;
			float width = Width / 7f;
			float height = (Height - top) / (float)Weeks;
			return new RectangleF(index % 7 * width, top + index / 7 * height, width, height);
		}

		private int CellAt(Point p)
		{
			// Returns -1 for points above the grid, such as the header outside the arrows or the
			// names row, so a press there selects nothing.
			for (int i = 0; i < 7 * Weeks; i++)
				if (CellRectangle(i).Contains(p.X, p.Y)) return i;
			return -1;
		}
		#endregion

		#region Colors of the style
		/// <summary>
		/// Any style other than TrueBlue or Silver, Standard included, takes the first color.
		/// </summary>
		private Color StyleColor(Color standard, Color trueBlue, Color silver)
		{
			switch (datePickerStyle)
			{
				case DatePickerStyle.TrueBlue: return trueBlue;
				case DatePickerStyle.Silver: return silver;
				default: return standard;
			}
		}

		private Color HeaderText
		{
			get { return !headerForeColor.IsEmpty ? headerForeColor : StyleColor(ForeColor, Color.White, Color.Black); }
		}

		private Color LineColor
		{
			get { return StyleColor(SystemColors.ControlDark, Color.FromArgb(0, 45, 150), Color.FromArgb(110, 109, 143)); }
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			// Returning here also skips base.OnPaint, so Paint handlers do not run while
			// initializing.
			if (initializing) return;
			Graphics g = e.Graphics;
			PaintHeader(g);

			DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
			using (StringFormat format = new StringFormat())
			using (Font bold = new Font(Font, FontStyle.Bold))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;

				float cellWidth = Width / 7f;
				using (SolidBrush fore = new SolidBrush(ForeColor))
					for (int i = 0; i < 7; i++)
					{
						// ShortestDayNames is indexed from Sunday (0), so the names are rotated by
						// FirstDayOfWeek. With Monday first, i = 6 gives (1 + 6) % 7 = 0, which
						// puts Sunday in the last column.
						string name = info.ShortestDayNames[((int)info.FirstDayOfWeek + i) % 7];
						g.DrawString(name, Font, fore, new RectangleF(i * cellWidth, HeaderHeight, cellWidth, NamesHeight), format);
					}
				using (Pen line = new Pen(LineColor))
					g.DrawLine(line, 2, HeaderHeight + NamesHeight - 1, Width - 3, HeaderHeight + NamesHeight - 1);

				DateTime day = FirstVisibleDate;
				// Cell i always holds FirstVisibleDate plus i days. OnMouseDown relies on this
				// same mapping when it turns a cell back into a date.
				for (int i = 0; i < 7 * Weeks; i++, day = day.AddDays(1))
					PaintDay(g, day, CellRectangle(i), format, bold);
			}
			base.OnPaint(e);
		}

		private void PaintHeader(Graphics g)
		{
			Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
			// An explicit header color wins. Otherwise only TrueBlue and Silver paint a gradient.
			// The Standard style fills nothing here, so the control's own background shows
			// through.
			if (!headerBackColor.IsEmpty)
				using (SolidBrush brush = new SolidBrush(headerBackColor))
					g.FillRectangle(brush, header);
			else if (datePickerStyle != DatePickerStyle.Standard)
				using (LinearGradientBrush brush = new LinearGradientBrush(header,
					StyleColor(Color.Empty, Color.FromArgb(89, 135, 214), Color.FromArgb(225, 226, 236)),
					StyleColor(Color.Empty, Color.FromArgb(4, 57, 148), Color.FromArgb(150, 148, 178)), LinearGradientMode.Vertical))
					g.FillRectangle(brush, header);

			using (SolidBrush text = new SolidBrush(HeaderText))
			using (Font bold = new Font(Font, FontStyle.Bold))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				g.DrawString(displayMonth.ToString("MMMM yyyy", CultureInfo.CurrentCulture), bold, text, header, format);
				ControlStylePaint.DrawArrow(g, PreviousButton, ArrowDirection.Left, HeaderText);
				ControlStylePaint.DrawArrow(g, NextButton, ArrowDirection.Right, HeaderText);
			}
		}

		private void PaintDay(Graphics g, DateTime day, RectangleF cell, StringFormat format, Font bold)
		{
			// The year is compared too because the grid can run into a neighbouring year, as when
			// a January view starts in December.
			bool otherMonth = day.Month != displayMonth.Month || day.Year != displayMonth.Year;
			Color text = otherMonth ? otherMonthForeColor : ForeColor;
			if (otherMonth)
				using (SolidBrush back = new SolidBrush(otherMonthBackColor))
					g.FillRectangle(back, cell);
			Font font = Font;
			if (day == currentDate)
			{
				// The mark is inset one pixel so neighbouring selected frames never touch the cell
				// edges. Rounding turns the float cell into whole pixels for the frame.
				Rectangle mark = Rectangle.Round(RectangleF.Inflate(cell, -1, -1));
				using (SolidBrush back = new SolidBrush(StyleColor(Colors.WeightedColor(SystemColors.Highlight, 30, SystemColors.Window), Color.FromArgb(255, 213, 140), Color.FromArgb(255, 213, 140))))
					g.FillRectangle(back, mark);
				using (Pen frame = new Pen(StyleColor(SystemColors.Highlight, Color.FromArgb(0, 0, 128), Color.FromArgb(75, 75, 111))))
					g.DrawRectangle(frame, mark.X, mark.Y, mark.Width - 1, mark.Height - 1);
				text = selectionForeColor;
				font = bold;
			}
			using (SolidBrush brush = new SolidBrush(text))
				g.DrawString(day.Day.ToString(CultureInfo.CurrentCulture), font, brush, cell, format);
		}
		#endregion

		#region Mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// The base is called first, so MouseDown handlers see the press before the view or the
			// selection changes.
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			Point p = new Point(e.X, e.Y);
			if (PreviousButton.Contains(p))
				ShowMonth(displayMonth.AddMonths(-1));
			else if (NextButton.Contains(p))
				ShowMonth(displayMonth.AddMonths(1));
			else
			{
				int cell = CellAt(p);
				if (cell < 0) return;
				// Going through the CurrentDate setter also moves displayMonth. A press on a
				// grayed day of a neighbouring month therefore switches the view to that month.
				CurrentDate = FirstVisibleDate.AddDays(cell);
				if (DateSelected != null) DateSelected(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Only the view changes: currentDate stays the same and DateSelected is not raised.
		/// </summary>
		private void ShowMonth(DateTime month)
		{
			displayMonth = month;
			Invalidate();
		}
		#endregion
	}
}
