using System;

namespace Pelmero.Windows.Forms.Docking
{
	#region Using directives


	#endregion

	/// <summary>
	/// Defines the arguments that are passed on events that concern
	/// tool window pages of <see cref="DockPanelToolWindow"/> windows.
	/// </summary>
	public class ToolWindowPageEventArgs : EventArgs
	{
		#region Data

		private DockPanelToolWindowPage page;

		#endregion

		#region Construction

		/// <summary>
		/// The page is stored as given, with no null check.
		/// </summary>
		public ToolWindowPageEventArgs(DockPanelToolWindowPage page)
		{
			this.page = page;
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Gets the page attached to the event.
		/// </summary>
		public DockPanelToolWindowPage Page
		{
			// Read-only; the same instance that was passed to the constructor.
			get
			{ return page; }
		}
		
		#endregion
	}
}
