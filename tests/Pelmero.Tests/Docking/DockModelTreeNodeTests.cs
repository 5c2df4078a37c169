/*
 * Checks the dock model's split tree as the samples' designer code writes it. SampleTree repeats
 * the nested DockModelTreeNode constructor calls over four tool windows. The first test walks the
 * parents, depths, sizes and contents of the result. The second lays the tree out, serializes it
 * back to CodeDom, renders it as C# and compares it with the designer code after whitespace and
 * namespaces are removed; it then rebuilds nodes through the type converter's InstanceDescriptor.
 * xUnit makes a fresh instance for each test and calls Dispose afterwards, so each test gets its
 * own four tool windows.
 */
extern alias PlusDock;

using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.IO;
using System.Text;
using Microsoft.CSharp;
using PlusDock::Pelmero.Windows.Forms.Docking;
using PlusDock::Pelmero.Windows.Forms.Docking.Design;
using Xunit;

namespace Pelmero.Tests.Docking
{
	/// <summary>The split tree of a dock model as the samples' designer code writes it.</summary>
	public class DockModelTreeNodeTests : IDisposable
	{
		/// <summary>
		/// The four windows are the leaves' contents, and the serializer names them after these
		/// fields through Fields.Name.
		/// </summary>
		private DockPanelToolWindow toolWindow1 = new DockPanelToolWindow();
		private DockPanelToolWindow toolWindow2 = new DockPanelToolWindow();
		private DockPanelToolWindow toolWindow3 = new DockPanelToolWindow();
		private DockPanelToolWindow toolWindow4 = new DockPanelToolWindow();

		public void Dispose()
		{
			toolWindow1.Dispose();
			toolWindow2.Dispose();
			toolWindow3.Dispose();
			toolWindow4.Dispose();
		}

		/// <summary>
		/// The RootNode of 001_DockingRestrictions' InitializeComponent, refreshed as the model's
		/// RootNode setter refreshes it.
		/// </summary>
		private DockModelTreeNode SampleTree()
		{
			// The root is a Vertical 800x406 node split into two Horizontal rows 800 wide, 203 and
			// 200 high. Each row holds two leaves, and each leaf carries a tool window, a Vertical
			// split type and two (true) nodes.
			DockModelTreeNode root = new DockModelTreeNode(new DockModelTreeNode[] {
				new DockModelTreeNode(new DockModelTreeNode[] {
					new DockModelTreeNode(this.toolWindow4, new DockModelTreeNode[] {
						new DockModelTreeNode(true),
						new DockModelTreeNode(true)}
						, DockContainerSplit.Vertical, new Size(300, 203)),
					new DockModelTreeNode(this.toolWindow2, new DockModelTreeNode[] {
						new DockModelTreeNode(true),
						new DockModelTreeNode(true)}
						, DockContainerSplit.Vertical, new Size(497, 203))}
					, DockContainerSplit.Horizontal, new Size(800, 203)),
				new DockModelTreeNode(new DockModelTreeNode[] {
					new DockModelTreeNode(this.toolWindow1, new DockModelTreeNode[] {
						new DockModelTreeNode(true),
						new DockModelTreeNode(true)}
						, DockContainerSplit.Vertical, new Size(344, 200)),
					new DockModelTreeNode(this.toolWindow3, new DockModelTreeNode[] {
						new DockModelTreeNode(true),
						new DockModelTreeNode(true)}
						, DockContainerSplit.Vertical, new Size(453, 200))}
					, DockContainerSplit.Horizontal, new Size(800, 200))}
				, DockContainerSplit.Vertical, new Size(800, 406));
			// The tests read Parent and Depth only after this refresh.
			root.RefreshTree();
			return root;
		}

		[Fact]
		public void TheDesignerCodeBuildsTheSplitTree()
		{
			DockModelTreeNode root = SampleTree();

			Assert.Null(root.Parent);
			Assert.Null(root.Content);
			Assert.Equal(DockContainerSplit.Vertical, root.SplitType);
			Assert.Equal(new Size(800, 406), root.ContainerSize);
			// Main is the first array element and Split the second, so root.Split is the 800x200
			// row.
			Assert.Equal(DockContainerSplit.Horizontal, root.Split.SplitType);
			Assert.Same(root, root.Split.Parent);
			Assert.Equal(1, root.Split.Depth);

			// Tracing the path: root.Split is the second row, and its Split is that row's second
			// leaf, built with toolWindow3 and 453x200.
			DockModelTreeNode leaf = root.Split.Split;
			Assert.Same(toolWindow3, leaf.Content);
			Assert.Same(root.Split, leaf.Parent);
			Assert.Equal(2, leaf.Depth);
			Assert.True(leaf.IsInSplit());
			Assert.Equal(new Size(453, 200), leaf.ContainerSize);
			// The (true) stand-ins of the designer code are no children.
			Assert.Null(leaf.Main);
			Assert.Null(leaf.Split);
			Assert.Same(toolWindow4, root.Main.Main.Content);
			Assert.Same(toolWindow2, root.Main.Split.Content);
			Assert.Same(toolWindow1, root.Split.Main.Content);
			// SearchContent started at the root must return the very same leaf instance, not an
			// equal copy.
			Assert.Same(leaf, root.SearchContent(root, toolWindow3));
		}

