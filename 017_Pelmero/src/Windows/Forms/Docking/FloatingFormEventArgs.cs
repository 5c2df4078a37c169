/*
 * Event data carrying a floating form and the tool window it hosts as content; both references are
 * set once in the constructor and exposed read-only.
 */
using System;

namespace Pelmero.Windows.Forms.Docking
{
	public class FloatingFormEventArgs : EventArgs
	{
		#region Members
		private FloatingForm floatingForm;
		private DockPanelToolWindow content;
		#endregion

		#region Constructors
		public FloatingFormEventArgs(FloatingForm floatingForm, DockPanelToolWindow content)
		{
			this.floatingForm = floatingForm;
			this.content = content;
		}
		#endregion

		#region Public properties
		public FloatingForm FloatingForm
		{
			get
			{
				return floatingForm;
			}
		}

		public DockPanelToolWindow Content
		{
			get
			{
				return content;
			}
		}
		#endregion
	}
}
