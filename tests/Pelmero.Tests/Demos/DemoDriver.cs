using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Pelmero.Tests.Demos
{
	/// <summary>Drives a demo form as a user would: its private fields, mouse events and message loop.</summary>
	internal static class DemoDriver
	{
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>Calls a protected On... method of a control, as its window would on input.</summary>
		public static void Raise(Control control, string method, EventArgs e)
		{
			MethodInfo info = null;
			for (Type type = control.GetType(); info == null; type = type.BaseType)
				info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
			info.Invoke(control, new object[] {e});
		}

		public static void Click(Control control, int x, int y)
		{
			Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			Raise(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		/// <summary>Runs the message loop until <paramref name="done"/> holds or two seconds pass.</summary>
		public static bool Pump(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < 2000)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
			return done();
		}

		public static Bitmap Snapshot(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
			return bitmap;
		}

		/// <summary>
		/// Scrolls to each position and checks that the screen then shows the control's view, left of
		/// its vertical scroll bar, as a fresh paint does: nothing the scroll moved stays behind.
		/// </summary>
		public static void ScrollShowsAFreshPaint(ScrollableControl control, params int[] positions)
		{
			foreach (int y in positions)
			{
				control.AutoScrollPosition = new Point(0, y);
				Bitmap scrolled = OnScreen(control);
				control.Invalidate();
				Bitmap fresh = OnScreen(control);
				for (int x = 0; x < fresh.Width; x++)
					for (int row = 0; row < fresh.Height; row++)
						Xunit.Assert.True(scrolled.GetPixel(x, row) == fresh.GetPixel(x, row), "stray pixel at " + x + "," + row + " after scrolling to " + y);
			}
		}

		private static Bitmap OnScreen(Control control)
		{
			for (int i = 0; i < 10; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Bitmap bitmap = new Bitmap(control.ClientSize.Width - SystemInformation.VerticalScrollBarWidth, control.ClientSize.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, bitmap.Size);
			return bitmap;
		}

		public static bool Contains(Bitmap bitmap, Func<Color, bool> match)
		{
			for (int x = 0; x < bitmap.Width; x++)
				for (int y = 0; y < bitmap.Height; y++)
					if (match(bitmap.GetPixel(x, y))) return true;
			return false;
		}
	}
}
