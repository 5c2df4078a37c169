namespace Pelmero.Windows.Forms.Docking {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// One document of a <see cref="DockPanelDocument"/>: the body that holds the document's
	/// controls and the selector tab that names it.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.DefaultEvent("")]
	[System.ComponentModel.DefaultProperty("Text")]
	public class DockPanelDocumentPage : Component, IDockPage {

		//Fields
		private string selectorText;
		[NonSerialized] private DockPanelDocumentBody body;
		private DockDocumentSelector selector;
		[NonSerialized] private DockPanelDocument parent;
		private string restoreTag;
		private bool documentChanged = false;
		private bool raiseChangeEvents = true;

		/// <summary>
		/// Set while the page moves to another document, so that taking it out of the first one
		/// asks nothing about its unsaved changes.
		/// </summary>
		public bool signalingSuspended;

		#region Events

		public event System.EventHandler SelectedChanged;
		public event System.EventHandler PageStatusChanged;

		/// <summary>
		/// Occurs when the page is about to close while its document is changed; cancelling
		/// keeps it open.
		/// </summary>
		public event DocumentPageCancelEventHandler ChangedPageClosing;

		#endregion

		public DockPanelDocumentPage() {
			// A selector name may not be empty, so it gets a single space while Text is empty.
			selector = new DockDocumentSelector(" ");
			body = new DockPanelDocumentBody(selector);
			selectorText = "";
			restoreTag = Guid.NewGuid().ToString();
		}

		public DockPanelDocumentPage(DockPanelDocument parent, string text) {
			selector = new DockDocumentSelector(parent.Header, text);
			body = new DockPanelDocumentBody(selector);
			selectorText = text;
			this.parent = parent;
			restoreTag = Guid.NewGuid().ToString();
		}

		public DockPanelDocumentPage(DockPanelDocument parent, string text, Image image) {
			selector = new DockDocumentSelector(parent.Header, text, image);
			body = new DockPanelDocumentBody(selector);
			selectorText = text;
			this.parent = parent;
			restoreTag = Guid.NewGuid().ToString();
		}

		public DockPanelDocumentPage(DockPanelDocument parent, DockPanelDocumentBody body, DockDocumentSelector selector) {
			this.selector = selector;
			this.body = body;
			this.body.SetSelector(selector);
			// The text follows the selector, which carries the name of the document.
			this.selectorText = selector.Name;
			this.parent = parent;
			restoreTag = Guid.NewGuid().ToString();
		}

		//We need this method because the changes on the Parent property should be internal!
		internal void SetParentInternal(DockPanelDocument parent) {
			// Unlike the Parent setter, this changes the reference only.
			this.parent = parent;
		}

		protected internal virtual void OnSelectedChanged() {
			if(SelectedChanged != null)SelectedChanged(this, EventArgs.Empty);
		}

		protected virtual void OnChangedPageClosing(DocumentPageCancelEventArgs e) {
			if(ChangedPageClosing != null)ChangedPageClosing(this, e);
		}

		/// <summary>
		/// Asks the handlers of <see cref="ChangedPageClosing"/> about a changed document before
		/// the page closes; true when one of them keeps it open.
		/// </summary>
		internal bool CheckChanged() {
			if(!documentChanged || !raiseChangeEvents || signalingSuspended)return false;

			DocumentPageCancelEventArgs e = new DocumentPageCancelEventArgs(this);
			OnChangedPageClosing(e);
			return e.Cancel;
		}

		/// <summary>
		/// What the tab adds to the name: a star while the document is changed.
		/// </summary>
		internal string GetSuffix() {
			return documentChanged ? "*" : "";
		}

		#region Properties

		/// <summary>
		/// Whether the document has changes that are not saved; the tab then shows a star, and
		/// closing the page raises <see cref="ChangedPageClosing"/>.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DocumentChanged {
			get { return documentChanged; }
			set {
				if(documentChanged != value) {
					documentChanged = value;
					// The star changes the width of the tab.
					if(parent != null)parent.Header.RefreshLayout();
				}
			}
		}

		/// <summary>
		/// Whether closing a changed page raises the change events.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(true)]
		public bool RaiseChangeEvents {
			get { return raiseChangeEvents; }
			set { raiseChangeEvents = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string RestoreTag {
			get { return restoreTag; }
			set { restoreTag = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockPanelDocument Parent {
			get {
				return parent;
			}
			set {
				// Binds the selector to the header of the new document and the body to the
				// selector; the document itself hosts the body as the page joins its Pages.
				parent = value;
				if(parent == null) {
					selector.Detach();
				}
				else {
					selector.SetHeader(parent.Header);
					if(body != null)body.SetSelector(selector);
					parent.RefreshLayout();
				}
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
				// Text is kept here and mirrored to the selector's Name.
				selectorText = value;
				if(selector != null) {
					selector.Name = value;
					if(parent != null) {
						parent.Header.RefreshLayout();
					}
				}
			}
		}

		//Para o design
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DockPanelDocumentBody Body {
			get {
				return body;
			}
			set {
				// The old body is taken out of the current parent's container before the swap.
				if(body != null && parent != null && parent.BodyContainer.Controls.Contains(body)) {
					ControlManager.Remove(parent.BodyContainer.Controls, body);
				}
				body = value;
				if(body != null) {
					body.SetSelector(selector);
					if(parent != null && !parent.BodyContainer.Controls.Contains(body)) {
						parent.BodyContainer.Controls.Add(body);
					}
				}
			}
		}

		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Appearance")]
		public DockDocumentSelector Selector {
			get {
				return selector;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Selected {
			get { return selector.Active; }
		}

		internal bool SelectedInternal {
			get { return selector.Active; }
			set { selector.Active = value; }
		}

		#endregion

		#region PageStatus

		[Browsable(false)]
		public PageStatus PageStatus {
			get {
				if(parent == null)return PageStatus.Orphan;
				if(parent.WindowStatus == WindowStatus.Floating)return PageStatus.InFloatingWindow;
				if(parent.Model == null)return PageStatus.InOrphanWindow;
				if(parent.WindowStatus == WindowStatus.Docked)return PageStatus.InDockedWindow;
				return PageStatus.Unknown;
			}
		}

		public void OnPageStatusChanged(EventArgs e) {
			if(PageStatusChanged != null)PageStatusChanged(this, e);
		}

		internal void NotifyStatusChanged() {
			OnPageStatusChanged(EventArgs.Empty);
		}

		#endregion
	}
}
