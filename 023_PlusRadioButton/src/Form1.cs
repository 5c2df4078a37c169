/*
 * Builds a demo window of nineteen PlusRadioButton controls in three group boxes, each showing
 * different styles, brushes, borders and alignments.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Pelmero.Drawing;

namespace PlusRadioButton
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		public Form1()
		{
			components = null;
			InitializeComponent();
		}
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
		private void InitializeComponent()
		{
			this.plusRadioButton1 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton2 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton3 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton4 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton5 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton6 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton7 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton8 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton9 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton10 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton11 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton12 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton13 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton14 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton15 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton16 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton17 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton18 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.plusRadioButton19 = new Pelmero.Windows.Forms.PlusRadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// plusRadioButton1
			// 
			this.plusRadioButton1.Location = new System.Drawing.Point(16, 24);
			this.plusRadioButton1.Name = "plusRadioButton1";
			this.plusRadioButton1.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton1.TabIndex = 0;
			this.plusRadioButton1.Text = "&Radio1";
			this.plusRadioButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton2
			// 
			this.plusRadioButton2.Location = new System.Drawing.Point(16, 56);
			this.plusRadioButton2.Name = "plusRadioButton2";
			this.plusRadioButton2.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton2.TabIndex = 1;
			this.plusRadioButton2.Text = "R&adio2";
			this.plusRadioButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton3
			// 
			this.plusRadioButton3.Location = new System.Drawing.Point(16, 88);
			this.plusRadioButton3.Name = "plusRadioButton3";
			this.plusRadioButton3.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton3.TabIndex = 2;
			this.plusRadioButton3.Text = "Ra&dio3";
			this.plusRadioButton3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton4
			// 
			this.plusRadioButton4.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusRadioButton4.Location = new System.Drawing.Point(24, 88);
			this.plusRadioButton4.Name = "plusRadioButton4";
			this.plusRadioButton4.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton4.TabIndex = 9;
			this.plusRadioButton4.Text = "Radio10";
			this.plusRadioButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton5
			// 
			this.plusRadioButton5.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusRadioButton5.Location = new System.Drawing.Point(24, 56);
			this.plusRadioButton5.Name = "plusRadioButton5";
			this.plusRadioButton5.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton5.TabIndex = 8;
			this.plusRadioButton5.Text = "Radio9";
			this.plusRadioButton5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton6
			// 
			this.plusRadioButton6.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusRadioButton6.Location = new System.Drawing.Point(24, 24);
			this.plusRadioButton6.Name = "plusRadioButton6";
			this.plusRadioButton6.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton6.TabIndex = 7;
			this.plusRadioButton6.Text = "Radio8";
			this.plusRadioButton6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton7
			// 
			this.plusRadioButton7.ControlStyle = Pelmero.Windows.Forms.ControlStyle.System3D;
			this.plusRadioButton7.Location = new System.Drawing.Point(24, 88);
			this.plusRadioButton7.Name = "plusRadioButton7";
			this.plusRadioButton7.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton7.TabIndex = 15;
			this.plusRadioButton7.Text = "Radio16";
			this.plusRadioButton7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton8
			// 
			this.plusRadioButton8.ControlStyle = Pelmero.Windows.Forms.ControlStyle.System3D;
			this.plusRadioButton8.Location = new System.Drawing.Point(24, 56);
			this.plusRadioButton8.Name = "plusRadioButton8";
			this.plusRadioButton8.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton8.TabIndex = 14;
			this.plusRadioButton8.Text = "Radio15";
			this.plusRadioButton8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton9
			// 
			this.plusRadioButton9.ControlStyle = Pelmero.Windows.Forms.ControlStyle.System3D;
			this.plusRadioButton9.Location = new System.Drawing.Point(24, 24);
			this.plusRadioButton9.Name = "plusRadioButton9";
			this.plusRadioButton9.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton9.TabIndex = 13;
			this.plusRadioButton9.Text = "Radio14";
			this.plusRadioButton9.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton10
			// 
			this.plusRadioButton10.BackBrush = new Pelmero.Drawing.BrushEx(BrushGradientMode.Horizontal, new Pelmero.Drawing.BrushColorList( new Color[] {
																																				  Color.Navy,
																																				  Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)))}   )
				);
			this.plusRadioButton10.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(252)), ((System.Byte)(0))));
			this.plusRadioButton10.Location = new System.Drawing.Point(16, 128);
			this.plusRadioButton10.Name = "plusRadioButton10";
			this.plusRadioButton10.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton10.TabIndex = 3;
			this.plusRadioButton10.Text = "Rad&io4";
			this.plusRadioButton10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton11
			// 
			this.plusRadioButton11.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(113)), ((System.Byte)(113))));
			this.plusRadioButton11.Border3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusRadioButton11.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(252)), ((System.Byte)(0))));
			this.plusRadioButton11.Location = new System.Drawing.Point(16, 168);
			this.plusRadioButton11.Name = "plusRadioButton11";
			this.plusRadioButton11.Padding = new Pelmero.Windows.Forms.Padding(3, 4, 3, 3);
			this.plusRadioButton11.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton11.Size = new System.Drawing.Size(104, 32);
			this.plusRadioButton11.TabIndex = 4;
			this.plusRadioButton11.Text = "Radi&o5";
			this.plusRadioButton11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton12
			// 
			this.plusRadioButton12.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(113)), ((System.Byte)(113))));
			this.plusRadioButton12.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusRadioButton12.FlatBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.plusRadioButton12.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(252)), ((System.Byte)(0))));
			this.plusRadioButton12.Location = new System.Drawing.Point(16, 208);
			this.plusRadioButton12.Name = "plusRadioButton12";
			this.plusRadioButton12.Padding = new Pelmero.Windows.Forms.Padding(3, 4, 3, 3);
			this.plusRadioButton12.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton12.Size = new System.Drawing.Size(104, 32);
			this.plusRadioButton12.TabIndex = 5;
			this.plusRadioButton12.Text = "Radio&6";
			this.plusRadioButton12.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton13
			// 
			this.plusRadioButton13.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.plusRadioButton13.CheckAlignment = System.Drawing.ContentAlignment.BottomCenter;
			this.plusRadioButton13.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusRadioButton13.Location = new System.Drawing.Point(16, 128);
			this.plusRadioButton13.Name = "plusRadioButton13";
			this.plusRadioButton13.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton13.Size = new System.Drawing.Size(104, 40);
			this.plusRadioButton13.TabIndex = 10;
			this.plusRadioButton13.Text = "Radio11";
			this.plusRadioButton13.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			// 
			// plusRadioButton14
			// 
			this.plusRadioButton14.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.plusRadioButton14.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.plusRadioButton14.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusRadioButton14.Location = new System.Drawing.Point(16, 176);
			this.plusRadioButton14.Name = "plusRadioButton14";
			this.plusRadioButton14.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton14.Size = new System.Drawing.Size(104, 40);
			this.plusRadioButton14.TabIndex = 11;
			this.plusRadioButton14.Text = "Radio12";
			this.plusRadioButton14.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton15
			// 
			this.plusRadioButton15.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.plusRadioButton15.CheckAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.plusRadioButton15.CheckSize = new System.Drawing.Size(15, 15);
			this.plusRadioButton15.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusRadioButton15.Location = new System.Drawing.Point(16, 128);
			this.plusRadioButton15.Name = "plusRadioButton15";
			this.plusRadioButton15.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton15.Size = new System.Drawing.Size(104, 40);
			this.plusRadioButton15.TabIndex = 16;
			this.plusRadioButton15.Text = "Radio17";
			this.plusRadioButton15.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// plusRadioButton16
			// 
			this.plusRadioButton16.BackBrush = new Pelmero.Drawing.BrushEx(HatchStyle.DarkUpwardDiagonal, Color.FromArgb(((System.Byte)(255)), ((System.Byte)(252)), ((System.Byte)(38))), Color.FromArgb(((System.Byte)(255)), ((System.Byte)(183)), ((System.Byte)(113))));
			this.plusRadioButton16.ControlStyle = Pelmero.Windows.Forms.ControlStyle.System3D;
			this.plusRadioButton16.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0))));
			this.plusRadioButton16.Location = new System.Drawing.Point(16, 176);
			this.plusRadioButton16.Name = "plusRadioButton16";
			this.plusRadioButton16.Padding = new Pelmero.Windows.Forms.Padding(1, 4, 1, 1);
			this.plusRadioButton16.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton16.Size = new System.Drawing.Size(104, 40);
			this.plusRadioButton16.TabIndex = 17;
			this.plusRadioButton16.Text = "Radio18";
			this.plusRadioButton16.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton17
			// 
			this.plusRadioButton17.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusRadioButton17.FlatBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.plusRadioButton17.Location = new System.Drawing.Point(16, 248);
			this.plusRadioButton17.Name = "plusRadioButton17";
			this.plusRadioButton17.Padding = new Pelmero.Windows.Forms.Padding(1, 3, 1, 1);
			this.plusRadioButton17.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton17.TabIndex = 6;
			this.plusRadioButton17.Text = "Radio7";
			this.plusRadioButton17.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton18
			// 
			this.plusRadioButton18.Border3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusRadioButton18.Location = new System.Drawing.Point(16, 240);
			this.plusRadioButton18.Name = "plusRadioButton18";
			this.plusRadioButton18.Padding = new Pelmero.Windows.Forms.Padding(1, 3, 1, 1);
			this.plusRadioButton18.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton18.TabIndex = 12;
			this.plusRadioButton18.Text = "Radio13";
			this.plusRadioButton18.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusRadioButton19
			// 
			this.plusRadioButton19.Border3DStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.plusRadioButton19.ImageAlignment = System.Drawing.ContentAlignment.TopRight;
			this.plusRadioButton19.Location = new System.Drawing.Point(16, 224);
			this.plusRadioButton19.Name = "plusRadioButton19";
			this.plusRadioButton19.Padding = new Pelmero.Windows.Forms.Padding(1, 3, 1, 1);
			this.plusRadioButton19.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusRadioButton19.Size = new System.Drawing.Size(104, 40);
			this.plusRadioButton19.TabIndex = 18;
			this.plusRadioButton19.Text = "Radio19";
			this.plusRadioButton19.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.plusRadioButton11,
																					this.plusRadioButton12,
																					this.plusRadioButton17,
																					this.plusRadioButton10,
																					this.plusRadioButton1,
																					this.plusRadioButton2,
																					this.plusRadioButton3});
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(136, 288);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.plusRadioButton13,
																					this.plusRadioButton14,
																					this.plusRadioButton18,
																					this.plusRadioButton4,
																					this.plusRadioButton5,
																					this.plusRadioButton6});
			this.groupBox2.Location = new System.Drawing.Point(152, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(168, 288);
			this.groupBox2.TabIndex = 20;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "groupBox2";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.plusRadioButton8,
																					this.plusRadioButton9,
																					this.plusRadioButton15,
																					this.plusRadioButton16,
																					this.plusRadioButton19,
																					this.plusRadioButton7});
			this.groupBox3.Location = new System.Drawing.Point(328, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(152, 288);
			this.groupBox3.TabIndex = 21;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "groupBox3";
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(400, 304);
			this.button1.Name = "button1";
			this.button1.TabIndex = 22;
			this.button1.Text = "Exit";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(488, 334);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.button1,
																		  this.groupBox3,
																		  this.groupBox2,
																		  this.groupBox1});
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PlusCheckBoxDemo";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Puts keyboard focus on the first radio button once the form loads.
			this.plusRadioButton1.Focus();
		}

		/// <summary>
		/// Exit is also the form's CancelButton, so pressing Escape closes the form too.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
