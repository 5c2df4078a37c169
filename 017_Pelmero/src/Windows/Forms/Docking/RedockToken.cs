using System;
using System.ComponentModel;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// One rule for docking a tool window back after it floated, auto-hid or was removed: where
	/// to dock it and on which side. A window tries its tokens in order.
	/// </summary>
	public class RedockToken
	{
		#region Variables

		private RedockDestination redockDestination;
		private DockEntryMode redockAlignment;
		private DockPanel panel;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a token that docks against the model's root.
		/// </summary>
		public RedockToken()
		{
		}

		/// <summary>
		/// Creates a token.
		/// </summary>
		/// <param name="destination">What to dock against.</param>
		/// <param name="alignment">The side to dock on.</param>
		/// <param name="panel">The panel docked against; null for the model.</param>
		public RedockToken(RedockDestination destination, DockEntryMode alignment, DockPanel panel)
		{
			this.redockDestination = destination;
			this.redockAlignment = alignment;
			this.panel = panel;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets what the window docks against.
		/// </summary>
		[DefaultValue(RedockDestination.Model)]
		public RedockDestination RedockDestination
		{
			get { return redockDestination; }
			set { redockDestination = value; }
		}

		/// <summary>
		/// Gets or sets the side the window docks on.
		/// </summary>
		[DefaultValue(DockEntryMode.Top)]
		public DockEntryMode RedockAlignment
		{
			get { return redockAlignment; }
			set { redockAlignment = value; }
		}

		/// <summary>
		/// Gets or sets the panel the window docks against, or whose container it docks against.
		/// </summary>
		[DefaultValue(null)]
		public DockPanel Panel
		{
			get { return panel; }
			set { panel = value; }
		}

		#endregion
	}
}
