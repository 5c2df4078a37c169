using System;
using System.Windows.Forms;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms
{
	/// <summary>Helpers between window handles and controls.</summary>
	public sealed class Utils
	{
		private Utils()
		{
		}

		/// <summary>
		/// The nearest control at or above a window handle: a native child window (an edit box of
		/// a combo, an ActiveX window) is not a control, its parent may be.
		/// </summary>
		public static Control GetParentControl(IntPtr hwnd)
		{
			while (hwnd != IntPtr.Zero)
			{
				Control c = Control.FromHandle(hwnd);
				if (c != null)
					return c;
				hwnd = new IntPtr(NativeMethods.GetParent(hwnd));
			}
			return null;
		}
	}
}
