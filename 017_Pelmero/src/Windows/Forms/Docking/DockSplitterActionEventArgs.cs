using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Defines the arguments that are passed from a splitter action.
	/// </summary>
	public class DockSplitterActionEventArgs : SplitterEventArgs
	{
		#region Data

		private DockContainer mainContainer;
		private DockContainer splitContainer;
		private DockModelTreeNode node;

		#endregion

		#region Construction

		/// <summary>
		/// Coordinates are passed straight to SplitterEventArgs; parentNode is exposed as Node.
		/// </summary>
		public DockSplitterActionEventArgs(int x, int y, int splitX, int splitY, DockModelTreeNode parentNode,
			DockContainer mainContainer, DockContainer splitContainer) : base(x,y,splitX,splitY)
		{
			this.mainContainer = mainContainer;
			this.splitContainer = splitContainer;
			// References are stored as given, with no null checks.
			this.node = parentNode;
		}

		#endregion

		#region Properties
	
		/// <summary>
		/// Gets the main container.
		/// </summary>
		public DockContainer MainContainer
		{
			get { return mainContainer; }
		}

		/// <summary>
		/// Gets the split container.
		/// </summary>
		public DockContainer SplitContainer
		{
			get { return splitContainer; }
		}
	
		/// <summary>
		/// Gets the split node.
		/// </summary>
		public DockModelTreeNode Node
		{
			// The tree node passed in as parentNode.
			get { return node; }
		}

		#endregion
	}
}
