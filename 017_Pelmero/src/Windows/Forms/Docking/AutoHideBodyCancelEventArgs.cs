using System.ComponentModel;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// The cancelable data of <see cref="AutoHideBodyCancelEventHandler"/>.
	/// </summary>
	public class AutoHideBodyCancelEventArgs : CancelEventArgs
	{
	}
}
