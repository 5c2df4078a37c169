/*
 * Tests the tree view demo form. Its buttons add, delete, clear, randomise, collapse and decorate
 * nodes, and its lblInfo labels report counts. xUnit makes a new instance for each test, so every
 * test gets a freshly shown form in the constructor, and Dispose closes it. The helpers find
 * designer fields by name, work out row positions from the node layout, and send clicks, drops and
 * snapshots to the tree. The tests check both the demo's buttons and the tree's counting, hit
 * testing and drag-drop rules.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;

namespace Pelmero.Tests.Demos
{
	public class PlusTreeViewDemoTests : IDisposable
	{
		/// <summary>
		/// Created when the instance is made, and so once per test.
		/// </summary>
		private Form form = new global::PlusTreeViewDemo.Form1();
		private PlusTreeView tree;

		public PlusTreeViewDemoTests()
		{
			form.Show();
			Application.DoEvents();
			tree = Field<PlusTreeView>("plusTreeView1");
		}

		public void Dispose()
		{
			form.Dispose();
		}

		#region Helpers
		private T Field<T>(string name)
		{
			return DemoDriver.Field<T>(form, name);
		}

		/// <summary>
		/// Finds the designer field plusTreeNodeN of the demo form, so node numbers refer to the
		/// designed tree.
		/// </summary>
		private PlusTreeNode Node(int number)
		{
			return Field<PlusTreeNode>("plusTreeNode" + number);
		}

		/// <summary>
		/// Clicks the named button, then processes the messages it queued before the labels and
		/// tree are read.
		/// </summary>
		private void Press(string button)
		{
			Field<Button>(button).PerformClick();
			Application.DoEvents();
		}

		private string Info(int label)
		{
			return Field<Label>("lblInfo" + label).Text;
		}

		/// <summary>The y in the tree's client area of the middle of a node's row.</summary>
		private int RowMiddle(PlusTreeNode node)
		{
			// Lays the nodes out again first, so that top and height are current.
			tree.RefreshLayout(false);
			// AutoScrollPosition.Y is zero or negative, so adding it moves a node's layout
			// position to where it shows after scrolling.
			return node.top + tree.AutoScrollPosition.Y + 1 + node.height / 2;
		}

		private void Click(int x, int y)
		{
			DemoDriver.Click(tree, x, y);
		}

		private void Drop(PlusTreeNode node, PlusTreeNode target)
		{
			// The drop point is 60 pixels into the target's row, and it is turned into screen
			// coordinates because DragEventArgs carries screen positions.
			Point screen = tree.PointToScreen(new Point(60, RowMiddle(target)));
			// The dragged node is the data, and Move is both allowed and the effect. OnDragDrop is
			// raised directly, with no drag enter or over before it.
			DragEventArgs e = new DragEventArgs(new DataObject(node), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
			DemoDriver.Raise(tree, "OnDragDrop", e);
		}

		private static int Depth(PlusTreeNode node)
		{
			int depth = 0;
			// Counts the parents above the node. A child of the tree's RootNode has depth 1.
			for (PlusTreeNode parent = node.Parent; parent != null; parent = parent.Parent) depth++;
			return depth;
		}

		private static void Walk(PlusTreeNode node, Action<PlusTreeNode> action)
		{
			// Visits every descendant of the node, parents before their children, but not the node
			// itself.
			foreach (PlusTreeNode child in node.Nodes)
			{
				action(child);
				Walk(child, action);
			}
		}

		private Bitmap Snapshot()
		{
			return DemoDriver.Snapshot(tree);
		}
		#endregion

		#region Jobs
		[Fact]
		public void TheStartSelectsTheNodeChosenDuringInitialisationAndCountsTheTree()
		{
			// The demo selects node 11 at start. The tree holds 29 nodes under a single root, all
			// of them expanded.
			Assert.Same(Node(11), tree.SelectedNode);
			Assert.Equal("Total Nodes = 29", Info(1));
			Assert.Equal("Total Root Nodes = 1", Info(3));
			Assert.Equal("Total Paintable Nodes = 29", Info(4));
		}

		[Fact]
		public void AddRootAppendsATopLevelNode()
		{
			Press("butAddRoot");
			Assert.Equal(2, tree.Nodes.Count);
			Assert.Equal("NewNode", tree.Nodes[1].Text);
			Assert.Equal("Total Root Nodes = 2", Info(3));
			Assert.Equal("Total Nodes = 30", Info(1));
		}

		[Fact]
		public void AddNodeAddsAChildToTheSelectedNode()
		{
			Press("butAddNode");
			Assert.Equal(2, Node(11).Nodes.Count);
			Assert.Equal("NewNode", Node(11).Nodes[1].Text);
			Assert.Equal("Total Nodes = 30", Info(1));
		}

		[Fact]
		public void DeleteNodeRemovesTheSelectedSubtreeAndDisablesTheButtons()
		{
			tree.SelectedNode = Node(8);
			Press("butDeleteNode");
			Assert.Null(Node(8).TreeView);
			// The count drops from 29 to 15, so node 8 and its descendants are 14 nodes. With
			// nothing selected, the buttons that act on a selection are disabled.
			Assert.Equal("Total Nodes = 15", Info(1));
			Assert.Null(tree.SelectedNode);
			Assert.False(Field<Button>("butAddNode").Enabled);
			Assert.False(Field<Button>("butDeleteNode").Enabled);
		}

		[Fact]
		public void ClearEmptiesTheTreeAndDropsTheSelectionBeneath()
		{
			Press("butClear");
			Assert.Equal("Total Nodes = 0", Info(1));
			Assert.Equal("Total Paintable Nodes = 0", Info(4));
			Assert.Null(tree.SelectedNode);
			Assert.False(Field<Button>("butDeleteNode").Enabled);
		}

		[Fact]
		public void RandomAddsNamedNodesAtMostThreeLevelsDownOrAsRootsOfAnEmptyTree()
		{
			Press("butRandom100");
			// 29 + 100 = 129. Every node whose text starts with "Random_" lies one to three levels
			// below the root.
			Assert.Equal("Total Nodes = 129", Info(1));
			int added = 0;
			Walk(tree.RootNode, delegate(PlusTreeNode node)
			{
				if (!node.Text.StartsWith("Random_")) return;
				added++;
				Assert.InRange(Depth(node), 1, 3);
			});
			Assert.Equal(100, added);

			Press("butClear");
			Press("butRandom100");
			// On an empty tree all 100 go in as roots, and the first root is named Random_100.
			Assert.Equal(100, tree.Nodes.Count);
			Assert.Equal("Random_100", tree.Nodes[0].Text);
		}

		[Fact]
		public void CollapseAllAndExpandAllChangeThePaintableRows()
		{
			Press("butCollapseAll");
			// With everything collapsed only the single root row is counted.
			Assert.Equal("Total Paintable Nodes = 1", Info(4));
			Assert.Equal("Total Visible Nodes = 1", Info(2));
			Assert.False(Node(17).Expanded);
			Press("butExpandAll");
			Assert.Equal("Total Paintable Nodes = 29", Info(4));
			Assert.True(Node(17).Expanded);
		}

		[Fact]
		public void RandomFlagsMarkEveryNodeAndRemoveFlagsClearsThem()
		{
			// The usable width leaves out the vertical scroll bar when it shows. The flag strip is
			// a 24 by 8 box ending 6 pixels short of that width, centred on node 2's row.
			int view = tree.ClientSize.Width - (tree.VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0);
			Rectangle flagStrip = new Rectangle(view - 30, RowMiddle(Node(2)) - 4, 24, 8);
			Press("button2");
			Walk(tree.RootNode, delegate(PlusTreeNode node) { Assert.NotEqual(FlagStyle.None, node.FlagStyle); });
			Assert.True(Painted(Snapshot(), flagStrip), "the flag of node 2 is drawn at the row's right end");
			Press("button3");
			Walk(tree.RootNode, delegate(PlusTreeNode node) { Assert.Equal(FlagStyle.None, node.FlagStyle); });
			Assert.False(Painted(Snapshot(), flagStrip));
		}

		[Fact]
		public void AfterAScrollTheScreenShowsTheTreeAsAFreshPaintDoes()
		{
			DemoDriver.ScrollShowsAFreshPaint(tree, 60, 20);
		}

		private static bool Painted(Bitmap bitmap, Rectangle r)
		{
			// True when any pixel in r differs from the window background.
			return DemoDriver.Contains(bitmap.Clone(r, bitmap.PixelFormat), c => c.ToArgb() != SystemColors.Window.ToArgb());
		}

		[Fact]
		public void RandomImagesPickFromTheTenImagesOfTheStripAndRemoveImagesClearsThem()
		{
			// Random image indexes stay within the strip's ten images, 0 to 9, and removing the
			// images sets every index to -1.
			Assert.Equal(10, tree.ImageList.Images.Count);
			Press("button4");
			Walk(tree.RootNode, delegate(PlusTreeNode node) { Assert.InRange(node.ImageIndex, 0, 9); });
			Press("button5");
			Walk(tree.RootNode, delegate(PlusTreeNode node) { Assert.Equal(-1, node.ImageIndex); });
			Assert.True(tree.Visible);
		}

		[Fact]
		public void CheckBoxesAreAddedAndRemovedAndAClickOnOneChecksIt()
		{
			Press("button6");
			Walk(tree.RootNode, delegate(PlusTreeNode node) { Assert.True(node.ShowCheckBox); });
			// At x 27 the click falls on the check box of node 3's row.
			Click(27, RowMiddle(Node(3)));
			Assert.True(Node(3).Checked);
			Press("button7");
			Walk(tree.RootNode, delegate(PlusTreeNode node) { Assert.False(node.ShowCheckBox); });
		}

		[Fact]
		public void TheStyleComboAppliesTheChosenLook()
		{
			ComboBox styles = Field<ComboBox>("cbStyle");
			// A point in the top band, halfway across the tree, is sampled before and after each
			// style change.
			Point band = new Point(tree.ClientSize.Width / 2, 3);
			Color designed = Snapshot().GetPixel(band.X, band.Y);
			styles.SelectedItem = "Office2003";
			Assert.Equal(ControlStyle.Office2003, tree.ControlStyle);
			Assert.NotEqual(designed.ToArgb(), Snapshot().GetPixel(band.X, band.Y).ToArgb());
			styles.SelectedItem = "Default";
			Assert.Equal(ControlStyle.Normal, tree.ControlStyle);
			// The Default entry gives the Normal style, which paints that band in the Control
			// colour.
			Assert.Equal(SystemColors.Control.ToArgb(), Snapshot().GetPixel(band.X, band.Y).ToArgb());
		}
		#endregion

		#region Rules
		[Fact]
		public void VisibleCountsTheRowsInTheWindowAndPaintableTheExpandedRows()
		{
			// Collapsing node 8 hides its 13 descendants: 29 - 13 = 16 rows. All of them fit in
			// the window.
			Node(8).Expanded = false;
			tree.RefreshLayout(true);
			Assert.Equal(16, tree.Information.TotalNodeCount);
			Assert.Equal(16, tree.Information.VisibleNodeCount);
			Assert.Equal(1, tree.Information.TotalRootNodes);

			Node(8).Expanded = true;
			tree.RefreshLayout(true);
			int view = tree.ClientSize.Height - 2;
			// The first row and then every row that shows even in part: the ceiling of (view -
			// first height) / row height, plus 1. For example, a view of 200 with heights 20 and
			// 16 gives 1 + 195 / 16 = 13.
			int fit = 1 + (view - Node(1).height + Node(2).height - 1) / Node(2).height;
			Assert.Equal(29, tree.Information.TotalNodeCount);
			Assert.Equal(Math.Min(29, fit), tree.Information.VisibleNodeCount);
		}

		[Fact]
		public void AClickSelectsANodeForTheGridAndTheBoxesToggleNodesAndGroups()
		{
			Field<CheckBox>("cbSelectNode").Checked = true;
			// With cbSelectNode checked, a click on a row's text selects the node, and the
			// property grid shows it.
			Click(120, RowMiddle(Node(5)));
			Assert.Same(Node(5), tree.SelectedNode);
			Assert.Same(Node(5), Field<PropertyGrid>("propertyGrid1").SelectedObject);

			// At x 10 the click hits node 4's expander. The node collapses and the selection stays
			// on node 5.
			Click(10, RowMiddle(Node(4)));
			Assert.False(Node(4).Expanded);
			Assert.Same(Node(5), tree.SelectedNode);

			// The click on node 1's row collapses it, and the count drops to that one row.
			Click(120, RowMiddle(Node(1)));
			Assert.False(Node(1).Expanded);
			Assert.Equal(1, tree.Information.TotalNodeCount);
		}

		[Fact]
		public void ANodeDropsOnAnyNodeButItselfAndItsSubtree()
		{
			// Node 11 lies inside node 2's subtree, so the drop is refused and node 2 stays under
			// node 1.
			Drop(Node(2), Node(11));
			Assert.Same(Node(1), Node(2).Parent);

			// A valid drop makes the dragged node a child of the target, expands the target and
			// selects the moved node.
			Drop(Node(3), Node(5));
			Assert.Same(Node(5), Node(3).Parent);
			Assert.True(Node(5).Expanded);
			Assert.Same(Node(3), tree.SelectedNode);
		}
		#endregion
	}
}
