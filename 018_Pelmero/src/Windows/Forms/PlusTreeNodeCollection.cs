/*
 * Holds the child nodes of one PlusTreeNode and keeps each node's parent link in step with the
 * list. Inserting a node first takes it out of any collection it was in. Removing or clearing a
 * node nulls its parent and tells the owning tree, if there is one.
 */
using System.Collections;

namespace Pelmero.Windows.Forms
{
	/// <summary>The child nodes of a <see cref="PlusTreeNode"/>, or the top-level nodes of a tree.</summary>
	public class PlusTreeNodeCollection : CollectionBase
	{
		private PlusTreeNode owner;

		internal PlusTreeNodeCollection(PlusTreeNode owner)
		{
			this.owner = owner;
		}

		public PlusTreeNode this[int index]
		{
			get { return (PlusTreeNode)List[index]; }
		}

		public int Add(PlusTreeNode node)
		{
			return List.Add(node);
		}

		public void AddRange(PlusTreeNode[] nodes)
		{
			foreach (PlusTreeNode node in nodes)
				List.Add(node);
		}

		public void Remove(PlusTreeNode node)
		{
			List.Remove(node);
		}

		#region Ownership
		/// <summary>A node lives in one place: added here, it leaves its old parent.</summary>
		protected override void OnInsert(int index, object value)
		{
			((PlusTreeNode)value).Remove();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((PlusTreeNode)value).parent = owner;
			// A free subtree has no tree, so nothing is laid out.
			Changed();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			Detach((PlusTreeNode)value, owner.TreeView);
			Changed();
		}

		protected override void OnClear()
		{
			PlusTreeView tree = owner.TreeView;
			// Runs before the list is emptied, while InnerList still holds the nodes to detach.
			foreach (PlusTreeNode node in InnerList)
				Detach(node, tree);
		}

		protected override void OnClearComplete()
		{
			Changed();
		}

		private static void Detach(PlusTreeNode node, PlusTreeView tree)
		{
			// The parent link is cleared before the tree is told. The removed node's own children
			// still point to it, so the tree's descendant checks still find them.
			node.parent = null;
			if (tree != null) tree.NodeRemoved(node);
		}

		private void Changed()
		{
			PlusTreeView tree = owner.TreeView;
			if (tree != null) tree.NodesChanged();
		}
		#endregion
	}
}
