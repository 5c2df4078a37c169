/*
 * Demo window that lays out six gradient labels in two columns with varied background brushes, 3D
 * borders and text alignments. The constructor builds them through InitializeComponent, Dispose
 * releases the component container, and Main shows the form.
 */
using System.Drawing;

using System.Windows.Forms;

namespace GradientLabel
{
  	// Summary description for Form1.
  	public partial class Form1: Form
  	{
    		public Form1()
    		{
      			//
      			// Required for Windows Form Designer support
      			//
      			components = null;
      			InitializeComponent();
    		}
    		// Clean up any resources being used.
    		protected override void Dispose(bool disposing)
    		{
      			if( disposing )
      			{
      				// InitializeComponent never assigns components, so this check skips it here.
      				if (components != null)
      				{
      					components.Dispose();
      				}
      			}
      			// Runs whether or not disposing is true, so the base form always gets its cleanup.
      			base.Dispose( disposing );
    		}
    		#region Windows Form Designer generated code
    		/// <summary>
    		/// Required method for Designer support - do not modify
    		/// the contents of this method with the code editor.
    		/// </summary>
    		private void InitializeComponent()
    		{
      			this.gradientLabel1 = new Pelmero.Windows.Forms.GradientLabel();
      			this.gradientLabel2 = new Pelmero.Windows.Forms.GradientLabel();
      			this.gradientLabel3 = new Pelmero.Windows.Forms.GradientLabel();
      			this.gradientLabel4 = new Pelmero.Windows.Forms.GradientLabel();
      			this.gradientLabel5 = new Pelmero.Windows.Forms.GradientLabel();
      			this.gradientLabel6 = new Pelmero.Windows.Forms.GradientLabel();
      			this.SuspendLayout();
      			//
      			// gradientLabel1
      			//
      			this.gradientLabel1.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.Horizontal, new Pelmero.Drawing.BrushColorList(new Color[] {Color.Red, Color.Lime, Color.Blue}));
      			this.gradientLabel1.Border3DStyle = Border3DStyle.RaisedOuter;
      			this.gradientLabel1.Location = new System.Drawing.Point(8, 8);
      			this.gradientLabel1.Name = "gradientLabel1";
      			this.gradientLabel1.Size = new System.Drawing.Size(200, 40);
      			this.gradientLabel1.TabIndex = 0;
      			this.gradientLabel1.Text = "gradientLabel1";
      			//
      			// gradientLabel2
      			//
      			this.gradientLabel2.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.TopDown, new Pelmero.Drawing.BrushColorList(new Color[] {Color.FromArgb(255, 192, 128), Color.FromArgb(128, 255, 255)}));
      			this.gradientLabel2.Border3DStyle = Border3DStyle.Etched;
      			this.gradientLabel2.Location = new System.Drawing.Point(8, 56);
      			this.gradientLabel2.Name = "gradientLabel2";
      			this.gradientLabel2.Size = new System.Drawing.Size(200, 40);
      			this.gradientLabel2.TabIndex = 1;
      			this.gradientLabel2.Text = "gradientLabel2";
      			this.gradientLabel2.TextAlignment = ContentAlignment.MiddleCenter;
      			//
      			// gradientLabel3
      			//
      			this.gradientLabel3.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.Radial, new Pelmero.Drawing.BrushColorList(new Color[] {SystemColors.Window, Color.FromArgb(224, 224, 224), Color.Silver, Color.Gray, Color.FromArgb(64, 64, 64), Color.Black}));
      			this.gradientLabel3.Border3DStyle = Border3DStyle.Bump;
      			this.gradientLabel3.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(255, 255, 255));
      			this.gradientLabel3.Location = new System.Drawing.Point(8, 104);
      			this.gradientLabel3.Name = "gradientLabel3";
      			this.gradientLabel3.Size = new System.Drawing.Size(200, 40);
      			this.gradientLabel3.TabIndex = 2;
      			this.gradientLabel3.Text = "gradientLabel3";
      			this.gradientLabel3.TextAlignment = ContentAlignment.MiddleRight;
      			//
      			// gradientLabel4
      			//
      			this.gradientLabel4.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.BottomUp, new Pelmero.Drawing.BrushColorList(new Color[] {Color.Magenta, Color.Red}));
      			this.gradientLabel4.Border3DStyle = Border3DStyle.Flat;
      			this.gradientLabel4.FlatBorderColor = SystemColors.ActiveCaption;
      			this.gradientLabel4.Location = new System.Drawing.Point(216, 8);
      			this.gradientLabel4.Name = "gradientLabel4";
      			this.gradientLabel4.Size = new System.Drawing.Size(200, 40);
      			this.gradientLabel4.TabIndex = 3;
      			this.gradientLabel4.Text = "gradientLabel4";
      			this.gradientLabel4.TextAlignment = ContentAlignment.TopCenter;
      			//
      			// gradientLabel5
      			//
      			this.gradientLabel5.BackBrush = new Pelmero.Drawing.BrushEx(Pelmero.Drawing.BrushGradientMode.Vertical, new Pelmero.Drawing.BrushColorList(new Color[] {SystemColors.InactiveCaptionText, Color.Navy}));
      			this.gradientLabel5.Border3DStyle = Border3DStyle.Sunken;
      			this.gradientLabel5.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(255, 76, 76));
      			this.gradientLabel5.Location = new System.Drawing.Point(216, 56);
      			this.gradientLabel5.Name = "gradientLabel5";
      			this.gradientLabel5.Size = new System.Drawing.Size(200, 40);
      			this.gradientLabel5.TabIndex = 4;
      			this.gradientLabel5.Text = "gradientLabel5";
      			this.gradientLabel5.TextAlignment = ContentAlignment.BottomCenter;
      			//
      			// gradientLabel6
      			//
      			this.gradientLabel6.BackBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(255, 76, 76));
      			this.gradientLabel6.ForeBrush = new Pelmero.Drawing.BrushEx(Color.FromArgb(255, 252, 0));
      			this.gradientLabel6.Location = new System.Drawing.Point(216, 104);
      			this.gradientLabel6.Name = "gradientLabel6";
      			this.gradientLabel6.Size = new System.Drawing.Size(200, 40);
      			this.gradientLabel6.TabIndex = 5;
      			this.gradientLabel6.Text = "gradientLabel6";
      			this.gradientLabel6.TextAlignment = ContentAlignment.BottomRight;
      			//
      			// Form1
      			//
      			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      			this.ClientSize = new System.Drawing.Size(424, 150);
      			this.Controls.Add(this.gradientLabel6);
      			this.Controls.Add(this.gradientLabel5);
      			this.Controls.Add(this.gradientLabel4);
      			this.Controls.Add(this.gradientLabel3);
      			this.Controls.Add(this.gradientLabel2);
      			this.Controls.Add(this.gradientLabel1);
      			this.Name = "Form1";
      			this.StartPosition = FormStartPosition.CenterScreen;
      			this.Text = "Form1";
      			this.ResumeLayout(false);
    		}
    		#endregion
    		// The main entry point for the application.
    		[System.STAThread]
    		static void Main() 
    		{
      			// Blocks until the form closes.
      			Application.Run(new Form1());
    		}
  	}
}
