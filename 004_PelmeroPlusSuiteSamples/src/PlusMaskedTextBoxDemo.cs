// PlusMaskedTextBoxDemo.cs
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms;

namespace Pelmero.PlusSuite.Samples
{
	/// <summary>
	/// Shows a form of PlusMaskedTextBox controls that pair masks (phone, date, IP address, zip
	/// code, SSN, digits, letters, capitals, letters and digits) with different border, color and
	/// alignment settings, on a tab beside a read-only style description tab. The constructor
	/// builds every control through InitializeComponent, Main runs the form as the application's
	/// main window, and the Exit button or the Escape key closes it.
	/// </summary>
	public class PlusMaskedTextBoxDemo : System.Windows.Forms.Form
	{	
		private System.Windows.Forms.TabPage tabDescription;
		private System.Windows.Forms.TextBox tbDescription;
		private System.Windows.Forms.TabPage tabDemo1;
		private System.Windows.Forms.Label label9;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox19;
		private System.Windows.Forms.Label label8;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox18;
		private System.Windows.Forms.Label label7;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox17;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox9;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox10;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox11;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox12;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox13;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox14;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox15;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox16;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox8;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox7;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox6;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox5;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox4;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox3;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox2;
		private Pelmero.Windows.Forms.PlusMaskedTextBox plusMaskedTextBox1;
		private System.Windows.Forms.TabControl tabDemo;
		private System.Windows.Forms.Button button;

