/*
 * Hosts one tool window in a top-level floating window and lets the user drag it, close it, or
 * send it back to the dock. The constructor puts the tool window into a fill-docked container,
 * picks an owner window, restores the remembered float location and size, and marks the tool
 * window as floating. WndProc drives dragging. A caption press either records a low-level capture
 * that starts moving once the pointer passes the double-click size, or begins a drag through the
 * drag handler and manager. OnDrag and OnEndDrag then report progress to the model and reset the
 * tracking fields. Close and end-session messages are cancelled when closing is forbidden, unless
 * Destroy ran first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

using Pelmero.ComponentModel;
using Pelmero.Runtime.InteropServices;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Form that hosts a floating tool window.
	/// </summary>
	public class FloatingForm : System.Windows.Forms.Form, IDragDrop
	{
		/// <summary>
		/// Standard Win32 message identifiers handled by WndProc that are not taken from
		/// NativeMethods.
		/// </summary>
		private const int WM_QUERYENDSESSION = 0x0011;
		private const int WM_ENDSESSION      = 0x0016;
		private const int WM_NCMOUSEMOVE     = 0x00A0;
		private const int WM_NCLBUTTONDBLCLK = 0x00A3;
		private const int WM_NCRBUTTONDOWN   = 0x00A4;
		private const int WM_THEMECHANGED    = 0x031A;

		/// <summary>
		/// Set when the owner came from walking native parents and the hint style is not
		/// translucent; caption presses then use the low-level mouse path even if the model does
		/// not enable it.
		/// </summary>
		private bool  isLowLevel = false;
		/// <summary>
		/// Footer visibility from before floating forced it on; put back when a close is not
		/// cancelled.
		/// </summary>
		private bool  oldFooterVisible;

		/// <summary>
		/// Reused by every OnDrag call of one drag and cleared by OnEndDrag, so each drag starts
		/// with fresh arguments.
		/// </summary>
		private DockPanelDragEventArgs   dragArgs;
		private DockModel                model     = null;
		private DockManager              manager   = null;
		private DockPanelToolWindow      content   = null;
		private DockContainer            container = null;

		/// <summary>
		/// When not null, the auto-hide menu item is disabled each time the context menu opens.
		/// </summary>
		internal DockPanelToolWindow     tabParent = null;

		private bool                     allowDrag = true;

		/// <summary>
		/// True from a low-level caption press until button-up or end of drag; oldPoint holds the
		/// press position, and Point.Empty there means no drag-start check is pending.
		/// </summary>
		private bool                     tracking = false;
		private Point                    oldPoint = Point.Empty;
		
		private PlusContextMenu          contextMenu;

		private PlusMenuItem             miDock;
		private PlusMenuItem             miFloat;
		private PlusMenuItem             miAuto;

		/// <summary>
		/// Offset from the window's top-left corner to the mouse at press time, passed to the
		/// manager so the window keeps the same grab point while it moves.
		/// </summary>
		private int                      deltaX = 0;
		private int                      deltaY = 0;

		/// <summary>
		/// True once the drag has really started; exposed as IsDragging and stops the start check
		/// from running again.
		/// </summary>
		private bool                     trackingInProgress = false;

		/// <summary>
		/// When true, closing skips the cancel checks and the model discard; Destroy sets it.
		/// </summary>
		internal bool                    killFree_;

		private System.ComponentModel.Container components;

		#region DragAndDrop Things

		private DockingDragDropHandler   dragHandler;
		#endregion

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		protected FloatingForm():base()
		{
			this.InitializeComponent();
			// StandardClick off keeps the form from raising Click; Opaque skips the background
			// paint, since the filled container covers the client area.
			this.SetStyle(ControlStyles.StandardClick,false);
			this.SetStyle(ControlStyles.Opaque, true);
			this.SetStyle(ControlStyles.Selectable, true);
			InitContextMenu();
			// The handler receives this form as its IDragDrop target and is disposed in Dispose.
			this.dragHandler = new DockingDragDropHandler(this);
		}

		public FloatingForm(DockModel model,DockPanelToolWindow content):this()
		{
			if (model == null)
			{
				throw new ArgumentException("Cannot use an empty DockModel!", "model");
			}

			if (model.Manager == null)
			{
				throw new ArgumentException("Cannot use an empty DockMananger!","model");
			}

			if (content == null)
			{
				throw new ArgumentException("Cannot have an empty content!","content");
			}

			this.killFree_ = false;
			// Assign internal vars
			this.model = model;
			this.manager = model.Manager;
			this.isLowLevel = false;
			// Set up ParentForm
			if (model.Form != null)
				this.Owner = model.Form;
			else
			{
				// Without a model Form, the loop climbs native parents of the model's handle and
				// keeps the last one below the desktop. For example, model inside panel P inside
				// top-level window A gives owner A. Failures leave the form unowned.
				try
				{
					IntPtr hWndParent = new IntPtr(NativeMethods.GetParent(model.Handle));
					IntPtr hWndOwner = System.IntPtr.Zero;
					IntPtr hWndDesktop = new IntPtr(NativeMethods.GetDesktopWindow());
					if (hWndParent != System.IntPtr.Zero)
					{
						while (hWndParent != System.IntPtr.Zero && hWndParent != hWndDesktop)
						{
							hWndOwner = new IntPtr(hWndParent.ToInt32());
							hWndParent = new IntPtr(NativeMethods.GetParent(hWndParent));
						}
						if (hWndOwner != System.IntPtr.Zero)
						{
							// Set owner
							NativeMethods.SetWindowLong(this.Handle,NativeMethods.GWL_HWNDPARENT,hWndOwner.ToInt32());
							if (model.HintStyle != DragHintStyle.TranslucentHint)
							{
								isLowLevel = true;
							}
						}
					}
				}
				catch (Win32Exception)
				{
				}
				catch (ArgumentException)
				{
				}
			}

			this.content = content;
			this.content.Dock = DockStyle.Fill;
			// Create DockContainer
			this.container = new DockContainer();
			this.container.BorderStyle = BorderStyle.None;
			this.container.Dock = DockStyle.Fill;
			this.container.Controls.Add(this.content);
			// Hook up to wanted events
			this.content.SelectedIndexChanged += new EventHandler(this.content_ActiveChanged);
			this.content.Pages.RemoveCompleted += new Pelmero.Windows.Forms.Docking.ToolWindowPageEventHandler(this.Pages_RemoveCompleted);
			// First, try active tool selector. If null, try parent window name...
			DockToolWindowSelector selector = this.content.Footer.ActiveSelector;
			if ( (selector != null) && selector.Active && content.IsCaptionCurrentTab)
				this.Text = selector.Name;
			else if (this.content.Pages.Count == 1 && this.content.OverrideWindowName)
				this.Text = this.content.Pages[0].Text;
			else
				this.Text = this.content.WindowName;
			// Now add the DockContainer
			this.Controls.Add(this.container);

			// Restore the previous position
			if (this.content.PreviousFloatLocation != Point.Empty)
			{
				this.DesktopLocation = this.content.PreviousFloatLocation;
			}
			else
			{
				// The remembered location is the form's location before the offset below is
				// applied. If model.PointToScreen(model.Location) gives (100, 200), the form opens
				// at (130, 230).
				this.content.PreviousFloatLocation = this.DesktopLocation;
				Point location = this.model.PointToScreen(this.model.Location);
				location.X += 30;
				location.Y += 30;
				this.DesktopLocation = location;
			}

			if (this.content.PreviousFloatSize != Size.Empty)
			{
				this.Size = content.PreviousFloatSize;
			}
			else
			{
				// Nothing remembered yet, so the current size, which starts from DefaultSize,
				// becomes the remembered one.
				this.content.PreviousFloatSize = this.Size;
			}

			if (!this.content.CanClose)
			{
				// No control box means no close button; ProcessCmdKey also swallows Alt+F4 in this
				// state.
				this.ControlBox = false;
			}

			// Saved before FooterVisible is forced on so the close handling in WndProc can restore
			// it.
			this.oldFooterVisible = content.Footer.internalVisible; 
			this.content.FooterVisible = true;
			this.content.FloatingModel = model;
			this.content.IsFloating = true;
			this.content.WindowStatus = WindowStatus.Floating;
			this.content.Header.RefreshLayout();
			if (!model.CanResizeFloatingWindows || !this.content.CanResizeWhenFloating)
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;

			// Raised last, after the form and tool window are fully set up.
			this.model.RaiseOnFloatingFormCreated(this, this.content);
		}

		/// <summary>
		/// Event handlers are removed on both dispose paths; the other managed parts are released
		/// only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{

			if (this.content != null)
			{
				this.content.SelectedIndexChanged -= new EventHandler(this.content_ActiveChanged);
				this.content.Pages.RemoveCompleted -= new Pelmero.Windows.Forms.Docking.ToolWindowPageEventHandler(this.Pages_RemoveCompleted);
			}
			if ( disposing )
			{
				ControlManager.RemoveAll(this);
				this.dragHandler.Dispose();
				DestroyContextMenu();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Hides and reshows the form at full opacity, then forces a frame and client repaint down
		/// through the tool window, its body container and the selected page body.
		/// </summary>
		internal void RestoreFromFloating()
		{
			this.Hide();
			this.Opacity = 1.0;
			this.Show();
			NativeMethods.RedrawWindow(this.Handle,new IntPtr(0),new IntPtr(0),NativeMethods.RDW_INVALIDATE|NativeMethods.RDW_FRAME|NativeMethods.RDW_UPDATENOW);
			this.Refresh();
			if (this.content != null)
			{
				this.content.InvalidateWindow();
				this.content.BodyContainer.InvalidateWindow();
				if (this.content.SelectedPage != null)
				{
					this.content.SelectedPage.Body.InvalidateWindow();
				}
				this.content.Refresh();
			}		
		}


		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message m, System.Windows.Forms.Keys keydata)
		{
			// With no control box, Alt+F4 is reported as handled so the keyboard cannot close a
			// window whose close button is hidden.
			if (keydata == (Keys.F4 | Keys.Alt))
			{
				if(!this.ControlBox)
				{
					return true;
				}
			}
			return base.ProcessCmdKey (ref m, keydata);
		}
		

		/// <summary>
		/// Builds three items labelled from StringProvider; Floating is checked and has no Click
		/// handler. Called by the constructor and again by the ContextMenu getter after
		/// DestroyContextMenu cleared the menu.
		/// </summary>
		private void InitContextMenu()
		{
			this.contextMenu = new PlusContextMenu();
			this.miDock   = new PlusMenuItem(StringProvider.Dockable);
			this.miFloat  = new PlusMenuItem(StringProvider.Floating);
			this.miAuto   = new PlusMenuItem(StringProvider.AutoHide);
			this.contextMenu.MenuItems.Add(this.miDock);
			this.contextMenu.MenuItems.Add(this.miFloat);
			this.contextMenu.MenuItems.Add(this.miAuto);
			this.miFloat.Checked = true;
			this.miDock.Click   += new System.EventHandler(this.ContextDockableClick);
			this.miAuto.Click   += new System.EventHandler(this.ContextAutoHideClick);
			this.contextMenu.Popup += new EventHandler(this.contextMenu_Popup);
			this.ContextMenu = this.contextMenu;
		}

		private void DestroyContextMenu()
		{
			// Setting the field to null lets the ContextMenu getter rebuild the menu on its next
			// access.
			if (this.contextMenu != null)
			{
				this.miDock.Click   -= new System.EventHandler(this.ContextDockableClick);
				this.miAuto.Click   -= new System.EventHandler(this.ContextAutoHideClick);
				this.contextMenu.MenuItems.Clear();
				this.contextMenu.Popup -= new EventHandler(this.contextMenu_Popup);
				this.contextMenu.Dispose();
				this.contextMenu = null;
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ShowInTaskbar = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ControlBox    = true;
			this.MinimizeBox   = false;
			this.MaximizeBox   = false;
			this.Text          = "";
			this.TopLevel		= true;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (this.content != null)
			{
				// Keeps the remembered size current on the tool window and on every page selector
				// of the footer's parent window, so a later float reuses it.
				this.content.PreviousFloatSize = this.Size;
				foreach (DockPanelToolWindowPage p in content.Footer.ParentWindow.Pages)
				{
					p.Selector.previousFloatSize = this.Size;
				}
			}
		}
			
		/// <summary>
		/// Closes without the cancel checks and without asking the model to discard the form.
		/// </summary>
		internal void Destroy()
		{
			this.killFree_ = true;
			this.Close();
		}
		
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{			
			// Read once per message; used for drag offsets, the start threshold and the context
			// menu position.
			Point mousePositon = System.Windows.Forms.Control.MousePosition;
			int hitTest;
			switch (m.Msg)
			{
				case NativeMethods.WM_CLOSE:
				case WM_QUERYENDSESSION:
				case WM_ENDSESSION:
					bool cancelled = false;
					// Unless Destroy ran, closing is cancelled when this form still hosts the tool
					// window and the model or tool window forbids closing. A close that is not
					// cancelled tells the model to discard the form if the model still lists it.
					if (!this.killFree_ && this.Model != null)
					{
						if (this.content != null && this.content.FindForm() == this )
						{
							// we don't destroy when form is docked.
							if ( !this.Model.ToolWindowsCanClose||
								 !this.content.CanClose)
							{
								// canceled!
								cancelled=true;
							}
						}
						if (!cancelled && this.Model.FloatingForms.Contains(this))
						{
						   // some one is closing us manually!
						   this.Model.DiscardFloatingForm(this, false);
						}
					}
					
					if (cancelled)
					{
						// A zero result that skips base handling keeps the window open.
						m.Result = IntPtr.Zero;
						return;
					}
					
					if (this.content != null)
						this.content.FooterVisible = this.oldFooterVisible;
			
					break;
				// Capture is released before the manager takes the form back. Returning without
				// base handling keeps the default non-client double-click behaviour from running.
				case WM_NCLBUTTONDBLCLK:
					// Double-clicking the title bar docks the window again.
					this.Capture = false;
					this.manager.RestoreFloating(this);
					m.Result = new IntPtr(0);
					return;
				case NativeMethods.WM_LBUTTONUP:					
					if (tracking)
					{
						tracking = false;
						trackingInProgress = false;
						oldPoint = Point.Empty;
					}
					break;
				case WM_NCMOUSEMOVE:					
				case NativeMethods.WM_MOUSEMOVE:
					// Drag start check. With DoubleClickSize 4x4, a press at (100,100) and a move
					// to (103,105), absY is 5 > 4, so the drag starts. Clearing oldPoint keeps the
					// check from repeating.
					if ( oldPoint != Point.Empty && tracking && !trackingInProgress )
					{
						int absX = Math.Abs(mousePositon.X - oldPoint.X);
						int absY = Math.Abs(mousePositon.Y - oldPoint.Y);
						if (absX > SystemInformation.DoubleClickSize.Width ||
							absY > SystemInformation.DoubleClickSize.Height)
						{
							Cursor.Current = CursorShapes.MoveObject;

							oldPoint = Point.Empty;
							if (Model.EnableLowLevelMouse || isLowLevel)
							{
								manager.SetFloatingWindowCapturedLowLevel(this, deltaX, deltaY );
							}
							trackingInProgress = true;
						}
					}
					break;
				case NativeMethods.WM_NCLBUTTONDOWN:
					// Hit-testing the press coordinates with WM_NCHITTEST limits drag handling to
					// the caption.
					hitTest = NativeMethods.SendMessage(this.Handle,NativeMethods.WM_NCHITTEST, 0,
															m.LParam);
					if (hitTest == NativeMethods.HTCAPTION)
					{
						// Hack, because we don't get the mouse move
						// after focus has been set.
						Activate();
						if ( Model.EnableLowLevelMouse || isLowLevel)
						{
							// On the low-level path, a zero result with no base call keeps Windows
							// from starting its own move. The real move starts on a later mouse
							// move. If AllowDrag is false, the message falls through to base
							// handling.
							m.Result = new IntPtr(0);
							Point p = this.PointToScreen(new System.Drawing.Point(this.ClientRectangle.X, this.ClientRectangle.Y));
							if (this.AllowDrag)
							{
								this.Capture = true;
								if (!(this is OwnerDrawnFloatingForm ))
								{
									
									// Standard forms move the client origin up by the caption
									// height and left by the border width to reach the window
									// corner. For example, origin (200,150), caption 18 and border
									// 1 give (199,132); mouse at (250,140) then gives delta
									// (51,8).
									p.Y -= SystemInformation.CaptionHeight;
									p.X = p.X - SystemInformation.BorderSize.Width;
								}
								this.deltaX = mousePositon.X - p.X;
								this.deltaY = mousePositon.Y - p.Y;
								this.tracking = true;
								this.oldPoint = mousePositon;
								return;
							}
						}
						else
						{
							// If the drag handler refuses, all tracking state is reset and the
							// press is swallowed. Otherwise the manager captures the window at
							// once, and the press still reaches base handling.
							if (!this.BeginDrag())
							{
								this.tracking = false;
								this.trackingInProgress = false;
								this.oldPoint = Point.Empty;
								return;
							}
							Point p2 = this.PointToScreen(new System.Drawing.Point(this.ClientRectangle.X, this.ClientRectangle.Y));
							if (!(this is OwnerDrawnFloatingForm ))
							{								
								p2.Y -= SystemInformation.CaptionHeight;
								p2.X = p2.X - SystemInformation.BorderSize.Width;
							}
							this.deltaX = mousePositon.X - p2.X;
							this.deltaY = mousePositon.Y - p2.Y;
							this.oldPoint = mousePositon;
							this.manager.SetFloatingWindowCaptured(this, deltaX, deltaY);
							Cursor.Current = CursorShapes.MoveObject;
							this.trackingInProgress = true;
						}
					}
					break;
				case NativeMethods.WM_CONTEXTMENU:
				case WM_NCRBUTTONDOWN:
					// When both flags allow it, the menu opens only for caption hits, at the mouse
					// position in client coordinates. If either flag disables it, the message is
					// swallowed with a zero result.
					if (!this.content.DisableContextMenu && !this.DisableContextMenu)
					{
						hitTest = NativeMethods.SendMessage(this.Handle,NativeMethods.WM_NCHITTEST, 0,
								m.LParam);
						if (hitTest == NativeMethods.HTCAPTION)
						{
							this.ContextMenu.Show(this, this.PointToClient(mousePositon));
							return;
						}
					}
					else
					{
						m.Result = IntPtr.Zero;
						return;
					}
					break;
				case WM_THEMECHANGED:
					this.Refresh();
					break;
			}
			base.WndProc (ref m);
		}


		private void ContextDockableClick(object sender,System.EventArgs e)
		{
			if (this.model.Manager != null)
			{
				// Kill free!!
				DestroyContextMenu();
				// The menu is torn down before the form is handed back; the ContextMenu getter
				// rebuilds it on later access.
				this.model.Manager.RestoreFloating(this);
			}
		}

		private void ContextAutoHideClick(object sender,System.EventArgs e)
		{
			if (this.model.Manager != null)
			{
				// Kill free!!
				DestroyContextMenu();
				this.model.Manager.RestoreFloatingAndAutoHide(this);
			}
		}
		private void contextMenu_Popup(object sender, EventArgs e)
		{
			// The checks are reset on every popup because this form always represents the floating
			// state.
			this.contextMenu.Model	= this.Model;
			this.miDock.Checked  	= false;
			this.miFloat.Checked 	= true;
			this.miAuto.Checked 	= false;
			if (this.tabParent != null)
			{
				this.miAuto.Enabled 	= false;
			}
		}

		/// <summary>
		/// One drag step creates or refreshes the arguments with the current mouse position and
		/// lets model handlers set DragAction. Cancel aborts, Drop ends normally, and otherwise a
		/// non-translucent hint has the manager move the window.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDrag()
		{
			if (this.dragArgs == null)
			{
				this.dragArgs = new DockPanelDragEventArgs();
				this.dragArgs.DragAction = DragAction.Continue;
				this.dragArgs.DragDropEffect = DragDropEffects.Move;
				this.dragArgs.DraggedItem = this;
				this.dragArgs.ItemType = DragItemType.FloatingWindow;
				this.dragArgs.MousePosition = Control.MousePosition;
			}
			else
			{
				this.dragArgs.DragAction = DragAction.Continue;
				this.dragArgs.DragDropEffect = DragDropEffects.Move;
				this.dragArgs.MousePosition = Control.MousePosition;
			}

			this.Model.OnPanelDrag(this.dragArgs);

			// Take action!

			if (this.dragArgs.DragAction == DragAction.Cancel)
			{
				this.EndDrag(true);
			}
			else if (this.dragArgs.DragAction == DragAction.Drop)
			{
				this.EndDrag(false);
			}
			else
			{
				if (this.model.HintStyle != DragHintStyle.TranslucentHint)
				{
					this.manager.DragFloatingWindow();
				}
			}
		}
		private void content_ActiveChanged(object sender, System.EventArgs e)
		{
			DockToolWindowSelector selector = this.content.Footer.ActiveSelector;
			// The title changes only under the selector rule; otherwise the previous text stays.
			if ( (selector != null) && selector.Active && this.content.IsCaptionCurrentTab)
				this.Text = selector.Name;
		}

		private void Pages_RemoveCompleted(object sender, Pelmero.Windows.Forms.Docking.ToolWindowPageEventArgs e)
		{
			DockPanelToolWindow toolWindow = sender as DockPanelToolWindow;
			// Removing the last page closes the form, which goes through the close handling in
			// WndProc.
			if (toolWindow != null && toolWindow.Pages.Count == 0)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Grab offsets recorded at the last caption press.
		/// </summary>
		internal int DeltaX
		{
			get
			{
				return this.deltaX;
			}
		}

		internal int DeltaY
		{
			get
			{
				return this.deltaY;
			}
		}


		private bool disableContextMenu;
		public bool DisableContextMenu
		{
			get
			{
				return this.disableContextMenu;
			}
			set
			{
				this.disableContextMenu = value;
			}
		}

		public override ContextMenu ContextMenu
		{
			get
			{
				// Rebuilds a menu destroyed by the dock or auto-hide commands; InitContextMenu
				// also assigns the base property that is returned.
				if (this.contextMenu == null)
				{
					InitContextMenu();
				}
				return base.ContextMenu;;
			}
			set
			{
				base.ContextMenu = value;
			}
		}

		protected override System.Windows.Forms.CreateParams CreateParams
		{
			[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				// must do this to make our window toolwindow
				CreateParams c = base.CreateParams; c.ExStyle |= NativeMethods.WS_EX_TOOLWINDOW;
				// use composited painting on Vista and later
				if ((System.Environment.OSVersion.Platform != PlatformID.Win32NT)
					|| (System.Environment.OSVersion.Version.Major > 5))
					c.ExStyle |= unchecked((int)0x8000000L);	// WS_EX_COMPOSITED
				// CS_SAVEBITS
				c.ClassStyle |= 0x00000800;
				return c;
			}
		}

		/// <summary>
		/// Initial size used when no float size has been remembered.
		/// </summary>
		protected override Size DefaultSize { get { return new Size(488,277); } }

		#region Properties

		public DockManager Manager
		{
			get
			{
				return this.manager;
			}
		}

		public DockModel Model
		{
			get
			{
				return this.model;
			}
		}

		public DockPanelToolWindow Content
		{
			get
			{
				return this.content;
			}
		}

		#endregion


		#region IDragDrop Members

		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public void EndDrag(bool abort)
		{
			this.dragHandler.EndDrag(abort);
		}

		/// <summary>
		/// Read only on the low-level path; when false, a caption press falls through to the
		/// default window move.
		/// </summary>
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool AllowDrag
		{
			get
			{
				return this.allowDrag;
			}
			set
			{
				this.allowDrag = value;
			}
		}

		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public bool BeginDrag()
		{
			// Success depends entirely on the drag handler accepting this tool window.
			if (!this.dragHandler.BeginDrag(this.content))
			{
				return false;
			}
			return true;
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsDragging
		{
			get
			{
				return this.trackingInProgress;
			}
		}
		/// <summary>
		/// For non-translucent hints, an abort runs the manager's design-time cleanup pair, while a
		/// drop releases the captured window. The model is then notified with the same arguments,
		/// and all drag state is reset so the next OnDrag builds new arguments.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public void OnEndDrag(bool abort)
		{
			if (this.model.HintStyle != DragHintStyle.TranslucentHint)
			{
				if (abort)
				{
					this.Model.Manager.DoDesignTimePreCleanUp();
					this.Model.Manager.DoDesignTimePostCleanUp();
				}
				else
				{
					this.Model.Manager.ReleaseFloatingWindowCaptured();
				}
			}
			this.Model.OnPanelEndDrag(dragArgs);
			this.dragArgs = null;
			this.tracking = false;
			this.trackingInProgress = false;
			this.oldPoint = Point.Empty;
		}


		#endregion
		
	}
}
