/*
 * A small designer panel with four spinners edits the Top, Left, Bottom and Right values of a
 * DockPaddingEdges object. Initialize must be called with the object to edit; it keeps a copy of
 * the starting values and loads the spinners. Once the control has loaded, each spinner change or
 * focus loss writes that spinner's value straight into the edited object. Pressing Escape swaps
 * Edges for a fresh object built from the saved copy.
 */
namespace Pelmero.Windows.Forms.Docking.Design {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using Pelmero.Windows.Forms.Docking;

	internal sealed class DockPaddingEditor : System.Windows.Forms.UserControl {
		private Pelmero.Windows.Forms.Docking.DockPaddingEdges edges;
		/// <summary>
		/// Snapshot taken in Initialize, used only to rebuild Edges when Escape is pressed.
		/// </summary>
		private Pelmero.Windows.Forms.Docking.DockPaddingEdges originalEdges;

		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.NumericUpDown nTop;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.NumericUpDown nLeft;
		internal System.Windows.Forms.NumericUpDown nBottom;
		internal System.Windows.Forms.NumericUpDown nRight;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DockPaddingEditor() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.nTop = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.nLeft = new System.Windows.Forms.NumericUpDown();
			this.nBottom = new System.Windows.Forms.NumericUpDown();
			this.nRight = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nRight)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Top";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nTop
			// 
			this.nTop.Location = new System.Drawing.Point(56, 8);
			this.nTop.Name = "nTop";
			this.nTop.Size = new System.Drawing.Size(64, 20);
			this.nTop.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "Left";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 23);
			this.label3.TabIndex = 3;
			this.label3.Text = "Bottom";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 23);
			this.label4.TabIndex = 4;
			this.label4.Text = "Right";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nLeft
			// 
			this.nLeft.Location = new System.Drawing.Point(56, 32);
			this.nLeft.Name = "nLeft";
			this.nLeft.Size = new System.Drawing.Size(64, 20);
			this.nLeft.TabIndex = 5;
			// 
			// nBottom
			// 
			this.nBottom.Location = new System.Drawing.Point(56, 56);
			this.nBottom.Name = "nBottom";
			this.nBottom.Size = new System.Drawing.Size(64, 20);
			this.nBottom.TabIndex = 6;
			// 
			// nRight
			// 
			this.nRight.Location = new System.Drawing.Point(56, 80);
			this.nRight.Name = "nRight";
			this.nRight.Size = new System.Drawing.Size(64, 20);
			this.nRight.TabIndex = 7;
			// 
			// DockPaddingEditor
			// 
			this.Controls.Add(this.nRight);
			this.Controls.Add(this.nBottom);
			this.Controls.Add(this.nLeft);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nTop);
			this.Controls.Add(this.label1);
			this.Name = "DockPaddingEditor";
			this.Size = new System.Drawing.Size(128, 112);
			this.Load += new System.EventHandler(this.DockPaddingEditor_Load);
			((System.ComponentModel.ISupportInitialize)(this.nTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nRight)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The handlers are attached here rather than in the constructor, so Value assignments made
		/// before the control loads do not reach UpdateValue.
		/// </summary>
		private void DockPaddingEditor_Load(object sender, System.EventArgs e) {
			this.nTop.ValueChanged += new EventHandler(OnValueChanged);
			this.nTop.Leave += new EventHandler(OnLeave);
			this.nLeft.ValueChanged += new EventHandler(OnValueChanged);
			this.nLeft.Leave += new EventHandler(OnLeave);
			this.nBottom.ValueChanged += new EventHandler(OnValueChanged);
			this.nBottom.Leave += new EventHandler(OnLeave);
			this.nRight.ValueChanged += new EventHandler(OnValueChanged);
			this.nRight.Leave += new EventHandler(OnLeave);

			this.BackColor = SystemColors.Control;
		}

		public void Initialize(Pelmero.Windows.Forms.Docking.DockPaddingEdges edges) {
			this.edges = edges;
			this.originalEdges = new Pelmero.Windows.Forms.Docking.DockPaddingEdges(edges.Top, edges.Left, edges.Bottom, edges.Right);

			// Maximum is raised before Value is set because NumericUpDown throws when Value is
			// above Maximum, which defaults to 100; Minimum stays at 0, so a negative edge would
			// throw too.
			this.nTop.Maximum = Int32.MaxValue;
			this.nLeft.Maximum = Int32.MaxValue;
			this.nBottom.Maximum = Int32.MaxValue;
			this.nRight.Maximum = Int32.MaxValue;
			this.nTop.Value = edges.Top;
			this.nLeft.Value = edges.Left;
			this.nBottom.Value = edges.Bottom;
			this.nRight.Value = edges.Right;
		}

		/// <summary>
		/// Picks the edge by comparing the sender against the four spinners; any other sender is
		/// ignored.
		/// </summary>
		private void UpdateValue(object sender) {
			if(sender == this.nTop) {
				this.edges.Top = Convert.ToInt32(this.nTop.Value);
			}
			else if(sender == this.nLeft) {
				this.edges.Left = Convert.ToInt32(this.nLeft.Value);
			}
			else if(sender == this.nBottom) {
				this.edges.Bottom = Convert.ToInt32(this.nBottom.Value);
			}
			else if(sender == this.nRight) {
				this.edges.Right = Convert.ToInt32(this.nRight.Value);
			}
		}

		private void OnValueChanged(object sender, EventArgs e) {
			UpdateValue(sender);
		}

		private void OnLeave(object sender, EventArgs e) {
			UpdateValue(sender);
		}

		public Pelmero.Windows.Forms.Docking.DockPaddingEdges Edges {
			get { return this.edges; }
		}

		protected override bool ProcessDialogKey(Keys keyData) {
			if(keyData == Keys.Escape) {
				// Only the Edges reference is replaced: the spinners keep their edited values, and
				// the object passed to Initialize keeps the edits already written into it.
				this.edges = new Pelmero.Windows.Forms.Docking.DockPaddingEdges(this.originalEdges.Top, this.originalEdges.Left, this.originalEdges.Bottom, this.originalEdges.Right);
			}

			return base.ProcessDialogKey (keyData);
		}
	}
}
