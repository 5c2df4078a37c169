/*
 * Builds a window whose dock model splits horizontally into a three-page document panel (text box,
 * data grid, list box with calendar) and a tool window holding two radio buttons and a help label.
 * The Tabbed MDI button starts checked, and its CheckedChanged handler sets the dock model's MDI
 * style. The other button has no handler and acts only by unchecking the first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
namespace MDI_Windows {
	public class Form1 : Form {
		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocument docWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage3;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton tbTabbed;
		private System.Windows.Forms.RadioButton rbMDIWindows;
		private System.Windows.Forms.Label label1;

		private System.ComponentModel.Container components = null;

		public Form1() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				// InitializeComponent never assigns components, so it stays null and this branch
				// is skipped.
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.docWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelDocument();
			this.docWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.docWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.docWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.docWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.docWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.docWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbTabbed = new System.Windows.Forms.RadioButton();
			this.rbMDIWindows = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			this.toolWindowBody1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).BeginInit();
			this.docWindowBody1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage1)).BeginInit();
			this.docWindowBody2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage2)).BeginInit();
			this.docWindowBody3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockModel1
			// 
			this.dockModel1.Location = new System.Drawing.Point(0, 0);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
									 new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.docWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																											new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																											new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(421, 358)),
									 new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																											new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																											new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(232, 358))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(656, 358));
			this.dockModel1.Size = new System.Drawing.Size(656, 358);
			this.dockModel1.TabIndex = 0;
			// 
			// toolWindow1
			// 
			this.toolWindow1.Name = "toolWindow1";
			this.toolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
									this.toolWindowPage1});
			this.toolWindow1.Size = new System.Drawing.Size(232, 358);
			this.toolWindow1.WindowName = "toolWindow1";
			// 
			// toolWindowBody1
			// 
			this.toolWindowBody1.BackColor = System.Drawing.Color.White;
			this.toolWindowBody1.Controls.Add(this.label1);
			this.toolWindowBody1.Controls.Add(this.groupBox1);
			this.toolWindowBody1.Name = "toolWindowBody1";
			// 
			// toolWindowPage1
			// 
			this.toolWindowPage1.Body = this.toolWindowBody1;
			this.toolWindowPage1.FreeZoneEnabled = false;
			this.toolWindowPage1.FreeZoneHeight = 0;
			this.toolWindowPage1.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage1.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage1.Text = "toolWindowPage1";
			// 
			// docWindow1
			// 
			this.docWindow1.Header.TabSelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.docWindow1.Name = "docWindow1";
			this.docWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage[] {
									this.docWindowPage1,
									this.docWindowPage2,
									this.docWindowPage3});
			this.docWindow1.Size = new System.Drawing.Size(421, 358);
			// 
			// docWindowBody1
			// 
			this.docWindowBody1.Controls.Add(this.textBox1);
			this.docWindowBody1.Name = "docWindowBody1";
			this.docWindowBody1.Size = new System.Drawing.Size(419, 332);
			// 
			// docWindowPage1
			// 
			this.docWindowPage1.Body = this.docWindowBody1;
			this.docWindowPage1.Text = "docWindowPage1";
			// 
			// docWindowBody2
			// 
			this.docWindowBody2.Controls.Add(this.dataGrid1);
			this.docWindowBody2.Name = "docWindowBody2";
			this.docWindowBody2.Size = new System.Drawing.Size(419, 332);
			// 
			// docWindowPage2
			// 
			this.docWindowPage2.Body = this.docWindowBody2;
			this.docWindowPage2.Text = "docWindowPage2";
			// 
			// docWindowBody3
			// 
			this.docWindowBody3.Controls.Add(this.listBox1);
			this.docWindowBody3.Controls.Add(this.monthCalendar1);
			this.docWindowBody3.Name = "docWindowBody3";
			this.docWindowBody3.Size = new System.Drawing.Size(419, 332);
			// 
			// docWindowPage3
			// 
			this.docWindowPage3.Body = this.docWindowBody3;
			this.docWindowPage3.Text = "docWindowPage3";
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Location = new System.Drawing.Point(8, 32);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 0;
			// 
			// listBox1
			// 
			this.listBox1.Items.AddRange(new object[] {
								  "item1",
								  "item2",
								  "item3"});
			this.listBox1.Location = new System.Drawing.Point(200, 32);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(168, 147);
			this.listBox1.TabIndex = 1;
			// 
			// dataGrid1
			// 
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(16, 16);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(392, 288);
			this.dataGrid1.TabIndex = 0;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(24, 32);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(360, 152);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "textBox1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbMDIWindows);
			this.groupBox1.Controls.Add(this.tbTabbed);
			this.groupBox1.Location = new System.Drawing.Point(16, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(160, 88);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// tbTabbed
			// 
			this.tbTabbed.Checked = true;
			this.tbTabbed.Location = new System.Drawing.Point(16, 24);
			this.tbTabbed.Name = "tbTabbed";
			this.tbTabbed.TabIndex = 0;
			this.tbTabbed.TabStop = true;
			this.tbTabbed.Text = "Tabbed MDI";
			this.tbTabbed.CheckedChanged += new System.EventHandler(this.tbTabbed_CheckedChanged);
			// 
			// rbMDIWindows
			// 
			this.rbMDIWindows.Location = new System.Drawing.Point(16, 56);
			this.rbMDIWindows.Name = "rbMDIWindows";
			this.rbMDIWindows.TabIndex = 1;
			this.rbMDIWindows.Text = "MDI Windows";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(192, 72);
			this.label1.TabIndex = 1;
			this.label1.Text = "Switch between the MDI styles. \\r\\n Right click on the MDI Windows caption to see" +
				" the context menu. \\r\\n Right Click on the Tabbed Windows Captions to switch betw" +
				"ee styles.";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(656, 358);
			this.Controls.Add(this.dockModel1);
			this.Name = "Form1";
			this.Text = "Form1";
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
			this.toolWindowBody1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).EndInit();
			this.docWindowBody1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage1)).EndInit();
			this.docWindowBody2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage2)).EndInit();
			this.docWindowBody3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		[STAThread]
		static void Main() {
			Application.Run(new Form1());
		}

		private void tbTabbed_CheckedChanged(object sender, System.EventArgs e) {
			// CheckedChanged fires on both check and uncheck, so choosing MDI Windows unchecks
			// this button and lands in the else branch.
			if( this.tbTabbed.Checked )
				dockModel1.MdiStyle = DockDocumentMdiStyle.TabbedDocuments;
			else
				dockModel1.MdiStyle = DockDocumentMdiStyle.MdiWindows;
		}
	}
}
