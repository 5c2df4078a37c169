/*
 * Shows twelve date picker combos with different formats, borders and alignments, plus a
 * description tab; Exit or Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Windows.Forms;


namespace Pelmero.PlusSuite.Samples
{
	public partial class PlusDatePickerComboDemo : System.Windows.Forms.Form
	{
		public PlusDatePickerComboDemo()
		{
			InitializeComponent();
		}

		#region Designer code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			tabDescription = new System.Windows.Forms.TabPage();
			tbDescription = new System.Windows.Forms.TextBox();
			tabDemo1 = new System.Windows.Forms.TabPage();
			plusDatePickerCombo10 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo11 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo12 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo9 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo8 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo7 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo6 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo5 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo4 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo3 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo2 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			plusDatePickerCombo1 = new Pelmero.Windows.Forms.PlusDatePickerCombo();
			tabDemo = new System.Windows.Forms.TabControl();
			button = new System.Windows.Forms.Button();
			tabDescription.SuspendLayout();
			tabDemo1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo1)).BeginInit();
			tabDemo.SuspendLayout();
			SuspendLayout();

			// 
			// tabDescription
			// 
			tabDescription.Controls.Add(tbDescription);
			tabDescription.Location = new System.Drawing.Point(4, 22);
			tabDescription.Name = "tabDescription";
			tabDescription.Size = new System.Drawing.Size(669, 403);
			tabDescription.TabIndex = 2;
			tabDescription.Text = "Description";
			// 
			// tbDescription
			// 
			tbDescription.AutoSize = false;
			tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			tbDescription.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbDescription.Location = new Point(0, 0);
			tbDescription.Multiline = true;
			tbDescription.Name = "tbDescription";
			tbDescription.ScrollBars = ScrollBars.Vertical;
			tbDescription.Size = new System.Drawing.Size(669, 403);
			tbDescription.TabIndex = 0;
			tbDescription.Text =
				"This code sample demonstrates the usage of the " +
				"PlusDatePickerCombo control.";

			// 
			// tabDemo1
			// 
			tabDemo1.Controls.Add(plusDatePickerCombo10);
			tabDemo1.Controls.Add(plusDatePickerCombo11);
			tabDemo1.Controls.Add(plusDatePickerCombo12);
			tabDemo1.Controls.Add(plusDatePickerCombo9);
			tabDemo1.Controls.Add(plusDatePickerCombo8);
			tabDemo1.Controls.Add(plusDatePickerCombo7);
			tabDemo1.Controls.Add(plusDatePickerCombo6);
			tabDemo1.Controls.Add(plusDatePickerCombo5);
			tabDemo1.Controls.Add(plusDatePickerCombo4);
			tabDemo1.Controls.Add(plusDatePickerCombo3);
			tabDemo1.Controls.Add(plusDatePickerCombo2);
			tabDemo1.Controls.Add(plusDatePickerCombo1);
			tabDemo1.Location = new System.Drawing.Point(4, 22);
			tabDemo1.Name = "tabDemo1";
			tabDemo1.Size = new System.Drawing.Size(669, 403);
			tabDemo1.TabIndex = 0;
			tabDemo1.Text = "Demo1";
			// 
			// plusDatePickerCombo10
			// 
			plusDatePickerCombo10.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo10.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo10.DropDownButtonColor = Color.Empty;
	
			
			plusDatePickerCombo10.Location = new System.Drawing.Point(448, 184);
			plusDatePickerCombo10.Name = "plusDatePickerCombo10";
			plusDatePickerCombo10.Size = new System.Drawing.Size(176, 80);
			plusDatePickerCombo10.TabIndex = 11;
			plusDatePickerCombo10.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
			plusDatePickerCombo10.TextVerticalAlign = Pelmero.Windows.Forms.VerticalAlignment.Middle;
			plusDatePickerCombo10.PredefinedFormat = DateFormats.ddMMMMMSpacedyyyy;
			plusDatePickerCombo10.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo10.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			plusDatePickerCombo10.InputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// plusDatePickerCombo11
			// 
			plusDatePickerCombo11.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo11.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo11.DropDownButtonColor = Color.Empty;
	
			
			plusDatePickerCombo11.Location = new System.Drawing.Point(16, 184);
			plusDatePickerCombo11.Name = "plusDatePickerCombo11";
			plusDatePickerCombo11.Size = new System.Drawing.Size(176, 80);
			plusDatePickerCombo11.TabIndex = 10;
			plusDatePickerCombo11.TextVerticalAlign = Pelmero.Windows.Forms.VerticalAlignment.Top;
			plusDatePickerCombo11.PredefinedFormat = DateFormats.ddMMMMMSpacedyyyy;
			plusDatePickerCombo11.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo11.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			// 
			// plusDatePickerCombo12
			// 
			plusDatePickerCombo12.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo12.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo12.BorderColorNormal = Color.FromArgb(190, 190, 255);
			plusDatePickerCombo12.DropDownButtonColor = Color.Empty;
	
			
			plusDatePickerCombo12.Location = new System.Drawing.Point(232, 184);
			plusDatePickerCombo12.Name = "plusDatePickerCombo12";
			plusDatePickerCombo12.Size = new System.Drawing.Size(176, 80);
			plusDatePickerCombo12.TabIndex = 9;
			plusDatePickerCombo12.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
			plusDatePickerCombo12.PredefinedFormat = DateFormats.LongDate;
			plusDatePickerCombo12.InputBox.ForeColor = SystemColors.Desktop;
			plusDatePickerCombo12.InputBox.BackColor = SystemColors.InactiveCaptionText;
			plusDatePickerCombo12.InputBox.Font = new Font("Arial Narrow", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			plusDatePickerCombo12.InputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// plusDatePickerCombo9
			// 
			plusDatePickerCombo9.Border3DHot = Border3DStyle.Sunken;
			plusDatePickerCombo9.Border3DNormal = Border3DStyle.Etched;
			plusDatePickerCombo9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			plusDatePickerCombo9.DropDownButtonColor = Color.Empty;
			plusDatePickerCombo9.Location = new System.Drawing.Point(448, 128);
			plusDatePickerCombo9.Name = "plusDatePickerCombo9";
			plusDatePickerCombo9.Size = new System.Drawing.Size(176, 22);
			plusDatePickerCombo9.TabIndex = 8;
			plusDatePickerCombo9.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
			plusDatePickerCombo9.UseXPTheme = false;
			plusDatePickerCombo9.PredefinedFormat = DateFormats.ddMMMSpacedyy;
			plusDatePickerCombo9.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo9.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			plusDatePickerCombo9.InputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// plusDatePickerCombo8
			// 
			plusDatePickerCombo8.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo8.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo8.DropDownButtonColor = Color.Empty;
			plusDatePickerCombo8.Location = new System.Drawing.Point(232, 16);
			plusDatePickerCombo8.Name = "plusDatePickerCombo8";
			plusDatePickerCombo8.Size = new System.Drawing.Size(176, 22);
			plusDatePickerCombo8.TabIndex = 7;
			plusDatePickerCombo8.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
			plusDatePickerCombo8.UseXPTheme = false;
			plusDatePickerCombo8.PredefinedFormat = DateFormats.MMDashddCommayyyy;
			plusDatePickerCombo8.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo8.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			plusDatePickerCombo8.InputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// plusDatePickerCombo7
			// 
			plusDatePickerCombo7.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo7.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo7.DropDownButtonColor = Color.Empty;
			plusDatePickerCombo7.Location = new System.Drawing.Point(448, 16);
			plusDatePickerCombo7.Name = "plusDatePickerCombo7";
			plusDatePickerCombo7.Size = new System.Drawing.Size(176, 22);
			plusDatePickerCombo7.TabIndex = 6;
			plusDatePickerCombo7.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
			plusDatePickerCombo7.UseXPTheme = false;
			plusDatePickerCombo7.PredefinedFormat = DateFormats.MMDashddDashyy;
			plusDatePickerCombo7.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo7.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			plusDatePickerCombo7.InputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// plusDatePickerCombo6
			// 
			plusDatePickerCombo6.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo6.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			plusDatePickerCombo6.DropDownButtonColor = Color.Empty;
			plusDatePickerCombo6.Location = new System.Drawing.Point(16, 72);
			plusDatePickerCombo6.Name = "plusDatePickerCombo6";
			plusDatePickerCombo6.Size = new System.Drawing.Size(176, 22);
			plusDatePickerCombo6.TabIndex = 5;
			plusDatePickerCombo6.PredefinedFormat = DateFormats.MMDDSlashyy;
			plusDatePickerCombo6.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo6.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			// 
			// plusDatePickerCombo5
			// 
			plusDatePickerCombo5.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo5.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			plusDatePickerCombo5.DropDownButtonColor = Color.Empty;
			plusDatePickerCombo5.Location = new System.Drawing.Point(232, 72);
			plusDatePickerCombo5.Name = "plusDatePickerCombo5";
			plusDatePickerCombo5.Size = new System.Drawing.Size(176, 22);
			plusDatePickerCombo5.TabIndex = 4;
			plusDatePickerCombo5.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
			plusDatePickerCombo5.UseXPTheme = false;
			plusDatePickerCombo5.PredefinedFormat = DateFormats.DashyyDashMMDashdd;
			plusDatePickerCombo5.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo5.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			plusDatePickerCombo5.InputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// plusDatePickerCombo4
			// 
			plusDatePickerCombo4.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo4.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo4.BorderColorHot = Color.FromArgb(0, 103, 0);
			plusDatePickerCombo4.BorderColorNormal = Color.FromArgb(152, 255, 152);
			plusDatePickerCombo4.DropDownButtonColor = Color.FromArgb(192, 255, 192);

			plusDatePickerCombo4.Location = new System.Drawing.Point(448, 72);
			plusDatePickerCombo4.Name = "plusDatePickerCombo4";
			plusDatePickerCombo4.Size = new System.Drawing.Size(176, 22);
			plusDatePickerCombo4.TabIndex = 3;
			plusDatePickerCombo4.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Right;
			plusDatePickerCombo4.UseXPTheme = false;
			plusDatePickerCombo4.PredefinedFormat = DateFormats.yyyyMMdd;
			plusDatePickerCombo4.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo4.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			plusDatePickerCombo4.InputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// plusDatePickerCombo3
			// 
			plusDatePickerCombo3.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo3.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo3.ButtonVisible = false;
			plusDatePickerCombo3.DropDownButtonColor = Color.Empty;
			plusDatePickerCombo3.Location = new System.Drawing.Point(16, 128);
			plusDatePickerCombo3.Name = "plusDatePickerCombo3";
			plusDatePickerCombo3.Size = new System.Drawing.Size(176, 22);
			plusDatePickerCombo3.TabIndex = 2;
			plusDatePickerCombo3.PredefinedFormat = DateFormats.YYYYStarMM;
			plusDatePickerCombo3.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo3.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			// 
			// plusDatePickerCombo2
			// 
			plusDatePickerCombo2.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo2.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo2.ButtonVisible = false;
			plusDatePickerCombo2.DropDownButtonColor = Color.Empty;
			plusDatePickerCombo2.Location = new System.Drawing.Point(232, 128);
			plusDatePickerCombo2.Name = "plusDatePickerCombo2";
			plusDatePickerCombo2.Size = new System.Drawing.Size(176, 22);
			plusDatePickerCombo2.TabIndex = 1;
			plusDatePickerCombo2.TextHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
			plusDatePickerCombo2.UseXPTheme = false;
			plusDatePickerCombo2.PredefinedFormat = DateFormats.ddMMMMMSpacedyy;
			plusDatePickerCombo2.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo2.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			plusDatePickerCombo2.InputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// plusDatePickerCombo1
			// 
			plusDatePickerCombo1.Border3DHot = Border3DStyle.SunkenOuter;
			plusDatePickerCombo1.Border3DNormal = Border3DStyle.SunkenInner;
			plusDatePickerCombo1.DropDownButtonColor = Color.Empty;
			plusDatePickerCombo1.Location = new System.Drawing.Point(16, 16);
			plusDatePickerCombo1.Name = "plusDatePickerCombo1";
			plusDatePickerCombo1.Size = new System.Drawing.Size(176, 22);
			plusDatePickerCombo1.TabIndex = 0;
			plusDatePickerCombo1.InputBox.ForeColor = SystemColors.ControlText;
			plusDatePickerCombo1.InputBox.Font = new Font("Microsoft Sans Serif", 8.25F,
				FontStyle.Regular, GraphicsUnit.Point,
				((System.Byte)(0)));
			// 
			// tabDemo
			// 
			tabDemo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			tabDemo.Controls.Add(tabDemo1);
			tabDemo.Controls.Add(tabDescription);
			tabDemo.Location = new System.Drawing.Point(7, 6);
			tabDemo.Name = "tabDemo";
			tabDemo.SelectedIndex = 0;
			tabDemo.Size = new System.Drawing.Size(677, 429);
			tabDemo.TabIndex = 0;
			// 
			// button
			// 
			button.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			button.CausesValidation = false;
			button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			button.FlatStyle = System.Windows.Forms.FlatStyle.System;
			button.Location = new System.Drawing.Point(604, 439);
			button.Name = "button";
			button.Size = new System.Drawing.Size(75, 21);
			button.TabIndex = 1;
			button.Text = "Exit";
			button.Click += new System.EventHandler(this.button_Click);
			// 
			// PlusDatePickerComboDemo
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			CancelButton = button;
			ClientSize = new System.Drawing.Size(692, 466);
			Controls.Add(button);
			Controls.Add(tabDemo);
			Name = "PlusDatePickerComboDemo";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "PlusDatePickerCombo Demo";
			this.Load += new System.EventHandler(this.PlusDatePickerComboDemo_Load);
			tabDescription.ResumeLayout(false);
			tabDemo1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(plusDatePickerCombo1)).EndInit();
			tabDemo.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main() 
		{
			// Blocks in the message loop until this form closes.
			Application.Run(new PlusDatePickerComboDemo());
		}
		#endregion

		#region Private Controls
		private void button_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void tbDescription_GotFocus(object sender, System.EventArgs e)
		{
			// Focus leaves the text box at once, so it never keeps a caret.
			button.Select();
			button.Focus();
		}

		private void PlusDatePickerComboDemo_Load(object sender, System.EventArgs e)
		{
			// Hooked at Load, so focus entering the description box is passed on to the Exit
			// button.
			tbDescription.GotFocus += new EventHandler(tbDescription_GotFocus);
		}

		#endregion
	}
}
