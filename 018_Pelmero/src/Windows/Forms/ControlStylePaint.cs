using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// Draws the looks of <see cref="ControlStyle"/> for every control of the suite: the face and the
	/// frame of a button-like part in a <see cref="ControlState"/>, 3-D or line borders, arrows and
	/// check and radio glyphs. The themed looks (WinXP, Office, Vista ...) are drawn here, never
	/// taken from the system's visual styles.
	/// </summary>
	public sealed class ControlStylePaint
	{
		#region Fields
		// Face top, face bottom and frame, in the normal, hot and pressed states (RGB).
		private static readonly int[] Office2003Colors = { 0xDDECFE, 0x81A9E2, 0x3B619C, 0xFFF4CC, 0xFFD091, 0x000080, 0xFE914E, 0xFFD38E, 0x000080 };
		private static readonly int[] Office2007Colors = { 0xE3EFFF, 0xAFD2FF, 0x6593CF, 0xFFF8E1, 0xFFD767, 0xDBCE99, 0xFFAB3F, 0xFEE17A, 0xC2762B };
		private static readonly int[] WhidbeyColors = { 0xFCFCFE, 0xEBE9E6, 0xA5A4A0, 0xC1D2EE, 0xC1D2EE, 0x316AC5, 0x98B5E2, 0x98B5E2, 0x316AC5 };
		private static readonly int[] WinXPColors = { 0xFFFFFF, 0xECEBE6, 0x003C74, 0xFFFFFF, 0xECEBE6, 0x003C74, 0xE2E1DA, 0xF6F6F3, 0x003C74 };
		private static readonly int[] VistaColors = { 0xF2F2F2, 0xCFCFCF, 0x707070, 0xEAF6FD, 0xA7D9F5, 0x3C7FB1, 0xE5F4FC, 0x68B3DB, 0x2C628B };
		private static readonly int[] BlueBarColors = { 0x5987D6, 0x043994, 0x002D96, 0x72A0EF, 0x1D52AD, 0x002D96, 0x043994, 0x5987D6, 0x002D96 };
		private static readonly int[] RoundedFlatColors = { 0, 0, 0xA0A0A0, 0xFFF4CC, 0xFFD091, 0x000080, 0xFE914E, 0xFFD38E, 0x000080 };
		private static readonly Color XPHotRing = Color.FromArgb(248, 179, 48);
		private static readonly Color XPCheckMark = Color.FromArgb(33, 161, 33);
		#endregion

		private ControlStylePaint()
		{
		}

		#region Faces
		/// <summary>Fills the face of a button-like part in the look of <paramref name="style"/>.
		/// <paramref name="backColor"/> is the face of the plain looks (Normal, Standard, System3D, Flat,
		/// Popup, Office2000 and the idle RoundedFlat); the themed looks bring their own colors.</summary>
		public static void FillBackground(Graphics g, Rectangle r, ControlStyle style, ControlState state, Color backColor)
		{
			if (r.Width <= 0 || r.Height <= 0) return;
			Color top, bottom, frame;
			GetColors(style, state, backColor, out top, out bottom, out frame);
			if (top.A == 0 && bottom.A == 0) return;
			using (Brush brush = MakeBrush(r, top, bottom))
			{
				int arc = GetCornerArc(style);
				if (arc > 0 && r.Width > 6 && r.Height > 6) ShapePaint.FillRoundedRectangle(g, brush, r, arc, arc);
				else g.FillRectangle(brush, r);
			}
		}

		/// <summary>Draws the frame of a button-like part, <see cref="GetFrameWidth"/> pixels wide,
		/// inside <paramref name="r"/>.</summary>
		public static void DrawFrame(Graphics g, Rectangle r, ControlStyle style, ControlState state)
		{
			Border3DStyle border3D;
			if (Get3DFrame(style, state, out border3D))
			{
				ShapePaint.DrawBorder3D(g, r, border3D);
				return;
			}
			Color top, bottom, frame;
			GetColors(style, state, Color.Empty, out top, out bottom, out frame);
			if (frame.IsEmpty) return;
			int arc = GetCornerArc(style);
			using (Pen pen = new Pen(frame))
			{
				if (arc > 0 && r.Width > 6 && r.Height > 6) ShapePaint.DrawRoundedRectangle(g, pen, r, arc, arc);
				else g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
			}
			if (style == ControlStyle.WinXP && state == ControlState.Hot)
				DrawLines(g, Rectangle.Inflate(r, -1, -1), XPHotRing, 2);
		}

		/// <summary>The width of the frame <see cref="DrawFrame"/> draws: content goes inside it.</summary>
		public static int GetFrameWidth(ControlStyle style)
		{
			switch (style)
			{
				case ControlStyle.Normal:
				case ControlStyle.Standard:
				case ControlStyle.System3D:
				case ControlStyle.WinXP:
					return 2;
			}
			return 1;
		}

		/// <summary>The text color on a face: gray when disabled, white on the blue bar.</summary>
		public static Color GetForeColor(ControlStyle style, ControlState state, Color foreColor)
		{
			if (state == ControlState.Disabled) return SystemColors.GrayText;
			if (style == ControlStyle.BlueBarNoTheme) return Color.White;
			return foreColor;
		}
		#endregion

		#region Visual styles
		/// <summary>Paints a part in a <see cref="VisualStyle"/>, from the outside in: face, background
		/// image, frame, outer border, margin and inner border. Returns the room left for the content.</summary>
		public static Rectangle DrawVisualStyle(Graphics g, Rectangle r, VisualStyle style, ControlState state)
		{
			FillBackground(g, r, style.ControlStyle, state, style.BackColor);
			if (style.BackgroundImage != null) g.DrawImage(style.BackgroundImage, r);
			DrawFrame(g, r, style.ControlStyle, state);

			DrawBorder(g, r, style.OuterBorder3DStyle, style.OuterBorderColor, style.OuterBorderWidth);
			int width = GetBorderWidth(style.OuterBorder3DStyle, style.OuterBorderWidth);
			r = Rectangle.Inflate(r, -width, -width);

			DrawBorder(g, r, Border3DStyle.Flat, style.MarginColor, style.MarginWidth);
			r = Rectangle.Inflate(r, -style.MarginWidth, -style.MarginWidth);

			DrawBorder(g, r, style.InnerBorder3DStyle, style.InnerBorderColor, style.InnerBorderWidth);
			width = GetBorderWidth(style.InnerBorder3DStyle, style.InnerBorderWidth) + 1;
			return Rectangle.Inflate(r, -width, -width);
		}
		#endregion

		#region Borders
		/// <summary>Draws a border inside <paramref name="r"/>: a line <paramref name="width"/> pixels
		/// wide in <paramref name="color"/>; or, with width 0, the 3-D <paramref name="style"/> at its
		/// natural width, where Flat is one line in <paramref name="color"/> (the flat 3-D edge when it is
		/// Empty) and Adjust draws nothing.</summary>
		public static void DrawBorder(Graphics g, Rectangle r, Border3DStyle style, Color color, int width)
		{
			if (width > 0) DrawLines(g, r, color, width);
			else if (style == Border3DStyle.Flat && !color.IsEmpty) DrawLines(g, r, color, 1);
			else ShapePaint.DrawBorder3D(g, r, style);
		}

		/// <summary>The width <see cref="DrawBorder"/> takes for the same arguments.</summary>
		public static int GetBorderWidth(Border3DStyle style, int width)
		{
			if (width > 0) return width;
			switch (style)
			{
				case Border3DStyle.Adjust: return 0;
				case Border3DStyle.Raised:
				case Border3DStyle.Sunken:
				case Border3DStyle.Bump:
				case Border3DStyle.Etched:
					return 2;
			}
			return 1;
		}
		#endregion

		#region Glyphs
		/// <summary>Fills a triangle pointing in <paramref name="direction"/>, centered in
		/// <paramref name="r"/>.</summary>
		public static void DrawArrow(Graphics g, Rectangle r, ArrowDirection direction, Color color)
		{
			int s = Math.Max(2, Math.Min(r.Width, r.Height) / 4);
			int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
			Point[] points;
			switch (direction)
			{
				case ArrowDirection.Up: points = new Point[] { new Point(cx - s, cy + s / 2), new Point(cx + s, cy + s / 2), new Point(cx, cy - s + s / 2) }; break;
				case ArrowDirection.Down: points = new Point[] { new Point(cx - s, cy - s / 2), new Point(cx + s, cy - s / 2), new Point(cx, cy + s - s / 2) }; break;
				case ArrowDirection.Left: points = new Point[] { new Point(cx + s / 2, cy - s), new Point(cx + s / 2, cy + s), new Point(cx - s + s / 2, cy) }; break;
				default: points = new Point[] { new Point(cx - s / 2, cy - s), new Point(cx - s / 2, cy + s), new Point(cx + s - s / 2, cy) }; break;
			}
			using (SolidBrush brush = new SolidBrush(color))
				g.FillPolygon(brush, points);
		}

		/// <summary>Draws a check box glyph filling <paramref name="r"/> in the look of
		/// <paramref name="style"/>.</summary>
		public static void DrawCheckBox(Graphics g, Rectangle r, ControlStyle style, ControlState state, CheckState check)
		{
			GlyphLook look = GetGlyphLook(style, state);
			Color mark = MarkColor(style, state, look, check);
			if (look == GlyphLook.Themed)
			{
				Color top, bottom, frame;
				GetColors(style, state, SystemColors.Window, out top, out bottom, out frame);
				using (Brush brush = MakeBrush(r, top, bottom))
					g.FillRectangle(brush, r);
				DrawLines(g, r, frame, 1);
				if (style == ControlStyle.WinXP && state == ControlState.Hot) DrawLines(g, Rectangle.Inflate(r, -1, -1), XPHotRing, 1);
				if (check == CheckState.Indeterminate)
				{
					using (SolidBrush brush = new SolidBrush(mark))
						g.FillRectangle(brush, Rectangle.Inflate(r, -r.Width / 4, -r.Height / 4));
					return;
				}
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(GlyphBackColor(state, check)))
					g.FillRectangle(brush, r);
				if (look == GlyphLook.Classic) ShapePaint.DrawBorder3D(g, r, Border3DStyle.Sunken);
				else DrawLines(g, r, state == ControlState.Normal ? SystemColors.ControlDark : SystemColors.ControlDarkDark, 1);
			}
			if (check == CheckState.Unchecked) return;

			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = new Pen(mark, Math.Max(1.6f, r.Width / 7f)))
				g.DrawLines(pen, new PointF[]
					{
						new PointF(r.X + r.Width * 0.25f, r.Y + r.Height * 0.5f),
						new PointF(r.X + r.Width * 0.42f, r.Y + r.Height * 0.7f),
						new PointF(r.X + r.Width * 0.76f, r.Y + r.Height * 0.28f)
					});
			g.SmoothingMode = mode;
		}

		/// <summary>Draws a radio button glyph filling <paramref name="r"/> in the look of
		/// <paramref name="style"/>.</summary>
		public static void DrawRadioButton(Graphics g, Rectangle r, ControlStyle style, ControlState state, bool isChecked)
		{
			GlyphLook look = GetGlyphLook(style, state);
			Rectangle e = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			if (look == GlyphLook.Themed)
			{
				Color top, bottom, frame;
				GetColors(style, state, SystemColors.Window, out top, out bottom, out frame);
				using (Brush brush = MakeBrush(r, top, bottom))
					g.FillEllipse(brush, e);
				using (Pen pen = new Pen(frame))
					g.DrawEllipse(pen, e);
				if (style == ControlStyle.WinXP && state == ControlState.Hot)
					using (Pen pen = new Pen(XPHotRing))
						g.DrawEllipse(pen, Rectangle.Inflate(e, -1, -1));
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(GlyphBackColor(state, CheckState.Unchecked)))
					g.FillEllipse(brush, e);
				if (look == GlyphLook.Classic)
				{
					Rectangle inner = Rectangle.Inflate(e, -1, -1);
					using (Pen dark = new Pen(SystemColors.ControlDark), light = new Pen(SystemColors.ControlLightLight),
						darkDark = new Pen(SystemColors.ControlDarkDark), lightInner = new Pen(SystemColors.ControlLight))
					{
						g.DrawArc(dark, e, 135, 180);
						g.DrawArc(light, e, 315, 180);
						g.DrawArc(darkDark, inner, 135, 180);
						g.DrawArc(lightInner, inner, 315, 180);
					}
				}
				else
					using (Pen pen = new Pen(state == ControlState.Normal ? SystemColors.ControlDark : SystemColors.ControlDarkDark))
						g.DrawEllipse(pen, e);
			}
			if (isChecked)
				using (SolidBrush brush = new SolidBrush(MarkColor(style, state, look, CheckState.Checked)))
					g.FillEllipse(brush, Rectangle.Inflate(e, -Math.Max(2, e.Width * 3 / 10), -Math.Max(2, e.Height * 3 / 10)));
			g.SmoothingMode = mode;
		}
		#endregion

		#region Helpers
		private enum GlyphLook
		{
			Classic,
			Flat,
			Themed
		}

		private static GlyphLook GetGlyphLook(ControlStyle style, ControlState state)
		{
			switch (style)
			{
				case ControlStyle.Normal:
				case ControlStyle.Standard:
				case ControlStyle.System3D:
					return GlyphLook.Classic;
				case ControlStyle.Popup:
					return state == ControlState.Hot || state == ControlState.Pressed ? GlyphLook.Classic : GlyphLook.Flat;
				case ControlStyle.Flat:
				case ControlStyle.Office2000:
					return GlyphLook.Flat;
			}
			return GlyphLook.Themed;
		}

		private static Color GlyphBackColor(ControlState state, CheckState check)
		{
			if (state == ControlState.Pressed || state == ControlState.Disabled) return SystemColors.Control;
			return check == CheckState.Indeterminate ? SystemColors.ControlLight : SystemColors.Window;
		}

		private static Color MarkColor(ControlStyle style, ControlState state, GlyphLook look, CheckState check)
		{
			if (state == ControlState.Disabled) return SystemColors.GrayText;
			if (look != GlyphLook.Themed) return check == CheckState.Indeterminate ? SystemColors.ControlDark : SystemColors.ControlText;
			if (style == ControlStyle.WinXP) return XPCheckMark;
			return GetForeColor(style, state, SystemColors.ControlText);
		}

		// The looks whose frame is a 3-D edge in this state.
		private static bool Get3DFrame(ControlStyle style, ControlState state, out Border3DStyle border3D)
		{
			border3D = state == ControlState.Pressed ? Border3DStyle.Sunken : Border3DStyle.Raised;
			switch (style)
			{
				case ControlStyle.Normal:
				case ControlStyle.Standard:
				case ControlStyle.System3D:
					return true;
				case ControlStyle.Popup:
				case ControlStyle.Office2000:
					border3D = state == ControlState.Pressed ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner;
					return state == ControlState.Hot || state == ControlState.Pressed;
			}
			return false;
		}

		private static int GetCornerArc(ControlStyle style)
		{
			switch (style)
			{
				case ControlStyle.RoundedFlat: return 8;
				case ControlStyle.WinXP: return 6;
				case ControlStyle.Vista: return 4;
			}
			return 0;
		}

		private static void GetColors(ControlStyle style, ControlState state, Color backColor, out Color top, out Color bottom, out Color frame)
		{
			top = bottom = backColor;
			frame = SystemColors.ControlDark;
			int[] scheme = null;
			switch (style)
			{
				case ControlStyle.Flat:
					if (state == ControlState.Hot) top = bottom = Shade(backColor, SystemColors.ControlLightLight);
					else if (state == ControlState.Pressed) top = bottom = Shade(backColor, SystemColors.ControlDark);
					if (state == ControlState.Hot || state == ControlState.Pressed) frame = SystemColors.ControlDarkDark;
					return;
				case ControlStyle.Office2000:
					frame = Color.Empty;
					return;
				case ControlStyle.Office2003: scheme = Office2003Colors; break;
				case ControlStyle.Office2007: scheme = Office2007Colors; break;
				case ControlStyle.Whidbey: scheme = WhidbeyColors; break;
				case ControlStyle.WinXP: scheme = WinXPColors; break;
				case ControlStyle.Vista: scheme = VistaColors; break;
				case ControlStyle.BlueBarNoTheme: scheme = BlueBarColors; break;
				case ControlStyle.RoundedFlat: scheme = RoundedFlatColors; break;
				default:
					return;
			}
			int i = state == ControlState.Hot ? 3 : state == ControlState.Pressed ? 6 : 0;
			frame = FromRgb(scheme[i + 2]);
			// RoundedFlat keeps the caller's face while idle.
			if (style == ControlStyle.RoundedFlat && i == 0) return;
			top = FromRgb(scheme[i]);
			bottom = FromRgb(scheme[i + 1]);
			if (state == ControlState.Disabled)
			{
				top = bottom = Shade(top, SystemColors.Control);
				frame = SystemColors.ControlDark;
			}
		}

		private static Color FromRgb(int rgb)
		{
			return Color.FromArgb(255, Color.FromArgb(rgb));
		}

		// Two thirds of a color, one third of another; a transparent color stays as it is.
		private static Color Shade(Color color, Color toward)
		{
			if (color.A == 0) return color;
			return Colors.WeightedColor(color, 67, toward);
		}

		private static Brush MakeBrush(Rectangle r, Color top, Color bottom)
		{
			if (top == bottom) return new SolidBrush(top);
			// One pixel more on each end keeps GDI+ from wrapping the first color onto the last row.
			return new LinearGradientBrush(new Rectangle(r.X, r.Y - 1, Math.Max(1, r.Width), r.Height + 2), top, bottom, LinearGradientMode.Vertical);
		}

		// Concentric one-pixel rectangles: the same result with every GDI+ pen alignment.
		private static void DrawLines(Graphics g, Rectangle r, Color color, int width)
		{
			if (color.A == 0) return;
			using (Pen pen = new Pen(color))
				for (int i = 0; i < width && r.Width > 2 * i && r.Height > 2 * i; i++)
					g.DrawRectangle(pen, r.X + i, r.Y + i, r.Width - 1 - 2 * i, r.Height - 1 - 2 * i);
		}
		#endregion
	}
}
