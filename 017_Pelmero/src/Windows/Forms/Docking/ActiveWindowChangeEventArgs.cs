/*
 * Carries the dock panel that was active before a change and the one that becomes active, both
 * fixed at construction and exposed read-only to handlers of an active-window change event.
 */
using System;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Summary description for ActiveWindowChangeEventArgs.
	/// </summary>
	public class ActiveWindowChangeEventArgs : EventArgs
	{
		private DockPanel previousActiveWindow;
		private DockPanel newActiveWindow;

        public ActiveWindowChangeEventArgs(DockPanel previousActive, DockPanel newActive)
        {
            this.previousActiveWindow = previousActive;
            this.newActiveWindow = newActive;
        }

        public DockPanel PreviousActiveWindow
		{
			get{return this.previousActiveWindow;}
		}
        
        public DockPanel NewActiveWindow
		{
			get{return this.newActiveWindow;}
		}

	}
}
