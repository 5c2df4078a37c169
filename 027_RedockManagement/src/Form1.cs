/*
 * Sets up a docking demo form whose DockModel splits horizontally into two columns, each holding
 * three two-page tool windows. Five windows get RedockTokens that name a destination, an entry
 * side and an optional reference window, with null used for model-level targets; toolWindow1 gets
 * none. Form1_Load then shows instructions for testing redocking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
// This example demonstrates how to use the RedockTokens collection in the DockPanelToolWindow to indicate where the
// window will return when closed/redocked.
namespace RedockManagement
{
	public partial class Form1 : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.ComponentModel.Container components;

		public Form1()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on the explicit dispose path, not during
			// finalization.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label1 = new System.Windows.Forms.Label();
			this.toolWindow5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage7 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody7 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage8 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody8 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label4 = new System.Windows.Forms.Label();
			this.toolWindow3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage9 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody9 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage10 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody10 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label5 = new System.Windows.Forms.Label();
			this.toolWindow4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label2 = new System.Windows.Forms.Label();
			this.toolWindow2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody6 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label3 = new System.Windows.Forms.Label();
			this.toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage11 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody11 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage12 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody12 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label6 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).BeginInit();
			this.toolWindowBody2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage8)).BeginInit();
			this.toolWindowBody8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage10)).BeginInit();
			this.toolWindowBody10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).BeginInit();
			this.toolWindowBody4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage6)).BeginInit();
			this.toolWindowBody6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage12)).BeginInit();
			this.toolWindowBody12.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockModel1
			// 
			this.dockModel1.Location = new System.Drawing.Point(0, 0);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.Size = new System.Drawing.Size(784, 502);
			this.dockModel1.TabIndex = 0;
			this.dockModel1.RootNode = new DockModelTreeNode(new DockModelTreeNode[] {
				new DockModelTreeNode(new DockModelTreeNode[] {
					new DockModelTreeNode(new DockModelTreeNode[] {
						new DockModelTreeNode(this.toolWindow6, new DockModelTreeNode[] { new DockModelTreeNode(true), new DockModelTreeNode(true) }, DockContainerSplit.Vertical, new System.Drawing.Size(392, 166)),
						new DockModelTreeNode(this.toolWindow5, new DockModelTreeNode[] { new DockModelTreeNode(true), new DockModelTreeNode(true) }, DockContainerSplit.Vertical, new System.Drawing.Size(392, 165))
					}, DockContainerSplit.Vertical, new System.Drawing.Size(392, 334)),
					new DockModelTreeNode(this.toolWindow3, new DockModelTreeNode[] { new DockModelTreeNode(true), new DockModelTreeNode(true) }, DockContainerSplit.Vertical, new System.Drawing.Size(392, 165))
				}, DockContainerSplit.Vertical, new System.Drawing.Size(392, 502)),
				new DockModelTreeNode(new DockModelTreeNode[] {
					new DockModelTreeNode(new DockModelTreeNode[] {
						new DockModelTreeNode(this.toolWindow4, new DockModelTreeNode[] { new DockModelTreeNode(true), new DockModelTreeNode(true) }, DockContainerSplit.Vertical, new System.Drawing.Size(389, 166)),
						new DockModelTreeNode(this.toolWindow2, new DockModelTreeNode[] { new DockModelTreeNode(true), new DockModelTreeNode(true) }, DockContainerSplit.Vertical, new System.Drawing.Size(389, 165))
					}, DockContainerSplit.Vertical, new System.Drawing.Size(389, 334)),
					new DockModelTreeNode(this.toolWindow1, new DockModelTreeNode[] { new DockModelTreeNode(true), new DockModelTreeNode(true) }, DockContainerSplit.Vertical, new System.Drawing.Size(389, 165))
				}, DockContainerSplit.Vertical, new System.Drawing.Size(389, 502))
			}, DockContainerSplit.Horizontal, new System.Drawing.Size(784, 502));
			// 
			// toolWindow6
			// 
			this.toolWindow6.Name = "toolWindow6";
			this.toolWindow6.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                                                             this.toolWindowPage1,
                                                                                                                                             this.toolWindowPage2});
			this.toolWindow6.RedockTokens.AddRange(new Pelmero.Windows.Forms.Docking.RedockToken[] {
                                                                                                                                            new Pelmero.Windows.Forms.Docking.RedockToken(Pelmero.Windows.Forms.Docking.RedockDestination.Panel, Pelmero.Windows.Forms.Docking.DockEntryMode.Right, this.toolWindow5),
                                                                                                                                            new Pelmero.Windows.Forms.Docking.RedockToken(Pelmero.Windows.Forms.Docking.RedockDestination.Panel, Pelmero.Windows.Forms.Docking.DockEntryMode.Left, this.toolWindow3),
                                                                                                                                            new Pelmero.Windows.Forms.Docking.RedockToken(Pelmero.Windows.Forms.Docking.RedockDestination.Model, Pelmero.Windows.Forms.Docking.DockEntryMode.Left, null)});
			this.toolWindow6.Size = new System.Drawing.Size(392, 166);
			this.toolWindow6.WindowName = "toolWindow6";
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
			this.toolWindowBody1.Name = "toolWindowBody1";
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
			this.toolWindowBody2.Controls.Add(this.label1);
			this.toolWindowBody2.Name = "toolWindowBody2";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 72);
			this.label1.TabIndex = 0;
			this.label1.Text = "This window will always redock on the right of toolWindow5 or, if not available o" +
				"n the left of toolWindow3 or, if not available on the left of the model.";
			// 
			// toolWindow5
			// 
			this.toolWindow5.Name = "toolWindow5";
			this.toolWindow5.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                                                             this.toolWindowPage7,
                                                                                                                                             this.toolWindowPage8});
			this.toolWindow5.RedockTokens.AddRange(new Pelmero.Windows.Forms.Docking.RedockToken[] {
                                                                                                                                            new Pelmero.Windows.Forms.Docking.RedockToken(Pelmero.Windows.Forms.Docking.RedockDestination.Model, Pelmero.Windows.Forms.Docking.DockEntryMode.TopRight, null)});
			this.toolWindow5.Size = new System.Drawing.Size(392, 165);
			this.toolWindow5.WindowName = "toolWindow5";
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
			this.toolWindowBody7.Name = "toolWindowBody7";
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
			this.toolWindowBody8.Controls.Add(this.label4);
			this.toolWindowBody8.Name = "toolWindowBody8";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(14, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(360, 72);
			this.label4.TabIndex = 1;
			this.label4.Text = "This window will always redock in the TopRight corner of the DockModel.";
			// 
			// toolWindow3
			// 
			this.toolWindow3.Name = "toolWindow3";
			this.toolWindow3.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                                                             this.toolWindowPage9,
                                                                                                                                             this.toolWindowPage10});
			this.toolWindow3.RedockTokens.AddRange(new Pelmero.Windows.Forms.Docking.RedockToken[] {
                                                                                                                                            new Pelmero.Windows.Forms.Docking.RedockToken(Pelmero.Windows.Forms.Docking.RedockDestination.PanelContainer, Pelmero.Windows.Forms.Docking.DockEntryMode.BottomLeft, this.toolWindow5)});
			this.toolWindow3.Size = new System.Drawing.Size(392, 165);
			this.toolWindow3.WindowName = "toolWindow3";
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
			this.toolWindowBody9.Name = "toolWindowBody9";
			// 
			// toolWindowPage10
			// 
			this.toolWindowPage10.Body = this.toolWindowBody10;
			this.toolWindowPage10.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage10.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage10.Text = "toolWindowPage10";
			// 
			// toolWindowBody10
			// 
			this.toolWindowBody10.BackColor = System.Drawing.Color.White;
			this.toolWindowBody10.Controls.Add(this.label5);
			this.toolWindowBody10.Name = "toolWindowBody10";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(14, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(360, 72);
			this.label5.TabIndex = 2;
			this.label5.Text = "This window will always redock in the BottomLeft corner of the container that hol" +
				"ds toolWindow5.";
			// 
			// toolWindow4
			// 
			this.toolWindow4.Name = "toolWindow4";
			this.toolWindow4.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                                                             this.toolWindowPage3,
                                                                                                                                             this.toolWindowPage4});
			this.toolWindow4.RedockTokens.AddRange(new Pelmero.Windows.Forms.Docking.RedockToken[] {
                                                                                                                                            new Pelmero.Windows.Forms.Docking.RedockToken(Pelmero.Windows.Forms.Docking.RedockDestination.Panel, Pelmero.Windows.Forms.Docking.DockEntryMode.Top, this.toolWindow2)});
			this.toolWindow4.Size = new System.Drawing.Size(389, 166);
			this.toolWindow4.WindowName = "toolWindow4";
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
			this.toolWindowPage4.Text = "toolWindowPage4";
			// 
			// toolWindowBody4
			// 
			this.toolWindowBody4.BackColor = System.Drawing.Color.White;
			this.toolWindowBody4.Controls.Add(this.label2);
			this.toolWindowBody4.Name = "toolWindowBody4";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(360, 72);
			this.label2.TabIndex = 1;
			this.label2.Text = "This window will always redock on top of the toolWindow2.";
			// 
			// toolWindow2
			// 
			this.toolWindow2.Name = "toolWindow2";
			this.toolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                                                             this.toolWindowPage5,
                                                                                                                                             this.toolWindowPage6});
			this.toolWindow2.RedockTokens.AddRange(new Pelmero.Windows.Forms.Docking.RedockToken[] {
                                                                                                                                            new Pelmero.Windows.Forms.Docking.RedockToken(Pelmero.Windows.Forms.Docking.RedockDestination.Panel, Pelmero.Windows.Forms.Docking.DockEntryMode.Bottom, this.toolWindow4),
                                                                                                                                            new Pelmero.Windows.Forms.Docking.RedockToken(Pelmero.Windows.Forms.Docking.RedockDestination.Panel, Pelmero.Windows.Forms.Docking.DockEntryMode.Right, this.toolWindow5),
                                                                                                                                            new Pelmero.Windows.Forms.Docking.RedockToken(Pelmero.Windows.Forms.Docking.RedockDestination.Model, Pelmero.Windows.Forms.Docking.DockEntryMode.Right, null)});
			this.toolWindow2.Size = new System.Drawing.Size(389, 165);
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
			this.toolWindowBody5.Name = "toolWindowBody5";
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
			this.toolWindowBody6.Controls.Add(this.label3);
			this.toolWindowBody6.Name = "toolWindowBody6";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(360, 72);
			this.label3.TabIndex = 1;
			this.label3.Text = "This window will always redock on the bottom of toolWindow4 or, if not available," +
				" on the right of toolWindow5 or, if not available on the right of the model.";
			// 
			// toolWindow1
			// 
			this.toolWindow1.Name = "toolWindow1";
			this.toolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
                                                                                                                                             this.toolWindowPage11,
                                                                                                                                             this.toolWindowPage12});
			this.toolWindow1.Size = new System.Drawing.Size(389, 165);
			this.toolWindow1.WindowName = "toolWindow1";
			// 
			// toolWindowPage11
			// 
			this.toolWindowPage11.Body = this.toolWindowBody11;
			this.toolWindowPage11.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage11.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage11.Text = "toolWindowPage11";
			// 
			// toolWindowBody11
			// 
			this.toolWindowBody11.BackColor = System.Drawing.Color.White;
			this.toolWindowBody11.Name = "toolWindowBody11";
			// 
			// toolWindowPage12
			// 
			this.toolWindowPage12.Body = this.toolWindowBody12;
			this.toolWindowPage12.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage12.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage12.Text = "toolWindowPage12";
			// 
			// toolWindowBody12
			// 
			this.toolWindowBody12.BackColor = System.Drawing.Color.White;
			this.toolWindowBody12.Controls.Add(this.label6);
			this.toolWindowBody12.Name = "toolWindowBody12";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(360, 72);
			this.label6.TabIndex = 3;
			this.label6.Text = "This window will always redock as the system decides.";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(784, 502);
			this.Controls.Add(this.dockModel1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).EndInit();
			this.toolWindowBody2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage8)).EndInit();
			this.toolWindowBody8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage10)).EndInit();
			this.toolWindowBody10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).EndInit();
			this.toolWindowBody4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage6)).EndInit();
			this.toolWindowBody6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage12)).EndInit();
			this.toolWindowBody12.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		private static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			MessageBox.Show("To notice the demonstration float windows or move them into the autohide state and then return them in docked mode and notice how they return as specified.");
		}

	}
}
