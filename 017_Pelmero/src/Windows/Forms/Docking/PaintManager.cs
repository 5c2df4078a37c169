/*
 * Static drawing helpers for the docking UI, mixing GDI+ drawing with direct GDI calls. For drag
 * feedback drawn straight onto the screen, CreateRectangleRegion builds a frame-shaped region,
 * CreateBrush supplies a cached checkerboard pattern brush, and DrawDragRectangle inverts the
 * framed pixels with that brush. The other helpers draw cut-corner outlines, caption grips and
 * partial borders, and measure text tightly.
 */
using System;
using System.Drawing; 
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Pelmero.Runtime.InteropServices;
using Gdi = Pelmero.Runtime.InteropServices.GDI;

namespace Pelmero.Windows.Forms.Docking
{
	internal sealed class PaintManager
	{
		private PaintManager()
		{
		}

		/// <summary>
		/// Pattern brush handle, created on first use and then reused by every drag rectangle
		/// drawn.
		/// </summary>
		private static System.IntPtr brush = System.IntPtr.Zero;

		/// <summary>
		/// Builds an eight-sided outline whose corners are cut diagonally by cut pixels on each
		/// axis. It fills the outline using the caller's current smoothing mode, strokes it using
		/// mode, and then restores the original mode.
		/// </summary>
		internal static void DrawNotchedRectangle(Graphics g, Color c, int width,
			SmoothingMode mode, Rectangle rect, float cut, Brush fill)
		{
			using (GraphicsPath p = new GraphicsPath())
			{
				SmoothingMode sm = g.SmoothingMode;
				// Create outline
				p.AddLine(rect.Left + cut, rect.Top, rect.Right - cut, rect.Top);
				p.AddLine(rect.Right - cut, rect.Top, rect.Right, rect.Top + cut);
				p.AddLine(rect.Right, rect.Top + cut, rect.Right, rect.Bottom - cut);
				p.AddLine(rect.Right, rect.Bottom - cut, rect.Right - cut, rect.Bottom);
				p.AddLine(rect.Right - cut, rect.Bottom, rect.Left + cut, rect.Bottom);
				p.AddLine(rect.Left + cut, rect.Bottom, rect.Left, rect.Bottom - cut);
				p.AddLine(rect.Left, rect.Bottom - cut, rect.Left, rect.Top + cut);
				p.AddLine(rect.Left, rect.Top + cut, rect.Left + cut, rect.Top);

				// Draw outline
				if (fill != null)
				{
					g.FillPath(fill, p);
				}
				g.SmoothingMode = mode;
				using (Pen pen = new Pen(c, width))
				{
					g.DrawPath(pen, p);
				}
				g.SmoothingMode = sm;
			}
		}

		/// <summary>
		/// Draws a column of 2x2 dots spaced 4 pixels apart and centred in rect; each dark dot
		/// covers a light one shifted one pixel down and right. Example: a 9x10 rect gives 10/4 = 2
		/// dots, grip height 3+4 = 7, offsetX (9-3)/2 = 3 and offsetY (10-7)/2 = 1. Heights 0 to 3
		/// give one dot, since the 3 subtracted leaves rows at 0.
		/// </summary>
		internal static void DrawCaptionGrip(Graphics g, Rectangle rect, Color darkColor, Color lightColor)
		{
			if (rect.Width < 3)
			{
				return;
			}

			int i;
			int dotCount = 0;
			int height = rect.Height;
			if (height <= 3)
			{
				dotCount++;
				height -= 3;
			}
			int rows = height / 4;
			dotCount += rows;
			if (dotCount <= 0)
			{
				return;
			}
			int offsetX = (rect.Width - 3) / 2;
			int gripHeight = 3 + ((dotCount - 1) * 4);
			int offsetY = (rect.Height - gripHeight) / 2;
			using (SolidBrush darkBrush = new SolidBrush(darkColor))
			{
				using (SolidBrush lightBrush = new SolidBrush(lightColor))
				{
					for (i = 0; i < dotCount; i++)
					{
						g.FillRectangle(lightBrush, rect.X + offsetX + 1, rect.Y + offsetY + 1, 2, 2);
						g.FillRectangle(darkBrush, rect.X + offsetX, rect.Y + offsetY, 2, 2);
						offsetY += 4;
					}
				}
			}
		}

