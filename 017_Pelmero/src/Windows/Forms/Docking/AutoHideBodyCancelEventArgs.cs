using System;
using System.ComponentModel;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// The cancelable form of <see cref="AutoHideBodyEventArgs"/>: passed before an auto-hidden
	/// window's body pops up or collapses.
	/// </summary>
	public class AutoHideBodyCancelEventArgs : CancelEventArgs
	{
		private AutoHideCaptionGroup group;
		private AutoHideCaption caption;
		private DockPanelToolWindow toolWindow;
		private DockPanelToolWindowBody body;
		private DockPanelToolWindowPage page;

		/// <summary>
		/// As for <see cref="AutoHideBodyEventArgs"/>, the page is looked up from the body.
		/// </summary>
		public AutoHideBodyCancelEventArgs(AutoHideCaptionGroup group, AutoHideCaption caption,
			DockPanelToolWindow toolWindow, DockPanelToolWindowBody body)
		{
			this.body = body;
			if (body != null)
			{
				DockPanelToolWindow toolWin = body.ParentWindow;
				if (toolWin != null && body.Selector != null)
				{
					page = toolWin.Pages.GetPageBySelector(body.Selector);
				}
			}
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
}
