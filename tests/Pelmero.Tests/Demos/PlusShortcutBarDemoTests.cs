/*
 * Tests the shortcut bar demo form. Its radio buttons rebuild the bar in different looks, its
 * check boxes allow or refuse page operations, and its spinners set spacing. Mouse and key input
 * is sent straight to the bar at points worked out from its header, item and arrow bounds. The
 * bar's events are checked through the lines the form writes to its tbInfo log. Each test shows a
 * fresh form through ShowDemo and disposes it at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.PlusSuite.Samples;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusShortcutBarDemoTests
	{
		private static Point Center(Rectangle r)
		{
			// Integer halves are used, so for an odd width the point falls on the left one of the
			// two middle pixels.
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		private static void ClickCenter(Control control, Rectangle r)
		{
			Click(control, r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		/// <summary>
		/// Pumps messages once after Show so that Load has run, and the first page change is
		/// logged, before a test reads the form.
		/// </summary>
		private static PlusShortcutBarDemo ShowDemo()
		{
			PlusShortcutBarDemo form = new PlusShortcutBarDemo();
			form.Show();
			Application.DoEvents();
			return form;
		}

		[Fact]
		public void EachLookRebuildsTheBar()
		{
			using (PlusShortcutBarDemo form = ShowDemo())
			{
				PlusShortcutBar bar = Field<PlusShortcutBar>(form, "plusShortcutBar1");
				TextBox log = Field<TextBox>(form, "tbInfo");
				// The starting look has seven pages, and showing the first one has already been
				// logged.
				Assert.Equal(7, bar.Pages.Count);
				Assert.Contains("Page Changed: SimplePage 0", log.Text);

				Field<RadioButton>(form, "rbImages").Checked = true;
				// The images look builds three pages with 4, 6 and 7 items. The pages it drops,
				// SimplePage 6 among them, are logged as removed.
				Assert.Equal(new int[] {4, 6, 7}, new int[] {bar.Pages[0].Items.Count, bar.Pages[1].Items.Count, bar.Pages[2].Items.Count});
				Assert.Equal(3, bar.Pages.Count);
				Assert.NotNull(bar.Pages[2][6].LargeImage);
				Assert.Contains("Page Removed: SimplePage 6", log.Text);
				Assert.Contains("Page Changed: My Tools", log.Text);

				Field<RadioButton>(form, "rbOffice2003").Checked = true;
				// The Office2003 look gives each header 25 pixels, here checked on page 3.
				Assert.Equal(ControlStyle.Office2003, bar.ControlStyle);
				Assert.Equal(25, bar.PreferredHeaderHeight);
				Assert.Equal(25, bar.GetHeaderBounds(bar.Pages[3]).Height);

				// Pages 1 to 6 get their own header looks; page 0 keeps the bar's.
				Field<RadioButton>(form, "rbVariousHeader").Checked = true;
				Assert.Equal(ControlStyle.Normal, bar.ControlStyle);
				Assert.Equal(Color.LightBlue, bar.Pages[1].GetHeaderStyle(ControlState.Normal).BackColor);
				Assert.Equal(Color.Red, bar.Pages[1].GetHeaderStyle(ControlState.Hot).ForeColor);
				Assert.Same(bar.HeaderNormalStyle, bar.Pages[0].GetHeaderStyle(ControlState.Normal));
				// Page 1 has its own header look, with a header height of 28.
				Assert.Equal(28, bar.GetHeaderBounds(bar.Pages[1]).Height);

				Field<RadioButton>(form, "rbVariousScroll").Checked = true;
				// The scroll-styles demo rebuilds the bar with five pages and starts on the Spread
				// style.
				Assert.Equal(5, bar.Pages.Count);
				Assert.Equal(BarPageScrollStyle.Spread, bar.ScrollStyle);
			}
		}

		[Fact]
		public void ClickingHeadersAndItemsChangesPagesAndLogs()
		{
			using (PlusShortcutBarDemo form = ShowDemo())
			{
				PlusShortcutBar bar = Field<PlusShortcutBar>(form, "plusShortcutBar1");
				TextBox log = Field<TextBox>(form, "tbInfo");

				// A click on page 3's header makes it current, and that is the latest log line.
				ClickCenter(bar, bar.GetHeaderBounds(bar.Pages[3]));
				Assert.Same(bar.Pages[3], bar.GetCurrentPage());
				Assert.EndsWith("Page Changed: SimplePage 3", log.Text.TrimEnd());
				// Headers of the pages below the current one move to the bottom of the bar.
				Assert.True(bar.GetHeaderBounds(bar.Pages[4]).Top > bar.GetItemArea().Top);

				ClickCenter(bar, bar.GetItemBounds(bar.Pages[3][2]));
				// Item 2 of page 3 logs its name when clicked.
				Assert.Contains("Item Click: SimpleItem32", log.Text);

				// The scroll-styles demo switches the arrows with the page; the arrows scroll the items.
				Field<RadioButton>(form, "rbVariousScroll").Checked = true;
				ClickCenter(bar, bar.GetHeaderBounds(bar.Pages[1]));
				// Page 1 of this demo uses BothTop. With nothing scrolled yet there is no up
				// arrow, and the down arrow lies near the top of the item area.
				Assert.Equal(BarPageScrollStyle.BothTop, bar.ScrollStyle);
				Assert.True(bar.GetArrowBounds(true).IsEmpty);
				Rectangle down = bar.GetArrowBounds(false);
				Assert.True(down.Top < bar.GetItemArea().Top + 40);
				ClickCenter(bar, down);
				// One click on the down arrow scrolls the first item out of view and brings up the
				// up arrow.
				Assert.True(bar.GetItemBounds(bar.Pages[1][0]).IsEmpty);
				Assert.False(bar.GetArrowBounds(true).IsEmpty);
			}
		}

		[Fact]
		public void PolicyCheckBoxesAllowOrRefuseTheBarsPageOperations()
		{
			using (PlusShortcutBarDemo form = ShowDemo())
			{
				PlusShortcutBar bar = Field<PlusShortcutBar>(form, "plusShortcutBar1");
				TextBox log = Field<TextBox>(form, "tbInfo");
				BarPage page2 = bar.Pages[2];

				ContextMenu menu = bar.CreatePageMenu(page2);
				// With every policy box checked, all three entries of a page's menu are enabled.
				// Entry 1 deletes the page and entry 2 starts a rename.
				Assert.True(menu.MenuItems[0].Enabled && menu.MenuItems[1].Enabled && menu.MenuItems[2].Enabled);
				menu.MenuItems[1].PerformClick();
				Assert.Equal(-1, bar.Pages.IndexOf(page2));
				Assert.Contains("Page Removed: SimplePage 2", log.Text);

				Field<CheckBox>(form, "cbCanAdd").Checked = false;
				Field<CheckBox>(form, "cbCanDelete").Checked = false;
				Field<CheckBox>(form, "cbCanRename").Checked = false;
				menu = bar.CreatePageMenu(bar.Pages[1]);
				// With adding, deleting and renaming refused, the menu entries are disabled, and
				// BeginCaptionEdit puts no editor on the bar.
				Assert.False(menu.MenuItems[0].Enabled || menu.MenuItems[1].Enabled || menu.MenuItems[2].Enabled);
				bar.BeginCaptionEdit(bar.Pages[1]);
				Assert.Empty(bar.Controls);

				Field<CheckBox>(form, "cbCanRename").Checked = true;
				// Once renaming is allowed, the editor is the bar's first child control.
				// EndCaptionEdit(true) writes its text to the caption.
				bar.BeginCaptionEdit(bar.Pages[1]);
				bar.Controls[0].Text = "Renamed";
				bar.EndCaptionEdit(true);
				Assert.Equal("Renamed", bar.Pages[1].Caption);

				// Dragging a header onto another moves the page only while the order may change.
				Drag(bar, bar.Pages[0], bar.Pages[1]);
				Assert.Equal("Renamed", bar.Pages[0].Caption);
				Field<CheckBox>(form, "cbCanDrop").Checked = false;
				// With cbCanDrop cleared the same drag leaves the order alone, so "Renamed" stays
				// first.
				Drag(bar, bar.Pages[0], bar.Pages[1]);
				Assert.Equal("Renamed", bar.Pages[0].Caption);
			}
		}

		/// <summary>
		/// Raises the bar's protected mouse handlers in order: a press at the centre of the source
		/// header, a move with the left button held to the target header's centre, and a release
		/// there.
		/// </summary>
		private static void Drag(PlusShortcutBar bar, BarPage page, BarPage onto)
		{
			Point from = Center(bar.GetHeaderBounds(page));
			Point to = Center(bar.GetHeaderBounds(onto));
			Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
			Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
			Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
		}

		[Fact]
		public void EscapeInTheRenameBoxKeepsTheCaptionAndTheDemoAndEnterCommits()
		{
			using (PlusShortcutBarDemo form = ShowDemo())
			{
				PlusShortcutBar bar = Field<PlusShortcutBar>(form, "plusShortcutBar1");
				bar.CreatePageMenu(bar.Pages[1]).MenuItems[2].PerformClick();
				bar.Controls[0].Text = "Renamed";
				// Escape cancels the edit, and the form stays open because the editor handles the
				// key first. The editor is removed and the old caption stays.
				Press(bar.Controls[0], Keys.Escape);
				Assert.False(form.IsDisposed, "the form's CancelButton took the Escape");
				Assert.Empty(bar.Controls);
				Assert.Equal("SimplePage 1", bar.Pages[1].Caption);

				bar.CreatePageMenu(bar.Pages[1]).MenuItems[2].PerformClick();
				bar.Controls[0].Text = "Renamed";
				// Enter commits the edit without closing the form.
				Press(bar.Controls[0], Keys.Enter);
				Assert.False(form.IsDisposed);
				Assert.Equal("Renamed", bar.Pages[1].Caption);
			}
		}

		/// <summary>A key down as Mono's message loop hands it on: first the dialog keys (the form's
		/// CancelButton), then, when those leave it, the control's window.</summary>
		private static void Press(Control control, Keys key)
		{
			// 0x100 is the Win32 WM_KEYDOWN message, with the key code as its wParam.
			Message m = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
			// Only a message that the preprocessing, the form's dialog keys included, did not mark
			// as processed reaches the control's window.
			if (control.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed) control.WindowTarget.OnMessage(ref m);
		}

		[Fact]
		public void SpacingSpinnersApplyAndEachDemoResetsThem()
		{
			using (PlusShortcutBarDemo form = ShowDemo())
			{
				PlusShortcutBar bar = Field<PlusShortcutBar>(form, "plusShortcutBar1");
				NumericUpDown left = Field<NumericUpDown>(form, "nudItemLeftSpace");
				NumericUpDown height = Field<NumericUpDown>(form, "nudHeaderHeight");

				// The spinners apply at once: the first item starts 20 pixels from the left, and
				// the first header is 40 high.
				left.Value = 20;
				height.Value = 40;
				Assert.Equal(20, bar.GetItemBounds(bar.Pages[0][0]).Left);
				Assert.Equal(40, bar.GetHeaderBounds(bar.Pages[0]).Height);

				// Choosing another demo look sets the spinners back to 4 and 25, and the bar's
				// ItemLeftSpace follows them.
				Field<RadioButton>(form, "rbSimpleXP").Checked = true;
				Assert.Equal(4, (int)left.Value);
				Assert.Equal(25, (int)height.Value);
				Assert.Equal(4, bar.ItemLeftSpace);
			}
		}
	}
}
