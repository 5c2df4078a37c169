// Stands in for the SHDocVw interop assembly of the Internet Explorer browser control. Its callers
// only import the namespace, which must hold a public type to be seen from another assembly; this
// one names the level that AxWebBrowser.Refresh2 is given.
namespace SHDocVw
{
	/// <summary>Levels of AxWebBrowser.Refresh2. The stand-in caches nothing, so every level reloads.</summary>
	public enum RefreshConstants
	{
		/// <summary>A normal refresh.</summary>
		REFRESH_NORMAL = 0
	}
}
