// Stands in for the Internet Explorer browser ActiveX control (AxSHDocVw.AxWebBrowser), which
// needs COM. It loads local files, file:// URIs, about: pages and http(s) addresses itself, keeps
// the address, title and back/forward history, and shows the document's text in a read-only view.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	/// <summary>
	/// Browser control. Navigate2, GoHome, GoBack and GoForward raise BeforeNavigate2 and return;
	/// the load then runs from the message loop and raises DownloadBegin, NavigateComplete2 and
	/// DownloadComplete, in that order.
	/// </summary>
	[ToolboxItem(false)]
	public class AxWebBrowser : UserControl, ISupportInitialize
	{
		#region Fields

		private TextBox view;
		private Timer loader;
		private AxHost.State ocxState;
		/// <summary>Addresses shown so far; position is the index of the current one.</summary>
		private ArrayList history = new ArrayList();
		private int position = -1;
		private string locationURL = "";

		/// <summary>
		/// The pending load: its address (null when idle), the history index it lands on, whether it
		/// adds a page there (cutting off the pages after it) or moves through the history, and
		/// whether it is a refresh, which raises no navigate events.
		/// </summary>
		private string target;
		private int targetPosition;
		private bool newPage;
		private bool refreshing;
		private bool downloading;
		private WebClient client;
		/// <summary>Set on the download's own thread and polled by loader.</summary>
		private volatile DownloadDataCompletedEventArgs received;

		#endregion

		#region Constructor and Dispose

		/// <summary>Constructor</summary>
		public AxWebBrowser()
		{
			view = new TextBox();
			view.Multiline = true;
			view.ReadOnly = true;
			view.BackColor = SystemColors.Window;
			view.ScrollBars = ScrollBars.Vertical;
			view.Dock = DockStyle.Fill;
			Controls.Add(view);

			loader = new Timer();
			loader.Interval = 10;
			loader.Tick += new EventHandler(loader_Tick);
		}

		/// <summary>Free resources</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Cancel();
				loader.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region ISupportInitialize

		/// <summary>Holds the layout while the designer code sets properties.</summary>
		public void BeginInit()
		{
			SuspendLayout();
		}

		/// <summary>Resumes the layout held by BeginInit.</summary>
		public void EndInit()
		{
			ResumeLayout(false);
		}

		#endregion

		#region Properties

		/// <summary>Saved state of the ActiveX control. It is kept only: there is no control to restore.</summary>
		public AxHost.State OcxState
		{
			get { return ocxState; }
			set { ocxState = value; }
		}

		#endregion

		#region Events

		/// <summary>Raised before a page is loaded, with its address.</summary>
		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;

		/// <summary>Raised when a page is shown, with its address.</summary>
		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

		/// <summary>Raised when a load starts.</summary>
		public event EventHandler DownloadBegin;

		/// <summary>Raised when a load ends, shown, failed or stopped.</summary>
		public event EventHandler DownloadComplete;

		#endregion

		#region Navigation

		/// <summary>
		/// Loads a local path (backslashes allowed), a file://, http:// or https:// URI, or
		/// about:blank. Flags, TargetFrameName, PostData and Headers are not used.
		/// </summary>
		public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			Start(Resolve(Convert.ToString(URL)), position + 1, true);
		}

		/// <summary>Loads the home page, which is blank here.</summary>
		public void GoHome()
		{
			Start("about:blank", position + 1, true);
		}

		/// <summary>Shows the previous page of the history.</summary>
		/// <exception cref="InvalidOperationException">There is no previous page.</exception>
		public void GoBack()
		{
			if (position <= 0)
				throw new InvalidOperationException("There is no previous page in the history.");
			Start((string)history[position - 1], position - 1, false);
		}

		/// <summary>Shows the next page of the history.</summary>
		/// <exception cref="InvalidOperationException">There is no next page.</exception>
		public void GoForward()
		{
			if (position >= history.Count - 1)
				throw new InvalidOperationException("There is no next page in the history.");
			Start((string)history[position + 1], position + 1, false);
		}

		/// <summary>Reloads the page shown, raising only DownloadBegin and DownloadComplete.</summary>
		public void Refresh2(ref object Level)
		{
			if (position < 0)
				return;
			Cancel();
			target = locationURL;
			refreshing = true;
			loader.Start();
		}

		/// <summary>Cancels the pending load, raising DownloadComplete if its download had begun.</summary>
		public void Stop()
		{
			bool begun = downloading;
			Cancel();
			if (begun && DownloadComplete != null)
				DownloadComplete(this, EventArgs.Empty);
		}

		/// <summary>Replaces any pending load with this one and raises BeforeNavigate2.</summary>
		private void Start(string address, int landing, bool adds)
		{
			Cancel();
			target = address;
			targetPosition = landing;
			newPage = adds;
			refreshing = false;
			loader.Start();
			if (BeforeNavigate2 != null)
				BeforeNavigate2(this, new DWebBrowserEvents2_BeforeNavigate2Event(address));
		}

		private void Cancel()
		{
			loader.Stop();
			target = null;
			downloading = false;
			received = null;
			if (client != null)
			{
				client.DownloadDataCompleted -= new DownloadDataCompletedEventHandler(client_DownloadDataCompleted);
				client.CancelAsync();
				client.Dispose();
				client = null;
			}
		}

		/// <summary>
		/// First tick: DownloadBegin, then a local page is read at once and a web page is
		/// requested. Later ticks wait for the web page.
		/// </summary>
		private void loader_Tick(object sender, EventArgs e)
		{
			if (downloading)
			{
				DownloadDataCompletedEventArgs done = received;
				if (done != null)
					Finish(done.Error == null ? done.Result : null, done.Error);
				return;
			}
			downloading = true;
			if (DownloadBegin != null)
				DownloadBegin(this, EventArgs.Empty);
			// A DownloadBegin handler may have stopped this load or started another.
			if (!downloading)
				return;
			try
			{
				Uri uri = new Uri(target);
				if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
				{
					client = new WebClient();
					client.DownloadDataCompleted += new DownloadDataCompletedEventHandler(client_DownloadDataCompleted);
					client.DownloadDataAsync(uri);
					return;
				}
				if (uri.Scheme == "about")
					Finish(new byte[0], null);
				else if (uri.IsFile)
					Finish(File.ReadAllBytes(uri.LocalPath), null);
				else
					throw new NotSupportedException("Addresses of the kind " + uri.Scheme + ": cannot be loaded.");
			}
			catch (Exception ex)
			{
				Finish(null, ex);
			}
		}

		private void client_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
		{
			received = e;
		}

		/// <summary>
		/// Shows the document or the failure, moves the history and raises the completion events.
		/// The pending state is cleared first, so the handlers may start the next load.
		/// </summary>
		private void Finish(byte[] data, Exception error)
		{
			string address = target;
			int landing = targetPosition;
			bool adds = newPage;
			bool refresh = refreshing;
			Cancel();

			if (error == null)
				Show(data);
			else
				view.Text = "The page cannot be displayed\r\n\r\n" + address + "\r\n" + error.Message;
			// A new document is shown from its top.
			view.Select(0, 0);
			view.ScrollToCaret();
			if (!refresh)
			{
				if (adds)
				{
					history.RemoveRange(landing, history.Count - landing);
					history.Add(address);
				}
				position = landing;
				locationURL = address;
				if (NavigateComplete2 != null)
					NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(address));
			}
			if (DownloadComplete != null)
				DownloadComplete(this, EventArgs.Empty);
		}

		#endregion

		#region Documents

		/// <summary>
		/// Gives an absolute URI. A local path written with backslashes that is not found as
		/// written is taken with slashes where those separate folders.
		/// </summary>
		private static string Resolve(string address)
		{
			Uri uri;
			address = address.Trim();
			if (address.Length == 0)
				return "about:blank";
			if ((address.IndexOf("://") > 0 || address.StartsWith("about:")) && Uri.TryCreate(address, UriKind.Absolute, out uri))
				return uri.AbsoluteUri;
			if (!File.Exists(address) && Path.DirectorySeparatorChar != '\\')
				address = address.Replace('\\', Path.DirectorySeparatorChar);
			return new Uri(Path.GetFullPath(address)).AbsoluteUri;
		}

		/// <summary>
		/// Shows an HTML page as its text and anything else (XML, plain text) as it is.
		/// </summary>
		private void Show(byte[] data)
		{
			string text = Regex.Replace(Decode(data), "\r?\n", "\r\n");
			if (!Regex.IsMatch(text, @"<(html|body)\b", RegexOptions.IgnoreCase))
				view.Text = text;
			else
				view.Text = PageText(text);
		}

		/// <summary>Reads the text in the encoding the document declares, else UTF-8 (or its byte order mark).</summary>
		private static string Decode(byte[] data)
		{
			Encoding encoding = Encoding.UTF8;
			string head = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 1024));
			Match declared = Regex.Match(head, @"(encoding|charset)\s*=\s*[""']?([\w.:-]+)", RegexOptions.IgnoreCase);
			if (declared.Success)
			{
				try
				{
					encoding = Encoding.GetEncoding(declared.Groups[2].Value);
				}
				catch (ArgumentException)
				{
					// An encoding this machine does not know: UTF-8 is kept.
				}
			}
			using (StreamReader reader = new StreamReader(new MemoryStream(data), encoding, true))
			{
				return reader.ReadToEnd();
			}
		}

		/// <summary>
		/// The visible text of a page: head, scripts, styles and comments dropped, blocks on their
		/// own lines, table cells separated by tabs, entities decoded.
		/// </summary>
		private static string PageText(string html)
		{
			RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
			string s = Regex.Replace(html, @"<(head|script|style)\b.*?</\1\s*>|<!--.*?-->", "", options);
			s = Regex.Replace(s, @"\s+", " ");
			s = Regex.Replace(s, @"</?(br|hr|p|div|tr|li|ul|ol|h\d|table|pre|blockquote)\b[^>]*>", "\r\n", options);
			s = Regex.Replace(s, @"</t[dh]\s*>", "\t", options);
			s = WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
			s = Regex.Replace(s, @"[ \t]*\r\n[ \t]*", "\r\n");
			return Regex.Replace(s, @"(\r\n){3,}", "\r\n\r\n").Trim();
		}

		#endregion
	}
}
