/*
 * Shows nineteen PlusCheckBox controls in one window: three columns of styles (unset, Flat, Popup)
 * by three check states, plus variants with brushes, 3D borders, alignments, padding and images.
 * InitializeComponent builds and places everything while layout is suspended, Main runs the form,
 * and loading focuses the first box.
 */
namespace PlusCheckBox
{
	using System;
	using Pelmero.Windows.Forms;
	using System.Windows.Forms;
	using Pelmero.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing;
	using System.Resources;

	public class Form1 : Form
	{
		private PlusCheckBox plusCheckBox1;
		private PlusCheckBox plusCheckBox2;
		private PlusCheckBox plusCheckBox3;
		private PlusCheckBox plusCheckBox4;
		private PlusCheckBox plusCheckBox5;
		private PlusCheckBox plusCheckBox6;
		private PlusCheckBox plusCheckBox7;
		private PlusCheckBox plusCheckBox8;
		private PlusCheckBox plusCheckBox9;
		private PlusCheckBox plusCheckBox10;
		private PlusCheckBox plusCheckBox11;
		private PlusCheckBox plusCheckBox12;
		private PlusCheckBox plusCheckBox13;
		private PlusCheckBox plusCheckBox14;
		private PlusCheckBox plusCheckBox15;
		private PlusCheckBox plusCheckBox16;
		private PlusCheckBox plusCheckBox17;
		private PlusCheckBox plusCheckBox18;
		private PlusCheckBox plusCheckBox19;
		private Button button1;

