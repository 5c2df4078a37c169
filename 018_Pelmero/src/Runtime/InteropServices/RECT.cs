using System.Runtime.InteropServices;

namespace Pelmero.Runtime.InteropServices
{
	/// <summary>The Win32 RECT: the edges of a rectangle, right and bottom exclusive.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		/// <summary>The left edge.</summary>
		public int Left;
		/// <summary>The top edge.</summary>
		public int Top;
		/// <summary>The right edge.</summary>
		public int Right;
		/// <summary>The bottom edge.</summary>
		public int Bottom;
	}
}
