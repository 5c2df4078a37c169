// Stands in for the event types of the Internet Explorer browser control's interop assembly
// (AxSHDocVw). Only the members its callers read are declared.
namespace AxSHDocVw
{
	/// <summary>Handles AxWebBrowser.BeforeNavigate2.</summary>
	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);

	/// <summary>Handles AxWebBrowser.NavigateComplete2.</summary>
	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

	/// <summary>Arguments of BeforeNavigate2: the address about to be loaded.</summary>
	public class DWebBrowserEvents2_BeforeNavigate2Event
	{
		/// <summary>Address about to be loaded.</summary>
		public object uRL;

		/// <summary>Constructor</summary>
		public DWebBrowserEvents2_BeforeNavigate2Event(object uRL)
		{
			this.uRL = uRL;
		}
	}

	/// <summary>Arguments of NavigateComplete2: the address now shown.</summary>
	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		/// <summary>Address now shown.</summary>
		public object uRL;

		/// <summary>Constructor</summary>
		public DWebBrowserEvents2_NavigateComplete2Event(object uRL)
		{
			this.uRL = uRL;
		}
	}
}
