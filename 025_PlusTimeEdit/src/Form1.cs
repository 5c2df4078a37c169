/*
 * Shows twenty PlusTimePicker controls in a grid of five columns by four rows, plus an Exit button
 * that closes the window. The pickers differ in ControlStyle, in which time parts they show
 * (ShowSeconds, ShowMinutes, ShowSeparator), and in the two right columns also in background, bold
 * red font and border style. TabIndex runs down each column, not in field-number order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms;

namespace PlusTimeEdit
{
	public class Form1 : System.Windows.Forms.Form
	{
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker1;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker2;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker3;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker4;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker5;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker6;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker7;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker8;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker9;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker10;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker11;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker12;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker13;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker14;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker15;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker16;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker17;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker18;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker19;
		private Pelmero.Windows.Forms.PlusTimePicker plusTimePicker20;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Nothing here assigns it, so it stays null; Dispose checks before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Construction
		public Form1()
		{
			InitializeComponent();
		}

		#endregion
        #region Dispose
        /// <summary>
        /// Managed components are released only when disposing is true. The base call runs in both
        /// cases.
        /// </summary>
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
		#endregion

        #region InitializeComponent
        /// <summary>
        /// SuspendLayout and ResumeLayout(false) hold off layout until every control has been set
        /// up and added.
        /// </summary>
        private void InitializeComponent()
		{
			this.plusTimePicker1 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker2 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker3 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker4 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker5 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker6 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker7 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker8 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker9 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker10 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker11 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker12 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker13 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker14 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker15 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker16 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker17 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker18 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker19 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.plusTimePicker20 = new Pelmero.Windows.Forms.PlusTimePicker();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// plusTimePicker1
			// 
			this.plusTimePicker1.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker1.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker1.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker1.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker1.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker1.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker1.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker1.HotTrackingEnabled = true;
			this.plusTimePicker1.Location = new System.Drawing.Point(8, 8);
			this.plusTimePicker1.Name = "plusTimePicker1";
			this.plusTimePicker1.Size = new System.Drawing.Size(120, 23);
			this.plusTimePicker1.TabIndex = 0;
			this.plusTimePicker1.Text = "plusTimePicker1";
			// 
			// plusTimePicker2
			// 
			this.plusTimePicker2.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker2.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker2.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker2.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker2.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker2.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusTimePicker2.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker2.HotTrackingEnabled = true;
			this.plusTimePicker2.Location = new System.Drawing.Point(8, 48);
			this.plusTimePicker2.Name = "plusTimePicker2";
			this.plusTimePicker2.Size = new System.Drawing.Size(120, 23);
			this.plusTimePicker2.TabIndex = 1;
			this.plusTimePicker2.Text = "plusTimePicker2";
			// 
			// plusTimePicker3
			// 
			this.plusTimePicker3.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker3.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker3.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker3.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker3.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker3.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker3.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker3.HotTrackingEnabled = true;
			this.plusTimePicker3.Location = new System.Drawing.Point(8, 88);
			this.plusTimePicker3.Name = "plusTimePicker3";
			this.plusTimePicker3.Size = new System.Drawing.Size(120, 23);
			this.plusTimePicker3.TabIndex = 2;
			this.plusTimePicker3.Text = "plusTimePicker3";
			// 
			// plusTimePicker4
			// 
			this.plusTimePicker4.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker4.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker4.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker4.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker4.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker4.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Whidbey;
			this.plusTimePicker4.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker4.HotTrackingEnabled = true;
			this.plusTimePicker4.Location = new System.Drawing.Point(8, 128);
			this.plusTimePicker4.Name = "plusTimePicker4";
			this.plusTimePicker4.Size = new System.Drawing.Size(120, 24);
			this.plusTimePicker4.TabIndex = 3;
			this.plusTimePicker4.Text = "plusTimePicker4";
			// 
			// plusTimePicker5
			// 
			this.plusTimePicker5.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker5.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker5.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker5.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker5.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker5.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker5.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker5.HotTrackingEnabled = true;
			this.plusTimePicker5.Location = new System.Drawing.Point(136, 8);
			this.plusTimePicker5.Name = "plusTimePicker5";
			this.plusTimePicker5.ShowSeconds = false;
			this.plusTimePicker5.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker5.TabIndex = 4;
			this.plusTimePicker5.Text = "plusTimePicker5";
			// 
			// plusTimePicker6
			// 
			this.plusTimePicker6.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker6.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker6.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker6.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker6.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker6.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Whidbey;
			this.plusTimePicker6.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker6.HotTrackingEnabled = true;
			this.plusTimePicker6.Location = new System.Drawing.Point(136, 128);
			this.plusTimePicker6.Name = "plusTimePicker6";
			this.plusTimePicker6.ShowMinutes = false;
			this.plusTimePicker6.Size = new System.Drawing.Size(80, 24);
			this.plusTimePicker6.TabIndex = 7;
			this.plusTimePicker6.Text = "plusTimePicker6";
			// 
			// plusTimePicker7
			// 
			this.plusTimePicker7.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker7.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker7.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker7.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker7.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker7.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker7.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker7.HotTrackingEnabled = true;
			this.plusTimePicker7.Location = new System.Drawing.Point(136, 88);
			this.plusTimePicker7.Name = "plusTimePicker7";
			this.plusTimePicker7.ShowMinutes = false;
			this.plusTimePicker7.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker7.TabIndex = 6;
			this.plusTimePicker7.Text = "plusTimePicker7";
			// 
			// plusTimePicker8
			// 
			this.plusTimePicker8.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker8.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker8.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker8.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker8.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker8.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusTimePicker8.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker8.HotTrackingEnabled = true;
			this.plusTimePicker8.Location = new System.Drawing.Point(136, 48);
			this.plusTimePicker8.Name = "plusTimePicker8";
			this.plusTimePicker8.ShowMinutes = false;
			this.plusTimePicker8.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker8.TabIndex = 5;
			this.plusTimePicker8.Text = "plusTimePicker8";
			// 
			// plusTimePicker9
			// 
			this.plusTimePicker9.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker9.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker9.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker9.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker9.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker9.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Whidbey;
			this.plusTimePicker9.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker9.HotTrackingEnabled = true;
			this.plusTimePicker9.Location = new System.Drawing.Point(224, 128);
			this.plusTimePicker9.Name = "plusTimePicker9";
			this.plusTimePicker9.ShowMinutes = false;
			this.plusTimePicker9.ShowSeparator = false;
			this.plusTimePicker9.Size = new System.Drawing.Size(80, 24);
			this.plusTimePicker9.TabIndex = 11;
			this.plusTimePicker9.Text = "plusTimePicker9";
			// 
			// plusTimePicker10
			// 
			this.plusTimePicker10.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker10.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker10.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker10.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker10.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker10.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker10.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker10.HotTrackingEnabled = true;
			this.plusTimePicker10.Location = new System.Drawing.Point(224, 88);
			this.plusTimePicker10.Name = "plusTimePicker10";
			this.plusTimePicker10.ShowMinutes = false;
			this.plusTimePicker10.ShowSeparator = false;
			this.plusTimePicker10.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker10.TabIndex = 10;
			this.plusTimePicker10.Text = "plusTimePicker10";
			// 
			// plusTimePicker11
			// 
			this.plusTimePicker11.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker11.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker11.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker11.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker11.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker11.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusTimePicker11.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker11.HotTrackingEnabled = true;
			this.plusTimePicker11.Location = new System.Drawing.Point(224, 48);
			this.plusTimePicker11.Name = "plusTimePicker11";
			this.plusTimePicker11.ShowMinutes = false;
			this.plusTimePicker11.ShowSeparator = false;
			this.plusTimePicker11.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker11.TabIndex = 9;
			this.plusTimePicker11.Text = "plusTimePicker11";
			// 
			// plusTimePicker12
			// 
			this.plusTimePicker12.BackColor = System.Drawing.SystemColors.Window;
			this.plusTimePicker12.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker12.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker12.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker12.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker12.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker12.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker12.HotTrackingEnabled = true;
			this.plusTimePicker12.Location = new System.Drawing.Point(224, 8);
			this.plusTimePicker12.Name = "plusTimePicker12";
			this.plusTimePicker12.ShowSeconds = false;
			this.plusTimePicker12.ShowSeparator = false;
			this.plusTimePicker12.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker12.TabIndex = 8;
			this.plusTimePicker12.Text = "plusTimePicker12";
			// 
			// plusTimePicker13
			// 
			this.plusTimePicker13.BackColor = System.Drawing.SystemColors.Info;
			this.plusTimePicker13.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker13.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker13.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker13.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker13.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Whidbey;
			this.plusTimePicker13.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusTimePicker13.ForeColor = System.Drawing.Color.IndianRed;
			this.plusTimePicker13.HotTrackingEnabled = true;
			this.plusTimePicker13.Location = new System.Drawing.Point(312, 128);
			this.plusTimePicker13.Name = "plusTimePicker13";
			this.plusTimePicker13.ShowMinutes = false;
			this.plusTimePicker13.Size = new System.Drawing.Size(80, 24);
			this.plusTimePicker13.TabIndex = 15;
			this.plusTimePicker13.Text = "plusTimePicker13";
			// 
			// plusTimePicker14
			// 
			this.plusTimePicker14.BackColor = System.Drawing.SystemColors.Info;
			this.plusTimePicker14.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker14.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker14.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker14.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker14.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker14.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusTimePicker14.ForeColor = System.Drawing.Color.IndianRed;
			this.plusTimePicker14.HotTrackingEnabled = true;
			this.plusTimePicker14.Location = new System.Drawing.Point(312, 88);
			this.plusTimePicker14.Name = "plusTimePicker14";
			this.plusTimePicker14.ShowMinutes = false;
			this.plusTimePicker14.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker14.TabIndex = 14;
			this.plusTimePicker14.Text = "plusTimePicker14";
			// 
			// plusTimePicker15
			// 
			this.plusTimePicker15.BackColor = System.Drawing.SystemColors.Info;
			this.plusTimePicker15.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker15.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker15.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker15.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker15.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Flat;
			this.plusTimePicker15.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusTimePicker15.ForeColor = System.Drawing.Color.IndianRed;
			this.plusTimePicker15.HotTrackingEnabled = true;
			this.plusTimePicker15.Location = new System.Drawing.Point(312, 48);
			this.plusTimePicker15.Name = "plusTimePicker15";
			this.plusTimePicker15.ShowMinutes = false;
			this.plusTimePicker15.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker15.TabIndex = 13;
			this.plusTimePicker15.Text = "plusTimePicker15";
			// 
			// plusTimePicker16
			// 
			this.plusTimePicker16.BackColor = System.Drawing.SystemColors.Info;
			this.plusTimePicker16.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker16.Border3DNormal = System.Windows.Forms.Border3DStyle.SunkenInner;
			this.plusTimePicker16.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker16.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker16.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker16.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusTimePicker16.ForeColor = System.Drawing.Color.IndianRed;
			this.plusTimePicker16.HotTrackingEnabled = true;
			this.plusTimePicker16.Location = new System.Drawing.Point(312, 8);
			this.plusTimePicker16.Name = "plusTimePicker16";
			this.plusTimePicker16.ShowSeconds = false;
			this.plusTimePicker16.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker16.TabIndex = 12;
			this.plusTimePicker16.Text = "plusTimePicker16";
			// 
			// plusTimePicker17
			// 
			this.plusTimePicker17.BackColor = System.Drawing.SystemColors.Info;
			this.plusTimePicker17.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker17.Border3DNormal = System.Windows.Forms.Border3DStyle.Raised;
			this.plusTimePicker17.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker17.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker17.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker17.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusTimePicker17.ForeColor = System.Drawing.Color.IndianRed;
			this.plusTimePicker17.HotTrackingEnabled = true;
			this.plusTimePicker17.Location = new System.Drawing.Point(400, 128);
			this.plusTimePicker17.Name = "plusTimePicker17";
			this.plusTimePicker17.ShowMinutes = false;
			this.plusTimePicker17.Size = new System.Drawing.Size(80, 24);
			this.plusTimePicker17.TabIndex = 19;
			this.plusTimePicker17.Text = "plusTimePicker17";
			// 
			// plusTimePicker18
			// 
			this.plusTimePicker18.BackColor = System.Drawing.SystemColors.Info;
			this.plusTimePicker18.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker18.Border3DNormal = System.Windows.Forms.Border3DStyle.Etched;
			this.plusTimePicker18.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker18.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker18.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker18.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusTimePicker18.ForeColor = System.Drawing.Color.IndianRed;
			this.plusTimePicker18.HotTrackingEnabled = true;
			this.plusTimePicker18.Location = new System.Drawing.Point(400, 88);
			this.plusTimePicker18.Name = "plusTimePicker18";
			this.plusTimePicker18.ShowMinutes = false;
			this.plusTimePicker18.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker18.TabIndex = 18;
			this.plusTimePicker18.Text = "plusTimePicker18";
			// 
			// plusTimePicker19
			// 
			this.plusTimePicker19.BackColor = System.Drawing.SystemColors.Info;
			this.plusTimePicker19.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker19.Border3DNormal = System.Windows.Forms.Border3DStyle.Bump;
			this.plusTimePicker19.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker19.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker19.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker19.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusTimePicker19.ForeColor = System.Drawing.Color.IndianRed;
			this.plusTimePicker19.HotTrackingEnabled = true;
			this.plusTimePicker19.Location = new System.Drawing.Point(400, 48);
			this.plusTimePicker19.Name = "plusTimePicker19";
			this.plusTimePicker19.ShowMinutes = false;
			this.plusTimePicker19.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker19.TabIndex = 17;
			this.plusTimePicker19.Text = "plusTimePicker19";
			// 
			// plusTimePicker20
			// 
			this.plusTimePicker20.BackColor = System.Drawing.SystemColors.Info;
			this.plusTimePicker20.Border3DHot = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.plusTimePicker20.Border3DNormal = System.Windows.Forms.Border3DStyle.Sunken;
			this.plusTimePicker20.BorderColorHot = System.Drawing.SystemColors.Highlight;
			this.plusTimePicker20.BorderColorNormal = System.Drawing.SystemColors.ControlDark;
			this.plusTimePicker20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.plusTimePicker20.ControlStyle = Pelmero.Windows.Forms.ControlStyle.Office2003;
			this.plusTimePicker20.CurrentTime = new System.DateTime(2005, 6, 25, 16, 11, 45, 0);
			this.plusTimePicker20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.plusTimePicker20.ForeColor = System.Drawing.Color.IndianRed;
			this.plusTimePicker20.HotTrackingEnabled = true;
			this.plusTimePicker20.Location = new System.Drawing.Point(400, 8);
			this.plusTimePicker20.Name = "plusTimePicker20";
			this.plusTimePicker20.ShowSeconds = false;
			this.plusTimePicker20.Size = new System.Drawing.Size(80, 23);
			this.plusTimePicker20.TabIndex = 16;
			this.plusTimePicker20.Text = "plusTimePicker20";
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(400, 168);
			this.button1.Name = "button1";
			this.button1.TabIndex = 20;
			this.button1.Text = "Exit";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(488, 198);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.plusTimePicker17);
			this.Controls.Add(this.plusTimePicker18);
			this.Controls.Add(this.plusTimePicker19);
			this.Controls.Add(this.plusTimePicker20);
			this.Controls.Add(this.plusTimePicker13);
			this.Controls.Add(this.plusTimePicker14);
			this.Controls.Add(this.plusTimePicker15);
			this.Controls.Add(this.plusTimePicker16);
			this.Controls.Add(this.plusTimePicker9);
			this.Controls.Add(this.plusTimePicker10);
			this.Controls.Add(this.plusTimePicker11);
			this.Controls.Add(this.plusTimePicker12);
			this.Controls.Add(this.plusTimePicker6);
			this.Controls.Add(this.plusTimePicker7);
			this.Controls.Add(this.plusTimePicker8);
			this.Controls.Add(this.plusTimePicker5);
			this.Controls.Add(this.plusTimePicker4);
			this.Controls.Add(this.plusTimePicker3);
			this.Controls.Add(this.plusTimePicker2);
			this.Controls.Add(this.plusTimePicker1);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PlusTimePicker";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on its UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
	
		}

        /// <summary>
        /// Closing the main form ends Application.Run in Main.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
