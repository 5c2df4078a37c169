/*
 * A Windows Forms sample window that shows off a PopupPanel. The panel is created in the Load
 * handler. Combo boxes, numeric boxes and text boxes on the Demo1 tab push their values into the
 * panel through change handlers. Four radio buttons pick a preset that RecreateDemo applies by
 * writing into those same input boxes. A property grid on a second tab edits the same panel
 * instance. The Show/Hide buttons read their own caption to decide which way to toggle, and the
 * panel's AfterShow and AfterHide events keep both captions in step.
 */
namespace Pelmero.PlusSuite.Samples
{

	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using Pelmero.Windows.Forms;

	public class PopupPanelDemo : Form
	{
		public Button button;
		public TabPage tabProperties;
		public TabControl tabDemo;
		public PropertyGrid propertyGrid;
		public TextBox tbDescription;
		public TabPage tabDemo1;
		public TabPage tabDescription;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox tbCaption;
		private System.Windows.Forms.TextBox tbBody;
		private System.Windows.Forms.TextBox tbLink;
		private System.Windows.Forms.ComboBox cbBorderStyle;
		private System.Windows.Forms.ComboBox cbPopupLocation;
		private System.Windows.Forms.ComboBox cbEnterAnimation;
		private System.Windows.Forms.ComboBox cbExitAnimation;
		private System.Windows.Forms.NumericUpDown nudBorderWidth;
		private System.Windows.Forms.NumericUpDown nudScreenX;
		private System.Windows.Forms.NumericUpDown nudScreenY;
		private System.Windows.Forms.Button butShow;
		private System.Windows.Forms.RadioButton rbDemo1;
		private System.Windows.Forms.RadioButton rbDemo2;
		private System.Windows.Forms.RadioButton rbDemo3;
		private System.Windows.Forms.RadioButton rbDemo4;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button button1;
		private System.Resources.ResourceManager myresources;
		/// <summary>
		/// Bitmap read from an embedded resource in Load and drawn only by the owner-drawn preset.
		/// </summary>
		private System.Drawing.Image bmp;
		/// <summary>
		/// Built in PopupPanelDemo_Load rather than in InitializeComponent, so every handler that
		/// touches it relies on Load having run first.
		/// </summary>
		private Pelmero.Windows.Forms.PopupPanel popupPanel1;
		/// <summary>
		/// This field and butSubmit are non-null only while the "With Input" preset is active;
		/// RecreateDemo treats a non-null butSubmit as the sign that both are inside the panel.
		/// </summary>
		private System.Windows.Forms.TextBox tbInput;
		private System.Windows.Forms.Button butSubmit;
		private bool paintTrue =false;

