/*
 * Binary layout tree of dock model nodes, where each node may have a Main and a Split child and
 * carries a container, content, depth and split type. Copy rebuilds the whole structure by
 * recursing through AddToTreeNode. GetNodePath records the chain from a node up to the root.
 * RetrieveContentList gathers every non-null content in pre-order.
 */
using System;
using System.Collections;

namespace Pelmero.Windows.Forms.Docking
{
	public class DockModelTree
	{
		#region Variables
			
			DockModelTreeNode _root;

		#endregion

		#region Constructor
			
			public DockModelTree()
			{
				_root = new DockModelTreeNode();
			}

		#endregion

		#region Public Methods

			/// <summary>
			/// Creates a copy of this DockModelTree.
			/// </summary>
			public DockModelTree Copy()
			{
				DockModelTree newTree = new DockModelTree();
				AddToTreeNode(this._root,newTree.Root);

				return newTree;
			}

			public void AddToTreeNode(DockModelTreeNode source, DockModelTreeNode destination)
			{
				// Container and content are assigned, not cloned, so both trees refer to the same
				// objects; only the node structure is new.
				destination.Container = source.Container;
				destination.Content = source.Content;
				destination.SetDepth(source.Depth);
				destination.SplitType = source.SplitType;

				// A child of destination is replaced only when source has one. If source.Main is
				// null, whatever Main destination already had is kept.
				if (source.Main != null)
				{
					destination.Main = new DockModelTreeNode(destination);
					AddToTreeNode(source.Main,destination.Main);
				}
				if (source.Split != null)
				{
					destination.Split = new DockModelTreeNode(destination);
					AddToTreeNode(source.Split,destination.Split);
				}
			}

		#endregion
	
		#region NodePath

			public DockModelNodePath GetNodePath(DockModelTreeNode startNode)
			{
				DockModelNodePath path = new DockModelNodePath();
				path.Node = startNode;

				DockModelNodePath refPath = path;

				// For node C under B under root A, the result holds C, its Parent holds B, and
				// that Parent holds A. A null start gives a single entry with a null Node.
				while (startNode != null && startNode.Parent != null)
				{
					refPath.Parent = new DockModelNodePath();
					refPath.Parent.Node = startNode.Parent;
					refPath = refPath.Parent;
					startNode = startNode.Parent;
				}

				return path;
			}

		#endregion

		#region ContentList

			/// <summary>
			/// Retrieves an ArrayList of all contents of all nodes in the tree.
			/// </summary>
			public ArrayList RetrieveContentList()
			{
				ArrayList arrayList = new ArrayList();
				AddContent(_root, ref arrayList);
				return arrayList;
			}

			private void AddContent(DockModelTreeNode node, ref ArrayList array)
			{
				// Visits the node, then its whole Main subtree, then its Split subtree. For root R
				// with leaf children Main M and Split S, the list is R, M, S, with null contents
				// skipped.
				if (node.Content != null)
				{
					array.Add(node.Content);
				}
				if (node.Main != null)
				{
					AddContent(node.Main,ref array);
				}
				if (node.Split != null)
				{
					AddContent(node.Split,ref array);
				}
			}

		#endregion
	
		#region Properties

			public DockModelTreeNode Root
			{
				get
				{
					return _root;
				}
				set
				{
					// Replaces the root without checks; Copy and RetrieveContentList then walk
					// from the new node.
					_root = value;
				}
			}

		#endregion
	}
}
