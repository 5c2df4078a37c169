/*
 * A form that hosts a DockPanelDocumentBody as an MDI-like window of a DockPanelMdiContainer and
 * keeps it in step with the container's document pages. Activating the form selects the matching
 * page. Closing the form asks the document to remove that page and, if the removal succeeds,
 * detaches the form from the container; otherwise the close is cancelled. The suspend and
 * justClosing flags keep OnClosing and CloseFromDocument from driving each other in a loop. Right
 * clicks in the non-client area show a custom context menu, and maximizing fills the container's
 * MDI client area.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel;

namespace Pelmero.Windows.Forms.Docking {
	/// <summary>
	/// DockDocumentMdi is an unparented form which can contain a DockPanelDocumentBody
	/// similar to a MdiChild.
	/// </summary>
	public class DockDocumentMdi : Form {

		// Members
		private DockPanelMdiContainer 	mdiContainer;

		/// <summary>
		/// Menu shown for non-client right clicks; it is built in the constructor and torn down in
		/// Dispose.
		/// </summary>
		private PlusContextMenu 		contextMenu;
		private PlusMenuItem   			miClose;
		private PlusMenuItem   			miMaximize;
		private PlusMenuItem 			miMinimize;
		private PlusMenuItem   			miCascade;
		private PlusMenuItem   			miSwitch;
		private PlusMenuItem   			miTileV;
		private PlusMenuItem   			miTileH;

		/// <summary>
		/// Set while CloseFromDocument runs, so that OnClosing goes straight to the base and does
		/// not try to remove the page a second time.
		/// </summary>
		private bool					suspend;
		/// <summary>
		/// Makes a nested OnActivated call return at once while the outer call is still selecting
		/// the page.
		/// </summary>
		private bool 					preventReentry;
		/// <summary>
		/// True while OnClosing removes the page; CloseFromDocument checks it so it does not call
		/// Close on a form that is already closing.
		/// </summary>
		internal bool 					justClosing;


		/// <summary>
		/// Constructor.
		/// </summary>
		public DockDocumentMdi(DockPanelMdiContainer mdiContainer)
		{
			this.mdiContainer = mdiContainer;
			ShowInTaskbar = false;

			// CreateMenu reads mdiContainer.Model, so the container must be stored first.
			this.CreateMenu();
		}

		/// <summary>
		/// Used when the page is closed from the document side: it removes the form's controls
		/// through ControlManager and then closes the form, unless OnClosing is already in
		/// progress. A nested call returns at once because suspend is set.
		/// </summary>
		internal void CloseFromDocument() {

			if (suspend) {
				return;
			}

			try {
				suspend = true;

				ControlManager.RemoveAll(this);

				if (!justClosing) {
					Close();
				}
				
			} finally {
				suspend = false;
			}
		}

		protected override void OnActivated(EventArgs e) {

			if (preventReentry) {
				return;
			}

			try {
				preventReentry = true;

				base.OnActivated(e);
				// The hosted body links this form to its page, which is selected through
				// SelectedPageFromMdi only if it is not already the selected page.
				DockPanelDocumentBody body = FindBody();
				if (body != null) {
					DockPanelDocumentPage page = mdiContainer.document.Pages.GetPageByBody(body);
					if (page != null && mdiContainer.document.SelectedPage != page) {
						mdiContainer.document.SelectedPageFromMdi = page;
					}
				}

			} finally {
				preventReentry = false;
			}
		}

		public DockPanelDocumentBody FindBody() {
			// Returns the first DockPanelDocumentBody among the direct child controls, or null if
			// there is none.
			foreach (Control c in this.Controls) {
				if (c is DockPanelDocumentBody) {
					return c as DockPanelDocumentBody;
				}
			}
			return null;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
			if (suspend) {
				base.OnClosing(e);
				return;
			}
			justClosing = true;
			bool result = true;

			if (mdiContainer.document != null) {
				DockPanelDocumentBody body = FindBody();
				if (body != null) {
					DockPanelDocumentPage page = mdiContainer.document.Pages.GetPageByBody(body);
					if (page != null) {
						// A false result from RemovePage cancels the close. With no document, body
						// or page, result stays true and the form closes.
						result = mdiContainer.document.RemovePage(page);
					}
				}
			}

			if (result) {
				// After a successful removal the form leaves the container's list and its MDI
				// parent.
				mdiContainer.RemoveForm(this);
				MdiParent = null;
			} else {
				e.Cancel = true;
			}

			justClosing = false;
			base.OnClosing(e);
		}

		private void CreateMenu() {

			contextMenu = new PlusContextMenu();
			contextMenu.Model = mdiContainer.Model;
			miClose    = new PlusMenuItem(StringProvider.Close);
			miMaximize = new PlusMenuItem(StringProvider.Maximize);
			miMinimize = new PlusMenuItem(StringProvider.Minimize);
			miCascade  = new PlusMenuItem(StringProvider.CascadeWindows);
			miTileV    = new PlusMenuItem(StringProvider.TileVertically);
			miTileH    = new PlusMenuItem(StringProvider.TileHorizontally);
			miSwitch   = new PlusMenuItem(StringProvider.SwitchToTabbedMDI);

			contextMenu.MenuItems.AddRange(new PlusMenuItem[] {
				miMaximize,
				miMinimize,
				new PlusMenuItem("-"),
				miClose,
				new PlusMenuItem("-"),
				miCascade,
				miTileH,
				miTileV,
				new PlusMenuItem("-"),
				miSwitch
			});

			contextMenu.Popup    += new EventHandler(contextMenu_Popup);
			miCascade.Click      += new EventHandler(menuItem_Click);
			miTileV.Click        += new EventHandler(menuItem_Click);
			miTileH.Click        += new EventHandler(menuItem_Click);
			miMaximize.Click     += new EventHandler(menuItem_Click);
			miMinimize.Click     += new EventHandler(menuItem_Click);
			miSwitch.Click       += new EventHandler(menuItem_Click);
			miClose.Click        += new EventHandler(menuItem_Click);
		}

		private void DestroyMenu() {

			contextMenu.Popup -= new EventHandler(contextMenu_Popup);
			miCascade.Click   -= new EventHandler(menuItem_Click);
			miTileV.Click     -= new EventHandler(menuItem_Click);
			miTileH.Click     -= new EventHandler(menuItem_Click);
			miMaximize.Click  -= new EventHandler(menuItem_Click);
			miMinimize.Click  -= new EventHandler(menuItem_Click);
			miSwitch.Click    -= new EventHandler(menuItem_Click);
			miClose.Click     -= new EventHandler(menuItem_Click);

			contextMenu.MenuItems.Clear();
			contextMenu.Dispose();
		}

		private void MaximizeMe() {
			// An empty client area leaves the bounds unchanged.
			if (!mdiContainer.MdiClientArea.IsEmpty) {
				this.Bounds = mdiContainer.MdiClientArea;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// DestroyMenu detaches the click handlers and disposes the context menu.
				this.DestroyMenu();
			}
			base.Dispose(disposing);
		}

		[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode=true)] // for WndProc
		protected override void WndProc(ref Message m) {
			if (m.Msg == (int)Win32.WM.SYSCOMMAND) {
				// The low four bits of wParam are masked off before comparing with SC_MAXIMIZE. A
				// maximize request is handled by MaximizeMe and is not passed on, so WindowState
				// never becomes Maximized this way.
				if ((m.WParam.ToInt32() & 0xFFF0) == (int)Win32.SYSTEM_COMMAND.SC_MAXIMIZE) {
					MaximizeMe();
					m.Result = IntPtr.Zero;
					return;
				}


			} else if (m.Msg == (int)Win32.WM.NCRBUTTONDOWN) {
				// The custom menu opens at the cursor position converted to client coordinates,
				// and the message is not passed to the base.
				contextMenu.Show(this, PointToClient(Control.MousePosition));
				return;
			}

			base.WndProc (ref m);
		}

		private void contextMenu_Popup(object sender, EventArgs e) {
	
			// Minimize and Maximize are disabled when the form is already in that state.
			if (WindowState == FormWindowState.Minimized) {
				miMinimize.Enabled = false;
			} else {
				miMinimize.Enabled = true;
			}

			if (WindowState == FormWindowState.Maximized) {
				miMaximize.Enabled = false;
			} else {
				miMaximize.Enabled = true;
			}
		}

		private void menuItem_Click(object sender, EventArgs e) {

			if (sender == miClose) {
				Close();
				return;

			} else if (sender == miMaximize) {
				MaximizeMe();

			} else if (sender == miMinimize) {
				// Only Minimize changes WindowState; Maximize goes through MaximizeMe.
				WindowState = FormWindowState.Minimized;

			} else if (sender == miCascade) {
				// The layout and style items change the container's model and do nothing when
				// there is no model.
				if (mdiContainer.Model != null) {
					mdiContainer.Model.MdiLayout = MdiLayout.Cascade;
				}

			} else if (sender == miTileH) {
				if (mdiContainer.Model != null) {
					mdiContainer.Model.MdiLayout = MdiLayout.TileHorizontal;
				}

			} else if (sender == miTileV) {
				if (mdiContainer.Model != null) {
					mdiContainer.Model.MdiLayout = MdiLayout.TileVertical;
				}

			} else if (sender == miSwitch) {
				if (mdiContainer.Model != null) {
					mdiContainer.Model.MdiStyle = DockDocumentMdiStyle.TabbedDocuments;
				}
			}
		}

		protected override CreateParams CreateParams {
			[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode=true)]
			get {
				CreateParams cp = base.CreateParams;
				return cp;
			}
		}
	}
}
