/*
 * Hosts a PlusShortcutBar in a Windows Forms window and lets the user switch between seven
 * prebuilt configurations of it, adjust its spacing values and toggle its editing policy at run
 * time. Each radio button carries its demo number in Tag; rb_CheckedChanged parses that number and
 * hands it to DoDemo. Each Do…Demo method clears and restyles the bar through ClearBar, fills it
 * with pages and items, and then calls SetNumerics so the six up-down controls show the bar's
 * current values. Changing an up-down writes its value back to the bar through one shared handler,
 * and four check boxes set or clear PlusShortcutBarPolicy flags. Bar events are logged as lines in
 * tbInfo, and the scroll-style demo adds an extra page-change handler that removeHandler lets the
 * next ClearBar take off again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Pelmero.Windows.Forms;

namespace Pelmero.PlusSuite.Samples
{
	/// <summary>
	/// The form is both the application entry point and its only window; the single bar instance is
	/// reused by every demo rather than recreated.
	/// </summary>
	public class PlusShortcutBarDemo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Icons for the image demo, set by LoadImages in the Load handler after the first demo has
		/// run; only DoSimpleImagesDemo reads them, assigning image1 through image17 in order to
		/// its seventeen items.
		/// </summary>
		private Image image1;
		private Image image2;
		private Image image3;
		private Image image4;
		private Image image5;
		private Image image6;
		private Image image7;
		private Image image8;
		private Image image9;
		private Image image10;
		private Image image11;
		private Image image12;
		private Image image13;
		private Image image14;
		private Image image15;
		private Image image16;
		private Image image17; 	
		/// <summary>
		/// Exit button; it is also the form's CancelButton, so pressing Escape triggers it as well
		/// as a click.
		/// </summary>
		public System.Windows.Forms.Button button;
		public System.Windows.Forms.TabControl tabDemo;
		public System.Windows.Forms.TextBox tbDescription;
		public System.Windows.Forms.TabPage tabDemo1;
		public System.Windows.Forms.TabPage tabDescription;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The one bar every demo rebuilds; its designer settings hold only until the first DoDemo
		/// call runs ResetControlStyle and ClearBar runs ResetAll.
		/// </summary>
		private Pelmero.Windows.Forms.PlusShortcutBar plusShortcutBar1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Demo selectors. Each one's Tag holds the index DoDemo switches on, and the numbers do
		/// not follow the on-screen order: rbOffice2003 sits fourth in the box but carries 5, while
		/// rbVariousHeader carries 4.
		/// </summary>
		private System.Windows.Forms.RadioButton rbSimple3D;
		private System.Windows.Forms.RadioButton rbSimpleFlat;
		private System.Windows.Forms.RadioButton rbSimpleXP;
		private System.Windows.Forms.RadioButton rbImages;
		private System.Windows.Forms.RadioButton rbVariousHeader;
		private System.Windows.Forms.RadioButton rbVariousScroll;
		/// <summary>
		/// Each check box mirrors one PlusShortcutBarPolicy flag. They start checked, but their
		/// handlers are subscribed after Checked is set in InitializeComponent, so that initial
		/// state is not pushed into the bar's Policy.
		/// </summary>
		private System.Windows.Forms.CheckBox cbCanDrop;
		private System.Windows.Forms.CheckBox cbCanAdd;
		private System.Windows.Forms.CheckBox cbCanDelete;
		private System.Windows.Forms.CheckBox cbCanRename;
		/// <summary>
		/// The six up-downs are ReadOnly, so their values change only through the arrows or
		/// SetNumerics, and all six share nudHeaderHeight_ValueChanged, which tells them apart by
		/// sender.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudHeaderHeight;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown nudHeaderVerticalSpace;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown nudItemVerticalSpace;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown nudItemLeftSpace;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown nudItemRightSpace;
		private System.Windows.Forms.NumericUpDown nudHeaderHorizSpace;
		private System.Windows.Forms.RadioButton rbOffice2003;
		/// <summary>
		/// Event log; the bar's event handlers append one line per event, and nothing in this form
		/// clears it.
		/// </summary>
		private System.Windows.Forms.TextBox tbInfo;

		/// <summary>
		/// Only builds the controls; bar content and bar event subscriptions are set up later in
		/// the Load handler.
		/// </summary>
		public PlusShortcutBarDemo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates and lays out every control, with layout suspended and the up-downs inside
		/// BeginInit/EndInit until all properties are set. In tabDemo1 the Fill panel is added
		/// before the splitter and the bar because Windows Forms docks the last added control
		/// first. The bar takes the left 176 pixels, the 5-pixel splitter docks beside it, and the
		/// panel fills the rest: 176 + 5 + 488 = 669, the page width. Handlers are attached after
		/// each control's initial values, so those values raise no handler calls.
		/// </summary>
		private void InitializeComponent() 
		{
            this.tabDescription = new System.Windows.Forms.TabPage();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tabDemo1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nudItemRightSpace = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudItemLeftSpace = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudItemVerticalSpace = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudHeaderVerticalSpace = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudHeaderHorizSpace = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudHeaderHeight = new System.Windows.Forms.NumericUpDown();
            this.cbCanRename = new System.Windows.Forms.CheckBox();
            this.cbCanDelete = new System.Windows.Forms.CheckBox();
            this.cbCanAdd = new System.Windows.Forms.CheckBox();
            this.cbCanDrop = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbVariousScroll = new System.Windows.Forms.RadioButton();
            this.rbVariousHeader = new System.Windows.Forms.RadioButton();
            this.rbImages = new System.Windows.Forms.RadioButton();
            this.rbSimpleXP = new System.Windows.Forms.RadioButton();
            this.rbSimpleFlat = new System.Windows.Forms.RadioButton();
            this.rbSimple3D = new System.Windows.Forms.RadioButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.plusShortcutBar1 = new Pelmero.Windows.Forms.PlusShortcutBar();
            this.tabDemo = new System.Windows.Forms.TabControl();
            this.button = new System.Windows.Forms.Button();
            this.rbOffice2003 = new System.Windows.Forms.RadioButton();
            this.tabDescription.SuspendLayout();
            this.tabDemo1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.nudItemRightSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudItemLeftSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudItemVerticalSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudHeaderVerticalSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudHeaderHorizSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudHeaderHeight)).BeginInit();
            this.groupBox1.SuspendLayout();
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
            this.tbDescription.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (0)));
            this.tbDescription.Location = new System.Drawing.Point(0, 0);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDescription.Size = new System.Drawing.Size(669, 407);
            this.tbDescription.TabIndex = 0;
            this.tbDescription.Text = "This code sample demonstrates the use of the PlusShortcutBar control. ";
            // 
            // tabDemo1
            // 
            this.tabDemo1.Controls.Add(this.panel1);
            this.tabDemo1.Controls.Add(this.splitter1);
            this.tabDemo1.Controls.Add(this.plusShortcutBar1);
            this.tabDemo1.Location = new System.Drawing.Point(4, 22);
            this.tabDemo1.Name = "tabDemo1";
            this.tabDemo1.Size = new System.Drawing.Size(669, 407);
            this.tabDemo1.TabIndex = 0;
            this.tabDemo1.Text = "Demo1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbInfo);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.cbCanRename);
            this.panel1.Controls.Add(this.cbCanDelete);
            this.panel1.Controls.Add(this.cbCanAdd);
            this.panel1.Controls.Add(this.cbCanDrop);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(181, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(488, 407);
            this.panel1.TabIndex = 2;
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(184, 216);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(296, 184);
            this.tbInfo.TabIndex = 7;
            this.tbInfo.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.nudItemRightSpace);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.nudItemLeftSpace);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.nudItemVerticalSpace);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.nudHeaderVerticalSpace);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.nudHeaderHorizSpace);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.nudHeaderHeight);
            this.groupBox2.Location = new System.Drawing.Point(184, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(296, 200);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Global Properties";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(184, 23);
            this.label7.TabIndex = 18;
            this.label7.Text = "Item Right Spacing";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudItemRightSpace
            // 
            this.nudItemRightSpace.Location = new System.Drawing.Point(208, 152);
            this.nudItemRightSpace.Name = "nudItemRightSpace";
            this.nudItemRightSpace.ReadOnly = true;
            this.nudItemRightSpace.Size = new System.Drawing.Size(72, 20);
            this.nudItemRightSpace.TabIndex = 17;
            this.nudItemRightSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudItemRightSpace.ValueChanged += new System.EventHandler(this.nudHeaderHeight_ValueChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(184, 23);
            this.label6.TabIndex = 16;
            this.label6.Text = "Item Left Spacing";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudItemLeftSpace
            // 
            this.nudItemLeftSpace.Location = new System.Drawing.Point(208, 128);
            this.nudItemLeftSpace.Name = "nudItemLeftSpace";
            this.nudItemLeftSpace.ReadOnly = true;
            this.nudItemLeftSpace.Size = new System.Drawing.Size(72, 20);
            this.nudItemLeftSpace.TabIndex = 15;
            this.nudItemLeftSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudItemLeftSpace.ValueChanged += new System.EventHandler(this.nudHeaderHeight_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(184, 23);
            this.label5.TabIndex = 14;
            this.label5.Text = "Item Vertical Spacing";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudItemVerticalSpace
            // 
            this.nudItemVerticalSpace.Location = new System.Drawing.Point(208, 104);
            this.nudItemVerticalSpace.Name = "nudItemVerticalSpace";
            this.nudItemVerticalSpace.ReadOnly = true;
            this.nudItemVerticalSpace.Size = new System.Drawing.Size(72, 20);
            this.nudItemVerticalSpace.TabIndex = 13;
            this.nudItemVerticalSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudItemVerticalSpace.ValueChanged += new System.EventHandler(this.nudHeaderHeight_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 23);
            this.label4.TabIndex = 12;
            this.label4.Text = "Header Vertical Spacing";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudHeaderVerticalSpace
            // 
            this.nudHeaderVerticalSpace.Location = new System.Drawing.Point(208, 80);
            this.nudHeaderVerticalSpace.Name = "nudHeaderVerticalSpace";
            this.nudHeaderVerticalSpace.ReadOnly = true;
            this.nudHeaderVerticalSpace.Size = new System.Drawing.Size(72, 20);
            this.nudHeaderVerticalSpace.TabIndex = 11;
            this.nudHeaderVerticalSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudHeaderVerticalSpace.ValueChanged += new System.EventHandler(this.nudHeaderHeight_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 23);
            this.label2.TabIndex = 8;
            this.label2.Text = "Header Horizontal Spacing";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudHeaderHorizSpace
            // 
            this.nudHeaderHorizSpace.Location = new System.Drawing.Point(208, 56);
            this.nudHeaderHorizSpace.Name = "nudHeaderHorizSpace";
            this.nudHeaderHorizSpace.ReadOnly = true;
            this.nudHeaderHorizSpace.Size = new System.Drawing.Size(72, 20);
            this.nudHeaderHorizSpace.TabIndex = 7;
            this.nudHeaderHorizSpace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudHeaderHorizSpace.ValueChanged += new System.EventHandler(this.nudHeaderHeight_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 23);
            this.label1.TabIndex = 6;
            this.label1.Text = "Header Height";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudHeaderHeight
            // 
            this.nudHeaderHeight.Location = new System.Drawing.Point(208, 32);
            this.nudHeaderHeight.Name = "nudHeaderHeight";
            this.nudHeaderHeight.ReadOnly = true;
            this.nudHeaderHeight.Size = new System.Drawing.Size(72, 20);
            this.nudHeaderHeight.TabIndex = 5;
            this.nudHeaderHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudHeaderHeight.ValueChanged += new System.EventHandler(this.nudHeaderHeight_ValueChanged);
            // 
            // cbCanRename
            // 
            this.cbCanRename.Checked = true;
            this.cbCanRename.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCanRename.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCanRename.Location = new System.Drawing.Point(8, 344);
            this.cbCanRename.Name = "cbCanRename";
            this.cbCanRename.Size = new System.Drawing.Size(160, 24);
            this.cbCanRename.TabIndex = 4;
            this.cbCanRename.Text = "Can rename page";
            this.cbCanRename.CheckedChanged += new System.EventHandler(this.cbCanRename_CheckedChanged);
            // 
            // cbCanDelete
            // 
            this.cbCanDelete.Checked = true;
            this.cbCanDelete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCanDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCanDelete.Location = new System.Drawing.Point(8, 312);
            this.cbCanDelete.Name = "cbCanDelete";
            this.cbCanDelete.Size = new System.Drawing.Size(160, 24);
            this.cbCanDelete.TabIndex = 3;
            this.cbCanDelete.Text = "Can delete page";
            this.cbCanDelete.CheckedChanged += new System.EventHandler(this.cbCanDelete_CheckedChanged);
            // 
            // cbCanAdd
            // 
            this.cbCanAdd.Checked = true;
            this.cbCanAdd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCanAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCanAdd.Location = new System.Drawing.Point(8, 280);
            this.cbCanAdd.Name = "cbCanAdd";
            this.cbCanAdd.Size = new System.Drawing.Size(160, 24);
            this.cbCanAdd.TabIndex = 2;
            this.cbCanAdd.Text = "Can add page";
            this.cbCanAdd.CheckedChanged += new System.EventHandler(this.cbCanAdd_CheckedChanged);
            // 
            // cbCanDrop
            // 
            this.cbCanDrop.Checked = true;
            this.cbCanDrop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCanDrop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCanDrop.Location = new System.Drawing.Point(8, 248);
            this.cbCanDrop.Name = "cbCanDrop";
            this.cbCanDrop.Size = new System.Drawing.Size(160, 24);
            this.cbCanDrop.TabIndex = 1;
            this.cbCanDrop.Text = "Can change page order";
            this.cbCanDrop.CheckedChanged += new System.EventHandler(this.cbCanDrop_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbOffice2003);
            this.groupBox1.Controls.Add(this.rbVariousScroll);
            this.groupBox1.Controls.Add(this.rbVariousHeader);
            this.groupBox1.Controls.Add(this.rbImages);
            this.groupBox1.Controls.Add(this.rbSimpleXP);
            this.groupBox1.Controls.Add(this.rbSimpleFlat);
            this.groupBox1.Controls.Add(this.rbSimple3D);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 200);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Demo";
            // 
            // rbVariousScroll
            // 
            this.rbVariousScroll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbVariousScroll.Location = new System.Drawing.Point(8, 168);
            this.rbVariousScroll.Name = "rbVariousScroll";
            this.rbVariousScroll.Size = new System.Drawing.Size(152, 24);
            this.rbVariousScroll.TabIndex = 6;
            this.rbVariousScroll.Tag = "6";
            this.rbVariousScroll.Text = "Various Scroll Styles";
            this.rbVariousScroll.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbVariousHeader
            // 
            this.rbVariousHeader.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbVariousHeader.Location = new System.Drawing.Point(8, 144);
            this.rbVariousHeader.Name = "rbVariousHeader";
            this.rbVariousHeader.Size = new System.Drawing.Size(152, 24);
            this.rbVariousHeader.TabIndex = 4;
            this.rbVariousHeader.Tag = "4";
            this.rbVariousHeader.Text = "Various Header Styles";
            this.rbVariousHeader.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbImages
            // 
            this.rbImages.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbImages.Location = new System.Drawing.Point(8, 120);
            this.rbImages.Name = "rbImages";
            this.rbImages.Size = new System.Drawing.Size(152, 24);
            this.rbImages.TabIndex = 3;
            this.rbImages.Tag = "3";
            this.rbImages.Text = "Images";
            this.rbImages.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbSimpleXP
            // 
            this.rbSimpleXP.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSimpleXP.Location = new System.Drawing.Point(8, 72);
            this.rbSimpleXP.Name = "rbSimpleXP";
            this.rbSimpleXP.Size = new System.Drawing.Size(152, 24);
            this.rbSimpleXP.TabIndex = 2;
            this.rbSimpleXP.Tag = "2";
            this.rbSimpleXP.Text = "Simple XP look";
            this.rbSimpleXP.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbSimpleFlat
            // 
            this.rbSimpleFlat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSimpleFlat.Location = new System.Drawing.Point(8, 48);
            this.rbSimpleFlat.Name = "rbSimpleFlat";
            this.rbSimpleFlat.Size = new System.Drawing.Size(152, 24);
            this.rbSimpleFlat.TabIndex = 1;
            this.rbSimpleFlat.Tag = "1";
            this.rbSimpleFlat.Text = "Simple flat look";
            this.rbSimpleFlat.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbSimple3D
            // 
            this.rbSimple3D.Checked = true;
            this.rbSimple3D.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSimple3D.Location = new System.Drawing.Point(8, 24);
            this.rbSimple3D.Name = "rbSimple3D";
            this.rbSimple3D.Size = new System.Drawing.Size(152, 24);
            this.rbSimple3D.TabIndex = 0;
            this.rbSimple3D.TabStop = true;
            this.rbSimple3D.Tag = "0";
            this.rbSimple3D.Text = "Simple 3D look";
            this.rbSimple3D.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter1.Location = new System.Drawing.Point(176, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 407);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // plusShortcutBar1
            // 
            this.plusShortcutBar1.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2000;
            this.plusShortcutBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.plusShortcutBar1.HeaderHoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.plusShortcutBar1.HeaderHoverStyle.InnerBorderWidth = 0;
            this.plusShortcutBar1.HeaderHoverStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.plusShortcutBar1.HeaderNormalStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.plusShortcutBar1.HeaderNormalStyle.InnerBorderWidth = 0;
            this.plusShortcutBar1.HeaderPressedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.plusShortcutBar1.HeaderPressedStyle.InnerBorderWidth = 0;
            this.plusShortcutBar1.HeaderPressedStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.plusShortcutBar1.HoverStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte) (189)), ((System.Byte) (200)), ((System.Byte) (211)));
            this.plusShortcutBar1.HoverStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.plusShortcutBar1.HoverStyle.InnerBorderWidth = 0;
            this.plusShortcutBar1.HoverStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.plusShortcutBar1.Location = new System.Drawing.Point(0, 0);
            this.plusShortcutBar1.Name = "plusShortcutBar1";
            this.plusShortcutBar1.NormalStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.plusShortcutBar1.NormalStyle.InnerBorderWidth = 0;
            this.plusShortcutBar1.NormalStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.plusShortcutBar1.NormalStyle.OuterBorderWidth = 0;
            this.plusShortcutBar1.PreferredLargeImageSize = new System.Drawing.Size(0, 0);
            this.plusShortcutBar1.PreferredSmallImageSize = new System.Drawing.Size(0, 0);
            this.plusShortcutBar1.SelectedStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte) (99)), ((System.Byte) (142)), ((System.Byte) (210)));
            this.plusShortcutBar1.SelectedStyle.InnerBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.plusShortcutBar1.SelectedStyle.InnerBorderWidth = 0;
            this.plusShortcutBar1.SelectedStyle.OuterBorder3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.plusShortcutBar1.Size = new System.Drawing.Size(176, 407);
            this.plusShortcutBar1.TabIndex = 0;
            this.plusShortcutBar1.Text = "plusShortcutBar1";
            // 
            // tabDemo
            // 
            this.tabDemo.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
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
            this.button.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            // rbOffice2003
            // 
            this.rbOffice2003.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbOffice2003.Location = new System.Drawing.Point(8, 96);
            this.rbOffice2003.Name = "rbOffice2003";
            this.rbOffice2003.Size = new System.Drawing.Size(152, 24);
            this.rbOffice2003.TabIndex = 7;
            this.rbOffice2003.Tag = "5";
            this.rbOffice2003.Text = "Simple Office2003 look";
            this.rbOffice2003.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // PlusShortcutBarDemo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.button;
            this.ClientSize = new System.Drawing.Size(692, 470);
            this.Controls.Add(this.button);
            this.Controls.Add(this.tabDemo);
            this.Name = "PlusShortcutBarDemo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PlusShortcutBar Demo";
            this.Load += new System.EventHandler(this.PlusShortcutBarDemo_Load);
            this.tabDescription.ResumeLayout(false);
            this.tabDemo1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.nudItemRightSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudItemLeftSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudItemVerticalSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudHeaderVerticalSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudHeaderHorizSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.nudHeaderHeight)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tabDemo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread; Application.Run shows
		/// the form and pumps messages until it closes.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new PlusShortcutBarDemo());
		}

		#region demo handler code

		private void button_Click(object sender, System.EventArgs e)
		{
			// Closing the main form ends Application.Run and with it the program.
			this.Close();
		}

		/// <summary>
		/// Subscribes the bar's logging events before building the first demo, so any of these
		/// events raised while DoDemo(0) fills the bar already reach tbInfo.
		/// </summary>
		private void PlusShortcutBarDemo_Load(object sender, System.EventArgs e)
		{
			plusShortcutBar1.ItemClick		+= new BarPageItemEventHandler(plusShortcutBar1_ItemClick);
			plusShortcutBar1.CurrentPageChanged += new BarPageEventHandler(plusShortcutBar1_CurrentPageChanged);
			plusShortcutBar1.PageAdded		+= new BarPageEventHandler(plusShortcutBar1_PageAdded);
			plusShortcutBar1.PageRemoved	+= new BarPageEventHandler(plusShortcutBar1_PageRemoved);

			// Index 0 matches rbSimple3D, which InitializeComponent leaves checked without raising
			// its handler, so the bar and the selected radio button agree at start.
			DoDemo(0);

			// Runs after the first demo, which uses no images; the image demo can only be picked
			// later through its radio button, by which time the image fields are set.
			LoadImages();
		}

		private void tbDescription_GotFocus(object sender, System.EventArgs e)
		{
			button.Select();
			button.Focus();
		}

		/// <summary>
		/// Builds each Bitmap from an icon embedded as a manifest resource of this assembly. A
		/// resource name is the default namespace plus the Images folder and the file name, spaces
		/// included, so renaming or moving an icon changes the name needed here. For a name that
		/// matches no resource, GetManifestResourceStream returns null and no bitmap can be built.
		/// </summary>
		private void LoadImages()
		{
			image1 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.AdminTools.ico"));
			image2 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.ControlPanel.ico"));
			image3 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Printer.ico"));
			image4 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.SystemHardDrive.ico"));
			image5 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Dial-Up.ico"));
			image6 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Internet.ico"));
			image7 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.EML.ico"));
			image8 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Downloaded PrFiles.ico"));
			image9 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Network.ico"));
			image10 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Net Service.ico"));
			image11 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Briefcase.ico"));
			image12 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Documents and settings.ico"));
			image13 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Favorites Folder.ico"));
			image14 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.Fonts Dir.ico"));
			image15 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.My Doc Folder.ico"));
			image16 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.MyMusic.ico"));
			image17 = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Images.MyPictures.ico"));
		}

		#region do demos
		/// <summary>
		/// Resets the bar's control style, then runs the demo for the given index; an index with no
		/// case leaves the bar with only that reset.
		/// </summary>
		private void DoDemo(int index)
		{
			plusShortcutBar1.ResetControlStyle();

			switch (index)
			{
				case 0:
					DoSimple3DDemo();
					break;
				case 1:
					DoSimpleFlatDemo();
					break;
				case 2:
					DoSimpleXPDemo();
					break;
				case 3:
					DoSimpleImagesDemo();
					break;
				// Case 5 precedes case 4 because the numbers are tag values; the order of cases
				// has no effect on which one a C# switch selects.
				case 5:
					DoSimpleOffice2003Demo();
					break;

				case 4:
					DoSimpleHeaderStylesDemo();
					break;
				case 6:
					DoSimpleScrollStylesDemo();
					break;
			}
		}

		/// <summary>
		/// Most demos follow one order: suspend layout, ClearBar, set styles, add pages,
		/// SetNumerics, resume layout. Styles are set after ClearBar so that its ResetAll call
		/// comes before the demo's own settings, not after them.
		/// </summary>
		private void DoSimple3DDemo()
		{
			plusShortcutBar1.SuspendLayout();
			ClearBar();

			plusShortcutBar1.HoverStyle.BackColor = SystemColors.Control;
			plusShortcutBar1.HoverStyle.OuterBorder3DStyle = Border3DStyle.Raised;
			plusShortcutBar1.SelectedStyle.BackColor = SystemColors.Control;
			plusShortcutBar1.SelectedStyle.OuterBorder3DStyle = Border3DStyle.Sunken;

			// Builds 7 pages of 20 items each. Pages[i] right after AddPage relies on ClearBar
			// having emptied the bar and on new pages being appended in order. Item names
			// concatenate left to right, so page 1, item 12 is named SimpleItem112.
			for (int i = 0; i < 7; i++)
			{
				plusShortcutBar1.AddPage("SimplePage " + i);
				for (int j = 0; j < 20; j++)
				{
					plusShortcutBar1.Pages[i].AddItem("SimpleItem" + i + j);
				}
			}

			// Called again after the pages are in place, so the up-downs show the bar's values
			// once the demo has finished changing it.
			SetNumerics();

			plusShortcutBar1.ResumeLayout();
		}

		private void DoSimpleFlatDemo()
		{
			plusShortcutBar1.SuspendLayout();
			ClearBar();

			// Gives flat header borders explicit colours for the normal, hover and pressed header
			// states; DoSimpleImagesDemo repeats this block.
			plusShortcutBar1.HeaderNormalStyle.OuterBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.HeaderNormalStyle.OuterBorderColor = SystemColors.ControlText;
			plusShortcutBar1.HeaderNormalStyle.BackColor = SystemColors.ControlLight;

			plusShortcutBar1.HeaderHoverStyle.OuterBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.HeaderHoverStyle.OuterBorderColor = SystemColors.Highlight;
			plusShortcutBar1.HeaderHoverStyle.BackColor = SystemColors.ControlLightLight;

			plusShortcutBar1.HeaderPressedStyle.OuterBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.HeaderPressedStyle.OuterBorderColor = SystemColors.Highlight;
			plusShortcutBar1.HeaderPressedStyle.BackColor = SystemColors.ControlDark;


			for (int i = 0; i < 7; i++)
			{
				plusShortcutBar1.AddPage("SimplePage " + i);
				for (int j = 0; j < 20; j++)
				{
					plusShortcutBar1.Pages[i].AddItem("SimpleItem" + i + j);
				}
			}

			SetNumerics();

			plusShortcutBar1.ResumeLayout();
		}

		private void DoSimpleXPDemo()
		{
			plusShortcutBar1.SuspendLayout();
			ClearBar();

			// Only the per-state ControlStyle values are switched to WinXP; unlike the Office 2003
			// demo, the bar-wide ControlStyle stays as ResetControlStyle left it.
			plusShortcutBar1.HeaderNormalStyle.ControlStyle		= ControlStyle.WinXP;
			plusShortcutBar1.HeaderHoverStyle.ControlStyle		= ControlStyle.WinXP;
			plusShortcutBar1.HeaderPressedStyle.ControlStyle	= ControlStyle.WinXP;
			
			plusShortcutBar1.HoverStyle.ControlStyle			= ControlStyle.WinXP;
			plusShortcutBar1.SelectedStyle.ControlStyle			= ControlStyle.WinXP;

			for (int i = 0; i < 7; i++)
			{
				plusShortcutBar1.AddPage("SimplePage " + i);
				for (int j = 0; j < 20; j++)
				{
					plusShortcutBar1.Pages[i].AddItem("SimpleItem" + i + j);
				}
			}
			// Set after the pages are added and before SetNumerics, so nudHeaderHeight shows 25.
			// If the up-down held another value, that assignment raises ValueChanged, which writes
			// 25 back to the bar.
			plusShortcutBar1.PreferredHeaderHeight = 25;

			SetNumerics();

			plusShortcutBar1.ResumeLayout();
		}

        private void DoSimpleOffice2003Demo() {
            plusShortcutBar1.SuspendLayout();
            ClearBar();

            plusShortcutBar1.HeaderNormalStyle.ControlStyle     = ControlStyle.Office2003;
            plusShortcutBar1.HeaderHoverStyle.ControlStyle      = ControlStyle.Office2003;
            plusShortcutBar1.HeaderPressedStyle.ControlStyle    = ControlStyle.Office2003;
			
            plusShortcutBar1.HoverStyle.ControlStyle            = ControlStyle.Office2003;
            plusShortcutBar1.SelectedStyle.ControlStyle         = ControlStyle.Office2003;

            // Unlike the XP demo, the bar-wide ControlStyle is switched as well as the five
            // per-state styles.
            plusShortcutBar1.ControlStyle                      = ControlStyle.Office2003;

            for (int i = 0; i < 7; i++)
            {
                plusShortcutBar1.AddPage("SimplePage " + i);
                for (int j = 0; j < 20; j++)
                {
                    plusShortcutBar1.Pages[i].AddItem("SimpleItem" + i + j);
                }
            }
            plusShortcutBar1.PreferredHeaderHeight = 25;

            SetNumerics();

            plusShortcutBar1.ResumeLayout();
        }

		/// <summary>
		/// Builds three pages by hand with 4, 6 and 7 items. Each item gets its LargeImage right
		/// after AddItem, while its index on the page is still known. This needs LoadImages to have
		/// run first.
		/// </summary>
		private void DoSimpleImagesDemo()
		{
			plusShortcutBar1.SuspendLayout();
			ClearBar();

			plusShortcutBar1.HeaderNormalStyle.OuterBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.HeaderNormalStyle.OuterBorderColor = SystemColors.ControlText;
			plusShortcutBar1.HeaderNormalStyle.BackColor = SystemColors.ControlLight;

			plusShortcutBar1.HeaderHoverStyle.OuterBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.HeaderHoverStyle.OuterBorderColor = SystemColors.Highlight;
			plusShortcutBar1.HeaderHoverStyle.BackColor = SystemColors.ControlLightLight;

			plusShortcutBar1.HeaderPressedStyle.OuterBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.HeaderPressedStyle.OuterBorderColor = SystemColors.Highlight;
			plusShortcutBar1.HeaderPressedStyle.BackColor = SystemColors.ControlDark;

			plusShortcutBar1.AddPage("My Tools");
			plusShortcutBar1.Pages[0].AddItem("Control Panel");
			// Pages[0][0] indexes the items of a page; the item index must equal the number of
			// items added to that page before it.
			plusShortcutBar1.Pages[0][0].LargeImage = image1;
			plusShortcutBar1.Pages[0].AddItem("Admin Tools");
			plusShortcutBar1.Pages[0][1].LargeImage = image2;
			plusShortcutBar1.Pages[0].AddItem("Explorer");
			plusShortcutBar1.Pages[0][2].LargeImage = image3;
			plusShortcutBar1.Pages[0].AddItem("Printers");
			plusShortcutBar1.Pages[0][3].LargeImage = image4;

			plusShortcutBar1.AddPage("Online");
			plusShortcutBar1.Pages[1].AddItem("Connect");
			plusShortcutBar1.Pages[1][0].LargeImage = image5;
			plusShortcutBar1.Pages[1].AddItem("Browse Internet");
			plusShortcutBar1.Pages[1][1].LargeImage = image6;
			plusShortcutBar1.Pages[1].AddItem("Email");
			plusShortcutBar1.Pages[1][2].LargeImage = image7;
			plusShortcutBar1.Pages[1].AddItem("Downloaded Files");
			plusShortcutBar1.Pages[1][3].LargeImage = image8;
			plusShortcutBar1.Pages[1].AddItem("Network Settings");
			plusShortcutBar1.Pages[1][4].LargeImage = image9;
			plusShortcutBar1.Pages[1].AddItem("Local Network");
			plusShortcutBar1.Pages[1][5].LargeImage = image10;

			plusShortcutBar1.AddPage("Folders");
			plusShortcutBar1.Pages[2].AddItem("My Briefcase");
			plusShortcutBar1.Pages[2][0].LargeImage = image11;
			plusShortcutBar1.Pages[2].AddItem("Settings");
			plusShortcutBar1.Pages[2][1].LargeImage = image12;
			plusShortcutBar1.Pages[2].AddItem("My Favorites");
			plusShortcutBar1.Pages[2][2].LargeImage = image13;
			plusShortcutBar1.Pages[2].AddItem("My Fonts");
			plusShortcutBar1.Pages[2][3].LargeImage = image14;
			plusShortcutBar1.Pages[2].AddItem("My Documents");
			plusShortcutBar1.Pages[2][4].LargeImage = image15;
			plusShortcutBar1.Pages[2].AddItem("My Music");
			plusShortcutBar1.Pages[2][5].LargeImage = image16;
			plusShortcutBar1.Pages[2].AddItem("My Pictures");
			plusShortcutBar1.Pages[2][6].LargeImage = image17;


			SetNumerics();

			plusShortcutBar1.ResumeLayout();
		}

		/// <summary>
		/// Builds the same 7 × 20 pages as the simple demos, then gives pages 1 to 6 their own
		/// header height and header styles, while page 0 keeps the bar-wide ones. The up-downs are
		/// refreshed only by the SetNumerics call inside ClearBar, since no bar-wide value changes
		/// after it.
		/// </summary>
		private void DoSimpleHeaderStylesDemo()
		{
			ClearBar();

			for (int i = 0; i < 7; i++)
			{
				plusShortcutBar1.AddPage("SimplePage " + i);
				for (int j = 0; j < 20; j++)
				{
					plusShortcutBar1.Pages[i].AddItem("SimpleItem" + i + j);
				}
			}

			// For each page the normal header style is configured first. The hover and pressed
			// styles are then built with new VisualStyle(normal, false), so the constructor
			// receives the finished configuration, and the lines after it set only what differs.
			plusShortcutBar1.Pages[1].HeaderHeight = 28;
			plusShortcutBar1.Pages[1].HeaderNormalStyle.OuterBorder3DStyle = Border3DStyle.Etched;
			plusShortcutBar1.Pages[1].HeaderNormalStyle.InnerBorder3DStyle = Border3DStyle.Etched;
			plusShortcutBar1.Pages[1].HeaderNormalStyle.MarginWidth = 3;
			plusShortcutBar1.Pages[1].HeaderNormalStyle.MarginColor = Color.AliceBlue;
			plusShortcutBar1.Pages[1].HeaderNormalStyle.BackColor	= Color.LightBlue;
			plusShortcutBar1.Pages[1].HeaderNormalStyle.ForeColor	= Color.Navy;
			// new Font(existing, FontStyle.Bold) keeps the family and size of the current header
			// font and changes only its style.
			plusShortcutBar1.Pages[1].HeaderNormalStyle.Font		= new Font(plusShortcutBar1.Pages[1].HeaderNormalStyle.Font, FontStyle.Bold);
			plusShortcutBar1.Pages[1].HeaderHoverStyle				= new VisualStyle(plusShortcutBar1.Pages[1].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[1].HeaderHoverStyle.MarginColor	= Color.Navy;
			plusShortcutBar1.Pages[1].HeaderHoverStyle.ForeColor	= Color.Red;
			plusShortcutBar1.Pages[1].HeaderPressedStyle			=  new VisualStyle(plusShortcutBar1.Pages[1].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[1].HeaderPressedStyle.InnerBorder3DStyle = Border3DStyle.Sunken;
			plusShortcutBar1.Pages[1].HeaderPressedStyle.MarginColor = Color.Navy;
			plusShortcutBar1.Pages[1].HeaderPressedStyle.BackColor	= Color.White;
			plusShortcutBar1.Pages[1].HeaderPressedStyle.ForeColor	= Color.Navy;


			plusShortcutBar1.Pages[2].HeaderHeight = 28;
			plusShortcutBar1.Pages[2].HeaderNormalStyle.OuterBorder3DStyle = Border3DStyle.Raised;
			plusShortcutBar1.Pages[2].HeaderNormalStyle.InnerBorder3DStyle = Border3DStyle.Raised;
			plusShortcutBar1.Pages[2].HeaderNormalStyle.MarginWidth = 0;
			plusShortcutBar1.Pages[2].HeaderNormalStyle.BackColor	= Color.Gray;
			plusShortcutBar1.Pages[2].HeaderNormalStyle.ForeColor	= Color.Black;
			plusShortcutBar1.Pages[2].HeaderNormalStyle.Font		= new Font(plusShortcutBar1.Pages[2].HeaderNormalStyle.Font, FontStyle.Bold);
			plusShortcutBar1.Pages[2].HeaderHoverStyle				= new VisualStyle(plusShortcutBar1.Pages[2].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[2].HeaderHoverStyle.BackColor	= Color.LightGray;
			plusShortcutBar1.Pages[2].HeaderPressedStyle			=  new VisualStyle(plusShortcutBar1.Pages[2].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[2].HeaderPressedStyle.OuterBorder3DStyle = Border3DStyle.Sunken;
			plusShortcutBar1.Pages[2].HeaderPressedStyle.InnerBorder3DStyle = Border3DStyle.Sunken;
			plusShortcutBar1.Pages[2].HeaderPressedStyle.BackColor	= Color.DarkGray;
			plusShortcutBar1.Pages[2].HeaderPressedStyle.ForeColor	= Color.White;


			plusShortcutBar1.Pages[3].HeaderHeight = 28;
			plusShortcutBar1.Pages[3].HeaderNormalStyle.OuterBorder3DStyle = Border3DStyle.SunkenOuter;
			plusShortcutBar1.Pages[3].HeaderNormalStyle.InnerBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.Pages[3].HeaderNormalStyle.InnerBorderColor = Color.Transparent;
			plusShortcutBar1.Pages[3].HeaderNormalStyle.MarginWidth = 0;
			plusShortcutBar1.Pages[3].HeaderNormalStyle.BackColor	= Color.LightCoral;
			plusShortcutBar1.Pages[3].HeaderNormalStyle.ForeColor	= Color.Black;
			plusShortcutBar1.Pages[3].HeaderNormalStyle.Font		= new Font(plusShortcutBar1.Pages[3].HeaderNormalStyle.Font, FontStyle.Bold);
			plusShortcutBar1.Pages[3].HeaderHoverStyle				= new VisualStyle(plusShortcutBar1.Pages[3].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[3].HeaderHoverStyle.OuterBorder3DStyle	= Border3DStyle.RaisedInner;
			plusShortcutBar1.Pages[3].HeaderHoverStyle.BackColor			= Color.Coral;
			plusShortcutBar1.Pages[3].HeaderPressedStyle					=  new VisualStyle(plusShortcutBar1.Pages[3].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[3].HeaderPressedStyle.OuterBorder3DStyle = Border3DStyle.Sunken;
			plusShortcutBar1.Pages[3].HeaderPressedStyle.BackColor	= Color.LightBlue;
			plusShortcutBar1.Pages[3].HeaderPressedStyle.ForeColor	= Color.Blue;

			plusShortcutBar1.Pages[4].HeaderHeight = 28;
			plusShortcutBar1.Pages[4].HeaderNormalStyle.OuterBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.Pages[4].HeaderNormalStyle.InnerBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.Pages[4].HeaderNormalStyle.InnerBorderColor = Color.Transparent;
			plusShortcutBar1.Pages[4].HeaderNormalStyle.OuterBorderColor = Color.Green;
			plusShortcutBar1.Pages[4].HeaderNormalStyle.MarginWidth = 0;
			plusShortcutBar1.Pages[4].HeaderNormalStyle.BackColor	= Color.LightGreen;
			plusShortcutBar1.Pages[4].HeaderNormalStyle.ForeColor	= Color.DarkGreen;
			plusShortcutBar1.Pages[4].HeaderNormalStyle.Font		= new Font(plusShortcutBar1.Pages[4].HeaderNormalStyle.Font, FontStyle.Bold);
			plusShortcutBar1.Pages[4].HeaderHoverStyle				= new VisualStyle(plusShortcutBar1.Pages[4].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[4].HeaderHoverStyle.BackColor	= Color.DarkGreen;
			plusShortcutBar1.Pages[4].HeaderHoverStyle.ForeColor	= Color.LightGreen;
			plusShortcutBar1.Pages[4].HeaderPressedStyle			=  new VisualStyle(plusShortcutBar1.Pages[4].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[4].HeaderPressedStyle.OuterBorderColor = Color.Green;

			plusShortcutBar1.Pages[5].HeaderHeight = 28;
			plusShortcutBar1.Pages[5].HeaderNormalStyle.OuterBorder3DStyle = Border3DStyle.Bump;
			plusShortcutBar1.Pages[5].HeaderNormalStyle.InnerBorder3DStyle = Border3DStyle.Adjust;
			plusShortcutBar1.Pages[5].HeaderNormalStyle.InnerBorderColor	= Color.Transparent;
			plusShortcutBar1.Pages[5].HeaderNormalStyle.InnerBorderWidth	= 1;
			plusShortcutBar1.Pages[5].HeaderNormalStyle.MarginColor			= Color.Yellow;
			plusShortcutBar1.Pages[5].HeaderNormalStyle.MarginWidth			= 3;
			plusShortcutBar1.Pages[5].HeaderNormalStyle.BackColor			= Color.Yellow;
			plusShortcutBar1.Pages[5].HeaderNormalStyle.ForeColor			= Color.Orange;
			plusShortcutBar1.Pages[5].HeaderHoverStyle						= new VisualStyle(plusShortcutBar1.Pages[5].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[5].HeaderHoverStyle.InnerBorderColor		= Color.Red;
			plusShortcutBar1.Pages[5].HeaderHoverStyle.BackColor			= Color.LightYellow;
			plusShortcutBar1.Pages[5].HeaderHoverStyle.ForeColor			= Color.Red;
			// On page 5 only the hover font becomes bold and the pressed font bold italic; the
			// normal font keeps its style.
			plusShortcutBar1.Pages[5].HeaderHoverStyle.Font					= new Font(plusShortcutBar1.Pages[5].HeaderNormalStyle.Font, FontStyle.Bold);
			plusShortcutBar1.Pages[5].HeaderPressedStyle					=  new VisualStyle(plusShortcutBar1.Pages[5].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[5].HeaderPressedStyle.InnerBorderColor	= Color.Red;
			plusShortcutBar1.Pages[5].HeaderPressedStyle.BackColor			= Color.FloralWhite;
			plusShortcutBar1.Pages[5].HeaderPressedStyle.Font				= new Font(plusShortcutBar1.Pages[5].HeaderNormalStyle.Font, FontStyle.Bold | FontStyle.Italic);

			plusShortcutBar1.Pages[6].HeaderHeight = 28;
			plusShortcutBar1.Pages[6].HeaderNormalStyle.OuterBorder3DStyle = Border3DStyle.Flat;
			plusShortcutBar1.Pages[6].HeaderNormalStyle.InnerBorder3DStyle = Border3DStyle.RaisedInner;
			plusShortcutBar1.Pages[6].HeaderNormalStyle.OuterBorderWidth	= 1;
			plusShortcutBar1.Pages[6].HeaderNormalStyle.OuterBorderColor	= Color.Black;
			plusShortcutBar1.Pages[6].HeaderNormalStyle.MarginWidth			= 2;
			plusShortcutBar1.Pages[6].HeaderNormalStyle.BackColor			= Color.Wheat;
			plusShortcutBar1.Pages[6].HeaderNormalStyle.ForeColor			= Color.Blue;
			// On page 6 the pressed style is built before the hover style, and the hover style is
			// left exactly as built from the normal style.
			plusShortcutBar1.Pages[6].HeaderPressedStyle					=  new VisualStyle(plusShortcutBar1.Pages[6].HeaderNormalStyle, false);
			plusShortcutBar1.Pages[6].HeaderPressedStyle.InnerBorder3DStyle	= Border3DStyle.SunkenInner;
			plusShortcutBar1.Pages[6].HeaderPressedStyle.ForeColor			= Color.Navy;
			plusShortcutBar1.Pages[6].HeaderHoverStyle						= new VisualStyle(plusShortcutBar1.Pages[6].HeaderNormalStyle, false);
		}

		/// <summary>
		/// Builds five pages whose captions name the scroll style each one will show. It starts the
		/// bar in Spread and subscribes plusShortcutBar1_CurrentPageChanged2, so switching pages
		/// switches the scroll style.
		/// </summary>
		private void DoSimpleScrollStylesDemo()
		{
			string text = "";

			plusShortcutBar1.SuspendLayout();
			ClearBar();

			plusShortcutBar1.HoverStyle.BackColor = SystemColors.Control;
			plusShortcutBar1.HoverStyle.OuterBorder3DStyle = Border3DStyle.Raised;
			plusShortcutBar1.SelectedStyle.BackColor = SystemColors.Control;
			plusShortcutBar1.SelectedStyle.OuterBorder3DStyle = Border3DStyle.Sunken;

			// Gives page i its caption. The caption order must match the index-to-style mapping in
			// plusShortcutBar1_CurrentPageChanged2: for example, page 2 is captioned In Headers
			// and maps to UseHeaders.
			for (int i = 0; i < 5; i++)
			{
				switch (i)
				{
					case 0:
						text = "Both Bottom";
						break;
					case 1:
						text = "Both Top";
						break;
					case 2:
						text = "In Headers";
						break;
					case 3:
						text = "None";
						break;
					case 4:
						text = "Spread";
						break;
				}

				plusShortcutBar1.AddPage(text);
				for (int j = 0; j < 20; j++)
				{
					plusShortcutBar1.Pages[i].AddItem("SimpleItem" + i + j);
				}
			}

			SetNumerics();

			// Sets the starting style directly, since the handler that maps pages to styles is
			// only subscribed below and has not run yet.
			plusShortcutBar1.ScrollStyle = BarPageScrollStyle.Spread;

			plusShortcutBar1.ResumeLayout();

			// Subscribed after the pages are built, so filling the bar does not run it.
			// removeHandler marks it for removal by the next ClearBar. That stops it being
			// attached twice when this demo is picked again, and stops it from changing scroll
			// styles in the other demos.
			plusShortcutBar1.CurrentPageChanged += new BarPageEventHandler(plusShortcutBar1_CurrentPageChanged2);
			removeHandler = true;
		}
		#endregion
		#endregion


		/// <summary>
		/// Empties and resets the bar before each demo, taking off the extra scroll-demo handler
		/// first. C# delegate removal matches on target and method, so the new delegate instance
		/// created here removes the one added earlier.
		/// </summary>
		private void ClearBar()
		{
			if (this.removeHandler)
			{
				plusShortcutBar1.CurrentPageChanged -= new BarPageEventHandler(plusShortcutBar1_CurrentPageChanged2);
				removeHandler = false;
			}

			// Pages are cleared, all settings reset and the background image dropped; the
			// SetNumerics call below then makes the up-downs show the reset values.
			plusShortcutBar1.ClearPages();
			plusShortcutBar1.ResetAll();
			plusShortcutBar1.BackgroundImage = null;

			SetNumerics();
		}

		/// <summary>
		/// Copies the bar's six spacing values into the up-downs. NumericUpDown.Value throws
		/// ArgumentOutOfRangeException outside Minimum to Maximum, here the control defaults of 0
		/// and 100, so the bar's values must lie in that range. Each assignment that changes a
		/// Value raises ValueChanged, whose handler writes the same number back to the bar.
		/// </summary>
		private void SetNumerics()
		{
			this.nudItemVerticalSpace.Value		= plusShortcutBar1.ItemVerticalSpacing;
			this.nudItemRightSpace.Value		= plusShortcutBar1.ItemRightSpace;
			this.nudItemLeftSpace.Value			= plusShortcutBar1.ItemLeftSpace;
			this.nudHeaderHeight.Value			= plusShortcutBar1.PreferredHeaderHeight;
			this.nudHeaderHorizSpace.Value		= plusShortcutBar1.HeaderHorizontalSpacing;
			this.nudHeaderVerticalSpace.Value	= plusShortcutBar1.HeaderVerticalSpacing;
		}

		/// <summary>
		/// Each of the four check-box handlers sets or clears one PlusShortcutBarPolicy flag: |=
		/// turns it on and &amp;= ~ turns it off, leaving the other flags alone. For a flag worth
		/// 4, a Policy of 5 becomes 1 when cleared and 5 again when set.
		/// </summary>
		private void cbCanDrop_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbCanDrop.Checked)
			{
				this.plusShortcutBar1.Policy |= Pelmero.Windows.Forms.PlusShortcutBarPolicy.CanChangePageOrder;
			}
			else
			{
				this.plusShortcutBar1.Policy &= ~Pelmero.Windows.Forms.PlusShortcutBarPolicy.CanChangePageOrder;
			}
		}

		private void cbCanAdd_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbCanAdd.Checked)
			{
				this.plusShortcutBar1.Policy |= Pelmero.Windows.Forms.PlusShortcutBarPolicy.CanAddPages;
			}
			else
			{
				this.plusShortcutBar1.Policy &= ~Pelmero.Windows.Forms.PlusShortcutBarPolicy.CanAddPages;
			}
		}

		private void cbCanDelete_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbCanDelete.Checked)
			{
				this.plusShortcutBar1.Policy |= Pelmero.Windows.Forms.PlusShortcutBarPolicy.CanRemovePages;
			}
			else
			{
				this.plusShortcutBar1.Policy &= ~Pelmero.Windows.Forms.PlusShortcutBarPolicy.CanRemovePages;
			}
		}

		private void cbCanRename_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbCanRename.Checked)
			{
				this.plusShortcutBar1.Policy |= Pelmero.Windows.Forms.PlusShortcutBarPolicy.CanChangePageCaption;
			}
			else
			{
				this.plusShortcutBar1.Policy &= ~Pelmero.Windows.Forms.PlusShortcutBarPolicy.CanChangePageCaption;
			}
		}

		/// <summary>
		/// A change of selection raises CheckedChanged on both the button being cleared and the one
		/// being set. Only the checked one runs a demo, so DoDemo runs once per choice. The Tag
		/// must hold an integer string, or int.Parse throws FormatException.
		/// </summary>
		private void rb_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			if (rb != null)
			{
				if (rb.Checked)
				{
					this.DoDemo(int.Parse((string) rb.Tag));
				}
			}
		}

		/// <summary>
		/// Shared by all six up-downs; comparing the sender by reference picks the bar property
		/// that gets the new value. Casting the decimal Value to int drops any fraction, and with
		/// the default zero decimal places and step of one the values are whole numbers.
		/// </summary>
		private void nudHeaderHeight_ValueChanged(object sender, System.EventArgs e)
		{
			NumericUpDown nud = sender as NumericUpDown;
			if (nud != null)
			{
				if (nud == this.nudHeaderHeight)
				{
					plusShortcutBar1.PreferredHeaderHeight = (int) this.nudHeaderHeight.Value;
				}
				else if (nud == this.nudHeaderHorizSpace)
				{
					plusShortcutBar1.HeaderHorizontalSpacing = (int) this.nudHeaderHorizSpace.Value;
				}
				else if (nud == this.nudHeaderVerticalSpace)
				{
					plusShortcutBar1.HeaderVerticalSpacing = (int) this.nudHeaderVerticalSpace.Value;
				}
				else if (nud == this.nudItemLeftSpace)
				{
					plusShortcutBar1.ItemLeftSpace = (int) this.nudItemLeftSpace.Value;
				}
				else if (nud == this.nudItemRightSpace)
				{
					plusShortcutBar1.ItemRightSpace = (int) this.nudItemRightSpace.Value;
				}
				else if (nud == this.nudItemVerticalSpace)
				{
					plusShortcutBar1.ItemVerticalSpacing = (int) this.nudItemVerticalSpace.Value;
				}
			}
		}

		/// <summary>
		/// Each of the four logging handlers appends one line to tbInfo with the item text or page
		/// caption from the event.
		/// </summary>
		private void plusShortcutBar1_ItemClick(object source, Pelmero.Windows.Forms.BarPageItemEventArgs e)
		{
			this.tbInfo.Text += "Item Click: " + e.Item.Text + Environment.NewLine;
		}

		private void plusShortcutBar1_CurrentPageChanged(object source, Pelmero.Windows.Forms.BarPageEventArgs e)
		{
			this.tbInfo.Text += "Page Changed: " + e.Page.Caption + Environment.NewLine;
		}

		private void plusShortcutBar1_PageAdded(object source, Pelmero.Windows.Forms.BarPageEventArgs e)
		{
			this.tbInfo.Text += "Page Added: " + e.Page.Caption + Environment.NewLine;
		}

		private void plusShortcutBar1_PageRemoved(object source, Pelmero.Windows.Forms.BarPageEventArgs e)
		{
			this.tbInfo.Text += "Page Removed: " + e.Page.Caption + Environment.NewLine;
		}

		/// <summary>
		/// DoSimpleScrollStylesDemo sets this after attaching plusShortcutBar1_CurrentPageChanged2,
		/// and ClearBar clears it when detaching that handler, so it is true only while the handler
		/// is attached.
		/// </summary>
		private bool removeHandler = false;
		/// <summary>
		/// Runs only during the scroll-style demo, alongside the logging handler. The current
		/// page's position in Pages picks the style: 0 gives BothBottom, 1 BothTop, 2 UseHeaders, 3
		/// None and 4 Spread, and any other index leaves the style unchanged. Because the mapping
		/// uses position, a page moved elsewhere takes the style of its new position, not of its
		/// caption.
		/// </summary>
		private void plusShortcutBar1_CurrentPageChanged2(object source, Pelmero.Windows.Forms.BarPageEventArgs e)
		{
			int index = plusShortcutBar1.Pages.IndexOf(plusShortcutBar1.GetCurrentPage());

			switch (index)
			{
				case 0:
					plusShortcutBar1.ScrollStyle = BarPageScrollStyle.BothBottom;
					break;
				case 1:
					plusShortcutBar1.ScrollStyle = BarPageScrollStyle.BothTop;
					break;
				case 2:
					plusShortcutBar1.ScrollStyle = BarPageScrollStyle.UseHeaders;
					break;
				case 3:
					plusShortcutBar1.ScrollStyle = BarPageScrollStyle.None;
					break;
				case 4:
					plusShortcutBar1.ScrollStyle = BarPageScrollStyle.Spread;
					break;
			}
		}
	}
}
