/*
 * Keeps the given dock container, rejecting null with ArgumentNullException, and creates its own
 * script manager, exposed read-only.
 */
using System;
namespace Pelmero.Windows.Forms.Docking	
	{
	public class DockManager
		{
		private DockContainer dockContainer;
		private DockScriptManager dockScriptManager;

		public DockManager(DockContainer dockContainer)
			{
			if (dockContainer == null) throw new ArgumentNullException ("DockContainer");

			this.dockContainer = dockContainer;
			dockScriptManager = new DockScriptManager();
			}

		#region Attributes
		
		public DockScriptManager DockScriptManager 
			{
			get { return dockScriptManager; }
			}
		#endregion Attributes
		}

	}
