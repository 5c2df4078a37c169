using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Pelmero.Runtime.InteropServices
{
	/// <summary>
	/// The user32 calls and the Win32 constants of the suite, in one table. Where user32 does not
	/// exist (Mono on Linux) each call does its work on the managed controls behind the handles,
	/// or returns what Win32 returns for a failed call.
	/// </summary>
	public sealed class NativeMethods
	{
		#region Constants
		/// <summary>GetWindowLong index of the extended style.</summary>
		public const int GWL_EXSTYLE = -20;
		/// <summary>GetWindowLong index of the style.</summary>
		public const int GWL_STYLE = -16;
		/// <summary>GetWindowLong index of the owner window.</summary>
		public const int GWL_HWNDPARENT = -8;

		/// <summary>GetWindow: the last sibling.</summary>
		public const int GW_HWNDLAST = 1;
		/// <summary>GetWindow: the sibling above.</summary>
		public const int GW_HWNDPREV = 3;
		/// <summary>GetWindow: the topmost child.</summary>
		public const int GW_CHILD = 5;

		/// <summary>Hit test: the client area.</summary>
		public const int HTCLIENT = 1;
		/// <summary>Hit test: the caption.</summary>
		public const int HTCAPTION = 2;
		/// <summary>Hit test: the left border.</summary>
		public const int HTLEFT = 10;
		/// <summary>Hit test: the right border.</summary>
		public const int HTRIGHT = 11;
		/// <summary>Hit test: the top border.</summary>
		public const int HTTOP = 12;
		/// <summary>Hit test: the top left corner.</summary>
		public const int HTTOPLEFT = 13;
		/// <summary>Hit test: the top right corner.</summary>
		public const int HTTOPRIGHT = 14;
		/// <summary>Hit test: the bottom border.</summary>
		public const int HTBOTTOM = 15;
		/// <summary>Hit test: the bottom left corner.</summary>
		public const int HTBOTTOMLEFT = 16;
		/// <summary>Hit test: the bottom right corner.</summary>
		public const int HTBOTTOMRIGHT = 17;

		/// <summary>RedrawWindow: invalidate.</summary>
		public const int RDW_INVALIDATE = 0x1;
		/// <summary>RedrawWindow: paint at once.</summary>
		public const int RDW_UPDATENOW = 0x100;
		/// <summary>RedrawWindow: the frame too.</summary>
		public const int RDW_FRAME = 0x400;

		/// <summary>System command: maximize.</summary>
		public const int SC_MAXIMIZE = 0xF030;

		/// <summary>Message.</summary>
		public const int WM_CLOSE = 0x10;
		/// <summary>Message.</summary>
		public const int WM_CANCELMODE = 0x1F;
		/// <summary>Message.</summary>
		public const int WM_SETCURSOR = 0x20;
		/// <summary>Message.</summary>
		public const int WM_CONTEXTMENU = 0x7B;
		/// <summary>Message.</summary>
		public const int WM_NCHITTEST = 0x84;
		/// <summary>Message.</summary>
		public const int WM_NCLBUTTONDOWN = 0xA1;
		/// <summary>Message.</summary>
		public const int WM_NCRBUTTONDOWN = 0xA4;
		/// <summary>Message.</summary>
		public const int WM_KEYDOWN = 0x100;
		/// <summary>Message.</summary>
		public const int WM_SYSKEYDOWN = 0x104;
		/// <summary>Message.</summary>
		public const int WM_SYSCOMMAND = 0x112;
		/// <summary>Message.</summary>
		public const int WM_MOUSEMOVE = 0x200;
		/// <summary>Message.</summary>
		public const int WM_LBUTTONDOWN = 0x201;
		/// <summary>Message.</summary>
		public const int WM_LBUTTONUP = 0x202;
		/// <summary>Message.</summary>
		public const int WM_ENTERMENULOOP = 0x211;
		/// <summary>Message.</summary>
		public const int WM_EXITMENULOOP = 0x212;
		/// <summary>Message.</summary>
		public const int WM_SIZING = 0x214;

		/// <summary>WM_SIZING edge: left.</summary>
		public const int WMSZ_LEFT = 1;
		/// <summary>WM_SIZING edge: right.</summary>
		public const int WMSZ_RIGHT = 2;
		/// <summary>WM_SIZING edge: top.</summary>
		public const int WMSZ_TOP = 3;
		/// <summary>WM_SIZING edge: top left.</summary>
		public const int WMSZ_TOPLEFT = 4;
		/// <summary>WM_SIZING edge: top right.</summary>
		public const int WMSZ_TOPRIGHT = 5;
		/// <summary>WM_SIZING edge: bottom.</summary>
		public const int WMSZ_BOTTOM = 6;
		/// <summary>WM_SIZING edge: bottom left.</summary>
		public const int WMSZ_BOTTOMLEFT = 7;
		/// <summary>WM_SIZING edge: bottom right.</summary>
		public const int WMSZ_BOTTOMRIGHT = 8;

		/// <summary>Style: thin border.</summary>
		public const int WS_BORDER = 0x800000;
		/// <summary>Extended style: tool window.</summary>
		public const int WS_EX_TOOLWINDOW = 0x80;
		/// <summary>Extended style: sunken client edge.</summary>
		public const int WS_EX_CLIENTEDGE = 0x200;
		#endregion

		private NativeMethods()
		{
		}

		/// <summary>True where user32 and gdi32 can be called.</summary>
		public static readonly bool IsWin32 = Environment.OSVersion.Platform == PlatformID.Win32NT;

		#region Public methods
		/// <summary>The active top-level window of this thread.</summary>
		public static int GetActiveWindow()
		{
			if (IsWin32)
				return Native.GetActiveWindow().ToInt32();
			return HandleOf(Form.ActiveForm);
		}

		/// <summary>The window that has the keyboard focus.</summary>
		public static int GetFocus()
		{
			if (IsWin32)
				return Native.GetFocus().ToInt32();
			foreach (Form form in Application.OpenForms)
			{
				if (form.ContainsFocus)
					return HandleOf(FindFocused(form));
			}
			return 0;
		}

		/// <summary>The desktop window; zero where there is none to reach.</summary>
		public static int GetDesktopWindow()
		{
			if (IsWin32)
				return Native.GetDesktopWindow().ToInt32();
			return 0;
		}

		/// <summary>The parent of a child window, or the owner of a top-level one.</summary>
		public static int GetParent(IntPtr hwnd)
		{
			if (IsWin32)
				return Native.GetParent(hwnd).ToInt32();
			Control c = Control.FromHandle(hwnd);
			if (c == null)
				return 0;
			if (c.Parent != null)
				return HandleOf(c.Parent);
			Form form = c as Form;
			return form != null ? HandleOf(form.Owner) : 0;
		}

		/// <summary>A window related to hwnd, one of the GW_ values.</summary>
		public static int GetWindow(IntPtr hwnd, int cmd)
		{
			if (IsWin32)
				return Native.GetWindow(hwnd, cmd).ToInt32();
			Control c = Control.FromHandle(hwnd);
			if (c == null)
				return 0;
			if (cmd == GW_CHILD)
				return c.Controls.Count > 0 ? HandleOf(c.Controls[0]) : 0;
			if (c.Parent == null)
				return 0;
			// Siblings in z-order: the first control of the collection is on top.
			Control.ControlCollection siblings = c.Parent.Controls;
			int index = siblings.IndexOf(c);
			switch (cmd)
			{
				case GW_HWNDLAST:
					return HandleOf(siblings[siblings.Count - 1]);
				case GW_HWNDPREV:
					return index > 0 ? HandleOf(siblings[index - 1]) : 0;
			}
			return 0;
		}

		/// <summary>A style word of the window; zero where there are none.</summary>
		public static int GetWindowLong(IntPtr hwnd, int index)
		{
			if (IsWin32)
				return Native.GetWindowLong(hwnd, index);
			return 0;
		}

		/// <summary>
		/// Sets a style word of the window and returns the old one. Without Win32 only the owner
		/// (GWL_HWNDPARENT) exists: it becomes the owner form of hwnd's form.
		/// </summary>
		public static int SetWindowLong(IntPtr hwnd, int index, int value)
		{
			if (IsWin32)
				return Native.SetWindowLong(hwnd, index, value);
			Form form = Control.FromHandle(hwnd) as Form;
			if (index != GWL_HWNDPARENT || form == null)
				return 0;
			int old = HandleOf(form.Owner);
			Control owner = Control.FromHandle(new IntPtr(value));
			form.Owner = owner != null ? owner.FindForm() : null;
			return old;
		}

		/// <summary>Invalidates the window, and paints it at once with RDW_UPDATENOW.</summary>
		public static bool RedrawWindow(IntPtr hwnd, IntPtr rect, IntPtr rgn, int flags)
		{
			if (IsWin32)
				return Native.RedrawWindow(hwnd, rect, rgn, flags);
			Control c = Control.FromHandle(hwnd);
			if (c == null)
				return false;
			c.Invalidate(true);
			if ((flags & RDW_UPDATENOW) != 0)
				c.Update();
			return true;
		}

		/// <summary>
		/// Sends a message to the window procedure of hwnd and returns its result. Without
		/// Win32 the message goes to the WndProc of the control behind the handle.
		/// </summary>
		public static int SendMessage(IntPtr hwnd, int msg, int wParam, IntPtr lParam)
		{
			if (IsWin32)
				return Native.SendMessage(hwnd, msg, new IntPtr(wParam), lParam).ToInt32();
			Control c = Control.FromHandle(hwnd);
			if (c == null)
				return 0;
			object[] args = new object[] { Message.Create(hwnd, msg, new IntPtr(wParam), lParam) };
			wndProc.Invoke(c, args);
			return ((Message)args[0]).Result.ToInt32();
		}

		/// <summary>
		/// Moves, sizes and restacks the window. Without Win32 there is no frame to recalculate and
		/// false is returned.
		/// </summary>
		public static bool SetWindowPos(IntPtr hwnd, IntPtr after, int x, int y, int cx, int cy, int flags)
		{
			if (IsWin32)
				return Native.SetWindowPos(hwnd, after, x, y, cx, cy, flags);
			return false;
		}

		/// <summary>
		/// The window at a point of the screen, hidden and disabled windows left out, as Win32
		/// does. Without Win32 the open forms are searched, top-most ones first.
		/// </summary>
		public static int WindowFromPoint(int x, int y)
		{
			if (IsWin32)
				return Native.WindowFromPoint(new POINT(x, y)).ToInt32();
			Point p = new Point(x, y);
			Form found = null;
			for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
			{
				Form form = Application.OpenForms[i];
				if (!form.Visible || !form.Enabled || !form.Bounds.Contains(p))
					continue;
				if (form.Region != null && !form.Region.IsVisible(form.PointToClient(p)))
					continue;
				if (found == null || (form.TopMost && !found.TopMost))
					found = form;
			}
			if (found == null)
				return 0;
			Control c = found;
			Control child = c.GetChildAtPoint(c.PointToClient(p), GetChildAtPointSkip.Invisible | GetChildAtPointSkip.Disabled);
			while (child != null)
			{
				c = child;
				child = c.GetChildAtPoint(c.PointToClient(p), GetChildAtPointSkip.Invisible | GetChildAtPointSkip.Disabled);
			}
			return HandleOf(c);
		}

		/// <summary>The device context of a window, or of the screen for a zero handle.</summary>
		public static int GetDC(IntPtr hwnd)
		{
			if (IsWin32)
				return Native.GetDC(hwnd).ToInt32();
			return 0;
		}

		/// <summary>Releases a device context from GetDC.</summary>
		public static int ReleaseDC(IntPtr hwnd, IntPtr hdc)
		{
			if (IsWin32)
				return Native.ReleaseDC(hwnd, hdc);
			return 0;
		}
		#endregion

		#region Managed helpers
		private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc",
			BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Message).MakeByRefType() }, null);

		private static int HandleOf(Control c)
		{
			return (c != null && c.IsHandleCreated) ? c.Handle.ToInt32() : 0;
		}

		private static Control FindFocused(Control c)
		{
			if (c.Focused)
				return c;
			foreach (Control child in c.Controls)
			{
				if (child.ContainsFocus)
					return FindFocused(child);
			}
			return c;
		}
		#endregion

		#region user32
		[StructLayout(LayoutKind.Sequential)]
		private struct POINT
		{
			public int X;
			public int Y;
			public POINT(int x, int y)
			{
				X = x;
				Y = y;
			}
		}

		private sealed class Native
		{
			private Native()
			{
			}

			[DllImport("user32.dll")] public static extern IntPtr GetActiveWindow();
			[DllImport("user32.dll")] public static extern IntPtr GetFocus();
			[DllImport("user32.dll")] public static extern IntPtr GetDesktopWindow();
			[DllImport("user32.dll")] public static extern IntPtr GetParent(IntPtr hwnd);
			[DllImport("user32.dll")] public static extern IntPtr GetWindow(IntPtr hwnd, int cmd);
			[DllImport("user32.dll")] public static extern int GetWindowLong(IntPtr hwnd, int index);
			[DllImport("user32.dll")] public static extern int SetWindowLong(IntPtr hwnd, int index, int value);
			[DllImport("user32.dll")] public static extern bool RedrawWindow(IntPtr hwnd, IntPtr rect, IntPtr rgn, int flags);
			[DllImport("user32.dll")] public static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
			[DllImport("user32.dll")] public static extern bool SetWindowPos(IntPtr hwnd, IntPtr after, int x, int y, int cx, int cy, int flags);
			[DllImport("user32.dll")] public static extern IntPtr WindowFromPoint(POINT p);
			[DllImport("user32.dll")] public static extern IntPtr GetDC(IntPtr hwnd);
			[DllImport("user32.dll")] public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
		}
		#endregion
	}
}
