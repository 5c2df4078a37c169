using System;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Defines the arguments that are passed on events that concern
	/// dock panels.
	/// </summary>
	public class DockPanelEventArgs : EventArgs
	{
		#region Data

		private DockPanelType panelType;
		private DockPanel panel;

		#endregion

		#region Construction

		/// <summary>
		/// Both values are stored as given, with no null checks and no check that panelType matches
		/// the panel.
		/// </summary>
		public DockPanelEventArgs(DockPanelType panelType, DockPanel panel)
		{
			this.panelType = panelType;
			this.panel = panel;
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Gets the panel type of the panel attached to the event.
		/// </summary>
		public DockPanelType PanelType
		{
			// Fixed when the instance is created; read-only afterwards.
			get
			{ return panelType; }
		}

		/// <summary>
		/// Gets the dock panel attached to the event.
		/// </summary>
		public DockPanel Panel
		{
			get
			{ return panel; }
		}

		#endregion
	}
}
