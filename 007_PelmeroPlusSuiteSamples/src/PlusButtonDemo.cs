/*
 * A Windows Forms sample window that shows sixteen PlusButton controls on a "Demo1" tab and a text
 * description on a second tab, with an Exit button below. The constructor builds every control in
 * InitializeComponent. Each PlusButton gets its own NormalStyle, HoverStyle and PressedStyle
 * settings. Exit closes the form, and since it is also the CancelButton, pressing Escape closes it
 * too.
 */
#region Using

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms;

#endregion

namespace Pelmero.PlusSuite.Samples
{
	/// <summary>
	/// Summary description for PlusButtonDemo.
	/// </summary>
	public class PlusButtonDemo : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Button button;

		public System.Windows.Forms.TabControl tabDemo;

		#region Variables
		private Pelmero.Windows.Forms.PlusButton plusButton4;
		public System.Windows.Forms.TextBox tbDescription;
		private Pelmero.Windows.Forms.PlusButton plusButton5;
		private Pelmero.Windows.Forms.PlusButton plusButton6;
		private Pelmero.Windows.Forms.PlusButton plusButton7;
		private Pelmero.Windows.Forms.PlusButton plusButton9;
		private Pelmero.Windows.Forms.PlusButton plusButton10;
		private Pelmero.Windows.Forms.PlusButton plusButton11;
		private Pelmero.Windows.Forms.PlusButton plusButton12;
		private Pelmero.Windows.Forms.PlusButton plusButton13;
		private Pelmero.Windows.Forms.PlusButton plusButton14;
		private Pelmero.Windows.Forms.PlusButton plusButton8;
		private Pelmero.Windows.Forms.PlusButton plusButton16;
		private Pelmero.Windows.Forms.PlusButton plusButton17;
		private Pelmero.Windows.Forms.PlusButton plusButton18;
		public System.Windows.Forms.TabPage tabDemo1;
		private Pelmero.Windows.Forms.PlusButton plusButton1;
		private Pelmero.Windows.Forms.PlusButton plusButton15;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.TabPage tabDescription;
		#endregion

		#region Methods

		public PlusButtonDemo()
		{
			// InitializeComponent must run first, because every control field stays null until it
			// has.
			InitializeComponent();
		}

