#pragma warning restore 1591

using System;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking 
{
	/// <summary>
	/// Summary description for AutoHideBodyEventArgs.
	/// </summary>
	public class AutoHideBodyEventArgs : EventArgs 
	{
		private AutoHideCaptionGroup group;
		private AutoHideCaption caption;
		private DockPanelToolWindow toolWindow;
		private DockPanelToolWindowBody body;
		private DockPanelToolWindowPage page;

		public AutoHideBodyEventArgs(AutoHideCaptionGroup group, AutoHideCaption caption,
			DockPanelToolWindow toolWindow, DockPanelToolWindowBody body)
		{
			// The page is derived from the body: it is looked up by the body's selector and stays
			// null when the body, its parent window or its selector is null.
			this.body = body;

			if (body != null)
			{
				DockPanelToolWindow toolWin = body.ParentWindow;
				if (toolWin != null && body.Selector != null)
				{
					page = toolWin.Pages.GetPageBySelector(body.Selector);
				}
			}

			// The caption, group and tool window are stored as given and are not checked against
			// the body.
			this.caption = caption;
			this.group = group;
			this.toolWindow = toolWindow;
		}

		/// <summary>
		/// Gets the AutoHideCaption instance that owns this event.
		/// </summary>
		public AutoHideCaption Caption
		{
			get { return caption; }
		}

		/// <summary>
		/// Gets the AutoHideCaptionGroup instance that owns this event.
		/// </summary>
		public AutoHideCaptionGroup Group
		{
			get { return group; }
		}

		/// <summary>
		/// Gets the DockPanelToolWindow instance that owns this event.
		/// </summary>
		public DockPanelToolWindow ToolWindow
		{
			get { return toolWindow; }
		}

		/// <summary>
		/// Gets the DockPanelToolWindowBody instance that owns this event.
		/// </summary>
		public DockPanelToolWindowBody Body
		{
			get { return body; }
		}

		/// <summary>
		/// Gets the DockPanelToolWindowPage instance that owns this event.
		/// </summary>
		public DockPanelToolWindowPage Page
		{
			get { return page; }
		}
	}
#pragma warning restore 1591
}
