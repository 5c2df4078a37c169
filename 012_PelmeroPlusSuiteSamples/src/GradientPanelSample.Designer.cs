namespace Pelmero.PlusSuite.Samples {
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Pelmero.Windows.Forms;

	/// <summary>
	/// Form that demonstrates the GradientPanel control.
	/// </summary>
	public partial class GradientPanelSample : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.TextBox textBox1;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel1;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel2;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel3;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel4;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel5;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel6;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel7;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel8;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel9;
		private Pelmero.Windows.Forms.GradientPanel gradientPanel10;
	}
}