		/// <summary>
		/// Returns a region that the caller must delete. It is the full rectangle, or, when intend
		/// is positive and smaller than both sides, a frame intend pixels thick made by XOR of the
		/// outer and inset rectangles; for example, a 100x50 rect with intend 3 leaves a frame
		/// around a 94x44 hole.
		/// </summary>
		private static IntPtr CreateRectangleRegion(Rectangle rectangle, int intend)
		{
			RECT rect = new RECT();
			RECT rect2 = new RECT();

			rect.Left = rectangle.Left;
			rect.Top = rectangle.Top;
			rect.Right = rectangle.Right;
			rect.Bottom = rectangle.Bottom;
			IntPtr outerRegion = new IntPtr(Gdi.CreateRectRgnIndirect(ref rect));

			if (intend > 0 && rectangle.Width > intend && rectangle.Height > intend)
			{
				rect.Left = rect.Left + intend;
				rect.Top = rect.Top + intend;
				rect.Right = rect.Right - intend;
				rect.Bottom = rect.Bottom - intend;
				IntPtr innerRegion = new IntPtr(Gdi.CreateRectRgnIndirect(ref rect));

				rect2.Left = 0;
				rect2.Top = 0;
				rect2.Right = 0;
				rect2.Bottom = 0;
				IntPtr destRegion = new IntPtr(Gdi.CreateRectRgnIndirect(ref rect2));
				// RGN_XOR
				Gdi.CombineRgn(destRegion, outerRegion, innerRegion, 3);
				Gdi.DeleteObject(outerRegion);
				Gdi.DeleteObject(innerRegion);
				return destRegion;
			}
			else
			{
				return outerRegion;
			}
		}

		/// <summary>
		/// Skipped for the translucent hint style except at design time. Otherwise it draws on the
		/// screen DC, clipped to a 3-pixel frame, using PATINVERT (0x005A0049), which XORs the
		/// brush pattern with the screen, so drawing the same rectangle again erases it. It then
		/// restores the brush and clip and releases the region and DC, but keeps the cached brush.
		/// </summary>
		public static void DrawDragRectangle(Rectangle rectangle, DockModel model)
		{
			if (model.HintStyle == DragHintStyle.TranslucentHint && !ControlManager.IsDesignTime(model))
			{
				return;
			}

			RECT r = new RECT();
			IntPtr rgn = CreateRectangleRegion(rectangle, 3);
			IntPtr hdc = new IntPtr(NativeMethods.GetDC(IntPtr.Zero));
			Gdi.SelectClipRgn(hdc, rgn);
			Gdi.GetClipBox(hdc, ref r);
			IntPtr newBrush = CreateBrush();
			IntPtr oldBrush = new IntPtr(Gdi.SelectObject(hdc, newBrush));
			Gdi.PatBlt(hdc, r.Left, r.Top, (r.Right - r.Left), (r.Bottom - r.Top), 0x005A0049);
			Gdi.SelectObject(hdc, oldBrush);
			Gdi.SelectClipRgn(hdc, IntPtr.Zero);
			Gdi.DeleteObject(rgn);
			NativeMethods.ReleaseDC(IntPtr.Zero, hdc);
		}

		/// <summary>
		/// Applies the same style check once, then draws each rectangle in array order.
		/// </summary>
		public static void DrawDragRectangles(Rectangle[] rectangles, DockModel model)
		{
			if (model.HintStyle == DragHintStyle.TranslucentHint && !ControlManager.IsDesignTime(model))
			{
				return;
			}

			for (int i = 0; i < rectangles.Length; i++)
			{
				DrawDragRectangle(rectangles[i], model);
			}
		}

