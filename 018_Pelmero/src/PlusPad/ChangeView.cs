/*
 * Shows four radio buttons that choose among the Edit, Raw, Validation and Formated views. A
 * user's choice raises ViewChanged with the matching View value. UpdateRadio lets the host set the
 * selection without raising that event. The radio handlers are attached in OnLoad, so selection
 * changes made before the control loads notify no one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Security;
using System.Runtime.CompilerServices;

namespace Pelmero.PlusPad
{
	/// <summary>
	/// Summary description for ChangeView.
	/// </summary>
	public class ChangeView : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbFormated;
		private System.Windows.Forms.RadioButton rbValidation;
		private System.Windows.Forms.RadioButton rbRaw;
		private System.Windows.Forms.RadioButton rbEdit;
		public System.Windows.Forms.Button butSaveHtml;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public ChangeView()
		{

			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.butSaveHtml = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbFormated = new System.Windows.Forms.RadioButton();
			this.rbValidation = new System.Windows.Forms.RadioButton();
			this.rbRaw = new System.Windows.Forms.RadioButton();
			this.rbEdit = new System.Windows.Forms.RadioButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.butSaveHtml);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(175, 408);
			this.panel1.TabIndex = 0;
			// 
			// butSaveHtml
			// 
			this.butSaveHtml.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSaveHtml.Location = new System.Drawing.Point(64, 160);
			this.butSaveHtml.Name = "butSaveHtml";
			this.butSaveHtml.Size = new System.Drawing.Size(88, 24);
			this.butSaveHtml.TabIndex = 1;
			this.butSaveHtml.Text = "Save Html...";
			this.toolTip1.SetToolTip(this.butSaveHtml, "Save the Formated XML as web page");
			this.butSaveHtml.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbFormated);
			this.groupBox1.Controls.Add(this.rbValidation);
			this.groupBox1.Controls.Add(this.rbRaw);
			this.groupBox1.Controls.Add(this.rbEdit);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBox1.Location = new System.Drawing.Point(16, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(136, 136);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Choose View";
			// 
			// rbFormated
			// 
			this.rbFormated.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.rbFormated.Location = new System.Drawing.Point(16, 96);
			this.rbFormated.Name = "rbFormated";
			this.rbFormated.Size = new System.Drawing.Size(112, 24);
			this.rbFormated.TabIndex = 4;
			this.rbFormated.Text = "Formated";
			this.toolTip1.SetToolTip(this.rbFormated, "Switch To Formated XML Mode");
			// 
			// rbValidation
			// 
			this.rbValidation.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.rbValidation.Location = new System.Drawing.Point(16, 72);
			this.rbValidation.Name = "rbValidation";
			this.rbValidation.Size = new System.Drawing.Size(112, 24);
			this.rbValidation.TabIndex = 3;
			this.rbValidation.Text = "Validation";
			this.toolTip1.SetToolTip(this.rbValidation, "Switch to Validation Mode");
			// 
			// rbRaw
			// 
			this.rbRaw.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.rbRaw.Location = new System.Drawing.Point(16, 48);
			this.rbRaw.Name = "rbRaw";
			this.rbRaw.Size = new System.Drawing.Size(112, 24);
			this.rbRaw.TabIndex = 2;
			this.rbRaw.Text = "Raw XML";
			this.toolTip1.SetToolTip(this.rbRaw, "Switch to Raw Xml View Mode");
			// 
			// rbEdit
			// 
			this.rbEdit.Checked = true;
			this.rbEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.rbEdit.Location = new System.Drawing.Point(16, 24);
			this.rbEdit.Name = "rbEdit";
			this.rbEdit.Size = new System.Drawing.Size(112, 24);
			this.rbEdit.TabIndex = 1;
			this.rbEdit.TabStop = true;
			this.rbEdit.Text = "Edit Data";
			this.toolTip1.SetToolTip(this.rbEdit, "Switch to edit data mode");
			// 
			// ChangeView
			// 
			this.Controls.Add(this.panel1);
			this.Name = "ChangeView";
			this.Size = new System.Drawing.Size(175, 408);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Backing delegate for ViewChanged; the synchronized accessors lock the instance while
		/// combining or removing handlers.
		/// </summary>
		private ChangeViewEventHandler l;
		/// <summary>
		/// While true, CheckedChanged returns at once, so a selection set by code is not reported
		/// back to listeners.
		/// </summary>
		private bool noEvent = false;
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);

			// Attached here rather than in the constructor, so the initial rbEdit.Checked = true
			// set in InitializeComponent raises no event.
			rbFormated.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			rbValidation.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			rbRaw.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			rbEdit.CheckedChanged += new System.EventHandler(this.CheckedChanged);
		}
		public event ChangeViewEventHandler ViewChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{l += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{l -= value;}
		}
		public void UpdateRadio(View v)
		{
			// Set before changing Checked because switching a radio button raises CheckedChanged
			// on the buttons involved.
			noEvent = true;

			// A View value matching no case leaves the current selection unchanged.
			switch (v)
			{
				case View.Edit:
					rbEdit.Checked = true;
					break;
				case View.Formated:
					rbFormated.Checked = true;
					break;
				case View.Raw:
					rbRaw.Checked = true;
					break;
				case View.Validation:
					rbValidation.Checked = true;
					break;
			}
			
			noEvent = false;
		}
		private void CheckedChanged(object sender, System.EventArgs e)
		{
			if(noEvent)
				return;

			if(null != l)
			{
				// The handler ignores the sender and reports whichever button is checked, testing
				// them in the order Edit, Formated, Raw, Validation.
				if(rbEdit.Checked)
					l(this, new ChangeViewEventArgs(View.Edit));
				else if(rbFormated.Checked)
					l(this, new ChangeViewEventArgs(View.Formated));
				else if(rbRaw.Checked)
					l(this, new ChangeViewEventArgs(View.Raw));
				else if(rbValidation.Checked)
					l(this, new ChangeViewEventArgs(View.Validation));
			}

		}
	}
}
