/*
 * Builds a demo window with a tab of PlusNumericUpDown controls in varied styles, ranges,
 * increments and formats, plus a description tab; the Exit button, also the form's cancel button,
 * closes it.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using Pelmero.Windows.Forms;

namespace Pelmero.PlusSuite.Samples {
    /// <summary>
    /// PlusNumericUpDown Sample
    /// </summary>
    public partial class PlusNumericUpDownDemo : Form {
        public PlusNumericUpDownDemo() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.tabDescription = new System.Windows.Forms.TabPage();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tabDemo1 = new System.Windows.Forms.TabPage();
            this.plusNumericUpDown21 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown22 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown23 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown24 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown25 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown26 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown27 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown28 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown20 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown19 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown18 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown17 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown16 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown15 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown14 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown13 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown12 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown11 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown10 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown9 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown8 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown7 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown6 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown5 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown4 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown3 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown2 = new Pelmero.Windows.Forms.PlusNumericUpDown();
            this.plusNumericUpDown1 = new Pelmero.Windows.Forms.PlusNumericUpDown();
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
            this.tbDescription.Text = "This code sample demonstrates the usage of the PlusNumericUpDown control.";
            // 
            // tabDemo1
            // 
            this.tabDemo1.Controls.Add(this.plusNumericUpDown21);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown22);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown23);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown24);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown25);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown26);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown27);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown28);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown20);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown19);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown18);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown17);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown16);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown15);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown14);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown13);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown12);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown11);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown10);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown9);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown8);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown7);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown6);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown5);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown4);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown3);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown2);
            this.tabDemo1.Controls.Add(this.plusNumericUpDown1);
            this.tabDemo1.Location = new System.Drawing.Point(4, 22);
            this.tabDemo1.Name = "tabDemo1";
            this.tabDemo1.Size = new System.Drawing.Size(669, 407);
            this.tabDemo1.TabIndex = 0;
            this.tabDemo1.Text = "Demo1";
            // 
            // plusNumericUpDown21
            // 
            this.plusNumericUpDown21.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(152)), ((System.Byte)(152)));
            this.plusNumericUpDown21.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown21.ButtonsOutsideBorder = true;
            this.plusNumericUpDown21.ControlStyle = Pelmero.Windows.Forms.ControlStyle.BlueBarNoTheme;
            this.plusNumericUpDown21.Hot = false;
            this.plusNumericUpDown21.Location = new System.Drawing.Point(512, 328);
            this.plusNumericUpDown21.Name = "plusNumericUpDown21";
            this.plusNumericUpDown21.Size = new System.Drawing.Size(120, 40);
            this.plusNumericUpDown21.TabIndex = 48;
            this.plusNumericUpDown21.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.plusNumericUpDown21.UpDownHAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.plusNumericUpDown21.UpDownVAlign = Pelmero.Windows.Forms.VerticalAlignment.Bottom;
            // 
            // plusNumericUpDown22
            // 
            this.plusNumericUpDown22.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2007;
            this.plusNumericUpDown22.Hot = false;
            this.plusNumericUpDown22.Location = new System.Drawing.Point(352, 328);
            this.plusNumericUpDown22.Name = "plusNumericUpDown22";
            this.plusNumericUpDown22.Size = new System.Drawing.Size(120, 32);
            this.plusNumericUpDown22.TabIndex = 47;
            this.plusNumericUpDown22.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.plusNumericUpDown22.UpDownHAlign = System.Windows.Forms.LeftRightAlignment.Left;
            // 
            // plusNumericUpDown23
            // 
            this.plusNumericUpDown23.Hot = false;
            this.plusNumericUpDown23.Location = new System.Drawing.Point(200, 328);
            this.plusNumericUpDown23.Name = "plusNumericUpDown23";
            this.plusNumericUpDown23.Size = new System.Drawing.Size(120, 32);
            this.plusNumericUpDown23.TabIndex = 46;
            this.plusNumericUpDown23.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.plusNumericUpDown23.UpDownHAlign = System.Windows.Forms.LeftRightAlignment.Left;
            // 
            // plusNumericUpDown24
            // 
            this.plusNumericUpDown24.Border3DHot = System.Windows.Forms.Border3DStyle.Sunken;
            this.plusNumericUpDown24.Border3DNormal = System.Windows.Forms.Border3DStyle.Raised;
            this.plusNumericUpDown24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plusNumericUpDown24.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown24.ButtonsOutsideBorder = true;
            this.plusNumericUpDown24.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Vista;
            this.plusNumericUpDown24.Hot = false;
            this.plusNumericUpDown24.Location = new System.Drawing.Point(48, 328);
            this.plusNumericUpDown24.Name = "plusNumericUpDown24";
            this.plusNumericUpDown24.Size = new System.Drawing.Size(120, 40);
            this.plusNumericUpDown24.TabIndex = 45;
            this.plusNumericUpDown24.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown24.UpDownHAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.plusNumericUpDown24.UpDownVAlign = Pelmero.Windows.Forms.VerticalAlignment.Top;
            // 
            // plusNumericUpDown25
            // 
            this.plusNumericUpDown25.ButtonsOutsideBorder = true;
            this.plusNumericUpDown25.ControlStyle = Pelmero.Windows.Forms.ControlStyle.BlueBarNoTheme;
            this.plusNumericUpDown25.Hot = false;
            this.plusNumericUpDown25.Location = new System.Drawing.Point(512, 288);
            this.plusNumericUpDown25.Name = "plusNumericUpDown25";
            this.plusNumericUpDown25.TabIndex = 44;
            this.plusNumericUpDown25.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown25.UpDownHAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.plusNumericUpDown25.UpDownWidth = 25;
            // 
            // plusNumericUpDown26
            // 
            this.plusNumericUpDown26.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2007;
            this.plusNumericUpDown26.Hot = false;
            this.plusNumericUpDown26.Location = new System.Drawing.Point(352, 288);
            this.plusNumericUpDown26.Name = "plusNumericUpDown26";
            this.plusNumericUpDown26.TabIndex = 43;
            this.plusNumericUpDown26.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown26.UpDownHAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.plusNumericUpDown26.UpDownWidth = 30;
            // 
            // plusNumericUpDown27
            // 
            this.plusNumericUpDown27.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(110)), ((System.Byte)(0)));
            this.plusNumericUpDown27.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown27.Hot = false;
            this.plusNumericUpDown27.Location = new System.Drawing.Point(200, 288);
            this.plusNumericUpDown27.Name = "plusNumericUpDown27";
            this.plusNumericUpDown27.TabIndex = 42;
            this.plusNumericUpDown27.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown27.UpDownHAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.plusNumericUpDown27.UpDownHeight = 18;
            // 
            // plusNumericUpDown28
            // 
            this.plusNumericUpDown28.Border3DHot = System.Windows.Forms.Border3DStyle.Bump;
            this.plusNumericUpDown28.Border3DNormal = System.Windows.Forms.Border3DStyle.Etched;
            this.plusNumericUpDown28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plusNumericUpDown28.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown28.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Vista;
            this.plusNumericUpDown28.Hot = false;
            this.plusNumericUpDown28.Location = new System.Drawing.Point(48, 288);
            this.plusNumericUpDown28.Name = "plusNumericUpDown28";
            this.plusNumericUpDown28.TabIndex = 41;
            this.plusNumericUpDown28.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown28.UpDownHAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.plusNumericUpDown28.UpDownHeight = 18;
            // 
            // plusNumericUpDown20
            // 
            this.plusNumericUpDown20.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.plusNumericUpDown20.ControlStyle = Pelmero.Windows.Forms.ControlStyle.BlueBarNoTheme;
            this.plusNumericUpDown20.ForeColor = System.Drawing.Color.Gold;
            this.plusNumericUpDown20.Hot = false;
            this.plusNumericUpDown20.Location = new System.Drawing.Point(512, 224);
            this.plusNumericUpDown20.Name = "plusNumericUpDown20";
            this.plusNumericUpDown20.Size = new System.Drawing.Size(120, 40);
            this.plusNumericUpDown20.TabIndex = 40;
            this.plusNumericUpDown20.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // plusNumericUpDown19
            // 
            this.plusNumericUpDown19.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2007;
            this.plusNumericUpDown19.Enabled = false;
            this.plusNumericUpDown19.Hot = false;
            this.plusNumericUpDown19.Location = new System.Drawing.Point(352, 224);
            this.plusNumericUpDown19.Name = "plusNumericUpDown19";
            this.plusNumericUpDown19.Size = new System.Drawing.Size(120, 32);
            this.plusNumericUpDown19.TabIndex = 39;
            this.plusNumericUpDown19.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // plusNumericUpDown18
            // 
            this.plusNumericUpDown18.Hot = false;
            this.plusNumericUpDown18.Location = new System.Drawing.Point(200, 224);
            this.plusNumericUpDown18.Name = "plusNumericUpDown18";
            this.plusNumericUpDown18.Size = new System.Drawing.Size(120, 32);
            this.plusNumericUpDown18.TabIndex = 38;
            this.plusNumericUpDown18.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // plusNumericUpDown17
            // 
            this.plusNumericUpDown17.Border3DHot = System.Windows.Forms.Border3DStyle.Sunken;
            this.plusNumericUpDown17.Border3DNormal = System.Windows.Forms.Border3DStyle.Raised;
            this.plusNumericUpDown17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plusNumericUpDown17.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Vista;
            this.plusNumericUpDown17.Hot = false;
            this.plusNumericUpDown17.Location = new System.Drawing.Point(48, 224);
            this.plusNumericUpDown17.Name = "plusNumericUpDown17";
            this.plusNumericUpDown17.Size = new System.Drawing.Size(120, 40);
            this.plusNumericUpDown17.TabIndex = 37;
            this.plusNumericUpDown17.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // plusNumericUpDown16
            // 
            this.plusNumericUpDown16.ButtonsOutsideBorder = true;
            this.plusNumericUpDown16.ControlStyle = Pelmero.Windows.Forms.ControlStyle.BlueBarNoTheme;
            this.plusNumericUpDown16.Hot = false;
            this.plusNumericUpDown16.Location = new System.Drawing.Point(512, 184);
            this.plusNumericUpDown16.Name = "plusNumericUpDown16";
            this.plusNumericUpDown16.TabIndex = 36;
            this.plusNumericUpDown16.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown16.UpDownWidth = 25;
            // 
            // plusNumericUpDown15
            // 
            this.plusNumericUpDown15.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2007;
            this.plusNumericUpDown15.Hot = false;
            this.plusNumericUpDown15.Location = new System.Drawing.Point(352, 184);
            this.plusNumericUpDown15.Name = "plusNumericUpDown15";
            this.plusNumericUpDown15.TabIndex = 35;
            this.plusNumericUpDown15.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown15.UpDownWidth = 30;
            // 
            // plusNumericUpDown14
            // 
            this.plusNumericUpDown14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(254)), ((System.Byte)(190)));
            this.plusNumericUpDown14.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown14.Hot = false;
            this.plusNumericUpDown14.Location = new System.Drawing.Point(200, 184);
            this.plusNumericUpDown14.Name = "plusNumericUpDown14";
            this.plusNumericUpDown14.TabIndex = 34;
            this.plusNumericUpDown14.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown14.UpDownHeight = 18;
            // 
            // plusNumericUpDown13
            // 
            this.plusNumericUpDown13.Border3DHot = System.Windows.Forms.Border3DStyle.Bump;
            this.plusNumericUpDown13.Border3DNormal = System.Windows.Forms.Border3DStyle.Etched;
            this.plusNumericUpDown13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plusNumericUpDown13.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown13.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Vista;
            this.plusNumericUpDown13.Hot = false;
            this.plusNumericUpDown13.Location = new System.Drawing.Point(48, 184);
            this.plusNumericUpDown13.Name = "plusNumericUpDown13";
            this.plusNumericUpDown13.TabIndex = 33;
            this.plusNumericUpDown13.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown13.UpDownHeight = 18;
            // 
            // plusNumericUpDown12
            // 
            this.plusNumericUpDown12.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.plusNumericUpDown12.BorderColorNormal = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(252)), ((System.Byte)(255)));
            this.plusNumericUpDown12.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown12.ButtonsOutsideBorder = true;
            this.plusNumericUpDown12.ControlStyle = Pelmero.Windows.Forms.ControlStyle.BlueBarNoTheme;
            this.plusNumericUpDown12.Hot = false;
            this.plusNumericUpDown12.Location = new System.Drawing.Point(512, 144);
            this.plusNumericUpDown12.Name = "plusNumericUpDown12";
            this.plusNumericUpDown12.TabIndex = 32;
            this.plusNumericUpDown12.UseXPTheme = false;
            // 
            // plusNumericUpDown11
            // 
            this.plusNumericUpDown11.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(95)), ((System.Byte)(0)));
            this.plusNumericUpDown11.BorderColorNormal = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(223)), ((System.Byte)(0)));
            this.plusNumericUpDown11.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown11.ButtonsOutsideBorder = true;
            this.plusNumericUpDown11.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2007;
            this.plusNumericUpDown11.Hot = false;
            this.plusNumericUpDown11.Location = new System.Drawing.Point(352, 144);
            this.plusNumericUpDown11.Name = "plusNumericUpDown11";
            this.plusNumericUpDown11.TabIndex = 31;
            // 
            // plusNumericUpDown10
            // 
            this.plusNumericUpDown10.BorderColorHot = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(190)), ((System.Byte)(193)));
            this.plusNumericUpDown10.BorderColorNormal = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.plusNumericUpDown10.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown10.Hot = false;
            this.plusNumericUpDown10.Location = new System.Drawing.Point(200, 144);
            this.plusNumericUpDown10.Name = "plusNumericUpDown10";
            this.plusNumericUpDown10.TabIndex = 30;
            this.plusNumericUpDown10.UseXPTheme = false;
            // 
            // plusNumericUpDown9
            // 
            this.plusNumericUpDown9.Border3DHot = System.Windows.Forms.Border3DStyle.Sunken;
            this.plusNumericUpDown9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plusNumericUpDown9.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown9.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Vista;
            this.plusNumericUpDown9.Hot = false;
            this.plusNumericUpDown9.Location = new System.Drawing.Point(48, 144);
            this.plusNumericUpDown9.Name = "plusNumericUpDown9";
            this.plusNumericUpDown9.ReadOnly = true;
            this.plusNumericUpDown9.TabIndex = 29;
            // 
            // plusNumericUpDown8
            // 
            this.plusNumericUpDown8.ControlStyle = Pelmero.Windows.Forms.ControlStyle.BlueBarNoTheme;
            this.plusNumericUpDown8.Hot = false;
            this.plusNumericUpDown8.Location = new System.Drawing.Point(512, 72);
            this.plusNumericUpDown8.Name = "plusNumericUpDown8";
            this.plusNumericUpDown8.Size = new System.Drawing.Size(120, 48);
            this.plusNumericUpDown8.TabIndex = 28;
            this.plusNumericUpDown8.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.plusNumericUpDown8.TextVerticalAlign = Pelmero.Windows.Forms.VerticalAlignment.Bottom;
            // 
            // plusNumericUpDown7
            // 
            this.plusNumericUpDown7.Border3DNormal = System.Windows.Forms.Border3DStyle.Sunken;
            this.plusNumericUpDown7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plusNumericUpDown7.ButtonsOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.plusNumericUpDown7.ButtonsOutsideBorder = true;
            this.plusNumericUpDown7.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2007;
            this.plusNumericUpDown7.Hot = false;
            this.plusNumericUpDown7.Location = new System.Drawing.Point(352, 72);
            this.plusNumericUpDown7.Name = "plusNumericUpDown7";
            this.plusNumericUpDown7.Size = new System.Drawing.Size(120, 48);
            this.plusNumericUpDown7.TabIndex = 27;
            this.plusNumericUpDown7.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.plusNumericUpDown7.ThousandSeparator = false;
            this.plusNumericUpDown7.UpDownHeight = 30;
            // 
            // plusNumericUpDown6
            // 
            this.plusNumericUpDown6.Hot = false;
            this.plusNumericUpDown6.Location = new System.Drawing.Point(200, 72);
            this.plusNumericUpDown6.Name = "plusNumericUpDown6";
            this.plusNumericUpDown6.Size = new System.Drawing.Size(120, 48);
            this.plusNumericUpDown6.TabIndex = 26;
            this.plusNumericUpDown6.TextVerticalAlign = Pelmero.Windows.Forms.VerticalAlignment.Top;
            this.plusNumericUpDown6.UseXPTheme = false;
            // 
            // plusNumericUpDown5
            // 
            this.plusNumericUpDown5.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Vista;
            this.plusNumericUpDown5.Hot = false;
            this.plusNumericUpDown5.Increment = 2D;
            this.plusNumericUpDown5.Location = new System.Drawing.Point(48, 72);
            this.plusNumericUpDown5.Maximum = 10D;
            this.plusNumericUpDown5.Name = "plusNumericUpDown5";
            this.plusNumericUpDown5.Size = new System.Drawing.Size(120, 48);
            this.plusNumericUpDown5.TabIndex = 25;
            this.plusNumericUpDown5.Value = 5D;
            this.plusNumericUpDown5.WrapValue = true;
            // 
            // plusNumericUpDown4
            // 
            this.plusNumericUpDown4.ButtonsOutsideBorder = true;
            this.plusNumericUpDown4.ControlStyle = Pelmero.Windows.Forms.ControlStyle.BlueBarNoTheme;
            this.plusNumericUpDown4.DecimalPlaces = 4;
            this.plusNumericUpDown4.Hot = false;
            this.plusNumericUpDown4.Increment = 0.1234D;
            this.plusNumericUpDown4.Location = new System.Drawing.Point(512, 32);
            this.plusNumericUpDown4.Minimum = -100D;
            this.plusNumericUpDown4.Name = "plusNumericUpDown4";
            this.plusNumericUpDown4.TabIndex = 24;
            this.plusNumericUpDown4.UseXPTheme = false;
            // 
            // plusNumericUpDown3
            // 
            this.plusNumericUpDown3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(152)), ((System.Byte)(152)), ((System.Byte)(255)));
            this.plusNumericUpDown3.ButtonsOutsideBorder = true;
            this.plusNumericUpDown3.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2007;
            this.plusNumericUpDown3.DecimalPlaces = 2;
            this.plusNumericUpDown3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.plusNumericUpDown3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.plusNumericUpDown3.Hot = false;
            this.plusNumericUpDown3.Increment = 100D;
            this.plusNumericUpDown3.Location = new System.Drawing.Point(352, 32);
            this.plusNumericUpDown3.Maximum = 1000D;
            this.plusNumericUpDown3.Minimum = -1000D;
            this.plusNumericUpDown3.Name = "plusNumericUpDown3";
            this.plusNumericUpDown3.TabIndex = 23;
            // 
            // plusNumericUpDown2
            // 
            this.plusNumericUpDown2.DecimalPlaces = 2;
            this.plusNumericUpDown2.Hot = false;
            this.plusNumericUpDown2.Increment = 0.5D;
            this.plusNumericUpDown2.Location = new System.Drawing.Point(200, 32);
            this.plusNumericUpDown2.Name = "plusNumericUpDown2";
            this.plusNumericUpDown2.SpecialFormat = Pelmero.Windows.Forms.SpecialNumericFormat.TwoDecimalSeparator;
            this.plusNumericUpDown2.TabIndex = 22;
            this.plusNumericUpDown2.UseXPTheme = false;
            // 
            // plusNumericUpDown1
            // 
            this.plusNumericUpDown1.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Vista;
            this.plusNumericUpDown1.Hot = false;
            this.plusNumericUpDown1.Location = new System.Drawing.Point(48, 32);
            this.plusNumericUpDown1.Minimum = -100D;
            this.plusNumericUpDown1.Name = "plusNumericUpDown1";
            this.plusNumericUpDown1.SpecialFormat = Pelmero.Windows.Forms.SpecialNumericFormat.Thousand;
            this.plusNumericUpDown1.TabIndex = 21;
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
            this.tabDemo.Size = new System.Drawing.Size(677, 433);
            this.tabDemo.TabIndex = 0;
            // 
            // button
            // 
            this.button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            // PlusNumericUpDownDemo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.button;
            this.ClientSize = new System.Drawing.Size(692, 470);
            this.Controls.Add(this.button);
            this.Controls.Add(this.tabDemo);
            this.Name = "PlusNumericUpDownDemo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PlusNumericUpDown Demo";
            this.Load += new System.EventHandler(this.PlusNumericUpDownDemo_Load);
            this.tabDescription.ResumeLayout(false);
            this.tabDemo1.ResumeLayout(false);
            this.tabDemo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for clipboard,
        /// drag-and-drop and common dialogs.
        /// </summary>
        [STAThread]
        private static void Main() {
            Application.Run(new PlusNumericUpDownDemo());
        }

        private void button_Click(object sender, EventArgs e) {
            Close();
        }

        private void PlusNumericUpDownDemo_Load(object sender, EventArgs e) {
        }

        private void tbDescription_GotFocus(object sender, EventArgs e) {
            button.Select();
            button.Focus();
        }
    }
}