		/// <summary>
		/// Nothing is added to this container, so it stays null and Dispose's null check skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
		
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Images for boxes 17 to 19 are read from the form's resources by key, so renaming those
		/// controls means renaming the keys too.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.plusCheckBox1 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox2 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox3 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox4 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox5 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox6 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox7 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox8 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox9 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox10 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox11 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox12 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox13 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox14 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox15 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox16 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox17 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox18 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.plusCheckBox19 = new Pelmero.Windows.Forms.PlusCheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// plusCheckBox1
			this.plusCheckBox1.Location = new System.Drawing.Point(32, 32);
			this.plusCheckBox1.Name = "plusCheckBox1";
			this.plusCheckBox1.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox1.TabIndex = 0;
			this.plusCheckBox1.Text = "U&nchecked";
			this.plusCheckBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox2
			this.plusCheckBox2.Checked = true;
			this.plusCheckBox2.CheckState = (System.Windows.Forms.CheckState)(System.Windows.Forms.CheckState.Checked);
			this.plusCheckBox2.Location = new System.Drawing.Point(32, 64);
			this.plusCheckBox2.Name = "plusCheckBox2";
			this.plusCheckBox2.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox2.TabIndex = 1;
			this.plusCheckBox2.Text = "&Checked";
			this.plusCheckBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox3
			this.plusCheckBox3.Checked = true;
			this.plusCheckBox3.CheckState = (System.Windows.Forms.CheckState)(System.Windows.Forms.CheckState.Indeterminate);
			this.plusCheckBox3.Location = new System.Drawing.Point(32, 96);
			this.plusCheckBox3.Name = "plusCheckBox3";
			this.plusCheckBox3.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox3.TabIndex = 2;
			this.plusCheckBox3.Text = "&Undetermined";
			this.plusCheckBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.plusCheckBox3.ThreeState = true;
			// plusCheckBox4
			this.plusCheckBox4.Checked = true;
			this.plusCheckBox4.CheckState = (System.Windows.Forms.CheckState)(System.Windows.Forms.CheckState.Indeterminate);
			this.plusCheckBox4.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusCheckBox4.Location = new System.Drawing.Point(160, 96);
			this.plusCheckBox4.Name = "plusCheckBox4";
			this.plusCheckBox4.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox4.TabIndex = 9;
			this.plusCheckBox4.Text = "Undetermined";
			this.plusCheckBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.plusCheckBox4.ThreeState = true;
			// plusCheckBox5
			this.plusCheckBox5.Checked = true;
			this.plusCheckBox5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.plusCheckBox5.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusCheckBox5.Location = new System.Drawing.Point(160, 64);
			this.plusCheckBox5.Name = "plusCheckBox5";
			this.plusCheckBox5.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox5.TabIndex = 8;
			this.plusCheckBox5.Text = "Checked";
			this.plusCheckBox5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox6
			this.plusCheckBox6.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusCheckBox6.Location = new System.Drawing.Point(160, 32);
			this.plusCheckBox6.Name = "plusCheckBox6";
			this.plusCheckBox6.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox6.TabIndex = 7;
			this.plusCheckBox6.Text = "Unchecked";
			this.plusCheckBox6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox7
			this.plusCheckBox7.Checked = true;
			this.plusCheckBox7.CheckState = (System.Windows.Forms.CheckState)(System.Windows.Forms.CheckState.Indeterminate);
			this.plusCheckBox7.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Popup;
			this.plusCheckBox7.Location = new System.Drawing.Point(288, 96);
			this.plusCheckBox7.Name = "plusCheckBox7";
			this.plusCheckBox7.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox7.TabIndex = 15;
			this.plusCheckBox7.Text = "Undetermined";
			this.plusCheckBox7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.plusCheckBox7.ThreeState = true;
			// plusCheckBox8
			this.plusCheckBox8.Checked = true;
			this.plusCheckBox8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.plusCheckBox8.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Popup;
			this.plusCheckBox8.Location = new System.Drawing.Point(288, 64);
			this.plusCheckBox8.Name = "plusCheckBox8";
			this.plusCheckBox8.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox8.TabIndex = 14;
			this.plusCheckBox8.Text = "Checked";
			this.plusCheckBox8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox9
			this.plusCheckBox9.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Popup;
			this.plusCheckBox9.Location = new System.Drawing.Point(288, 32);
			this.plusCheckBox9.Name = "plusCheckBox9";
			this.plusCheckBox9.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox9.TabIndex = 13;
			this.plusCheckBox9.Text = "Unchecked";
			this.plusCheckBox9.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox10
			plusCheckBox10.BackBrush = new BrushEx(BrushGradientMode.ForwardDiagonal, new BrushColorList(new System.Drawing.Color[] { System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(224, 224 ,224) }));
			plusCheckBox10.ForeBrush = new BrushEx(Color.FromArgb(255, 252, 0));
			this.plusCheckBox10.Location = new System.Drawing.Point(32, 136);
			this.plusCheckBox10.Name = "plusCheckBox10";
			this.plusCheckBox10.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox10.TabIndex = 3;
			this.plusCheckBox10.Text = "Unchecked";
			this.plusCheckBox10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox11
			plusCheckBox11.BackBrush = new BrushEx(System.Drawing.Color.FromArgb(255, 113, 113));
			plusCheckBox11.Border3DStyle = Border3DStyle.Sunken;
			plusCheckBox11.ForeBrush = new BrushEx(System.Drawing.Color.FromArgb(255, 252, 0));
			this.plusCheckBox11.Location = new System.Drawing.Point(32, 168);
			this.plusCheckBox11.Name = "plusCheckBox11";
            this.plusCheckBox11.Padding = new Pelmero.Windows.Forms.Padding(3, 4, 3, 3);
			this.plusCheckBox11.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox11.Size = new System.Drawing.Size(104, 32);
			this.plusCheckBox11.TabIndex = 4;
			this.plusCheckBox11.Text = "Unchecked";
			this.plusCheckBox11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox12
			plusCheckBox12.BackBrush = new BrushEx(System.Drawing.Color.FromArgb(255, 113, 113));
			plusCheckBox12.Border3DStyle = Border3DStyle.Flat;
			plusCheckBox12.FlatBorderColor = System.Drawing.Color.FromArgb(0, 255, 0);
			plusCheckBox12.ForeBrush = new BrushEx(System.Drawing.Color.FromArgb(255, 252, 0));
			this.plusCheckBox12.Location = new System.Drawing.Point(32, 208);
			this.plusCheckBox12.Name = "plusCheckBox12";
            this.plusCheckBox12.Padding = new Pelmero.Windows.Forms.Padding(3, 4, 3, 3);
			this.plusCheckBox12.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox12.Size = new System.Drawing.Size(104, 32);
			this.plusCheckBox12.TabIndex = 5;
			this.plusCheckBox12.Text = "Unchecked";
			this.plusCheckBox12.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox13
			plusCheckBox13.Border3DStyle = Border3DStyle.Etched;
			this.plusCheckBox13.CheckAlignment = System.Drawing.ContentAlignment.BottomCenter;
			this.plusCheckBox13.Checked = true;
			this.plusCheckBox13.CheckState = (System.Windows.Forms.CheckState)(System.Windows.Forms.CheckState.Indeterminate);
			this.plusCheckBox13.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusCheckBox13.Location = new System.Drawing.Point(152, 136);
			this.plusCheckBox13.Name = "plusCheckBox13";
			this.plusCheckBox13.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox13.Size = new System.Drawing.Size(104, 40);
			this.plusCheckBox13.TabIndex = 10;
			this.plusCheckBox13.Text = "Undetermined";
			this.plusCheckBox13.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.plusCheckBox13.ThreeState = true;
			// plusCheckBox14
			plusCheckBox14.Border3DStyle = Border3DStyle.Etched;
			this.plusCheckBox14.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.plusCheckBox14.Checked = true;
			this.plusCheckBox14.CheckState = System.Windows.Forms.CheckState.Checked;
			this.plusCheckBox14.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusCheckBox14.Location = new System.Drawing.Point(152, 184);
			this.plusCheckBox14.Name = "plusCheckBox14";
			this.plusCheckBox14.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox14.Size = new System.Drawing.Size(104, 40);
			this.plusCheckBox14.TabIndex = 11;
			this.plusCheckBox14.Text = "Undetermined";
			this.plusCheckBox14.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox15
			plusCheckBox15.Border3DStyle = Border3DStyle.Etched;
			this.plusCheckBox15.CheckAlignment = System.Drawing.ContentAlignment.TopCenter;
			this.plusCheckBox15.Checked = true;
			this.plusCheckBox15.CheckSize = new System.Drawing.Size(17, 17);
			this.plusCheckBox15.CheckState = System.Windows.Forms.CheckState.Checked;
			this.plusCheckBox15.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusCheckBox15.Location = new System.Drawing.Point(280, 136);
			this.plusCheckBox15.Name = "plusCheckBox15";
			this.plusCheckBox15.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox15.Size = new System.Drawing.Size(104, 40);
			this.plusCheckBox15.TabIndex = 16;
			this.plusCheckBox15.Text = "Undetermined";
			this.plusCheckBox15.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
			// plusCheckBox16
			plusCheckBox16.BackBrush = new BrushEx(HatchStyle.DarkUpwardDiagonal, System.Drawing.Color.FromArgb(255, 252, 38), System.Drawing.Color.FromArgb(255, 183, 113));
			this.plusCheckBox16.Checked = true;
			this.plusCheckBox16.CheckState = System.Windows.Forms.CheckState.Checked;
			this.plusCheckBox16.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Popup;
			plusCheckBox16.ForeBrush = new BrushEx(System.Drawing.Color.FromArgb(255, 0, 0));
			this.plusCheckBox16.Location = new System.Drawing.Point(280, 184);
			this.plusCheckBox16.Name = "plusCheckBox16";
			this.plusCheckBox16.Padding = new Pelmero.Windows.Forms.Padding(1, 4, 1, 1);
			this.plusCheckBox16.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox16.Size = new System.Drawing.Size(104, 40);
			this.plusCheckBox16.TabIndex = 17;
			this.plusCheckBox16.Text = "Checked";
			this.plusCheckBox16.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox17
			plusCheckBox17.Border3DStyle = Border3DStyle.Flat;
			this.plusCheckBox17.Checked = true;
			this.plusCheckBox17.CheckState = System.Windows.Forms.CheckState.Checked;
			plusCheckBox17.FlatBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.plusCheckBox17.Image = ((System.Drawing.Image)(resources.GetObject("plusCheckBox17.Image")));
			this.plusCheckBox17.Location = new System.Drawing.Point(32, 248);
			this.plusCheckBox17.Name = "plusCheckBox17";
            this.plusCheckBox17.Padding = new Pelmero.Windows.Forms.Padding(1, 3, 1, 1);
			this.plusCheckBox17.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox17.TabIndex = 6;
			this.plusCheckBox17.Text = "Checked";
			this.plusCheckBox17.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox18
			plusCheckBox18.Border3DStyle = Border3DStyle.Raised;
			this.plusCheckBox18.Checked = true;
			this.plusCheckBox18.CheckState = System.Windows.Forms.CheckState.Checked;
			this.plusCheckBox18.Image = ((System.Drawing.Image)(resources.GetObject("plusCheckBox18.Image")));
			this.plusCheckBox18.Location = new System.Drawing.Point(152, 248);
			this.plusCheckBox18.Name = "plusCheckBox18";
			this.plusCheckBox18.Padding = new Pelmero.Windows.Forms.Padding(1, 3, 1, 1);
			this.plusCheckBox18.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox18.TabIndex = 12;
			this.plusCheckBox18.Text = "Checked";
			this.plusCheckBox18.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// plusCheckBox19
			plusCheckBox19.Border3DStyle = Border3DStyle.Bump;
			this.plusCheckBox19.Checked = true;
			this.plusCheckBox19.CheckState = System.Windows.Forms.CheckState.Checked;
			plusCheckBox19.Image = ((System.Drawing.Image)(resources.GetObject("plusCheckBox19.Image")));
			this.plusCheckBox19.ImageAlignment = System.Drawing.ContentAlignment.TopRight;
			this.plusCheckBox19.Location = new System.Drawing.Point(280, 232);
			this.plusCheckBox19.Name = "plusCheckBox19";
			this.plusCheckBox19.Padding = new Pelmero.Windows.Forms.Padding(1, 3, 1, 1);
			this.plusCheckBox19.PressedCheckBorderColor = System.Drawing.SystemColors.ControlText;
			this.plusCheckBox19.Size = new System.Drawing.Size(104, 40);
			this.plusCheckBox19.TabIndex = 18;
			this.plusCheckBox19.Text = "Checked";
			this.plusCheckBox19.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// button1
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(304, 288);
			this.button1.Name = "button1";
			this.button1.TabIndex = 19;
			this.button1.Text = "Exit";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// Form1
			AcceptButton = button1;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			CancelButton = button1;
			ClientSize = new System.Drawing.Size(400, 326);
			Controls.Add(this.button1);
			Controls.Add(this.plusCheckBox19);
			Controls.Add(this.plusCheckBox18);
			Controls.Add(this.plusCheckBox17);
			Controls.Add(this.plusCheckBox16);
			Controls.Add(this.plusCheckBox15);
			Controls.Add(this.plusCheckBox14);
			Controls.Add(this.plusCheckBox13);
			Controls.Add(this.plusCheckBox12);
			Controls.Add(this.plusCheckBox11);
			Controls.Add(this.plusCheckBox10);
			Controls.Add(this.plusCheckBox7);
			Controls.Add(this.plusCheckBox8);
			Controls.Add(this.plusCheckBox9);
			Controls.Add(this.plusCheckBox4);
			Controls.Add(this.plusCheckBox5);
			Controls.Add(this.plusCheckBox6);
			Controls.Add(this.plusCheckBox3);
			Controls.Add(this.plusCheckBox2);
			Controls.Add(this.plusCheckBox1);
			Name = "Form1";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PlusCheckBoxDemo";
			Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}

		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			plusCheckBox1.Focus();
		}

		/// <summary>
		/// The Exit button is also AcceptButton and CancelButton, so Enter or Escape reach this
		/// handler as well.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
