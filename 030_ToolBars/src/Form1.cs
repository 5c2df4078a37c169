/*
 * Builds a form holding a dock layout of three tool windows and demonstrates what their page
 * toolbars can do. InitializeComponent creates the model tree, pages, bodies and buttons, and
 * wires the radio buttons and the owner-draw paint handler. Form1_Load then subscribes to toolbar
 * actions on the "Themed Toolbar" page, and each action is appended as a line in that page's text
 * box. The radio buttons change the toolbar style on the dock model's theme. The "Ownerdrawn"
 * page's paint handler draws three custom buttons according to their pressed, hot and selected
 * state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pelmero.Windows.Forms.Docking;
using ButtonState = System.Windows.Forms.ButtonState;


namespace ToolBars
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Its RootNode splits horizontally into toolWindow2 on the left (330 wide) and a right
		/// column 419 wide, where toolWindow1 (211 high) sits above toolWindow3 (208 high), within
		/// the 752x422 client area.
		/// </summary>
		private DockModel dockModel1;
		private DockPanelToolWindow toolWindow2;
		private DockPanelToolWindow toolWindow1;
		private DockPanelToolWindow toolWindow3;
		private DockPanelToolWindowBody toolWindowBody1;
		private DockPanelToolWindowPage toolWindowPage1;
		private DockPanelToolWindowBody toolWindowBody2;
		private DockPanelToolWindowPage toolWindowPage2;
		private DockPanelToolWindowBody toolWindowBody3;
		private DockPanelToolWindowPage toolWindowPage3;
		private DockPanelToolWindowBody toolWindowBody4;
		private DockPanelToolWindowPage toolWindowPage4;
		private DockPanelToolButton dockPanelToolButton1;
		private DockPanelToolButton dockPanelToolButton2;
		private DockPanelToolWindowBody toolWindowBody5;
		private DockPanelToolWindowPage toolWindowPage5;
		private DockPanelToolButton dockPanelToolButton3;
		private DockPanelToolButton dockPanelToolButton4;
		private DockPanelToolButton dockPanelToolButton5;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private DockPanelToolButton dockPanelToolButton6;
		private DockPanelToolButton dockPanelToolButton7;
		private DockPanelToolButton dockPanelToolButton8;
		private DockPanelToolButton dockPanelToolButton9;
		private DockPanelToolButton dockPanelToolButton10;
		private DockPanelToolButton dockPanelToolButton11;
		private DockPanelToolButton dockPanelToolButton12;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		/// <summary>
		/// These three buttons have no images; the paint handler draws them by comparing the sender
		/// against these fields.
		/// </summary>
		private DockPanelToolButton customButton1;
		private DockPanelToolButton customButton2;
		private DockPanelToolButton customButton3;
		private System.Windows.Forms.Label label2;
		private DockPanelToolButton dockPanelToolButton13;
		private System.Windows.Forms.Label label3;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label3 = new System.Windows.Forms.Label();
			this.toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.dockPanelToolButton8 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton9 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton10 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton11 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton12 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.toolWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.dockPanelToolButton1 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton2 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton3 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton4 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton5 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton6 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton7 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton13 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.toolWindow3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label2 = new System.Windows.Forms.Label();
			this.customButton1 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.customButton2 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.customButton3 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).BeginInit();
			this.toolWindowBody5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).BeginInit();
			this.toolWindowBody1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).BeginInit();
			this.toolWindowBody2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).BeginInit();
			this.toolWindowBody4.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockModel1
			// 
			this.dockModel1.Location = new System.Drawing.Point(0, 0);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.Size = new System.Drawing.Size(752, 422);
			this.dockModel1.TabIndex = 0;
			this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(330, 422)),
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(419, 211)),
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow3, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
   new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(419, 208))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(419, 422))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(752, 422));
			// 
			// toolWindow2
			// 
			this.toolWindow2.Name = "toolWindow2";
			this.toolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										  this.toolWindowPage5});
			this.toolWindow2.Size = new System.Drawing.Size(330, 422);
			this.toolWindow2.WindowName = "toolWindow2";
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
			this.toolWindowBody5.Controls.Add(this.label3);
			this.toolWindowBody5.Name = "toolWindowBody5";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(304, 176);
			this.label3.TabIndex = 0;
			this.label3.Text = "Use the toolbars in the right windows to experience some of the functionality pro" +
				"vided.";
			// 
			// toolWindow1
			// 
			this.toolWindow1.CaptionImage = ((System.Drawing.Image)(resources.GetObject("toolWindow1.CaptionImage")));
			this.toolWindow1.Name = "toolWindow1";
			this.toolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										   this.toolWindowPage1,
																										   this.toolWindowPage2});
			this.toolWindow1.Size = new System.Drawing.Size(419, 211);
			this.toolWindow1.WindowName = "toolWindow1";
			// 
			// toolWindowPage1
			// 
			this.toolWindowPage1.Body = this.toolWindowBody1;
			this.toolWindowPage1.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage1.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage1.ShowToolBar = true;
			this.toolWindowPage1.Text = "Various Toolbars";
			this.toolWindowPage1.ToolButtons.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolButton[] {
																												this.dockPanelToolButton8,
																												this.dockPanelToolButton9,
																												this.dockPanelToolButton10,
																												this.dockPanelToolButton11,
																												this.dockPanelToolButton12});
			// 
			// toolWindowBody1
			// 
			this.toolWindowBody1.BackColor = System.Drawing.Color.White;
			this.toolWindowBody1.Controls.Add(this.groupBox1);
			this.toolWindowBody1.Name = "toolWindowBody1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(16, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(224, 112);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(16, 72);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(192, 24);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "Flat";
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(16, 48);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(192, 24);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "Standard 3D";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(16, 24);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(192, 24);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Themed";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// dockPanelToolButton8
			// 
			this.dockPanelToolButton8.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton8.Image")));
			this.dockPanelToolButton8.Text = "dockPanelToolButton8";
			this.dockPanelToolButton8.ToolTipText = "Up level";
			// 
			// dockPanelToolButton9
			// 
			this.dockPanelToolButton9.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton9.Image")));
			this.dockPanelToolButton9.Text = "dockPanelToolButton9";
			this.dockPanelToolButton9.ToolTipText = "Undo";
			// 
			// dockPanelToolButton10
			// 
			this.dockPanelToolButton10.IsSeparator = true;
			this.dockPanelToolButton10.Text = "dockPanelToolButton10";
			// 
			// dockPanelToolButton11
			// 
			this.dockPanelToolButton11.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton11.Image")));
			this.dockPanelToolButton11.Text = "dockPanelToolButton11";
			this.dockPanelToolButton11.ToolTipText = "Help";
			// 
			// dockPanelToolButton12
			// 
			this.dockPanelToolButton12.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton12.Image")));
			this.dockPanelToolButton12.Text = "dockPanelToolButton12";
			this.dockPanelToolButton12.ToolTipText = "Cut";
			// 
			// toolWindowPage2
			// 
			this.toolWindowPage2.Body = this.toolWindowBody2;
			this.toolWindowPage2.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage2.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage2.ShowToolBar = true;
			this.toolWindowPage2.Text = "Themed Toolbar";
			this.toolWindowPage2.ToolButtons.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolButton[] {
																												this.dockPanelToolButton1,
																												this.dockPanelToolButton2,
																												this.dockPanelToolButton3,
																												this.dockPanelToolButton4,
																												this.dockPanelToolButton5,
																												this.dockPanelToolButton6,
																												this.dockPanelToolButton7,
																												this.dockPanelToolButton13});
			// 
			// toolWindowBody2
			// 
			this.toolWindowBody2.BackColor = System.Drawing.Color.White;
			this.toolWindowBody2.Controls.Add(this.label1);
			this.toolWindowBody2.Controls.Add(this.textBox1);
			this.toolWindowBody2.Name = "toolWindowBody2";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "ToolBar events:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(8, 40);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(336, 72);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			// 
			// dockPanelToolButton1
			// 
			this.dockPanelToolButton1.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton1.Image")));
			this.dockPanelToolButton1.Text = "dockPanelToolButton1";
			this.dockPanelToolButton1.ToolTipText = "Back";
			// 
			// dockPanelToolButton2
			// 
			this.dockPanelToolButton2.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton2.Image")));
			this.dockPanelToolButton2.Text = "dockPanelToolButton2";
			this.dockPanelToolButton2.ToolTipText = "Delete";
			// 
			// dockPanelToolButton3
			// 
			this.dockPanelToolButton3.IsSeparator = true;
			this.dockPanelToolButton3.Text = "dockPanelToolButton3";
			// 
			// dockPanelToolButton4
			// 
			this.dockPanelToolButton4.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton4.Image")));
			this.dockPanelToolButton4.Text = "dockPanelToolButton4";
			this.dockPanelToolButton4.ToolTipText = "Properties";
			// 
			// dockPanelToolButton5
			// 
			this.dockPanelToolButton5.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton5.Image")));
			this.dockPanelToolButton5.Text = "dockPanelToolButton5";
			this.dockPanelToolButton5.ToolTipText = "Save";
			// 
			// dockPanelToolButton6
			// 
			this.dockPanelToolButton6.IsSeparator = true;
			this.dockPanelToolButton6.Text = "dockPanelToolButton6";
			// 
			// dockPanelToolButton7
			// 
			this.dockPanelToolButton7.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton7.Image")));
			this.dockPanelToolButton7.SupportsSelection = true;
			this.dockPanelToolButton7.Text = "dockPanelToolButton7";
			this.dockPanelToolButton7.ToolTipText = "Selectable Button";
			// 
			// dockPanelToolButton13
			// 
			this.dockPanelToolButton13.Enabled = false;
			this.dockPanelToolButton13.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton13.Image")));
			this.dockPanelToolButton13.Text = "dockPanelToolButton13";
			this.dockPanelToolButton13.ToolTipText = "Disabled Button";
			// 
			// toolWindow3
			// 
			this.toolWindow3.Name = "toolWindow3";
			this.toolWindow3.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										   this.toolWindowPage3,
																										   this.toolWindowPage4});
			this.toolWindow3.Size = new System.Drawing.Size(419, 208);
			this.toolWindow3.WindowName = "toolWindow3";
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
			this.toolWindowBody3.Name = "toolWindowBody3";
			// 
			// toolWindowPage4
			// 
			this.toolWindowPage4.Body = this.toolWindowBody4;
			this.toolWindowPage4.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage4.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage4.ShowToolBar = true;
			this.toolWindowPage4.Text = "Ownerdrawn";
			this.toolWindowPage4.ToolButtons.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolButton[] {
																												this.customButton1,
																												this.customButton2,
																												this.customButton3});
			this.toolWindowPage4.ToolBarButtonPaint += new System.Windows.Forms.PaintEventHandler(this.toolWindowPage4_ToolBarButtonPaint);
			// 
			// toolWindowBody4
			// 
			this.toolWindowBody4.BackColor = System.Drawing.Color.White;
			this.toolWindowBody4.Controls.Add(this.label2);
			this.toolWindowBody4.Name = "toolWindowBody4";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(312, 72);
			this.label2.TabIndex = 0;
			this.label2.Text = "This page contains toolbuttons that use ownerdrawing for rendering.";
			// 
			// customButton1
			// 
			this.customButton1.Text = "dockPanelToolButton13";
			// 
			// customButton2
			// 
			this.customButton2.Text = "dockPanelToolButton13";
			// 
			// customButton3
			// 
			this.customButton3.SupportsSelection = true;
			this.customButton3.Text = "dockPanelToolButton13";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 422);
			this.Controls.Add(this.dockModel1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).EndInit();
			this.toolWindowBody5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).EndInit();
			this.toolWindowBody1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).EndInit();
			this.toolWindowBody2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).EndInit();
			this.toolWindowBody4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// Only page 2's buttons report actions here, so clicks on the "Various Toolbars" page
			// are not logged.
			this.toolWindowPage2.ToolButtonAction +=new DockPanelToolBarEventHandler(toolWindowPage2_ToolButtonAction);
		}

		private void toolWindowPage2_ToolButtonAction(object sender, DockPanelToolBarEventArgs e)
		{
			// Any action outside the four cases leaves desc empty, so no line is appended.
			string desc = string.Empty;
			switch (e.Action)
			{
				case DockPanelToolButtonAction.Click:
					// Button Text holds the designer name, so a click on Back logs "Button
					// dockPanelToolButton1 clicked."
					desc = "Button " + e.Button.Text + " clicked.";
					break;
				case DockPanelToolButtonAction.Selected:
					desc = "Button " + e.Button.Text + " selected.";
					break;
				case DockPanelToolButtonAction.Deselected:
					desc = "Button " + e.Button.Text + " deselected.";
					break;
				case DockPanelToolButtonAction.MouseDown:
					desc = "Button " + e.Button.Text + " mouse down.";
					break;
			}
			if (desc.Length > 0)
			{
				// Each entry ends with a newline, so successive actions stack as separate lines in
				// the multiline box.
				this.textBox1.Text = this.textBox1.Text + desc + Environment.NewLine;
			}
		}

		/// <summary>
		/// All three radio buttons share this handler, and it fires for the button being unchecked
		/// as well as the one being checked. It therefore tests which button is checked instead of
		/// using sender.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.radioButton1.Checked)
			{
				// The library has no Themed style, so the style last set stays.
			}
			else if (this.radioButton2.Checked)
			{
				// The style is set on the model's theme rather than on a single page.
				this.dockModel1.Theme.ToolWindowTheme.HeaderTheme.ToolBarStyle = DockPanelToolBarStyle.Standard3D;
			}
			else if (this.radioButton3.Checked)
			{
				this.dockModel1.Theme.ToolWindowTheme.HeaderTheme.ToolBarStyle = DockPanelToolBarStyle.Flat;
			}
		}

		private void toolWindowPage4_ToolBarButtonPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The sender is the button being painted, not the page, and any other sender is
			// ignored.
			DockPanelToolButton b = sender as DockPanelToolButton;
			if (b != null)
			{
				if (b == this.customButton1)
				{
					using (Pen p = new Pen(Color.Red, 2))
					{
						// Inset keeps the 2-pixel stroke inside the rectangle rather than centred
						// on its edge.
						p.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
						e.Graphics.FillRectangle(Brushes.Yellow, b.Bounds);
						e.Graphics.DrawRectangle(p, e.ClipRectangle);
						// A press counts only while the pointer is still over the button. If it
						// has moved away, drawing falls through to the resting plus sign; hot
						// draws an X and pressed draws a single horizontal bar.
						if (b.IsPressed && !b.MovedAway)
						{
							e.Graphics.DrawLine(p, b.Bounds.Left, b.Bounds.Top + (b.Bounds.Height / 2), b.Bounds.Right, b.Bounds.Top + (b.Bounds.Height / 2));
						}
						else if (b.IsHot && !b.MovedAway)
						{
							e.Graphics.DrawLine(p, b.Bounds.Left, b.Bounds.Top, b.Bounds.Right, b.Bounds.Bottom);
							e.Graphics.DrawLine(p, b.Bounds.Left, b.Bounds.Bottom, b.Bounds.Right, b.Bounds.Top);
						}
						else
						{
							e.Graphics.DrawLine(p, b.Bounds.Left, b.Bounds.Top + (b.Bounds.Height / 2), b.Bounds.Right, b.Bounds.Top + (b.Bounds.Height / 2));
							e.Graphics.DrawLine(p, b.Bounds.Left + (b.Bounds.Width / 2), b.Bounds.Top, b.Bounds.Left + (b.Bounds.Width / 2), b.Bounds.Bottom);
						}
					}
				}
				else if (b == this.customButton2)
				{
					// example of ownder drawn buttons
					e.Graphics.FillRectangle(SystemBrushes.HotTrack, b.Bounds);

					// The centred alignments place the single letter in the middle of Bounds.
					StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					// The same precedence picks both values: pressed gives White and "C", hot
					// gives Yellow and "B", otherwise Wheat and "A".
					Color c = b.IsPressed && !b.MovedAway ? Color.White : b.IsHot && !b.MovedAway ? Color.Yellow : Color.Wheat;
					string s = b.IsPressed && !b.MovedAway ? "C" : b.IsHot && !b.MovedAway ? "B" : "A";
					using (Pen pen = new Pen(c, 2f))
					{
						pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
						using (SolidBrush sb = new SolidBrush(c))
						{
							using (Font f = new Font("Arial", 10, FontStyle.Bold))
							{
								e.Graphics.DrawString(s, f, sb, b.Bounds, sf);
								e.Graphics.DrawRectangle(pen, b.Bounds);
							}
						}
					}
				}
				else if (b == this.customButton3)
				{
					ButtonState state = ButtonState.Normal;
					// Only this button has SupportsSelection set, so Selected toggles the
					// checkbox's checked look.
					if (b.Selected) state |= ButtonState.Checked;

					Rectangle r = b.Bounds;
					r.Width = 12;
					r.Height = 12;
					// This centres a 12x12 box: for bounds at X 100 with width 24, r.X becomes 100
					// + 12 - 6 = 106.
					r.X += b.Bounds.Width / 2 - r.Width / 2;
					r.Y += b.Bounds.Height / 2 - r.Height / 2;
					ControlPaint.DrawCheckBox(e.Graphics, r, state);
					if (b.IsPressed && !b.MovedAway)
					{
						ControlPaint.DrawBorder3D(e.Graphics, b.Bounds, Border3DStyle.SunkenInner);
					}
					else if (b.IsHot && !b.MovedAway)
					{
						ControlPaint.DrawBorder3D(e.Graphics, b.Bounds, Border3DStyle.RaisedOuter);
					}
					else
					{
						r = b.Bounds;
						// DrawRectangle with a pen covers width+1 by height+1 pixels, so shrinking
						// by one keeps the outline inside Bounds.
						r.Width = r.Width - 1;
						r.Height = r.Height - 1;
						e.Graphics.DrawRectangle(SystemPens.Control, r);
					}
				}
			}
		}

	}
}