		public PlusMaskedTextBoxDemo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Layout is suspended on each container before properties are set and resumed at the end,
		/// so layout runs once instead of after every change. In each masked box, Text repeats the
		/// mask with underscores for the input positions and MaxLength equals the mask length; for
		/// example, "(###)-###-####" gives 14.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabDescription = new System.Windows.Forms.TabPage();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.tabDemo1 = new System.Windows.Forms.TabPage();
			this.label9 = new System.Windows.Forms.Label();
			this.plusMaskedTextBox19 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.plusMaskedTextBox18 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.plusMaskedTextBox17 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.plusMaskedTextBox9 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox10 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox11 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox12 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox13 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox14 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox15 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox16 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox8 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox7 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox6 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox5 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox4 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox3 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox2 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.plusMaskedTextBox1 = new Pelmero.Windows.Forms.PlusMaskedTextBox();
			this.tabDemo = new System.Windows.Forms.TabControl();
			this.button = new System.Windows.Forms.Button();
			this.tabDescription.SuspendLayout();
			this.tabDemo1.SuspendLayout();
			this.tabDemo.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabDescription
			// 
			this.tabDescription.Controls.Add(this.tbDescription);
			this.tabDescription.Location = new System.Drawing.Point(4, 22);
			this.tabDescription.Name = "tabDescription";
			this.tabDescription.Size = new System.Drawing.Size(669, 403);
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
			this.tbDescription.Size = new System.Drawing.Size(669, 403);
			this.tbDescription.TabIndex = 0;
			this.tbDescription.Text = "This sample code demonstrates the usage of the PlusMaskedTextBox control.";
			// 
			// tabDemo1
			// 
			this.tabDemo1.Controls.Add(this.label9);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox19);
			this.tabDemo1.Controls.Add(this.label8);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox18);
			this.tabDemo1.Controls.Add(this.label7);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox17);
			this.tabDemo1.Controls.Add(this.label6);
			this.tabDemo1.Controls.Add(this.label5);
			this.tabDemo1.Controls.Add(this.label4);
			this.tabDemo1.Controls.Add(this.label3);
			this.tabDemo1.Controls.Add(this.label2);
			this.tabDemo1.Controls.Add(this.label1);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox9);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox10);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox11);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox12);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox13);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox14);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox15);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox16);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox8);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox7);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox6);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox5);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox4);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox3);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox2);
			this.tabDemo1.Controls.Add(this.plusMaskedTextBox1);
			this.tabDemo1.Location = new System.Drawing.Point(4, 22);
			this.tabDemo1.Name = "tabDemo1";
			this.tabDemo1.Size = new System.Drawing.Size(669, 403);
			this.tabDemo1.TabIndex = 0;
			this.tabDemo1.Text = "Demo1";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 320);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(152, 24);
			this.label9.TabIndex = 27;
			this.label9.Text = "Letters and Digits";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusMaskedTextBox19
			// 
			this.plusMaskedTextBox19.BackColor = System.Drawing.SystemColors.Info;
			this.plusMaskedTextBox19.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(252)), ((System.Byte)(255)));
			this.plusMaskedTextBox19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox19.EnableExtendedBehavior = true;
			this.plusMaskedTextBox19.Location = new System.Drawing.Point(168, 320);
			this.plusMaskedTextBox19.Mask = "&&&&&&&&&&&&&&&&";
			this.plusMaskedTextBox19.MaxLength = 16;
			this.plusMaskedTextBox19.Name = "plusMaskedTextBox19";
			this.plusMaskedTextBox19.Size = new System.Drawing.Size(288, 20);
			this.plusMaskedTextBox19.TabIndex = 18;
			this.plusMaskedTextBox19.Text = "________________";
			this.plusMaskedTextBox19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.plusMaskedTextBox19.UseXPTheme = false;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 288);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(152, 24);
			this.label8.TabIndex = 25;
			this.label8.Text = "Capitals";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusMaskedTextBox18
			// 
			this.plusMaskedTextBox18.BackColor = System.Drawing.Color.LightCyan;
			this.plusMaskedTextBox18.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.plusMaskedTextBox18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox18.EnableExtendedBehavior = true;
			this.plusMaskedTextBox18.Location = new System.Drawing.Point(168, 288);
			this.plusMaskedTextBox18.Mask = "^^^^^-^^^^^-^^^^^-^^^^^";
			this.plusMaskedTextBox18.MaxLength = 23;
			this.plusMaskedTextBox18.Name = "plusMaskedTextBox18";
			this.plusMaskedTextBox18.Size = new System.Drawing.Size(288, 20);
			this.plusMaskedTextBox18.TabIndex = 17;
			this.plusMaskedTextBox18.Text = "_____-_____-_____-_____";
			this.plusMaskedTextBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.plusMaskedTextBox18.UseXPTheme = false;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 256);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(152, 24);
			this.label7.TabIndex = 23;
			this.label7.Text = "Only Letters";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusMaskedTextBox17
			// 
			this.plusMaskedTextBox17.BackColor = System.Drawing.Color.AntiqueWhite;
			this.plusMaskedTextBox17.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(113)), ((System.Byte)(113)), ((System.Byte)(255)));
			this.plusMaskedTextBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox17.EnableExtendedBehavior = true;
			this.plusMaskedTextBox17.Location = new System.Drawing.Point(168, 256);
			this.plusMaskedTextBox17.Mask = "@@@@-@@@@-@@@@-@@@@";
			this.plusMaskedTextBox17.MaxLength = 19;
			this.plusMaskedTextBox17.Name = "plusMaskedTextBox17";
			this.plusMaskedTextBox17.Size = new System.Drawing.Size(288, 20);
			this.plusMaskedTextBox17.TabIndex = 16;
			this.plusMaskedTextBox17.Text = "____-____-____-____";
			this.plusMaskedTextBox17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.plusMaskedTextBox17.UseXPTheme = false;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 224);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(152, 24);
			this.label6.TabIndex = 21;
			this.label6.Text = "Only Digits";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 184);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 24);
			this.label5.TabIndex = 20;
			this.label5.Text = "SSN";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 24);
			this.label4.TabIndex = 19;
			this.label4.Text = "Zip code";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(152, 24);
			this.label3.TabIndex = 18;
			this.label3.Text = "IP Address:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 24);
			this.label2.TabIndex = 17;
			this.label2.Text = "Date:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 24);
			this.label1.TabIndex = 16;
			this.label1.Text = "Phone number:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// plusMaskedTextBox9
			// 
			this.plusMaskedTextBox9.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.plusMaskedTextBox9.EnableExtendedBehavior = true;
			this.plusMaskedTextBox9.Location = new System.Drawing.Point(480, 160);
			this.plusMaskedTextBox9.Mask = "#####-####";
			this.plusMaskedTextBox9.MaxLength = 10;
			this.plusMaskedTextBox9.Name = "plusMaskedTextBox9";
			this.plusMaskedTextBox9.PredefinedMask = Pelmero.Windows.Forms.TextMasks.ZipCode;
			this.plusMaskedTextBox9.Size = new System.Drawing.Size(136, 13);
			this.plusMaskedTextBox9.TabIndex = 11;
			this.plusMaskedTextBox9.Text = "_____-____";
			this.plusMaskedTextBox9.UseXPTheme = false;
			// 
			// plusMaskedTextBox10
			// 
			this.plusMaskedTextBox10.Border3DHot = System.Windows.Forms.Border3DStyle.Bump;
			this.plusMaskedTextBox10.Border3DNormal = System.Windows.Forms.Border3DStyle.Etched;
			this.plusMaskedTextBox10.EnableExtendedBehavior = true;
			this.plusMaskedTextBox10.Location = new System.Drawing.Point(168, 184);
			this.plusMaskedTextBox10.Mask = "###-##-####";
			this.plusMaskedTextBox10.MaxLength = 11;
			this.plusMaskedTextBox10.Name = "plusMaskedTextBox10";
			this.plusMaskedTextBox10.PredefinedMask = Pelmero.Windows.Forms.TextMasks.SSN;
			this.plusMaskedTextBox10.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox10.TabIndex = 12;
			this.plusMaskedTextBox10.Text = "___-__-____";
			this.plusMaskedTextBox10.UseXPTheme = false;
			// 
			// plusMaskedTextBox11
			// 
			this.plusMaskedTextBox11.Border3DNormal = System.Windows.Forms.Border3DStyle.Flat;
			this.plusMaskedTextBox11.EnableExtendedBehavior = true;
			this.plusMaskedTextBox11.Location = new System.Drawing.Point(320, 144);
			this.plusMaskedTextBox11.Mask = "#####-####";
			this.plusMaskedTextBox11.MaxLength = 10;
			this.plusMaskedTextBox11.Name = "plusMaskedTextBox11";
			this.plusMaskedTextBox11.PredefinedMask = Pelmero.Windows.Forms.TextMasks.ZipCode;
			this.plusMaskedTextBox11.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox11.TabIndex = 10;
			this.plusMaskedTextBox11.Text = "_____-____";
			this.plusMaskedTextBox11.UseXPTheme = false;
			// 
			// plusMaskedTextBox12
			// 
			this.plusMaskedTextBox12.EnableExtendedBehavior = true;
			this.plusMaskedTextBox12.Location = new System.Drawing.Point(472, 104);
			this.plusMaskedTextBox12.Mask = "###.###.###.###";
			this.plusMaskedTextBox12.MaxLength = 15;
			this.plusMaskedTextBox12.Name = "plusMaskedTextBox12";
			this.plusMaskedTextBox12.PredefinedMask = Pelmero.Windows.Forms.TextMasks.IPAddress;
			this.plusMaskedTextBox12.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox12.TabIndex = 8;
			this.plusMaskedTextBox12.Text = "___.___.___.___";
			this.plusMaskedTextBox12.UseXPTheme = false;
			// 
			// plusMaskedTextBox13
			// 
			this.plusMaskedTextBox13.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.plusMaskedTextBox13.EnableExtendedBehavior = true;
			this.plusMaskedTextBox13.Location = new System.Drawing.Point(320, 192);
			this.plusMaskedTextBox13.Mask = "###-##-####";
			this.plusMaskedTextBox13.MaxLength = 11;
			this.plusMaskedTextBox13.Name = "plusMaskedTextBox13";
			this.plusMaskedTextBox13.PredefinedMask = Pelmero.Windows.Forms.TextMasks.SSN;
			this.plusMaskedTextBox13.Size = new System.Drawing.Size(136, 13);
			this.plusMaskedTextBox13.TabIndex = 13;
			this.plusMaskedTextBox13.Text = "___-__-____";
			this.plusMaskedTextBox13.UseXPTheme = false;
			// 
			// plusMaskedTextBox14
			// 
			this.plusMaskedTextBox14.Border3DNormal = System.Windows.Forms.Border3DStyle.Etched;
			this.plusMaskedTextBox14.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.plusMaskedTextBox14.EnableExtendedBehavior = true;
			this.plusMaskedTextBox14.Location = new System.Drawing.Point(472, 24);
			this.plusMaskedTextBox14.Mask = "(###)-###-####";
			this.plusMaskedTextBox14.MaxLength = 14;
			this.plusMaskedTextBox14.Name = "plusMaskedTextBox14";
			this.plusMaskedTextBox14.PredefinedMask = Pelmero.Windows.Forms.TextMasks.Phone;
			this.plusMaskedTextBox14.Size = new System.Drawing.Size(136, 13);
			this.plusMaskedTextBox14.TabIndex = 2;
			this.plusMaskedTextBox14.Text = "(___)-___-____";
			this.plusMaskedTextBox14.UseXPTheme = false;
			// 
			// plusMaskedTextBox15
			// 
			this.plusMaskedTextBox15.BackColor = System.Drawing.Color.Thistle;
			this.plusMaskedTextBox15.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.plusMaskedTextBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox15.EnableExtendedBehavior = true;
			this.plusMaskedTextBox15.Location = new System.Drawing.Point(168, 224);
			this.plusMaskedTextBox15.Mask = "#####-#####-#####-#####";
			this.plusMaskedTextBox15.MaxLength = 23;
			this.plusMaskedTextBox15.Name = "plusMaskedTextBox15";
			this.plusMaskedTextBox15.Size = new System.Drawing.Size(288, 20);
			this.plusMaskedTextBox15.TabIndex = 15;
			this.plusMaskedTextBox15.Text = "_____-_____-_____-_____";
			this.plusMaskedTextBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.plusMaskedTextBox15.UseXPTheme = false;
			// 
			// plusMaskedTextBox16
			// 
			this.plusMaskedTextBox16.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusMaskedTextBox16.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.plusMaskedTextBox16.BorderColorNormal = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(255)), ((System.Byte)(38)));
			this.plusMaskedTextBox16.EnableExtendedBehavior = true;
			this.plusMaskedTextBox16.Location = new System.Drawing.Point(168, 104);
			this.plusMaskedTextBox16.Mask = "###.###.###.###";
			this.plusMaskedTextBox16.MaxLength = 15;
			this.plusMaskedTextBox16.Name = "plusMaskedTextBox16";
			this.plusMaskedTextBox16.PredefinedMask = Pelmero.Windows.Forms.TextMasks.IPAddress;
			this.plusMaskedTextBox16.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox16.TabIndex = 6;
			this.plusMaskedTextBox16.Text = "___.___.___.___";
			this.plusMaskedTextBox16.UseXPTheme = false;
			// 
			// plusMaskedTextBox8
			// 
			this.plusMaskedTextBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox8.EnableExtendedBehavior = true;
			this.plusMaskedTextBox8.Location = new System.Drawing.Point(472, 184);
			this.plusMaskedTextBox8.Mask = "###-##-####";
			this.plusMaskedTextBox8.MaxLength = 11;
			this.plusMaskedTextBox8.Name = "plusMaskedTextBox8";
			this.plusMaskedTextBox8.PredefinedMask = Pelmero.Windows.Forms.TextMasks.SSN;
			this.plusMaskedTextBox8.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox8.TabIndex = 14;
			this.plusMaskedTextBox8.Text = "___-__-____";
			this.plusMaskedTextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.plusMaskedTextBox8.UseXPTheme = false;
			// 
			// plusMaskedTextBox7
			// 
			this.plusMaskedTextBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox7.EnableExtendedBehavior = true;
			this.plusMaskedTextBox7.Location = new System.Drawing.Point(168, 144);
			this.plusMaskedTextBox7.Mask = "#####-####";
			this.plusMaskedTextBox7.MaxLength = 10;
			this.plusMaskedTextBox7.Name = "plusMaskedTextBox7";
			this.plusMaskedTextBox7.PredefinedMask = Pelmero.Windows.Forms.TextMasks.ZipCode;
			this.plusMaskedTextBox7.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox7.TabIndex = 9;
			this.plusMaskedTextBox7.Text = "_____-____";
			this.plusMaskedTextBox7.UseXPTheme = false;
			// 
			// plusMaskedTextBox6
			// 
			this.plusMaskedTextBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox6.EnableExtendedBehavior = true;
			this.plusMaskedTextBox6.Location = new System.Drawing.Point(320, 64);
			this.plusMaskedTextBox6.Mask = "##/##/####";
			this.plusMaskedTextBox6.MaxLength = 10;
			this.plusMaskedTextBox6.Name = "plusMaskedTextBox6";
			this.plusMaskedTextBox6.PredefinedMask = Pelmero.Windows.Forms.TextMasks.Date;
			this.plusMaskedTextBox6.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox6.TabIndex = 4;
			this.plusMaskedTextBox6.Text = "__/__/____";
			this.plusMaskedTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.plusMaskedTextBox6.UseXPTheme = false;
			// 
			// plusMaskedTextBox5
			// 
			this.plusMaskedTextBox5.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.plusMaskedTextBox5.BorderColorNormal = System.Drawing.SystemColors.Window;
			this.plusMaskedTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox5.EnableExtendedBehavior = true;
			this.plusMaskedTextBox5.Location = new System.Drawing.Point(472, 64);
			this.plusMaskedTextBox5.Mask = "##/##/####";
			this.plusMaskedTextBox5.MaxLength = 10;
			this.plusMaskedTextBox5.Name = "plusMaskedTextBox5";
			this.plusMaskedTextBox5.PredefinedMask = Pelmero.Windows.Forms.TextMasks.Date;
			this.plusMaskedTextBox5.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox5.TabIndex = 5;
			this.plusMaskedTextBox5.Text = "__/__/____";
			this.plusMaskedTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.plusMaskedTextBox5.UseXPTheme = false;
			// 
			// plusMaskedTextBox4
			// 
			this.plusMaskedTextBox4.Border3DNormal = System.Windows.Forms.Border3DStyle.Raised;
			this.plusMaskedTextBox4.EnableExtendedBehavior = true;
			this.plusMaskedTextBox4.Location = new System.Drawing.Point(168, 64);
			this.plusMaskedTextBox4.Mask = "##/##/####";
			this.plusMaskedTextBox4.MaxLength = 10;
			this.plusMaskedTextBox4.Name = "plusMaskedTextBox4";
			this.plusMaskedTextBox4.PredefinedMask = Pelmero.Windows.Forms.TextMasks.Date;
			this.plusMaskedTextBox4.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox4.TabIndex = 3;
			this.plusMaskedTextBox4.Text = "__/__/____";
			this.plusMaskedTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.plusMaskedTextBox4.UseXPTheme = false;
			// 
			// plusMaskedTextBox3
			// 
			this.plusMaskedTextBox3.Border3DNormal = System.Windows.Forms.Border3DStyle.Etched;
			this.plusMaskedTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox3.EnableExtendedBehavior = true;
			this.plusMaskedTextBox3.Location = new System.Drawing.Point(320, 24);
			this.plusMaskedTextBox3.Mask = "(###)-###-####";
			this.plusMaskedTextBox3.MaxLength = 14;
			this.plusMaskedTextBox3.Name = "plusMaskedTextBox3";
			this.plusMaskedTextBox3.PredefinedMask = Pelmero.Windows.Forms.TextMasks.Phone;
			this.plusMaskedTextBox3.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox3.TabIndex = 1;
			this.plusMaskedTextBox3.Text = "(___)-___-____";
			this.plusMaskedTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.plusMaskedTextBox3.UseXPTheme = false;
			// 
			// plusMaskedTextBox2
			// 
			this.plusMaskedTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox2.EnableExtendedBehavior = true;
			this.plusMaskedTextBox2.Location = new System.Drawing.Point(320, 104);
			this.plusMaskedTextBox2.Mask = "###.###.###.###";
			this.plusMaskedTextBox2.MaxLength = 15;
			this.plusMaskedTextBox2.Name = "plusMaskedTextBox2";
			this.plusMaskedTextBox2.PredefinedMask = Pelmero.Windows.Forms.TextMasks.IPAddress;
			this.plusMaskedTextBox2.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox2.TabIndex = 7;
			this.plusMaskedTextBox2.Text = "___.___.___.___";
			this.plusMaskedTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.plusMaskedTextBox2.UseXPTheme = false;
			// 
			// plusMaskedTextBox1
			// 
			this.plusMaskedTextBox1.BackColor = System.Drawing.Color.ForestGreen;
			this.plusMaskedTextBox1.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(103)), ((System.Byte)(0)));
			this.plusMaskedTextBox1.BorderColorNormal = System.Drawing.Color.FromArgb(((System.Byte)(38)), ((System.Byte)(255)), ((System.Byte)(38)));
			this.plusMaskedTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusMaskedTextBox1.EnableExtendedBehavior = true;
			this.plusMaskedTextBox1.ForeColor = System.Drawing.Color.Yellow;
			this.plusMaskedTextBox1.Location = new System.Drawing.Point(168, 24);
			this.plusMaskedTextBox1.Mask = "(###)-###-####";
			this.plusMaskedTextBox1.MaxLength = 14;
			this.plusMaskedTextBox1.Name = "plusMaskedTextBox1";
			this.plusMaskedTextBox1.PredefinedMask = Pelmero.Windows.Forms.TextMasks.Phone;
			this.plusMaskedTextBox1.Size = new System.Drawing.Size(136, 20);
			this.plusMaskedTextBox1.TabIndex = 0;
			this.plusMaskedTextBox1.Text = "(___)-___-____";
			this.plusMaskedTextBox1.UseXPTheme = false;
			// 
			// tabDemo
			// 
			this.tabDemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tabDemo.Controls.Add(this.tabDemo1);
			this.tabDemo.Controls.Add(this.tabDescription);
			this.tabDemo.Location = new System.Drawing.Point(7, 6);
			this.tabDemo.Name = "tabDemo";
			this.tabDemo.SelectedIndex = 0;
			this.tabDemo.Size = new System.Drawing.Size(677, 429);
			this.tabDemo.TabIndex = 0;
			// 
			// button
			// 
			this.button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button.CausesValidation = false;
			this.button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button.Location = new System.Drawing.Point(604, 439);
			this.button.Name = "button";
			this.button.Size = new System.Drawing.Size(75, 21);
			this.button.TabIndex = 19;
			this.button.Text = "Exit";
			this.button.Click += new System.EventHandler(this.button_Click);
			// 
			// PlusMaskedTextBoxDemo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button;
			this.ClientSize = new System.Drawing.Size(692, 466);
			this.Controls.Add(this.button);
			this.Controls.Add(this.tabDemo);
			this.Name = "PlusMaskedTextBoxDemo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PlusMaskedTextBox Demo";
			this.Load += new System.EventHandler(this.PlusMaskedTextBoxDemo_Load);
			this.tabDescription.ResumeLayout(false);
			this.tabDemo1.ResumeLayout(false);
			this.tabDemo.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment for COM-backed features such as the
		/// clipboard and drag-and-drop.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new PlusMaskedTextBoxDemo());
		}

		private void button_Click(object sender, System.EventArgs e)
		{
			// Closing the main form ends Application.Run, so this exits the program.
			Close();
		}

		private void PlusMaskedTextBoxDemo_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Moves focus from the description text to the Exit button.
		/// </summary>
		private void tbDescription_GotFocus(object sender, System.EventArgs e)
		{
			this.button.Select();
			this.button.Focus();

		}
	}
}
