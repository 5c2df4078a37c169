using System.Runtime.InteropServices;

namespace Pelmero.Runtime.InteropServices
{
	/// <summary>The Win32 LOGBRUSH that CreateBrushIndirect reads.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LOGBRUSH
	{
		/// <summary>The brush style (BS_SOLID = 0, BS_PATTERN = 3 ...).</summary>
		public int lbStyle;
		/// <summary>The color of a solid or hatched brush.</summary>
		public int lbColor;
		/// <summary>The hatch style, or the bitmap handle of a pattern brush.</summary>
		public int lbHatch;
	}
}
