/*
 * Connects the demo form's checkboxes to dock restriction settings on its tool windows and dock
 * model. Per-window handlers reach their tool window through the checkbox's parent body.
 * Model-wide handlers flip a single side flag in the model's restriction set and keep the other
 * flags.
 */
using System;
using System.Windows.Forms;
using Pelmero.Collections;
using Pelmero.Windows.Forms.Docking;

namespace DockingRestrictions
{
	public partial class Form1 : Form
	{
		public Form1()
		{
			InitializeComponent();
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox me = sender as CheckBox;
			// The checkbox must sit directly in a DockPanelToolWindowBody, or tbBody is null.
			DockPanelToolWindowBody tbBody = me.Parent as DockPanelToolWindowBody;
			DockPanelToolWindow tw = tbBody.ParentWindow;
			// If the body has no parent window, the checkbox change is ignored.
			if(tw != null)
				tw.DockRestriction = me.Checked ? DockRestrictions.Right : DockRestrictions.None;
		}

		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox me = sender as CheckBox;
			DockPanelToolWindowBody tbBody = me.Parent as DockPanelToolWindowBody;
			DockPanelToolWindow tw = tbBody.ParentWindow;
			// Checked sets the override to Right only, and unchecked clears it to None.
			if (tw != null)
				tw.DockRestrictionOverride = me.Checked ? DockRestrictions.Right : DockRestrictions.None;

		}

		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
			// Only the Top bit changes. For example, with Left already set, checking gives
			// Left|Top and unchecking returns to Left.
			if (checkBox3.Checked)
				dockModel1.DockRestriction = dockModel1.DockRestriction | DockRestrictions.Top;
			else
				dockModel1.DockRestriction = dockModel1.DockRestriction & ~DockRestrictions.Top;
		}

		private void checkBox4_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox4.Checked)
				dockModel1.DockRestriction = dockModel1.DockRestriction | DockRestrictions.Left;
			else
				dockModel1.DockRestriction = dockModel1.DockRestriction & ~DockRestrictions.Left;
		}

		private void checkBox5_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox5.Checked)
				dockModel1.DockRestriction = dockModel1.DockRestriction | DockRestrictions.Right;
			else
				dockModel1.DockRestriction = dockModel1.DockRestriction & ~DockRestrictions.Right;
		}

		private void checkBox6_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox6.Checked)
				dockModel1.DockRestriction = dockModel1.DockRestriction | DockRestrictions.Bottom;
			else
				dockModel1.DockRestriction = dockModel1.DockRestriction & ~DockRestrictions.Bottom;

		}

		private void checkBox7_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox me = sender as CheckBox;
			DockPanelToolWindowBody tbBody = me.Parent as DockPanelToolWindowBody;
			DockPanelToolWindow tw = tbBody.ParentWindow;
			// The window starts with AllowDrag false and this box unchecked, so the two start in
			// step.
			if (tw != null)
				tw.AllowDrag = checkBox7.Checked;
		}

		private void checkBox8_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox me = sender as CheckBox;
			DockPanelToolWindowBody tbBody = me.Parent as DockPanelToolWindowBody;
			DockPanelToolWindow tw = tbBody.ParentWindow;
			// The window starts with CanResize false and this box unchecked, so the two start in
			// step.
			if (tw != null)
				tw.CanResize = checkBox8.Checked;
		}
	}
}
