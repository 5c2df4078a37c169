using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A node of a <see cref="PlusTreeView"/>: its text, child nodes, image, check box and flag.
	/// </summary>
	public class PlusTreeNode
	{
		#region Fields
		private string text = "";
		private bool expanded;
		private bool canBeDragged = true;
		private int loadDelay;
		private PlusTreeNodeCollection nodes;
		private FlagStyle flagStyle = FlagStyle.None;
		private Color flagColor = Color.Red;
		private int imageIndex = -1;
		private bool showCheckBox;
		private bool isChecked;

		internal PlusTreeNode parent;
		// Set on the invisible root node only.
		internal PlusTreeView owner;
		// Set by the tree's layout, in content coordinates.
		internal int level = -1;
		internal int top;
		internal int height;
		internal bool lastChild;
		#endregion

		public PlusTreeNode()
		{
			nodes = new PlusTreeNodeCollection(this);
		}

		public PlusTreeNode(string text) : this()
		{
			this.text = text == null ? "" : text;
		}

		#region Properties
		/// <summary>The text of the node.</summary>
		[DefaultValue("")]
		public string Text
		{
			get { return text; }
			set { text = value == null ? "" : value; Changed(false); }
		}

		/// <summary>The child nodes.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
		public PlusTreeNodeCollection Nodes
		{
			get { return nodes; }
		}

		/// <summary>The node this one is a child of; null for a top-level or a free node.</summary>
		[Browsable(false)]
		public PlusTreeNode Parent
		{
			get { return parent == null || parent.owner != null ? null : parent; }
		}

		/// <summary>The tree the node is in; null while it is in none.</summary>
		[Browsable(false)]
		public PlusTreeView TreeView
		{
			get
			{
				PlusTreeNode node = this;
				while (node.parent != null) node = node.parent;
				return node.owner;
			}
		}

		/// <summary>True while the node has child nodes.</summary>
		[Browsable(false)]
		public bool HasNodes
		{
			get { return nodes.Count > 0; }
		}

		/// <summary>True shows the child nodes. Expanding waits <see cref="LoadDelay"/>
		/// milliseconds while the node is in a shown tree.</summary>
		[DefaultValue(false)]
		public bool Expanded
		{
			get { return expanded; }
			set
			{
				PlusTreeView tree = TreeView;
				if (value && !expanded && loadDelay > 0 && tree != null && tree.IsHandleCreated)
					tree.ExpandLater(this);
				else
					SetExpanded(value);
			}
		}

		/// <summary>The milliseconds an expansion waits before the child nodes show; 0 shows
		/// them at once.</summary>
		[DefaultValue(0)]
		public int LoadDelay
		{
			get { return loadDelay; }
			set { loadDelay = Math.Max(0, value); }
		}

		/// <summary>False keeps the node where it is when the tree allows dragging.</summary>
		[DefaultValue(true)]
		public bool CanBeDragged
		{
			get { return canBeDragged; }
			set { canBeDragged = value; }
		}

		/// <summary>The mark shown at the right edge of the row.</summary>
		[DefaultValue(FlagStyle.None)]
		public FlagStyle FlagStyle
		{
			get { return flagStyle; }
			set { flagStyle = value; Changed(false); }
		}

		/// <summary>The color of the flag.</summary>
		public Color FlagColor
		{
			get { return flagColor; }
			set { flagColor = value; Changed(false); }
		}

		private bool ShouldSerializeFlagColor()
		{
			return flagColor != Color.Red;
		}

		/// <summary>The index of the node's image in the tree's ImageList; -1 shows none.</summary>
		[DefaultValue(-1)]
		public int ImageIndex
		{
			get { return imageIndex; }
			set { imageIndex = Math.Max(-1, value); Changed(false); }
		}

		/// <summary>Shows a check box before the node's image and text.</summary>
		[DefaultValue(false)]
		public bool ShowCheckBox
		{
			get { return showCheckBox; }
			set { showCheckBox = value; Changed(false); }
		}

		/// <summary>The state of the check box.</summary>
		[DefaultValue(false)]
		public bool Checked
		{
			get { return isChecked; }
			set { isChecked = value; Changed(false); }
		}
		#endregion

		#region Methods
		/// <summary>Adds <paramref name="node"/> as the last child node.</summary>
		public void Add(PlusTreeNode node)
		{
			nodes.Add(node);
		}

		/// <summary>Takes the node, with its child nodes, out of its parent.</summary>
		public void Remove()
		{
			if (parent != null) parent.Nodes.Remove(this);
		}

		/// <summary>The number of child nodes; with <paramref name="includeSubTrees"/>, of all
		/// nodes beneath.</summary>
		public int GetChildNodeCount(bool includeSubTrees)
		{
			int count = nodes.Count;
			if (includeSubTrees)
				foreach (PlusTreeNode node in nodes)
					count += node.GetChildNodeCount(true);
			return count;
		}

		/// <summary>Expands the node and all nodes beneath at once.</summary>
		public void ExpandAll()
		{
			SetAll(true);
		}

		/// <summary>Collapses the node and all nodes beneath.</summary>
		public void CollapseAll()
		{
			SetAll(false);
		}

		private void SetAll(bool value)
		{
			SetExpanded(value);
			foreach (PlusTreeNode node in nodes)
				node.SetAll(value);
		}

		internal void SetExpanded(bool value)
		{
			if (expanded == value) return;
			expanded = value;
			Changed(true);
		}

		/// <summary>True when <paramref name="ancestor"/> is above this node.</summary>
		internal bool IsDescendantOf(PlusTreeNode ancestor)
		{
			for (PlusTreeNode node = parent; node != null; node = node.parent)
				if (node == ancestor) return true;
			return false;
		}

		private void Changed(bool layout)
		{
			PlusTreeView tree = TreeView;
			if (tree == null) return;
			if (layout) tree.NodesChanged();
			else tree.Invalidate();
		}

		public override string ToString()
		{
			return text;
		}
		#endregion
	}
}