		/// <summary>
		/// Layout is suspended on the tabs and the form before any property is set and resumed at
		/// the end, so the many changes cause one layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlusButtonDemo));
			this.tabDescription = new System.Windows.Forms.TabPage();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.tabDemo1 = new System.Windows.Forms.TabPage();
			this.plusButton8 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton15 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton14 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton13 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton12 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton11 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton10 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton9 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton7 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton6 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton5 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton4 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton16 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton17 = new Pelmero.Windows.Forms.PlusButton();
			this.plusButton18 = new Pelmero.Windows.Forms.PlusButton();
			this.tabDemo = new System.Windows.Forms.TabControl();
			this.button = new System.Windows.Forms.Button();
			this.plusButton1 = new Pelmero.Windows.Forms.PlusButton();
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
			this.tbDescription.Text = "This code sample demonstrates the usage of the PlusButton control.";
			// 
			// tabDemo1
			// 
			this.tabDemo1.Controls.Add(this.plusButton1);
			this.tabDemo1.Controls.Add(this.plusButton8);
			this.tabDemo1.Controls.Add(this.plusButton15);
			this.tabDemo1.Controls.Add(this.plusButton14);
			this.tabDemo1.Controls.Add(this.plusButton13);
			this.tabDemo1.Controls.Add(this.plusButton12);
			this.tabDemo1.Controls.Add(this.plusButton11);
			this.tabDemo1.Controls.Add(this.plusButton10);
			this.tabDemo1.Controls.Add(this.plusButton9);
			this.tabDemo1.Controls.Add(this.plusButton7);
			this.tabDemo1.Controls.Add(this.plusButton6);
			this.tabDemo1.Controls.Add(this.plusButton5);
			this.tabDemo1.Controls.Add(this.plusButton4);
			this.tabDemo1.Controls.Add(this.plusButton16);
			this.tabDemo1.Controls.Add(this.plusButton17);
			this.tabDemo1.Controls.Add(this.plusButton18);
			this.tabDemo1.Location = new System.Drawing.Point(4, 22);
			this.tabDemo1.Name = "tabDemo1";
			this.tabDemo1.Size = new System.Drawing.Size(669, 407);
			this.tabDemo1.TabIndex = 0;
			this.tabDemo1.Text = "Demo1";
			// 
			// plusButton8
			// 
			this.plusButton8.ControlStyle = Pelmero.Windows.Forms.ControlStyle.RoundedFlat;
			this.plusButton8.HoverStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.RoundedFlat;
			this.plusButton8.Location = new System.Drawing.Point(504, 16);
			this.plusButton8.Name = "plusButton8";
			this.plusButton8.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.RoundedFlat;
			this.plusButton8.PressedStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.RoundedFlat;
			this.plusButton8.Size = new System.Drawing.Size(150, 72);
			this.plusButton8.TabIndex = 14;
			this.plusButton8.Text = "Standard Office2003";
			// 
			// plusButton15
			// 
			this.plusButton15.HoverStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(222)), ((System.Byte)(190)));
			this.plusButton15.HoverStyle.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(183)), ((System.Byte)(113)));
			this.plusButton15.HoverStyle.InnerBorderWidth = 2;
			this.plusButton15.HoverStyle.MarginWidth = 4;
			this.plusButton15.HoverStyle.OuterBorderWidth = 0;
			this.plusButton15.Location = new System.Drawing.Point(344, 296);
			this.plusButton15.Name = "plusButton15";
			this.plusButton15.NormalStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(222)), ((System.Byte)(190)));
			this.plusButton15.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton15.NormalStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton15.NormalStyle.InnerBorderWidth = 0;
			this.plusButton15.NormalStyle.MarginWidth = 4;
			this.plusButton15.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton15.NormalStyle.OuterBorderWidth = 0;
			this.plusButton15.PressedStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(222)), ((System.Byte)(190)));
			this.plusButton15.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton15.PressedStyle.InnerBorderWidth = 0;
			this.plusButton15.PressedStyle.MarginWidth = 4;
			this.plusButton15.PressedStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton15.PressedStyle.OuterBorderWidth = 0;
			this.plusButton15.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.Custom;
			this.plusButton15.Size = new System.Drawing.Size(152, 56);
			this.plusButton15.TabIndex = 12;
			this.plusButton15.Text = "Styled 7";
			// 
			// plusButton14
			// 
			this.plusButton14.HoverStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(255)));
			this.plusButton14.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
			this.plusButton14.HoverStyle.InnerBorderWidth = 0;
			this.plusButton14.HoverStyle.MarginWidth = 4;
			this.plusButton14.HoverStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton14.HoverStyle.OuterBorderWidth = 0;
			this.plusButton14.Location = new System.Drawing.Point(176, 296);
			this.plusButton14.Name = "plusButton14";
			this.plusButton14.NormalStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(255)));
			this.plusButton14.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton14.NormalStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.plusButton14.NormalStyle.InnerBorderWidth = 0;
			this.plusButton14.NormalStyle.MarginWidth = 4;
			this.plusButton14.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton14.NormalStyle.OuterBorderWidth = 0;
			this.plusButton14.PressedStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(255)));
			this.plusButton14.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton14.PressedStyle.InnerBorderWidth = 0;
			this.plusButton14.PressedStyle.MarginWidth = 4;
			this.plusButton14.PressedStyle.OuterBorderWidth = 0;
			this.plusButton14.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.Custom;
			this.plusButton14.Size = new System.Drawing.Size(152, 56);
			this.plusButton14.TabIndex = 11;
			this.plusButton14.Text = "Styled 6";
			// 
			// plusButton13
			// 
			this.plusButton13.HoverStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resource.BackgroundImage")));
			this.plusButton13.HoverStyle.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusButton13.HoverStyle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.plusButton13.HoverStyle.InnerBorderWidth = 0;
			this.plusButton13.HoverStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.plusButton13.HoverStyle.OuterBorderWidth = 0;
			this.plusButton13.Location = new System.Drawing.Point(16, 296);
			this.plusButton13.Name = "plusButton13";
			this.plusButton13.NormalStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resource.BackgroundImage1")));
			this.plusButton13.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton13.NormalStyle.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusButton13.NormalStyle.InnerBorderWidth = 0;
			this.plusButton13.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.plusButton13.NormalStyle.OuterBorderWidth = 0;
			this.plusButton13.PressedStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resource.BackgroundImage2")));
			this.plusButton13.PressedStyle.Font = new System.Drawing.Font("Monotype Corsiva", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusButton13.PressedStyle.InnerBorderWidth = 0;
			this.plusButton13.PressedStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusButton13.PressedStyle.OuterBorderWidth = 0;
			this.plusButton13.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.Custom;
			this.plusButton13.Size = new System.Drawing.Size(152, 56);
			this.plusButton13.TabIndex = 10;
			this.plusButton13.Text = "Styled 5";
			// 
			// plusButton12
			// 
			this.plusButton12.HoverStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(193)), ((System.Byte)(0)));
			this.plusButton12.HoverStyle.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(252)), ((System.Byte)(0)));
			this.plusButton12.HoverStyle.MarginColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(193)), ((System.Byte)(0)));
			this.plusButton12.HoverStyle.MarginWidth = 2;
			this.plusButton12.HoverStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton12.HoverStyle.OuterBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(252)), ((System.Byte)(0)));
			this.plusButton12.Location = new System.Drawing.Point(504, 200);
			this.plusButton12.Name = "plusButton12";
			this.plusButton12.NormalStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(193)), ((System.Byte)(0)));
			this.plusButton12.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton12.NormalStyle.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(133)), ((System.Byte)(0)));
			this.plusButton12.NormalStyle.MarginColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(193)), ((System.Byte)(0)));
			this.plusButton12.NormalStyle.MarginWidth = 2;
			this.plusButton12.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton12.NormalStyle.OuterBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(133)), ((System.Byte)(0)));
			this.plusButton12.PressedStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(152)), ((System.Byte)(255)), ((System.Byte)(152)));
			this.plusButton12.PressedStyle.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.plusButton12.PressedStyle.MarginColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(193)), ((System.Byte)(0)));
			this.plusButton12.PressedStyle.MarginWidth = 2;
			this.plusButton12.PressedStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton12.PressedStyle.OuterBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.plusButton12.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.Custom;
			this.plusButton12.Size = new System.Drawing.Size(152, 64);
			this.plusButton12.TabIndex = 9;
			this.plusButton12.Text = "Styled 4";
			// 
			// plusButton11
			// 
			this.plusButton11.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.plusButton11.HoverStyle.InnerBorderWidth = 0;
			this.plusButton11.HoverStyle.MarginColor = System.Drawing.SystemColors.ControlDark;
			this.plusButton11.HoverStyle.MarginWidth = 4;
			this.plusButton11.HoverStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.plusButton11.HoverStyle.OuterBorderWidth = 0;
			this.plusButton11.Location = new System.Drawing.Point(344, 200);
			this.plusButton11.Name = "plusButton11";
			this.plusButton11.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton11.NormalStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.plusButton11.NormalStyle.InnerBorderWidth = 0;
			this.plusButton11.NormalStyle.MarginColor = System.Drawing.SystemColors.ControlDark;
			this.plusButton11.NormalStyle.MarginWidth = 4;
			this.plusButton11.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Bump;
			this.plusButton11.NormalStyle.OuterBorderWidth = 0;
			this.plusButton11.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusButton11.PressedStyle.InnerBorderWidth = 0;
			this.plusButton11.PressedStyle.MarginColor = System.Drawing.SystemColors.ControlDark;
			this.plusButton11.PressedStyle.MarginWidth = 4;
			this.plusButton11.PressedStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.plusButton11.PressedStyle.OuterBorderWidth = 0;
			this.plusButton11.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.Custom;
			this.plusButton11.Size = new System.Drawing.Size(152, 64);
			this.plusButton11.TabIndex = 8;
			this.plusButton11.Text = "Styled 3";
			// 
			// plusButton10
			// 
			this.plusButton10.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.plusButton10.HoverStyle.InnerBorderWidth = 0;
			this.plusButton10.HoverStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
			this.plusButton10.HoverStyle.OuterBorderWidth = 0;
			this.plusButton10.Location = new System.Drawing.Point(176, 200);
			this.plusButton10.Name = "plusButton10";
			this.plusButton10.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton10.NormalStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton10.NormalStyle.InnerBorderWidth = 0;
			this.plusButton10.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton10.NormalStyle.OuterBorderWidth = 0;
			this.plusButton10.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton10.PressedStyle.InnerBorderWidth = 0;
			this.plusButton10.PressedStyle.OuterBorderWidth = 0;
			this.plusButton10.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.Custom;
			this.plusButton10.Size = new System.Drawing.Size(152, 64);
			this.plusButton10.TabIndex = 7;
			this.plusButton10.Text = "Styled 2";
			// 
			// plusButton9
			// 
			this.plusButton9.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
			this.plusButton9.HoverStyle.InnerBorderWidth = 0;
			this.plusButton9.HoverStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
			this.plusButton9.HoverStyle.OuterBorderWidth = 0;
			this.plusButton9.Location = new System.Drawing.Point(504, 296);
			this.plusButton9.Name = "plusButton9";
			this.plusButton9.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton9.NormalStyle.InnerBorderWidth = 0;
			this.plusButton9.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton9.NormalStyle.OuterBorderWidth = 0;
			this.plusButton9.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusButton9.PressedStyle.InnerBorderWidth = 0;
			this.plusButton9.PressedStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusButton9.PressedStyle.OuterBorderWidth = 0;
			this.plusButton9.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.Custom;
			this.plusButton9.Size = new System.Drawing.Size(152, 56);
			this.plusButton9.TabIndex = 13;
			this.plusButton9.Text = "Styled 8";
			// 
			// plusButton7
			// 
			this.plusButton7.HoverStyle.InnerBorderWidth = 0;
			this.plusButton7.HoverStyle.OuterBorderWidth = 0;
			this.plusButton7.Location = new System.Drawing.Point(16, 200);
			this.plusButton7.Name = "plusButton7";
			this.plusButton7.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton7.NormalStyle.InnerBorderWidth = 0;
			this.plusButton7.NormalStyle.OuterBorderWidth = 0;
			this.plusButton7.PressedStyle.InnerBorderWidth = 0;
			this.plusButton7.PressedStyle.OuterBorderWidth = 0;
			this.plusButton7.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.Custom;
			this.plusButton7.Size = new System.Drawing.Size(152, 64);
			this.plusButton7.TabIndex = 6;
			this.plusButton7.Text = "Styled 1";
			// 
			// plusButton6
			// 
			this.plusButton6.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton6.HoverStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton6.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton6.HoverStyle.InnerBorderWidth = 0;
			this.plusButton6.HoverStyle.OuterBorderWidth = 0;
			this.plusButton6.Image = ((System.Drawing.Image)(resources.GetObject("plusButton6.Image")));
			this.plusButton6.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.plusButton6.Location = new System.Drawing.Point(344, 104);
			this.plusButton6.Name = "plusButton6";
			this.plusButton6.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton6.NormalStyle.InnerBorderWidth = 0;
			this.plusButton6.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton6.NormalStyle.OuterBorderWidth = 0;
			this.plusButton6.PressedStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton6.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton6.PressedStyle.InnerBorderWidth = 0;
			this.plusButton6.PressedStyle.OuterBorderWidth = 0;
			this.plusButton6.Size = new System.Drawing.Size(152, 72);
			this.plusButton6.TabIndex = 5;
			this.plusButton6.Text = "Standard 3D with Image";
			// 
			// plusButton5
			// 
			this.plusButton5.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Standard;
			this.plusButton5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.plusButton5.HoverStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Standard;
			this.plusButton5.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton5.HoverStyle.InnerBorderWidth = 0;
			this.plusButton5.HoverStyle.OuterBorderWidth = 0;
			this.plusButton5.Image = ((System.Drawing.Image)(resources.GetObject("plusButton5.Image")));
			this.plusButton5.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.plusButton5.Location = new System.Drawing.Point(184, 104);
			this.plusButton5.Name = "plusButton5";
			this.plusButton5.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Standard;
			this.plusButton5.NormalStyle.InnerBorderWidth = 0;
			this.plusButton5.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton5.NormalStyle.OuterBorderWidth = 0;
			this.plusButton5.PressedStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Standard;
			this.plusButton5.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton5.PressedStyle.InnerBorderWidth = 0;
			this.plusButton5.PressedStyle.OuterBorderWidth = 0;
			this.plusButton5.Size = new System.Drawing.Size(152, 72);
			this.plusButton5.TabIndex = 4;
			this.plusButton5.Text = "Standard Flat with Image";
			// 
			// plusButton4
			// 
			this.plusButton4.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton4.HoverStyle.InnerBorderWidth = 0;
			this.plusButton4.HoverStyle.OuterBorderWidth = 0;
			this.plusButton4.Image = ((System.Drawing.Image)(resources.GetObject("plusButton4.Image")));
			this.plusButton4.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.plusButton4.Location = new System.Drawing.Point(16, 104);
			this.plusButton4.Name = "plusButton4";
			this.plusButton4.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton4.NormalStyle.InnerBorderWidth = 0;
			this.plusButton4.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton4.NormalStyle.OuterBorderWidth = 0;
			this.plusButton4.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton4.PressedStyle.InnerBorderWidth = 0;
			this.plusButton4.PressedStyle.OuterBorderWidth = 0;
			this.plusButton4.Size = new System.Drawing.Size(160, 72);
			this.plusButton4.TabIndex = 3;
			this.plusButton4.Text = "Standard XP Theme with Image";
			// 
			// plusButton16
			// 
			this.plusButton16.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton16.HoverStyle.InnerBorderWidth = 0;
			this.plusButton16.HoverStyle.OuterBorderWidth = 0;
			this.plusButton16.Location = new System.Drawing.Point(16, 16);
			this.plusButton16.Name = "plusButton16";
			this.plusButton16.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton16.NormalStyle.InnerBorderWidth = 0;
			this.plusButton16.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton16.NormalStyle.OuterBorderWidth = 0;
			this.plusButton16.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton16.PressedStyle.InnerBorderWidth = 0;
			this.plusButton16.PressedStyle.OuterBorderWidth = 0;
			this.plusButton16.Size = new System.Drawing.Size(160, 72);
			this.plusButton16.TabIndex = 0;
			this.plusButton16.Text = "Standard XP Theme";
			// 
			// plusButton17
			// 
			this.plusButton17.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Standard;
			this.plusButton17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.plusButton17.HoverStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Standard;
			this.plusButton17.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton17.HoverStyle.InnerBorderWidth = 0;
			this.plusButton17.HoverStyle.OuterBorderWidth = 0;
			this.plusButton17.Location = new System.Drawing.Point(184, 16);
			this.plusButton17.Name = "plusButton17";
			this.plusButton17.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Standard;
			this.plusButton17.NormalStyle.InnerBorderWidth = 0;
			this.plusButton17.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton17.NormalStyle.OuterBorderWidth = 0;
			this.plusButton17.PressedStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Standard;
			this.plusButton17.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton17.PressedStyle.InnerBorderWidth = 0;
			this.plusButton17.PressedStyle.OuterBorderWidth = 0;
			this.plusButton17.Size = new System.Drawing.Size(155, 72);
			this.plusButton17.TabIndex = 1;
			this.plusButton17.Text = "Standard Flat";
			// 
			// plusButton18
			// 
			this.plusButton18.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton18.HoverStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton18.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.plusButton18.HoverStyle.InnerBorderWidth = 0;
			this.plusButton18.HoverStyle.OuterBorderWidth = 0;
			this.plusButton18.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.plusButton18.Location = new System.Drawing.Point(344, 16);
			this.plusButton18.Name = "plusButton18";
			this.plusButton18.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton18.NormalStyle.InnerBorderWidth = 0;
			this.plusButton18.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.plusButton18.NormalStyle.OuterBorderWidth = 0;
			this.plusButton18.PressedStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusButton18.PressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusButton18.PressedStyle.InnerBorderWidth = 0;
			this.plusButton18.PressedStyle.OuterBorderWidth = 0;
			this.plusButton18.Size = new System.Drawing.Size(155, 72);
			this.plusButton18.TabIndex = 2;
			this.plusButton18.Text = "Standard 3D";
			// 
			// tabDemo
			// 
			this.tabDemo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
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
			// plusButton1
			// 
			this.plusButton1.ControlStyle = Pelmero.Windows.Forms.ControlStyle.RoundedFlat;
			this.plusButton1.HoverStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.RoundedFlat;
			this.plusButton1.Image = ((System.Drawing.Image)(resources.GetObject("plusButton1.Image")));
			this.plusButton1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.plusButton1.Location = new System.Drawing.Point(504, 104);
			this.plusButton1.Name = "plusButton1";
			this.plusButton1.NormalStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.RoundedFlat;
			this.plusButton1.PressedStyle.ControlStyle = Pelmero.Windows.Forms.ControlStyle.RoundedFlat;
			this.plusButton1.Size = new System.Drawing.Size(150, 72);
			this.plusButton1.TabIndex = 15;
			this.plusButton1.Text = "Standard Office2003 with Image";
			// 
			// PlusButtonDemo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button;
			this.ClientSize = new System.Drawing.Size(692, 470);
			this.Controls.Add(this.button);
			this.Controls.Add(this.tabDemo);
			this.Name = "PlusButtonDemo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PlusButton Demo";
			this.Load += new System.EventHandler(this.PlusButtonDemo_Load);
			this.tabDescription.ResumeLayout(false);
			this.tabDemo1.ResumeLayout(false);
			this.tabDemo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Main
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop until this form closes.
			System.Windows.Forms.Application.Run(new PlusButtonDemo());
		}
		#endregion

		#region Eventhandlers

		private void button_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void PlusButtonDemo_Load(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// When called, this hands focus on to the Exit button, so the description box does not
		/// keep it.
		/// </summary>
		private void tbDescription_GotFocus(object sender, System.EventArgs e)
		{
			this.button.Select();
			this.button.Focus();
		}
		#endregion
	}
}
