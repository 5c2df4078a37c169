/*
 * Keeps a flat list of visible rows built from an invisible root node, lays them out and paints
 * them with scrolling, and turns mouse, keyboard and drag input into selection, expansion and
 * moves. A change that shifts rows calls NodesChanged, which only marks the layout dirty.
 * EnsureLayout rebuilds the rows before painting, hit testing, keyboard moves or Information read
 * them. That pass gives each node a level, top, height and last-child flag in content coordinates.
 * RowRectangle and GetNodeAt convert between these and the client area using the scroll position
 * and border width.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// An owner-drawn tree of <see cref="PlusTreeNode"/>s with lines, images, check boxes and
	/// flags. In the Tile view its top-level nodes are group bands. Nodes can be dragged within
	/// the tree. A selection made between BeginInit and EndInit applies at EndInit, once the
	/// node is in the tree.
	/// </summary>
	public class PlusTreeView : ScrollableControl, ISupportInitialize
	{
		#region Fields
		/// <summary>
		/// Pixel width of one indentation level and of each expander column.
		/// </summary>
		private const int Indent = 19;
		/// <summary>
		/// Side of a check box; also a lower bound of the row height.
		/// </summary>
		private const int GlyphSize = 13;

		private PlusTreeNode rootNode;
		private PlusTreeNode selectedNode;
		/// <summary>
		/// Holds a SelectedNode set between BeginInit and EndInit until EndInit can check that the
		/// node is in this tree.
		/// </summary>
		private PlusTreeNode pendingSelection;
		/// <summary>
		/// The group band under the mouse; only groups ever become hot.
		/// </summary>
		private PlusTreeNode hotNode;
		/// <summary>
		/// The node under the last mouse press. It is cleared on release or when a drag starts, and
		/// a drag may only start from it.
		/// </summary>
		private PlusTreeNode pressedNode;
		/// <summary>
		/// The row outlined while a drag passes over the tree; null when the drop would land at the
		/// top level or is refused.
		/// </summary>
		private PlusTreeNode dropTarget;
		private Point pressedPoint;
		/// <summary>
		/// Passed to PlusListBox.RepaintAfterScroll on each paint and replaced by what it returns.
		/// </summary>
		private Point paintedScroll;
		private bool initializing;
		/// <summary>
		/// Starts dirty, so the first paint or hit test lays out the rows.
		/// </summary>
		private bool layoutDirty = true;
		/// <summary>
		/// The nodes whose ancestors are all expanded, in display order. EnsureLayout rebuilds the
		/// list, and Up and Down move through its indexes.
		/// </summary>
		private ArrayList rows = new ArrayList();
		private ImageList imageList;
		private bool allowDrag;

		private ControlStyle controlStyle;
		private Border3DStyle border3DStyle;
		private Color flatBorderColor;
		private TreeViewStyle viewStyle = TreeViewStyle.Standard;
		private LineVisibility lineVisibility;
		private bool hideSelection = true;
		private bool groupArrow;
		private bool groupAutoCollapse;
		private bool groupHotTracking;
		private bool groupImageBox = true;
		private bool groupImageBoxColumn;
		private Font groupFont;
		private Font groupHotFont;
		private Font groupSelectedFont;
		private BrushEx groupNodesBackBrush;
		private Color groupNodesBorderColor;
		private TextRenderingHint groupTextRenderingHint = TextRenderingHint.SystemDefault;
		#endregion

		#region Events
		/// <summary>Raised when a node is selected, by the user or the program.</summary>
		public event NodeEventHandler NodeSelected;
		/// <summary>Raised when <see cref="SelectedNode"/> changes, also to null.</summary>
		public event EventHandler SelectedNodeChanged;
		#endregion

		public PlusTreeView()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			// The owner link is set only here; TreeView of any node walks its parent chain up to
			// this root.
			rootNode = new PlusTreeNode();
			rootNode.owner = this;
			rootNode.SetExpanded(true);
			BackColor = SystemColors.Window;
			AutoScroll = true;
			TabStop = true;
			// Sets the default frame, colors and group band look before any property is changed.
			ApplyStyle(TreeStyle.Default);
		}

		#region Nodes and selection
		/// <summary>The invisible node above the top-level nodes; its Nodes are the tree's.</summary>
		[Browsable(false)]
		public PlusTreeNode RootNode
		{
			get { return rootNode; }
		}

		/// <summary>The top-level nodes.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
		public PlusTreeNodeCollection Nodes
		{
			get { return rootNode.Nodes; }
		}

		/// <summary>The selected node; null when none is.</summary>
		[DefaultValue(null)]
		public PlusTreeNode SelectedNode
		{
			get { return selectedNode; }
			set
			{
				// During initialization a designer may set the selection before the node has been
				// added, so the node is only remembered here.
				if (initializing) pendingSelection = value;
				else Select(value, false);
			}
		}

		private void Select(PlusTreeNode node, bool byUser)
		{
			if (node == selectedNode)
			{
				// Clicking the node that is already selected raises NodeSelected again, but not
				// SelectedNodeChanged. A program setting the same node raises nothing.
				if (byUser && node != null) OnNodeSelected(new NodeEventArgs(node));
				return;
			}
			selectedNode = node;
			Invalidate();
			// NodeSelected comes before SelectedNodeChanged, and a null selection raises only
			// SelectedNodeChanged.
			if (node != null) OnNodeSelected(new NodeEventArgs(node));
			OnSelectedNodeChanged(EventArgs.Empty);
		}

		protected virtual void OnNodeSelected(NodeEventArgs e)
		{
			if (NodeSelected != null) NodeSelected(this, e);
		}

		protected virtual void OnSelectedNodeChanged(EventArgs e)
		{
			if (SelectedNodeChanged != null) SelectedNodeChanged(this, e);
		}

		/// <summary>A node left the tree: the selection and the mouse states must not keep it.</summary>
		internal void NodeRemoved(PlusTreeNode node)
		{
			// A node inside the removed subtree counts too, since IsDescendantOf walks the parent
			// links that are still intact below the removed node.
			if (hotNode == node || (hotNode != null && hotNode.IsDescendantOf(node))) hotNode = null;
			if (pressedNode == node || (pressedNode != null && pressedNode.IsDescendantOf(node))) pressedNode = null;
			if (selectedNode == node || (selectedNode != null && selectedNode.IsDescendantOf(node))) Select(null, false);
			NodesChanged();
		}

		/// <summary>Lays the nodes out again before the next paint.</summary>
		internal void NodesChanged()
		{
			layoutDirty = true;
			Invalidate();
		}

		internal void ExpandLater(PlusTreeNode node)
		{
			// Each delayed expansion gets its own timer, with the node held in Tag. Expanded stays
			// false until the timer ticks, so another request in the meantime starts a second
			// timer. The later tick finds the node already expanded, and SetExpanded does nothing.
			Timer timer = new Timer();
			timer.Interval = node.LoadDelay;
			timer.Tag = node;
			timer.Tick += new EventHandler(DelayedExpand);
			timer.Start();
		}

		private void DelayedExpand(object sender, EventArgs e)
		{
			Timer timer = (Timer)sender;
			// Stopping and disposing on the first tick makes the timer fire once. SetExpanded
			// skips the delay check made in Expanded.
			timer.Stop();
			timer.Dispose();
			((PlusTreeNode)timer.Tag).SetExpanded(true);
		}
		#endregion

		#region ISupportInitialize
		/// <summary>Starts the designer's initialization: a selection waits for EndInit.</summary>
		public void BeginInit()
		{
			initializing = true;
		}

		/// <summary>Ends the initialization and selects the node chosen meanwhile if it is in the tree.</summary>
		public void EndInit()
		{
			initializing = false;
			PlusTreeNode node = pendingSelection;
			pendingSelection = null;
			// A node that was never added, or that went into another tree, is dropped without
			// notice.
			if (node != null && node.TreeView == this) Select(node, false);
			// Lays out once for all the nodes the designer added meanwhile.
			NodesChanged();
		}
		#endregion

		#region Appearance
		/// <summary>The look of group bands, selections, glyphs and expanders.</summary>
		[Category("Appearance"), DefaultValue(ControlStyle.Normal)]
		public ControlStyle ControlStyle
		{
			get { return controlStyle; }
			set { controlStyle = value; Invalidate(); }
		}

		/// <summary>The frame of the tree; Flat draws one line in <see cref="FlatBorderColor"/>.</summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.Sunken)]
		public Border3DStyle Border3DStyle
		{
			get { return border3DStyle; }
			// The border width feeds the scroll size of the layout, so the layout is redone, not
			// just repainted.
			set { border3DStyle = value; NodesChanged(); }
		}

		/// <summary>The color of the Flat frame.</summary>
		[Category("Appearance")]
		public Color FlatBorderColor
		{
			get { return flatBorderColor; }
			set { flatBorderColor = value; Invalidate(); }
		}

		/// <summary>How the top-level nodes are laid out.</summary>
		[Category("Appearance"), DefaultValue(TreeViewStyle.Standard)]
		public TreeViewStyle ViewStyle
		{
			get { return viewStyle; }
			set { viewStyle = value; NodesChanged(); }
		}

		/// <summary>Which lines join the nodes.</summary>
		[Category("Appearance"), DefaultValue(LineVisibility.LinesAtRoot)]
		public LineVisibility LineVisibility
		{
			get { return lineVisibility; }
			set { lineVisibility = value; Invalidate(); }
		}

		/// <summary>Hides the selection while the tree has no focus.</summary>
		[Category("Behavior"), DefaultValue(true)]
		public bool HideSelection
		{
			get { return hideSelection; }
			set { hideSelection = value; Invalidate(); }
		}

		/// <summary>The images of the nodes.</summary>
		[Category("Appearance"), DefaultValue(null)]
		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; NodesChanged(); }
		}

		/// <summary>Lets the user drag nodes that can be dragged; dropping needs AllowDrop.</summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool AllowDrag
		{
			get { return allowDrag; }
			set { allowDrag = value; }
		}

		/// <summary>Shows an arrow at the right end of each group band.</summary>
		[Category("Groups"), DefaultValue(false)]
		public bool GroupArrow
		{
			get { return groupArrow; }
			set { groupArrow = value; Invalidate(); }
		}

		/// <summary>Collapses the other groups when the user opens one.</summary>
		[Category("Groups"), DefaultValue(false)]
		public bool GroupAutoCollapse
		{
			get { return groupAutoCollapse; }
			set { groupAutoCollapse = value; }
		}

		/// <summary>Draws the group band under the mouse in its hot look.</summary>
		[Category("Groups"), DefaultValue(false)]
		public bool GroupHotTracking
		{
			get { return groupHotTracking; }
			set { groupHotTracking = value; Invalidate(); }
		}

		/// <summary>Shows the expand box on group bands.</summary>
		[Category("Groups"), DefaultValue(true)]
		public bool GroupImageBox
		{
			get { return groupImageBox; }
			set { groupImageBox = value; Invalidate(); }
		}

		/// <summary>Puts a group's expand box in the column of its child nodes' boxes; else at
		/// the band's right end.</summary>
		[Category("Groups"), DefaultValue(false)]
		public bool GroupImageBoxColumn
		{
			get { return groupImageBoxColumn; }
			set { groupImageBoxColumn = value; Invalidate(); }
		}

		/// <summary>The font of group bands; null takes the tree's font.</summary>
		[Category("Groups"), DefaultValue(null)]
		public Font GroupFont
		{
			get { return groupFont; }
			set { groupFont = value; NodesChanged(); }
		}

		/// <summary>The font of the hot group band; null takes <see cref="GroupFont"/>.</summary>
		[Category("Groups"), DefaultValue(null)]
		public Font GroupHotFont
		{
			get { return groupHotFont; }
			set { groupHotFont = value; NodesChanged(); }
		}

		/// <summary>The font of the selected group band; null takes <see cref="GroupFont"/>.</summary>
		[Category("Groups"), DefaultValue(null)]
		public Font GroupSelectedFont
		{
			get { return groupSelectedFont; }
			set { groupSelectedFont = value; NodesChanged(); }
		}

		/// <summary>The brush of group bands; null paints them in the look of ControlStyle.</summary>
		[Category("Groups")]
		public BrushEx GroupNodesBackBrush
		{
			get { return groupNodesBackBrush; }
			set { groupNodesBackBrush = value; Invalidate(); }
		}

		/// <summary>The frame of group bands; Empty draws the frame of ControlStyle.</summary>
		[Category("Groups")]
		public Color GroupNodesBorderColor
		{
			get { return groupNodesBorderColor; }
			set { groupNodesBorderColor = value; Invalidate(); }
		}

		/// <summary>How the text of group bands is smoothed.</summary>
		[Category("Groups"), DefaultValue(TextRenderingHint.SystemDefault)]
		public TextRenderingHint GroupTextRenderingHint
		{
			get { return groupTextRenderingHint; }
			set { groupTextRenderingHint = value; Invalidate(); }
		}

		/// <summary>Gives the tree one of the ready-made looks: ControlStyle, frame, lines,
		/// group band colors and arrows.</summary>
		public void ApplyStyle(TreeStyle style)
		{
			// Every style starts from the same base, so each case lists only what it changes.
			// Fields are written directly, and one NodesChanged at the end applies everything.
			controlStyle = ControlStyle.Normal;
			border3DStyle = Border3DStyle.Flat;
			lineVisibility = LineVisibility.LinesAtRoot;
			// Only Default sets a band brush and border color; the other styles leave null and
			// Empty, so their bands take the look of ControlStyle.
			groupNodesBackBrush = null;
			groupNodesBorderColor = Color.Empty;
			groupArrow = false;
			switch (style)
			{
				case TreeStyle.Default:
					border3DStyle = Border3DStyle.Sunken;
					flatBorderColor = SystemColors.ControlDark;
					groupNodesBackBrush = new BrushEx(SystemColors.Control);
					groupNodesBorderColor = SystemColors.ControlDarkDark;
					break;
				case TreeStyle.Themed:
					controlStyle = ControlStyle.WinXP;
					flatBorderColor = Color.FromArgb(127, 157, 185);
					lineVisibility = LineVisibility.Lines;
					groupArrow = true;
					break;
				case TreeStyle.Office2003:
					controlStyle = ControlStyle.Office2003;
					flatBorderColor = Color.FromArgb(59, 97, 156);
					break;
				case TreeStyle.Navigator:
					controlStyle = ControlStyle.BlueBarNoTheme;
					flatBorderColor = Color.FromArgb(0, 45, 150);
					lineVisibility = LineVisibility.None;
					groupArrow = true;
					break;
				case TreeStyle.Explorer:
					controlStyle = ControlStyle.Vista;
					flatBorderColor = Color.FromArgb(112, 112, 112);
					lineVisibility = LineVisibility.None;
					break;
			}
			NodesChanged();
		}
		#endregion

		#region Layout and information
		/// <summary>The counts of the tree's rows.</summary>
		public class PlusTreeViewInformation
		{
			private int visibleNodeCount;
			private int totalNodeCount;
			private int totalRootNodes;

			internal PlusTreeViewInformation(int visibleNodeCount, int totalNodeCount, int totalRootNodes)
			{
				this.visibleNodeCount = visibleNodeCount;
				this.totalNodeCount = totalNodeCount;
				this.totalRootNodes = totalRootNodes;
			}

			/// <summary>The rows inside the window at its scroll position.</summary>
			public int VisibleNodeCount
			{
				get { return visibleNodeCount; }
			}

			/// <summary>The rows the tree paints when scrolled: the nodes whose parents are all expanded.</summary>
			public int TotalNodeCount
			{
				get { return totalNodeCount; }
			}

			/// <summary>The top-level nodes.</summary>
			public int TotalRootNodes
			{
				get { return totalRootNodes; }
			}
		}

		/// <summary>The counts of the rows as the tree lays them out now.</summary>
		[Browsable(false)]
		public PlusTreeViewInformation Information
		{
			get
			{
				EnsureLayout();
				// The visible span in content coordinates. Scrolled by 40 with a view 200 high and
				// a border of 2, rows reaching into 40 to 236 count, including partly shown ones.
				int first = -AutoScrollPosition.Y;
				int last = first + ViewSize.Height - 2 * BorderWidth;
				int visible = 0;
				foreach (PlusTreeNode node in rows)
					if (node.top + node.height > first && node.top < last) visible++;
				// The row count comes from the rows list, so children of collapsed nodes are not
				// included.
				return new PlusTreeViewInformation(visible, rows.Count, Nodes.Count);
			}
		}

		/// <summary>Lays the nodes out now; <paramref name="repaint"/> also repaints the tree.</summary>
		public void RefreshLayout(bool repaint)
		{
			layoutDirty = true;
			EnsureLayout();
			if (repaint) Invalidate();
		}

		private int BorderWidth
		{
			get { return ControlStylePaint.GetBorderWidth(border3DStyle, 0); }
		}

		private bool IsGroup(PlusTreeNode node)
		{
			// Only top-level nodes, and only in the Tile view, are group bands.
			return viewStyle == TreeViewStyle.Tile && node.level == 0;
		}

		private int TopLevel
		{
			// In the Tile view the groups sit outside the indentation, so their children at level
			// 1 start in the first column.
			get { return viewStyle == TreeViewStyle.Tile ? 1 : 0; }
		}

		private Font NodeGroupFont(PlusTreeNode node)
		{
			Font font = groupFont != null ? groupFont : Font;
			// The selected font wins over the hot font when a group is both.
			if (node == selectedNode && groupSelectedFont != null) return groupSelectedFont;
			if (node == hotNode && groupHotTracking && groupHotFont != null) return groupHotFont;
			return font;
		}

		private int RowHeight
		{
			// Four pixels above the tallest of font, check box and image: a 13-pixel font with
			// 16-pixel images gives 20.
			get { return Math.Max(Math.Max(Font.Height, GlyphSize), imageList == null ? 0 : imageList.ImageSize.Height) + 4; }
		}

		private int GroupHeight
		{
			get
			{
				int height = (groupFont != null ? groupFont : Font).Height;
				if (groupHotFont != null) height = Math.Max(height, groupHotFont.Height);
				if (groupSelectedFont != null) height = Math.Max(height, groupSelectedFont.Height);
				// Measured with the largest of the three group fonts, so a band keeps its height
				// when its font switches for hot or selected, and it is never lower than a normal
				// row. A 13-pixel font gives 23 unless RowHeight is larger.
				return Math.Max(height + 10, RowHeight);
			}
		}

		private void EnsureLayout()
		{
			if (!layoutDirty) return;
			layoutDirty = false;
			rows.Clear();
			int y = 0;
			// Starts with the root's children at level 0. The root itself keeps level -1, which
			// ends the ancestor walk in PaintLines.
			AddRows(rootNode, 0, ref y);
			// The scroll height adds the frame on both sides; a width of 0 asks for no horizontal
			// scrolling.
			AutoScrollMinSize = new Size(0, y + 2 * BorderWidth);
		}

		private void AddRows(PlusTreeNode parent, int level, ref int y)
		{
			for (int i = 0; i < parent.Nodes.Count; i++)
			{
				PlusTreeNode node = parent.Nodes[i];
				node.level = level;
				// lastChild decides whether PaintLines continues a vertical line below this row
				// and its children.
				node.lastChild = i == parent.Nodes.Count - 1;
				node.top = y;
				node.height = IsGroup(node) ? GroupHeight : RowHeight;
				y += node.height;
				rows.Add(node);
				// Depth-first, so children follow their parent directly. Nodes under a collapsed
				// node keep the level and top from an earlier pass.
				if (node.Expanded) AddRows(node, level + 1, ref y);
			}
		}

		private Size ViewSize
		{
			get { return PlusListBox.GetViewSize(this); }
		}

		private Rectangle RowRectangle(PlusTreeNode node)
		{
			int border = BorderWidth;
			// AutoScrollPosition.Y is zero or negative: a node at top 40, in a tree scrolled by 25
			// with a border of 2, lands at y 17.
			return new Rectangle(border, node.top + AutoScrollPosition.Y + border, ViewSize.Width - 2 * border, node.height);
		}

		/// <summary>The x of the node's expander column, from the row's left edge.</summary>
		private int IndentOf(PlusTreeNode node)
		{
			// In the Standard view a level 2 node starts at 38; in the Tile view a level 1 node
			// starts at 0.
			return (node.level - TopLevel) * Indent;
		}

		/// <summary>The node in the row at <paramref name="y"/>, in client coordinates.</summary>
		private PlusTreeNode GetNodeAt(int y)
		{
			EnsureLayout();
			// The inverse of RowRectangle: y 17 with the same scroll and border gives 40, inside
			// the node at top 40. Rows are searched one by one in order.
			int top = y - AutoScrollPosition.Y - BorderWidth;
			foreach (PlusTreeNode node in rows)
				if (top >= node.top && top < node.top + node.height) return node;
			return null;
		}

		/// <summary>Where the parts of a row stand.</summary>
		private struct RowParts
		{
			public Rectangle Expander;
			public Rectangle Check;
			public Rectangle Image;
			public Rectangle Arrow;
			public int TextLeft;
			public int Right;
		}

		private RowParts GetParts(PlusTreeNode node, Rectangle row)
		{
			// Parts a row lacks keep an empty rectangle, which contains no point, so mouse tests
			// on them fail and painting skips them.
			RowParts parts = new RowParts();
			int x;
			parts.Right = row.Right - 4;
			if (IsGroup(node))
			{
				x = row.X + 4;
				if (groupArrow)
				{
					// Group parts are placed from the right: the arrow takes 14 pixels plus a
					// 2-pixel gap, then comes the expander, and each moves Right to the left.
					parts.Arrow = new Rectangle(parts.Right - 14, row.Y, 14, row.Height);
					parts.Right -= 16;
				}
				if (groupImageBox && groupImageBoxColumn)
				{
					// In the column form, the expander sits where a level 1 child's expander
					// would, and the text follows it.
					parts.Expander = new Rectangle(row.X, row.Y, Indent, row.Height);
					x = row.X + Indent;
				}
				else if (groupImageBox)
				{
					parts.Expander = new Rectangle(parts.Right - Indent, row.Y, Indent, row.Height);
					parts.Right -= Indent;
				}
			}
			else
			{
				x = row.X + IndentOf(node);
				parts.Expander = new Rectangle(x, row.Y, Indent, row.Height);
				x += Indent;
			}
			if (node.ShowCheckBox)
			{
				// One pixel in from the column and centered vertically, with 3 pixels after it.
				parts.Check = new Rectangle(x + 1, row.Y + (row.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
				x += GlyphSize + 3;
			}
			// An index outside the list shows no image and reserves no space.
			if (imageList != null && node.ImageIndex >= 0 && node.ImageIndex < imageList.Images.Count)
			{
				Size size = imageList.ImageSize;
				parts.Image = new Rectangle(x, row.Y + (row.Height - size.Height) / 2, size.Width, size.Height);
				x += size.Width + 3;
			}
			parts.TextLeft = x;
			return parts;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			NodesChanged();
		}
		#endregion

		#region Mouse and keyboard
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			PlusTreeNode node = GetNodeAt(e.Y);
			pressedNode = node;
			pressedPoint = new Point(e.X, e.Y);
			// pressedNode is recorded for every button, but only the left button acts.
			if (node == null || e.Button != MouseButtons.Left) return;
			RowParts parts = GetParts(node, RowRectangle(node));
			// Any left click on a group band selects and toggles it. On other rows the expander
			// toggles only nodes with children, and a click on neither expander nor check box
			// selects the row.
			if (IsGroup(node))
			{
				Select(node, true);
				Toggle(node);
			}
			else if (node.HasNodes && parts.Expander.Contains(pressedPoint))
				Toggle(node);
			else if (parts.Check.Contains(pressedPoint))
				node.Checked = !node.Checked;
			else
				Select(node, true);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			PlusTreeNode node = GetNodeAt(e.Y);
			// Only group bands become hot.
			SetHotNode(node != null && IsGroup(node) ? node : null);
			if (e.Button != MouseButtons.Left || pressedNode == null || !allowDrag || !pressedNode.CanBeDragged) return;
			Size drag = SystemInformation.DragSize;
			// The drag starts once the mouse leaves a box of the system drag size centered on the
			// press: with a size of 4 by 4, moving 3 pixels either way starts it.
			if (Math.Abs(e.X - pressedPoint.X) <= drag.Width / 2 && Math.Abs(e.Y - pressedPoint.Y) <= drag.Height / 2) return;
			PlusTreeNode dragged = pressedNode;
			// Cleared before DoDragDrop, which runs until the drop ends, so this press cannot
			// start a second drag.
			pressedNode = null;
			// DraggedNode reads the node back by its type.
			DoDragDrop(new DataObject(dragged), DragDropEffects.Move);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			pressedNode = null;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetHotNode(null);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			// The event has no coordinates, so the current mouse position is used. Groups are left
			// out, since the press has already toggled them.
			PlusTreeNode node = GetNodeAt(PointToClient(Control.MousePosition).Y);
			if (node != null && !IsGroup(node) && node.HasNodes) Toggle(node);
		}

		private void SetHotNode(PlusTreeNode node)
		{
			if (node == hotNode) return;
			hotNode = node;
			// Hot tracking is the only thing that changes a band's font and look, so without it
			// nothing is redrawn.
			if (groupHotTracking) NodesChanged();
		}

		/// <summary>Expands or collapses a node as the user asks; opening a group may close the others.</summary>
		private void Toggle(PlusTreeNode node)
		{
			// The others close only when a group opens, all at once and without their load delay.
			// The chosen group then opens through Expanded, which may wait for LoadDelay.
			if (!node.Expanded && groupAutoCollapse && IsGroup(node))
				foreach (PlusTreeNode other in Nodes)
					other.SetExpanded(false);
			node.Expanded = !node.Expanded;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			if (key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right) return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			EnsureLayout();
			// -1 when nothing is selected or the selection sits under a collapsed node. Down then
			// goes to the first row, and Up does nothing.
			int index = rows.IndexOf(selectedNode);
			PlusTreeNode node = null;
			switch (e.KeyCode)
			{
				case Keys.Up:
					if (index > 0) node = (PlusTreeNode)rows[index - 1];
					break;
				case Keys.Down:
					if (index < rows.Count - 1) node = (PlusTreeNode)rows[index + 1];
					break;
				case Keys.Left:
					// Left collapses an open node first. Only a collapsed or childless node moves
					// to its parent; a top-level node's Parent is null, so it stays.
					if (selectedNode != null && selectedNode.Expanded && selectedNode.HasNodes) Toggle(selectedNode);
					else if (selectedNode != null) node = selectedNode.Parent;
					break;
				case Keys.Right:
					// Right only expands; it never moves to a child.
					if (selectedNode != null && !selectedNode.Expanded && selectedNode.HasNodes) Toggle(selectedNode);
					break;
				case Keys.Space:
					if (selectedNode != null && selectedNode.ShowCheckBox) selectedNode.Checked = !selectedNode.Checked;
					break;
				default:
					return;
			}
			e.Handled = true;
			// Collapsing, expanding or checking changes no selection and needs no scrolling.
			if (node == null) return;
			Select(node, true);
			Rectangle row = RowRectangle(node);
			Point scroll = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			// A row above the frame scrolls so its top becomes the first line. A row below scrolls
			// so its bottom meets the frame: for a node at top 300, height 20, view 200 and border
			// 2, the new position is 300 + 20 - 200 + 4 = 124.
			if (row.Top < BorderWidth) AutoScrollPosition = new Point(scroll.X, node.top);
			else if (row.Bottom > ViewSize.Height - BorderWidth) AutoScrollPosition = new Point(scroll.X, node.top + node.height - ViewSize.Height + 2 * BorderWidth);
		}
		#endregion

		#region Drag and drop
		/// <summary>A node may be dropped on any node of this tree but itself and the nodes
		/// beneath it; dropped on no node, it becomes the last top-level node.</summary>
		private bool CanDrop(PlusTreeNode node, PlusTreeNode target)
		{
			if (node == null || node.TreeView != this) return false;
			// A node from another tree is refused first. A node also may not go onto itself or
			// into its own subtree, which would make a cycle.
			return target == null || (target != node && !target.IsDescendantOf(node));
		}

		private PlusTreeNode DraggedNode(DragEventArgs e)
		{
			return e.Data.GetData(typeof(PlusTreeNode)) as PlusTreeNode;
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			// Drag event coordinates are in screen space.
			PlusTreeNode target = GetNodeAt(PointToClient(new Point(e.X, e.Y)).Y);
			bool allowed = CanDrop(DraggedNode(e), target);
			e.Effect = allowed ? DragDropEffects.Move : DragDropEffects.None;
			if (!allowed) target = null;
			// Repaints only when the outlined row changes, since DragOver repeats while the mouse
			// moves.
			if (target == dropTarget) return;
			dropTarget = target;
			Invalidate();
		}

		protected override void OnDragLeave(EventArgs e)
		{
			base.OnDragLeave(e);
			dropTarget = null;
			Invalidate();
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			dropTarget = null;
			PlusTreeNode node = DraggedNode(e);
			PlusTreeNode target = GetNodeAt(PointToClient(new Point(e.X, e.Y)).Y);
			// Checked again, since the data or the position may differ from the last DragOver.
			if (!CanDrop(node, target)) return;
			(target == null ? rootNode : target).Nodes.Add(node);
			// Adding moves the node, because the collection first takes it out of its old parent.
			// The new parent then opens at once, skipping its load delay.
			if (target != null) target.SetExpanded(true);
			// Selected as by the program, so the events are raised only if the node was not
			// already selected.
			Select(node, false);
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			EnsureLayout();
			paintedScroll = PlusListBox.RepaintAfterScroll(this, paintedScroll);
			Graphics g = e.Graphics;
			int border = BorderWidth;
			// Rows are clipped to the inside of the frame, so a row scrolled half out does not
			// draw over it.
			g.SetClip(new Rectangle(border, border, ViewSize.Width - 2 * border, ViewSize.Height - 2 * border), CombineMode.Intersect);
			foreach (PlusTreeNode node in rows)
			{
				Rectangle row = RowRectangle(node);
				// Rows outside the area being repainted are skipped, but every row is still
				// visited.
				if (!row.IntersectsWith(e.ClipRectangle)) continue;
				if (IsGroup(node)) PaintGroup(g, node, row);
				else PaintNode(g, node, row);
				if (node == dropTarget) ControlStylePaint.DrawBorder(g, row, Border3DStyle.Flat, SystemColors.Highlight, 1);
			}
			g.ResetClip();
			// The frame is drawn after the clip is lifted, over the whole view.
			ControlStylePaint.DrawBorder(g, new Rectangle(Point.Empty, ViewSize), border3DStyle, flatBorderColor, 0);
			base.OnPaint(e);
		}

		private void PaintGroup(Graphics g, PlusTreeNode node, Rectangle row)
		{
			// One pixel shorter than the row, which leaves a line between stacked bands.
			Rectangle band = new Rectangle(row.X, row.Y, row.Width, row.Height - 1);
			// A selected group looks pressed whether or not the tree has the focus.
			ControlState state = node == selectedNode ? ControlState.Pressed : node == hotNode && groupHotTracking ? ControlState.Hot : ControlState.Normal;
			if (groupNodesBackBrush != null)
				g.FillRectangle(groupNodesBackBrush.GetBrush(band), band);
			else
				ControlStylePaint.FillBackground(g, band, controlStyle, state, SystemColors.Control);
			if (groupNodesBorderColor.IsEmpty)
				ControlStylePaint.DrawFrame(g, band, controlStyle, state);
			else
				ControlStylePaint.DrawBorder(g, band, Border3DStyle.Flat, groupNodesBorderColor, 1);

			// With a custom brush the text keeps ForeColor; otherwise it takes the style's color
			// for the state.
			Color fore = groupNodesBackBrush != null ? ForeColor : ControlStylePaint.GetForeColor(controlStyle, state, ForeColor);
			RowParts parts = GetParts(node, band);
			if (node.HasNodes && !parts.Expander.IsEmpty) PaintExpander(g, node, parts.Expander);
			// The arrow points up while the group is open and down while it is closed.
			if (!parts.Arrow.IsEmpty) ControlStylePaint.DrawArrow(g, parts.Arrow, node.Expanded ? ArrowDirection.Up : ArrowDirection.Down, fore);
			TextRenderingHint hint = g.TextRenderingHint;
			g.TextRenderingHint = groupTextRenderingHint;
			PaintContent(g, node, band, parts, NodeGroupFont(node), fore);
			// The earlier hint is restored, so normal rows keep their own text rendering.
			g.TextRenderingHint = hint;
		}

		private void PaintNode(Graphics g, PlusTreeNode node, Rectangle row)
		{
			RowParts parts = GetParts(node, row);
			PaintLines(g, node, row);
			if (node.HasNodes) PaintExpander(g, node, parts.Expander);
			Color fore = ForeColor;
			if (node == selectedNode && (Focused || !hideSelection))
			{
				// The highlight covers the text plus 2 pixels on each side, cut off at the right
				// end of the row's text room.
				int width = (int)g.MeasureString(node.Text, Font).Width + 4;
				Rectangle text = new Rectangle(parts.TextLeft - 2, row.Y + 1, Math.Min(width, parts.Right - parts.TextLeft + 2), row.Height - 2);
				if (controlStyle == ControlStyle.Normal)
				{
					g.FillRectangle(SystemBrushes.Highlight, text);
					fore = SystemColors.HighlightText;
				}
				else
				{
					ControlStylePaint.FillBackground(g, text, controlStyle, ControlState.Pressed, SystemColors.Highlight);
					ControlStylePaint.DrawFrame(g, text, controlStyle, ControlState.Pressed);
					fore = ControlStylePaint.GetForeColor(controlStyle, ControlState.Pressed, ForeColor);
				}
			}
			PaintContent(g, node, row, parts, Font, fore);
		}

		/// <summary>Check box, image, text and flag of a row.</summary>
		private void PaintContent(Graphics g, PlusTreeNode node, Rectangle row, RowParts parts, Font font, Color fore)
		{
			if (!parts.Check.IsEmpty)
			{
				// Check boxes use Standard when ControlStyle is Normal.
				ControlStyle style = controlStyle == ControlStyle.Normal ? ControlStyle.Standard : controlStyle;
				ControlStylePaint.DrawCheckBox(g, parts.Check, style, ControlState.Normal, node.Checked ? CheckState.Checked : CheckState.Unchecked);
			}
			if (!parts.Image.IsEmpty)
				imageList.Draw(g, parts.Image.X, parts.Image.Y, node.ImageIndex);
			int right = parts.Right;
			if (node.FlagStyle != FlagStyle.None)
			{
				// The flag takes 14 pixels at the right, a 12-pixel square with a pixel of space
				// on each side, and the text ends before it.
				right -= 14;
				PaintFlag(g, node, new Rectangle(right + 1, row.Y + (row.Height - 12) / 2, 12, 12));
			}
			using (SolidBrush brush = new SolidBrush(fore))
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
			{
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				// Text that does not fit ends in an ellipsis; a negative width becomes zero.
				g.DrawString(node.Text, font, brush, new RectangleF(parts.TextLeft, row.Y, Math.Max(0, right - parts.TextLeft), row.Height), format);
			}
		}

		private void PaintExpander(Graphics g, PlusTreeNode node, Rectangle column)
		{
			// A 9-pixel box centered in the expander column.
			Rectangle box = new Rectangle(column.X + (column.Width - 9) / 2, column.Y + (column.Height - 9) / 2, 9, 9);
			if (controlStyle == ControlStyle.Vista)
			{
				// Vista shows an arrow instead of the box, pointing right when closed and down
				// when open.
				ControlStylePaint.DrawArrow(g, Rectangle.Inflate(box, 2, 2), node.Expanded ? ArrowDirection.Down : ArrowDirection.Right, SystemColors.ControlDarkDark);
				return;
			}
			g.FillRectangle(SystemBrushes.Window, box);
			g.DrawRectangle(SystemPens.ControlDark, box.X, box.Y, box.Width - 1, box.Height - 1);
			// The center of the 9-pixel box. The minus reaches 2 pixels to each side, and the
			// vertical bar makes it a plus while closed.
			int cx = box.X + 4, cy = box.Y + 4;
			g.DrawLine(SystemPens.ControlText, cx - 2, cy, cx + 2, cy);
			if (!node.Expanded) g.DrawLine(SystemPens.ControlText, cx, cy - 2, cx, cy + 2);
		}

		private void PaintLines(Graphics g, PlusTreeNode node, Rectangle row)
		{
			if (lineVisibility == LineVisibility.None) return;
			int topLevel = TopLevel;
			bool rootLines = lineVisibility == LineVisibility.LinesAtRoot;
			using (Pen pen = new Pen(SystemColors.ControlDark))
			{
				pen.DashStyle = DashStyle.Dot;
				// cx is the middle of the node's own expander column.
				int cx = row.X + IndentOf(node) + Indent / 2;
				int cy = row.Y + row.Height / 2;
				// With plain Lines, top-level nodes get no connector of their own.
				if (node.level > topLevel || rootLines)
				{
					g.DrawLine(pen, cx, cy, cx + Indent / 2, cy);
					// Only the very first row has no line coming from above.
					bool first = node.level == topLevel && rows[0] == node;
					if (!first) g.DrawLine(pen, cx, row.Top, cx, cy);
					if (!node.lastChild) g.DrawLine(pen, cx, cy, cx, row.Bottom);
				}
				// For each ancestor with a sibling still to come, a vertical line runs through
				// this row in that ancestor's column. The walk stops at groups and at the root,
				// whose levels are below topLevel.
				for (PlusTreeNode above = node.parent; above != null && above.level >= topLevel; above = above.parent)
				{
					if (above.lastChild || (above.level == topLevel && !rootLines)) continue;
					int x = row.X + IndentOf(above) + Indent / 2;
					g.DrawLine(pen, x, row.Top, x, row.Bottom);
				}
			}
		}

		private static void PaintFlag(Graphics g, PlusTreeNode node, Rectangle r)
		{
			// The style's value minus one is split into pairs: the quotient picks the shape, and
			// an odd remainder draws it as an outline. A value of 3 gives shape 1 filled; 4 gives
			// shape 1 outlined.
			int shape = ((int)node.FlagStyle - 1) / 2;
			bool outline = ((int)node.FlagStyle - 1) % 2 == 1;
			int x = r.X, y = r.Y, w = r.Width, h = r.Height;
			using (GraphicsPath path = new GraphicsPath())
			{
				switch (shape)
				{
					case 0:
						path.AddPolygon(new Point[] {new Point(x, y), new Point(x + w, y + h / 4), new Point(x + 2, y + h / 2), new Point(x + 2, y + h), new Point(x, y + h)});
						break;
					case 1:
						path.AddRectangle(new Rectangle(x + 1, y + 1, w - 2, h - 2));
						break;
					case 2:
						path.AddEllipse(x, y, w - 1, h - 1);
						break;
					case 3:
						path.AddPolygon(new Point[] {new Point(x + w / 2, y), new Point(x + w - 1, y + h - 1), new Point(x, y + h - 1)});
						break;
					case 4:
						path.AddPolygon(new Point[] {new Point(x + w / 2, y), new Point(x + w - 1, y + h / 2), new Point(x + w / 2, y + h - 1), new Point(x, y + h / 2)});
						break;
					case 5:
						path.AddPolygon(new Point[] {new Point(x, y + h / 3), new Point(x + w / 2, y + h / 3), new Point(x + w / 2, y), new Point(x + w - 1, y + h / 2),
							new Point(x + w / 2, y + h - 1), new Point(x + w / 2, y + 2 * h / 3), new Point(x, y + 2 * h / 3)});
						break;
					default:
						PointF[] star = new PointF[10];
						for (int i = 0; i < 10; i++)
						{
							double angle = Math.PI * (i / 5.0 - 0.5);
							// Ten points alternate between an outer radius of half the width and
							// an inner radius of a fifth, starting straight up, which gives a star
							// with five points.
							float radius = i % 2 == 0 ? w / 2f : w / 5f;
							star[i] = new PointF(x + w / 2f + radius * (float)Math.Cos(angle), y + h / 2f + radius * (float)Math.Sin(angle));
						}
						path.AddPolygon(star);
						break;
				}
				SmoothingMode mode = g.SmoothingMode;
				// Anti-aliasing is set only for the flag and restored afterwards.
				g.SmoothingMode = SmoothingMode.AntiAlias;
				if (outline)
					using (Pen pen = new Pen(node.FlagColor, 1.5f))
						g.DrawPath(pen, path);
				else
					using (SolidBrush brush = new SolidBrush(node.FlagColor))
						g.FillPath(brush, path);
				g.SmoothingMode = mode;
			}
		}
		#endregion
	}
}
