using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Collections;

namespace RedockManagement
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The Size given to each window's node in the RootNode tree matches that window's own Size
		/// property, so change both together.
		/// </summary>
		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		/// <summary>
		/// The redock tokens in InitializeComponent name these windows as targets, tried in order:
		/// toolWindow6 goes right of toolWindow5, then left of toolWindow3, then Left with no
		/// target. toolWindow5 is a target for three other windows, so removing it changes their
		/// fallbacks. toolWindow1 has no tokens, so the library places it.
		/// </summary>
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow6;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage6;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage7;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage8;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage9;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage10;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage11;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage12;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody6;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody7;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody8;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody9;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody10;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody11;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody12;
	}
}
