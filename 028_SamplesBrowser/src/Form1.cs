/*
 * Builds a samples browser window with a docked tree on the left and an HTML page pane on the
 * right. The tree holds welcome pages and thirteen sample names, and each page is loaded from an
 * html folder beside the executable. Selecting a node sets the page title, enables the buttons for
 * sample nodes and navigates the browser. When a navigation finishes, its URL is matched back to a
 * tree node so the tree and the page stay in step. The buttons map the selected node's text to an
 * executable beside the program, or to a C# or VB solution one folder up, and start it as a
 * process. Every mapping uses exact node text or fixed node positions, so renaming or reordering
 * nodes in InitializeComponent must be mirrored in each handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Reflection;

using System.Runtime.InteropServices;

using Pelmero.Drawing;
using Pelmero.Windows.Forms;
using Pelmero.Windows.Forms.Docking;

using Pelmero.Web;

namespace SamplesBrowser
{
	/// <summary>
	/// Main window of the browser; Main runs it on an STA thread, as WinForms requires, and
	/// InitializeComponent builds every control before Form1_Load adds images, handlers and the
	/// first selection.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Root of the layout: its root node splits horizontally into the Samples tool window and
		/// the Welcome document window, both inside the 824 by 446 model.
		/// </summary>
		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocument docWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody1;
		/// <summary>
		/// Its Text is overwritten with the selected node's text, so the document tab title follows
		/// the tree.
		/// </summary>
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage1;
		/// <summary>
		/// Has two roots: Nodes[0] "Welcome" with one child, and Nodes[1] "Samples" with thirteen
		/// children whose order Form1_Load and Browser_NavigationEnded address by position.
		/// </summary>
		private System.Windows.Forms.TreeView treeView1;
		private Pelmero.Windows.Forms.Docking.ExtendedPanel extendedPanel1;
		/// <summary>
		/// Shows the HTML pages; its Browser raises NavigationEnded, which Browser_NavigationEnded
		/// turns back into a tree selection.
		/// </summary>
		private Pelmero.Web.BrowserPanel browserPanel1;
		private System.Windows.Forms.Button butSample;
		private System.Windows.Forms.Button butLaunch;
		private System.Windows.Forms.Button butExit;
		/// <summary>
		/// Starts disabled in InitializeComponent and becomes enabled only in
		/// treeView1_AfterSelect, when a sample node is selected.
		/// </summary>
		private System.Windows.Forms.Button butSampleVB;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			// Owned components are released only on an explicit Dispose, not from a finalizer;
			// base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null) 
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
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Introduction");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Welcome", new System.Windows.Forms.TreeNode[] {
																																		  treeNode1});
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Simple Docking", 1, 1);
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Model In Model", 1, 1);
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Visual Studio Clone", 1, 1);
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Office 2003 Clone", 1, 1);
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Layout Persistence", 1, 1);
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Docking Restrictions", 1, 1);
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Redock Management");
			System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Theme Templates");
			System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("MDI Windows");
			System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Drag Hint Styles");
			System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Toolbars");
			System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("FreeZones");
			System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Inheritance");
			System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Samples", 1, 1, new System.Windows.Forms.TreeNode[] {
																																			  treeNode3,
																																			  treeNode4,
																																			  treeNode5,
																																			  treeNode6,
																																			  treeNode7,
																																			  treeNode8,
																																			  treeNode9,
																																			  treeNode10,
																																			  treeNode11,
																																			  treeNode12,
																																			  treeNode13,
																																			  treeNode14,
																																			  treeNode15});
			this.dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.docWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelDocument();
			this.docWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.docWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.browserPanel1 = new Pelmero.Web.BrowserPanel();
			this.extendedPanel1 = new Pelmero.Windows.Forms.Docking.ExtendedPanel();
			this.butSampleVB = new System.Windows.Forms.Button();
			this.butSample = new System.Windows.Forms.Button();
			this.butLaunch = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).BeginInit();
			this.toolWindowBody1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage1)).BeginInit();
			this.docWindowBody1.SuspendLayout();
			this.extendedPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockModel1
			// 
			this.dockModel1.CanResizeFloatingWindows = true;
			this.dockModel1.EnableWindowMaximizing = true;
			this.dockModel1.FloatingStyle = Pelmero.Windows.Forms.Docking.FloatingToolWindowStyle.System;
			this.dockModel1.HideSelectionMode = Pelmero.Windows.Forms.Docking.HideSelectionMode.Never;
			this.dockModel1.Location = new System.Drawing.Point(0, 0);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.Size = new System.Drawing.Size(824, 446);
			this.dockModel1.TabIndex = 1;
			this.dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.Whidbey;
			this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
              new DockModelTreeNode(this.toolWindow1, new DockModelTreeNode[] {
              new DockModelTreeNode(true),
              new DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(224, 446)),
              new DockModelTreeNode(this.docWindow1, new DockModelTreeNode[] {
              new DockModelTreeNode(true),
              new DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(597, 446))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(824, 446));
			// 
			// toolWindow1
			// 
			this.toolWindow1.CanResizeWhenFloating = true;
			// 
			// toolWindow1.Footer
			// 
			this.toolWindow1.Footer.TabSelectedFlatBorderColor = System.Drawing.Color.Empty;
			this.toolWindow1.FooterHeight = 25;
			// 
			// toolWindow1.Header
			// 
			this.toolWindow1.Header.CaptionBorder3DSide = System.Windows.Forms.Border3DSide.All;
			this.toolWindow1.Header.CaptionBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.toolWindow1.Header.CaptionPadding = new Pelmero.Windows.Forms.Docking.DockPaddingEdges(2, 0, 2, 0);
			this.toolWindow1.IsCaptionCurrentTab = false;
			this.toolWindow1.Name = "toolWindow1";
			this.toolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
			this.toolWindowPage1});
			this.toolWindow1.Size = new System.Drawing.Size(224, 446);
			this.toolWindow1.ThemeOverride = null;
			this.toolWindow1.WindowName = "Samples";
			// 
			// toolWindowPage1
			// 
			this.toolWindowPage1.Body = this.toolWindowBody1;
			this.toolWindowPage1.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage1.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage1.Text = "Samples";
			// 
			// toolWindowBody1
			// 
			this.toolWindowBody1.BackColor = System.Drawing.Color.White;
			this.toolWindowBody1.Controls.Add(this.treeView1);
			this.toolWindowBody1.Name = "toolWindowBody1";
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.HotTracking = true;
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			treeNode1.Name = "";
			treeNode1.Text = "Introduction";
			treeNode2.Name = "";
			treeNode2.Text = "Welcome";
			treeNode3.ImageIndex = 1;
			treeNode3.Name = "";
			treeNode3.SelectedImageIndex = 1;
			treeNode3.Text = "Simple Docking";
			treeNode4.ImageIndex = 1;
			treeNode4.Name = "";
			treeNode4.SelectedImageIndex = 1;
			treeNode4.Text = "Model In Model";
			treeNode5.ImageIndex = 1;
			treeNode5.Name = "";
			treeNode5.SelectedImageIndex = 1;
			treeNode5.Text = "Visual Studio Clone";
			treeNode6.ImageIndex = 1;
			treeNode6.Name = "";
			treeNode6.SelectedImageIndex = 1;
			treeNode6.Text = "Office 2003 Clone";
			treeNode7.ImageIndex = 1;
			treeNode7.Name = "";
			treeNode7.SelectedImageIndex = 1;
			treeNode7.Text = "Layout Persistence";
			treeNode8.ImageIndex = 1;
			treeNode8.Name = "";
			treeNode8.SelectedImageIndex = 1;
			treeNode8.Text = "Docking Restrictions";
			treeNode9.Name = "";
			treeNode9.Text = "Redock Management";
			treeNode10.Name = "";
			treeNode10.Text = "Theme Templates";
			treeNode11.Name = "";
			treeNode11.Text = "MDI Windows";
			treeNode12.Name = "";
			treeNode12.Text = "Drag Hint Styles";
			treeNode13.Name = "";
			treeNode13.Text = "Toolbars";
			treeNode14.Name = "";
			treeNode14.Text = "FreeZones";
			treeNode15.Name = "";
			treeNode15.Text = "Inheritance";
			treeNode16.ImageIndex = 1;
			treeNode16.Name = "";
			treeNode16.SelectedImageIndex = 1;
			treeNode16.Text = "Samples";
			this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				  treeNode2,
																				  treeNode16});
			this.treeView1.Size = new System.Drawing.Size(220, 393);
			this.treeView1.TabIndex = 0;
			// 
			// docWindow1
			// 
			this.docWindow1.Header.TabSelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.docWindow1.Name = "docWindow1";
			this.docWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage[] {
			this.docWindowPage1});
			this.docWindow1.Size = new System.Drawing.Size(597, 446);
			this.docWindow1.ThemeOverride = null;
			// 
			// docWindowPage1
			// 
			this.docWindowPage1.Body = this.docWindowBody1;
			this.docWindowPage1.Selector.FlatBorderColor = System.Drawing.Color.Black;
			this.docWindowPage1.Text = "Welcome";
			// 
			// docWindowBody1
			// 
			this.docWindowBody1.Controls.Add(this.browserPanel1);
			this.docWindowBody1.Controls.Add(this.extendedPanel1);
			this.docWindowBody1.Name = "docWindowBody1";
			this.docWindowBody1.Size = new System.Drawing.Size(595, 420);
			// 
			// browserPanel1
			// 
			this.browserPanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this.browserPanel1.Cursor = System.Windows.Forms.Cursors.Default;
			this.browserPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browserPanel1.HeaderVisible = false;
			this.browserPanel1.Location = new System.Drawing.Point(0, 0);
			this.browserPanel1.Name = "browserPanel1";
			this.browserPanel1.Size = new System.Drawing.Size(595, 372);
			this.browserPanel1.TabIndex = 1;
			// 
			// extendedPanel1
			// 
			this.extendedPanel1.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.VerticalCenter, new Pelmero.Drawing.BrushColorList(new System.Drawing.Color[] {
																																																																							   System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255))),
				System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)))}));
			this.extendedPanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this.extendedPanel1.Border3DSide = System.Windows.Forms.Border3DSide.Top;
			this.extendedPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.extendedPanel1.Controls.Add(this.butSampleVB);
			this.extendedPanel1.Controls.Add(this.butSample);
			this.extendedPanel1.Controls.Add(this.butLaunch);
			this.extendedPanel1.Controls.Add(this.butExit);
			this.extendedPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.extendedPanel1.Location = new System.Drawing.Point(0, 372);
			this.extendedPanel1.Name = "extendedPanel1";
			this.extendedPanel1.Size = new System.Drawing.Size(595, 48);
			this.extendedPanel1.TabIndex = 0;
			// 
			// butSampleVB
			// 
			this.butSampleVB.Enabled = false;
			this.butSampleVB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butSampleVB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butSampleVB.Location = new System.Drawing.Point(280, 8);
			this.butSampleVB.Name = "butSampleVB";
			this.butSampleVB.Size = new System.Drawing.Size(128, 32);
			this.butSampleVB.TabIndex = 3;
			this.butSampleVB.Text = "Open VB Sample";
			this.butSampleVB.Click += new System.EventHandler(this.butSampleVB_Click);
			// 
			// butSample
			// 
			this.butSample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butSample.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butSample.Location = new System.Drawing.Point(144, 8);
			this.butSample.Name = "butSample";
			this.butSample.Size = new System.Drawing.Size(128, 32);
			this.butSample.TabIndex = 2;
			this.butSample.Text = "Open C# Sample";
			this.butSample.Click += new System.EventHandler(this.butSample_Click);
			// 
			// butLaunch
			// 
			this.butLaunch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butLaunch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butLaunch.Location = new System.Drawing.Point(8, 8);
			this.butLaunch.Name = "butLaunch";
			this.butLaunch.Size = new System.Drawing.Size(128, 32);
			this.butLaunch.TabIndex = 1;
			this.butLaunch.Text = "Launch Sample";
			this.butLaunch.Click += new System.EventHandler(this.butLaunch_Click);
			// 
			// butExit
			// 
			this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butExit.Location = new System.Drawing.Point(480, 8);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(104, 32);
			this.butExit.TabIndex = 0;
			this.butExit.Text = "Exit";
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(218)), ((System.Byte)(249)));
			this.ClientSize = new System.Drawing.Size(824, 446);
			this.Controls.Add(this.dockModel1);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pelmero.PlusDock 3.0 Samples Browser";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).EndInit();
			this.toolWindowBody1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage1)).EndInit();
			this.docWindowBody1.ResumeLayout(false);
			this.extendedPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{

			// Images are appended in order, so their indices are 0 to 6: the five .ico files take
			// 0 to 4, the C# gif takes 5 and the VB gif takes 6. Every index used below depends on
			// this order.
			ImageList l = new ImageList();

			// A missing resource name yields a null stream and the Bitmap constructor then throws,
			// which ends Load before any handler below is attached.
			l.Images.Add(new Bitmap(GetType().Assembly.GetManifestResourceStream("SamplesBrowser.bmp1.ico")));
			l.Images.Add(new Bitmap(GetType().Assembly.GetManifestResourceStream("SamplesBrowser.bmp2.ico")));
			l.Images.Add(new Bitmap(GetType().Assembly.GetManifestResourceStream("SamplesBrowser.bmp3.ico")));
			l.Images.Add(new Bitmap(GetType().Assembly.GetManifestResourceStream("SamplesBrowser.bmp4.ico")));
			l.Images.Add(new Bitmap(GetType().Assembly.GetManifestResourceStream("SamplesBrowser.bmp5.ico")));
			l.Images.Add(new Bitmap(GetType().Assembly.GetManifestResourceStream("SamplesBrowser.csharp.gif")));
			l.Images.Add(new Bitmap(GetType().Assembly.GetManifestResourceStream("SamplesBrowser.vbfile.gif")));

			// Replaces the indices the designer set: image 4 for the Samples root and each of its
			// thirteen children, and image 2 for the Welcome branch. Nodes[1].Nodes[12] is the
			// last child, so adding a sample needs another pair of lines here.
			treeView1.ImageList = l;
			treeView1.ImageIndex = 4;
			treeView1.Nodes[1].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[0].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[1].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[2].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[3].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[4].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[5].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[6].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[7].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[8].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[9].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[10].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[11].ImageIndex = 4;
			treeView1.Nodes[1].Nodes[12].ImageIndex = 4;
			treeView1.Nodes[1].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[0].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[1].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[2].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[3].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[4].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[5].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[6].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[7].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[8].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[9].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[10].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[11].SelectedImageIndex = 4;
			treeView1.Nodes[1].Nodes[12].SelectedImageIndex = 4;
			treeView1.Nodes[0].ImageIndex = 2;
			treeView1.Nodes[0].Nodes[0].ImageIndex = 2;
			treeView1.Nodes[0].SelectedImageIndex = 2;
			treeView1.Nodes[0].Nodes[0].SelectedImageIndex = 2;

			// Button images come from indices 3, 5, 6 and 0 of the list built above.
			butExit.Image = l.Images[3];
			butSample.Image = l.Images[5];
			butSampleVB.Image = l.Images[6];
			butLaunch.Image = l.Images[0];

			// The document tab shows image 1 and the tool window tab shows image 4.
			docWindowPage1.Selector.Image = l.Images[1];
			toolWindowPage1.Selector.Image = l.Images[4];


			// Attached before the first selection below, so that selection already raises
			// AfterSelect, which loads welcome.htm and disables the sample buttons.
			treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);

			treeView1.Nodes[0].ExpandAll();
			treeView1.Nodes[1].ExpandAll();

			// Done after ExpandAll so both branches are open when the Welcome node becomes
			// selected.
			treeView1.SelectedNode = treeView1.Nodes[0];

			// Hooked last; from here on every finished navigation can move the tree selection.
			browserPanel1.Browser.NavigationEnded += new Pelmero.Web.WebBrowser.BrowserEventHandler(Browser_NavigationEnded);

			// Assigns the same template that InitializeComponent already set.
			dockModel1.ThemeTemplate=ThemeTemplate.Whidbey;

		}

		/// <summary>
		/// AfterSelect returns at once while this is true.
		/// </summary>
		bool stopped = false;
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{

			if(stopped)
				return;

			docWindowPage1.Text=e.Node.Text;

			// These thirteen names are exactly the Samples children; Welcome, Introduction and
			// Samples disable all three buttons. A sample added to the tree but not to this list
			// would leave its buttons disabled.
			if(e.Node.Text=="Simple Docking" || e.Node.Text=="Model In Model" || 
				e.Node.Text=="Office 2003 Clone" || e.Node.Text=="Visual Studio Clone" ||  
				e.Node.Text=="Layout Persistence" || e.Node.Text=="Docking Restrictions" || 
				e.Node.Text=="Redock Management" || e.Node.Text=="Theme Templates" ||  
				e.Node.Text=="MDI Windows"  || e.Node.Text=="Drag Hint Styles" ||
				e.Node.Text=="Toolbars" || e.Node.Text=="FreeZones" ||
				e.Node.Text=="Inheritance" )
			{
				butLaunch.Enabled=true;
				butSample.Enabled=true;
				butSampleVB.Enabled=true;
			}
			else
			{
				butLaunch.Enabled=false;
				butSample.Enabled=false;
				butSampleVB.Enabled=false;
			}


			// For an executable in folder D, selecting Visual Studio Clone resolves to
			// D\html\sample3.htm. Each page number is the child's position under Samples plus one
			// (Visual Studio Clone sits at Nodes[1].Nodes[2]), and Browser_NavigationEnded relies
			// on that to map back.
			string location=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)+@"\html\";

			// Text that matches none of these names loads about:blank.
			if(e.Node.Text=="Welcome")
				browserPanel1.Browser.NavigateTo(location + @"welcome.htm");
			else if(e.Node.Text=="Introduction")
				browserPanel1.Browser.NavigateTo(location + @"introduction.htm");
			else if(e.Node.Text=="Samples")
				browserPanel1.Browser.NavigateTo(location + @"samples.htm");
			else if(e.Node.Text=="Simple Docking")
				browserPanel1.Browser.NavigateTo(location + @"sample1.htm");
			else if(e.Node.Text=="Model In Model")
				browserPanel1.Browser.NavigateTo(location + @"sample2.htm");
			else if(e.Node.Text=="Office 2003 Clone")
				browserPanel1.Browser.NavigateTo(location + @"sample4.htm");
			else if(e.Node.Text=="Visual Studio Clone")
				browserPanel1.Browser.NavigateTo(location + @"sample3.htm");
			else if(e.Node.Text=="Layout Persistence")
				browserPanel1.Browser.NavigateTo(location + @"sample5.htm");
			else if(e.Node.Text=="Docking Restrictions")
				browserPanel1.Browser.NavigateTo(location + @"sample6.htm");
			else if(e.Node.Text=="Redock Management")
				browserPanel1.Browser.NavigateTo(location + @"sample7.htm");
			else if(e.Node.Text=="Theme Templates")
				browserPanel1.Browser.NavigateTo(location + @"sample8.htm");
			else if(e.Node.Text=="MDI Windows")
				browserPanel1.Browser.NavigateTo(location + @"sample9.htm");
			else if(e.Node.Text=="Drag Hint Styles")
				browserPanel1.Browser.NavigateTo(location + @"sample10.htm");
			else if(e.Node.Text=="Toolbars")
				browserPanel1.Browser.NavigateTo(location + @"sample11.htm");
			else if(e.Node.Text=="FreeZones")
				browserPanel1.Browser.NavigateTo(location + @"sample12.htm");
			else if(e.Node.Text=="Inheritance")
				browserPanel1.Browser.NavigateTo(location + @"sample13.htm");
			else
				browserPanel1.Browser.NavigateTo("about:blank");
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			// Closes every form and ends the message loop started by Application.Run in Main.
			Application.Exit();
		}

		private void butLaunch_Click(object sender, System.EventArgs e)
		{
			// SelectedNode can be null when nothing is selected, and then the click does nothing.
			TreeNode n=treeView1.SelectedNode;
			if(n!=null)
			{
				string location=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

				System.Diagnostics.Process p = new System.Diagnostics.Process();
				
				// Welcome, Introduction and Samples match no branch and leave FileName empty.
				// Start then throws, and the catch below absorbs that just as it absorbs a missing
				// executable, so the click has no visible effect.
				if(n.Text=="Simple Docking")
					p.StartInfo.FileName = location + @"\Docking.exe";
				else if(n.Text=="Model In Model")
					p.StartInfo.FileName = location + @"\ModelInModel.exe";
				else if(n.Text=="Office 2003 Clone")
					p.StartInfo.FileName = location + @"\Office2003Clone.exe";
				else if(n.Text=="Visual Studio Clone") 
					p.StartInfo.FileName = location + @"\VisualStudioClone.exe";
				else if(n.Text=="Layout Persistence")
					p.StartInfo.FileName = location + @"\LayoutPersistence.exe";
				else if(n.Text=="Docking Restrictions")
					p.StartInfo.FileName = location + @"\DockingRestrictions.exe";
				else if(n.Text=="Redock Management")
					p.StartInfo.FileName = location + @"\RedockManagement.exe";
				else if(n.Text=="Theme Templates")
					p.StartInfo.FileName = location + @"\ThemeTemplates.exe";
				else if(n.Text=="MDI Windows")
					p.StartInfo.FileName = location + @"\MDI Windows.exe";
				else if(n.Text=="Drag Hint Styles")
					p.StartInfo.FileName = location + @"\DragHintStyles.exe";
				else if(n.Text=="Toolbars")
					p.StartInfo.FileName = location + @"\ToolBars.exe";
				else if(n.Text=="FreeZones")
					p.StartInfo.FileName = location + @"\FreeZones.exe";
				else if(n.Text=="Inheritance")
					p.StartInfo.FileName = location + @"\Inheritance.exe";

				// Any failure to start the process is swallowed without a message.
				try
				{
					p.Start();
				}
				catch
				{
				}

			}
					
		}

		private void butSampleVB_Click(object sender, System.EventArgs e)
		{
			TreeNode n=treeView1.SelectedNode;
			if(n!=null)
			{
				// The paths below go up one folder from the executable's directory into
				// VB\<name>\<name>.sln. A .sln file is not an executable, so it opens only through
				// the program the shell associates with that extension.
				string location=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

				System.Diagnostics.Process p = new System.Diagnostics.Process();
				
				if(n.Text=="Simple Docking")
					p.StartInfo.FileName = location + @"\..\VB\Docking\Docking.sln";
				else if(n.Text=="Model In Model")
					p.StartInfo.FileName = location + @"\..\VB\ModelInModel\ModelInModel.sln";
				else if(n.Text=="Office 2003 Clone")
					p.StartInfo.FileName = location + @"\..\VB\Office2003Clone\Office2003Clone.sln";
				else if(n.Text=="Visual Studio Clone") 
					p.StartInfo.FileName = location + @"\..\VB\VisualStudioClone\VisualStudioClone.sln";
				else if(n.Text=="Layout Persistence")
					p.StartInfo.FileName = location + @"\..\VB\LayoutPersistence\LayoutPersistence.sln";
				else if(n.Text=="Docking Restrictions")
					p.StartInfo.FileName = location + @"\..\VB\DockingRestrictions\DockingRestrictions.sln";
				else if(n.Text=="Redock Management")
					p.StartInfo.FileName = location + @"\..\VB\RedockManagement\RedockManagement.sln";
				else if(n.Text=="Theme Templates")
					p.StartInfo.FileName = location + @"\..\VB\ThemeTemplates\ThemeTemplates.sln";
				else if(n.Text=="MDI Windows")
					p.StartInfo.FileName = location + @"\..\VB\MDI Windows\MDI Windows.sln";
				else if(n.Text=="Drag Hint Styles")
					p.StartInfo.FileName = location + @"\..\VB\DragHintStyles\DragHintStyles.sln";
				else if(n.Text=="Toolbars")
					p.StartInfo.FileName = location + @"\..\VB\ToolBars\ToolBars.sln";
				else if(n.Text=="FreeZones")
					p.StartInfo.FileName = location + @"\..\VB\FreeZones\FreeZones.sln";
				else if(n.Text=="Inheritance")
					p.StartInfo.FileName = location + @"\..\VB\Inheritance\Inheritance.sln";

				try
				{
					p.Start();
				}
				catch
				{
				}
			}
		}

		private void butSample_Click(object sender, System.EventArgs e)
		{
			TreeNode n=treeView1.SelectedNode;
			if(n!=null)
			{
				// Same scheme as butSampleVB_Click but under the CS folder; nodes with no sample
				// also leave FileName empty, and the resulting exception is swallowed.
				string location=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

				System.Diagnostics.Process p = new System.Diagnostics.Process();
				
				if(n.Text=="Simple Docking")
					p.StartInfo.FileName = location + @"\..\CS\Docking\Docking.sln";
				else if(n.Text=="Model In Model")
					p.StartInfo.FileName = location + @"\..\CS\ModelInModel\ModelInModel.sln";
				else if(n.Text=="Office 2003 Clone")
					p.StartInfo.FileName = location + @"\..\CS\Office2003Clone\Office2003Clone.sln";
				else if(n.Text=="Visual Studio Clone") 
					p.StartInfo.FileName = location + @"\..\CS\VisualStudioClone\VisualStudioClone.sln";
				else if(n.Text=="Layout Persistence")
					p.StartInfo.FileName = location + @"\..\CS\LayoutPersistence\LayoutPersistence.sln";
				else if(n.Text=="Docking Restrictions")
					p.StartInfo.FileName = location + @"\..\CS\DockingRestrictions\DockingRestrictions.sln";
				else if(n.Text=="Redock Management")
					p.StartInfo.FileName = location + @"\..\CS\RedockManagement\RedockManagement.sln";
				else if(n.Text=="Theme Templates")
					p.StartInfo.FileName = location + @"\..\CS\ThemeTemplates\ThemeTemplates.sln";
				else if(n.Text=="MDI Windows")
					p.StartInfo.FileName = location + @"\..\CS\MDI Windows\MDI Windows.sln";
				else if(n.Text=="Drag Hint Styles")
					p.StartInfo.FileName = location + @"\..\CS\DragHintStyles\DragHintStyles.sln";
				else if(n.Text=="Toolbars")
					p.StartInfo.FileName = location + @"\..\CS\ToolBars\ToolBars.sln";
				else if(n.Text=="FreeZones")
					p.StartInfo.FileName = location + @"\..\CS\FreeZones\FreeZones.sln";
				else if(n.Text=="Inheritance")
					p.StartInfo.FileName = location + @"\..\CS\Inheritance\Inheritance.sln";

				try
				{
					p.Start();
				}
				catch
				{
				}
			}
			
		}

		private void Browser_NavigationEnded(object sender, Pelmero.Web.WebBrowser.BrowserEventArgs e)
		{
			// "sample1." keeps its dot so that it does not match sample10 to sample13, which are
			// tested later. For example, a URL ending in sample12.htm fails "sample1." and sample2
			// to sample9, then matches "sample12" and selects Nodes[1].Nodes[11]. Selecting a
			// different node raises AfterSelect, which updates the title and the buttons.
			if(e.Url.IndexOf("sample1.")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[0];
			else if(e.Url.IndexOf("sample2")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[1];
			else if(e.Url.IndexOf("sample3")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[2];
			else if(e.Url.IndexOf("sample4")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[3];
			else if(e.Url.IndexOf("sample5")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[4];
			else if(e.Url.IndexOf("sample6")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[5];
			else if(e.Url.IndexOf("sample7")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[6];
			else if(e.Url.IndexOf("sample8")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[7];
			else if(e.Url.IndexOf("sample9")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[8];
			else if(e.Url.IndexOf("sample10")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[9];
			else if(e.Url.IndexOf("sample11")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[10];
			else if(e.Url.IndexOf("sample12")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[11];
			else if(e.Url.IndexOf("sample13")>0)
				treeView1.SelectedNode=treeView1.Nodes[1].Nodes[12];
			else 
			{
				// Any URL without a sample number, such as welcome.htm or about:blank, disables
				// the buttons without changing the tree selection.
				butLaunch.Enabled=false;
				butSample.Enabled=false;
				butSampleVB.Enabled=false;
			}

		}
	}
}