		/// <summary>Gives the serializer the field names of the designer's components.</summary>
		private class Fields : CodeDomSerializer
		{
			/// <summary>
			/// SetExpression records this.name as the expression for the component in the manager,
			/// so the node serializer can refer to each tool window as this.toolWindowN.
			/// </summary>
			public void Name(IDesignerSerializationManager manager, object component, string name)
			{
				SetExpression(manager, component, new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), name));
			}
		}

		/// <summary>Gives each node the container a laid-out model has, of its recorded size.</summary>
		private static void Lay(DockModelTreeNode node)
		{
			// Null ends the recursion, as leaves have no Main or Split.
			if (node == null)
				return;
			// Each node gets a new DockContainer of its recorded size; for example, the
			// toolWindow3 leaf gets 453x200.
			node.Container = new DockContainer();
			node.Container.Size = node.ContainerSize;
			Lay(node.Main);
			Lay(node.Split);
		}

		private static string Plain(string code)
		{
			StringBuilder plain = new StringBuilder();
			// The global:: and namespace prefixes are removed first, then every whitespace
			// character is dropped. So "new global::System.Drawing.Size(300, 203)" becomes
			// "newSize(300,203)".
			foreach (char c in code.Replace("global::", "").Replace("Pelmero.Windows.Forms.Docking.", "").Replace("System.Drawing.", ""))
				if (!char.IsWhiteSpace(c))
					plain.Append(c);
			return plain.ToString();
		}

		[Fact]
		public void TheTreeSurvivesItsSerializerAndConverter()
		{
			DockModelTreeNode root = SampleTree();
			Lay(root);
			CodeExpression code;
			DesignerSerializationManager serialization = new DesignerSerializationManager();
			// DesignerSerializationManager serializes only inside a session, and disposing the
			// session ends it.
			using (serialization.CreateSession())
			{
				IDesignerSerializationManager manager = serialization;
				// The serializers of enums, sizes and primitives, which a designer loader registers.
				manager.AddSerializationProvider((IDesignerSerializationProvider)Activator.CreateInstance(
					typeof(CodeDomSerializer).Assembly.GetType("System.ComponentModel.Design.Serialization.CodeDomSerializationProvider"), true));
				Fields fields = new Fields();
				// All four names are recorded inside the session and before Serialize runs.
				fields.Name(manager, toolWindow1, "toolWindow1");
				fields.Name(manager, toolWindow2, "toolWindow2");
				fields.Name(manager, toolWindow3, "toolWindow3");
				fields.Name(manager, toolWindow4, "toolWindow4");
				// The serializer's result for the root is a single constructor expression.
				code = (CodeExpression)new DockModelTreeNodeSerializer().Serialize(manager, root);
			}
			StringWriter text = new StringWriter();
			new CSharpCodeProvider().GenerateCodeFromExpression(code, text, new CodeGeneratorOptions());

			// This is the common tail of every leaf's constructor call, up to its size argument.
			string leaf = "newDockModelTreeNode[]{newDockModelTreeNode(true),newDockModelTreeNode(true)},DockContainerSplit.Vertical,";
			Assert.Equal(
				"newDockModelTreeNode(newDockModelTreeNode[]{" +
					"newDockModelTreeNode(newDockModelTreeNode[]{" +
						"newDockModelTreeNode(this.toolWindow4," + leaf + "newSize(300,203))," +
						"newDockModelTreeNode(this.toolWindow2," + leaf + "newSize(497,203))}," +
						"DockContainerSplit.Horizontal,newSize(800,203))," +
					"newDockModelTreeNode(newDockModelTreeNode[]{" +
						"newDockModelTreeNode(this.toolWindow1," + leaf + "newSize(344,200))," +
						"newDockModelTreeNode(this.toolWindow3," + leaf + "newSize(453,200))}," +
						"DockContainerSplit.Horizontal,newSize(800,200))}," +
					"DockContainerSplit.Vertical,newSize(800,406))",
				Plain(text.ToString()));

			TypeConverter converter = TypeDescriptor.GetConverter(root);
			Assert.IsType<DockModelTreeNodeConverter>(converter);
			Assert.True(converter.CanConvertTo(typeof(InstanceDescriptor)));
			// Invoke runs the described constructor, giving a new node with the leaf's content,
			// size and split type.
			DockModelTreeNode leafCopy = (DockModelTreeNode)((InstanceDescriptor)converter.ConvertTo(root.Split.Split, typeof(InstanceDescriptor))).Invoke();
			Assert.Same(toolWindow3, leafCopy.Content);
			Assert.Equal(new Size(453, 200), leafCopy.ContainerSize);
			Assert.Equal(DockContainerSplit.Vertical, leafCopy.SplitType);
			// The root's copy reuses the same child instances, and rootCopy.Split.Parent is
			// rootCopy. So after this line the shared children report the copy as their parent,
			// not root.
			DockModelTreeNode rootCopy = (DockModelTreeNode)((InstanceDescriptor)converter.ConvertTo(root, typeof(InstanceDescriptor))).Invoke();
			Assert.Same(root.Main, rootCopy.Main);
			Assert.Same(root.Split, rootCopy.Split);
			Assert.Same(rootCopy, rootCopy.Split.Parent);
			Assert.Equal(DockContainerSplit.Vertical, rootCopy.SplitType);
			Assert.Equal(new Size(800, 406), rootCopy.ContainerSize);
		}
	}
}
