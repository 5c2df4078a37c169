namespace Pelmero.PlusSuite.Samples
{
	public partial class PlusTextBoxDemo
	{
		private System.Windows.Forms.CheckBox cbMouseMove;
		private System.Windows.Forms.CheckBox cbSpecific;
		private System.Windows.Forms.CheckBox cbOnlySub;
		private System.Windows.Forms.CheckBox cbFocus;
		private System.Windows.Forms.CheckBox cbKeyboard;
		private System.Windows.Forms.CheckBox cbMouseClick;
		private System.Windows.Forms.TabPage tabDescription;
		private System.Windows.Forms.TabPage tabDemo1;
		private System.Windows.Forms.TabPage tabEvents;
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.TextBox tbDescription;
		private System.Windows.Forms.TextBox tbEvents;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.Label postLabel;
		private System.Windows.Forms.Label preLabel;
		private System.Windows.Forms.PropertyGrid propertyGrid;
		private System.Windows.Forms.TabControl tabDemo;
		private System.Windows.Forms.Button button;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox1;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox2;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox3;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox4;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox5;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox6;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox7;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox9;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox10;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox11;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox12;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox14;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox15;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox18;
		private Pelmero.Windows.Forms.PlusTextBox plusTextBox19;
		private Pelmero.Windows.Forms.PlusTextBox ownerdrawn1;
		private Pelmero.Windows.Forms.PlusTextBox ownerdrawn2;
	}
}
