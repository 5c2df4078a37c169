namespace PlusRadioButton
{
	public partial class Form1
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button button1;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton1;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton2;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton3;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton4;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton5;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton6;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton7;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton8;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton9;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton10;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton11;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton12;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton13;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton14;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton15;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton16;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton17;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton18;
		private Pelmero.Windows.Forms.PlusRadioButton plusRadioButton19;
	}
}
