/*
 * Builds a shown form holding a panel with one enabled and one disabled button. It checks that
 * NativeMethods' handle calls answer with the int values of those controls' handles, or 0 when no
 * window qualifies.
 */
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Runtime.InteropServices;
using Xunit;

namespace Pelmero.Tests.Platform
{
	// Without user32 the handle calls answer from the controls behind the handles; the docking
	// code finds its drop target and active MDI child through them.
	public class NativeMethodsTests
	{
		[Fact]
		public void WindowFromPointFindsTheDeepestShownEnabledControl()
		{
			using (Form form = new Form())
			{
				form.StartPosition = FormStartPosition.Manual;
				// A manual position keeps the form where its bounds put it, so the screen points
				// taken below land on the buttons.
				form.Bounds = new Rectangle(50, 50, 300, 200);
				Panel panel = new Panel();
				panel.Bounds = new Rectangle(10, 10, 200, 120);
				Button button = new Button();
				button.Bounds = new Rectangle(10, 10, 80, 30);
				Button disabled = new Button();
				disabled.Bounds = new Rectangle(100, 10, 80, 30);
				disabled.Enabled = false;
				panel.Controls.Add(button);
				panel.Controls.Add(disabled);
				form.Controls.Add(panel);
				form.Show();
				// Lets the show be processed before any handle or screen point is queried.
				Application.DoEvents();

				Point onButton = button.PointToScreen(new Point(5, 5));
				Point onDisabled = disabled.PointToScreen(new Point(5, 5));
				Assert.Equal(button.Handle.ToInt32(), NativeMethods.WindowFromPoint(onButton.X, onButton.Y));
				// The point lies on the disabled button, yet the panel beneath it is returned.
				Assert.Equal(panel.Handle.ToInt32(), NativeMethods.WindowFromPoint(onDisabled.X, onDisabled.Y));
				Assert.Equal(panel.Handle.ToInt32(), NativeMethods.GetParent(button.Handle));
				Assert.Equal(button.Handle.ToInt32(), NativeMethods.GetWindow(panel.Handle, NativeMethods.GW_CHILD));
				// The MDI container walks the children from the last one up.
				Assert.Equal(disabled.Handle.ToInt32(), NativeMethods.GetWindow(button.Handle, NativeMethods.GW_HWNDLAST));
				Assert.Equal(button.Handle.ToInt32(), NativeMethods.GetWindow(disabled.Handle, NativeMethods.GW_HWNDPREV));
				// The first child has no previous sibling, so the call answers 0.
				Assert.Equal(0, NativeMethods.GetWindow(button.Handle, NativeMethods.GW_HWNDPREV));

				form.Hide();
				Application.DoEvents();
				// Once the form is hidden, no window is found at the button's former point.
				Assert.Equal(0, NativeMethods.WindowFromPoint(onButton.X, onButton.Y));
			}
		}
	}
}