		/// <summary>
		/// Builds an 8x8 checkerboard that flips colour at each pixel and once more after each
		/// column. The extra flip is needed because a column of eight flips returns to its start
		/// colour, while the next column must begin with the opposite one. Style 3 is BS_PATTERN,
		/// so lbHatch carries the bitmap handle.
		/// </summary>
		static IntPtr CreateBrush()
		{
			if (brush == IntPtr.Zero)
			{
				Bitmap map = new Bitmap(8, 8, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				Color one = Color.FromArgb(255, 255, 255, 255);
				Color two = Color.FromArgb(255, 0, 0, 0);

				bool oddColor = true;
				// Build pattern
				for (int x = 0; x < 8; ++x)
				{
					for (int y = 0; y < 8; ++y)
					{
						map.SetPixel(x, y, oddColor ? one : two);
						oddColor = !oddColor;
					}
					oddColor = !oddColor;
				}

				IntPtr bitPtr = map.GetHbitmap();
				LOGBRUSH logBrush = new LOGBRUSH();
				logBrush.lbStyle = 3;
				logBrush.lbHatch = bitPtr.ToInt32();
				brush = new IntPtr(Gdi.CreateBrushIndirect(ref logBrush));
			}

			return brush;
		}

		/// <summary>
		/// Returns Size.Empty for null or empty text. Otherwise it measures one character range
		/// covering the whole string in a 1000x1000 layout box with typographic formatting,
		/// optionally vertical, and adds 1 before truncating, so a width of 42.3 and an exact 42.0
		/// both become 43.
		/// </summary>
		public static Size AccurateMeasureString(Graphics g, Font f, string value, bool vertical)
		{
			if ((value == null) || ((value != null) && (value.Length == 0)))
			{
				return Size.Empty;
			}
			RectangleF bounds;
			CharacterRange[] rangeArray = new CharacterRange[] { new CharacterRange(0, value.Length) };
			CharacterRange[] ranges = rangeArray;
			StringFormat format = new StringFormat(StringFormat.GenericTypographic);
			if (vertical)
			{
				format.FormatFlags |= StringFormatFlags.DirectionVertical;
			}
			format.SetMeasurableCharacterRanges(ranges);
			Region[] regions = new Region[1];
			bounds = new RectangleF(0, 0, 0x3e8, 0x3e8);
			regions = g.MeasureCharacterRanges(value, f, bounds, format);
			bounds = regions[0].GetBounds(g);
			format.Dispose();
			return new Size((int)(bounds.Width + 1), (int)(bounds.Height + 1)); 
		}

		/// <summary>
		/// With correctSize the rect shrinks by one pixel each way, because a 1-pixel pen draws up
		/// to X+Width inclusive; a 10x10 rect at 0,0 then ends at 9. With all four flags set it
		/// makes one DrawRectangle call, and otherwise it draws each flagged side as a separate
		/// line.
		/// </summary>
		public static void DrawRectangle(Graphics g, Rectangle rect, Color color, Border3DSide sides, bool correctSize)
		{
			Rectangle finalRect = rect;

			if (correctSize)
			{
				finalRect.Width--;
				finalRect.Height--;
			}

			Pen pen = new Pen(color, 1);

			// All sides, no need to specify all
			if ((sides & Border3DSide.All) == Border3DSide.All)
			{
				g.DrawRectangle(pen, finalRect);
			}
			else
			{
				// Top side
				if ((sides & Border3DSide.Top) == Border3DSide.Top)
				{
					g.DrawLine(pen, finalRect.X, finalRect.Y, finalRect.X + finalRect.Width, finalRect.Y);
				}

				// Left side
				if ((sides & Border3DSide.Left) == Border3DSide.Left)
				{
					g.DrawLine(pen, finalRect.X, finalRect.Y, finalRect.X, finalRect.Y + finalRect.Height);
				}

				// Bottom side
				if ((sides & Border3DSide.Bottom) == Border3DSide.Bottom)
				{
					g.DrawLine(pen, finalRect.X, finalRect.Y + finalRect.Height, finalRect.X + finalRect.Width, finalRect.Y + finalRect.Height);
				}

				// Right side
				if ((sides & Border3DSide.Right) == Border3DSide.Right)
				{
					g.DrawLine(pen, finalRect.X + finalRect.Width, finalRect.Y, finalRect.X + finalRect.Width, finalRect.Y + finalRect.Height);
				}
			}

			pen.Dispose();
		}
	}
}
