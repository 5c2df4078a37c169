/*
 * A Windows Forms sample window that shows many styles of PlusProgressBar on two demo tabs and a
 * description tab, and can animate them. Each demo tab's Start button toggles its own 5 ms timer.
 * On each tick, every progress bar on that tab moves by its Tag times its Step, and the Tag's sign
 * flips when the bar reaches Minimum or Maximum, so the bars bounce back and forth. The inAnimate
 * flag is shared by both buttons and the tab-change handler. Changing tabs stops whichever timers
 * exist and resets both captions to Start.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Pelmero.Windows.Forms;

namespace Pelmero.PlusSuite.Samples
{
	public class PlusProgressBarDemo : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Timer timer2;
        public System.Windows.Forms.TabPage tabDemo2;
        public System.Windows.Forms.Button button;
        public System.Windows.Forms.TabControl tabDemo;
        public System.Windows.Forms.TextBox tbDescription;
        public System.Windows.Forms.TabPage tabDemo1;
        public System.Windows.Forms.TabPage tabDescription;
        private PlusProgressBar plusProgressBar1;
        private PlusProgressBar plusProgressBar2;
        private PlusProgressBar plusProgressBar3;
        private PlusProgressBar plusProgressBar4;
        private PlusProgressBar plusProgressBar5;
        private PlusProgressBar plusProgressBar6;
        private PlusProgressBar plusProgressBar7;
        private PlusProgressBar plusProgressBar8;
        private PlusProgressBar plusProgressBar9;
        private PlusProgressBar plusProgressBar10;
        private PlusButton plusButton1;
        private PlusProgressBar plusProgressBar11;
        private PlusProgressBar plusProgressBar12;
        private PlusProgressBar plusProgressBar13;
        private PlusProgressBar plusProgressBar14;
        private PlusProgressBar plusProgressBar15;
        private PlusButton plusButton2;
        private PlusProgressBar plusProgressBar16;
        private PlusProgressBar plusProgressBar17;
        private PlusProgressBar plusProgressBar18;
        /// <summary>
        /// True while a tab's timer is running; the tick handlers themselves never read it.
        /// </summary>
        private bool inAnimate = false;

		public PlusProgressBarDemo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Every bar gets Tag "1" and Value 50. The tick handlers read Tag as the current
		/// direction, so all bars start by rising. Their Maximum values differ, so they turn around
		/// at different times. Images are loaded by name from the form's resource file.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlusProgressBarDemo));
            this.tabDescription = new System.Windows.Forms.TabPage();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tabDemo1 = new System.Windows.Forms.TabPage();
            this.plusButton1 = new Pelmero.Windows.Forms.PlusButton();
            this.plusProgressBar10 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar9 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar8 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar7 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar6 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar5 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar4 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar3 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar2 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar1 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.tabDemo = new System.Windows.Forms.TabControl();
            this.tabDemo2 = new System.Windows.Forms.TabPage();
            this.plusProgressBar18 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar17 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar16 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusButton2 = new Pelmero.Windows.Forms.PlusButton();
            this.plusProgressBar15 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar14 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar13 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar12 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.plusProgressBar11 = new Pelmero.Windows.Forms.PlusProgressBar();
            this.button = new System.Windows.Forms.Button();
            this.tabDescription.SuspendLayout();
            this.tabDemo1.SuspendLayout();
            this.tabDemo.SuspendLayout();
            this.tabDemo2.SuspendLayout();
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
            this.tbDescription.Text = "This code sample demonstrates the usage of the PlusProgressBar control.";
            // 
            // tabDemo1
            // 
            this.tabDemo1.Controls.Add(this.plusButton1);
            this.tabDemo1.Controls.Add(this.plusProgressBar10);
            this.tabDemo1.Controls.Add(this.plusProgressBar9);
            this.tabDemo1.Controls.Add(this.plusProgressBar8);
            this.tabDemo1.Controls.Add(this.plusProgressBar7);
            this.tabDemo1.Controls.Add(this.plusProgressBar6);
            this.tabDemo1.Controls.Add(this.plusProgressBar5);
            this.tabDemo1.Controls.Add(this.plusProgressBar4);
            this.tabDemo1.Controls.Add(this.plusProgressBar3);
            this.tabDemo1.Controls.Add(this.plusProgressBar2);
            this.tabDemo1.Controls.Add(this.plusProgressBar1);
            this.tabDemo1.Location = new System.Drawing.Point(4, 22);
            this.tabDemo1.Name = "tabDemo1";
            this.tabDemo1.Size = new System.Drawing.Size(669, 403);
            this.tabDemo1.TabIndex = 0;
            this.tabDemo1.Text = "Demo1";
            // 
            // plusButton1
            // 
            this.plusButton1.HoverStyle.InnerBorderWidth = 0;
            this.plusButton1.HoverStyle.OuterBorderWidth = 0;
            this.plusButton1.Location = new System.Drawing.Point(504, 344);
            this.plusButton1.Name = "plusButton1";
            this.plusButton1.NormalStyle.InnerBorderWidth = 0;
            this.plusButton1.NormalStyle.OuterBorderWidth = 0;
            this.plusButton1.PressedStyle.InnerBorderWidth = 0;
            this.plusButton1.PressedStyle.OuterBorderWidth = 0;
            this.plusButton1.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.XP;
            this.plusButton1.Size = new System.Drawing.Size(152, 48);
            this.plusButton1.TabIndex = 10;
            this.plusButton1.Text = "Start";
            this.plusButton1.Click += new System.EventHandler(this.plusButton1_Click);
            // 
            // plusProgressBar10
            // 
            this.plusProgressBar10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.plusProgressBar10.BlockBorder3D = System.Windows.Forms.Border3DStyle.Bump;
            this.plusProgressBar10.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar10.BorderColor = System.Drawing.Color.Black;
            this.plusProgressBar10.BottomGap = 8;
            this.plusProgressBar10.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.plusProgressBar10.GradientMode = Pelmero.Windows.Forms.ProgressGradientMode.Corner;
            this.plusProgressBar10.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0))))), ((System.Drawing.Color)(System.Drawing.Color.Yellow)), ((System.Drawing.Color)(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)))))};
            this.plusProgressBar10.Location = new System.Drawing.Point(256, 184);
            this.plusProgressBar10.Maximum = 130;
            this.plusProgressBar10.Name = "plusProgressBar10";
            this.plusProgressBar10.Size = new System.Drawing.Size(400, 48);
            this.plusProgressBar10.TabIndex = 9;
            this.plusProgressBar10.Tag = "1";
            this.plusProgressBar10.Text = "plusProgressBar10";
            this.plusProgressBar10.TopGap = 8;
            this.plusProgressBar10.Value = 50;
            // 
            // plusProgressBar9
            // 
            this.plusProgressBar9.BlockBorder3D = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.plusProgressBar9.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plusProgressBar9.FillMode = Pelmero.Windows.Forms.ProgressBarFillMode.Solid;
            this.plusProgressBar9.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.plusProgressBar9.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar9.Location = new System.Drawing.Point(256, 136);
            this.plusProgressBar9.Maximum = 80;
            this.plusProgressBar9.Name = "plusProgressBar9";
            this.plusProgressBar9.Size = new System.Drawing.Size(400, 32);
            this.plusProgressBar9.TabIndex = 8;
            this.plusProgressBar9.Tag = "1";
            this.plusProgressBar9.Text = "plusProgressBar9";
            this.plusProgressBar9.Value = 50;
            // 
            // plusProgressBar8
            // 
            this.plusProgressBar8.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.plusProgressBar8.BlockAutoSize = false;
            this.plusProgressBar8.BlockBorderColor = System.Drawing.Color.White;
            this.plusProgressBar8.BorderColor = System.Drawing.Color.RoyalBlue;
            this.plusProgressBar8.FillMode = Pelmero.Windows.Forms.ProgressBarFillMode.Solid;
            this.plusProgressBar8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.plusProgressBar8.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar8.Location = new System.Drawing.Point(256, 88);
            this.plusProgressBar8.Maximum = 200;
            this.plusProgressBar8.Name = "plusProgressBar8";
            this.plusProgressBar8.Size = new System.Drawing.Size(400, 32);
            this.plusProgressBar8.TabIndex = 7;
            this.plusProgressBar8.Tag = "1";
            this.plusProgressBar8.Text = "plusProgressBar8";
            this.plusProgressBar8.Value = 50;
            // 
            // plusProgressBar7
            // 
            this.plusProgressBar7.BlockBorder3D = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.plusProgressBar7.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar7.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar7.Location = new System.Drawing.Point(256, 48);
            this.plusProgressBar7.Maximum = 60;
            this.plusProgressBar7.Name = "plusProgressBar7";
            this.plusProgressBar7.Size = new System.Drawing.Size(400, 25);
            this.plusProgressBar7.TabIndex = 6;
            this.plusProgressBar7.Tag = "1";
            this.plusProgressBar7.Text = "plusProgressBar7";
            this.plusProgressBar7.Value = 50;
            // 
            // plusProgressBar6
            // 
            this.plusProgressBar6.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar6.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar6.Location = new System.Drawing.Point(256, 16);
            this.plusProgressBar6.Name = "plusProgressBar6";
            this.plusProgressBar6.Size = new System.Drawing.Size(400, 16);
            this.plusProgressBar6.TabIndex = 5;
            this.plusProgressBar6.Tag = "1";
            this.plusProgressBar6.Text = "plusProgressBar6";
            this.plusProgressBar6.UseXPTheme = true;
            this.plusProgressBar6.Value = 50;
            // 
            // plusProgressBar5
            // 
            this.plusProgressBar5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.plusProgressBar5.BlockAutoSize = false;
            this.plusProgressBar5.BlockBorderColor = System.Drawing.Color.Black;
            this.plusProgressBar5.BorderColor = System.Drawing.Color.Black;
            this.plusProgressBar5.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar5.Location = new System.Drawing.Point(184, 16);
            this.plusProgressBar5.Maximum = 130;
            this.plusProgressBar5.Name = "plusProgressBar5";
            this.plusProgressBar5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.plusProgressBar5.Size = new System.Drawing.Size(48, 376);
            this.plusProgressBar5.TabIndex = 4;
            this.plusProgressBar5.Tag = "1";
            this.plusProgressBar5.Text = "plusProgressBar5";
            this.plusProgressBar5.Value = 50;
            // 
            // plusProgressBar4
            // 
            this.plusProgressBar4.BackColor = System.Drawing.Color.White;
            this.plusProgressBar4.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar4.BorderColor = System.Drawing.Color.White;
            this.plusProgressBar4.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar4.Location = new System.Drawing.Point(16, 16);
            this.plusProgressBar4.Name = "plusProgressBar4";
            this.plusProgressBar4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.plusProgressBar4.Size = new System.Drawing.Size(16, 376);
            this.plusProgressBar4.TabIndex = 3;
            this.plusProgressBar4.Tag = "1";
            this.plusProgressBar4.Text = "plusProgressBar4";
            this.plusProgressBar4.Value = 50;
            // 
            // plusProgressBar3
            // 
            this.plusProgressBar3.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar3.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar3.Location = new System.Drawing.Point(136, 16);
            this.plusProgressBar3.Maximum = 80;
            this.plusProgressBar3.Name = "plusProgressBar3";
            this.plusProgressBar3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.plusProgressBar3.Size = new System.Drawing.Size(32, 376);
            this.plusProgressBar3.TabIndex = 2;
            this.plusProgressBar3.Tag = "1";
            this.plusProgressBar3.Text = "plusProgressBar3";
            this.plusProgressBar3.UseXPTheme = true;
            this.plusProgressBar3.Value = 50;
            // 
            // plusProgressBar2
            // 
            this.plusProgressBar2.BlockBorder3D = System.Windows.Forms.Border3DStyle.Etched;
            this.plusProgressBar2.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plusProgressBar2.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.plusProgressBar2.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.Red)), ((System.Drawing.Color)(System.Drawing.Color.Black))};
            this.plusProgressBar2.Location = new System.Drawing.Point(88, 16);
            this.plusProgressBar2.Maximum = 140;
            this.plusProgressBar2.Name = "plusProgressBar2";
            this.plusProgressBar2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.plusProgressBar2.Size = new System.Drawing.Size(32, 376);
            this.plusProgressBar2.TabIndex = 1;
            this.plusProgressBar2.Tag = "1";
            this.plusProgressBar2.Text = "plusProgressBar2";
            this.plusProgressBar2.Value = 50;
            // 
            // plusProgressBar1
            // 
            this.plusProgressBar1.BackColor = System.Drawing.Color.Blue;
            this.plusProgressBar1.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar1.BlockMode = Pelmero.Windows.Forms.ProgressBarBlockMode.None;
            this.plusProgressBar1.BorderColor = System.Drawing.Color.Red;
            this.plusProgressBar1.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.Blue)), ((System.Drawing.Color)(System.Drawing.Color.Red)), ((System.Drawing.Color)(System.Drawing.Color.Red)), ((System.Drawing.Color)(System.Drawing.Color.Blue))};
            this.plusProgressBar1.LeftGap = 1;
            this.plusProgressBar1.Location = new System.Drawing.Point(48, 16);
            this.plusProgressBar1.Maximum = 120;
            this.plusProgressBar1.Name = "plusProgressBar1";
            this.plusProgressBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.plusProgressBar1.RightGap = 1;
            this.plusProgressBar1.Size = new System.Drawing.Size(24, 376);
            this.plusProgressBar1.TabIndex = 0;
            this.plusProgressBar1.Tag = "1";
            this.plusProgressBar1.Text = "plusProgressBar1";
            this.plusProgressBar1.Value = 50;
            // 
            // tabDemo
            // 
            this.tabDemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDemo.Controls.Add(this.tabDemo1);
            this.tabDemo.Controls.Add(this.tabDemo2);
            this.tabDemo.Controls.Add(this.tabDescription);
            this.tabDemo.Location = new System.Drawing.Point(7, 6);
            this.tabDemo.Name = "tabDemo";
            this.tabDemo.SelectedIndex = 0;
            this.tabDemo.Size = new System.Drawing.Size(677, 429);
            this.tabDemo.TabIndex = 0;
            // 
            // tabDemo2
            // 
            this.tabDemo2.Controls.Add(this.plusProgressBar18);
            this.tabDemo2.Controls.Add(this.plusProgressBar17);
            this.tabDemo2.Controls.Add(this.plusProgressBar16);
            this.tabDemo2.Controls.Add(this.plusButton2);
            this.tabDemo2.Controls.Add(this.plusProgressBar15);
            this.tabDemo2.Controls.Add(this.plusProgressBar14);
            this.tabDemo2.Controls.Add(this.plusProgressBar13);
            this.tabDemo2.Controls.Add(this.plusProgressBar12);
            this.tabDemo2.Controls.Add(this.plusProgressBar11);
            this.tabDemo2.Location = new System.Drawing.Point(4, 22);
            this.tabDemo2.Name = "tabDemo2";
            this.tabDemo2.Size = new System.Drawing.Size(669, 403);
            this.tabDemo2.TabIndex = 1;
            this.tabDemo2.Text = "Demo2";
            // 
            // plusProgressBar18
            // 
            this.plusProgressBar18.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plusProgressBar18.BackgroundImage")));
            this.plusProgressBar18.BlockBorderColor = System.Drawing.Color.Black;
            this.plusProgressBar18.FillMode = Pelmero.Windows.Forms.ProgressBarFillMode.Solid;
            this.plusProgressBar18.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.plusProgressBar18.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar18.Location = new System.Drawing.Point(16, 328);
            this.plusProgressBar18.Maximum = 70;
            this.plusProgressBar18.Name = "plusProgressBar18";
            this.plusProgressBar18.Size = new System.Drawing.Size(224, 32);
            this.plusProgressBar18.TabIndex = 8;
            this.plusProgressBar18.Tag = "1";
            this.plusProgressBar18.Text = "plusProgressBar18";
            this.plusProgressBar18.Value = 50;
            // 
            // plusProgressBar17
            // 
            this.plusProgressBar17.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.plusProgressBar17.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar17.BlockSize = new System.Drawing.Size(5, 13);
            this.plusProgressBar17.BlockSpacing = 4;
            this.plusProgressBar17.BorderColor = System.Drawing.Color.Black;
            this.plusProgressBar17.BottomGap = 5;
            this.plusProgressBar17.FillMode = Pelmero.Windows.Forms.ProgressBarFillMode.Solid;
            this.plusProgressBar17.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar17.Location = new System.Drawing.Point(16, 280);
            this.plusProgressBar17.Maximum = 90;
            this.plusProgressBar17.Name = "plusProgressBar17";
            this.plusProgressBar17.Size = new System.Drawing.Size(224, 32);
            this.plusProgressBar17.TabIndex = 7;
            this.plusProgressBar17.Tag = "1";
            this.plusProgressBar17.Text = "plusProgressBar17";
            this.plusProgressBar17.TopGap = 5;
            this.plusProgressBar17.Value = 50;
            // 
            // plusProgressBar16
            // 
            this.plusProgressBar16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plusProgressBar16.BackgroundImage")));
            this.plusProgressBar16.BlockBorder3D = System.Windows.Forms.Border3DStyle.Etched;
            this.plusProgressBar16.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar16.FillMode = Pelmero.Windows.Forms.ProgressBarFillMode.Solid;
            this.plusProgressBar16.ForeColor = System.Drawing.Color.Transparent;
            this.plusProgressBar16.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar16.Location = new System.Drawing.Point(16, 240);
            this.plusProgressBar16.Name = "plusProgressBar16";
            this.plusProgressBar16.Size = new System.Drawing.Size(224, 25);
            this.plusProgressBar16.TabIndex = 6;
            this.plusProgressBar16.Tag = "1";
            this.plusProgressBar16.Text = "plusProgressBar16";
            this.plusProgressBar16.Value = 50;
            // 
            // plusButton2
            // 
            this.plusButton2.HoverStyle.InnerBorderWidth = 0;
            this.plusButton2.HoverStyle.OuterBorderWidth = 0;
            this.plusButton2.Location = new System.Drawing.Point(504, 344);
            this.plusButton2.Name = "plusButton2";
            this.plusButton2.NormalStyle.InnerBorderWidth = 0;
            this.plusButton2.NormalStyle.OuterBorderWidth = 0;
            this.plusButton2.PressedStyle.InnerBorderWidth = 0;
            this.plusButton2.PressedStyle.OuterBorderWidth = 0;
            this.plusButton2.RenderStyle = Pelmero.Windows.Forms.PlusButtonStyle.XP;
            this.plusButton2.Size = new System.Drawing.Size(152, 48);
            this.plusButton2.TabIndex = 5;
            this.plusButton2.Text = "Start";
            this.plusButton2.Click += new System.EventHandler(this.plusButton2_Click);
            // 
            // plusProgressBar15
            // 
            this.plusProgressBar15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
            this.plusProgressBar15.BandImage = ((System.Drawing.Image)(resources.GetObject("plusProgressBar15.BandImage")));
            this.plusProgressBar15.BlockAlign = Pelmero.Windows.Forms.BlockAlignment.Default;
            this.plusProgressBar15.BlockAutoSize = false;
            this.plusProgressBar15.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar15.BlockSize = new System.Drawing.Size(16, 16);
            this.plusProgressBar15.BlockSpacing = 0;
            this.plusProgressBar15.FillMode = Pelmero.Windows.Forms.ProgressBarFillMode.Image;
            this.plusProgressBar15.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar15.Location = new System.Drawing.Point(16, 208);
            this.plusProgressBar15.Maximum = 130;
            this.plusProgressBar15.Name = "plusProgressBar15";
            this.plusProgressBar15.Size = new System.Drawing.Size(224, 18);
            this.plusProgressBar15.TabIndex = 4;
            this.plusProgressBar15.Tag = "1";
            this.plusProgressBar15.Text = "plusProgressBar15";
            this.plusProgressBar15.TopGap = 0;
            this.plusProgressBar15.Value = 50;
            // 
            // plusProgressBar14
            // 
            this.plusProgressBar14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plusProgressBar14.BackgroundImage")));
            this.plusProgressBar14.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar14.BorderColor = System.Drawing.Color.Black;
            this.plusProgressBar14.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.plusProgressBar14.GradientMode = Pelmero.Windows.Forms.ProgressGradientMode.Corner;
            this.plusProgressBar14.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.Red)), ((System.Drawing.Color)(System.Drawing.Color.Yellow)), ((System.Drawing.Color)(System.Drawing.Color.Blue))};
            this.plusProgressBar14.Location = new System.Drawing.Point(16, 160);
            this.plusProgressBar14.Maximum = 110;
            this.plusProgressBar14.Name = "plusProgressBar14";
            this.plusProgressBar14.Size = new System.Drawing.Size(224, 32);
            this.plusProgressBar14.TabIndex = 3;
            this.plusProgressBar14.Tag = "1";
            this.plusProgressBar14.Text = "plusProgressBar14";
            this.plusProgressBar14.Value = 50;
            // 
            // plusProgressBar13
            // 
            this.plusProgressBar13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plusProgressBar13.BackgroundImage")));
            this.plusProgressBar13.BlockAutoSize = false;
            this.plusProgressBar13.BlockBorder3D = System.Windows.Forms.Border3DStyle.Raised;
            this.plusProgressBar13.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar13.BlockMode = Pelmero.Windows.Forms.ProgressBarBlockMode.None;
            this.plusProgressBar13.BlockSize = new System.Drawing.Size(13, 20);
            this.plusProgressBar13.FillMode = Pelmero.Windows.Forms.ProgressBarFillMode.Solid;
            this.plusProgressBar13.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar13.Location = new System.Drawing.Point(16, 112);
            this.plusProgressBar13.Maximum = 80;
            this.plusProgressBar13.Name = "plusProgressBar13";
            this.plusProgressBar13.Size = new System.Drawing.Size(224, 32);
            this.plusProgressBar13.TabIndex = 2;
            this.plusProgressBar13.Tag = "1";
            this.plusProgressBar13.Text = "plusProgressBar13";
            this.plusProgressBar13.Value = 50;
            // 
            // plusProgressBar12
            // 
            this.plusProgressBar12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plusProgressBar12.BackgroundImage")));
            this.plusProgressBar12.BandImage = ((System.Drawing.Image)(resources.GetObject("plusProgressBar12.BandImage")));
            this.plusProgressBar12.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar12.BlockMode = Pelmero.Windows.Forms.ProgressBarBlockMode.None;
            this.plusProgressBar12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plusProgressBar12.FillMode = Pelmero.Windows.Forms.ProgressBarFillMode.Image;
            this.plusProgressBar12.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar12.Location = new System.Drawing.Point(16, 64);
            this.plusProgressBar12.Maximum = 90;
            this.plusProgressBar12.Name = "plusProgressBar12";
            this.plusProgressBar12.Size = new System.Drawing.Size(224, 32);
            this.plusProgressBar12.TabIndex = 1;
            this.plusProgressBar12.Tag = "1";
            this.plusProgressBar12.Text = "plusProgressBar12";
            this.plusProgressBar12.Value = 50;
            // 
            // plusProgressBar11
            // 
            this.plusProgressBar11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plusProgressBar11.BackgroundImage")));
            this.plusProgressBar11.BandImage = ((System.Drawing.Image)(resources.GetObject("plusProgressBar11.BandImage")));
            this.plusProgressBar11.BlockAutoSize = false;
            this.plusProgressBar11.BlockBorderColor = System.Drawing.Color.Empty;
            this.plusProgressBar11.BlockMode = Pelmero.Windows.Forms.ProgressBarBlockMode.None;
            this.plusProgressBar11.BlockSize = new System.Drawing.Size(13, 30);
            this.plusProgressBar11.BottomGap = 5;
            this.plusProgressBar11.FillMode = Pelmero.Windows.Forms.ProgressBarFillMode.Image;
            this.plusProgressBar11.ImageMode = Pelmero.Windows.Forms.ProgressImageMode.NineSlices;
            this.plusProgressBar11.InterpolationColors = new Color[] {((System.Drawing.Color)(System.Drawing.Color.White)), ((System.Drawing.Color)(System.Drawing.Color.LightGreen)), ((System.Drawing.Color)(System.Drawing.Color.White))};
            this.plusProgressBar11.LeftGap = 4;
            this.plusProgressBar11.Location = new System.Drawing.Point(16, 16);
            this.plusProgressBar11.Name = "plusProgressBar11";
            this.plusProgressBar11.RightGap = 4;
            this.plusProgressBar11.Size = new System.Drawing.Size(224, 32);
            this.plusProgressBar11.TabIndex = 0;
            this.plusProgressBar11.Tag = "1";
            this.plusProgressBar11.Text = "plusProgressBar11";
            this.plusProgressBar11.TopGap = 5;
            this.plusProgressBar11.Value = 50;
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
            this.button.TabIndex = 1;
            this.button.Text = "Exit";
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // PlusProgressBarDemo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.button;
            this.ClientSize = new System.Drawing.Size(692, 466);
            this.Controls.Add(this.button);
            this.Controls.Add(this.tabDemo);
            this.Name = "PlusProgressBarDemo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PlusProgressBarDemo";
            this.Load += new System.EventHandler(this.PlusProgressBarDemo_Load);
            this.tabDescription.ResumeLayout(false);
            this.tabDemo1.ResumeLayout(false);
            this.tabDemo.ResumeLayout(false);
            this.tabDemo2.ResumeLayout(false);
            this.ResumeLayout(false);
            
            
        }

		[STAThread]
		static void Main() 
		{
			Application.Run(new PlusProgressBarDemo());
		}

		private void button_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Hooks the tab-change and focus events at load time rather than in the designer code.
		/// </summary>
		private void PlusProgressBarDemo_Load(object sender, System.EventArgs e)
		{
			this.tabDemo.SelectedIndexChanged += new EventHandler(tabDemo_SelectedIndexChanged);
			this.tbDescription.GotFocus += new EventHandler(tbDescription_GotFocus);
		}

		/// <summary>
		/// Moves focus from the description text box to the Exit button, so the description never
		/// keeps keyboard focus.
		/// </summary>
		private void tbDescription_GotFocus(object sender, System.EventArgs e)
		{
			this.button.Select();
			this.button.Focus();
		}

        private void plusButton1_Click(object sender, System.EventArgs e)
        {
            // The stop branch unhooks and disposes the timer, so every Start builds a fresh Timer
            // instead of reusing the old one.
            if (inAnimate)
            {
                this.plusButton1.Text = "Start";
                timer.Stop();
                timer.Tick -= new EventHandler(timer_Tick);
                timer.Dispose();
                inAnimate = false;
            }
            else
            {
                this.plusButton1.Text = "Stop";
                timer = new Timer();
                // The interval is in milliseconds. Each tick moves every bar by one Step.
                timer.Interval = 5;
                timer.Tick += new EventHandler(this.timer_Tick);

                // Start the timer
                timer.Start();
                inAnimate = true;
            }
        }

        private void plusButton2_Click(object sender, System.EventArgs e)
        {
            if (inAnimate)
            {
                this.plusButton2.Text = "Start";
                timer2.Stop();
                timer2.Tick -= new EventHandler(timer_Tick2);
                timer2.Dispose();
                inAnimate = false;
            }
            else
            {
                this.plusButton2.Text = "Stop";
                // Kept in its own field, separate from timer, so it can be stopped from here or
                // from the tab-change handler.
                timer2 = new Timer();
                timer2.Interval = 5;
                timer2.Tick += new EventHandler(this.timer_Tick2);
      
                // Start the timer
                timer2.Start();
                inAnimate = true;
            }
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            int tag;
            PlusProgressBar bar;

            // The tab also holds a PlusButton. The as-cast leaves it null, so it is skipped.
            for (int i = 0; i < this.tabDemo1.Controls.Count; i++)
            {
                bar = this.tabDemo1.Controls[i] as PlusProgressBar;

                if (bar != null)
                {
                    try
                    {
                        // Tag starts as the string "1" and later holds a boxed int from the flip
                        // below, and Convert.ToInt32 accepts both. A bar whose Tag fails to
                        // convert is skipped.
                        tag = System.Convert.ToInt32(bar.Tag);
                    }
                    catch
                    {
                        continue;
                    }
                    
                    bar.Value += tag * bar.Step;

                    // Example: Tag 1, Value 50, Maximum 60. Once Value reaches 60 or more, Tag
                    // becomes -1 and later ticks subtract Step until Value reaches Minimum.
                    if ((bar.Value >= bar.Maximum) || (bar.Value <= bar.Minimum))
                    {
                        bar.Tag = -tag;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as timer_Tick, but for the bars on the second demo tab.
        /// </summary>
        private void timer_Tick2(object sender, System.EventArgs e)
        {
            int tag;
            PlusProgressBar bar;

            for (int i = 0; i < this.tabDemo2.Controls.Count; i++)
            {
                bar = this.tabDemo2.Controls[i] as PlusProgressBar;

                if (bar != null)
                {
                    try
                    {
                        tag = System.Convert.ToInt32(bar.Tag);
                    }
                    catch
                    {
                        continue;
                    }

                    bar.Value += tag * bar.Step;

                    if ((bar.Value >= bar.Maximum) || (bar.Value <= bar.Minimum))
                    {
                        bar.Tag = -tag;
                    }
                }
            }
        }

        private void tabDemo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The handler cannot tell which tab's timer was running, so it resets both captions. A
            // timer field stays null until its button is first pressed, hence the null checks.
            if (this.inAnimate)
            {
                this.plusButton1.Text = "Start";
                if (timer != null)
                {
                    timer.Stop();
                    timer.Tick -= new EventHandler(timer_Tick);
                    timer.Dispose();
                }

                this.plusButton2.Text = "Start";
                if (timer2 != null)
                {
                    timer2.Stop();
                    timer2.Tick -= new EventHandler(timer_Tick2);
                    timer2.Dispose();
                }

                inAnimate = false;
            }
        }
	}
}
