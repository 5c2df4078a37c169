using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Drawing.UI.XPThemes;


namespace ModelInModel {
	/// <summary>
	/// Hosts three nested DockModel trees. dockModel1 fills the form, dockModel2 sits in
	/// dockPanelToolWindow1's body, and dockModel3 sits in dockPanelToolWindowPage4's body inside
	/// dockModel2.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form {
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow1;
		private Pelmero.Windows.Forms.Docking.DockModel dockModel1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow dockPanelToolWindow1;
		private Pelmero.Windows.Forms.Docking.DockModel dockModel2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow dockPanelToolWindow2;
		private Pelmero.Windows.Forms.Docking.DockModel dockModel3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow3;
		private Pelmero.Windows.Forms.Docking.DockPanelDocument dockPanelDocument1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindow toolWindow2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage dockPanelDocumentPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody dockPanelDocumentBody1;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentPage dockPanelDocumentPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelDocumentBody dockPanelDocumentBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody2;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage1;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody3;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody4;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody5;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowPage dockPanelToolWindowPage6;
		private Pelmero.Windows.Forms.Docking.DockPanelToolWindowBody dockPanelToolWindowBody6;
	}
}
