using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking;

namespace ThemeTemplates
{
	/// <summary>
	/// Demo form whose radio buttons switch the dock model's theme template.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbWhidbey;
		private System.Windows.Forms.RadioButton rbOffice;
		private System.Windows.Forms.RadioButton rbVsNet;
		private Pelmero.Windows.Forms.Docking.DockPanelDocument docWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage7;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody7;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage8;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody8;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage9;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody9;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage6;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody6;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public Form1()
		{
			//
			// Required designer variable.
			//
			components = null;

			//
			// Required for Windows Form Designer support
			// InitializeComponent call is required for Windows Form Designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbWhidbey = new System.Windows.Forms.RadioButton();
			this.rbOffice = new System.Windows.Forms.RadioButton();
			this.rbVsNet = new System.Windows.Forms.RadioButton();
			this.docWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelDocument();
			this.docWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.docWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.docWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.docWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.docWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.docWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.toolWindow4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage7 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody7 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage8 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody8 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage9 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody9 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindow2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).BeginInit();
			this.toolWindowBody2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage6)).BeginInit();
			this.SuspendLayout();
			// 
			// dockModel1
			// 
			this.dockModel1.Location = new System.Drawing.Point(0, 0);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.Size = new System.Drawing.Size(688, 430);
			this.dockModel1.TabIndex = 0;
			this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
				new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
					new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow3, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
						new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
						new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(188, 430)),
					new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
						new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.docWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
							new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
							new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(291, 215)),
						new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow4, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
							new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
							new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(291, 212))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(291, 430))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(482, 430)),
				new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
					new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
						new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
						new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(203, 215)),
					new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
						new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
						new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(203, 212))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(203, 430))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(688, 430));
			// 
			// toolWindow3
			// 
			this.toolWindow3.Name = "toolWindow3";
			this.toolWindow3.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
				this.toolWindowPage1,
				this.toolWindowPage2});
			this.toolWindow3.Size = new System.Drawing.Size(188, 430);
			this.toolWindow3.WindowName = "toolWindow3";
			// 
			// toolWindowPage1
			// 
			this.toolWindowPage1.Body = this.toolWindowBody1;
			this.toolWindowPage1.Text = "toolWindowPage1";
			// 
			// toolWindowBody1
			// 
			this.toolWindowBody1.BackColor = System.Drawing.Color.White;
			this.toolWindowBody1.Name = "toolWindowBody1";
			// 
			// toolWindowPage2
			// 
			this.toolWindowPage2.Body = this.toolWindowBody2;
			this.toolWindowPage2.Text = "toolWindowPage2";
			// 
			// toolWindowBody2
			// 
			this.toolWindowBody2.BackColor = System.Drawing.Color.White;
			this.toolWindowBody2.Controls.Add(this.groupBox1);
			this.toolWindowBody2.Name = "toolWindowBody2";
			// 
			// groupBox1
			// 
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
			this.docWindow1.Name = "docWindow1";
			this.docWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage[] {
				this.docWindowPage1,
				this.docWindowPage2,
				this.docWindowPage3});
			this.docWindow1.Size = new System.Drawing.Size(291, 215);
			// 
			// docWindowPage1
			// 
			this.docWindowPage1.Body = this.docWindowBody1;
			this.docWindowPage1.Text = "docWindowPage1";
			// 
			// docWindowBody1
			// 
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
			this.docWindowBody3.Name = "docWindowBody3";
			this.docWindowBody3.Size = new System.Drawing.Size(289, 189);
			// 
			// toolWindow4
			// 
			this.toolWindow4.AutoHideSide = Pelmero.Windows.Forms.Docking.AutoHideSide.Bottom;
			this.toolWindow4.Name = "toolWindow4";
			this.toolWindow4.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
				this.toolWindowPage7,
				this.toolWindowPage8,
				this.toolWindowPage9});
			this.toolWindow4.Size = new System.Drawing.Size(291, 212);
			this.toolWindow4.StartMode = Pelmero.Windows.Forms.Docking.DockPanelStartMode.AutoHide;
			this.toolWindow4.WindowName = "toolWindow4";
			// 
			// toolWindowPage7
			// 
			this.toolWindowPage7.Body = this.toolWindowBody7;
			this.toolWindowPage7.Text = "toolWindowPage7";
			// 
			// toolWindowBody7
			// 
			this.toolWindowBody7.BackColor = System.Drawing.Color.White;
			this.toolWindowBody7.Name = "toolWindowBody7";
			// 
			// toolWindowPage8
			// 
			this.toolWindowPage8.Body = this.toolWindowBody8;
			this.toolWindowPage8.Text = "toolWindowPage8";
			// 
			// toolWindowBody8
			// 
			this.toolWindowBody8.BackColor = System.Drawing.Color.White;
			this.toolWindowBody8.Name = "toolWindowBody8";
			// 
			// toolWindowPage9
			// 
			this.toolWindowPage9.Body = this.toolWindowBody9;
			this.toolWindowPage9.Text = "toolWindowPage9";
			// 
			// toolWindowBody9
			// 
			this.toolWindowBody9.BackColor = System.Drawing.Color.White;
			this.toolWindowBody9.Name = "toolWindowBody9";
			// 
			// toolWindow2
			// 
			this.toolWindow2.Name = "toolWindow2";
			this.toolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
				this.toolWindowPage3,
				this.toolWindowPage4});
			this.toolWindow2.Size = new System.Drawing.Size(203, 215);
			this.toolWindow2.WindowName = "toolWindow2";
			// 
			// toolWindowPage3
			// 
			this.toolWindowPage3.Body = this.toolWindowBody3;
			this.toolWindowPage3.Text = "toolWindowPage3";
			// 
			// toolWindowBody3
			// 
			this.toolWindowBody3.BackColor = System.Drawing.Color.White;
			this.toolWindowBody3.Name = "toolWindowBody3";
			// 
			// toolWindowPage4
			// 
			this.toolWindowPage4.Body = this.toolWindowBody4;
			this.toolWindowPage4.Text = "toolWindowPage4";
			// 
			// toolWindowBody4
			// 
			this.toolWindowBody4.BackColor = System.Drawing.Color.White;
			this.toolWindowBody4.Name = "toolWindowBody4";
			// 
			// toolWindow1
			// 
			this.toolWindow1.Name = "toolWindow1";
			this.toolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
				this.toolWindowPage5,
				this.toolWindowPage6});
			this.toolWindow1.Size = new System.Drawing.Size(203, 212);
			this.toolWindow1.WindowName = "toolWindow1";
			// 
			// toolWindowPage5
			// 
			this.toolWindowPage5.Body = this.toolWindowBody5;
			this.toolWindowPage5.Text = "toolWindowPage5";
			// 
			// toolWindowBody5
			// 
			this.toolWindowBody5.BackColor = System.Drawing.Color.White;
			this.toolWindowBody5.Name = "toolWindowBody5";
			// 
			// toolWindowPage6
			// 
			this.toolWindowPage6.Body = this.toolWindowBody6;
			this.toolWindowPage6.Text = "toolWindowPage6";
			// 
			// toolWindowBody6
			// 
			this.toolWindowBody6.BackColor = System.Drawing.Color.White;
			this.toolWindowBody6.Name = "toolWindowBody6";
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
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).EndInit();
			this.toolWindowBody2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage6)).EndInit();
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
			// Handlers are attached here, after InitializeComponent, so the designer setting
			// rbOffice.Checked to true does not run rb_CheckedChanged; only later user switches
			// change the theme.
			rbOffice.CheckedChanged += new EventHandler( rb_CheckedChanged );
			rbVsNet.CheckedChanged += new EventHandler( rb_CheckedChanged );
			rbWhidbey.CheckedChanged += new EventHandler( rb_CheckedChanged );

			// Balancing runs before the width is set below, so that width is the last layout
			// change made here.
			dockModel1.BalanceContent();

			// set width of the tool window to be 75% of available size
			DockContainer toolWindowContainer = toolWindow3.Parent.Parent as DockContainer;
			// Multiplying before dividing keeps integer precision: a width of 1000 gives 75000 /
			// 100 = 750, whereas 75 / 100 first would give 0.
			int dockContainerWidth = this.Width * 75 / 100;
			// This requires toolWindow3's grandparent to be a DockContainer; otherwise the as-cast
			// yields null and this assignment throws.
			toolWindowContainer.Width = dockContainerWidth;
		}

		private void rb_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			// Switching buttons raises CheckedChanged on both the button being cleared and the one
			// being set, so acting only on the checked one applies the theme once per switch.
			if ( rb != null && rb.Checked )
			{
				// Only these three buttons are subscribed, so any other sender leaves the theme
				// unchanged.
				if ( rb == rbOffice )
					dockModel1.ThemeTemplate = ThemeTemplate.Office2003;
				else if ( rb == rbVsNet )
					dockModel1.ThemeTemplate = ThemeTemplate.VsNet2003;
				else if ( rb == rbWhidbey )
					dockModel1.ThemeTemplate = ThemeTemplate.Whidbey;
			}
		}
	}
}
