namespace Pelmero.PlusSuite.Samples
{
	public partial class PlusDatePickerComboDemo
	{
		public System.Windows.Forms.TabControl tabDemo;
		public System.Windows.Forms.TabPage tabDemo1;
		public System.Windows.Forms.TabPage tabDescription;
		public System.Windows.Forms.TextBox tbDescription;
		public System.Windows.Forms.Button button;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo1;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo2;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo3;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo4;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo5;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo6;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo7;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo8;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo9;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo10;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo11;
		private Pelmero.Windows.Forms.PlusDatePickerCombo plusDatePickerCombo12;
	}
}
