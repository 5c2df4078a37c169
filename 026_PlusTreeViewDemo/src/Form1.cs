/*
 * A demo window for the PlusTreeView control. It shows a tree of nested nodes built in the
 * designer, a property grid for editing the tree or the selected node, and buttons that add,
 * delete, clear, expand and collapse nodes. Other buttons apply a style, or set random flags,
 * images or checkboxes on every node by walking the tree recursively from RootNode. The imageList
 * is built in Form1_Load, and AddRandomImage uses it later. The random field is seeded again by
 * button2 and button4 before each recursive pass. After structural changes, RefreshInformation
 * rewrites the four information labels.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms;

namespace PlusTreeViewDemo
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageList;
		private PlusTreeView plusTreeView1;
		private PlusTreeNode plusTreeNode1;
		private PlusTreeNode plusTreeNode2;
		private PlusTreeNode plusTreeNode3;
		private PlusTreeNode plusTreeNode4;
		private PlusTreeNode plusTreeNode5;
		private PlusTreeNode plusTreeNode6;
		private PlusTreeNode plusTreeNode7;
		private PlusTreeNode plusTreeNode8;
		private PlusTreeNode plusTreeNode9;
		private PlusTreeNode plusTreeNode10;
		private PlusTreeNode plusTreeNode11;
		private PlusTreeNode plusTreeNode12;
		private PlusTreeNode plusTreeNode13;
		private PlusTreeNode plusTreeNode14;
		private PlusTreeNode plusTreeNode15;
		private PlusTreeNode plusTreeNode16;
		private PlusTreeNode plusTreeNode17;
		private PlusTreeNode plusTreeNode18;
		private PlusTreeNode plusTreeNode19;
		private PlusTreeNode plusTreeNode20;
		private PlusTreeNode plusTreeNode21;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private Button button1;
		private CheckBox cbSelectNode;
		private Button butAddNode;
		private PlusTreeNode plusTreeNode22;
		private Button butDeleteNode;
		private Button butRandom100;
		private Button butAddRoot;
		private Button butClear;
		private Button butClose;
		private GroupBox groupBox1;
		private Label label1;
		private Button button2;
		private Button button3;
		private ComboBox cbStyle;
		private Button button4;
		private Button button5;
		private Button button6;
		private Button button7;
		private GroupBox groupBox2;
		private PlusTreeNode plusTreeNode23;
		private PlusTreeNode plusTreeNode24;
		private PlusTreeNode plusTreeNode25;
		private PlusTreeNode plusTreeNode26;
		private PlusTreeNode plusTreeNode27;
		private PlusTreeNode plusTreeNode28;
		private Label lblInfo1;
		private Label lblInfo2;
		private Label lblInfo3;
		private Label lblInfo4;
		private Button butExpandAll;
		private Button butCollapseAll;
		private PlusTreeNode plusTreeNode29;
		private Button butRand1000;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared by AddRandomFlag and AddRandomImage. It is null until button2 or button4 assigns
		/// it, so those helpers depend on their click handlers running first.
		/// </summary>
		private Random random;
		/// <summary>
		/// Suffix for "Random_N" node names. It goes up by one for each node that CreateRandom adds
		/// and is never reset, so even after Clear the names keep counting up.
		/// </summary>
		private int u=0;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the designer component container; finalizer calls
			// skip it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.plusTreeView1 = new Pelmero.Windows.Forms.PlusTreeView();
			this.plusTreeNode1 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode2 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode7 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode8 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode11 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode29 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode12 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode14 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode15 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode22 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode23 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode24 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode25 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode26 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode27 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode28 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode13 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode9 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode10 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode3 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode4 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode16 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode17 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode19 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode20 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode21 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode18 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode5 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.plusTreeNode6 = new Pelmero.Windows.Forms.PlusTreeNode();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.button1 = new System.Windows.Forms.Button();
			this.cbSelectNode = new System.Windows.Forms.CheckBox();
			this.butAddNode = new System.Windows.Forms.Button();
			this.butDeleteNode = new System.Windows.Forms.Button();
			this.butRandom100 = new System.Windows.Forms.Button();
			this.butAddRoot = new System.Windows.Forms.Button();
			this.butClear = new System.Windows.Forms.Button();
			this.butClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button7 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.cbStyle = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblInfo1 = new System.Windows.Forms.Label();
			this.lblInfo2 = new System.Windows.Forms.Label();
			this.lblInfo3 = new System.Windows.Forms.Label();
			this.lblInfo4 = new System.Windows.Forms.Label();
			this.butExpandAll = new System.Windows.Forms.Button();
			this.butCollapseAll = new System.Windows.Forms.Button();
			this.butRand1000 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.plusTreeView1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// plusTreeView1
			// 
			this.plusTreeView1.AllowDrop = true;
			this.plusTreeView1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusTreeView1.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Normal;
			this.plusTreeView1.FlatBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(218)), ((System.Byte)(249)));
			this.plusTreeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.plusTreeView1.GroupArrow = false;
			this.plusTreeView1.GroupAutoCollapse = true;
			this.plusTreeView1.GroupFont = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle.Bold)));
			this.plusTreeView1.GroupHotFont = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle.Bold)));
			this.plusTreeView1.GroupHotTracking = false;
			this.plusTreeView1.GroupImageBox = true;
			this.plusTreeView1.GroupImageBoxColumn = true;
			this.plusTreeView1.GroupNodesBackBrush = new Pelmero.Drawing.BrushEx(System.Drawing.SystemColors.Control);
			this.plusTreeView1.GroupNodesBorderColor = System.Drawing.SystemColors.ControlDarkDark;
			this.plusTreeView1.GroupSelectedFont = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle.Bold)));
			this.plusTreeView1.GroupTextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			this.plusTreeView1.HideSelection = true;
			this.plusTreeView1.LineVisibility = Pelmero.Windows.Forms.LineVisibility.LinesAtRoot;
			this.plusTreeView1.Location = new System.Drawing.Point(8, 8);
			this.plusTreeView1.Name = "plusTreeView1";
			this.plusTreeView1.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						 this.plusTreeNode1});
			this.plusTreeView1.SelectedNode = this.plusTreeNode11;
			this.plusTreeView1.Size = new System.Drawing.Size(256, 344);
			this.plusTreeView1.TabIndex = 0;
			this.plusTreeView1.ViewStyle = Pelmero.Windows.Forms.TreeViewStyle.Tile;
			this.plusTreeView1.NodeSelected += new Pelmero.Windows.Forms.NodeEventHandler(this.plusTreeView1_NodeSelected);
			// 
			// plusTreeNode1
			// 
			this.plusTreeNode1.CanBeDragged = false;
			this.plusTreeNode1.Expanded = true;
			this.plusTreeNode1.LoadDelay = 0;
			this.plusTreeNode1.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						 this.plusTreeNode2,
																						 this.plusTreeNode3,
																						 this.plusTreeNode4,
																						 this.plusTreeNode5,
																						 this.plusTreeNode6});
			this.plusTreeNode1.Text = "Node";
			// 
			// plusTreeNode2
			// 
			this.plusTreeNode2.Expanded = true;
			this.plusTreeNode2.LoadDelay = 0;
			this.plusTreeNode2.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						 this.plusTreeNode7,
																						 this.plusTreeNode8,
																						 this.plusTreeNode9,
																						 this.plusTreeNode10});
			this.plusTreeNode2.Text = "Node";
			// 
			// plusTreeNode7
			// 
			this.plusTreeNode7.LoadDelay = 0;
			this.plusTreeNode7.Text = "Node";
			// 
			// plusTreeNode8
			// 
			this.plusTreeNode8.Expanded = true;
			this.plusTreeNode8.LoadDelay = 0;
			this.plusTreeNode8.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						 this.plusTreeNode11,
																						 this.plusTreeNode12,
																						 this.plusTreeNode13});
			this.plusTreeNode8.Text = "Node";
			// 
			// plusTreeNode11
			// 
			this.plusTreeNode11.Expanded = true;
			this.plusTreeNode11.LoadDelay = 0;
			this.plusTreeNode11.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						  this.plusTreeNode29});
			this.plusTreeNode11.Text = "Node";
			// 
			// plusTreeNode29
			// 
			this.plusTreeNode29.LoadDelay = 0;
			this.plusTreeNode29.Text = "Node";
			// 
			// plusTreeNode12
			// 
			this.plusTreeNode12.Expanded = true;
			this.plusTreeNode12.LoadDelay = 0;
			this.plusTreeNode12.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						  this.plusTreeNode14,
																						  this.plusTreeNode15});
			this.plusTreeNode12.Text = "Node";
			// 
			// plusTreeNode14
			// 
			this.plusTreeNode14.LoadDelay = 0;
			this.plusTreeNode14.Text = "Node";
			// 
			// plusTreeNode15
			// 
			this.plusTreeNode15.Expanded = true;
			this.plusTreeNode15.LoadDelay = 0;
			this.plusTreeNode15.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						  this.plusTreeNode22,
																						  this.plusTreeNode23,
																						  this.plusTreeNode25});
			this.plusTreeNode15.Text = "Node";
			// 
			// plusTreeNode22
			// 
			this.plusTreeNode22.LoadDelay = 0;
			this.plusTreeNode22.Text = "Node";
			// 
			// plusTreeNode23
			// 
			this.plusTreeNode23.Expanded = true;
			this.plusTreeNode23.LoadDelay = 0;
			this.plusTreeNode23.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						  this.plusTreeNode24});
			this.plusTreeNode23.Text = "Node";
			// 
			// plusTreeNode24
			// 
			this.plusTreeNode24.LoadDelay = 0;
			this.plusTreeNode24.Text = "Node";
			// 
			// plusTreeNode25
			// 
			this.plusTreeNode25.Expanded = true;
			this.plusTreeNode25.LoadDelay = 0;
			this.plusTreeNode25.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						  this.plusTreeNode26,
																						  this.plusTreeNode27});
			this.plusTreeNode25.Text = "Node";
			// 
			// plusTreeNode26
			// 
			this.plusTreeNode26.LoadDelay = 0;
			this.plusTreeNode26.Text = "Node";
			// 
			// plusTreeNode27
			// 
			this.plusTreeNode27.Expanded = true;
			this.plusTreeNode27.LoadDelay = 0;
			this.plusTreeNode27.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						  this.plusTreeNode28});
			this.plusTreeNode27.Text = "Node";
			// 
			// plusTreeNode28
			// 
			this.plusTreeNode28.LoadDelay = 0;
			this.plusTreeNode28.Text = "Node";
			// 
			// plusTreeNode13
			// 
			this.plusTreeNode13.LoadDelay = 0;
			this.plusTreeNode13.Text = "Node";
			// 
			// plusTreeNode9
			// 
			this.plusTreeNode9.LoadDelay = 0;
			this.plusTreeNode9.Text = "Node";
			// 
			// plusTreeNode10
			// 
			this.plusTreeNode10.LoadDelay = 0;
			this.plusTreeNode10.Text = "Node";
			// 
			// plusTreeNode3
			// 
			this.plusTreeNode3.LoadDelay = 0;
			this.plusTreeNode3.Text = "Node";
			// 
			// plusTreeNode4
			// 
			this.plusTreeNode4.Expanded = true;
			this.plusTreeNode4.LoadDelay = 0;
			this.plusTreeNode4.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						 this.plusTreeNode16,
																						 this.plusTreeNode17,
																						 this.plusTreeNode18});
			this.plusTreeNode4.Text = "Node";
			// 
			// plusTreeNode16
			// 
			this.plusTreeNode16.LoadDelay = 0;
			this.plusTreeNode16.Text = "Node";
			// 
			// plusTreeNode17
			// 
			this.plusTreeNode17.Expanded = true;
			this.plusTreeNode17.LoadDelay = 0;
			this.plusTreeNode17.Nodes.AddRange(new Pelmero.Windows.Forms.PlusTreeNode[] {
																						  this.plusTreeNode19,
																						  this.plusTreeNode20,
																						  this.plusTreeNode21});
			this.plusTreeNode17.Text = "Node";
			// 
			// plusTreeNode19
			// 
			this.plusTreeNode19.LoadDelay = 0;
			this.plusTreeNode19.Text = "Node";
			// 
			// plusTreeNode20
			// 
			this.plusTreeNode20.LoadDelay = 0;
			this.plusTreeNode20.Text = "Node";
			// 
			// plusTreeNode21
			// 
			this.plusTreeNode21.LoadDelay = 0;
			this.plusTreeNode21.Text = "Node";
			// 
			// plusTreeNode18
			// 
			this.plusTreeNode18.LoadDelay = 0;
			this.plusTreeNode18.Text = "Node";
			// 
			// plusTreeNode5
			// 
			this.plusTreeNode5.LoadDelay = 0;
			this.plusTreeNode5.Text = "Node";
			// 
			// plusTreeNode6
			// 
			this.plusTreeNode6.LoadDelay = 0;
			this.plusTreeNode6.Text = "Node";
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.CommandsVisibleIfAvailable = true;
			this.propertyGrid1.HelpVisible = false;
			this.propertyGrid1.LargeButtons = false;
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = new System.Drawing.Point(568, 16);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(248, 336);
			this.propertyGrid1.TabIndex = 1;
			this.propertyGrid1.Text = "propertyGrid1";
			this.propertyGrid1.ToolbarVisible = false;
			this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(568, 360);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(88, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "Edit Tree";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// cbSelectNode
			// 
			this.cbSelectNode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbSelectNode.Location = new System.Drawing.Point(672, 360);
			this.cbSelectNode.Name = "cbSelectNode";
			this.cbSelectNode.Size = new System.Drawing.Size(144, 24);
			this.cbSelectNode.TabIndex = 3;
			this.cbSelectNode.Text = "Edit Node on Selection";
			// 
			// butAddNode
			// 
			this.butAddNode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butAddNode.Location = new System.Drawing.Point(96, 360);
			this.butAddNode.Name = "butAddNode";
			this.butAddNode.Size = new System.Drawing.Size(80, 24);
			this.butAddNode.TabIndex = 4;
			this.butAddNode.Text = "Add Node";
			this.butAddNode.Click += new System.EventHandler(this.butAddNode_Click);
			// 
			// butDeleteNode
			// 
			this.butDeleteNode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butDeleteNode.Location = new System.Drawing.Point(184, 360);
			this.butDeleteNode.Name = "butDeleteNode";
			this.butDeleteNode.Size = new System.Drawing.Size(80, 24);
			this.butDeleteNode.TabIndex = 5;
			this.butDeleteNode.Text = "Delete Node";
			this.butDeleteNode.Click += new System.EventHandler(this.butDeleteNode_Click);
			// 
			// butRandom100
			// 
			this.butRandom100.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butRandom100.Location = new System.Drawing.Point(8, 392);
			this.butRandom100.Name = "butRandom100";
			this.butRandom100.Size = new System.Drawing.Size(168, 24);
			this.butRandom100.TabIndex = 6;
			this.butRandom100.Text = "Add Random 100";
			this.butRandom100.Click += new System.EventHandler(this.butRandom100_Click);
			// 
			// butAddRoot
			// 
			this.butAddRoot.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butAddRoot.Location = new System.Drawing.Point(8, 360);
			this.butAddRoot.Name = "butAddRoot";
			this.butAddRoot.Size = new System.Drawing.Size(80, 24);
			this.butAddRoot.TabIndex = 7;
			this.butAddRoot.Text = "Add Root";
			this.butAddRoot.Click += new System.EventHandler(this.butAddRoot_Click);
			// 
			// butClear
			// 
			this.butClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butClear.Location = new System.Drawing.Point(368, 392);
			this.butClear.Name = "butClear";
			this.butClear.Size = new System.Drawing.Size(88, 23);
			this.butClear.TabIndex = 8;
			this.butClear.Text = "Clear";
			this.butClear.Click += new System.EventHandler(this.butClear_Click);
			// 
			// butClose
			// 
			this.butClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butClose.Location = new System.Drawing.Point(744, 392);
			this.butClose.Name = "butClose";
			this.butClose.TabIndex = 9;
			this.butClose.Text = "Close";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.button7,
																					this.button6,
																					this.button5,
																					this.button4,
																					this.button3,
																					this.button2,
																					this.cbStyle,
																					this.label1});
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(272, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(288, 200);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Appearance";
			// 
			// button7
			// 
			this.button7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button7.Location = new System.Drawing.Point(176, 120);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(96, 40);
			this.button7.TabIndex = 7;
			this.button7.Text = "Remove CheckBoxes";
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// button6
			// 
			this.button6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button6.Location = new System.Drawing.Point(72, 120);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(96, 40);
			this.button6.TabIndex = 6;
			this.button6.Text = "Add CheckBoxes";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button5
			// 
			this.button5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button5.Location = new System.Drawing.Point(176, 88);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(96, 23);
			this.button5.TabIndex = 5;
			this.button5.Text = "Remove Images";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button4
			// 
			this.button4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button4.Location = new System.Drawing.Point(72, 88);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(96, 23);
			this.button4.TabIndex = 4;
			this.button4.Text = "Random Images";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button3.Location = new System.Drawing.Point(176, 56);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(96, 23);
			this.button3.TabIndex = 3;
			this.button3.Text = "Remove Flags";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(72, 56);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(96, 23);
			this.button2.TabIndex = 2;
			this.button2.Text = "Random Flags";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// cbStyle
			// 
			this.cbStyle.Items.AddRange(new object[] {
														  "Default",
														  "Themed",
														  "Office2003",
														  "Navigator",
														  "Explorer"});
			this.cbStyle.Location = new System.Drawing.Point(96, 24);
			this.cbStyle.Name = "cbStyle";
			this.cbStyle.Size = new System.Drawing.Size(176, 21);
			this.cbStyle.TabIndex = 1;
			this.cbStyle.Text = "Default";
			this.cbStyle.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Choose Style:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblInfo1,
																					this.lblInfo2,
																					this.lblInfo3,
																					this.lblInfo4});
			this.groupBox2.Location = new System.Drawing.Point(272, 216);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(288, 136);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Information";
			// 
			// lblInfo1
			// 
			this.lblInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInfo1.Location = new System.Drawing.Point(8, 24);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.Size = new System.Drawing.Size(192, 23);
			this.lblInfo1.TabIndex = 0;
			this.lblInfo1.Text = "Total Nodes: ";
			this.lblInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo2
			// 
			this.lblInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInfo2.Location = new System.Drawing.Point(8, 48);
			this.lblInfo2.Name = "lblInfo2";
			this.lblInfo2.Size = new System.Drawing.Size(192, 23);
			this.lblInfo2.TabIndex = 0;
			this.lblInfo2.Text = "Total Visible Nodes: ";
			this.lblInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo3
			// 
			this.lblInfo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInfo3.Location = new System.Drawing.Point(8, 72);
			this.lblInfo3.Name = "lblInfo3";
			this.lblInfo3.Size = new System.Drawing.Size(192, 23);
			this.lblInfo3.TabIndex = 0;
			this.lblInfo3.Text = "Total Roots: ";
			this.lblInfo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo4
			// 
			this.lblInfo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInfo4.Location = new System.Drawing.Point(8, 96);
			this.lblInfo4.Name = "lblInfo4";
			this.lblInfo4.Size = new System.Drawing.Size(192, 23);
			this.lblInfo4.TabIndex = 0;
			this.lblInfo4.Text = "Total Roots: ";
			this.lblInfo4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// butExpandAll
			// 
			this.butExpandAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butExpandAll.Location = new System.Drawing.Point(272, 360);
			this.butExpandAll.Name = "butExpandAll";
			this.butExpandAll.Size = new System.Drawing.Size(88, 23);
			this.butExpandAll.TabIndex = 12;
			this.butExpandAll.Text = "Expand All";
			this.butExpandAll.Click += new System.EventHandler(this.butExpandAll_Click);
			// 
			// butCollapseAll
			// 
			this.butCollapseAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCollapseAll.Location = new System.Drawing.Point(368, 360);
			this.butCollapseAll.Name = "butCollapseAll";
			this.butCollapseAll.Size = new System.Drawing.Size(88, 23);
			this.butCollapseAll.TabIndex = 13;
			this.butCollapseAll.Text = "Collapse All";
			this.butCollapseAll.Click += new System.EventHandler(this.butCollapseAll_Click);
			// 
			// butRand1000
			// 
			this.butRand1000.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butRand1000.Location = new System.Drawing.Point(184, 392);
			this.butRand1000.Name = "butRand1000";
			this.butRand1000.Size = new System.Drawing.Size(176, 24);
			this.butRand1000.TabIndex = 14;
			this.butRand1000.Text = "Add Random 1000";
			this.butRand1000.Click += new System.EventHandler(this.butRand1000_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(832, 422);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.butRand1000,
																									 this.butCollapseAll,
																									 this.butExpandAll,
																									 this.groupBox2,
																									 this.groupBox1,
																									 this.butClose,
																									 this.butClear,
																									 this.butAddRoot,
																									 this.butRandom100,
																									 this.butDeleteNode,
																									 this.butAddNode,
																									 this.cbSelectNode,
																									 this.button1,
																									 this.propertyGrid1,
																									 this.plusTreeView1});
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.plusTreeView1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Runs the message loop until the form closes or butClose ends the thread.
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Add the control to the property grid 
			propertyGrid1.SelectedObject=plusTreeView1;
			// Built here, not in the designer, so it exists before any button can call
			// AddRandomImage, which reads Images.Count.
			imageList=new ImageList();
			imageList.ImageSize=new Size(16,16);
			// AddStrip cuts the embedded bitmap into separate images, each as wide as the 16 by 16
			// ImageSize set just above.
			imageList.Images.AddStrip(new Bitmap(this.GetType().Assembly.GetManifestResourceStream("PlusTreeViewDemo.all_images.bmp")));
			imageList.TransparentColor=Color.FromArgb(0,254,0);
			plusTreeView1.ImageList=imageList;
			// Wired here so the Add Node and Delete Node buttons follow whether a node is
			// selected.
			plusTreeView1.SelectedNodeChanged+=new EventHandler(plusTreeView1_SelectedNodeChanged);
			plusTreeView1.AllowDrag=true;
			RefreshInformation();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			propertyGrid1.SelectedObject=plusTreeView1;
		}

		private void plusTreeView1_NodeSelected(object sender, Pelmero.Windows.Forms.NodeEventArgs e)
		{
			// When the checkbox is clear, the grid keeps its current object; button1 points it
			// back at the tree.
			if(e.Node!=null && cbSelectNode.Checked)
			{
				propertyGrid1.SelectedObject=e.Node;
			}
		}

		private void butAddRoot_Click(object sender, System.EventArgs e)
		{
			plusTreeView1.Nodes.Add(new PlusTreeNode("NewNode"));
			RefreshInformation();
		}

		private void butAddNode_Click(object sender, System.EventArgs e)
		{
			// With no selection nothing is added, but the labels are still refreshed.
			if(plusTreeView1.SelectedNode!=null)
				plusTreeView1.SelectedNode.Nodes.Add(new PlusTreeNode("NewNode"));
			RefreshInformation();
		}

		private void butDeleteNode_Click(object sender, System.EventArgs e)
		{
			if(plusTreeView1.SelectedNode!=null)
				plusTreeView1.SelectedNode.Remove();
			RefreshInformation();
		}

		private void plusTreeView1_SelectedNodeChanged(object sender, System.EventArgs e)
		{
			// Child operations need a target, so both buttons are disabled while nothing is
			// selected.
			if(plusTreeView1.SelectedNode==null)
			{
				butAddNode.Enabled=false;
				butDeleteNode.Enabled=false;
				return;
			}
			butAddNode.Enabled=true;
			butDeleteNode.Enabled=true;
		}

		private void butClear_Click(object sender, System.EventArgs e)
		{
			plusTreeView1.Nodes.Clear();
			RefreshInformation();
		}

		private void butClose_Click(object sender, System.EventArgs e)
		{
			// Ends the message loop on this thread, so Application.Run in Main returns.
			Application.ExitThread();
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Matches on the combo text, so typed text that is not one of the five items leaves
			// the style unchanged.
			switch(cbStyle.Text)
			{
				case "Default":
					plusTreeView1.ApplyStyle(TreeStyle.Default);
					break;
				case "Themed":
					plusTreeView1.ApplyStyle(TreeStyle.Themed);
					break;
				case "Office2003":
					plusTreeView1.ApplyStyle(TreeStyle.Office2003);
					break;
				case "Navigator":
					plusTreeView1.ApplyStyle(TreeStyle.Navigator);
					break;
				case "Explorer":
					plusTreeView1.ApplyStyle(TreeStyle.Explorer);
					break;
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Seeded from the millisecond part of the clock, which ranges from 0 to 999.
			random=new Random(DateTime.Now.Millisecond);
			plusTreeView1.SuspendLayout();
			AddRandomFlag(plusTreeView1.RootNode);
			plusTreeView1.ResumeLayout(true);
		}

		private void AddRandomFlag(PlusTreeNode node)
		{
			FlagStyle fl=FlagStyle.None;
			int val;
			// Next(15) yields 0 to 14, cast to FlagStyle. The loop draws again while the value
			// equals FlagStyle.None, so every node gets a non-None flag.
			while(fl==FlagStyle.None)
			{
				val=random.Next(15);
				fl=(FlagStyle)val;
			}
			Color[] colors=new Color[]{Color.Red,Color.Blue,Color.Green,Color.Magenta,Color.Cyan,Color.Orange};
			// Next(6) yields 0 to 5, exactly the indices of the six colors.
			val=random.Next(6);
			node.FlagColor= colors[val];
			node.FlagStyle=fl;
			// Depth-first recursion; starting from RootNode reaches every node in the tree.
			if(node.HasNodes)
			{
				foreach(PlusTreeNode node2 in node.Nodes)
				{
					AddRandomFlag(node2);
				}
			}
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			plusTreeView1.SuspendLayout();
			RemoveFlag(plusTreeView1.RootNode);
			plusTreeView1.ResumeLayout(true);
		}

		private void RemoveFlag(PlusTreeNode node)
		{
			node.FlagStyle=FlagStyle.None;
			if(node.HasNodes)
			{
				foreach(PlusTreeNode node2 in node.Nodes)
				{
					RemoveFlag(node2);
				}
			}
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			random=new Random(DateTime.Now.Millisecond);
			plusTreeView1.SuspendLayout();
			AddRandomImage(plusTreeView1.RootNode);
			plusTreeView1.ResumeLayout(true);
		}

		private void AddRandomImage(PlusTreeNode node)
		{
			// Next(n) yields 0 to n-1, so the index always names an existing image; with an empty
			// list, Next(0) returns 0.
			int i=random.Next(imageList.Images.Count);
			node.ImageIndex=i;
			if(node.HasNodes)
			{
				foreach(PlusTreeNode node2 in node.Nodes)
				{
					AddRandomImage(node2);
				}
			}
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			plusTreeView1.SuspendLayout();
			// The view is hidden while every node is changed and shown again after layout resumes.
			plusTreeView1.Visible=false;
			RemoveImage(plusTreeView1.RootNode);
			plusTreeView1.ResumeLayout(true);
			plusTreeView1.Visible=true;
		}

		private void RemoveImage(PlusTreeNode node)
		{
			// -1 lies outside imageList's 0-based indices.
			node.ImageIndex=-1;
			if(node.HasNodes)
			{
				foreach(PlusTreeNode node2 in node.Nodes)
				{
					RemoveImage(node2);
				}
			}
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			plusTreeView1.SuspendLayout();
			AddCheckBoxes(plusTreeView1.RootNode);
			plusTreeView1.ResumeLayout(true);
		}

		private void AddCheckBoxes(PlusTreeNode node)
		{
			node.ShowCheckBox=true;
			if(node.HasNodes)
			{
				foreach(PlusTreeNode node2 in node.Nodes)
				{
					AddCheckBoxes(node2);
				}
			}
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			plusTreeView1.SuspendLayout();
			RemoveCheckBoxes(plusTreeView1.RootNode);
			plusTreeView1.ResumeLayout(true);
		}

		private void RemoveCheckBoxes(PlusTreeNode node)
		{
			node.ShowCheckBox=false;
			if(node.HasNodes)
			{
				foreach(PlusTreeNode node2 in node.Nodes)
				{
					RemoveCheckBoxes(node2);
				}
			}
		}

		private void butRandom100_Click(object sender, System.EventArgs e)
		{
			CreateRandom(100);
		}

		private void butRand1000_Click(object sender, System.EventArgs e)
		{
			CreateRandom(1000);
		}

		private void RefreshInformation()
		{
			// Layout runs before Information is read, so the counts include the change just made.
			plusTreeView1.RefreshLayout(true);
			PlusTreeView.PlusTreeViewInformation info=plusTreeView1.Information;
			// The total comes from a recursive count under RootNode, while the label for
			// "paintable" nodes shows Information.TotalNodeCount.
			lblInfo1.Text="Total Nodes = " + plusTreeView1.RootNode.GetChildNodeCount(true).ToString();
			lblInfo2.Text="Total Visible Nodes = " + info.VisibleNodeCount;
			lblInfo4.Text="Total Paintable Nodes = " + info.TotalNodeCount;
			lblInfo3.Text="Total Root Nodes = " + info.TotalRootNodes;
		}

		private void butExpandAll_Click(object sender, System.EventArgs e)
		{
			plusTreeView1.RootNode.ExpandAll();
			RefreshInformation();
		}

		private void butCollapseAll_Click(object sender, System.EventArgs e)
		{
			plusTreeView1.RootNode.CollapseAll();
			RefreshInformation();
		}

		private void CreateRandom(int number)
		{
			// The root count is read once. Roots added later in this loop are never picked as
			// parents in the same call. On an empty tree, count is 0 and node stays null, so all
			// `number` new nodes become roots.
			int count=plusTreeView1.RootNode.Nodes.Count;
			Random rnd=new Random(DateTime.Now.Millisecond);
			int i=0;
			// Expands the designer's first root and all its descendants before nodes are added.
			plusTreeNode1.ExpandAll();
			for(int m=0;m<number;m++)
			{
				i=rnd.Next(Math.Max(0,count));
				PlusTreeNode node=count>0 ? plusTreeView1.RootNode.Nodes[i] : null;
				if(node!=null && node.HasNodes)
				{
					// randn <= 50 holds for 51 of the 100 values. Each step down therefore happens
					// about half the time, and a node lands at most three levels below RootNode.
					// Example: a root with children passes one test to reach a child, and passes a
					// second test only if that child also has children.
					int randn=rnd.Next(100);
					if(randn<=50)
					{
						int count2=node.Nodes.Count;
						i=rnd.Next(Math.Max(0,count2));
						node=node.Nodes[i];
						if(node.HasNodes)
						{
							randn=rnd.Next(100);
							if(randn<=50)
							{
								int count3=node.Nodes.Count;
								i=rnd.Next(Math.Max(0,count3));
								node=node.Nodes[i];
							}
						}
						
					}
				}
				// A node is always added each iteration, either under the chosen parent or as a
				// new root.
				if(node!=null)
				{
					node.Add(new PlusTreeNode("Random_"+u.ToString()));
					u++;
				}
				else
				{
					node=plusTreeView1.RootNode;
					plusTreeView1.Nodes.Add(new PlusTreeNode("Random_"+u.ToString()));
				u++;
				}
			}
			// The labels are refreshed once, after the whole batch, not after each node.
			RefreshInformation();
		}

	}
}
