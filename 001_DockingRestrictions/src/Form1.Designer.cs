namespace DockingRestrictions
{
	partial class Form1 : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private global::System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dockModel1 = new global::Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow4 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage2 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody2 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.checkBox7 = new global::System.Windows.Forms.CheckBox();
			this.label3 = new global::System.Windows.Forms.Label();
			this.toolWindow2 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage1 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody1 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage5 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody5 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label5 = new global::System.Windows.Forms.Label();
			this.label1 = new global::System.Windows.Forms.Label();
			this.checkBox1 = new global::System.Windows.Forms.CheckBox();
			this.toolWindow1 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage4 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody4 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label4 = new global::System.Windows.Forms.Label();
			this.checkBox8 = new global::System.Windows.Forms.CheckBox();
			this.checkBox2 = new global::System.Windows.Forms.CheckBox();
			this.toolWindow3 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage3 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody3 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage6 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody6 = new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label2 = new global::System.Windows.Forms.Label();
			this.checkBox6 = new global::System.Windows.Forms.CheckBox();
			this.checkBox5 = new global::System.Windows.Forms.CheckBox();
			this.checkBox4 = new global::System.Windows.Forms.CheckBox();
			this.checkBox3 = new global::System.Windows.Forms.CheckBox();

			((global::System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).BeginInit();
			this.toolWindowBody2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).BeginInit();
			this.toolWindowBody5.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).BeginInit();
			this.toolWindowBody4.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage6)).BeginInit();
			this.toolWindowBody6.SuspendLayout();
			this.SuspendLayout();
			this.dockModel1.Location = new global::System.Drawing.Point(0, 0);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.Size = new global::System.Drawing.Size(800, 406);
			this.dockModel1.TabIndex = 0;
			this.dockModel1.RootNode = new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode[] { 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode[] { 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow4, new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode[] { 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}
			, global::Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new global::System.Drawing.Size(300, 203)), 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow2, new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode[] { 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}
			, global::Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new global::System.Drawing.Size(497, 203))}
			, global::Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new global::System.Drawing.Size(800, 203)), 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode[] { 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow1, new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode[] { 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}
			, global::Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new global::System.Drawing.Size(344, 200)), 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow3, new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode[] { 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(true), 
        new global::Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}
			, global::Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new global::System.Drawing.Size(453, 200))}
			, global::Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new global::System.Drawing.Size(800, 200))}
			, global::Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new global::System.Drawing.Size(800, 406));
			this.toolWindow4.AllowDrag = false;
			this.toolWindow4.Name = "toolWindow4";
			this.toolWindow4.Pages.AddRange(new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
            this.toolWindowPage2});
			this.toolWindow4.Size = new global::System.Drawing.Size(300, 203);
			this.toolWindow4.WindowName = "toolWindow4";
			this.toolWindowPage2.Body = this.toolWindowBody2;
			this.toolWindowPage2.Text = "toolWindowPage2";
			this.toolWindowBody2.BackColor = global::System.Drawing.Color.White;
			this.toolWindowBody2.Controls.Add(this.checkBox7);
			this.toolWindowBody2.Controls.Add(this.label3);
			this.toolWindowBody2.Name = "toolWindowBody2";
			this.checkBox7.Location = new global::System.Drawing.Point(24, 88);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new global::System.Drawing.Size(136, 24);
			this.checkBox7.TabIndex = 1;
			this.checkBox7.Text = "Enable dragging";
			this.checkBox7.CheckedChanged += new global::System.EventHandler(this.checkBox7_CheckedChanged);

			this.label3.Location = new global::System.Drawing.Point(24, 16);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(136, 64);
			this.label3.TabIndex = 0;
			this.label3.Text = "This window cannot be dragged at all. Use the checkbox below to enable dragging.";

			this.toolWindow2.DockRestriction = global::Pelmero.Windows.Forms.Docking.DockRestrictions.Right;
			this.toolWindow2.Name = "toolWindow2";
			this.toolWindow2.Pages.AddRange(new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
            this.toolWindowPage1,
            this.toolWindowPage5});
			this.toolWindow2.Size = new global::System.Drawing.Size(497, 203);
			this.toolWindow2.WindowName = "toolWindow2";
			this.toolWindowPage1.Body = this.toolWindowBody1;
			this.toolWindowPage1.Text = "toolWindowPage1";
			this.toolWindowBody1.BackColor = global::System.Drawing.Color.White;
			this.toolWindowBody1.Name = "toolWindowBody1";
			this.toolWindowPage5.Body = this.toolWindowBody5;
			this.toolWindowPage5.Text = "toolWindowPage5";
			this.toolWindowBody5.BackColor = global::System.Drawing.Color.White;
			this.toolWindowBody5.Controls.Add(this.label5);
			this.toolWindowBody5.Controls.Add(this.label1);
			this.toolWindowBody5.Controls.Add(this.checkBox1);
			this.toolWindowBody5.Name = "toolWindowBody5";
			this.label5.Location = new global::System.Drawing.Point(8, 80);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(392, 32);
			this.label5.TabIndex = 2;
			this.label5.Text = "Drag this page outside its window and form another window with it. You will notice how t" +
				"he new window inherits the same restrictions.";
			this.label1.Location = new global::System.Drawing.Point(8, 40);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(392, 32);
			this.label1.TabIndex = 1;
			this.label1.Text = "When the Right restriction is enabled only the window with a Right Restriction Over" +
				"ride can be docked on the right side of this window.";
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new global::System.Drawing.Point(8, 8);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new global::System.Drawing.Size(168, 24);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "Enable Right Restriction";
			this.checkBox1.CheckedChanged += new global::System.EventHandler(this.checkBox1_CheckedChanged);

			this.toolWindow1.CanResize = false;
			this.toolWindow1.DockRestrictionOverride = global::Pelmero.Windows.Forms.Docking.DockRestrictions.Right;
			this.toolWindow1.Name = "toolWindow1";
			this.toolWindow1.Pages.AddRange(new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
            this.toolWindowPage4});
			this.toolWindow1.Size = new global::System.Drawing.Size(344, 200);
			this.toolWindow1.WindowName = "toolWindow1";
			this.toolWindowPage4.Body = this.toolWindowBody4;
			this.toolWindowPage4.Text = "toolWindowPage4";
			this.toolWindowBody4.BackColor = global::System.Drawing.Color.White;
			this.toolWindowBody4.Controls.Add(this.label4);
			this.toolWindowBody4.Controls.Add(this.checkBox8);
			this.toolWindowBody4.Controls.Add(this.checkBox2);
			this.toolWindowBody4.Name = "toolWindowBody4";
			this.label4.Location = new global::System.Drawing.Point(136, 64);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(192, 48);
			this.label4.TabIndex = 2;
			this.label4.Text = "Any immediate sibling of this window cannot be resized using the splitter. Use the ch" +
				"eckbox to enable resizing.";
			this.checkBox8.Location = new global::System.Drawing.Point(8, 64);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new global::System.Drawing.Size(120, 24);
			this.checkBox8.TabIndex = 1;
			this.checkBox8.Text = "Enable Resizing";
			this.checkBox8.CheckedChanged += new global::System.EventHandler(this.checkBox8_CheckedChanged);

			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Location = new global::System.Drawing.Point(8, 24);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new global::System.Drawing.Size(192, 24);
			this.checkBox2.TabIndex = 0;
			this.checkBox2.Text = "Enable Right Restriction Override";
			this.checkBox2.CheckedChanged += new global::System.EventHandler(this.checkBox2_CheckedChanged);

			this.toolWindow3.Name = "toolWindow3";
			this.toolWindow3.Pages.AddRange(new global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
            this.toolWindowPage3,
            this.toolWindowPage6});
			this.toolWindow3.Size = new global::System.Drawing.Size(453, 200);
			this.toolWindow3.WindowName = "toolWindow3";
			this.toolWindowPage3.Body = this.toolWindowBody3;
			this.toolWindowPage3.Text = "toolWindowPage3";
			this.toolWindowBody3.BackColor = global::System.Drawing.Color.White;
			this.toolWindowBody3.Name = "toolWindowBody3";
			this.toolWindowPage6.Body = this.toolWindowBody6;
			this.toolWindowPage6.Text = "toolWindowPage6";
			this.toolWindowBody6.BackColor = global::System.Drawing.Color.White;
			this.toolWindowBody6.Controls.Add(this.label2);
			this.toolWindowBody6.Controls.Add(this.checkBox6);
			this.toolWindowBody6.Controls.Add(this.checkBox5);
			this.toolWindowBody6.Controls.Add(this.checkBox4);
			this.toolWindowBody6.Controls.Add(this.checkBox3);
			this.toolWindowBody6.Name = "toolWindowBody6";
			this.label2.Location = new global::System.Drawing.Point(48, 80);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(344, 48);
			this.label2.TabIndex = 4;
			this.label2.Text = "Check one or more of the above boxes and note how you will not be able to dock a pan" +
				"el on that particular side of the entire model.";
			this.checkBox6.Location = new global::System.Drawing.Point(224, 48);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new global::System.Drawing.Size(168, 24);
			this.checkBox6.TabIndex = 3;
			this.checkBox6.Text = "Bottom Model restriction ";
			this.checkBox6.CheckedChanged += new global::System.EventHandler(this.checkBox6_CheckedChanged);

			this.checkBox5.Location = new global::System.Drawing.Point(224, 16);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new global::System.Drawing.Size(168, 24);
			this.checkBox5.TabIndex = 2;
			this.checkBox5.Text = "Right Model restriction ";
			this.checkBox5.CheckedChanged += new global::System.EventHandler(this.checkBox5_CheckedChanged);

			this.checkBox4.Location = new global::System.Drawing.Point(48, 48);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new global::System.Drawing.Size(168, 24);
			this.checkBox4.TabIndex = 1;
			this.checkBox4.Text = "Left Model restriction ";
			this.checkBox4.CheckedChanged += new global::System.EventHandler(this.checkBox4_CheckedChanged);
			this.checkBox3.Location = new global::System.Drawing.Point(48, 16);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new global::System.Drawing.Size(168, 24);
			this.checkBox3.TabIndex = 0;
			this.checkBox3.Text = "Top Model restriction ";
			this.checkBox3.CheckedChanged += new global::System.EventHandler(this.checkBox3_CheckedChanged);
			this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
			this.ClientSize = new global::System.Drawing.Size(800, 406);
			this.Controls.Add(this.dockModel1);
			this.Name = "Form1";
			this.Text = "Form1";
			((global::System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).EndInit();
			this.toolWindowBody2.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).EndInit();
			this.toolWindowBody5.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).EndInit();
			this.toolWindowBody4.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.toolWindowPage6)).EndInit();
			this.toolWindowBody6.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private global::Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow4;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage2;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody2;
		private global::System.Windows.Forms.CheckBox checkBox7;
		private global::System.Windows.Forms.Label label3;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow2;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage1;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody1;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage5;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody5;
		private global::System.Windows.Forms.Label label5;
		private global::System.Windows.Forms.Label label1;
		private global::System.Windows.Forms.CheckBox checkBox1;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage4;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody4;
		private global::System.Windows.Forms.Label label4;
		private global::System.Windows.Forms.CheckBox checkBox8;
		private global::System.Windows.Forms.CheckBox checkBox2;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow3;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage3;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody3;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage6;
		private global::Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody6;
		private global::System.Windows.Forms.Label label2;
		private global::System.Windows.Forms.CheckBox checkBox6;
		private global::System.Windows.Forms.CheckBox checkBox5;
		private global::System.Windows.Forms.CheckBox checkBox4;
		private global::System.Windows.Forms.CheckBox checkBox3;
	}
}
