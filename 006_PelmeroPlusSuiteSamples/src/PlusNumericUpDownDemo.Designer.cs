namespace Pelmero.PlusSuite.Samples {
    public partial class PlusNumericUpDownDemo {
        private System.Windows.Forms.TabPage tabDescription;
        private System.Windows.Forms.TabPage tabDemo1;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TabControl tabDemo;
        private System.Windows.Forms.Button button;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown1;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown2;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown3;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown4;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown5;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown6;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown7;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown8;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown9;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown10;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown11;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown12;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown13;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown14;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown15;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown16;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown17;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown18;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown19;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown20;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown21;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown22;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown23;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown24;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown25;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown26;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown27;
        private Pelmero.Windows.Forms.PlusNumericUpDown plusNumericUpDown28;
    }
}
