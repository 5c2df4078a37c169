/*
 * Shows how ordinary controls can be hosted in the header "free zone" of docked tool-window pages.
 * InitializeComponent builds a dock tree that splits horizontally into two columns, each split
 * vertically into two tool windows. Every HeaderLayout handler adds its page's controls to the
 * parent window's header once, places them relative to FreeZoneRectangle, and shows them only
 * while that page is selected, hiding them otherwise. Form1_Load fills captions and combo items
 * and makes toolWindowPage3 the owner of cb1. button2 then moves the enabled free zone and cb1
 * between pages 3 and 4, and their layout handlers decide visibility by checking freeZonePage.
 */
namespace FreeZones
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Text;
	using Pelmero.Windows.Forms.Docking;

	public class Form1 : Form
	{
		#region Internal Members

		/// <summary>
		/// These field-created controls belong to no container until a HeaderLayout handler adds
		/// them to a tool window header.
		/// </summary>
		private ComboBox comboBox1 = new ComboBox();
		private Button button1 = new Button();
		private Button but1 = new Button();
		private Button but2 = new Button();
		private Button but3 = new Button();
		private Button but4 = new Button();
		private TextBox tb = new TextBox();
		
		/// <summary>
		/// Tells which of toolWindowPage3 or toolWindowPage4 currently hosts cb1. It is set in
		/// Form1_Load and button2_Click and read by both of those pages' HeaderLayout handlers.
		/// </summary>
		private DockPanelToolWindowPage freeZonePage;
		/// <summary>
		/// This combo box has no items and moves between the headers of pages 3 and 4.
		/// </summary>
		private ComboBox cb1 = new ComboBox();

		#endregion Internal Members

		#region Form Declarations

		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow4;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBox1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolButton dockPanelToolButton1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolButton dockPanelToolButton2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolButton dockPanelToolButton3;
		private System.ComponentModel.IContainer components;

		#endregion Form Declarations

		#region Methods

		public Form1()
		{
			InitializeComponent();			
		}

		protected override void Dispose(bool disposing )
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
		/// BeginInit and SuspendLayout calls at the top are paired with EndInit and ResumeLayout at
		/// the bottom, so the dock tree and page settings take effect together. Page 4 gets a
		/// free-zone height here, but its free zone is first enabled by button2_Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.button2 = new System.Windows.Forms.Button();
			this.toolWindow4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label2 = new System.Windows.Forms.Label();
			this.toolWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label1 = new System.Windows.Forms.Label();
			this.toolWindow2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.dockPanelToolButton1 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton2 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			this.dockPanelToolButton3 = new Pelmero.Windows.Forms.Docking.DockPanelToolButton();
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).BeginInit();
			this.toolWindowBody5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).BeginInit();
			this.toolWindowBody1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).BeginInit();
			this.toolWindowBody2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).BeginInit();
			this.SuspendLayout();
			// 
			// dockModel1
			// 
			this.dockModel1.Location = new System.Drawing.Point(0, 0);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.Size = new System.Drawing.Size(712, 358);
			this.dockModel1.TabIndex = 0;
			this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                               new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                         new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow3, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(333, 179)),
                                                                                                                                                                                                                                                         new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow4, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(333, 176))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(333, 358)),
                                                                                                                                               new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                         new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(376, 179)),
                                                                                                                                                                                                                                                         new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
                                                                                                                                                                                                                                                                                                                                                      new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(376, 176))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(376, 358))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(712, 358));
			// 
			// toolWindow3
			// 
			this.toolWindow3.Name = "toolWindow3";
			this.toolWindow3.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										this.toolWindowPage5});
			this.toolWindow3.Size = new System.Drawing.Size(333, 179);
			this.toolWindow3.WindowName = "toolWindow3";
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
			this.toolWindowBody5.Controls.Add(this.checkBox1);
			this.toolWindowBody5.Controls.Add(this.label3);
			this.toolWindowBody5.Controls.Add(this.button2);
			this.toolWindowBody5.Name = "toolWindowBody5";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(16, 48);
			this.button2.Name = "button2";
			this.button2.TabIndex = 0;
			this.button2.Text = "Switch";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// toolWindow4
			// 
			this.toolWindow4.Name = "toolWindow4";
			this.toolWindow4.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										this.toolWindowPage4});
			this.toolWindow4.Size = new System.Drawing.Size(333, 176);
			this.toolWindow4.WindowName = "toolWindowPage4";
			// 
			// toolWindowPage4
			// 
			this.toolWindowPage4.Body = this.toolWindowBody4;
			this.toolWindowPage4.FreeZoneHeight = 24;
			this.toolWindowPage4.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage4.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage4.Text = "toolWindowPage4";
			this.toolWindowPage4.HeaderLayout += new System.EventHandler(this.toolWindowPage4_HeaderLayout);
			this.toolWindowPage4.HeaderPaint += new System.Windows.Forms.PaintEventHandler(this.toolWindowPage4_HeaderPaint);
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
																										this.toolWindowPage1,
																										this.toolWindowPage2});
			this.toolWindow1.Size = new System.Drawing.Size(376, 179);
			this.toolWindow1.WindowName = "toolWindow1";
			// 
			// toolWindowPage1
			// 
			this.toolWindowPage1.Body = this.toolWindowBody1;
			this.toolWindowPage1.FreeZoneEnabled = true;
			this.toolWindowPage1.FreeZoneHeight = 24;
			this.toolWindowPage1.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage1.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage1.Text = "toolWindowPage1";
			this.toolWindowPage1.HeaderLayout += new System.EventHandler(this.toolWindowPage1_HeaderLayout);
			this.toolWindowPage1.HeaderPaint += new System.Windows.Forms.PaintEventHandler(this.toolWindowPage1_HeaderPaint);
			// 
			// toolWindowBody1
			// 
			this.toolWindowBody1.BackColor = System.Drawing.Color.White;
			this.toolWindowBody1.Controls.Add(this.label2);
			this.toolWindowBody1.Name = "toolWindowBody1";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(344, 40);
			this.label2.TabIndex = 0;
			this.label2.Text = "This page contains a Textbox and multiple buttons in the FreeZone. It also demons" +
				"trates custom painting.";
			// 
			// toolWindowPage2
			// 
			this.toolWindowPage2.Body = this.toolWindowBody2;
			this.toolWindowPage2.FreeZoneEnabled = true;
			this.toolWindowPage2.FreeZoneHeight = 30;
			this.toolWindowPage2.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage2.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage2.Text = "toolWindowPage2";
			this.toolWindowPage2.HeaderLayout += new System.EventHandler(this.toolWindowPage2_HeaderLayout);
			this.toolWindowPage2.HeaderPaint += new System.Windows.Forms.PaintEventHandler(this.toolWindowPage2_HeaderPaint);
			// 
			// toolWindowBody2
			// 
			this.toolWindowBody2.BackColor = System.Drawing.Color.White;
			this.toolWindowBody2.Controls.Add(this.label1);
			this.toolWindowBody2.Name = "toolWindowBody2";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(344, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "This page contains a ComboBox and a Button in the FreeZone.";
			// 
			// toolWindow2
			// 
			this.toolWindow2.Name = "toolWindow2";
			this.toolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										this.toolWindowPage3});
			this.toolWindow2.Size = new System.Drawing.Size(376, 176);
			this.toolWindow2.WindowName = "toolWindow2";
			// 
			// toolWindowPage3
			// 
			this.toolWindowPage3.Body = this.toolWindowBody3;
			this.toolWindowPage3.FreeZoneEnabled = true;
			this.toolWindowPage3.FreeZoneHeight = 24;
			this.toolWindowPage3.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage3.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.toolWindowPage3.Text = "toolWindowPage3";
			this.toolWindowPage3.ToolButtons.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolButton[] {
																												this.dockPanelToolButton1,
																												this.dockPanelToolButton2,
																												this.dockPanelToolButton3});
			this.toolWindowPage3.HeaderLayout += new System.EventHandler(this.toolWindowPage3_HeaderLayout);
			// 
			// toolWindowBody3
			// 
			this.toolWindowBody3.BackColor = System.Drawing.Color.White;
			this.toolWindowBody3.Name = "toolWindowBody3";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(288, 32);
			this.label3.TabIndex = 1;
			this.label3.Text = "Click the button to move the freezone content between the toolWindowPage3 and too" +
				"lWindowPage4";
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(16, 80);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(288, 24);
			this.checkBox1.TabIndex = 2;
			this.checkBox1.Text = "Show toolbar on toolWindowPage3";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// dockPanelToolButton1
			// 
			this.dockPanelToolButton1.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton1.Image")));
			this.dockPanelToolButton1.Text = "dockPanelToolButton1";
			// 
			// dockPanelToolButton2
			// 
			this.dockPanelToolButton2.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton2.Image")));
			this.dockPanelToolButton2.Text = "dockPanelToolButton2";
			// 
			// dockPanelToolButton3
			// 
			this.dockPanelToolButton3.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelToolButton3.Image")));
			this.dockPanelToolButton3.Text = "dockPanelToolButton3";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(712, 358);
			this.Controls.Add(this.dockModel1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).EndInit();
			this.toolWindowBody5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).EndInit();
			this.toolWindowBody1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).EndInit();
			this.toolWindowBody2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this STA thread until the form closes.
			Application.Run(new Form1());
		}

		/// <summary>
		/// Runs on every header layout, so it must be repeatable without side effects piling up.
		/// </summary>
		private void toolWindowPage2_HeaderLayout(object sender, System.EventArgs e)
		{
			// The page must be attached, selected and its window's selected page. Otherwise its
			// controls are hidden, not removed, so they stay in the header's control collection.
			if (toolWindowPage2.Parent != null && toolWindowPage2.Selected && toolWindowPage2.Parent.SelectedPage == toolWindowPage2)
			{
				Point location = toolWindowPage2.FreeZoneRectangle.Location;
				// Indents the combo by the free zone's height minus its own height. For example, a
				// 30-pixel zone and a 21-pixel combo shift it 9 pixels right.
				location.X += toolWindowPage2.FreeZoneRectangle.Height - comboBox1.Height;
				location.Y += 2;
				comboBox1.Location = location;

				// The button sits 4 pixels right of the combo and is given the combo's height so
				// the two line up.
				button1.Location = new Point(location.X + comboBox1.Width + 4, location.Y);
				button1.Height = comboBox1.Height;

				// The Contains checks stop repeated layouts from adding the same control again.
				if (!toolWindowPage2.Parent.Header.Controls.Contains(comboBox1))
					toolWindowPage2.Parent.Header.Controls.Add(comboBox1);

				if (!toolWindowPage2.Parent.Header.Controls.Contains(button1))
					toolWindowPage2.Parent.Header.Controls.Add(button1);

				comboBox1.Visible = true;
				button1.Visible = true;
			}
			else
			{
				comboBox1.Visible = false;
				button1.Visible = false;
			}
		}

		private void toolWindowPage2_HeaderPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void toolWindowPage1_HeaderLayout(object sender, System.EventArgs e)
		{
			if (toolWindowPage1.Parent != null && toolWindowPage1.Selected && toolWindowPage1.Parent.SelectedPage == toolWindowPage1)
			{
				if (!toolWindowPage1.Parent.Header.Controls.Contains(but1))
					toolWindowPage1.Parent.Header.Controls.Add(but1);

				if (!toolWindowPage1.Parent.Header.Controls.Contains(but2))
					toolWindowPage1.Parent.Header.Controls.Add(but2);

				if (!toolWindowPage1.Parent.Header.Controls.Contains(but3))
					toolWindowPage1.Parent.Header.Controls.Add(but3);

				if (!toolWindowPage1.Parent.Header.Controls.Contains(but4))
					toolWindowPage1.Parent.Header.Controls.Add(but4);

				if (!toolWindowPage1.Parent.Header.Controls.Contains(tb))
					toolWindowPage1.Parent.Header.Controls.Add(tb);

				// Lays the controls out left to right in 20x20 squares with 2-pixel gaps. Measured
				// from the zone's left edge, the buttons start at 2, 24, 46 and 68, and the text
				// box at 90.
				Point location = toolWindowPage1.FreeZoneRectangle.Location;

				but1.Size = new Size(20,20);
				but2.Size = new Size(20,20);
				but3.Size = new Size(20,20);
				but4.Size = new Size(20,20);


				location.X += 2;
				location.Y += 2;
				but1.Location = location;

				location.X += but1.Width + 2;
				but2.Location = location;

				location.X += but2.Width + 2;
				but3.Location = location;

				location.X += but3.Width + 2;
				but4.Location = location;

				location.X += but4.Width + 2;
				tb.Location = location;

				but1.Visible = true;
				but2.Visible = true;
				but3.Visible = true;
				but4.Visible = true;
				tb.Visible = true;
			}
			else
			{
				but1.Visible = false;
				but2.Visible = false;
				but3.Visible = false;
				but4.Visible = false;
				tb.Visible = false;
			}
		}

		private void toolWindowPage1_HeaderPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The horizontal gradient spans the free-zone rectangle from blue on the left to red
			// on the right. The brush is disposed after the fill.
			using (System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(toolWindowPage1.FreeZoneRectangle, Color.Blue, Color.Red, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
			{
				e.Graphics.FillRectangle(lgb, toolWindowPage1.FreeZoneRectangle);
			}
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// This must run before button2_Click or the page 3 and 4 layout handlers compare
			// against freeZonePage.
			freeZonePage = toolWindowPage3;
			this.button1.Text = "button";
			but1.Text = "1";
			but2.Text = "2";
			but3.Text = "3";
			but4.Text = "4";
			comboBox1.Items.Add("Item1");
			comboBox1.Items.Add("Item2");
			comboBox1.Items.Add("Item3");
			comboBox1.Items.Add("Item4");
			comboBox1.Items.Add("Item5");

		}

		/// <summary>
		/// The toggle is keyed on whether page 3's free zone is enabled. cb1 is hidden first, and
		/// only the new owner page's HeaderLayout shows it again, once that page is selected.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			if (toolWindowPage3.FreeZoneEnabled == true)
			{
				this.cb1.Visible = false;
				toolWindowPage3.FreeZoneEnabled = false;
				freeZonePage = toolWindowPage4;
				toolWindowPage4.FreeZoneEnabled = true;
			}
			else
			{
				this.cb1.Visible = false;
				toolWindowPage4.FreeZoneEnabled = false;
				freeZonePage = toolWindowPage3;
				toolWindowPage3.FreeZoneEnabled = true;
			}
		}

		private void toolWindowPage3_HeaderLayout(object sender, System.EventArgs e)
		{
			// Unlike the page 1 and 2 handlers, this one tests only Selected, not the parent's
			// SelectedPage. The combo is placed at the zone's top-left corner with no offset.
			if (freeZonePage == toolWindowPage3 && toolWindowPage3.Selected)
			{
				if (!toolWindowPage3.Parent.Header.Controls.Contains(this.cb1))
					toolWindowPage3.Parent.Header.Controls.Add(this.cb1);

				cb1.Location = toolWindowPage3.FreeZoneRectangle.Location;
				cb1.Visible = true;
			}
			else if (toolWindowPage3.Parent.Header.Controls.Contains(this.cb1))
			{
				this.cb1.Visible = false;
			}
		}

		private void toolWindowPage4_HeaderPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void toolWindowPage4_HeaderLayout(object sender, System.EventArgs e)
		{
			// Mirrors toolWindowPage3_HeaderLayout for page 4, so the two handlers must stay in
			// step with button2_Click's use of freeZonePage.
			if (freeZonePage == toolWindowPage4 && toolWindowPage4.Selected)
			{
				if (!toolWindowPage4.Parent.Header.Controls.Contains(this.cb1))
					toolWindowPage4.Parent.Header.Controls.Add(this.cb1);

				cb1.Location = toolWindowPage4.FreeZoneRectangle.Location;
				cb1.Visible = true;
			}
			else if (toolWindowPage4.Parent.Header.Controls.Contains(this.cb1))
			{
				this.cb1.Visible = false;
			}
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Page 3's toolbar visibility follows the check box directly.
			toolWindowPage3.ShowToolBar = checkBox1.Checked;
		}



		#endregion Methods
	}
}
