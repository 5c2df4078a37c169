namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>Represents the method handling a change of the active window.</summary>
	public delegate void ActiveWindowChangeEventHandler(object sender, ActiveWindowChangeEventArgs e);

	/// <summary>Represents the method handling a cancelable auto hide body event.</summary>
	public delegate void AutoHideBodyCancelEventHandler(object sender, AutoHideBodyCancelEventArgs e);

	/// <summary>Represents the method handling an auto hide body event.</summary>
	public delegate void AutoHideBodyEventHandler(object sender, AutoHideBodyEventArgs e);

	/// <summary>Represents the method handling an auto hide caption event.</summary>
	public delegate void AutoHideCaptionEventHandler(object sender, AutoHideCaptionEventArgs e);

	/// <summary>Represents the method handling an auto hide group event.</summary>
	public delegate void AutoHideGroupEventHandler(object sender, AutoHideGroupEventArgs e);

	/// <summary>Represents the method handling a request before closing.</summary>
	public delegate void BeforeCloseEventHandler(object sender, CloseRequestEventArgs e);

	/// <summary>Represents the method handling a dock panel conversion.</summary>
	public delegate void DockPanelConvertEventHandler(object sender, DockPanelConvertEventArgs e);

	/// <summary>Represents the method handling a dock panel drag.</summary>
	public delegate void DockPanelDragEventHandler(object sender, DockPanelDragEventArgs e);

	/// <summary>Represents the method handling a dock panel event.</summary>
	public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

	/// <summary>Represents the method handling a dock panel replacement.</summary>
	public delegate void DockPanelReplaceEventHandler(object sender, DockPanelReplaceEventArgs e);

	/// <summary>Represents the method handling a dock panel tool bar event.</summary>
	public delegate void DockPanelToolBarEventHandler(object sender, DockPanelToolBarEventArgs e);

	/// <summary>Represents the method handling a dock splitter action.</summary>
	public delegate void DockSplitterActionEventHandler(object sender, DockSplitterActionEventArgs e);

	/// <summary>Represents the method handling a cancelable document page event.</summary>
	public delegate void DocumentPageCancelEventHandler(object sender, DocumentPageCancelEventArgs e);

	/// <summary>Represents the method handling a document page event.</summary>
	public delegate void DocumentPageEventHandler(object sender, DocumentPageEventArgs e);

	/// <summary>Represents the method handling a floating form event.</summary>
	public delegate void FloatingFormEventHandler(object sender, FloatingFormEventArgs e);

	/// <summary>Represents the method handling a layout restore event.</summary>
	public delegate void RestoreLayoutEventHandler(object sender, RestoreLayoutEventArgs e);

	/// <summary>Represents the method handling a toolwindow button event.</summary>
	public delegate void ToolWindowButtonEventHandler(object sender, ToolWindowButtonEventArgs e);

	/// <summary>Represents the method painting a toolwindow button.</summary>
	public delegate void ToolWindowButtonPaintEventHandler(object sender, ToolWindowButtonPaintEventArgs e);

	/// <summary>Represents the method handling a toolwindow close event.</summary>
	public delegate void ToolWindowCloseEventHandler(object sender, ToolWindowCloseEventArgs e);

	/// <summary>Represents the method handling a toolwindow page event.</summary>
	public delegate void ToolWindowPageEventHandler(object sender, ToolWindowPageEventArgs e);
}
