using System;

namespace Pelmero.Windows.Forms.Docking
{
	#region Using directives


	#endregion

	/// <summary>
	/// Defines the arguments that are passed on events that concern
	/// tool window toolbars of <see cref="DockPanelToolWindow"/> windows.
	/// </summary>
	public class DockPanelToolBarEventArgs : EventArgs
	{
		#region Data

		private DockPanelToolButton button;
		private DockPanelToolButtonAction action;

		#endregion

		#region Construction

		/// <summary>
		/// Pairs a toolbar button with the action applied to it; both are stored as given, with no
		/// null checks.
		/// </summary>
		public DockPanelToolBarEventArgs(DockPanelToolButton button, DockPanelToolButtonAction action)
		{
			this.button = button;
			this.action = action;
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Gets the toolbar button attached to the event.
		/// </summary>
		public DockPanelToolButton Button
		{
			// Read-only once the instance is created.
			get
			{ return button; }
		}

		/// <summary>
		/// Gets the toolbar button action attached to the event.
		/// </summary>
		public DockPanelToolButtonAction Action
		{
			// Read-only once the instance is created.
			get
			{ return action; }
		}
		
		#endregion
	}
}
