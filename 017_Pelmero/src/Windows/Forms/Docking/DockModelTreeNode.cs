using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;

using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// One node of the split tree that lays out the docked windows of a <see cref="DockModel"/>.
	/// A node either holds one window (Content) or splits its container between a Main and a
	/// Split child.
	/// </summary>
	/// <remarks>
	/// The split direction follows the layout code of <see cref="DockModel"/> (Prepare and
	/// InsertContent): <see cref="DockContainerSplit.Horizontal"/> stacks Main above Split,
	/// <see cref="DockContainerSplit.Vertical"/> puts Main left of Split.
	/// </remarks>
	[TypeConverter(typeof(DockModelTreeNodeConverter))]
	[DesignerSerializer(typeof(DockModelTreeNodeSerializer), typeof(CodeDomSerializer))]
	public class DockModelTreeNode
	{
		#region Variables

		private DockModelTreeNode parent;
		private DockModelTreeNode main;
		private DockModelTreeNode split;
		private Control content;
		private DockContainer container;
		private Size containerSize = Size.Empty;
		private DockContainerSplit splitType = DockContainerSplit.Vertical;
		private int depth;

		/// <summary>
		/// Marks the stand-in that designer code writes for a missing child; the array
		/// constructors take it as no child at all.
		/// </summary>
		private bool absent;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an empty root node.
		/// </summary>
		public DockModelTreeNode()
		{
		}

		/// <summary>
		/// Creates an empty node below the given parent.
		/// </summary>
		public DockModelTreeNode(DockModelTreeNode parent)
		{
			this.parent = parent;
			if (parent != null)
			{
				this.depth = parent.depth + 1;
			}
		}

		/// <summary>
		/// Creates a node that stands for a missing child in designer code
		/// (<c>new DockModelTreeNode(true)</c>).
		/// </summary>
		public DockModelTreeNode(bool absent)
		{
			this.absent = absent;
		}

		/// <summary>
		/// Creates a node with all its values; the designer finds this constructor by reflection.
		/// </summary>
		public DockModelTreeNode(DockPanel content, DockModelTreeNode main, DockModelTreeNode split, DockContainerSplit splitType, Size containerSize)
		{
			this.content = content;
			this.splitType = splitType;
			this.containerSize = containerSize;
			Main = Present(main);
			Split = Present(split);
		}

		/// <summary>
		/// Creates a node holding a window; nodes holds the Main and the Split child.
		/// </summary>
		public DockModelTreeNode(DockPanel content, DockModelTreeNode[] nodes, DockContainerSplit splitType, Size containerSize)
			: this(content, nodes, splitType)
		{
			this.containerSize = containerSize;
		}

		/// <summary>
		/// Creates a node holding a window, without a recorded container size.
		/// </summary>
		public DockModelTreeNode(DockPanel content, DockModelTreeNode[] nodes, DockContainerSplit splitType)
		{
			this.content = content;
			this.splitType = splitType;
			if (nodes != null)
			{
				if (nodes.Length > 0)
				{
					Main = Present(nodes[0]);
				}
				if (nodes.Length > 1)
				{
					Split = Present(nodes[1]);
				}
			}
		}

		/// <summary>
		/// Creates a split node; nodes holds the Main and the Split child.
		/// </summary>
		public DockModelTreeNode(DockModelTreeNode[] nodes, DockContainerSplit splitType, Size containerSize)
			: this(null, nodes, splitType, containerSize)
		{
		}

		/// <summary>
		/// Creates a split node without a recorded container size.
		/// </summary>
		public DockModelTreeNode(DockModelTreeNode[] nodes, DockContainerSplit splitType)
			: this(null, nodes, splitType)
		{
		}

		private static DockModelTreeNode Present(DockModelTreeNode node)
		{
			if (node == null || node.absent)
			{
				return null;
			}
			return node;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the first child: the upper one of a horizontal split, the left one of a
		/// vertical split.
		/// </summary>
		public DockModelTreeNode Main
		{
			get { return main; }
			set
			{
				main = value;
				Adopt(value);
			}
		}

		/// <summary>
		/// Gets or sets the second child: the lower one of a horizontal split, the right one of
		/// a vertical split.
		/// </summary>
		public DockModelTreeNode Split
		{
			get { return split; }
			set
			{
				split = value;
				Adopt(value);
			}
		}

		/// <summary>
		/// Gets the node this node is a child of, or null for the root.
		/// </summary>
		public DockModelTreeNode Parent
		{
			get { return parent; }
		}

		/// <summary>
		/// Gets or sets the container the node is laid out in.
		/// </summary>
		public DockContainer Container
		{
			get { return container; }
			set { container = value; }
		}

		/// <summary>
		/// Gets or sets the size the node's container had when the layout was recorded; empty
		/// leaves the size to the layout.
		/// </summary>
		public Size ContainerSize
		{
			get { return containerSize; }
			set { containerSize = value; }
		}

		/// <summary>
		/// Gets or sets the window held by the node.
		/// </summary>
		public Control Content
		{
			get { return content; }
			set { content = value; }
		}

		/// <summary>
		/// Gets or sets how the node divides its container between Main and Split.
		/// </summary>
		public DockContainerSplit SplitType
		{
			get { return splitType; }
			set { splitType = value; }
		}

		/// <summary>
		/// Gets the level of the node in its tree; the root is at 0.
		/// </summary>
		public int Depth
		{
			get { return depth; }
		}

		#endregion

		#region Tree

		/// <summary>
		/// Sets the level of the node in its tree.
		/// </summary>
		public void SetDepth(int depth)
		{
			this.depth = depth;
		}

		/// <summary>
		/// Gives the node a new, empty Main child.
		/// </summary>
		public void AddMain()
		{
			Main = new DockModelTreeNode(this);
		}

		/// <summary>
		/// Gives the node a new, empty Split child.
		/// </summary>
		public void AddSplit()
		{
			Split = new DockModelTreeNode(this);
		}

		/// <summary>
		/// Gets a value indicating whether the node is the Main child of its parent.
		/// </summary>
		public bool IsInMain()
		{
			return parent != null && parent.main == this;
		}

		/// <summary>
		/// Gets a value indicating whether the node is the Split child of its parent.
		/// </summary>
		public bool IsInSplit()
		{
			return parent != null && parent.split == this;
		}

		/// <summary>
		/// Sets the parent links and levels of the whole subtree again. Trees built by designer
		/// code create the children before their parents.
		/// </summary>
		public void RefreshTree()
		{
			if (main != null)
			{
				Adopt(main);
				main.RefreshTree();
			}
			if (split != null)
			{
				Adopt(split);
				split.RefreshTree();
			}
		}

		private void Adopt(DockModelTreeNode child)
		{
			if (child != null)
			{
				child.parent = this;
				child.depth = depth + 1;
			}
		}

		/// <summary>
		/// Finds the node below start (start included) that holds content, or whose container
		/// is the given container.
		/// </summary>
		/// <returns>The node, or null when none is found.</returns>
		public DockModelTreeNode SearchContent(DockModelTreeNode start, Control content)
		{
			if (start == null || content == null)
			{
				return null;
			}
			if (start.content == content || (start.container == content && content is DockContainer))
			{
				return start;
			}
			DockModelTreeNode found = SearchContent(start.main, content);
			if (found == null)
			{
				found = SearchContent(start.split, content);
			}
			return found;
		}

		/// <summary>
		/// Takes this node out of the tree. Its sibling moves up into the parent node, which
		/// keeps its place; the parent keeps its container unless the sibling is itself split.
		/// </summary>
		/// <returns>A new, empty root when this node was the root; otherwise null.</returns>
		public DockModelTreeNode RemoveParentContent()
		{
			if (parent == null)
			{
				content = null;
				return new DockModelTreeNode();
			}

			DockModelTreeNode owner = parent;
			DockModelTreeNode sibling = IsInMain() ? owner.split : owner.main;
			parent = null;

			if (sibling == null)
			{
				if (owner.main == this)
				{
					owner.main = null;
				}
				else
				{
					owner.split = null;
				}
				return null;
			}

			owner.content = sibling.content;
			owner.splitType = sibling.splitType;
			owner.Main = sibling.main;
			owner.Split = sibling.split;
			if (sibling.content == null && sibling.container != null)
			{
				owner.container = sibling.container;
			}
			owner.RefreshTree();
			return null;
		}

		/// <summary>
		/// Splits this node in two: one half takes what the node held so far, the other the new
		/// window. The node keeps its container, and so does the half with the old content.
		/// </summary>
		public void InsertContent(DockPanel panel, DockEntryMode mode)
		{
			// The corner modes work on the corner window of the node rather than the whole node.
			DockModelTreeNode target = this;
			switch (mode)
			{
				case DockEntryMode.TopLeft:
					target = Corner(true, true);
					mode = DockEntryMode.Left;
					break;
				case DockEntryMode.TopRight:
					target = Corner(true, false);
					mode = DockEntryMode.Right;
					break;
				case DockEntryMode.BottomLeft:
					target = Corner(false, true);
					mode = DockEntryMode.Left;
					break;
				case DockEntryMode.BottomRight:
					target = Corner(false, false);
					mode = DockEntryMode.Right;
					break;
			}

			DockModelTreeNode old = new DockModelTreeNode(target);
			old.content = target.content;
			old.splitType = target.splitType;
			old.container = target.container;
			old.containerSize = target.containerSize;
			old.Main = target.main;
			old.Split = target.split;
			old.RefreshTree();

			DockModelTreeNode added = new DockModelTreeNode(target);
			added.content = panel;

			target.content = null;
			bool first;
			switch (mode)
			{
				case DockEntryMode.Top:
					target.splitType = DockContainerSplit.Horizontal;
					first = true;
					break;
				case DockEntryMode.Bottom:
				case DockEntryMode.PreInsertVertical:
					target.splitType = DockContainerSplit.Horizontal;
					first = false;
					break;
				case DockEntryMode.Left:
					target.splitType = DockContainerSplit.Vertical;
					first = true;
					break;
				case DockEntryMode.Right:
				case DockEntryMode.PreInsertHorizontal:
				default:
					target.splitType = DockContainerSplit.Vertical;
					first = false;
					break;
			}
			target.Main = first ? added : old;
			target.Split = first ? old : added;
		}

		/// <summary>
		/// Walks down to the window in one corner of this node.
		/// </summary>
		private DockModelTreeNode Corner(bool top, bool left)
		{
			DockModelTreeNode node = this;
			while (node.content == null && (node.main != null || node.split != null))
			{
				bool takeMain = node.splitType == DockContainerSplit.Horizontal ? top : left;
				if (takeMain)
				{
					node = node.main != null ? node.main : node.split;
				}
				else
				{
					node = node.split != null ? node.split : node.main;
				}
			}
			return node;
		}

		#endregion

		#region Sizes

		/// <summary>
		/// Forgets the recorded container sizes of node and everything below it, so the next
		/// layout shares the space anew.
		/// </summary>
		public void ClearSizes(DockModelTreeNode node)
		{
			if (node == null)
			{
				return;
			}
			node.containerSize = Size.Empty;
			ClearSizes(node.main);
			ClearSizes(node.split);
		}

		/// <summary>
		/// Records the current size of each container from node down, so the next layout gives
		/// every container back its size.
		/// </summary>
		public void SetSizes(DockModelTreeNode node)
		{
			if (node == null)
			{
				return;
			}
			if (node.container != null)
			{
				node.containerSize = node.container.Size;
			}
			SetSizes(node.main);
			SetSizes(node.split);
		}

		#endregion

		#region Neighbours

		/// <summary>
		/// Maps every window of the tree this node belongs to onto what borders it on each side.
		/// </summary>
		/// <returns>A table from each window (Content) to its <see cref="DockContentNeighbor"/>.</returns>
		public Hashtable MapNeighbors()
		{
			DockModelTreeNode root = this;
			while (root.parent != null)
			{
				root = root.parent;
			}
			Hashtable map = new Hashtable();
			MapNeighbors(root, map);
			return map;
		}

		private static void MapNeighbors(DockModelTreeNode node, Hashtable map)
		{
			if (node == null)
			{
				return;
			}
			if (node.content != null)
			{
				DockContentNeighbor neighbor = new DockContentNeighbor();
				SetNeighbor(neighbor.TopNeighbor, node, DockContainerSplit.Horizontal, false, MarginNeighbor.TopMargin);
				SetNeighbor(neighbor.BottomNeighbor, node, DockContainerSplit.Horizontal, true, MarginNeighbor.BottomMargin);
				SetNeighbor(neighbor.LeftNeighbor, node, DockContainerSplit.Vertical, false, MarginNeighbor.LeftMargin);
				SetNeighbor(neighbor.RightNeighbor, node, DockContainerSplit.Vertical, true, MarginNeighbor.RightMargin);
				map[node.content] = neighbor;
			}
			MapNeighbors(node.main, map);
			MapNeighbors(node.split, map);
		}

		/// <summary>
		/// Climbs from node to the first split of the given direction that has node's branch on
		/// the near side (Main when looking forward, Split when looking back); the window of the
		/// other branch that touches the shared edge is the neighbour. Without one the side is a
		/// margin of the model.
		/// </summary>
		private static void SetNeighbor(DockNeighbor neighbor, DockModelTreeNode node, DockContainerSplit direction, bool forward, MarginNeighbor margin)
		{
			DockModelTreeNode current = node;
			while (current.parent != null)
			{
				DockModelTreeNode owner = current.parent;
				if (owner.splitType == direction)
				{
					DockModelTreeNode other = null;
					if (forward && owner.main == current)
					{
						other = owner.split;
					}
					else if (!forward && owner.split == current)
					{
						other = owner.main;
					}
					if (other != null)
					{
						neighbor.Content = EdgeContent(other, direction, forward);
						return;
					}
				}
				current = owner;
			}
			neighbor.Margin = margin;
		}

		/// <summary>
		/// Walks down to a window on the edge of node that faces the looking node: its near edge
		/// when looking forward, its far edge when looking back.
		/// </summary>
		private static Control EdgeContent(DockModelTreeNode node, DockContainerSplit direction, bool forward)
		{
			while (node.content == null && (node.main != null || node.split != null))
			{
				bool takeMain = node.splitType != direction || forward;
				if (takeMain)
				{
					node = node.main != null ? node.main : node.split;
				}
				else
				{
					node = node.split != null ? node.split : node.main;
				}
			}
			return node.content;
		}

		#endregion
	}
}
