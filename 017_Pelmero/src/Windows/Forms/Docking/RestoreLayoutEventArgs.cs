using System;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Defines the arguments passed for each window or page a layout restore is about to
	/// create. A handler may hand over an existing panel or page to use instead, and say how its
	/// pages are treated.
	/// </summary>
	public class RestoreLayoutEventArgs : EventArgs
	{
		#region Data

		private RestoreLayoutItem item;
		private RestoreLayoutItemType itemType;
		private string name;
		private string restoreTag;

		private RestoreLayoutAction action;
		private DockPanel panel;
		private DockPanelToolWindowPage toolWindowPage;
		private DockPanelDocumentPage documentPage;

		#endregion

		#region Construction

		/// <summary>
		/// Creates the arguments for one restore step.
		/// </summary>
		/// <param name="item">Where the item is restored to.</param>
		/// <param name="itemType">What kind of item is restored.</param>
		/// <param name="name">The caption saved with the item.</param>
		/// <param name="restoreTag">The restore tag saved with the item; empty if none.</param>
		public RestoreLayoutEventArgs(RestoreLayoutItem item, RestoreLayoutItemType itemType, string name, string restoreTag)
		{
			this.item = item;
			this.itemType = itemType;
			this.name = name;
			this.restoreTag = restoreTag;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets where the item is restored to.
		/// </summary>
		public RestoreLayoutItem Item
		{
			get { return item; }
		}

		/// <summary>
		/// Gets what kind of item is restored.
		/// </summary>
		public RestoreLayoutItemType ItemType
		{
			get { return itemType; }
		}

		/// <summary>
		/// Gets the caption saved with the item.
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Gets the restore tag saved with the item.
		/// </summary>
		public string RestoreTag
		{
			get { return restoreTag; }
		}

		/// <summary>
		/// Gets or sets what the restore does with the item.
		/// </summary>
		public RestoreLayoutAction Action
		{
			get { return action; }
			set { action = value; }
		}

		/// <summary>
		/// Gets or sets an existing window to restore in place of a new one.
		/// </summary>
		public DockPanel Panel
		{
			get { return panel; }
			set { panel = value; }
		}

		/// <summary>
		/// Gets or sets an existing tool window page to restore in place of a new one.
		/// </summary>
		public DockPanelToolWindowPage ToolWindowPage
		{
			get { return toolWindowPage; }
			set { toolWindowPage = value; }
		}

		/// <summary>
		/// Gets or sets an existing document page to restore in place of a new one.
		/// </summary>
		public DockPanelDocumentPage DocumentPage
		{
			get { return documentPage; }
			set { documentPage = value; }
		}

		#endregion
	}
}
