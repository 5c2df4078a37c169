/*
 * A Windows Forms demo window built by InitializeComponent, with a tab that shows many PlusTextBox
 * border, colour and scroll-bar settings, plus Events, Properties and Description tabs. On load it
 * adds two nested PlusTextBox subclasses that paint a 2-pixel dashed border, red when IsHot and
 * blue otherwise: one through PreDrawBorder, which returns true, and one through PostDrawBorder.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms;

namespace Pelmero.PlusSuite.Samples {
	public partial class PlusTextBoxDemo : System.Windows.Forms.Form {
		public PlusTextBoxDemo() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.cbMouseMove = new System.Windows.Forms.CheckBox();
			this.tabDescription = new System.Windows.Forms.TabPage();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.tabDemo1 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.postLabel = new System.Windows.Forms.Label();
			this.preLabel = new System.Windows.Forms.Label();
			this.plusTextBox19 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox18 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox15 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox14 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox12 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox11 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox10 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox9 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox7 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox6 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox5 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox4 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox3 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox2 = new Pelmero.Windows.Forms.PlusTextBox();
			this.plusTextBox1 = new Pelmero.Windows.Forms.PlusTextBox();
			this.cbSpecific = new System.Windows.Forms.CheckBox();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.tabEvents = new System.Windows.Forms.TabPage();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.cbOnlySub = new System.Windows.Forms.CheckBox();
			this.cbFocus = new System.Windows.Forms.CheckBox();
			this.cbKeyboard = new System.Windows.Forms.CheckBox();
			this.cbMouseClick = new System.Windows.Forms.CheckBox();
			this.tbEvents = new System.Windows.Forms.TextBox();
			this.tabDemo = new System.Windows.Forms.TabControl();
			this.tabProperties = new System.Windows.Forms.TabPage();
			this.button = new System.Windows.Forms.Button();
			this.tabDescription.SuspendLayout();
			this.tabDemo1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabEvents.SuspendLayout();
			this.groupBox.SuspendLayout();
			this.tabDemo.SuspendLayout();
			this.tabProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbMouseMove
			// 
			this.cbMouseMove.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cbMouseMove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbMouseMove.Location = new System.Drawing.Point(9, 19);
			this.cbMouseMove.Name = "cbMouseMove";
			this.cbMouseMove.Size = new System.Drawing.Size(112, 22);
			this.cbMouseMove.TabIndex = 1;
			this.cbMouseMove.Text = "Mose Movements";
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
			this.tbDescription.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbDescription.Location = new System.Drawing.Point(0, 0);
			this.tbDescription.Multiline = true;
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.ScrollBars = ScrollBars.Vertical;
			this.tbDescription.Size = new System.Drawing.Size(669, 407);
			this.tbDescription.TabIndex = 0;
			this.tbDescription.Text = "Description";
			// 
			// tabDemo1
			// 
			this.tabDemo1.Controls.Add(this.groupBox1);
			this.tabDemo1.Controls.Add(this.plusTextBox19);
			this.tabDemo1.Controls.Add(this.plusTextBox18);
			this.tabDemo1.Controls.Add(this.plusTextBox15);
			this.tabDemo1.Controls.Add(this.plusTextBox14);
			this.tabDemo1.Controls.Add(this.plusTextBox12);
			this.tabDemo1.Controls.Add(this.plusTextBox11);
			this.tabDemo1.Controls.Add(this.plusTextBox10);
			this.tabDemo1.Controls.Add(this.plusTextBox9);
			this.tabDemo1.Controls.Add(this.plusTextBox7);
			this.tabDemo1.Controls.Add(this.plusTextBox6);
			this.tabDemo1.Controls.Add(this.plusTextBox5);
			this.tabDemo1.Controls.Add(this.plusTextBox4);
			this.tabDemo1.Controls.Add(this.plusTextBox3);
			this.tabDemo1.Controls.Add(this.plusTextBox2);
			this.tabDemo1.Controls.Add(this.plusTextBox1);
			this.tabDemo1.Location = new System.Drawing.Point(4, 22);
			this.tabDemo1.Name = "tabDemo1";
			this.tabDemo1.Size = new System.Drawing.Size(669, 407);
			this.tabDemo1.TabIndex = 0;
			this.tabDemo1.Text = "Demo1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.postLabel);
			this.groupBox1.Controls.Add(this.preLabel);
			this.groupBox1.Location = new System.Drawing.Point(40, 224);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(592, 160);
			this.groupBox1.TabIndex = 20;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Ownerdrawn Border";
			// 
			// postLabel
			// 
			this.postLabel.Location = new System.Drawing.Point(304, 24);
			this.postLabel.Name = "postLabel";
			this.postLabel.Size = new System.Drawing.Size(280, 23);
			this.postLabel.TabIndex = 1;
			this.postLabel.Text = "PostDraw";
			this.postLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// preLabel
			// 
			this.preLabel.Location = new System.Drawing.Point(16, 24);
			this.preLabel.Name = "preLabel";
			this.preLabel.Size = new System.Drawing.Size(264, 23);
			this.preLabel.TabIndex = 0;
			this.preLabel.Text = "PreDraw";
			this.preLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// plusTextBox19
			// 
			this.plusTextBox19.BorderColorHot = Color.FromArgb(255, 202, 152);
			this.plusTextBox19.BorderColorNormal = Color.FromArgb(113, 113, 255);
			this.plusTextBox19.BorderStyle = BorderStyle.FixedSingle;
			this.plusTextBox19.Hot = false;
			this.plusTextBox19.Location = new System.Drawing.Point(344, 184);
			this.plusTextBox19.Name = "plusTextBox19";
			this.plusTextBox19.Size = new System.Drawing.Size(288, 20);
			this.plusTextBox19.TabIndex = 18;
			this.plusTextBox19.Text = "plusTextBox19";
			this.plusTextBox19.UseXPTheme = false;
			// 
			// plusTextBox18
			// 
			this.plusTextBox18.Border3DNormal = Border3DStyle.Flat;
			this.plusTextBox18.Hot = false;
			this.plusTextBox18.Location = new System.Drawing.Point(192, 184);
			this.plusTextBox18.Name = "plusTextBox18";
			this.plusTextBox18.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox18.TabIndex = 17;
			this.plusTextBox18.Text = "plusTextBox18";
			this.plusTextBox18.UseXPTheme = false;
			// 
			// plusTextBox15
			// 
			this.plusTextBox15.BorderStyle = BorderStyle.FixedSingle;
			this.plusTextBox15.Hot = false;
			this.plusTextBox15.Location = new System.Drawing.Point(344, 144);
			this.plusTextBox15.Name = "plusTextBox15";
			this.plusTextBox15.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox15.TabIndex = 14;
			this.plusTextBox15.Text = "plusTextBox15";
			this.plusTextBox15.UseXPTheme = false;
			// 
			// plusTextBox14
			// 
			this.plusTextBox14.Border3DHot = Border3DStyle.SunkenInner;
			this.plusTextBox14.Border3DNormal = Border3DStyle.SunkenOuter;
			this.plusTextBox14.Hot = false;
			this.plusTextBox14.Location = new System.Drawing.Point(192, 144);
			this.plusTextBox14.Name = "plusTextBox14";
			this.plusTextBox14.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox14.TabIndex = 13;
			this.plusTextBox14.Text = "plusTextBox14";
			this.plusTextBox14.UseXPTheme = false;
			// 
			// plusTextBox12
			// 
			this.plusTextBox12.Border3DNormal = Border3DStyle.Bump;
			this.plusTextBox12.Hot = false;
			this.plusTextBox12.Location = new System.Drawing.Point(496, 104);
			this.plusTextBox12.Multiline = true;
			this.plusTextBox12.Name = "plusTextBox12";
			this.plusTextBox12.ScrollBars = ScrollBars.Vertical;
			this.plusTextBox12.Size = new System.Drawing.Size(136, 56);
			this.plusTextBox12.TabIndex = 11;
			this.plusTextBox12.Text = "plusTextBox12";
			this.plusTextBox12.UseXPTheme = false;
			// 
			// plusTextBox11
			// 
			this.plusTextBox11.BackColor = SystemColors.Info;
			this.plusTextBox11.BorderColorHot = Color.FromArgb(255, 126, 0);
			this.plusTextBox11.BorderColorNormal = Color.FromArgb(253, 152, 255);
			this.plusTextBox11.BorderStyle = BorderStyle.FixedSingle;
			this.plusTextBox11.Hot = false;
			this.plusTextBox11.Location = new System.Drawing.Point(344, 104);
			this.plusTextBox11.Name = "plusTextBox11";
			this.plusTextBox11.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox11.TabIndex = 10;
			this.plusTextBox11.Text = "plusTextBox11";
			this.plusTextBox11.UseXPTheme = false;
			// 
			// plusTextBox10
			// 
			this.plusTextBox10.Border3DHot = Border3DStyle.Bump;
			this.plusTextBox10.Border3DNormal = Border3DStyle.Etched;
			this.plusTextBox10.Hot = false;
			this.plusTextBox10.Location = new System.Drawing.Point(192, 104);
			this.plusTextBox10.Name = "plusTextBox10";
			this.plusTextBox10.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox10.TabIndex = 9;
			this.plusTextBox10.Text = "plusTextBox10";
			this.plusTextBox10.UseXPTheme = false;
			// 
			// plusTextBox9
			// 
			this.plusTextBox9.BorderStyle = BorderStyle.FixedSingle;
			this.plusTextBox9.Hot = false;
			this.plusTextBox9.Location = new System.Drawing.Point(40, 104);
			this.plusTextBox9.Multiline = true;
			this.plusTextBox9.Name = "plusTextBox9";
			this.plusTextBox9.ScrollBars = ScrollBars.Both;
			this.plusTextBox9.Size = new System.Drawing.Size(136, 96);
			this.plusTextBox9.TabIndex = 8;
			this.plusTextBox9.Text = "plusTextBox9";
			this.plusTextBox9.UseXPTheme = false;
			this.plusTextBox9.WordWrap = false;
			// 
			// plusTextBox7
			// 
			this.plusTextBox7.BorderColorHot = Color.FromArgb(255, 0, 0);
			this.plusTextBox7.BorderColorNormal = Color.FromArgb(76, 255, 76);
			this.plusTextBox7.BorderStyle = BorderStyle.FixedSingle;
			this.plusTextBox7.Hot = false;
			this.plusTextBox7.Location = new System.Drawing.Point(344, 64);
			this.plusTextBox7.Name = "plusTextBox7";
			this.plusTextBox7.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox7.TabIndex = 6;
			this.plusTextBox7.Text = "plusTextBox7";
			this.plusTextBox7.UseXPTheme = false;
			// 
			// plusTextBox6
			// 
			this.plusTextBox6.Border3DNormal = Border3DStyle.RaisedOuter;
			this.plusTextBox6.Hot = false;
			this.plusTextBox6.Location = new System.Drawing.Point(192, 64);
			this.plusTextBox6.Name = "plusTextBox6";
			this.plusTextBox6.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox6.TabIndex = 5;
			this.plusTextBox6.Text = "plusTextBox6";
			this.plusTextBox6.UseXPTheme = false;
			// 
			// plusTextBox5
			// 
			this.plusTextBox5.BorderStyle = BorderStyle.None;
			this.plusTextBox5.Hot = false;
			this.plusTextBox5.Location = new System.Drawing.Point(40, 64);
			this.plusTextBox5.Name = "plusTextBox5";
			this.plusTextBox5.Size = new System.Drawing.Size(136, 13);
			this.plusTextBox5.TabIndex = 4;
			this.plusTextBox5.Text = "plusTextBox5";
			this.plusTextBox5.UseXPTheme = false;
			// 
			// plusTextBox4
			// 
			this.plusTextBox4.BorderColorHot = Color.FromArgb(0, 0, 0);
			this.plusTextBox4.BorderStyle = BorderStyle.FixedSingle;
			this.plusTextBox4.Hot = false;
			this.plusTextBox4.Location = new System.Drawing.Point(496, 24);
			this.plusTextBox4.Multiline = true;
			this.plusTextBox4.Name = "plusTextBox4";
			this.plusTextBox4.Size = new System.Drawing.Size(136, 56);
			this.plusTextBox4.TabIndex = 3;
			this.plusTextBox4.Text = "plusTextBox4";
			this.plusTextBox4.UseXPTheme = false;
			// 
			// plusTextBox3
			// 
			this.plusTextBox3.BorderColorNormal = Color.FromArgb(255, 0, 0);
			this.plusTextBox3.BorderStyle = BorderStyle.FixedSingle;
			this.plusTextBox3.Hot = false;
			this.plusTextBox3.Location = new System.Drawing.Point(344, 24);
			this.plusTextBox3.Name = "plusTextBox3";
			this.plusTextBox3.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox3.TabIndex = 2;
			this.plusTextBox3.Text = "plusTextBox3";
			this.plusTextBox3.UseXPTheme = false;
			// 
			// plusTextBox2
			// 
			this.plusTextBox2.Border3DHot = Border3DStyle.SunkenInner;
			this.plusTextBox2.Hot = false;
			this.plusTextBox2.Location = new System.Drawing.Point(192, 24);
			this.plusTextBox2.Name = "plusTextBox2";
			this.plusTextBox2.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox2.TabIndex = 1;
			this.plusTextBox2.Text = "plusTextBox2";
			this.plusTextBox2.UseXPTheme = false;
			// 
			// plusTextBox1
			// 
			this.plusTextBox1.BorderStyle = BorderStyle.FixedSingle;
			this.plusTextBox1.Hot = false;
			this.plusTextBox1.Location = new System.Drawing.Point(40, 24);
			this.plusTextBox1.Name = "plusTextBox1";
			this.plusTextBox1.Size = new System.Drawing.Size(136, 20);
			this.plusTextBox1.TabIndex = 0;
			this.plusTextBox1.Text = "plusTextBox1";
			// 
			// cbSpecific
			// 
			this.cbSpecific.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cbSpecific.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbSpecific.Location = new System.Drawing.Point(129, 37);
			this.cbSpecific.Name = "cbSpecific";
			this.cbSpecific.Size = new System.Drawing.Size(70, 22);
			this.cbSpecific.TabIndex = 4;
			this.cbSpecific.Text = "Specific";
			// 
			// propertyGrid
			// 
			this.propertyGrid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.propertyGrid.CommandsVisibleIfAvailable = true;
			this.propertyGrid.Enabled = false;
			this.propertyGrid.HelpVisible = false;
			this.propertyGrid.LargeButtons = false;
			this.propertyGrid.LineColor = SystemColors.ScrollBar;
			this.propertyGrid.Location = new System.Drawing.Point(380, 15);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(272, 386);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.Text = "PropertyGrid";
			this.propertyGrid.ToolbarVisible = false;
			this.propertyGrid.ViewBackColor = SystemColors.Window;
			this.propertyGrid.ViewForeColor = SystemColors.WindowText;
			// 
			// tabEvents
			// 
			this.tabEvents.Controls.Add(this.groupBox);
			this.tabEvents.Controls.Add(this.tbEvents);
			this.tabEvents.Location = new System.Drawing.Point(4, 22);
			this.tabEvents.Name = "tabEvents";
			this.tabEvents.Size = new System.Drawing.Size(669, 407);
			this.tabEvents.TabIndex = 4;
			this.tabEvents.Text = "Events";
			// 
			// groupBox
			// 
			this.groupBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox.Controls.Add(this.cbOnlySub);
			this.groupBox.Controls.Add(this.cbSpecific);
			this.groupBox.Controls.Add(this.cbFocus);
			this.groupBox.Controls.Add(this.cbKeyboard);
			this.groupBox.Controls.Add(this.cbMouseMove);
			this.groupBox.Controls.Add(this.cbMouseClick);
			this.groupBox.Enabled = false;
			this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox.Location = new System.Drawing.Point(16, 297);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(364, 104);
			this.groupBox.TabIndex = 1;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Options";
			// 
			// cbOnlySub
			// 
			this.cbOnlySub.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cbOnlySub.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbOnlySub.Location = new System.Drawing.Point(129, 19);
			this.cbOnlySub.Name = "cbOnlySub";
			this.cbOnlySub.Size = new System.Drawing.Size(104, 22);
			this.cbOnlySub.TabIndex = 5;
			this.cbOnlySub.Text = "Only SubItems";
			// 
			// cbFocus
			// 
			this.cbFocus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cbFocus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbFocus.Location = new System.Drawing.Point(9, 74);
			this.cbFocus.Name = "cbFocus";
			this.cbFocus.Size = new System.Drawing.Size(112, 23);
			this.cbFocus.TabIndex = 3;
			this.cbFocus.Text = "Focus / Capture";
			// 
			// cbKeyboard
			// 
			this.cbKeyboard.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cbKeyboard.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbKeyboard.Location = new System.Drawing.Point(9, 56);
			this.cbKeyboard.Name = "cbKeyboard";
			this.cbKeyboard.Size = new System.Drawing.Size(97, 22);
			this.cbKeyboard.TabIndex = 2;
			this.cbKeyboard.Text = "Keyboard";
			// 
			// cbMouseClick
			// 
			this.cbMouseClick.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cbMouseClick.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbMouseClick.Location = new System.Drawing.Point(9, 37);
			this.cbMouseClick.Name = "cbMouseClick";
			this.cbMouseClick.Size = new System.Drawing.Size(104, 22);
			this.cbMouseClick.TabIndex = 0;
			this.cbMouseClick.Text = "Mouse Clicks";
			// 
			// tbEvents
			// 
			this.tbEvents.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.tbEvents.AutoSize = false;
			this.tbEvents.Enabled = false;
			this.tbEvents.Location = new System.Drawing.Point(396, 15);
			this.tbEvents.Multiline = true;
			this.tbEvents.Name = "tbEvents";
			this.tbEvents.ScrollBars = ScrollBars.Vertical;
			this.tbEvents.Size = new System.Drawing.Size(256, 386);
			this.tbEvents.TabIndex = 0;
			this.tbEvents.Text = "";
			// 
			// tabDemo
			// 
			this.tabDemo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tabDemo.Controls.Add(this.tabDemo1);
			this.tabDemo.Controls.Add(this.tabEvents);
			this.tabDemo.Controls.Add(this.tabProperties);
			this.tabDemo.Controls.Add(this.tabDescription);
			this.tabDemo.Location = new System.Drawing.Point(7, 6);
			this.tabDemo.Name = "tabDemo";
			this.tabDemo.SelectedIndex = 0;
			this.tabDemo.Size = new System.Drawing.Size(677, 433);
			this.tabDemo.TabIndex = 0;
			// 
			// tabProperties
			// 
			this.tabProperties.Controls.Add(this.propertyGrid);
			this.tabProperties.Location = new System.Drawing.Point(4, 22);
			this.tabProperties.Name = "tabProperties";
			this.tabProperties.Size = new System.Drawing.Size(669, 407);
			this.tabProperties.TabIndex = 3;
			this.tabProperties.Text = "Properties";
			// 
			// button
			// 
			this.button.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button.CausesValidation = false;
			this.button.DialogResult = DialogResult.Cancel;
			this.button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button.Location = new System.Drawing.Point(604, 443);
			this.button.Name = "button";
			this.button.Size = new System.Drawing.Size(75, 21);
			this.button.TabIndex = 1;
			this.button.Text = "Exit";
			this.button.Click += new System.EventHandler(this.button_Click);
			// 
			// PlusTextBoxDemo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button;
			this.ClientSize = new System.Drawing.Size(692, 470);
			this.Controls.Add(this.button);
			this.Controls.Add(this.tabDemo);
			this.Name = "PlusTextBoxDemo";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "PlusTextBox Demo";
			this.Load += new System.EventHandler(this.PlusTextBoxDemo_Load);
			this.tabDescription.ResumeLayout(false);
			this.tabDemo1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabEvents.ResumeLayout(false);
			this.groupBox.ResumeLayout(false);
			this.tabDemo.ResumeLayout(false);
			this.tabProperties.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		[STAThread]
		static void Main() {
			Application.Run(new PlusTextBoxDemo());
		}

		private void button_Click(object sender, System.EventArgs e) {
			Close();
		}

		private class PreOwnerDrawnPlusTextBox : PlusTextBox {
			protected override bool PreDrawBorder(PaintEventArgs e) {
				Graphics g = e.Graphics;
				Rectangle r = e.ClipRectangle;
				
				Pen p;
				if (IsHot) {	//IsHot
					p = new Pen(Color.Red, 2);
					p.DashStyle = DashStyle.Dash;
				}
				else {
					p = new Pen(Color.Blue, 2);
					p.DashStyle = DashStyle.Dash;
				}	//!IsHot

				g.DrawRectangle(p, r);
				// A new pen is made on every paint, so it is disposed right after drawing.
				p.Dispose();

				return true;
			}
		}

		private class PostOwnerDrawnPlusTextBox : PlusTextBox {
			protected override void PostDrawBorder(PaintEventArgs e) {
				Graphics g = e.Graphics;
				Rectangle r = e.ClipRectangle;
				
				Pen p;
				if (IsHot) {	//IsHot
					p = new Pen(Color.Red, 2);
					p.DashStyle = DashStyle.Dot;
				}
				else {
					p = new Pen(Color.Blue, 2);
					p.DashStyle = DashStyle.Dash;
				}	//!IsHot

				g.DrawRectangle(p, r);
				p.Dispose();
			}
		}

		private void PlusTextBoxDemo_Load(object sender, System.EventArgs e) {
			ownerdrawn1 = new PreOwnerDrawnPlusTextBox();
			Point pt = preLabel.Location;
			// The box goes 5 pixels below its label: with preLabel at Y 24 and 23 high, it lands
			// at Y 52.
			pt.Y += preLabel.Height + 5;
			ownerdrawn1.Location = pt;
			ownerdrawn1.Size = new Size(preLabel.Width, ownerdrawn1.Height);
			groupBox1.Controls.Add(ownerdrawn1);

			ownerdrawn2 = new PostOwnerDrawnPlusTextBox();
			pt = postLabel.Location;
			pt.Y += postLabel.Height + 5;
			ownerdrawn2.Location = pt;
			// The size comes from preLabel's width and ownerdrawn1's height, so both boxes are 264
			// wide and the same height.
			ownerdrawn2.Size = new Size(preLabel.Width, ownerdrawn1.Height);
			groupBox1.Controls.Add(ownerdrawn2);
		}

		private void tbDescription_GotFocus(object sender, System.EventArgs e) {
			// Moves focus from the description text to the Exit button.
			button.Select();
			button.Focus();
		}
	}
}
