using System;
using System.Runtime.InteropServices;

namespace Pelmero.Runtime.InteropServices
{
	/// <summary>
	/// The gdi32 calls the suite draws with. Where gdi32 does not exist there are no device
	/// contexts or GDI objects, and each call returns what gdi32 returns for an invalid handle.
	/// </summary>
	public sealed class GDI
	{
		private GDI()
		{
		}

		/// <summary>Combines two regions into dest (RGN_AND 1, RGN_OR 2, RGN_XOR 3 ...).</summary>
		public static int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, int mode)
		{
			return NativeMethods.IsWin32 ? Native.CombineRgn(dest, src1, src2, mode) : 0;
		}

		/// <summary>Creates a brush from a LOGBRUSH.</summary>
		public static int CreateBrushIndirect(ref LOGBRUSH lb)
		{
			return NativeMethods.IsWin32 ? Native.CreateBrushIndirect(ref lb).ToInt32() : 0;
		}

		/// <summary>Creates a rectangular region.</summary>
		public static int CreateRectRgnIndirect(ref RECT r)
		{
			return NativeMethods.IsWin32 ? Native.CreateRectRgnIndirect(ref r).ToInt32() : 0;
		}

		/// <summary>Deletes a GDI object.</summary>
		public static bool DeleteObject(IntPtr h)
		{
			return NativeMethods.IsWin32 ? Native.DeleteObject(h) : false;
		}

		/// <summary>The bounds of the clipping region of a device context.</summary>
		public static int GetClipBox(IntPtr hdc, ref RECT r)
		{
			return NativeMethods.IsWin32 ? Native.GetClipBox(hdc, ref r) : 0;
		}

		/// <summary>Paints a rectangle with the selected brush and a raster operation.</summary>
		public static bool PatBlt(IntPtr hdc, int x, int y, int w, int h, int rop)
		{
			return NativeMethods.IsWin32 ? Native.PatBlt(hdc, x, y, w, h, rop) : false;
		}

		/// <summary>Sets the clipping region of a device context; a zero region removes it.</summary>
		public static int SelectClipRgn(IntPtr hdc, IntPtr rgn)
		{
			return NativeMethods.IsWin32 ? Native.SelectClipRgn(hdc, rgn) : 0;
		}

		/// <summary>Selects an object into a device context and returns the one it replaces.</summary>
		public static int SelectObject(IntPtr hdc, IntPtr obj)
		{
			return NativeMethods.IsWin32 ? Native.SelectObject(hdc, obj).ToInt32() : 0;
		}

		private sealed class Native
		{
			private Native()
			{
			}

			[DllImport("gdi32.dll")] public static extern int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, int mode);
			[DllImport("gdi32.dll")] public static extern IntPtr CreateBrushIndirect(ref LOGBRUSH lb);
			[DllImport("gdi32.dll")] public static extern IntPtr CreateRectRgnIndirect(ref RECT r);
			[DllImport("gdi32.dll")] public static extern bool DeleteObject(IntPtr h);
			[DllImport("gdi32.dll")] public static extern int GetClipBox(IntPtr hdc, ref RECT r);
			[DllImport("gdi32.dll")] public static extern bool PatBlt(IntPtr hdc, int x, int y, int w, int h, int rop);
			[DllImport("gdi32.dll")] public static extern int SelectClipRgn(IntPtr hdc, IntPtr rgn);
			[DllImport("gdi32.dll")] public static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);
		}
	}
}
