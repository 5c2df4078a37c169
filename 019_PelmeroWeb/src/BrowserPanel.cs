/*
 * Hosts a web browser inside the single body of a docked document, with a footer that holds a
 * status label and a progress bar. Starting a navigation zeroes the bar and starts a 100 ms timer
 * that steps it by one each tick. It also shows the target URL and a wait cursor. When the
 * download completes, the timer stops, the bar returns to zero, the label reads "Done." and the
 * cursor goes back to default. The timer field is shared by these handlers and is replaced on
 * every navigation start.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AxSHDocVw;
using Pelmero.Web.Docking;

namespace Pelmero.Web 
{
	[ToolboxItem(true)]
	public class BrowserPanel : System.Windows.Forms.Panel
	{
		private DockPanelDocument dpd;
		private WebBrowser browser1;
		private TransparentLabel footerLabel;
		private ProgressBar progress1;
		private System.Windows.Forms.Timer timer1;

		public BrowserPanel()
		{
			browser1 = new WebBrowser();
			browser1.NavigationStarted +=new WebBrowser.BrowserEventHandler(browser1_NavigationStarted);
			browser1.NavigationEnded +=new WebBrowser.BrowserEventHandler(browser1_NavigationEnded);
			browser1.Dock = DockStyle.Fill;
			browser1.AxBrowser.DownloadBegin += new EventHandler(AxBrowser_DownloadBegin);
			browser1.AxBrowser.DownloadComplete += new EventHandler(AxBrowser_DownloadComplete);

			dpd = new DockPanelDocument();
			dpd.AddDocument("Browser");
			// Index 0 assumes the document added just above is the first entry in the body list.
			dpd.BodyList[0].Controls.Add(browser1);

			progress1 = new ProgressBar();

			progress1.Width = 100;
			progress1.Height = 15;

			progress1.Dock = DockStyle.Right;
			progress1.Minimum = 0;
			progress1.Maximum = 100;
			// With a step of 1 up to 100 and a 100 ms tick, the bar fills in about ten seconds
			// unless the download completes first.
			progress1.Step = 1;

			footerLabel = new TransparentLabel();
			footerLabel.BackColor = Color.Transparent;
			footerLabel.BorderStyle = BorderStyle.None;
			footerLabel.Dock = DockStyle.Fill;
			footerLabel.TextAlign = ContentAlignment.MiddleLeft;
			footerLabel.Text = "Ready";

			dpd.Footer.DockPadding.Top = 4;
			dpd.Footer.DockPadding.Bottom = 2;
			dpd.Footer.DockPadding.Left = 2;
			dpd.Footer.DockPadding.Right = 2;

			dpd.Footer.Controls.Add(footerLabel);
			// WinForms docks controls starting from the last one added, so the bar takes its
			// right-hand 100 pixels first and the Fill label gets only the width that is left.
			dpd.Footer.Controls.Add(progress1);
			dpd.Dock = DockStyle.Fill;

			this.Controls.Add(dpd);

			browser1.GoHome();

			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// The chained constructor has already navigated to the default home page, so this sets the
		/// new home page and navigates a second time.
		/// </summary>
		public BrowserPanel(string homepage) : this()
		{
			browser1.HomePage = homepage;
			browser1.GoHome();
		}

		protected override void Dispose(bool disposing) 
		{
			if (disposing) 
			{
				if (browser1 != null)
					browser1.Dispose();
			}

			base.Dispose(disposing);
		}

		private void browser1_NavigationStarted(object sender, WebBrowser.BrowserEventArgs e)
		{
			progress1.Value = 0;
			// Start the progress bar.
			if (timer1 != null) 
			{
				timer1.Stop();
				// A new delegate with the same target and method removes the earlier subscription,
				// so the old timer can no longer step the bar.
				timer1.Tick -= new EventHandler(timer1_Tick);
			}

			timer1 = new System.Windows.Forms.Timer();
			timer1.Interval = 100;
			timer1.Tick += new EventHandler(timer1_Tick);
			timer1.Start(); 
			// Update the status bar.

			String message = "Opening: " + e.Url;
			footerLabel.Text =  message;
			Cursor = Cursors.WaitCursor;
		}

		private void browser1_NavigationEnded(object sender, WebBrowser.BrowserEventArgs e)
		{
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			progress1.PerformStep();

			// This is reached after 100 ticks. Clearing the field lets the next navigation start
			// create a fresh timer without stopping a dead one.
			if (progress1.Value == progress1.Maximum) 
			{
				timer1.Stop();
				timer1.Tick -= new EventHandler(timer1_Tick);
				timer1 = null;
			}
		}

		private void AxBrowser_DownloadBegin(object sender, System.EventArgs e)
		{
		}

		private void AxBrowser_DownloadComplete(object sender, System.EventArgs e)
		{
			// The timer is stopped and unhooked but the field stays set, and the next navigation
			// start replaces it.
			if (timer1 != null)
			{
				timer1.Stop();
				timer1.Tick -= new EventHandler(timer1_Tick);
			}
			progress1.Value = 0;
			footerLabel.Text = "Done.";
			Cursor = Cursors.Default;
		}

		public WebBrowser Browser 
		{
			get { return browser1; }
		}
		public ExplorerToolBar Toolbar 
		{
			get { return browser1.ExplorerToolBar; }
		}

		public bool HeaderVisible
		{
			get { return dpd.Header.Visible; }
			set { dpd.Header.Visible = value; }
		}

		/// <summary>
		/// Enables transparent back colors, so the footer label can take Color.Transparent and let
		/// the footer show through.
		/// </summary>
		public class TransparentLabel : Label
		{
			public TransparentLabel() : base()
			{
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			}
		}
	}
}
