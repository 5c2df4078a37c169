/*
 * Builds a maximized window whose dock model splits the client area into a left column (an
 * explorer tree above a calendar) and a right column (a three-page rich text document window above
 * a four-page options tool window). After the layout is built, Form1_Load adds the runtime
 * handlers. The Text Format page's font list, size box and B/I/U buttons act on the selected text
 * in the current document page, and selection changes feed that text's font back into those
 * controls. The shared skip flag stops the value-changed handlers from reacting while code writes
 * to those controls. TextChanged marks a page as changed, and closing a page or the form then asks
 * to save, where Cancel stops the close.
 */
namespace Office2003Clone
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Pelmero.Windows.Forms.Docking;

	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.MenuItem menuItem1;
		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow optionsWindow;
		private Pelmero.Windows.Forms.Docking.DockPanelDocument docWindow;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody dockPanelDocumentBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody dockPanelDocumentBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody dockPanelDocumentBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow2;
		private System.Windows.Forms.ToolBarButton tbNew;
		private System.Windows.Forms.ToolBarButton tbOpen;
		private System.Windows.Forms.ToolBarButton tbSave;
		private System.Windows.Forms.ToolBarButton tbFind;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody6;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage6;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butBold;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.Label label2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage optionsPage4;
		private System.Windows.Forms.Label labDate;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.RichTextBox richTextBox3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set true around code that writes to comboBox1, numericUpDown1 or numericUpDown2, so
		/// their change handlers return at once instead of reformatting the text or zoom.
		/// </summary>
		private bool skip = false;

		/// <summary>
		/// Constructor
		/// </summary>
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
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Nests each control in a page body, each body in a page, each page in a window and each
		/// window in dockModel1's split tree. The BeginInit and SuspendLayout calls at the start
		/// pair with the EndInit and ResumeLayout calls at the end, so the properties are applied
		/// as one batch. The zoom box covers 1.0 to 10.0 in steps of 0.1, and the toolbar is
		/// created hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbNew = new System.Windows.Forms.ToolBarButton();
			this.tbOpen = new System.Windows.Forms.ToolBarButton();
			this.tbSave = new System.Windows.Forms.ToolBarButton();
			this.tbFind = new System.Windows.Forms.ToolBarButton();
			this.dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.dockPanelToolWindowPage5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.toolWindow2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.dockPanelToolWindowPage6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.docWindow = new Pelmero.Windows.Forms.Docking.DockPanelDocument();
			this.docPage1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.dockPanelDocumentBody1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.docPage2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.dockPanelDocumentBody2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.docPage3 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.dockPanelDocumentBody3 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.richTextBox3 = new System.Windows.Forms.RichTextBox();
			this.optionsWindow = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.dockPanelToolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.butBold = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.dockPanelToolWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.dockPanelToolWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.optionsPage4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.labDate = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage5)).BeginInit();
			this.dockPanelToolWindowBody5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage6)).BeginInit();
			this.dockPanelToolWindowBody6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.docPage1)).BeginInit();
			this.dockPanelDocumentBody1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.docPage2)).BeginInit();
			this.dockPanelDocumentBody2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.docPage3)).BeginInit();
			this.dockPanelDocumentBody3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage1)).BeginInit();
			this.dockPanelToolWindowBody1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsPage4)).BeginInit();
			this.dockPanelToolWindowBody4.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 491);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(728, 22);
			this.statusBar1.TabIndex = 0;
			this.statusBar1.Text = "statusBar1";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "File";
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tbNew,
																						this.tbOpen,
																						this.tbSave,
																						this.tbFind});
			this.toolBar1.Divider = false;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(728, 26);
			this.toolBar1.TabIndex = 1;
			this.toolBar1.Visible = false;
			// 
			// dockModel1
			// 
			this.dockModel1.Location = new System.Drawing.Point(0, 26);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.Size = new System.Drawing.Size(728, 465);
			this.dockModel1.TabIndex = 2;
			this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																	  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																												 new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																																																															   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																																																																															   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(182, 290)),
																																																																 new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																																																															   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																																																																															   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(182, 172))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(182, 465)),
																																	  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																												 new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.docWindow, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																																																															   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																																																																															   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(543, 314)),
																																																																 new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.optionsWindow, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																																																															   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																																																																															   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(543, 148))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(543, 465))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(728, 465));
			// 
			// toolWindow1
			// 
			this.toolWindow1.Name = "toolWindow1";
			this.toolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										  this.dockPanelToolWindowPage5});
			this.toolWindow1.Size = new System.Drawing.Size(182, 290);
			this.toolWindow1.WindowName = "Explorer";
			// 
			// dockPanelToolWindowPage5
			// 
			this.dockPanelToolWindowPage5.Body = this.dockPanelToolWindowBody5;
			this.dockPanelToolWindowPage5.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage5.Selector.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
			this.dockPanelToolWindowPage5.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage5.Text = "Explorer";
			// 
			// dockPanelToolWindowBody5
			// 
			this.dockPanelToolWindowBody5.BackColor = System.Drawing.Color.White;
			this.dockPanelToolWindowBody5.Controls.Add(this.treeView1);
			this.dockPanelToolWindowBody5.Name = "dockPanelToolWindowBody5";
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.ImageIndex = -1;
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = -1;
			this.treeView1.Size = new System.Drawing.Size(178, 238);
			this.treeView1.TabIndex = 0;
			// 
			// toolWindow2
			// 
			this.toolWindow2.Name = "toolWindow2";
			this.toolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										  this.dockPanelToolWindowPage6});
			this.toolWindow2.Size = new System.Drawing.Size(182, 172);
			this.toolWindow2.WindowName = "toolWindow2";
			// 
			// dockPanelToolWindowPage6
			// 
			this.dockPanelToolWindowPage6.Body = this.dockPanelToolWindowBody6;
			this.dockPanelToolWindowPage6.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage6.Selector.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
			this.dockPanelToolWindowPage6.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage6.Text = "Calendar";
			// 
			// dockPanelToolWindowBody6
			// 
			this.dockPanelToolWindowBody6.BackColor = System.Drawing.Color.White;
			this.dockPanelToolWindowBody6.Controls.Add(this.monthCalendar1);
			this.dockPanelToolWindowBody6.Name = "dockPanelToolWindowBody6";
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.monthCalendar1.Location = new System.Drawing.Point(0, 0);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 0;
			// 
			// docWindow
			// 
			this.docWindow.Header.TabSelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.docWindow.Name = "docWindow";
			this.docWindow.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage[] {
																									   this.docPage1,
																									   this.docPage2,
																									   this.docPage3});
			this.docWindow.Size = new System.Drawing.Size(543, 314);
			// 
			// docPage1
			// 
			this.docPage1.Body = this.dockPanelDocumentBody1;
			this.docPage1.Selector.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
			this.docPage1.Text = "Document1";
			// 
			// dockPanelDocumentBody1
			// 
			this.dockPanelDocumentBody1.Controls.Add(this.richTextBox2);
			this.dockPanelDocumentBody1.Name = "dockPanelDocumentBody1";
			this.dockPanelDocumentBody1.Size = new System.Drawing.Size(541, 288);
			// 
			// richTextBox2
			// 
			this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox2.HideSelection = false;
			this.richTextBox2.Location = new System.Drawing.Point(0, 0);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.richTextBox2.ShowSelectionMargin = true;
			this.richTextBox2.Size = new System.Drawing.Size(541, 288);
			this.richTextBox2.TabIndex = 1;
			this.richTextBox2.Text = "";
			// 
			// docPage2
			// 
			this.docPage2.Body = this.dockPanelDocumentBody2;
			this.docPage2.Selector.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
			this.docPage2.Text = "Document2";
			// 
			// dockPanelDocumentBody2
			// 
			this.dockPanelDocumentBody2.Controls.Add(this.richTextBox1);
			this.dockPanelDocumentBody2.Name = "dockPanelDocumentBody2";
			this.dockPanelDocumentBody2.Size = new System.Drawing.Size(541, 288);
			// 
			// richTextBox1
			// 
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.HideSelection = false;
			this.richTextBox1.Location = new System.Drawing.Point(0, 0);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.richTextBox1.ShowSelectionMargin = true;
			this.richTextBox1.Size = new System.Drawing.Size(541, 288);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "";
			// 
			// docPage3
			// 
			this.docPage3.Body = this.dockPanelDocumentBody3;
			this.docPage3.Selector.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
			this.docPage3.Text = "Document3";
			// 
			// dockPanelDocumentBody3
			// 
			this.dockPanelDocumentBody3.Controls.Add(this.richTextBox3);
			this.dockPanelDocumentBody3.Name = "dockPanelDocumentBody3";
			this.dockPanelDocumentBody3.Size = new System.Drawing.Size(541, 288);
			// 
			// richTextBox3
			// 
			this.richTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox3.HideSelection = false;
			this.richTextBox3.Location = new System.Drawing.Point(0, 0);
			this.richTextBox3.Name = "richTextBox3";
			this.richTextBox3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.richTextBox3.ShowSelectionMargin = true;
			this.richTextBox3.Size = new System.Drawing.Size(541, 288);
			this.richTextBox3.TabIndex = 1;
			this.richTextBox3.Text = "";
			// 
			// optionsWindow
			// 
			this.optionsWindow.MinimumSize = new System.Drawing.Size(45, 167);
			this.optionsWindow.Name = "optionsWindow";
			this.optionsWindow.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																											this.dockPanelToolWindowPage1,
																											this.dockPanelToolWindowPage2,
																											this.dockPanelToolWindowPage3,
																											this.optionsPage4});
			this.optionsWindow.Size = new System.Drawing.Size(543, 148);
			this.optionsWindow.WindowName = "Options";
			// 
			// dockPanelToolWindowPage1
			// 
			this.dockPanelToolWindowPage1.Body = this.dockPanelToolWindowBody1;
			this.dockPanelToolWindowPage1.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage1.Selector.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image5")));
			this.dockPanelToolWindowPage1.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage1.Text = "Text Format";
			// 
			// dockPanelToolWindowBody1
			// 
			this.dockPanelToolWindowBody1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(218)), ((System.Byte)(249)));
			this.dockPanelToolWindowBody1.Controls.Add(this.label2);
			this.dockPanelToolWindowBody1.Controls.Add(this.numericUpDown2);
			this.dockPanelToolWindowBody1.Controls.Add(this.numericUpDown1);
			this.dockPanelToolWindowBody1.Controls.Add(this.comboBox1);
			this.dockPanelToolWindowBody1.Controls.Add(this.button2);
			this.dockPanelToolWindowBody1.Controls.Add(this.button1);
			this.dockPanelToolWindowBody1.Controls.Add(this.butBold);
			this.dockPanelToolWindowBody1.Controls.Add(this.label1);
			this.dockPanelToolWindowBody1.Name = "dockPanelToolWindowBody1";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(218)), ((System.Byte)(249)));
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = new System.Drawing.Point(96, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "Zoom";
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(218)), ((System.Byte)(249)));
			this.numericUpDown2.DecimalPlaces = 1;
			this.numericUpDown2.Increment = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 65536});
			this.numericUpDown2.Location = new System.Drawing.Point(144, 72);
			this.numericUpDown2.Maximum = new System.Decimal(new int[] {
																		   10,
																		   0,
																		   0,
																		   0});
			this.numericUpDown2.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(64, 20);
			this.numericUpDown2.TabIndex = 6;
			this.numericUpDown2.ThousandsSeparator = true;
			this.numericUpDown2.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(218)), ((System.Byte)(249)));
			this.numericUpDown1.Location = new System.Drawing.Point(144, 40);
			this.numericUpDown1.Maximum = new System.Decimal(new int[] {
																		   52,
																		   0,
																		   0,
																		   0});
			this.numericUpDown1.Minimum = new System.Decimal(new int[] {
																		   8,
																		   0,
																		   0,
																		   0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(64, 20);
			this.numericUpDown1.TabIndex = 5;
			this.numericUpDown1.Value = new System.Decimal(new int[] {
																		 8,
																		 0,
																		 0,
																		 0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// comboBox1
			// 
			this.comboBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(218)), ((System.Byte)(249)));
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(48, 8);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(160, 21);
			this.comboBox1.TabIndex = 4;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button2.Location = new System.Drawing.Point(112, 40);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(24, 24);
			this.button2.TabIndex = 3;
			this.button2.Text = "U";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button1.Location = new System.Drawing.Point(80, 40);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(24, 24);
			this.button1.TabIndex = 2;
			this.button1.Text = "I";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// butBold
			// 
			this.butBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butBold.Location = new System.Drawing.Point(48, 40);
			this.butBold.Name = "butBold";
			this.butBold.Size = new System.Drawing.Size(24, 24);
			this.butBold.TabIndex = 1;
			this.butBold.Text = "B";
			this.butBold.Click += new System.EventHandler(this.butBold_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(218)), ((System.Byte)(249)));
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Font";
			// 
			// dockPanelToolWindowPage2
			// 
			this.dockPanelToolWindowPage2.Body = this.dockPanelToolWindowBody2;
			this.dockPanelToolWindowPage2.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage2.Selector.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image6")));
			this.dockPanelToolWindowPage2.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage2.Text = "Options2";
			// 
			// dockPanelToolWindowBody2
			// 
			this.dockPanelToolWindowBody2.BackColor = System.Drawing.Color.White;
			this.dockPanelToolWindowBody2.Name = "dockPanelToolWindowBody2";
			// 
			// dockPanelToolWindowPage3
			// 
			this.dockPanelToolWindowPage3.Body = this.dockPanelToolWindowBody3;
			this.dockPanelToolWindowPage3.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage3.Selector.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image7")));
			this.dockPanelToolWindowPage3.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dockPanelToolWindowPage3.Text = "Options3";
			// 
			// dockPanelToolWindowBody3
			// 
			this.dockPanelToolWindowBody3.BackColor = System.Drawing.Color.White;
			this.dockPanelToolWindowBody3.Name = "dockPanelToolWindowBody3";
			// 
			// optionsPage4
			// 
			this.optionsPage4.Body = this.dockPanelToolWindowBody4;
			this.optionsPage4.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.optionsPage4.Selector.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image8")));
			this.optionsPage4.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.optionsPage4.Text = "Options4";
			// 
			// dockPanelToolWindowBody4
			// 
			this.dockPanelToolWindowBody4.BackColor = System.Drawing.Color.White;
			this.dockPanelToolWindowBody4.Controls.Add(this.textBox1);
			this.dockPanelToolWindowBody4.Controls.Add(this.labDate);
			this.dockPanelToolWindowBody4.Name = "dockPanelToolWindowBody4";
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Location = new System.Drawing.Point(16, 56);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(648, 20);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "Stuff...";
			// 
			// labDate
			// 
			this.labDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labDate.ForeColor = System.Drawing.SystemColors.Desktop;
			this.labDate.Location = new System.Drawing.Point(16, 16);
			this.labDate.Name = "labDate";
			this.labDate.Size = new System.Drawing.Size(296, 24);
			this.labDate.TabIndex = 0;
			this.labDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(218)), ((System.Byte)(249)));
			this.ClientSize = new System.Drawing.Size(728, 513);
			this.Controls.Add(this.dockModel1);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.statusBar1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Form1";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage5)).EndInit();
			this.dockPanelToolWindowBody5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage6)).EndInit();
			this.dockPanelToolWindowBody6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.docPage1)).EndInit();
			this.dockPanelDocumentBody1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.docPage2)).EndInit();
			this.dockPanelDocumentBody2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.docPage3)).EndInit();
			this.dockPanelDocumentBody3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage1)).EndInit();
			this.dockPanelToolWindowBody1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionsPage4)).EndInit();
			this.dockPanelToolWindowBody4.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this thread until the form closes.
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			ImageList toolBarImages = new ImageList();

			// AddStrip cuts the strip into tiles of the list's ImageSize, 16 by 16 by default, so
			// the four button indexes below follow the tiles from left to right.
			Bitmap start = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Office2003Clone.tlbr.gif"));
			toolBarImages.Images.AddStrip(start);

			this.toolBar1.ImageList = toolBarImages;

			this.tbNew.ImageIndex = 0;
			this.tbOpen.ImageIndex = 1;
			this.tbSave.ImageIndex = 2;
			this.tbFind.ImageIndex = 3;

			// Shows the first page of each window to start with.
			optionsWindow.SelectedIndex = 0;
			docWindow.SelectedIndex = 0;

			// Lists only families that have a Regular style, which lets the font handler fall back
			// to Regular for any listed family.
			foreach (FontFamily ff in FontFamily.Families)
			{
				if (ff.IsStyleAvailable(FontStyle.Regular))
					comboBox1.Items.Add(ff.Name);
			}

			// All three boxes share one handler, which finds the box that changed through sender.
			this.richTextBox1.SelectionChanged += new EventHandler(this.richTextBox1_SelectionChanged);
			this.richTextBox2.SelectionChanged += new EventHandler(this.richTextBox1_SelectionChanged);
			this.richTextBox3.SelectionChanged += new EventHandler(this.richTextBox1_SelectionChanged);

			// doc1.rtf goes to richTextBox2 (Document1) and doc2.rtf goes to richTextBox1
			// (Document2), while richTextBox3 starts empty.
			this.richTextBox2.LoadFile(this.GetType().Assembly.GetManifestResourceStream("Office2003Clone.doc1.rtf"), RichTextBoxStreamType.RichText);
			this.richTextBox1.LoadFile(this.GetType().Assembly.GetManifestResourceStream("Office2003Clone.doc2.rtf"), RichTextBoxStreamType.RichText);

			// These are subscribed after LoadFile, so loading the files does not mark the pages as
			// changed.
			richTextBox3.TextChanged += new EventHandler(this.richTextBox3_TextChanged);
			richTextBox1.TextChanged += new EventHandler(this.richTextBox1_TextChanged);
			richTextBox2.TextChanged += new EventHandler(this.richTextBox2_TextChanged);

			docWindow.SelectedIndexChanged += new EventHandler(this.docWindow_SelectedIndexChanged);

			// All three pages share one close handler, which reads the page from the event args.
			docPage1.ChangedPageClosing += new DocumentPageCancelEventHandler(this.docPage1_ChangedPageClosing);
			docPage2.ChangedPageClosing += new DocumentPageCancelEventHandler(this.docPage1_ChangedPageClosing);
			docPage3.ChangedPageClosing += new DocumentPageCancelEventHandler(this.docPage1_ChangedPageClosing);

			this.monthCalendar1.DateSelected += new DateRangeEventHandler(this.monthCalendar1_DateSelected);
		}

		/// <summary>
		/// Prompts for every changed page in turn. A Cancel on any of them sets e.Cancel, but later
		/// pages are still asked. base.OnClosing runs last so that Closing subscribers see the
		/// final Cancel value.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (docPage1.DocumentChanged)
			{
				if (Check(docPage1))
					e.Cancel = true;
			}

			if (docPage2.DocumentChanged)
			{
				if (Check(docPage2))
					e.Cancel = true;
			}

			if (docPage3.DocumentChanged)
			{
				if (Check(docPage3))
					e.Cancel = true;
			}

			base.OnClosing(e);
		}

		/// <summary>
		/// Returns true only for Cancel. Yes and No both clear DocumentChanged and return false, so
		/// the page is not asked about again.
		/// </summary>
		private bool Check(DockPanelDocumentPage page)
		{
			DialogResult x = DialogResult.Yes;
			x = MessageBox.Show(page.Text + " was changed! Save?", "Confirmation", MessageBoxButtons.YesNoCancel);
			if (x == DialogResult.Cancel)
			{
				return true;
			}
			page.DocumentChanged = false;
			return false;
		}

		/// <summary>
		/// Does nothing unless the current page's box has selected text. SelectionFont is null when
		/// the selection mixes fonts. The style bit flips, so Regular becomes Bold and Bold|Italic
		/// becomes Italic. If the family lacks the new style, the font stays unchanged.
		/// </summary>
		private void butBold_Click(object sender, System.EventArgs e)
		{
			RichTextBox rt = this.GetRichTextBox();
			if (rt != null)
			{
				FontStyle fstyle;

				if (rt.SelectionFont != null)
				{
					fstyle = rt.SelectionFont.Style;

					if ((fstyle & System.Drawing.FontStyle.Bold) == FontStyle.Bold)
						fstyle &= ~System.Drawing.FontStyle.Bold;
					else
						fstyle |= FontStyle.Bold;

					if (rt.SelectionFont.FontFamily.IsStyleAvailable(fstyle))
						rt.SelectionFont = new Font(rt.SelectionFont, fstyle);
				}
				else
				{
					fstyle = FontStyle.Bold;
				}
				// Moves keyboard focus back from the button to the text.
				rt.Focus();
			}
		}

		/// <summary>
		/// Same flip-and-check as butBold_Click, applied to Italic.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			RichTextBox rt = this.GetRichTextBox();
			if (rt != null && rt.SelectionFont != null)
			{
				FontStyle fstyle = rt.SelectionFont.Style;

				if ((fstyle & System.Drawing.FontStyle.Italic) == FontStyle.Italic)
					fstyle &= ~System.Drawing.FontStyle.Italic;
				else
					fstyle |= FontStyle.Italic;

				if (rt.SelectionFont.FontFamily.IsStyleAvailable(fstyle))
					rt.SelectionFont = new Font(rt.SelectionFont, fstyle);

				rt.Focus();
			}
		}

		/// <summary>
		/// Same flip-and-check as butBold_Click, applied to Underline.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			RichTextBox rt = this.GetRichTextBox();
			if (rt != null && rt.SelectionFont != null)
			{
				FontStyle fstyle = rt.SelectionFont.Style;

				if ((fstyle & System.Drawing.FontStyle.Underline) == FontStyle.Underline)
					fstyle &= ~System.Drawing.FontStyle.Underline;
				else
					fstyle |= FontStyle.Underline;

				if (rt.SelectionFont.FontFamily.IsStyleAvailable(fstyle))
					rt.SelectionFont = new Font(rt.SelectionFont, fstyle);

				rt.Focus();
			}
		}

		/// <summary>
		/// Expects the page body's first control to be the RichTextBox. Returns null when no page
		/// is selected, the body is empty, the first control is another type, or no text is
		/// selected.
		/// </summary>
		private RichTextBox GetRichTextBox()
		{
			DockPanelDocumentPage page = this.docWindow.SelectedPage;
			if (page != null)
			{
				if (page.Body.Controls.Count > 0)
				{
					RichTextBox rt = page.Body.Controls[0] as RichTextBox;

					if (rt != null)
					{
						if (rt.SelectedText.Length > 0)
						{
							return rt;
						}
					}
				}
			}

			return null;
		}
		
		/// <summary>
		/// Same lookup as GetRichTextBox without the selection test, because zoom applies to the
		/// whole box.
		/// </summary>
		private RichTextBox GetRichTextBox2()
		{
			DockPanelDocumentPage page = this.docWindow.SelectedPage;
			if (page != null)
			{
				if (page.Body.Controls.Count > 0)
				{
					RichTextBox rt = page.Body.Controls[0] as RichTextBox;

					return rt;
				}
			}

			return null;
		}

		/// <summary>
		/// Keeps the selection's size and style. If the new family lacks that style, it falls back
		/// to Regular at the same size, so 12pt Bold becomes 12pt Regular in a family without Bold.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.skip)
				return;

			// In DropDownList mode, Text is the chosen item, which is a family name.
			string family = this.comboBox1.Text;
			RichTextBox rt = this.GetRichTextBox();
			if (rt != null)
			{
				if (rt.SelectionFont != null)
				{
					float size = rt.SelectionFont.Size;
					FontStyle style = rt.SelectionFont.Style;

					FontFamily ff = new FontFamily(family);

					if (ff.IsStyleAvailable(style))
					{
						rt.SelectionFont = new Font(family, size, style);
					}
					else
					{
						rt.SelectionFont = new Font(family, size);
					}
				}
			}
		}

		/// <summary>
		/// The box limits sizes to whole points from 8 to 52. The selection keeps its family and
		/// style.
		/// </summary>
		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.skip)
				return;

			RichTextBox rt = this.GetRichTextBox();
			if (rt != null && rt.SelectionFont != null)
			{
				decimal size = this.numericUpDown1.Value;
				rt.SelectionFont = new Font(rt.SelectionFont.FontFamily, (float)size, rt.SelectionFont.Style);
			}
		}

		/// <summary>
		/// Ignores a caret with no selected text.
		/// </summary>
		private void richTextBox1_SelectionChanged(object sender, EventArgs e)
		{
			RichTextBox rt = sender as RichTextBox;
			if (rt.SelectedText.Length > 0)
			{
				Font f = rt.SelectionFont;
				if (f != null)
				{
					this.skip = true;
					// Families missing from the list, such as those without a Regular style, clear
					// the combo.
					if (this.comboBox1.Items.IndexOf(f.FontFamily.Name) > -1)
						this.comboBox1.SelectedIndex = this.comboBox1.Items.IndexOf(f.FontFamily.Name);
					else
						this.comboBox1.SelectedIndex = -1;
					this.skip = false;

					// numericUpDown1 accepts 8 to 52 and throws when given a value outside them,
					// so other selection sizes leave the box unchanged.
					if (f.Size >= 8 && f.Size <= 52)
					{
						this.skip = true;
						this.numericUpDown1.Value = (decimal)f.Size;
						this.skip = false;
					}
				}
				else
				{
					// This runs without skip, but the combo handler finds the same null
					// SelectionFont and changes nothing.
					this.comboBox1.SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// Applies even with no selected text. A box value of 1.5 sets ZoomFactor to 1.5.
		/// </summary>
		private void numericUpDown2_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.skip)
				return;

			RichTextBox rt = this.GetRichTextBox2();
			if (rt != null)
			{
				rt.ZoomFactor = (float)numericUpDown2.Value;
			}
		}

		/// <summary>
		/// Each box keeps its own ZoomFactor, so switching pages copies that box's zoom into
		/// numericUpDown2. The skip flag stops that write from being applied back to the box.
		/// </summary>
		private void docWindow_SelectedIndexChanged(object sender, EventArgs e)
		{
			RichTextBox rt = this.GetRichTextBox2();
			if (rt != null)
			{
				this.skip = true;
				this.numericUpDown2.Value = (decimal)rt.ZoomFactor;
				this.skip = false;
			}
		}

		/// <summary>
		/// Does nothing if optionsPage4 is not in a tool window. Otherwise it brings that page
		/// forward and shows the last selected day as a long date.
		/// </summary>
		private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
		{
			DockPanelToolWindow tw = this.optionsPage4.Parent;

			if (tw != null)
			{
				tw.SelectedPage = this.optionsPage4;
				this.labDate.Text = monthCalendar1.SelectionEnd.ToLongDateString();
			}
		}

		/// <summary>
		/// richTextBox1 sits in docPage2, so the names here cross over.
		/// </summary>
		private void richTextBox1_TextChanged(object sender, EventArgs e)
		{
			this.docPage2.DocumentChanged = true;
		}

		private void richTextBox2_TextChanged(object sender, EventArgs e)
		{
			this.docPage1.DocumentChanged = true;
		}

		private void richTextBox3_TextChanged(object sender, EventArgs e)
		{
			this.docPage3.DocumentChanged = true;
		}

		/// <summary>
		/// Cancel keeps the page open. Yes or No clears the flag and lets the close go ahead.
		/// </summary>
		private void docPage1_ChangedPageClosing(object sender, DocumentPageCancelEventArgs e)
		{
			DockPanelDocumentPage page = e.Page;

			DialogResult x = DialogResult.Yes;
			x = MessageBox.Show(page.Text + " was changed! Save?", "Confirmation", MessageBoxButtons.YesNoCancel);
			if (x == DialogResult.Cancel)
			{
				e.Cancel = true;
			}
			else
			{
				page.DocumentChanged = false;
			}
		}
	}
}
