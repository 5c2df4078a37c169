/*
 * Shows a form with six date pickers in different colour styles on one tab, a description text box
 * on a second tab, and an Exit button. Main runs the form, InitializeComponent builds the
 * controls, and Load hooks the description box's focus handling. Exit closes the form on a click
 * or on Escape.
 */
using System; 
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel; 
using System.Resources;


 
namespace Pelmero.PlusSuite.Samples
{
	/// <summary>
	/// Demo form for the PlusDatePicker control.
	/// </summary>
	public class PlusDatePickerDemo : System.Windows.Forms.Form
	{

		public TabControl tabDemo;
		public TabPage tabDemo1;
		public TabPage tabDescription; 
		public TextBox tbDescription;
		private System.ComponentModel.IContainer components; 
		public System.Windows.Forms.Button button;
		private Pelmero.Windows.Forms.PlusDatePicker plusDatePicker6;
		private Pelmero.Windows.Forms.PlusDatePicker plusDatePicker5;
		private Pelmero.Windows.Forms.PlusDatePicker plusDatePicker4;
		private Pelmero.Windows.Forms.PlusDatePicker plusDatePicker3;
		private Pelmero.Windows.Forms.PlusDatePicker plusDatePicker2;
		private Pelmero.Windows.Forms.PlusDatePicker plusDatePicker1;

