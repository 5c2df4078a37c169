using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking;

namespace ThemeTemplates
{
	/// <summary>
	/// Demo form whose radio buttons switch the dock model's theme template.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocument docWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage docWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody docWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage7;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody7;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage8;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody8;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage9;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody9;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage toolWindowPage6;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody toolWindowBody6;
	}
}
