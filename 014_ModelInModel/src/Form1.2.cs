using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Drawing.UI.XPThemes;


namespace ModelInModel {
	/// <summary>
	/// Hosts three nested DockModel trees. dockModel1 fills the form, dockModel2 sits in
	/// dockPanelToolWindow1's body, and dockModel3 sits in dockPanelToolWindowPage4's body inside
	/// dockModel2.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form {
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow dockPanelToolWindow1;
		private Pelmero.Windows.Forms.Docking.DockModel dockModel2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow dockPanelToolWindow2;
		private Pelmero.Windows.Forms.Docking.DockModel dockModel3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow3;
		private Pelmero.Windows.Forms.Docking.DockPanelDocument dockPanelDocument1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage dockPanelDocumentPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody dockPanelDocumentBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage dockPanelDocumentPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody dockPanelDocumentBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage6;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody6;
		private System.Windows.Forms.TextBox textBox1;
		private System.ComponentModel.Container components;

		public Form1(){
			//
			// Required for Windows Form Designer support
			//
			components = null;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			// InitializeComponent never creates components, so it stays null here. The child
			// controls are disposed by base.Dispose through the Controls collection.
			if( disposing && components != null ){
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
			this.dockModel1.Size = new System.Drawing.Size(848, 488);
			this.dockModel1.TabIndex = 2;
			this.dockModel1.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.VisualStudioIde;
			this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																	new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)
																															  }, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(241, 488)),
																	new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.dockPanelToolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																		  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																																		  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)
																																																	  }, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(604, 488))
															}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(848, 488));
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
			this.dockModel2.Size = new System.Drawing.Size(600, 436);
			this.dockModel2.TabIndex = 0;
			this.dockModel2.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																	new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.dockPanelToolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																						  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																						  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)
																																					  }, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(600, 1691)),
																	new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																								new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																								new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)
																																							}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(600, 0))
															}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(600, 436));
			// 
			// dockPanelToolWindow2
			// 
			this.dockPanelToolWindow2.Name = "dockPanelToolWindow2";
			this.dockPanelToolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																											   this.dockPanelToolWindowPage3,
																											   this.dockPanelToolWindowPage4});
			this.dockPanelToolWindow2.Size = new System.Drawing.Size(600, 1691);
			this.dockPanelToolWindow2.WindowName = "toolWindow3";
			// 
			// dockPanelToolWindowPage3
			// 
			this.dockPanelToolWindowPage3.Body = this.dockPanelToolWindowBody3;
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
			this.dockModel3.Size = new System.Drawing.Size(596, 1639);
			this.dockModel3.TabIndex = 0;
			this.dockModel3.ThemeTemplate = Pelmero.Windows.Forms.Docking.ThemeTemplate.VisualStudioIde;
			this.dockModel3.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																	new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow3, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																						  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																						  new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)
																																					  }, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(298, 1639)),
																	new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.dockPanelDocument1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																								new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																								new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)
																																							}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(295, 1639))
															}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(596, 1639));
			// 
			// toolWindow3
			// 
			this.toolWindow3.Name = "toolWindow3";
			this.toolWindow3.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										  this.dockPanelToolWindowPage6});
			this.toolWindow3.Size = new System.Drawing.Size(298, 1639);
			this.toolWindow3.WindowName = "toolWindow5";
			this.toolWindow3.SelectedIndexChanged += new System.EventHandler(this.toolWindow3_SelectedIndexChanged);
			// 
			// dockPanelToolWindowPage6
			// 
			this.dockPanelToolWindowPage6.Body = this.dockPanelToolWindowBody6;
			this.dockPanelToolWindowPage6.Text = "toolWindowPage6";
			// 
			// dockPanelToolWindowBody6
			// 
			this.dockPanelToolWindowBody6.BackColor = System.Drawing.Color.White;
			this.dockPanelToolWindowBody6.Name = "dockPanelToolWindowBody6";
			// 
			// dockPanelDocument1
			// 
			this.dockPanelDocument1.Name = "dockPanelDocument1";
			this.dockPanelDocument1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage[] {
																											   this.dockPanelDocumentPage1,
																											   this.dockPanelDocumentPage2});
			this.dockPanelDocument1.Size = new System.Drawing.Size(295, 1639);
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
			this.dockPanelDocumentBody2.Size = new System.Drawing.Size(293, 1613);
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
		static void Main() 
		{
			// Blocks until Form1 closes.
			Application.Run(new Form1());
		}

		private void toolWindow3_SelectedIndexChanged(object sender, System.EventArgs e) {
		
		}

		private void Form1_Load(object sender, System.EventArgs e) {

			// The names in this text are WindowName values shown to the user, not field names:
			// dockPanelToolWindow1 shows as "toolWindow2" and dockPanelToolWindow2 as
			// "toolWindow3".
			this.textBox1.Text = "This sample demonstrates how easy you can create nested DockModel objects. In this example the main DockModel has a VisualStudioIde appearance. In the right panel, toolWindow2, a new model was dropped, this time with an Office2003 theme. In the second model's top panel, toolWindow3 yet a new model was dropped, this time with a custom theme. You can try to drag the panels and tabs around and notice how each model acts completely independent of the other, and yet in perfect harmony.";
			// Leaves no text highlighted in the help box.
			this.textBox1.SelectionLength = 0;
			
			// Only dockModel1 is listened to; dockModel2 and dockModel3 get no handler here. Load
			// never sets BackColor, so it keeps its default until the first change.
			dockModel1.ThemeChanged += new EventHandler(dockModel1_ThemeChanged);
		}

		/// <summary>
		/// The color is read when the event fires, so the background takes the current theme's
		/// value.
		/// </summary>
		private void dockModel1_ThemeChanged(object sender, EventArgs e) {
			// this event fires whenever the user changes a theme.

			this.BackColor = ThemeColorManager.Gradient5;
		}
	}
}
