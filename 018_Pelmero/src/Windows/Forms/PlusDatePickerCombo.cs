using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A date entry box: an edit line showing the date in one of the <see cref="DateFormats"/>
	/// and a button that drops down a <see cref="PlusDatePicker"/> to pick the date from.
	/// </summary>
	public class PlusDatePickerCombo : Control, ISupportInitialize, IMessageFilter
	{
		#region Fields
		private static readonly Color ThemeBorderColor = Color.FromArgb(127, 157, 185);

		private TextBox inputBox;
		private DateTime date = DateTime.Today;
		private DateFormats predefinedFormat = DateFormats.ShortDate;
		private bool buttonVisible = true;
		private Color dropDownButtonColor = Color.Empty;
		private Border3DStyle border3DHot = Border3DStyle.SunkenOuter;
		private Border3DStyle border3DNormal = Border3DStyle.SunkenInner;
		private Color borderColorHot = SystemColors.Highlight;
		private Color borderColorNormal = SystemColors.ControlDark;
		private BorderStyle borderStyle = BorderStyle.FixedSingle;
		private bool useXPTheme = true;
		private VerticalAlignment textVerticalAlign = VerticalAlignment.Top;
		private bool hot;
		private bool focused;
		private bool buttonPressed;
		private bool initializing;
		private Form dropDown;
		private PlusDatePicker picker;
		// When the drop-down last closed: the click on the button that closed it must not open it again.
		private int closedAt;
		#endregion

		public PlusDatePickerCombo()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw, true);
			inputBox = new TextBox();
			inputBox.BorderStyle = BorderStyle.None;
			inputBox.MouseEnter += new EventHandler(inputBox_MouseEnterOrLeave);
			inputBox.MouseLeave += new EventHandler(inputBox_MouseEnterOrLeave);
			inputBox.FontChanged += new EventHandler(inputBox_FontChanged);
			inputBox.BackColorChanged += new EventHandler(inputBox_BackColorChanged);
			inputBox.Leave += new EventHandler(inputBox_Leave);
			inputBox.GotFocus += new EventHandler(inputBox_GotFocus);
			inputBox.LostFocus += new EventHandler(inputBox_LostFocus);
			Controls.Add(inputBox);
			Size = new Size(120, 22);
			UpdateText();
		}

		#region Properties
		/// <summary>The edit line; its colors, font and alignment may be set directly.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TextBox InputBox
		{
			get { return inputBox; }
		}

		/// <summary>The pattern the date is written in.</summary>
		[Category("Behavior"), DefaultValue(DateFormats.ShortDate)]
		public DateFormats PredefinedFormat
		{
			get { return predefinedFormat; }
			set
			{
				ReadText();
				predefinedFormat = value;
				UpdateText();
			}
		}

		/// <summary>Whether the drop-down button is shown.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool ButtonVisible
		{
			get { return buttonVisible; }
			set { buttonVisible = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>The drop-down button's color; Empty gives the usual button look.</summary>
		[Category("Appearance")]
		public Color DropDownButtonColor
		{
			get { return dropDownButtonColor; }
			set { dropDownButtonColor = value; Invalidate(); }
		}

		/// <summary>The 3-D border under the mouse or with the focus, when BorderStyle is Fixed3D.</summary>
		[Category("Appearance")]
		public Border3DStyle Border3DHot
		{
			get { return border3DHot; }
			set { border3DHot = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>The 3-D border otherwise, when BorderStyle is Fixed3D.</summary>
		[Category("Appearance")]
		public Border3DStyle Border3DNormal
		{
			get { return border3DNormal; }
			set { border3DNormal = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>The border line under the mouse or with the focus, when BorderStyle is FixedSingle.</summary>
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

		/// <summary>A line (FixedSingle), a 3-D edge (Fixed3D) or no border.</summary>
		[Category("Appearance"), DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>Whether the box takes the Windows XP look instead of its border settings.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool UseXPTheme
		{
			get { return useXPTheme; }
			set { useXPTheme = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>Where the text stands across the edit line.</summary>
		[Category("Appearance"), DefaultValue(HorizontalAlignment.Left)]
		public HorizontalAlignment TextHorizontalAlign
		{
			get { return inputBox.TextAlign; }
			set { inputBox.TextAlign = value; }
		}

		/// <summary>Where the edit line stands in a box taller than the text.</summary>
		[Category("Appearance"), DefaultValue(VerticalAlignment.Top)]
		public VerticalAlignment TextVerticalAlign
		{
			get { return textVerticalAlign; }
			set { textVerticalAlign = value; PerformLayout(); }
		}
		#endregion

		#region ISupportInitialize
		/// <summary>Holds the layout back while the designer sets the properties.</summary>
		public void BeginInit()
		{
			initializing = true;
		}

		/// <summary>Lays the box out with all the properties set.</summary>
		public void EndInit()
		{
			initializing = false;
			UpdateText();
			PerformLayout();
		}
		#endregion

		#region Date and text
		/// <summary>The .NET format string of a predefined format.</summary>
		private static string FormatString(DateFormats format)
		{
			switch (format)
			{
				case DateFormats.LongDate: return "D";
				case DateFormats.ddMMMMMSpacedyyyy: return "dd MMMM yyyy";
				case DateFormats.ddMMMMMSpacedyy: return "dd MMMM yy";
				case DateFormats.ddMMMSpacedyy: return "dd MMM yy";
				case DateFormats.MMDashddCommayyyy: return "MM-dd,yyyy";
				case DateFormats.MMDashddDashyy: return "MM-dd-yy";
				// A bare '/' would be the culture's date separator.
				case DateFormats.MMDDSlashyy: return "MM'/'dd'/'yy";
				case DateFormats.DashyyDashMMDashdd: return "-yy-MM-dd";
				case DateFormats.yyyyMMdd: return "yyyyMMdd";
				case DateFormats.YYYYStarMM: return "yyyy*MM";
				default: return "d";
			}
		}

		private void UpdateText()
		{
			inputBox.Text = date.ToString(FormatString(predefinedFormat), CultureInfo.CurrentCulture);
		}

		/// <summary>Takes the typed date if it reads in the current format.</summary>
		private void ReadText()
		{
			DateTime typed;
			if (DateTime.TryParseExact(inputBox.Text, FormatString(predefinedFormat), CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out typed))
				date = typed;
		}

		private void inputBox_Leave(object sender, EventArgs e)
		{
			ReadText();
			UpdateText();
		}
		#endregion

		#region Layout
		private int BorderWidth
		{
			get
			{
				if (useXPTheme || borderStyle == BorderStyle.FixedSingle) return 1;
				if (borderStyle == BorderStyle.Fixed3D) return Math.Max(ControlStylePaint.GetBorderWidth(border3DNormal, 0), ControlStylePaint.GetBorderWidth(border3DHot, 0));
				return 0;
			}
		}

		private Rectangle ButtonRectangle
		{
			get
			{
				int b = BorderWidth;
				int width = buttonVisible ? SystemInformation.VerticalScrollBarWidth : 0;
				return new Rectangle(Width - b - width, b, width, Height - 2 * b);
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (initializing) return;
			int b = BorderWidth;
			int height = inputBox.PreferredHeight;
			int y;
			if (textVerticalAlign == VerticalAlignment.Top) y = b + 1;
			else if (textVerticalAlign == VerticalAlignment.Bottom) y = Height - b - 1 - height;
			else y = (Height - height) / 2;
			inputBox.SetBounds(b + 2, y, Math.Max(1, ButtonRectangle.X - b - 3), height);
		}

		private void inputBox_FontChanged(object sender, EventArgs e)
		{
			PerformLayout();
		}

		private void inputBox_BackColorChanged(object sender, EventArgs e)
		{
			Invalidate();
		}
		#endregion

		#region Hot state
		private void UpdateHot()
		{
			bool value = focused || ClientRectangle.Contains(PointToClient(Control.MousePosition));
			if (value == hot) return;
			hot = value;
			Invalidate();
		}

		private void inputBox_MouseEnterOrLeave(object sender, EventArgs e)
		{
			UpdateHot();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			UpdateHot();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			UpdateHot();
		}

		private void inputBox_GotFocus(object sender, EventArgs e)
		{
			focused = true;
			UpdateHot();
		}

		private void inputBox_LostFocus(object sender, EventArgs e)
		{
			focused = false;
			UpdateHot();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			inputBox.Focus();
		}
		#endregion

		#region Drop-down
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || !buttonVisible || !ButtonRectangle.Contains(e.X, e.Y)) return;
			buttonPressed = true;
			Invalidate();
			if (Environment.TickCount - closedAt > 200) ShowDropDown();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			buttonPressed = false;
			Invalidate();
		}

		private void ShowDropDown()
		{
			if (dropDown == null)
			{
				dropDown = new Form();
				dropDown.FormBorderStyle = FormBorderStyle.None;
				dropDown.ShowInTaskbar = false;
				dropDown.StartPosition = FormStartPosition.Manual;
				dropDown.KeyPreview = true;
				dropDown.BackColor = SystemColors.ControlDarkDark;
				dropDown.DockPadding.All = 1;
				dropDown.ClientSize = new Size(152, 162);
				picker = new PlusDatePicker();
				picker.Dock = DockStyle.Fill;
				picker.DateSelected += new EventHandler(picker_DateSelected);
				dropDown.Controls.Add(picker);
				dropDown.Deactivate += new EventHandler(dropDown_Deactivate);
				dropDown.KeyDown += new KeyEventHandler(dropDown_KeyDown);
			}
			ReadText();
			picker.CurrentDate = date;
			dropDown.Owner = FindForm();
			dropDown.Location = PointToScreen(new Point(0, Height));
			dropDown.Show();
			picker.Focus();
			Application.AddMessageFilter(this);
		}

		private void CloseDropDown()
		{
			if (!dropDown.Visible) return;
			Application.RemoveMessageFilter(this);
			closedAt = Environment.TickCount;
			dropDown.Hide();
		}

		/// <summary>Closes the drop-down on a click outside it, which not every window
		/// manager reports as a deactivation.</summary>
		public bool PreFilterMessage(ref Message m)
		{
			// 0x204 and 0x207 are WM_RBUTTONDOWN and WM_MBUTTONDOWN.
			if (m.Msg == NativeMethods.WM_LBUTTONDOWN || m.Msg == 0x204 || m.Msg == 0x207 || m.Msg == NativeMethods.WM_NCLBUTTONDOWN)
			{
				Control target = Control.FromHandle(m.HWnd);
				if (target == null || target.FindForm() != dropDown) CloseDropDown();
			}
			return false;
		}

		private void picker_DateSelected(object sender, EventArgs e)
		{
			date = picker.CurrentDate;
			UpdateText();
			CloseDropDown();
			inputBox.Focus();
		}

		private void dropDown_Deactivate(object sender, EventArgs e)
		{
			CloseDropDown();
		}

		private void dropDown_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) CloseDropDown();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && dropDown != null)
			{
				Application.RemoveMessageFilter(this);
				dropDown.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;
			using (SolidBrush back = new SolidBrush(inputBox.BackColor))
				g.FillRectangle(back, r);

			if (useXPTheme || borderStyle == BorderStyle.FixedSingle)
				ControlStylePaint.DrawBorder(g, r, Border3DStyle.Flat, useXPTheme ? ThemeBorderColor : (hot ? borderColorHot : borderColorNormal), 0);
			else if (borderStyle == BorderStyle.Fixed3D)
				ControlStylePaint.DrawBorder(g, r, hot ? border3DHot : border3DNormal, hot ? borderColorHot : borderColorNormal, 0);

			if (buttonVisible) PaintButton(g, ButtonRectangle);
			base.OnPaint(e);
		}

		private void PaintButton(Graphics g, Rectangle r)
		{
			ControlStyle style = useXPTheme ? ControlStyle.WinXP : ControlStyle.Standard;
			ControlState state = buttonPressed ? ControlState.Pressed : (hot ? ControlState.Hot : ControlState.Normal);
			ControlStylePaint.FillBackground(g, r, style, state, dropDownButtonColor.IsEmpty ? SystemColors.Control : dropDownButtonColor);
			ControlStylePaint.DrawFrame(g, r, style, state);
			ControlStylePaint.DrawArrow(g, r, ArrowDirection.Down, ControlStylePaint.GetForeColor(style, state, SystemColors.ControlText));
		}
		#endregion
	}
}
