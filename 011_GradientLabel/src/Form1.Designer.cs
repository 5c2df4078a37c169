namespace GradientLabel
{
	public partial class Form1
	{
		private System.ComponentModel.IContainer components;
		private Pelmero.Windows.Forms.GradientLabel gradientLabel1;
		private Pelmero.Windows.Forms.GradientLabel gradientLabel2;
		private Pelmero.Windows.Forms.GradientLabel gradientLabel3;
		private Pelmero.Windows.Forms.GradientLabel gradientLabel4;
		private Pelmero.Windows.Forms.GradientLabel gradientLabel5;
		private Pelmero.Windows.Forms.GradientLabel gradientLabel6;
	}
}
