/*
 * Bundles one dockable tool-window page: a selector (its tab in the owning tool window's footer),
 * a body control hosted in the owner's body container, and a page-level toolbar with its button
 * collection. Every constructor builds the selector, body and toolbar, links the body to the
 * selector, and gives the page a fresh GUID restore tag. Setters that affect layout store the
 * value and then ask the parent's Header or Footer to refresh, but only when a parent is attached.
 * Page status is worked out from the parent's window state. The file also defines a cancellable
 * event-args type for document pages.
 */
namespace Pelmero.Windows.Forms.Docking {
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;

	using System.Windows.Forms.Design;
	using System.Windows.Forms;
	using System.Drawing.Imaging;
	using System.Resources;

	using Pelmero.Collections;

	[System.ComponentModel.Designer(typeof(Pelmero.Windows.Forms.Docking.Design.DockPanelToolWindowPageDesigner), typeof(ComponentDesigner))]
	
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.DefaultEvent("")]
	[System.ComponentModel.DefaultProperty("Text")]
	public class DockPanelToolWindowPage : System.ComponentModel.IComponent, IDockPage, System.ComponentModel.ISupportInitialize, IDockToolBarProvider {
		
		//Fields
		private bool freeZoneEnabled = false;
		/// <summary>
		/// Height in pixels of the toolbar free zone; the setter rejects negatives, and the value
		/// only affects layout while freeZoneEnabled is true.
		/// </summary>
		private int freeZoneHeight = 0;
		private bool showToolBar = false;
		private DockPanelToolBar toolBar;
		private DockPanelToolButtonCollection toolButtons;

		private bool disposed;
		private string selectorText;

		/// <summary>
		/// The body and parent links are marked NonSerialized, so a serialized page carries neither
		/// its hosted control nor its owner.
		/// </summary>
		[NonSerialized] private DockPanelToolWindowBody body;
		private DockToolWindowSelector selector;
		private ISite mysite;
		[NonSerialized]	private DockPanelToolWindow parent;
		private object tag;

		/// <summary>
		/// Set to a new GUID string by every constructor, so each page instance starts with a
		/// distinct tag; callers may overwrite it.
		/// </summary>
		private string restoreTag;

		private bool disableContextMenu = false;
		private bool canHideFromMenu = false;
		
		/// <summary>
		/// This field is used to support Legacy parent property assigment by applications that migrated from ComponentOne to Pelmero's PlusDock.
		/// It stores the parent until the tool window is added to the parent host
		/// </summary>
		internal DockPanelToolWindow legacyParent;

		#region Events

		public event System.Windows.Forms.PaintEventHandler ToolBarButtonPaint;
		public event System.Windows.Forms.PaintEventHandler HeaderPaint;
		public event System.EventHandler HeaderLayout;
		public event System.EventHandler SelectedChanged;
		public event System.EventHandler Disposed;

		#endregion

		public DockPanelToolWindowPage() {
			// The selector gets a single space as its name while selectorText stays empty, so Text
			// reads "" even though the selector was created with " ". No footer is given because
			// there is no parent yet.
			selector = new DockToolWindowSelector(" ");
			body = new DockPanelToolWindowBody(selector);
			selectorText = "";
			restoreTag = Guid.NewGuid().ToString();
			toolBar = new DockPanelToolBar(this);
			toolButtons = new DockPanelToolButtonCollection(toolBar);
		}

		public DockPanelToolWindowPage(string captionText) {
			selector = new DockToolWindowSelector(captionText);
			body = new DockPanelToolWindowBody(selector);
			selectorText = captionText;
			restoreTag = Guid.NewGuid().ToString();
			toolBar = new DockPanelToolBar(this);
			toolButtons = new DockPanelToolButtonCollection(toolBar);
		}

		public DockPanelToolWindowPage(DockPanelToolWindow parent, string selectorText) {
			// parent.Footer is read immediately, so parent must be non-null. Only the parent field
			// is set; the body is not put into the parent's body container here, which the Parent
			// setter does.
			selector = new DockToolWindowSelector(parent.Footer, selectorText);
			body = new DockPanelToolWindowBody(selector);
			this.selectorText = selectorText;
			this.parent = parent;
			restoreTag = Guid.NewGuid().ToString();
			toolBar = new DockPanelToolBar(this);
			toolButtons = new DockPanelToolButtonCollection(toolBar);
		}

		public DockPanelToolWindowPage(DockPanelToolWindow parent, string selectorText, Image image) {
			this.selector = new DockToolWindowSelector(parent.Footer, selectorText, image);
			this.body = new DockPanelToolWindowBody(selector);
			this.selectorText = selectorText;
			this.parent = parent;
			restoreTag = Guid.NewGuid().ToString();
			toolBar = new DockPanelToolBar(this);
			toolButtons = new DockPanelToolButtonCollection(toolBar);
		}

		/// <summary>
		/// selectorText is not assigned in this overload, so Text returns null until it is set,
		/// whatever name the passed selector carries.
		/// </summary>
		public DockPanelToolWindowPage(DockPanelToolWindow parent, DockPanelToolWindowBody body, DockToolWindowSelector selector) {
			this.selector = selector;
			this.body = body;
			// The caller-supplied body is linked to the selector explicitly, because it was not
			// constructed with it.
			this.body.SetSelector(selector);
			this.parent = parent;
			restoreTag = Guid.NewGuid().ToString();
			toolBar = new DockPanelToolBar(this);
			toolButtons = new DockPanelToolButtonCollection(toolBar);
		}

		public DockPanelToolWindowPage(DockPanelToolWindow parent, DockPanelToolWindowBody body, string selectorText, Image image) {
			// As above, parent must be non-null, since its Footer is read to build the selector.
			this.selector = new DockToolWindowSelector(parent.Footer, selectorText, image);
			this.body = body;
			this.body.SetSelector(selector);
			this.selectorText = selectorText;
			this.parent = parent;
			restoreTag = Guid.NewGuid().ToString();
			toolBar = new DockPanelToolBar(this);
			toolButtons = new DockPanelToolButtonCollection(toolBar);
		}

		internal void InvokeToolBarButtonPaint(PaintEventArgs e, DockPanelToolButton button) {
			OnToolBarButtonPaint(e, button);
		}

		protected virtual void OnToolBarButtonPaint(PaintEventArgs e, DockPanelToolButton button) {
			// The button, not the page, is passed as the sender, so handlers can tell which button
			// is being painted.
			if(ToolBarButtonPaint != null)ToolBarButtonPaint(button, e);
		}

		internal void InvokeHeaderLayout(System.EventArgs e) {
			OnHeaderLayout(e);
		}

		internal void InvokeHeaderPaint(PaintEventArgs e) {
			OnHeaderPaint(e);
		}

		protected virtual void OnHeaderLayout(System.EventArgs e) {
			if(HeaderLayout != null)HeaderLayout(this, e);
		}

		protected virtual void OnHeaderPaint(PaintEventArgs e) {
			if(HeaderPaint != null)HeaderPaint(this, e);
		}

		//We need this method because the changes on the Parent property should be internal!
		internal void SetParentInternal(DockPanelToolWindow parent) {
			// Only the field changes; unlike the Parent setter, this does not rewire the footer,
			// move the body or refresh layout.
			this.parent = parent;
		}

		/// <summary>
		/// Resets the legacyParent forcing it to be null.
		/// Used on Page inserting.
		/// </summary>
		public void ResetLegacyParent() {
			this.legacyParent = null;
		}

		protected internal virtual void OnSelectedChanged() {
			if(SelectedChanged != null)SelectedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Follows the designer's ShouldSerialize naming convention for ToolBarBackBrush, leaving
		/// the decision to the toolbar.
		/// </summary>
		protected virtual bool ShouldSerializeToolBarBackBrush() {
			return toolBar.ShouldSerializeBack();
		}

		#region Properties

		[Category("ToolBar")]
		[DefaultValue(false)]
		public bool FreeZoneEnabled {
			get { return freeZoneEnabled; }
			set { 
				// Returning early on an unchanged value avoids a needless header relayout.
				if(freeZoneEnabled != value) {
					freeZoneEnabled = value;
					
					if(parent != null)parent.Header.RefreshLayout();
				}
			}
		}

		[Category("ToolBar")]
		[DefaultValue(0)]
		public int FreeZoneHeight {
			get { return freeZoneHeight; }
			set {
				if(freeZoneHeight != value) {
					// Zero is accepted despite the message. A negative value throws before
					// anything is stored, so the old height is kept. Setting the current value
					// returns earlier and never reaches this check.
					if(value < 0)throw new System.ArgumentException("The free zone height must be positive", "value");

					freeZoneHeight = value;
					// The height is only used while the free zone is on, so relayout is skipped
					// otherwise; turning FreeZoneEnabled on later triggers the refresh.
					if(parent != null && freeZoneEnabled) {
						parent.Header.RefreshLayout();
					}
				}
			}
		}

		[Browsable(false)]
		public Rectangle FreeZoneRectangle {
			get { 
				// With no parent or the zone disabled, the result is Rectangle.Empty; otherwise
				// the parent's header computes the area for this page.
				if(parent != null && freeZoneEnabled) {
					return parent.Header.GetFreeZoneRectangle(this);
				}
				return Rectangle.Empty;
			}
		}


		/// <summary>
		/// These toolbar settings pass straight through to the toolbar and keep no state on the
		/// page; the page itself does not refresh the header here.
		/// </summary>
		[Category("ToolBar")]
		[DefaultValue(typeof(Size), "24, 24")]
		public Size PreferredButtonSize {
			get {
				return toolBar.PreferredButtonSize;
			}
			set {
				toolBar.PreferredButtonSize = value;
			}
		}

		[Category("ToolBar")]
		[DefaultValue(typeof(DockPanelToolButtonSizeMode), "Fixed")]
		public DockPanelToolButtonSizeMode SizeMode {
			get {
				return toolBar.SizeMode;
			}
			set {
				toolBar.SizeMode = value;
			}
		}

		[Category("ToolBar")]
		[DefaultValue(typeof(DockPanelToolBarStyle), "Flat")]
		public DockPanelToolBarStyle ToolBarStyle {
			get {
				 return toolBar.ToolBarStyle;
			}
			set {
				toolBar.ToolBarStyle = value;
			}
		}

		[Category("ToolBar")]
		public Pelmero.Drawing.BrushEx ToolBarBackBrush {
			get { return toolBar.BackBrush; }
			set { toolBar.BackBrush = value; }
		}

		[Category("ToolBar")]
		[DefaultValue(false)]
		public bool ShowToolBar {
			get {
				return showToolBar;
			}
			set {
				if(showToolBar != value) {
					showToolBar = value;
					// Only the page currently selected in its parent asks the header to update the
					// toolbar; for other pages the flag is just stored.
					if(parent != null && parent.SelectedPage == this && parent.Header != null)parent.Header.UpdateToolbar();
				}
			}
		}

		internal bool CanShowToolBar {
			get {
				// Both conditions must hold: ShowToolBar set to true with an empty ToolButtons
				// collection still yields false.
				return showToolBar && toolButtons.Count > 0;
			}
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		public bool DisableContextMenu {
			get { return disableContextMenu; }
			set { disableContextMenu = value; }
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		public bool CanHideFromMenu {
			get { return canHideFromMenu; }
			set { canHideFromMenu = value; }
		}

		[Browsable(false)]
		public AutoHidePanel HidePanel {
			get {
				// Null when there is no parent; otherwise the parent's current hide place, which
				// may itself be null.
				if(Parent != null)return Parent.CurrentHidePlace;
				return null;
			}
		}

		[Browsable(false)]
		public bool IsHiddenExpanded {
			get {
				// True only when the parent is auto-hidden and the hide place's selected tab holds
				// this page's selector, compared by reference.
				return (Parent != null && Parent.WindowStatus == WindowStatus.AutoHidden
					&& Parent.CurrentHidePlace != null && Parent.CurrentHidePlace.SelectedTab != null
					&& selector == Parent.CurrentHidePlace.SelectedTab.Selector);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string RestoreTag {
			get {
				return restoreTag;
			}
			set {
				restoreTag = value;
			}
		}

		[DefaultValue(null), TypeConverter(typeof(System.ComponentModel.StringConverter)), Bindable(true)]
		[Category("Appearance"), Browsable(true), Localizable(false), Description("Tag Object.")]
		public object Tag {
			get {
				return tag;
			}
			set {
				tag = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockPanelToolWindow Parent {
			get {
				return parent;
			}
			set {
				// The order matters: the field is set first, then the selector is attached to or
				// detached from the footer, the body is moved, and finally layout is refreshed.
				// Setting null leaves the body in the old parent's container.
				parent = value;
				if(parent == null) {
					selector.SetFooter(null);
				}
				else {
					selector.SetFooter(parent.Footer);
					
					if(body != null) {
						if(!parent.BodyContainer.Controls.Contains(body)) {
							// The body is detached from any earlier container before it is added
							// to the new parent's container.
							body.Parent = null;
							parent.BodyContainer.Controls.Add(body);
						}
					}
				}
				if(parent != null)parent.RefreshLayout();
			}
		}


		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Appearance")]
		public string Text {
			get {
				return selectorText;
			}
			set {
				// The selector's Name is kept in step with Text; the footer relayout happens only
				// when a parent exists.
				selectorText = value;
				if(selector != null) {
					selector.Name = value;
					if(parent != null) {
						parent.Footer.RefreshLayout();
					}
				}
			}
		}

		//Para o design
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DockPanelToolWindowBody Body { 
			get {
					return body;
			}
			set {
				// The old body is removed from the parent's container before the swap. The new
				// body is linked to the selector only when it is added to a parent here; with no
				// parent, SetSelector is not called.
				if(body != null && parent != null && parent.BodyContainer.Controls.Contains(body)) {
					ControlManager.Remove(parent.BodyContainer.Controls, body);
				}
				body = value;
				if(parent != null && !parent.BodyContainer.Controls.Contains(body)) {
					parent.BodyContainer.Controls.Add(body);
					body.SetSelector(selector);
				}
			}
		}

		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Appearance")]
		public DockToolWindowSelector Selector { 
			get {
					return selector;
			}
			set {
				// The selector's own Name is overwritten with this page's text, and the body is
				// rebound to the new selector. The footer is not refreshed here.
				selector = value;
				selector.Name = selectorText;
				if(body != null) {
					body.SetSelector(value);
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Selected {
			// Selection state lives on the selector: Selected reads Active, while SelectedInternal
			// reads and writes ActiveInternal.
			get { return Selector.Active; }
		}

		internal bool SelectedInternal {
			get { return Selector.ActiveInternal; }
			set { Selector.ActiveInternal = value; }
		}


		#endregion

		#region IDockPage Members

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public ISite Site {
			get {
				return this.mysite;
			}
			set {
				this.mysite = value;
			}
		}

		#endregion

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposal only sets the flag and raises Disposed; the page releases nothing itself. Each
		/// call raises the event again, and the finalizer path raises it too unless
		/// SuppressFinalize has already run.
		/// </summary>
		private void Dispose( bool disposing ) {
			disposed = true;
			if(Disposed != null)Disposed(this, EventArgs.Empty);
		}

		~DockPanelToolWindowPage() {
			Dispose(false);
		}


		#region ISupportInitialize

		/// <summary>
		/// Initialization brackets are accepted but do nothing, so setters refresh layout right
		/// away even during designer initialization.
		/// </summary>
		public void BeginInit() {
		}

		public void EndInit() {
		}

		#endregion

		#region PageStatus

		[Browsable(false)]
		public PageStatus PageStatus {
			get { 
				// Floating returns before the Model check. AutoHidden yields InHiddenWindow only
				// when a hide place exists; otherwise it falls through. For example, an AutoHidden
				// parent with no hide place and a non-null Model ends as Unknown, and any parent
				// with a null Model reports InOrphanWindow.
				if(parent == null)return PageStatus.Orphan;
				switch(Parent.WindowStatus) {
					case WindowStatus.Floating:
						return PageStatus.InFloatingWindow;
					case WindowStatus.AutoHidden:
						if(parent.CurrentHidePlace != null)return PageStatus.InHiddenWindow;
						break;
				}

				if(Parent.Model == null)return PageStatus.InOrphanWindow;

				switch(Parent.WindowStatus) {
					case WindowStatus.Docked:
						return PageStatus.InDockedWindow;
					case WindowStatus.Minimized:
					case WindowStatus.Undefined:
					default:
						return PageStatus.Unknown;
				}

			}
		}

		public event System.EventHandler PageStatusChanged;

		/// <summary>
		/// Public, so outside code can raise PageStatusChanged directly; NotifyStatusChanged is the
		/// internal path to the same event.
		/// </summary>
		public void OnPageStatusChanged(EventArgs e) {
			if(PageStatusChanged != null)PageStatusChanged(this, e);
		}

		internal void NotifyStatusChanged() {
			OnPageStatusChanged(EventArgs.Empty);
		}

		#endregion

		#region IDockToolBarProvider Members

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockPanelToolBar ToolBar {
			get {
				return toolBar;
			}
		}

		[Category("ToolBar")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DockPanelToolButtonCollection ToolButtons {
			get {
				return toolButtons;
			}
		}

		/// <summary>
		/// Explicit interface implementation: toolbar button actions reach the ToolButtonAction
		/// event with the page as the sender.
		/// </summary>
		void IDockToolBarProvider.RaiseToolButtonAction(DockPanelToolBarEventArgs e) {
			OnRaiseToolButtonAction(e);
		}

		protected virtual void OnRaiseToolButtonAction(DockPanelToolBarEventArgs e) {
			if(ToolButtonAction != null)ToolButtonAction(this, e);
		}

		public event DockPanelToolBarEventHandler ToolButtonAction;

		#endregion

	}
	
	/// <summary>
	/// Carries a document page plus a writable Cancel flag. It starts false unless the two-argument
	/// constructor passes true, so handlers set it to true to request cancellation.
	/// </summary>
	public class DocumentPageCancelEventArgs : DocumentPageEventArgs {
		//Vars
		private bool cancel;

		// Constructors
		public DocumentPageCancelEventArgs(DockPanelDocumentPage page, bool cancel) : base(page) {
			this.cancel = cancel;
		}

		public DocumentPageCancelEventArgs(DockPanelDocumentPage page) : base(page) {
			this.cancel = false;
		}

		// Properties
		public bool Cancel { 
			get {
				return cancel;
			}	
			set {
				this.cancel = value;
			}
		}
	}

}
