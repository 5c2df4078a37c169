using System;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Defines the arguments passed when a docked panel is replaced by another one in the same
	/// container.
	/// </summary>
	public class DockPanelReplaceEventArgs : EventArgs
	{
		#region Data

		private DockPanel oldPanel;
		private DockPanel newPanel;
		private DockContainer container;

		#endregion

		#region Construction

		/// <summary>
		/// The values are stored as given.
		/// </summary>
		public DockPanelReplaceEventArgs(DockPanel oldPanel, DockPanel newPanel, DockContainer container)
		{
			this.oldPanel = oldPanel;
			this.newPanel = newPanel;
			this.container = container;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the panel that was taken out.
		/// </summary>
		public DockPanel OldPanel
		{
			get { return oldPanel; }
		}

		/// <summary>
		/// Gets the panel that took its place.
		/// </summary>
		public DockPanel NewPanel
		{
			get { return newPanel; }
		}

		/// <summary>
		/// Gets the container both panels sit in.
		/// </summary>
		public DockContainer Container
		{
			get { return container; }
		}

		#endregion
	}
}
