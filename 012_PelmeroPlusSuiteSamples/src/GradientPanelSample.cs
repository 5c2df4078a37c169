/*
 * Shows a fixed window of ten gradient-filled panels next to a property grid, so that clicking a
 * panel lets its brush be edited live. InitializeComponent builds and places the controls, with
 * gradientPanel10 nested inside gradientPanel3. The Load handler then points every panel's Click
 * at one shared handler and sets blend shaping on two brushes. Main runs the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pelmero.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.PlusSuite.Samples
{
	public partial class GradientPanelSample : System.Windows.Forms.Form
	{
		public GradientPanelSample()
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
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.gradientPanel1 = new Pelmero.Windows.Forms.GradientPanel();
			this.gradientPanel2 = new Pelmero.Windows.Forms.GradientPanel();
			this.gradientPanel3 = new Pelmero.Windows.Forms.GradientPanel();
			this.gradientPanel10 = new Pelmero.Windows.Forms.GradientPanel();
			this.gradientPanel4 = new Pelmero.Windows.Forms.GradientPanel();
			this.gradientPanel5 = new Pelmero.Windows.Forms.GradientPanel();
			this.gradientPanel6 = new Pelmero.Windows.Forms.GradientPanel();
			this.gradientPanel7 = new Pelmero.Windows.Forms.GradientPanel();
			this.gradientPanel8 = new Pelmero.Windows.Forms.GradientPanel();
			this.gradientPanel9 = new Pelmero.Windows.Forms.GradientPanel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.gradientPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.CommandsVisibleIfAvailable = true;
			this.propertyGrid1.LargeButtons = false;
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = new System.Drawing.Point(392, 8);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(240, 344);
			this.propertyGrid1.TabIndex = 0;
			this.propertyGrid1.Text = "propertyGrid1";
			this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// gradientPanel1
			// 
			this.gradientPanel1.BackBrush = new BrushEx(BrushGradientMode.Centered, new BrushColorList(new Color[] {
			Color.Red,
			Color.FromArgb(255, 128, 128),
			Color.FromArgb(255, 192, 192),
			Color.FromArgb(192, 192, 255),
			Color.FromArgb(128, 128, 255),
			Color.Blue,
			Color.FromArgb(0, 0, 192)}));
			this.gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
			this.gradientPanel1.Location = new System.Drawing.Point(8, 64);
			this.gradientPanel1.Name = "gradientPanel1";
			this.gradientPanel1.Size = new System.Drawing.Size(112, 80);
			this.gradientPanel1.TabIndex = 1;
			// 
			// gradientPanel2
			// 
			this.gradientPanel2.BackBrush = new BrushEx(BrushGradientMode.Floating, new BrushColorList(new Color[] {
			Color.FromArgb(255, 128, 0),
			Color.Yellow}));
			this.gradientPanel2.BorderStyle = BorderStyle.FixedSingle;
			this.gradientPanel2.Location = new System.Drawing.Point(136, 64);
			this.gradientPanel2.Name = "gradientPanel2";
			this.gradientPanel2.Size = new System.Drawing.Size(112, 80);
			this.gradientPanel2.TabIndex = 2;
			// 
			// gradientPanel3
			// 
			this.gradientPanel3.BackBrush = new BrushEx(BrushGradientMode.Diagonal, new BrushColorList(new Color[] {
			Color.Magenta,
			Color.Lime}));
			this.gradientPanel3.Controls.Add(this.gradientPanel10);
			this.gradientPanel3.BorderStyle = BorderStyle.FixedSingle;
			this.gradientPanel3.Location = new System.Drawing.Point(264, 64);
			this.gradientPanel3.Name = "gradientPanel3";
			this.gradientPanel3.Size = new System.Drawing.Size(112, 80);
			this.gradientPanel3.TabIndex = 3;
			// 
			// gradientPanel10
			// 
			this.gradientPanel10.BackBrush = new BrushEx(BrushGradientMode.Solid, new BrushColorList(new Color[] {
			SystemColors.Window}));
			this.gradientPanel10.Location = new System.Drawing.Point(24, 16);
			this.gradientPanel10.Name = "gradientPanel10";
			this.gradientPanel10.Size = new System.Drawing.Size(64, 48);
			this.gradientPanel10.TabIndex = 10;
			// 
			// gradientPanel4
			// 
			this.gradientPanel4.BackBrush = new BrushEx(BrushGradientMode.Horizontal, new BrushColorList(new Color[] {
			SystemColors.InactiveCaptionText,
			SystemColors.InactiveCaption,
			SystemColors.InactiveCaptionText}));
			this.gradientPanel4.BorderStyle = BorderStyle.FixedSingle;
			this.gradientPanel4.Location = new System.Drawing.Point(264, 160);
			this.gradientPanel4.Name = "gradientPanel4";
			this.gradientPanel4.Size = new System.Drawing.Size(112, 80);
			this.gradientPanel4.TabIndex = 6;
			// 
			// gradientPanel5
			// 
			this.gradientPanel5.BackBrush = new BrushEx(BrushGradientMode.Diagonal, new BrushColorList(new Color[] {
			SystemColors.Highlight,
			Color.FromArgb(255, 224, 192)}), true, 0.5f, 0.5f, false, 0f, 0f);
			this.gradientPanel5.BorderStyle = BorderStyle.FixedSingle;
			this.gradientPanel5.Location = new System.Drawing.Point(136, 160);
			this.gradientPanel5.Name = "gradientPanel5";
			this.gradientPanel5.Size = new System.Drawing.Size(112, 80);
			this.gradientPanel5.TabIndex = 5;
			// 
			// gradientPanel6
			// 
			this.gradientPanel6.BackBrush = new BrushEx(BrushGradientMode.Vertical, new BrushColorList(new Color[] {
			Color.Black,
			Color.FromArgb(64, 64, 64),
			Color.Gray,
			Color.Silver,
			Color.FromArgb(224, 224, 224),
			Color.White}));
			this.gradientPanel6.BorderStyle = BorderStyle.FixedSingle;
			this.gradientPanel6.Location = new System.Drawing.Point(8, 160);
			this.gradientPanel6.Name = "gradientPanel6";
			this.gradientPanel6.Size = new System.Drawing.Size(112, 80);
			this.gradientPanel6.TabIndex = 4;
			// 
			// gradientPanel7
			// 
			this.gradientPanel7.BackBrush = new BrushEx(BrushGradientMode.Vertical, new BrushColorList(new Color[] {
			Color.Red,
			Color.White}));
			this.gradientPanel7.BorderStyle = BorderStyle.FixedSingle;
			this.gradientPanel7.Location = new System.Drawing.Point(264, 256);
			this.gradientPanel7.Name = "gradientPanel7";
			this.gradientPanel7.Size = new System.Drawing.Size(112, 80);
			this.gradientPanel7.TabIndex = 9;
			// 
			// gradientPanel8
			// 
			this.gradientPanel8.BackBrush = new BrushEx(BrushGradientMode.Horizontal, new BrushColorList(new Color[] {
			Color.White,
			Color.FromArgb(0, 0, 192)}));
			this.gradientPanel8.BorderStyle = BorderStyle.FixedSingle;
			this.gradientPanel8.Location = new System.Drawing.Point(136, 256);
			this.gradientPanel8.Name = "gradientPanel8";
			this.gradientPanel8.Size = new System.Drawing.Size(112, 80);
			this.gradientPanel8.TabIndex = 8;
			// 
			// gradientPanel9
			// 
			this.gradientPanel9.BackBrush = new BrushEx(BrushGradientMode.Diagonal, new BrushColorList(new Color[] {
			Color.Red,
			Color.Red,
			Color.Red,
			Color.Navy,
			Color.Navy}));
			this.gradientPanel9.BorderStyle = BorderStyle.FixedSingle;
			this.gradientPanel9.Location = new System.Drawing.Point(8, 256);
			this.gradientPanel9.Name = "gradientPanel9";
			this.gradientPanel9.Size = new System.Drawing.Size(112, 80);
			this.gradientPanel9.TabIndex = 7;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(8, 8);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(368, 48);
			this.textBox1.TabIndex = 10;
			this.textBox1.Text = "Click on each of the samples below and change the properties using the property " +
				"grid.";

			// 
			// GradientPanelSample
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(642, 360);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.gradientPanel7);
			this.Controls.Add(this.gradientPanel8);
			this.Controls.Add(this.gradientPanel9);
			this.Controls.Add(this.gradientPanel4);
			this.Controls.Add(this.gradientPanel5);
			this.Controls.Add(this.gradientPanel6);
			this.Controls.Add(this.gradientPanel3);
			this.Controls.Add(this.gradientPanel2);
			this.Controls.Add(this.gradientPanel1);
			this.Controls.Add(this.propertyGrid1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GradientPanelSample";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GradientPanel Sample";
			this.Load += new System.EventHandler(this.GradientPanelSample_Load);
			this.gradientPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

        /// <summary>
        /// Windows Forms needs its UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new GradientPanelSample());
        }
		private void GradientPanelSample_Load(object sender, System.EventArgs e)
		{
			this.gradientPanel1.Click += new System.EventHandler(this.gradientPanel_Click);
			this.gradientPanel2.Click += new System.EventHandler(this.gradientPanel_Click);
			this.gradientPanel3.Click += new System.EventHandler(this.gradientPanel_Click);
			this.gradientPanel4.Click += new System.EventHandler(this.gradientPanel_Click);
			this.gradientPanel5.Click += new System.EventHandler(this.gradientPanel_Click);
			this.gradientPanel6.Click += new System.EventHandler(this.gradientPanel_Click);
			this.gradientPanel7.Click += new System.EventHandler(this.gradientPanel_Click);
			this.gradientPanel8.Click += new System.EventHandler(this.gradientPanel_Click);
			this.gradientPanel9.Click += new System.EventHandler(this.gradientPanel_Click);
			this.gradientPanel10.Click += new System.EventHandler(this.gradientPanel_Click);

			// This runs on Load, after InitializeComponent has assigned each panel's BackBrush.
			this.gradientPanel8.BackBrush.BellShapeFocus = 1.0f;
			this.gradientPanel8.BackBrush.BellShapeScale = 1.0f;
			this.gradientPanel8.BackBrush.ApplyBellShape = true;

			this.gradientPanel7.BackBrush.TriangularBlendFocus = 1.0f;
			this.gradientPanel7.BackBrush.TriangularBlendScale = 1.0f;
			this.gradientPanel7.BackBrush.ApplyTriangularBlend = true;
		}

		private void gradientPanel_Click(object sender, System.EventArgs e)
		{
			// sender is the clicked panel, including the nested gradientPanel10, so the grid shows
			// that panel's own properties.
			this.propertyGrid1.SelectedObject = sender;
		}

    }
}
