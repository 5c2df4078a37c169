/*
 * Hosts a docking layout whose second document page offers two radio buttons that switch how
 * drag-and-drop hints are drawn. InitializeComponent builds dockModel1's RootNode tree, which
 * places toolWindow3 and the two-page docWindow1 in one split and toolWindow1 and toolWindow2 in
 * another. Load sets the translucent hint. After that, the single wired CheckedChanged handler
 * reads tbSnap and writes the matching HintStyle to dockModel1.
 */
namespace DragHintStyles
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Has no handler of its own. Its state is read only in tbTranslucent_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.RadioButton tbSnap;
		/// <summary>
		/// Starts checked. Its handler is attached after Checked is set, so setting it at start-up
		/// does not fire the handler.
		/// </summary>
		private System.Windows.Forms.RadioButton tbTranslucent;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The only control added straight to the form. Every tool window and document reaches the
		/// screen through its RootNode tree.
		/// </summary>
		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody5;
		private Pelmero.Windows.Forms.Docking.DockPanelDocument docWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody4;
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
			// Managed components are released only when disposing is true, not on the finalizer
			// path.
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
		private void InitializeComponent() {
			this.dockModel1 = new Pelmero.Windows.Forms.Docking.DockModel();
			this.toolWindow3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody5 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.docWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelDocument();
			this.docWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.docWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.docWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage();
			this.docWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelDocumentBody();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbTranslucent = new System.Windows.Forms.RadioButton();
			this.tbSnap = new System.Windows.Forms.RadioButton();
			this.toolWindow1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody1 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindow2 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindow();
			this.toolWindowPage3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody3 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			this.toolWindowPage4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage();
			this.toolWindowBody4 = new Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody();
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage2)).BeginInit();
			this.docWindowBody2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).BeginInit();
			this.SuspendLayout();
			// 
			// dockModel1
			// 
			this.dockModel1.Location = new System.Drawing.Point(0, 0);
			this.dockModel1.Name = "dockModel1";
			this.dockModel1.Size = new System.Drawing.Size(744, 414);
			this.dockModel1.TabIndex = 0;
			this.dockModel1.RootNode = new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																														new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																														new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow3, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																															new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																																															new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(186, 414)),
																																														new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.docWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																															new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																																															new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(315, 414))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(504, 414)),
																														new Pelmero.Windows.Forms.Docking.DockModelTreeNode(new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																														new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow1, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																															new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																																															new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(237, 207)),
																																														new Pelmero.Windows.Forms.Docking.DockModelTreeNode(this.toolWindow2, new Pelmero.Windows.Forms.Docking.DockModelTreeNode[] {
																																																															new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true),
																																																															new Pelmero.Windows.Forms.Docking.DockModelTreeNode(true)}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(237, 204))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Vertical, new System.Drawing.Size(237, 414))}, Pelmero.Windows.Forms.Docking.DockContainerSplit.Horizontal, new System.Drawing.Size(744, 414));
			// 
			// toolWindow3
			// 
			this.toolWindow3.Name = "toolWindow3";
			this.toolWindow3.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										  this.toolWindowPage5});
			this.toolWindow3.Size = new System.Drawing.Size(186, 414);
			this.toolWindow3.WindowName = "toolWindow3";
			// 
			// toolWindowPage5
			// 
			this.toolWindowPage5.Body = this.toolWindowBody5;
			this.toolWindowPage5.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.toolWindowPage5.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.toolWindowPage5.Text = "toolWindowPage5";
			// 
			// toolWindowBody5
			// 
			this.toolWindowBody5.BackColor = System.Drawing.Color.White;
			this.toolWindowBody5.Name = "toolWindowBody5";
			// 
			// docWindow1
			// 
			this.docWindow1.Header.TabSelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
			this.docWindow1.Name = "docWindow1";
			this.docWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelDocumentPage[] {
																									   this.docWindowPage1,
																									   this.docWindowPage2});
			this.docWindow1.Size = new System.Drawing.Size(315, 414);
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
			this.docWindowBody2.Controls.Add(this.label1);
			this.docWindowBody2.Controls.Add(this.groupBox1);
			this.docWindowBody2.Name = "docWindowBody2";
			this.docWindowBody2.Size = new System.Drawing.Size(313, 388);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(224, 104);
			this.label1.TabIndex = 1;
			this.label1.Text = "Switch the hint style using the radio buttons above and experiment dragging and dr" +
				"opping windows and pages.";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tbTranslucent);
			this.groupBox1.Controls.Add(this.tbSnap);
			this.groupBox1.Location = new System.Drawing.Point(16, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(224, 96);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// tbTranslucent
			// 
			this.tbTranslucent.Checked = true;
			this.tbTranslucent.Location = new System.Drawing.Point(16, 56);
			this.tbTranslucent.Name = "tbTranslucent";
			this.tbTranslucent.Size = new System.Drawing.Size(136, 24);
			this.tbTranslucent.TabIndex = 1;
			this.tbTranslucent.TabStop = true;
			this.tbTranslucent.Text = "Translucent Hint";
			this.tbTranslucent.CheckedChanged += new System.EventHandler(this.tbTranslucent_CheckedChanged);
			// 
			// tbSnap
			// 
			this.tbSnap.Location = new System.Drawing.Point(16, 24);
			this.tbSnap.Name = "tbSnap";
			this.tbSnap.Size = new System.Drawing.Size(104, 24);
			this.tbSnap.TabIndex = 0;
			this.tbSnap.Text = "Snap Style";
			// 
			// toolWindow1
			// 
			this.toolWindow1.Name = "toolWindow1";
			this.toolWindow1.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										  this.toolWindowPage1,
																										  this.toolWindowPage2});
			this.toolWindow1.Size = new System.Drawing.Size(237, 207);
			this.toolWindow1.WindowName = "toolWindow1";
			// 
			// toolWindowPage1
			// 
			this.toolWindowPage1.Body = this.toolWindowBody1;
			this.toolWindowPage1.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.toolWindowPage1.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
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
			this.toolWindowPage2.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.toolWindowPage2.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.toolWindowPage2.Text = "toolWindowPage2";
			// 
			// toolWindowBody2
			// 
			this.toolWindowBody2.BackColor = System.Drawing.Color.White;
			this.toolWindowBody2.Name = "toolWindowBody2";
			// 
			// toolWindow2
			// 
			this.toolWindow2.Name = "toolWindow2";
			this.toolWindow2.Pages.AddRange(new Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage[] {
																										  this.toolWindowPage3,
																										  this.toolWindowPage4});
			this.toolWindow2.Size = new System.Drawing.Size(237, 204);
			this.toolWindow2.WindowName = "toolWindow2";
			// 
			// toolWindowPage3
			// 
			this.toolWindowPage3.Body = this.toolWindowBody3;
			this.toolWindowPage3.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.toolWindowPage3.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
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
			this.toolWindowPage4.Selector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.toolWindowPage4.Selector.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.toolWindowPage4.Text = "toolWindowPage4";
			// 
			// toolWindowBody4
			// 
			this.toolWindowBody4.BackColor = System.Drawing.Color.White;
			this.toolWindowBody4.Name = "toolWindowBody4";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(744, 414);
			this.Controls.Add(this.dockModel1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.dockModel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.docWindowPage2)).EndInit();
			this.docWindowBody2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolWindowPage4)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the form's message loop on the single-threaded apartment thread that the
			// STAThread attribute requests.
			Application.Run(new Form1());
		}

		/// <summary>
		/// Only this button is wired, but both share groupBox1, so any switch toggles it and fires
		/// this handler. tbSnap.Checked picks the style, and the snap choice maps to SnapHint.
		/// </summary>
		private void tbTranslucent_CheckedChanged(object sender, System.EventArgs e)
		{
			// For example, clicking "Snap Style" unchecks tbTranslucent, this handler fires, and
			// tbSnap.Checked is true, so SnapHint is chosen.
			if (tbSnap.Checked)
				dockModel1.HintStyle = Pelmero.Windows.Forms.Docking.DragHintStyle.SnapHint;
			else
				dockModel1.HintStyle = Pelmero.Windows.Forms.Docking.DragHintStyle.TranslucentHint;
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Matches the model to tbTranslucent's initial checked state, since the handler did
			// not run during InitializeComponent.
			dockModel1.HintStyle = Pelmero.Windows.Forms.Docking.DragHintStyle.TranslucentHint;		
		}
	}
}