		public PopupPanelDemo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lays out the tabs and input controls. Only the radio buttons and the Show/Exit buttons
		/// are wired here; the option handlers are attached later in Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabDescription = new System.Windows.Forms.TabPage();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.tabDemo1 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbDemo4 = new System.Windows.Forms.RadioButton();
			this.rbDemo3 = new System.Windows.Forms.RadioButton();
			this.rbDemo2 = new System.Windows.Forms.RadioButton();
			this.rbDemo1 = new System.Windows.Forms.RadioButton();
			this.butShow = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.nudScreenY = new System.Windows.Forms.NumericUpDown();
			this.nudScreenX = new System.Windows.Forms.NumericUpDown();
			this.nudBorderWidth = new System.Windows.Forms.NumericUpDown();
			this.cbExitAnimation = new System.Windows.Forms.ComboBox();
			this.cbEnterAnimation = new System.Windows.Forms.ComboBox();
			this.cbPopupLocation = new System.Windows.Forms.ComboBox();
			this.cbBorderStyle = new System.Windows.Forms.ComboBox();
			this.tbLink = new System.Windows.Forms.TextBox();
			this.tbBody = new System.Windows.Forms.TextBox();
			this.tbCaption = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.tabDemo = new System.Windows.Forms.TabControl();
			this.tabProperties = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.button = new System.Windows.Forms.Button();
			this.tabDescription.SuspendLayout();
			this.tabDemo1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudScreenY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudScreenX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBorderWidth)).BeginInit();
			this.tabDemo.SuspendLayout();
			this.tabProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabDescription
			// 
			this.tabDescription.Controls.AddRange(new System.Windows.Forms.Control[] {
												   this.tbDescription});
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
			this.tbDescription.Text = @"This demo demonstrates the PopupPanel control. Switch to the Demo1 tab and press Show to see the panel. Use the controls provided to change some of its properties and observe the behavior. ";
			// 
			// tabDemo1
			// 
			this.tabDemo1.Controls.AddRange(new System.Windows.Forms.Control[] {
												this.groupBox1,
												this.butShow,
												this.label11,
												this.label10,
												this.nudScreenY,
												this.nudScreenX,
												this.nudBorderWidth,
												this.cbExitAnimation,
												this.cbEnterAnimation,
												this.cbPopupLocation,
												this.cbBorderStyle,
												this.tbLink,
												this.tbBody,
												this.tbCaption,
												this.label9,
												this.label8,
												this.label7,
												this.label6,
												this.label5,
												this.label4,
												this.label3,
												this.label2,
												this.label1});
			this.tabDemo1.Location = new System.Drawing.Point(4, 22);
			this.tabDemo1.Name = "tabDemo1";
			this.tabDemo1.Size = new System.Drawing.Size(669, 403);
			this.tabDemo1.TabIndex = 0;
			this.tabDemo1.Text = "Demo1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
												   this.rbDemo4,
												   this.rbDemo3,
												   this.rbDemo2,
												   this.rbDemo1});
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(384, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 224);
			this.groupBox1.TabIndex = 22;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Demos";
			// 
			// rbDemo4
			// 
			this.rbDemo4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbDemo4.Location = new System.Drawing.Point(16, 120);
			this.rbDemo4.Name = "rbDemo4";
			this.rbDemo4.Size = new System.Drawing.Size(240, 24);
			this.rbDemo4.TabIndex = 3;
			this.rbDemo4.Text = "With Input";
			this.rbDemo4.CheckedChanged += new System.EventHandler(this.rbDemo4_CheckedChanged);
			// 
			// rbDemo3
			// 
			this.rbDemo3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbDemo3.Location = new System.Drawing.Point(16, 88);
			this.rbDemo3.Name = "rbDemo3";
			this.rbDemo3.Size = new System.Drawing.Size(240, 24);
			this.rbDemo3.TabIndex = 2;
			this.rbDemo3.Text = "Ownerdrawn";
			this.rbDemo3.CheckedChanged += new System.EventHandler(this.rbDemo3_CheckedChanged);
			// 
			// rbDemo2
			// 
			this.rbDemo2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbDemo2.Location = new System.Drawing.Point(16, 56);
			this.rbDemo2.Name = "rbDemo2";
			this.rbDemo2.Size = new System.Drawing.Size(240, 24);
			this.rbDemo2.TabIndex = 1;
			this.rbDemo2.Text = "With Link";
			this.rbDemo2.CheckedChanged += new System.EventHandler(this.rbDemo2_CheckedChanged);
			// 
			// rbDemo1
			// 
			this.rbDemo1.Checked = true;
			this.rbDemo1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbDemo1.Location = new System.Drawing.Point(16, 24);
			this.rbDemo1.Name = "rbDemo1";
			this.rbDemo1.Size = new System.Drawing.Size(240, 24);
			this.rbDemo1.TabIndex = 0;
			this.rbDemo1.TabStop = true;
			this.rbDemo1.Text = "Informational";
			this.rbDemo1.CheckedChanged += new System.EventHandler(this.rbDemo1_CheckedChanged);
			// 
			// butShow
			// 
			this.butShow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butShow.Location = new System.Drawing.Point(16, 312);
			this.butShow.Name = "butShow";
			this.butShow.Size = new System.Drawing.Size(320, 23);
			this.butShow.TabIndex = 21;
			this.butShow.Text = "Show";
			this.butShow.Click += new System.EventHandler(this.butShow_Click);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(232, 272);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(24, 23);
			this.label11.TabIndex = 20;
			this.label11.Text = "y: ";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(120, 272);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(24, 23);
			this.label10.TabIndex = 19;
			this.label10.Text = "x: ";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudScreenY
			// 
			this.nudScreenY.Location = new System.Drawing.Point(272, 272);
			this.nudScreenY.Name = "nudScreenY";
			this.nudScreenY.Size = new System.Drawing.Size(64, 20);
			this.nudScreenY.TabIndex = 18;
			// 
			// nudScreenX
			// 
			this.nudScreenX.Location = new System.Drawing.Point(152, 272);
			this.nudScreenX.Name = "nudScreenX";
			this.nudScreenX.Size = new System.Drawing.Size(64, 20);
			this.nudScreenX.TabIndex = 17;
			// 
			// nudBorderWidth
			// 
			this.nudBorderWidth.Location = new System.Drawing.Point(120, 144);
			this.nudBorderWidth.Name = "nudBorderWidth";
			this.nudBorderWidth.Size = new System.Drawing.Size(64, 20);
			this.nudBorderWidth.TabIndex = 16;
			// 
			// cbExitAnimation
			// 
			this.cbExitAnimation.Location = new System.Drawing.Point(120, 208);
			this.cbExitAnimation.Name = "cbExitAnimation";
			this.cbExitAnimation.Size = new System.Drawing.Size(216, 21);
			this.cbExitAnimation.TabIndex = 15;
			// 
			// cbEnterAnimation
			// 
			this.cbEnterAnimation.Location = new System.Drawing.Point(120, 176);
			this.cbEnterAnimation.Name = "cbEnterAnimation";
			this.cbEnterAnimation.Size = new System.Drawing.Size(216, 21);
			this.cbEnterAnimation.TabIndex = 14;
			// 
			// cbPopupLocation
			// 
			this.cbPopupLocation.Location = new System.Drawing.Point(120, 240);
			this.cbPopupLocation.Name = "cbPopupLocation";
			this.cbPopupLocation.Size = new System.Drawing.Size(216, 21);
			this.cbPopupLocation.TabIndex = 13;
			// 
			// cbBorderStyle
			// 
			this.cbBorderStyle.Location = new System.Drawing.Point(120, 112);
			this.cbBorderStyle.Name = "cbBorderStyle";
			this.cbBorderStyle.Size = new System.Drawing.Size(216, 21);
			this.cbBorderStyle.TabIndex = 12;
			// 
			// tbLink
			// 
			this.tbLink.Location = new System.Drawing.Point(120, 80);
			this.tbLink.Name = "tbLink";
			this.tbLink.Size = new System.Drawing.Size(536, 20);
			this.tbLink.TabIndex = 11;
			this.tbLink.Text = "";
			// 
			// tbBody
			// 
			this.tbBody.Location = new System.Drawing.Point(120, 48);
			this.tbBody.Name = "tbBody";
			this.tbBody.Size = new System.Drawing.Size(536, 20);
			this.tbBody.TabIndex = 10;
			this.tbBody.Text = "";
			// 
			// tbCaption
			// 
			this.tbCaption.Location = new System.Drawing.Point(120, 16);
			this.tbCaption.Name = "tbCaption";
			this.tbCaption.Size = new System.Drawing.Size(536, 20);
			this.tbCaption.TabIndex = 9;
			this.tbCaption.Text = "";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 272);
			this.label9.Name = "label9";
			this.label9.TabIndex = 8;
			this.label9.Text = "Screen Location";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 240);
			this.label8.Name = "label8";
			this.label8.TabIndex = 7;
			this.label8.Text = "Popup Location";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 208);
			this.label7.Name = "label7";
			this.label7.TabIndex = 6;
			this.label7.Text = "Exit Animation";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 176);
			this.label6.Name = "label6";
			this.label6.TabIndex = 5;
			this.label6.Text = "Enter Animation";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 144);
			this.label5.Name = "label5";
			this.label5.TabIndex = 4;
			this.label5.Text = "Border Width";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 112);
			this.label4.Name = "label4";
			this.label4.TabIndex = 3;
			this.label4.Text = "Border Style";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 80);
			this.label3.Name = "label3";
			this.label3.TabIndex = 2;
			this.label3.Text = "Link Text";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.TabIndex = 1;
			this.label2.Text = "Body Text";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Caption Text";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// propertyGrid
			// 
			this.propertyGrid.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom |  System.Windows.Forms.AnchorStyles.Right);
			this.propertyGrid.CommandsVisibleIfAvailable = true;
			this.propertyGrid.HelpVisible = false;
			this.propertyGrid.LargeButtons = false;
			this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid.Location = new System.Drawing.Point(380, 15);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(272, 382);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.Text = "PropertyGrid";
			this.propertyGrid.ToolbarVisible = false;
			this.propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// tabDemo
			// 
			this.tabDemo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tabDemo.Controls.AddRange(new System.Windows.Forms.Control[] {
											   this.tabDemo1,
											   this.tabProperties,
											   this.tabDescription});
			this.tabDemo.Location = new System.Drawing.Point(7, 6);
			this.tabDemo.Name = "tabDemo";
			this.tabDemo.SelectedIndex = 0;
			this.tabDemo.Size = new System.Drawing.Size(677, 429);
			this.tabDemo.TabIndex = 0;
			// 
			// tabProperties
			// 
			this.tabProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
												 this.button1,
												 this.label12,
												 this.propertyGrid});
			this.tabProperties.Location = new System.Drawing.Point(4, 22);
			this.tabProperties.Name = "tabProperties";
			this.tabProperties.Size = new System.Drawing.Size(669, 403);
			this.tabProperties.TabIndex = 3;
			this.tabProperties.Text = "Properties";
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(272, 80);
			this.button1.Name = "button1";
			this.button1.TabIndex = 2;
			this.button1.Text = "Show";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(344, 48);
			this.label12.TabIndex = 1;
			this.label12.Text = "Show the PopupPanel and then use the property grid to change some properties.";
			// 
			// button
			// 
			this.button.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
			// PopupPanelDemo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button;
			this.ClientSize = new System.Drawing.Size(692, 466);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
										   this.button,
										   this.tabDemo});
			this.Name = "PopupPanelDemo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PopupPanelDemo";
			this.Load += new System.EventHandler(this.PopupPanelDemo_Load);
			this.tabDescription.ResumeLayout(false);
			this.tabDemo1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudScreenY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudScreenX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBorderWidth)).EndInit();
			this.tabDemo.ResumeLayout(false);
			this.tabProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		[STAThread]
		private static void Main()
		{
			Application.Run(new PopupPanelDemo());
		}

		private void button_Click(object sender, EventArgs e)
		{
			// This button is also the form's CancelButton, so pressing Escape reaches this handler
			// too.
			Close();
		}

		private void PopupPanelDemo_Load(object sender, EventArgs e)
		{
			// create a Demo popup		
			myresources		  = new System.Resources.ResourceManager("PopupPanelDemo", this.GetType().Assembly);										   	    
			bmp				  = Image.FromStream(this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusSuite.Samples.Floppy.bmp"));
			popupPanel1       = new PopupPanel(this);
			popupPanel1.AfterShow += new EventHandler(popupPanel1_AfterShow);
			popupPanel1.AfterHide += new EventHandler(popupPanel1_AfterHide);
			// The combo lists hold the enum member names, so each selected Text can later be
			// parsed straight back with Enum.Parse.
			cbBorderStyle.Items.AddRange(Enum.GetNames(typeof(Border3DStyle)));
			cbEnterAnimation.Items.AddRange(Enum.GetNames(typeof(Pelmero.Windows.Forms.PanelAnimation)));
			cbExitAnimation.Items.AddRange(Enum.GetNames(typeof(Pelmero.Windows.Forms.PanelAnimation)));
			cbPopupLocation.Items.AddRange(Enum.GetNames(typeof(Pelmero.Windows.Forms.PopupPosition)));
			// Shows the panel's current values in the inputs before any change handlers exist, so
			// these assignments are not written back into the panel.
			cbBorderStyle.SelectedItem  = popupPanel1.Border3DStyle.ToString();
			cbEnterAnimation.SelectedItem = popupPanel1.EnterAnimation.ToString();
			cbExitAnimation.SelectedItem  = popupPanel1.ExitAnimation.ToString();
			cbPopupLocation.SelectedItem  = popupPanel1.PopupPosition.ToString();
			nudBorderWidth.Value = popupPanel1.BorderWidth;
			nudScreenX.Value	 = popupPanel1.ScreenLocation.X;
			nudScreenY.Value	 = popupPanel1.ScreenLocation.Y;
			cbBorderStyle.SelectedIndexChanged+=new EventHandler(cbBorderStyle_SelectedIndexChanged);
			cbEnterAnimation.SelectedIndexChanged+=new EventHandler(cbEnterAnimation_SelectedIndexChanged);
			cbExitAnimation.SelectedIndexChanged+=new EventHandler(cbExitAnimation_SelectedIndexChanged);
			cbPopupLocation.SelectedIndexChanged+=new EventHandler(cbPopupLocation_SelectedIndexChanged);
			nudBorderWidth.ValueChanged+=new EventHandler(nudBorderWidth_ValueChanged);
			nudScreenX.ValueChanged+=new EventHandler(nudScreenX_ValueChanged);
			nudScreenY.ValueChanged+=new EventHandler(nudScreenY_ValueChanged);
			// The text handlers must be attached before RecreateDemo runs, because presets set the
			// panel's caption, body and link only by writing into these boxes.
			tbCaption.TextChanged+=new EventHandler(tbCaption_TextChanged);
			tbBody.TextChanged+=new EventHandler(tbBody_TextChanged);
			tbLink.TextChanged+=new EventHandler(tbLink_TextChanged);
			popupPanel1.Width = 150;
			popupPanel1.ShowSorround=false;
			popupPanel1.PaintContent += new PaintEventHandler(popupPanel1_PaintContent );
			tbDescription.GotFocus+=new EventHandler(tbDescription_GotFocus);
			// rbDemo1 is checked at design time, so the Informational preset is applied on start.
			RecreateDemo();			
			propertyGrid.SelectedObject=popupPanel1;
		}

		private void tbDescription_GotFocus(object sender, EventArgs e)
		{
			// Moves focus to the Exit button whenever the description box gets it, so that box
			// never keeps focus.
			button.Select();
			button.Focus();
		}

		private void popupPanel1_AfterShow(object sender,EventArgs e)
		{
			// Both buttons' captions serve as the shown/hidden state that their click handlers
			// test.
			butShow.Text="Hide";
			button1.Text="Hide";
		}
		private void popupPanel1_AfterHide(object sender,EventArgs e)
		{
			butShow.Text="Show";
			button1.Text="Show";
		}
		private void butShow_Click(object sender, EventArgs e)
		{
			if(butShow.Text=="Show")
				popupPanel1.ShowAnimate();
			else
				popupPanel1.HideAnimate();
		}

		private void cbBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Text holds one of the enum names loaded in Load, so the parse matches a member.
			popupPanel1.Border3DStyle = (Border3DStyle) Enum.Parse(typeof(Border3DStyle),cbBorderStyle.Text);
		}

		private void cbEnterAnimation_SelectedIndexChanged(object sender, EventArgs e)
		{
			popupPanel1.EnterAnimation = (Pelmero.Windows.Forms.PanelAnimation) Enum.Parse(typeof(Pelmero.Windows.Forms.PanelAnimation),cbEnterAnimation.Text);
		}

		private void cbExitAnimation_SelectedIndexChanged(object sender, EventArgs e)
		{
			popupPanel1.ExitAnimation = (Pelmero.Windows.Forms.PanelAnimation) Enum.Parse(typeof(Pelmero.Windows.Forms.PanelAnimation),cbExitAnimation.Text);
		}

		private void cbPopupLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			popupPanel1.PopupPosition    = (Pelmero.Windows.Forms.PopupPosition) Enum.Parse(typeof(Pelmero.Windows.Forms.PopupPosition),cbPopupLocation.Text);
		}

		private void nudBorderWidth_ValueChanged(object sender, EventArgs e)
		{
			popupPanel1.BorderWidth = (int)nudBorderWidth.Value;
		}

		private void nudScreenX_ValueChanged(object sender, EventArgs e)
		{
			// Replaces only X and keeps the panel's current Y; the Y handler below mirrors this.
			popupPanel1.ScreenLocation = new Point((int)nudScreenX.Value,popupPanel1.ScreenLocation.Y);
		}

		private void nudScreenY_ValueChanged(object sender, EventArgs e)
		{
			popupPanel1.ScreenLocation = new Point(popupPanel1.ScreenLocation.X,(int)nudScreenY.Value);
		}

		private void tbCaption_TextChanged(object sender, EventArgs e)
		{
			popupPanel1.CaptionText=tbCaption.Text;
		}

		private void tbBody_TextChanged(object sender, EventArgs e)
		{
			popupPanel1.InfoText=tbBody.Text;
		}

		private void tbLink_TextChanged(object sender, EventArgs e)
		{
			popupPanel1.Link=tbLink.Text;
		}

		/// <summary>
		/// CheckedChanged fires both on the button being cleared and on the one being set, so
		/// RecreateDemo can run twice per switch; each call reads only the current Checked states.
		/// </summary>
		private void rbDemo1_CheckedChanged(object sender, EventArgs e)
		{
			RecreateDemo();
		}

		private void rbDemo2_CheckedChanged(object sender, EventArgs e)
		{
			RecreateDemo();
		}

		private void rbDemo3_CheckedChanged(object sender, EventArgs e)
		{
			RecreateDemo();		
		}

		private void rbDemo4_CheckedChanged(object sender, EventArgs e)
		{
			RecreateDemo();								
		}
		
		private void RecreateDemo()
		{
			// Takes out the input controls from an earlier "With Input" run, so switching presets
			// or reapplying that preset never leaves duplicates in the panel.
			if(butSubmit!=null)
			{
				popupPanel1.Controls.Remove(butSubmit);
				popupPanel1.Controls.Remove(tbInput);
				butSubmit = null;
				tbInput = null;
			}
			if(rbDemo1.Checked==true)
			{
					popupPanel1.AutoHeight=true;
					// Each assignment raises TextChanged, which copies the value into the panel.
					tbCaption.Text = "Information";
					tbBody.Text    = "This is an informational text. Click Show and then type some more text in this box...       ";
					tbLink.Text    = "";
					popupPanel1.ResetImage();
			}
			else if(rbDemo2.Checked==true)
			{
					popupPanel1.AutoHeight=true;
					tbCaption.Text = "Clickable Link";
					tbBody.Text    = "This is an informational text. You may click on this text and go to microsoft.com.                     ";
					tbLink.Text    = "http://www.microsoft.com/";
					popupPanel1.ResetImage();
			}
			else if(rbDemo3.Checked==true)
			{
					// The owner-drawn and input presets show no body text, so auto height is
					// turned off and a fixed height of 150 is used.
					popupPanel1.AutoHeight=false;
					popupPanel1.Height=150;
					tbCaption.Text = "Ownerdrawn";
					tbBody.Text    = "";
					tbLink.Text    = "";
					popupPanel1.ResetImage();
					// Forces a repaint so PaintContent redraws for the newly selected preset.
					popupPanel1.Invalidate();
			}
			else if(rbDemo4.Checked==true)
			{
					popupPanel1.AutoHeight=false;
					popupPanel1.Height=150;
					tbCaption.Text = "With Input";
					tbBody.Text    = "";
					tbLink.Text    = "";
					popupPanel1.ResetImage();
					popupPanel1.Invalidate();
					// Fresh controls are created on each call; the positions 25,40 and 25,60 are
					// in the panel's own client coordinates.
					tbInput = new TextBox();
					tbInput.Width = 100;
					tbInput.Location = new Point(25,40);
					butSubmit  = new Button();
					butSubmit.Text="Submit";
					butSubmit.Location = new Point(25,60);
					butSubmit.FlatStyle = System.Windows.Forms.FlatStyle.System;
					popupPanel1.Controls.Add(tbInput);
					popupPanel1.Controls.Add(butSubmit);
					butSubmit.Click+=new EventHandler(butSubmit_Click);
			}

		}	
		
		private void popupPanel1_PaintContent(object sender ,PaintEventArgs e)
		{
			// Draws only while the owner-drawn preset is selected; for the other presets the panel
			// shows nothing extra.
			if(rbDemo3.Checked==true)
			{
				Rectangle rect = popupPanel1.ClientRectangle;
				// The area starts 14 pixels below the caption and has a 20-pixel inset on each
				// side; for a 150 by 150 client area with a caption height of 20 it becomes X=20,
				// Y=34, 110 wide and 116 high, and the bitmap lands at (30, 64).
				rect.Y+=popupPanel1.CaptionHeight+14;
				rect.Height-=popupPanel1.CaptionHeight+14;
				rect.X+=20;
				rect.Width-=40;
				e.Graphics.DrawString("Ownerdrawn string",new Font("Arial",10),Brushes.Red,rect);
				e.Graphics.DrawImageUnscaled(bmp,rect.X+10,rect.Y+30);
			}
		}

		private void butSubmit_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Thank you!");
			// MessageBox.Show is modal, so the panel hides only after the message is dismissed.
			popupPanel1.HideAnimate();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Uses the same caption-as-state test as butShow_Click, so both buttons toggle the
			// same panel.
			if(button1.Text=="Show")
			{
				popupPanel1.ShowAnimate();
			}
			else
				popupPanel1.HideAnimate();
		}
		
	}
}
