using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// The Win32 message, sizing and hit-test codes under the names the docking code uses; the
	/// values come from the one table in <see cref="NativeMethods"/>.
	/// </summary>
	internal sealed class Win32
	{
		private Win32()
		{
		}

		public const int WM_SIZING = NativeMethods.WM_SIZING;
		public const int WM_NCHITTEST = NativeMethods.WM_NCHITTEST;

		public const int WMSZ_LEFT = NativeMethods.WMSZ_LEFT;
		public const int WMSZ_RIGHT = NativeMethods.WMSZ_RIGHT;
		public const int WMSZ_TOP = NativeMethods.WMSZ_TOP;
		public const int WMSZ_TOPLEFT = NativeMethods.WMSZ_TOPLEFT;
		public const int WMSZ_TOPRIGHT = NativeMethods.WMSZ_TOPRIGHT;
		public const int WMSZ_BOTTOM = NativeMethods.WMSZ_BOTTOM;
		public const int WMSZ_BOTTOMLEFT = NativeMethods.WMSZ_BOTTOMLEFT;
		public const int WMSZ_BOTTOMRIGHT = NativeMethods.WMSZ_BOTTOMRIGHT;

		public const int HTCAPTION = NativeMethods.HTCAPTION;
		public const int HTLEFT = NativeMethods.HTLEFT;
		public const int HTRIGHT = NativeMethods.HTRIGHT;
		public const int HTTOP = NativeMethods.HTTOP;
		public const int HTTOPLEFT = NativeMethods.HTTOPLEFT;
		public const int HTTOPRIGHT = NativeMethods.HTTOPRIGHT;
		public const int HTBOTTOM = NativeMethods.HTBOTTOM;
		public const int HTBOTTOMLEFT = NativeMethods.HTBOTTOMLEFT;
		public const int HTBOTTOMRIGHT = NativeMethods.HTBOTTOMRIGHT;

		/// <summary>Window messages.</summary>
		public enum WM
		{
			SYSCOMMAND = NativeMethods.WM_SYSCOMMAND,
			NCRBUTTONDOWN = NativeMethods.WM_NCRBUTTONDOWN,
			LBUTTONDOWN = NativeMethods.WM_LBUTTONDOWN
		}

		/// <summary>The commands of WM_SYSCOMMAND.</summary>
		public enum SYSTEM_COMMAND
		{
			SC_MAXIMIZE = NativeMethods.SC_MAXIMIZE
		}
	}

	/// <summary>Window messages, as an enumeration.</summary>
	internal enum Msg
	{
		WM_SETCURSOR = NativeMethods.WM_SETCURSOR,
		WM_LBUTTONDOWN = NativeMethods.WM_LBUTTONDOWN,
		WM_LBUTTONUP = NativeMethods.WM_LBUTTONUP
	}

	/// <summary>Hit-test codes, as an enumeration.</summary>
	internal enum HitTest
	{
		Client = NativeMethods.HTCLIENT
	}

	/// <summary>Window messages grouped as constants.</summary>
	internal sealed class Enums
	{
		private Enums()
		{
		}

		/// <summary>Window messages.</summary>
		public sealed class WM
		{
			private WM()
			{
			}

			public const int WM_SETCURSOR = NativeMethods.WM_SETCURSOR;
		}
	}
}
