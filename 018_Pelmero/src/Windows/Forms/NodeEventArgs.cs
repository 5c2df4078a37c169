using System;

namespace Pelmero.Windows.Forms
{
	/// <summary>Handles an event about a <see cref="PlusTreeNode"/>.</summary>
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	/// <summary>The node an event is about.</summary>
	public class NodeEventArgs : EventArgs
	{
		private PlusTreeNode node;

		public NodeEventArgs(PlusTreeNode node)
		{
			this.node = node;
		}

		/// <summary>The node the event is about.</summary>
		public PlusTreeNode Node
		{
			get { return node; }
		}
	}
}
