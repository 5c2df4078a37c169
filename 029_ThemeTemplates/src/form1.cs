/*
 * Builds a docking layout and lets radio buttons switch the dock model's theme template.
 * InitializeComponent nests four tool windows and one document window in a split tree. Form1_Load
 * runs after that tree exists. It hooks one shared handler to all seven radio buttons, balances
 * the layout and widens the container holding toolWindow3. rb_CheckedChanged maps the checked
 * button to a ThemeTemplate value on dockModel1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ThemeTemplates
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Group box of theme radio buttons, placed on toolWindowBody2, the second page of
        /// toolWindow3.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbVsNet;
        private System.Windows.Forms.RadioButton rbOffice;
        private System.Windows.Forms.RadioButton rbWhidbey;
        private System.Windows.Forms.RadioButton rbXP;
        private System.Windows.Forms.RadioButton rb2007Blue;
        private System.Windows.Forms.RadioButton rb2007Black;
        private System.Windows.Forms.RadioButton rb2007Silver;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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
			// Managed components are released only on an explicit Dispose, not from the finalizer.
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
            dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
            toolWindow3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
            toolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
            toolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
            toolWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
            toolWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
            groupBox1 = new System.Windows.Forms.GroupBox();
            rbXP = new System.Windows.Forms.RadioButton();
            rbWhidbey = new System.Windows.Forms.RadioButton();
            rbOffice = new System.Windows.Forms.RadioButton();
            rbVsNet = new System.Windows.Forms.RadioButton();
            docWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelDocument();
            docWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
            docWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
            docWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
            docWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
            docWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
            docWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
            toolWindow4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
            toolWindowPage7 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
            toolWindowBody7 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
            toolWindowPage8 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
            toolWindowBody8 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
            toolWindowPage9 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
            toolWindowBody9 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
            toolWindow2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
            toolWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
            toolWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
            toolWindowPage4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
            toolWindowBody4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
            toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
            toolWindowPage5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
            toolWindowBody5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
            toolWindowPage6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
            toolWindowBody6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
            rb2007Blue = new System.Windows.Forms.RadioButton();
            rb2007Black = new System.Windows.Forms.RadioButton();
            rb2007Silver = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(dockModel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage2)).BeginInit();
            toolWindowBody2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(docWindowPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(docWindowPage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(docWindowPage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage6)).BeginInit();
            this.SuspendLayout();
            // 
            // dockModel1
            // 
            this.dockModel1.CanResizeFloatingWindows = true;
            this.dockModel1.EnableWindowMaximizing = true;
            this.dockModel1.Location = new System.Drawing.Point(0, 0);
            this.dockModel1.Name = "dockModel1";
            this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                             new Pelmero.Windows.Forms.Docking.DockModelTreeNode(toolWindow3, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                                                     new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
                                                                                                                                                                                                                                                                                                                                                                                     new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(188, 430)),
                                                                                                                                                                                                                                                                             new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                                                       new Pelmero.Windows.Forms.Docking.DockModelTreeNode(docWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                    new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                    new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(291, 215)),
                                                                                                                                                                                                                                                                                                                                                                                       new Pelmero.Windows.Forms.Docking.DockModelTreeNode(toolWindow4, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                    new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                    new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(291, 212))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(291, 430))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(482, 430)),
                                                                                                                                                    new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                               new Pelmero.Windows.Forms.Docking.DockModelTreeNode(toolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                                                     new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
                                                                                                                                                                                                                                                                                                                                                                                     new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(203, 215)),
                                                                                                                                                                                                                                                                               new Pelmero.Windows.Forms.Docking.DockModelTreeNode(toolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
                                                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(203, 212))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(203, 430))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(688, 430));
            this.dockModel1.Size = new System.Drawing.Size(688, 430);
            this.dockModel1.TabIndex = 0;
            // 
            // toolWindow3
            // 
            this.toolWindow3.CanResizeWhenFloating = true;
            this.toolWindow3.Location = new System.Drawing.Point(0, 0);
            this.toolWindow3.Name = "toolWindow3";
            this.toolWindow3.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                           this.toolWindowPage1,
                                                                                                           this.toolWindowPage2});
            this.toolWindow3.Size = new System.Drawing.Size(188, 430);
            this.toolWindow3.ThemeOverride = null;
            this.toolWindow3.WindowName = "toolWindow3";
            // 
            // toolWindowPage1
            // 
            this.toolWindowPage1.Body = this.toolWindowBody1;
            this.toolWindowPage1.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage1.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage1.Text = "toolWindowPage1";
            // 
            // toolWindowBody1
            // 
            this.toolWindowBody1.BackColor = System.Drawing.Color.White;
            this.toolWindowBody1.Location = new System.Drawing.Point(1, 24);
            this.toolWindowBody1.Name = "toolWindowBody1";
            this.toolWindowBody1.Size = new System.Drawing.Size(186, 405);
            // 
            // toolWindowPage2
            // 
            this.toolWindowPage2.Body = this.toolWindowBody2;
            this.toolWindowPage2.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage2.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage2.Text = "toolWindowPage2";
            // 
            // toolWindowBody2
            // 
            this.toolWindowBody2.BackColor = System.Drawing.Color.White;
            this.toolWindowBody2.Controls.Add(this.groupBox1);
            this.toolWindowBody2.Location = new System.Drawing.Point(1, 24);
            this.toolWindowBody2.Name = "toolWindowBody2";
            this.toolWindowBody2.Size = new System.Drawing.Size(186, 405);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb2007Silver);
            this.groupBox1.Controls.Add(this.rb2007Black);
            this.groupBox1.Controls.Add(this.rb2007Blue);
            this.groupBox1.Controls.Add(this.rbXP);
            this.groupBox1.Controls.Add(this.rbWhidbey);
            this.groupBox1.Controls.Add(this.rbOffice);
            this.groupBox1.Controls.Add(this.rbVsNet);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 224);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // rbXP
            // 
            this.rbXP.Location = new System.Drawing.Point(8, 96);
            this.rbXP.Name = "rbXP";
            this.rbXP.Size = new System.Drawing.Size(144, 24);
            this.rbXP.TabIndex = 3;
            this.rbXP.Text = "XP Tabs";
            // 
            // rbWhidbey
            // 
            this.rbWhidbey.Location = new System.Drawing.Point(8, 48);
            this.rbWhidbey.Name = "rbWhidbey";
            this.rbWhidbey.Size = new System.Drawing.Size(144, 24);
            this.rbWhidbey.TabIndex = 2;
            this.rbWhidbey.Text = "Whidbey";
            // 
            // rbOffice
            // 
            this.rbOffice.Checked = true;
            this.rbOffice.Location = new System.Drawing.Point(8, 24);
            this.rbOffice.Name = "rbOffice";
            this.rbOffice.Size = new System.Drawing.Size(144, 24);
            this.rbOffice.TabIndex = 1;
            this.rbOffice.TabStop = true;
            this.rbOffice.Text = "Office 2003";
            // 
            // rbVsNet
            // 
            this.rbVsNet.Location = new System.Drawing.Point(8, 72);
            this.rbVsNet.Name = "rbVsNet";
            this.rbVsNet.Size = new System.Drawing.Size(144, 24);
            this.rbVsNet.TabIndex = 0;
            this.rbVsNet.Text = "VS NET 2003";
            // 
            // docWindow1
            // 
            this.docWindow1.Header.TabSelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.docWindow1.Location = new System.Drawing.Point(0, 0);
            this.docWindow1.Name = "docWindow1";
            this.docWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage[] {
                                                                                                       this.docWindowPage1,
                                                                                                       this.docWindowPage2,
                                                                                                       this.docWindowPage3});
            this.docWindow1.Size = new System.Drawing.Size(291, 215);
            this.docWindow1.ThemeOverride = null;
            // 
            // docWindowPage1
            // 
            this.docWindowPage1.Body = this.docWindowBody1;
            this.docWindowPage1.Text = "docWindowPage1";
            // 
            // docWindowBody1
            // 
            this.docWindowBody1.Location = new System.Drawing.Point(4, 24);
            this.docWindowBody1.Name = "docWindowBody1";
            this.docWindowBody1.Size = new System.Drawing.Size(196, 72);
            // 
            // docWindowPage2
            // 
            this.docWindowPage2.Body = this.docWindowBody2;
            this.docWindowPage2.Text = "docWindowPage2";
            // 
            // docWindowBody2
            // 
            this.docWindowBody2.Location = new System.Drawing.Point(4, 24);
            this.docWindowBody2.Name = "docWindowBody2";
            this.docWindowBody2.Size = new System.Drawing.Size(196, 72);
            // 
            // docWindowPage3
            // 
            this.docWindowPage3.Body = this.docWindowBody3;
            this.docWindowPage3.Text = "docWindowPage3";
            // 
            // docWindowBody3
            // 
            this.docWindowBody3.Location = new System.Drawing.Point(4, 24);
            this.docWindowBody3.Name = "docWindowBody3";
            this.docWindowBody3.Size = new System.Drawing.Size(289, 189);
            // 
            // toolWindow4
            // 
            this.toolWindow4.AutoHideSide = Pelmero.Windows.Forms.Docking.AutoHideSide.Bottom;
            this.toolWindow4.CanResizeWhenFloating = true;
            this.toolWindow4.Location = new System.Drawing.Point(0, 0);
            this.toolWindow4.Name = "toolWindow4";
            this.toolWindow4.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                           this.toolWindowPage7,
                                                                                                           this.toolWindowPage8,
                                                                                                           this.toolWindowPage9});
            this.toolWindow4.Size = new System.Drawing.Size(291, 212);
            this.toolWindow4.StartMode = Pelmero.Windows.Forms.Docking.DockPanelStartMode.AutoHidden;
            this.toolWindow4.ThemeOverride = null;
            this.toolWindow4.WindowName = "toolWindow4";
            // 
            // toolWindowPage7
            // 
            this.toolWindowPage7.Body = this.toolWindowBody7;
            this.toolWindowPage7.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage7.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage7.Text = "toolWindowPage7";
            // 
            // toolWindowBody7
            // 
            this.toolWindowBody7.BackColor = System.Drawing.Color.White;
            this.toolWindowBody7.Location = new System.Drawing.Point(1, 24);
            this.toolWindowBody7.Name = "toolWindowBody7";
            this.toolWindowBody7.Size = new System.Drawing.Size(289, 184);
            // 
            // toolWindowPage8
            // 
            this.toolWindowPage8.Body = this.toolWindowBody8;
            this.toolWindowPage8.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage8.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage8.Text = "toolWindowPage8";
            // 
            // toolWindowBody8
            // 
            this.toolWindowBody8.BackColor = System.Drawing.Color.White;
            this.toolWindowBody8.Location = new System.Drawing.Point(1, 24);
            this.toolWindowBody8.Name = "toolWindowBody8";
            this.toolWindowBody8.Size = new System.Drawing.Size(289, 184);
            // 
            // toolWindowPage9
            // 
            this.toolWindowPage9.Body = this.toolWindowBody9;
            this.toolWindowPage9.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage9.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage9.Text = "toolWindowPage9";
            // 
            // toolWindowBody9
            // 
            this.toolWindowBody9.BackColor = System.Drawing.Color.White;
            this.toolWindowBody9.Location = new System.Drawing.Point(1, 24);
            this.toolWindowBody9.Name = "toolWindowBody9";
            this.toolWindowBody9.Size = new System.Drawing.Size(289, 184);
            // 
            // toolWindow2
            // 
            this.toolWindow2.CanResizeWhenFloating = true;
            this.toolWindow2.Location = new System.Drawing.Point(0, 0);
            this.toolWindow2.Name = "toolWindow2";
            this.toolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                           this.toolWindowPage3,
                                                                                                           this.toolWindowPage4});
            this.toolWindow2.Size = new System.Drawing.Size(203, 215);
            this.toolWindow2.ThemeOverride = null;
            this.toolWindow2.WindowName = "toolWindow2";
            // 
            // toolWindowPage3
            // 
            this.toolWindowPage3.Body = this.toolWindowBody3;
            this.toolWindowPage3.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage3.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage3.Text = "toolWindowPage3";
            // 
            // toolWindowBody3
            // 
            this.toolWindowBody3.BackColor = System.Drawing.Color.White;
            this.toolWindowBody3.Location = new System.Drawing.Point(1, 24);
            this.toolWindowBody3.Name = "toolWindowBody3";
            this.toolWindowBody3.Size = new System.Drawing.Size(201, 187);
            // 
            // toolWindowPage4
            // 
            this.toolWindowPage4.Body = this.toolWindowBody4;
            this.toolWindowPage4.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage4.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage4.Text = "toolWindowPage4";
            // 
            // toolWindowBody4
            // 
            this.toolWindowBody4.BackColor = System.Drawing.Color.White;
            this.toolWindowBody4.Location = new System.Drawing.Point(1, 24);
            this.toolWindowBody4.Name = "toolWindowBody4";
            this.toolWindowBody4.Size = new System.Drawing.Size(201, 187);
            // 
            // toolWindow1
            // 
            this.toolWindow1.CanResizeWhenFloating = true;
            this.toolWindow1.Location = new System.Drawing.Point(0, 0);
            this.toolWindow1.Name = "toolWindow1";
            this.toolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                           this.toolWindowPage5,
                                                                                                           this.toolWindowPage6});
            this.toolWindow1.Size = new System.Drawing.Size(203, 212);
            this.toolWindow1.ThemeOverride = null;
            this.toolWindow1.WindowName = "toolWindow1";
            // 
            // toolWindowPage5
            // 
            this.toolWindowPage5.Body = this.toolWindowBody5;
            this.toolWindowPage5.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage5.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage5.Text = "toolWindowPage5";
            // 
            // toolWindowBody5
            // 
            this.toolWindowBody5.BackColor = System.Drawing.Color.White;
            this.toolWindowBody5.Location = new System.Drawing.Point(1, 24);
            this.toolWindowBody5.Name = "toolWindowBody5";
            this.toolWindowBody5.Size = new System.Drawing.Size(201, 184);
            // 
            // toolWindowPage6
            // 
            this.toolWindowPage6.Body = this.toolWindowBody6;
            this.toolWindowPage6.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage6.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolWindowPage6.Text = "toolWindowPage6";
            // 
            // toolWindowBody6
            // 
            this.toolWindowBody6.BackColor = System.Drawing.Color.White;
            this.toolWindowBody6.Location = new System.Drawing.Point(1, 24);
            this.toolWindowBody6.Name = "toolWindowBody6";
            this.toolWindowBody6.Size = new System.Drawing.Size(201, 184);
            // 
            // rb2007Blue
            // 
            this.rb2007Blue.Location = new System.Drawing.Point(8, 120);
            this.rb2007Blue.Name = "rb2007Blue";
            this.rb2007Blue.Size = new System.Drawing.Size(144, 24);
            this.rb2007Blue.TabIndex = 4;
            this.rb2007Blue.Text = "Office 2007 Blue";
            // 
            // rb2007Black
            // 
            this.rb2007Black.Location = new System.Drawing.Point(8, 144);
            this.rb2007Black.Name = "rb2007Black";
            this.rb2007Black.Size = new System.Drawing.Size(144, 24);
            this.rb2007Black.TabIndex = 5;
            this.rb2007Black.Text = "Office 2007 Black";
            // 
            // rb2007Silver
            // 
            this.rb2007Silver.Location = new System.Drawing.Point(8, 168);
            this.rb2007Silver.Name = "rb2007Silver";
            this.rb2007Silver.Size = new System.Drawing.Size(144, 24);
            this.rb2007Silver.TabIndex = 6;
            this.rb2007Silver.Text = "Office 2007 Silver";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(688, 430);
            this.Controls.Add(this.dockModel1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(dockModel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage2)).EndInit();
            toolWindowBody2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(docWindowPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(docWindowPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(docWindowPage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toolWindowPage6)).EndInit();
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
            // Handlers are attached here, after InitializeComponent, so the designer's initial
            // check of rbOffice raises no theme change.
            rbOffice.CheckedChanged += new EventHandler(rb_CheckedChanged);
            rbVsNet.CheckedChanged += new EventHandler(rb_CheckedChanged);
            rbWhidbey.CheckedChanged += new EventHandler(rb_CheckedChanged);
            rbXP.CheckedChanged += new EventHandler(rb_CheckedChanged);

            rb2007Black.CheckedChanged += new EventHandler(rb_CheckedChanged);
            rb2007Blue.CheckedChanged += new EventHandler(rb_CheckedChanged);
            rb2007Silver.CheckedChanged += new EventHandler(rb_CheckedChanged);

            // Balancing runs before the width change, so the resize below is applied last.
            dockModel1.BalanceContent();
            // Relies on toolWindow3 sitting two levels below a DockContainer; the as cast gives
            // null for any other parent type.
            Pelmero.Windows.Forms.Docking.DockContainer cont = 
                toolWindow3.Parent.Parent as Pelmero.Windows.Forms.Docking.DockContainer;
            // Multiplying before dividing keeps integer precision, e.g. a width of 1000 gives 750.
            int w = (this.Width * 75) / 100;
            cont.Width = w;
		}

        private void rb_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // Unchecking also raises CheckedChanged, so a switch fires twice and only the newly
            // checked button acts.
            if ((rb != null) && (rb.Checked))
            {
                if (rb == rbOffice)
                {
                    dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.Office2003;
                }
                else if (rb == rbVsNet)
                {
                    dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.VisualStudioIde;
                }
                else if (rb == rbWhidbey)
                {
                    dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.Whidbey;
                }
                else if (rb == rbXP)
                {
                    dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.XPTabs;
                }
                else if (rb == rb2007Black)
                {
                    dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.Office2007Black;
                }
                else if (rb == rb2007Blue)
                {
                    dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.Office2007Blue;
                }
                else if (rb == rb2007Silver)
                {
                    dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.Office2007Silver;
                }
            }
        }
	}
}