		public PlusDatePickerDemo()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlusDatePickerDemo));
			this.tabDescription = new System.Windows.Forms.TabPage();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.tabDemo1 = new System.Windows.Forms.TabPage();
			this.plusDatePicker6 = new Pelmero.Windows.Forms.PlusDatePicker();
			this.plusDatePicker5 = new Pelmero.Windows.Forms.PlusDatePicker();
			this.plusDatePicker4 = new Pelmero.Windows.Forms.PlusDatePicker();
			this.plusDatePicker3 = new Pelmero.Windows.Forms.PlusDatePicker();
			this.plusDatePicker2 = new Pelmero.Windows.Forms.PlusDatePicker();
			this.plusDatePicker1 = new Pelmero.Windows.Forms.PlusDatePicker();
			this.tabDemo = new System.Windows.Forms.TabControl();
			this.button = new System.Windows.Forms.Button();
			this.tabDescription.SuspendLayout();
			this.tabDemo1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker1)).BeginInit();
			this.tabDemo.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabDescription
			// 
			this.tabDescription.Controls.Add(this.tbDescription);
			this.tabDescription.Location = new System.Drawing.Point(4, 22);
			this.tabDescription.Name = "tabDescription";
			this.tabDescription.Size = new System.Drawing.Size(669, 407);
			this.tabDescription.TabIndex = 2;
			this.tabDescription.Text = "Description";
			// 
			// tbDescription
			// 
			this.tbDescription.AutoSize = false;
			this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbDescription.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbDescription.Location = new System.Drawing.Point(0, 0);
			this.tbDescription.Multiline = true;
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbDescription.Size = new System.Drawing.Size(669, 407);
			this.tbDescription.TabIndex = 0;
			this.tbDescription.Text = "This code sample demonstrates the usage of the PlusDatePicker control.";
			// 
			// tabDemo1
			// 
			this.tabDemo1.Controls.Add(this.plusDatePicker6);
			this.tabDemo1.Controls.Add(this.plusDatePicker5);
			this.tabDemo1.Controls.Add(this.plusDatePicker4);
			this.tabDemo1.Controls.Add(this.plusDatePicker3);
			this.tabDemo1.Controls.Add(this.plusDatePicker2);
			this.tabDemo1.Controls.Add(this.plusDatePicker1);
			this.tabDemo1.Location = new System.Drawing.Point(4, 22);
			this.tabDemo1.Name = "tabDemo1";
			this.tabDemo1.Size = new System.Drawing.Size(669, 407);
			this.tabDemo1.TabIndex = 0;
			this.tabDemo1.Text = "Demo1";
			// 
			// plusDatePicker6
			// 
			this.plusDatePicker6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(92)), ((System.Byte)(167)), ((System.Byte)(238)));
			this.plusDatePicker6.CurrentDate = new System.DateTime(2004, 2, 17, 0, 0, 0, 0);
			this.plusDatePicker6.DatePickerStyle = Pelmero.Windows.Forms.DatePickerStyle.TrueBlue;
			this.plusDatePicker6.ForeColor = System.Drawing.Color.DarkBlue;
			this.plusDatePicker6.Location = new System.Drawing.Point(488, 224);
			this.plusDatePicker6.Name = "plusDatePicker6";
			this.plusDatePicker6.OtherMonthBackColor = System.Drawing.Color.FromArgb(((System.Byte)(92)), ((System.Byte)(167)), ((System.Byte)(238)));
			this.plusDatePicker6.OtherMonthForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.plusDatePicker6.SelectionForeColor = System.Drawing.SystemColors.ControlDark;
			this.plusDatePicker6.Size = new System.Drawing.Size(150, 160);
			this.plusDatePicker6.TabIndex = 5;
			// 
			// plusDatePicker5
			// 
			this.plusDatePicker5.BackColor = System.Drawing.SystemColors.Control;
			this.plusDatePicker5.CurrentDate = new System.DateTime(2004, 2, 17, 0, 0, 0, 0);
			this.plusDatePicker5.DatePickerStyle = Pelmero.Windows.Forms.DatePickerStyle.Silver;
			this.plusDatePicker5.Location = new System.Drawing.Point(256, 224);
			this.plusDatePicker5.Name = "plusDatePicker5";
			this.plusDatePicker5.OtherMonthBackColor = System.Drawing.SystemColors.Control;
			this.plusDatePicker5.SelectionForeColor = System.Drawing.SystemColors.ControlDark;
			this.plusDatePicker5.Size = new System.Drawing.Size(150, 160);
			this.plusDatePicker5.TabIndex = 4;
			// 
			// plusDatePicker4
			// 
			this.plusDatePicker4.BackColor = System.Drawing.Color.Transparent;
			this.plusDatePicker4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plusDatePicker4.BackgroundImage")));
			this.plusDatePicker4.CurrentDate = new System.DateTime(2004, 2, 17, 0, 0, 0, 0);
			this.plusDatePicker4.DatePickerStyle = Pelmero.Windows.Forms.DatePickerStyle.TrueBlue;
			this.plusDatePicker4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusDatePicker4.Location = new System.Drawing.Point(24, 224);
			this.plusDatePicker4.Name = "plusDatePicker4";
			this.plusDatePicker4.OtherMonthBackColor = System.Drawing.Color.Transparent;
			this.plusDatePicker4.OtherMonthForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.plusDatePicker4.SelectionForeColor = System.Drawing.SystemColors.ControlDark;
			this.plusDatePicker4.Size = new System.Drawing.Size(150, 160);
			this.plusDatePicker4.TabIndex = 3;
			// 
			// plusDatePicker3
			// 
			this.plusDatePicker3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.plusDatePicker3.CurrentDate = new System.DateTime(2004, 2, 17, 0, 0, 0, 0);
			this.plusDatePicker3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(252)), ((System.Byte)(0)));
			this.plusDatePicker3.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.plusDatePicker3.HeaderForeColor = System.Drawing.Color.FromArgb(((System.Byte)(113)), ((System.Byte)(113)), ((System.Byte)(255)));
			this.plusDatePicker3.Location = new System.Drawing.Point(488, 16);
			this.plusDatePicker3.Name = "plusDatePicker3";
			this.plusDatePicker3.OtherMonthBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.plusDatePicker3.SelectionForeColor = System.Drawing.SystemColors.ControlDark;
			this.plusDatePicker3.Size = new System.Drawing.Size(150, 160);
			this.plusDatePicker3.TabIndex = 2;
			// 
			// plusDatePicker2
			// 
			this.plusDatePicker2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.plusDatePicker2.CurrentDate = new System.DateTime(2004, 2, 17, 0, 0, 0, 0);
			this.plusDatePicker2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.plusDatePicker2.HeaderForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.plusDatePicker2.Location = new System.Drawing.Point(256, 16);
			this.plusDatePicker2.Name = "plusDatePicker2";
			this.plusDatePicker2.OtherMonthBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.plusDatePicker2.SelectionForeColor = System.Drawing.SystemColors.ControlDark;
			this.plusDatePicker2.Size = new System.Drawing.Size(150, 160);
			this.plusDatePicker2.TabIndex = 1;
			// 
			// plusDatePicker1
			// 
			this.plusDatePicker1.CurrentDate = new System.DateTime(2004, 2, 17, 0, 0, 0, 0);
			this.plusDatePicker1.Location = new System.Drawing.Point(24, 16);
			this.plusDatePicker1.Name = "plusDatePicker1";
			this.plusDatePicker1.SelectionForeColor = System.Drawing.SystemColors.ControlDark;
			this.plusDatePicker1.Size = new System.Drawing.Size(150, 160);
			this.plusDatePicker1.TabIndex = 0;
			// 
			// tabDemo
			// 
			this.tabDemo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tabDemo.Controls.Add(this.tabDemo1);
			this.tabDemo.Controls.Add(this.tabDescription);
			this.tabDemo.Location = new System.Drawing.Point(7, 6);
			this.tabDemo.Name = "tabDemo";
			this.tabDemo.SelectedIndex = 0;
			this.tabDemo.Size = new System.Drawing.Size(677, 433);
			this.tabDemo.TabIndex = 0;
			// 
			// button
			// 
			this.button.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button.CausesValidation = false;
			this.button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button.Location = new System.Drawing.Point(604, 443);
			this.button.Name = "button";
			this.button.Size = new System.Drawing.Size(75, 21);
			this.button.TabIndex = 1;
			this.button.Text = "Exit";
			this.button.Click += new System.EventHandler(this.button_Click);
			// 
			// PlusDatePickerDemo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button;
			this.ClientSize = new System.Drawing.Size(692, 470);
			this.Controls.Add(this.button);
			this.Controls.Add(this.tabDemo);
			this.Name = "PlusDatePickerDemo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PlusDatePicker Demo";
			this.Load += new System.EventHandler(this.PlusDatePickerDemo_Load);
			this.tabDescription.ResumeLayout(false);
			this.tabDemo1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plusDatePicker1)).EndInit();
			this.tabDemo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Blocks in the message loop until this form closes, which ends the application.
			Application.Run(new PlusDatePickerDemo());
		}

		private void button_Click(object sender, System.EventArgs e)
		{
			// Escape also reaches this handler, because the form's CancelButton is this button.
			this.Close();
		}

		private void PlusDatePickerDemo_Load(object sender, System.EventArgs e)
		{
			// Each time the description box gains focus, the handler below moves focus to the Exit
			// button, so the box never keeps keyboard focus.
			tbDescription.GotFocus += new EventHandler(tbDescription_GotFocus);
		}
 
		private void tbDescription_GotFocus(object sender, System.EventArgs e)
		{
			// Select makes the button the form's active control, and Focus gives it keyboard
			// focus.
			button.Select();
			button.Focus();
		}
	}
}
