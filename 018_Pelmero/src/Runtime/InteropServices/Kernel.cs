using System;
using System.Runtime.InteropServices;

namespace Pelmero.Runtime.InteropServices
{
	/// <summary>
	/// The kernel32 memory copy, between a RECT and the memory a message points at. The marshaller
	/// does the same copy on every platform, so no kernel32 call is made.
	/// </summary>
	public sealed class Kernel
	{
		private Kernel()
		{
		}

		/// <summary>Reads a RECT from unmanaged memory.</summary>
		public static void RtlMoveMemory(ref RECT dest, IntPtr src, int length)
		{
			dest = (RECT)Marshal.PtrToStructure(src, typeof(RECT));
		}

		/// <summary>Writes a RECT to unmanaged memory.</summary>
		public static void RtlMoveMemory(IntPtr dest, ref RECT src, int length)
		{
			Marshal.StructureToPtr(src, dest, false);
		}
	}
}
