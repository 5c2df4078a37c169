using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Pelmero.Web;
using Pelmero.Web.Docking;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Web
{
	/// <summary>A BrowserPanel in a shown form, driven as 028 drives it, on pages written to a temporary folder.</summary>
	public class BrowserPanelTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
		private readonly Form form = new Form();
		private readonly BrowserPanel panel = new BrowserPanel();
		private readonly List<string> events = new List<string>();

		public BrowserPanelTests()
		{
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "page1.htm"), "<html><head><title>Page one</title></head><body><p>First page</p></body></html>");
			File.WriteAllText(Path.Combine(dir, "page2.htm"), "<html><head><title>Page two</title></head><body><p>Second page</p></body></html>");
			panel.HeaderVisible = false;
			panel.Browser.NavigationStarted += delegate(object s, Pelmero.Web.WebBrowser.BrowserEventArgs e) { events.Add("started " + e.Url); };
			panel.Browser.NavigationEnded += delegate(object s, Pelmero.Web.WebBrowser.BrowserEventArgs e) { events.Add("ended " + e.Url); };
			form.Controls.Add(panel);
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(dir, true);
		}

		// 028 writes its page addresses with backslashes.
		private string Page(string name)
		{
			return dir + @"\" + name;
		}

		private string Footer
		{
			get { return ((DockPanelDocument)panel.Controls[0]).Footer.Controls[0].Text; }
		}

		private void WaitForDone()
		{
			Pump(() => Footer == "Done.");
			Assert.Equal("Done.", Footer);
		}

		private void Open(string name)
		{
			panel.Browser.NavigateTo(Page(name));
			WaitForDone();
		}

		[Fact]
		public void NavigatingShowsThePageAndEndsAtDone()
		{
			string address = new Uri(Path.Combine(dir, "page1.htm")).AbsoluteUri;
			panel.Browser.NavigateTo(Page("page1.htm"));
			form.Show();
			// The page finishes from the message loop, after NavigateTo has returned.
			Assert.Equal(new string[] {"started " + address}, events.ToArray());
			Assert.Equal("Opening: " + address, Footer);

			WaitForDone();
			Assert.Equal(new string[] {"started " + address, "ended " + address}, events.ToArray());
			Assert.Contains("First page", panel.Browser.AxBrowser.Controls[0].Text);
			// The toolbar and tab painted meanwhile; under Mono they share the typographic format
			// with the page view, which would draw its lines centred on their left edge.
			Assert.Equal(StringAlignment.Near, StringFormat.GenericTypographic.Alignment);
			Assert.Equal(StringAlignment.Near, StringFormat.GenericTypographic.LineAlignment);
		}

		[Fact]
		public void BackThenForwardReturnToEachPageAndSwitchTheButtons()
		{
			ExplorerToolBar toolbar = panel.Toolbar;
			panel.Browser.NavigateTo(Page("page1.htm"));
			form.Show();
			WaitForDone();
			// Back is enabled from the first page on, but with no history the click does nothing.
			Assert.True(toolbar.BackButton.Enabled);
			events.Clear();
			toolbar.BackButton.PerformClick();
			Application.DoEvents();
			Assert.Empty(events);
			Assert.False(toolbar.ForwardButton.Enabled);

			Open("page2.htm");
			events.Clear();
			toolbar.BackButton.PerformClick();
			WaitForDone();
			Assert.EndsWith("/page1.htm", events[events.Count - 1]);
			Assert.False(toolbar.BackButton.Enabled);
			Assert.True(toolbar.ForwardButton.Enabled);

			toolbar.ForwardButton.PerformClick();
			WaitForDone();
			Assert.EndsWith("/page2.htm", events[events.Count - 1]);
			Assert.Contains("Second page", panel.Browser.AxBrowser.Controls[0].Text);
			Assert.False(toolbar.ForwardButton.Enabled);
			Assert.True(toolbar.BackButton.Enabled);

			// A page opened after Forward counts: Back takes two steps before it disables.
			Open("page1.htm");
			toolbar.BackButton.PerformClick();
			WaitForDone();
			Assert.True(toolbar.BackButton.Enabled);
			toolbar.BackButton.PerformClick();
			WaitForDone();
			Assert.False(toolbar.BackButton.Enabled);

			// So does a page opened after going back to the first page.
			Open("page2.htm");
			Assert.True(toolbar.BackButton.Enabled);
		}

		[Fact]
		public void AMissingFileIsReportedNotHungOn()
		{
			form.Show();
			Open("missing.htm");
			Assert.EndsWith("ended " + new Uri(Path.Combine(dir, "missing.htm")).AbsoluteUri, events[events.Count - 1]);
			Assert.StartsWith("The page cannot be displayed", panel.Browser.AxBrowser.Controls[0].Text);
			Assert.Equal(Cursors.Default, panel.Cursor);
		}
	}
}
