/*
 * Builds a form whose docking area holds three nested DockModel controls, each hosted inside a
 * tool-window body of the one around it. dockModel1 fills the form below the toolbar and splits
 * into a text panel and a second tool window, which holds dockModel2. dockModel2 puts dockModel3
 * inside one of its pages, and dockModel3 splits into a tool window and a two-page document panel.
 * On load, the form fills in the explanatory text and starts following dockModel1's theme changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Drawing.UI.XPThemes;

namespace ModelInModel
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Models and pages are held in BeginInit and SuspendLayout until every root node tree and
		/// size is assigned, then released together.
		/// </summary>
		private void InitializeComponent()
		{
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.dockPanelToolWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.dockPanelToolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.dockPanelToolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.dockModel2 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.dockPanelToolWindow2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.dockPanelToolWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.dockPanelToolWindowPage4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.dockModel3 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.dockPanelToolWindowPage6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.dockPanelDocument1 = new Pelmero.Windows.Forms.Docking.DockPanelDocument();
			this.dockPanelDocumentPage1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.dockPanelDocumentBody1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.dockPanelDocumentPage2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.dockPanelDocumentBody2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.toolWindow2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.dockPanelToolWindowPage5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.dockPanelToolWindowBody5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage2)).BeginInit();
			this.dockPanelToolWindowBody2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage1)).BeginInit();
			this.dockPanelToolWindowBody1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockModel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage4)).BeginInit();
			this.dockPanelToolWindowBody4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dockModel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelDocumentPage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelDocumentPage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage5)).BeginInit();
			this.SuspendLayout();
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 528);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(848, 22);
			this.statusBar1.TabIndex = 0;
			this.statusBar1.Text = "statusBar1";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
							   this.menuItem1});
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "File";
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.toolBarButton1});
			this.toolBar1.Divider = false;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(848, 40);
			this.toolBar1.TabIndex = 1;
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Text = "Dummy";
			// 
			// dockModel1
			// 
			this.dockModel1.Location = new System.Drawing.Point(0, 40);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(241, 488)), 
                new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.dockPanelToolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(604, 488))
            }, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(848, 488));
            this.dockModel1.Size = new System.Drawing.Size(848, 488);
            this.dockModel1.TabIndex = 2;
            this.dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.Office2003;
            // 
            // toolWindow1
            // 
            this.toolWindow1.Name = "toolWindow1";
            this.toolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                           this.dockPanelToolWindowPage2});
            this.toolWindow1.Size = new System.Drawing.Size(241, 488);
            this.toolWindow1.WindowName = "toolWindow1";
            // 
            // dockPanelToolWindowPage2
            // 
            this.dockPanelToolWindowPage2.Body = this.dockPanelToolWindowBody2;
            this.dockPanelToolWindowPage2.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage2.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage2.Text = "toolWindowPage2";
            // 
            // dockPanelToolWindowBody2
            // 
            this.dockPanelToolWindowBody2.BackColor = System.Drawing.Color.White;
            this.dockPanelToolWindowBody2.Controls.Add(this.textBox1);
            this.dockPanelToolWindowBody2.Name = "dockPanelToolWindowBody2";
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(237, 436);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            // 
            // dockPanelToolWindow1
            // 
            this.dockPanelToolWindow1.Name = "dockPanelToolWindow1";
            this.dockPanelToolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                                    this.dockPanelToolWindowPage1});
            this.dockPanelToolWindow1.Size = new System.Drawing.Size(604, 488);
            this.dockPanelToolWindow1.WindowName = "toolWindow2";
            // 
            // dockPanelToolWindowPage1
            // 
            this.dockPanelToolWindowPage1.Body = this.dockPanelToolWindowBody1;
            this.dockPanelToolWindowPage1.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage1.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage1.Text = "toolWindowPage1";
            // 
            // dockPanelToolWindowBody1
            // 
            this.dockPanelToolWindowBody1.BackColor = System.Drawing.Color.White;
            this.dockPanelToolWindowBody1.Controls.Add(this.dockModel2);
            this.dockPanelToolWindowBody1.Name = "dockPanelToolWindowBody1";
            // 
            // dockModel2
            // 
            this.dockModel2.Location = new System.Drawing.Point(0, 0);
            this.dockModel2.Name = "dockModel2";
            this.dockModel2.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.dockPanelToolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(600, 2029)), 
                new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(600, 0))
            }, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(600, 436));
            this.dockModel2.Size = new System.Drawing.Size(600, 436);
            this.dockModel2.TabIndex = 0;
            // 
            // dockPanelToolWindow2
            // 
            this.dockPanelToolWindow2.Name = "dockPanelToolWindow2";
            this.dockPanelToolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                                   this.dockPanelToolWindowPage3,
                                                                                                                   this.dockPanelToolWindowPage4});
            this.dockPanelToolWindow2.Size = new System.Drawing.Size(600, 2029);
            this.dockPanelToolWindow2.WindowName = "toolWindow3";
            // 
            // dockPanelToolWindowPage3
            // 
            this.dockPanelToolWindowPage3.Body = this.dockPanelToolWindowBody3;
            this.dockPanelToolWindowPage3.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage3.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage3.Text = "toolWindowPage3";
            // 
            // dockPanelToolWindowBody3
            // 
            this.dockPanelToolWindowBody3.BackColor = System.Drawing.Color.White;
            this.dockPanelToolWindowBody3.Name = "dockPanelToolWindowBody3";
            // 
            // dockPanelToolWindowPage4
            // 
            this.dockPanelToolWindowPage4.Body = this.dockPanelToolWindowBody4;
            this.dockPanelToolWindowPage4.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage4.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage4.Text = "toolWindowPage4";
            // 
            // dockPanelToolWindowBody4
            // 
            this.dockPanelToolWindowBody4.BackColor = System.Drawing.Color.White;
            this.dockPanelToolWindowBody4.Controls.Add(this.dockModel3);
            this.dockPanelToolWindowBody4.Name = "dockPanelToolWindowBody4";
            // 
            // dockModel3
            // 
            this.dockModel3.Location = new System.Drawing.Point(0, 0);
            this.dockModel3.Name = "dockModel3";
            this.dockModel3.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow3, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(298, 1977)), 
                new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.dockPanelDocument1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(295, 1977))
            }, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(596, 1977));
            this.dockModel3.Size = new System.Drawing.Size(596, 1977);
            this.dockModel3.TabIndex = 0;
            this.dockModel3.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.Office2003;
            // 
            // toolWindow3
            // 
            this.toolWindow3.Name = "toolWindow3";
            this.toolWindow3.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                           this.dockPanelToolWindowPage6});
            this.toolWindow3.Size = new System.Drawing.Size(298, 1977);
            this.toolWindow3.WindowName = "toolWindow5";
            this.toolWindow3.SelectedIndexChanged += new System.EventHandler(this.toolWindow3_SelectedIndexChanged);
            // 
            // dockPanelToolWindowPage6
            // 
            this.dockPanelToolWindowPage6.Body = this.dockPanelToolWindowBody6;
            this.dockPanelToolWindowPage6.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage6.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage6.Text = "toolWindowPage6";
            // 
            // dockPanelToolWindowBody6
            // 
            this.dockPanelToolWindowBody6.BackColor = System.Drawing.Color.White;
            this.dockPanelToolWindowBody6.Name = "dockPanelToolWindowBody6";
            // 
            // dockPanelDocument1
            // 
            this.dockPanelDocument1.Header.TabSelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dockPanelDocument1.Name = "dockPanelDocument1";
            this.dockPanelDocument1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage[] {
                                                                                                               this.dockPanelDocumentPage1,
                                                                                                               this.dockPanelDocumentPage2});
            this.dockPanelDocument1.Size = new System.Drawing.Size(295, 1977);
            // 
            // dockPanelDocumentPage1
            // 
            this.dockPanelDocumentPage1.Body = this.dockPanelDocumentBody1;
            this.dockPanelDocumentPage1.Text = "dockPanelDocumentPage1";
            // 
            // dockPanelDocumentBody1
            // 
            this.dockPanelDocumentBody1.Name = "dockPanelDocumentBody1";
            this.dockPanelDocumentBody1.Size = new System.Drawing.Size(196, 72);
            // 
            // dockPanelDocumentPage2
            // 
            this.dockPanelDocumentPage2.Body = this.dockPanelDocumentBody2;
            this.dockPanelDocumentPage2.Text = "dockPanelDocumentPage2";
            // 
            // dockPanelDocumentBody2
            // 
            this.dockPanelDocumentBody2.Name = "dockPanelDocumentBody2";
            this.dockPanelDocumentBody2.Size = new System.Drawing.Size(293, 1951);
            // 
            // toolWindow2
            // 
            this.toolWindow2.Name = "toolWindow2";
            this.toolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                           this.dockPanelToolWindowPage5});
            this.toolWindow2.Size = new System.Drawing.Size(600, 0);
            this.toolWindow2.WindowName = "toolWindow4";
            // 
            // dockPanelToolWindowPage5
            // 
            this.dockPanelToolWindowPage5.Body = this.dockPanelToolWindowBody5;
            this.dockPanelToolWindowPage5.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage5.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dockPanelToolWindowPage5.Text = "toolWindowPage5";
            // 
            // dockPanelToolWindowBody5
            // 
            this.dockPanelToolWindowBody5.BackColor = System.Drawing.Color.White;
            this.dockPanelToolWindowBody5.Name = "dockPanelToolWindowBody5";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(848, 550);
            this.Controls.Add(this.dockModel1);
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.statusBar1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage2)).EndInit();
            this.dockPanelToolWindowBody2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage1)).EndInit();
            this.dockPanelToolWindowBody1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockModel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage4)).EndInit();
            this.dockPanelToolWindowBody4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockModel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelDocumentPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelDocumentPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelToolWindowPage5)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop, which returns when this form closes.
			Application.Run(new Form1());
		}

		private void toolWindow3_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// The theme handler is attached here, so theme changes made before load do not reach it.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Set default text.
            textBox1.Text = @"This sample demonstrates how easy you can create nested DockModel objects. " +
                @"In this example the main DockModel has a VisualStudioIde appearance. In the right panel, " + 
                @"toolWindow2, a new model was dropped, this time with an Office2003 theme. In the second model's " +
                @"top panel, toolWindow3 yet a new model was dropped, this time with a custom theme. You can try " +
                @"to drag the panels and tabs around and notice how each model acts completely independent of the " +
                @"other, and yet in perfect harmony.";
            // Ensure no text is selected
            textBox1.SelectionLength = 0;

            // Add a theme changed event handler.
            dockModel1.ThemeChanged +=new EventHandler(dockModel1_ThemeChanged);
        }

        /// <summary>
        /// The form's background is left unchanged until the first theme change, then reads the
        /// active theme's Gradient5 each time.
        /// </summary>
        private void dockModel1_ThemeChanged(object sender, EventArgs e)
        {
            // Set form background color to contrast with active theme.
            this.BackColor = ThemeColorManager.Gradient5;     
        }
	}
}
