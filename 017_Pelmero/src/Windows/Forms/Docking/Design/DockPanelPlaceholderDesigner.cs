/*
 * Design-time behaviour for a DockPanelPlaceholder: the control is locked in place, gets a hatched
 * border while it is the primary selection, and shows a floating menu instead of the usual context
 * menu. Clicked menu items are dispatched by their text, either to the host's standard menu
 * commands captured in Initialize or to the DockModelDesigner of the placeholder's model.
 * Initialize must run first, since it resolves the services, subscribes to selection changes and
 * component removal, and builds the menu. Removing the placeholder is wrapped in a designer
 * transaction so that the model's RootNode change is recorded.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace Pelmero.Windows.Forms.Docking.Design {
	/// <summary>
	/// DockPanelPlaceholderDesigner.
	/// </summary>
	internal sealed class DockPanelPlaceholderDesigner : System.Windows.Forms.Design.ParentControlDesigner {

		/// <summary>
		/// The placeholder being designed, taken from base.Control in Initialize; it is null when
		/// an inherited designer's control is some other type.
		/// </summary>
		private DockPanelPlaceholder					pholder;

		/// <summary>
		/// Resolved in Initialize; if the host does not offer it, no selection handler is attached.
		/// </summary>
		private ISelectionService						selectionService;
		private FloatingMenu							commandMenu;
		private IUIService								uiService;
		private IMenuCommandService						menuService;

		/// <summary>
		/// The host's standard commands are captured once so that the floating menu can forward
		/// Delete, Paste, Bring to Front and similar items to the host's own handlers. Each stays
		/// null if the host lacks that command or Initialize's try block stops before reaching it.
		/// </summary>
		private MenuCommand								mcOldAlignGrid	= null;
		private MenuCommand								mcOldBringFront	= null;
		private MenuCommand								mcOldCmdCopy	= null;
		private MenuCommand								mcOldCmdCut		= null;
		private MenuCommand								mcOldCmdPaste	= null;
		private MenuCommand								mcOldDelete		= null;
		private MenuCommand								mcOldLockControls = null;
		private MenuCommand								mcOldSendBack	= null;

		private IDesignerHost							designerHost;
		private IComponentChangeService					componentChange;

		/// <summary>
		/// Records whether the placeholder was the primary selection at the last selection change,
		/// so the control is refreshed only when that state flips and the hatched border must
		/// appear or disappear.
		/// </summary>
		private bool									meselected;


		/// <summary>
		/// Default constructor.
		/// </summary>
		public DockPanelPlaceholderDesigner(){
		}

		/// <summary>
		/// Initializes the DockPanelPlaceholderDesigner for the specified DockPanelPlaceholder.
		/// </summary>
		/// <param name="component">The DockPanelPlaceholder to be designed.</param>
		public override void Initialize(System.ComponentModel.IComponent	component){

			//Safety check
			base.Initialize(component);
			// Inherited designers skip the type check; otherwise any control other than a
			// DockPanelPlaceholder is rejected.
			if(!Inherited && !(base.Control is DockPanelPlaceholder)){
				throw new ArgumentException(Utils.SR.GetString("invalidControl"), "component");
			}

			this.pholder = base.Control as DockPanelPlaceholder;
			designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

			selectionService = (ISelectionService)GetService(typeof(ISelectionService));

			if( selectionService != null)
			selectionService.SelectionChanged += new EventHandler(selectionService_SelectionChanged); 

			componentChange = (IComponentChangeService) GetService( typeof(IComponentChangeService) );
			if ( componentChange != null ) {
				componentChange.ComponentRemoving += new ComponentEventHandler(OnComponentRemoving);
			}

			// Service lookups and menu construction share one try block. On the caught exceptions
			// the remaining fields stay null, and OnContextMenu then falls back to the base
			// context menu because commandMenu is null.
			try{
				uiService = (IUIService)		GetService(typeof(IUIService));
				menuService = (IMenuCommandService) GetService(typeof(IMenuCommandService));

				mcOldCmdCopy		= menuService.FindCommand(StandardCommands.Copy);
				mcOldCmdPaste		= menuService.FindCommand(StandardCommands.Paste);
				mcOldCmdCut			= menuService.FindCommand(StandardCommands.Cut);
				mcOldBringFront		= menuService.FindCommand(StandardCommands.BringToFront);
				mcOldSendBack		= menuService.FindCommand(StandardCommands.SendToBack);
				mcOldAlignGrid		= menuService.FindCommand(StandardCommands.AlignToGrid);
				mcOldLockControls   = menuService.FindCommand(StandardCommands.LockControls);
				mcOldDelete         = menuService.FindCommand(StandardCommands.Delete);
			
				// Items carry only their text, and commandMenu_ItemClick dispatches on that exact
				// text, so renaming a label here needs the same change there.
				FloatingMenu.FloatingMenuItemCollection items = new FloatingMenu.FloatingMenuItemCollection();
				items.Add(new FloatingMenu.FloatingMenuItem("Delete PlaceHolder", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Paste", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Properties", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("About PlusDock...", null, null));
				FloatingMenu.FloatingMenuGroup group1 = new FloatingMenu.FloatingMenuGroup("Window", items);

				items = new FloatingMenu.FloatingMenuItemCollection();
				items.Add(new FloatingMenu.FloatingMenuItem("Add ToolWindow", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Add DocumentWindow", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Add PlaceHolder", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Save Layout...", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Restore Layout...", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Clear Model", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Delete DockModel", null, null));
				FloatingMenu.FloatingMenuGroup group2 = new FloatingMenu.FloatingMenuGroup("DockModel", items);

				items = new FloatingMenu.FloatingMenuItemCollection();
				items.Add(new FloatingMenu.FloatingMenuItem("Bring to Front", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Send to Back", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Align to Grid", null, null));
				items.Add(new FloatingMenu.FloatingMenuItem("Lock Controls", null, null));
				FloatingMenu.FloatingMenuGroup group3 = new FloatingMenu.FloatingMenuGroup("Layout", items);
				group3.Collapsed = true;
			
				FloatingMenu.FloatingMenuGroupCollection groups = new FloatingMenu.FloatingMenuGroupCollection();
				groups.Add(group1);
				groups.Add(group2);
				groups.Add(group3);

				commandMenu = new FloatingMenu("Window Action Menu", groups);
				// commandMenu_ItemClick expects the clicked FloatingMenuItem as its sender.
				commandMenu.ItemClick += new EventHandler(commandMenu_ItemClick);

			}catch(InvalidOperationException){		
			}catch(ArithmeticException){
			}catch(OutOfMemoryException){
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing){
			if(disposing){
				// Detaches the handler attached in Initialize so the selection service stops
				// calling into this designer.
				selectionService.SelectionChanged -= new EventHandler(selectionService_SelectionChanged); 
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Listens for changes to the component. This method is raised from the 
		/// IComponentChangeService.OnComponentRemoving event.
		/// </summary>
		/// <param name="source">The source of the event. In this case, the host of the designed component.</param>
		/// <param name="e">A ComponentEventArgs providing changes.</param>
		private void OnComponentRemoving(object source, ComponentEventArgs e) {
		
			// Only the removal of this placeholder is handled, and only while it is not yet
			// disposed; the model's root node must also return a match from SearchContent.
			if( (e.Component == pholder) && !pholder.IsDisposed ) {
				if (pholder.Model != null && pholder.Model.RootNode.SearchContent(pholder.Model.RootNode, e.Component as DockPanel) != null) {
					DesignerTransaction t = null;
					// The RootNode property descriptor lets the change be announced through
					// RaiseComponentChanging and RaiseComponentChanged, so the host can track the
					// change to the model.
					PropertyDescriptor p = TypeDescriptor.GetProperties(pholder.Model)["RootNode"];

					if (designerHost != null) {
						try{
							string name = e.Component.Site.Name;

							// The transaction is named from the site name; for example, a
							// component named "ph1" gives "ph1-PlaceHolder".
							t=designerHost.CreateTransaction(name + "-PlaceHolder");

							// If the change is refused with a CheckoutException, the transaction
							// is cancelled and the exception propagates.
							try{
								RaiseComponentChanging(p);
							}catch(CheckoutException){
								t.Cancel();
								throw;
							}

							DockPanelPlaceholder oldhBody = e.Component as DockPanelPlaceholder;

							// Exceptions from RemoveContent are swallowed, so the change
							// notification below still runs.
							try{
								pholder.Model.RemoveContent(oldhBody);
							}catch(InvalidCastException){
							}catch(ArgumentException){
							}catch(InvalidOperationException){
							}


							RaiseComponentChanged(p, null, null);

						}finally{
							// Commit runs in the finally block, so the transaction is closed even
							// when an exception leaves the block.
							if(t != null){
								t.Commit();
							}
						}
					}
				}
			}
		}

		#region --- Custom design behaviour code ---

		/// <summary>
		/// Gets the selection rules for this designer.
		/// </summary>
		public override SelectionRules SelectionRules {
			get{
				// Locked stops the designer from moving or resizing the placeholder.
				return SelectionRules.Locked;
			}
		}
			
		protected override void OnPaintAdornments(PaintEventArgs pe) {
			base.OnPaintAdornments(pe);

			// The border is drawn only while the placeholder is the primary selection;
			// selectionService_SelectionChanged forces the repaint when that changes.
			if (selectionService.PrimarySelection == pholder) {	
				using (HatchBrush b = new HatchBrush(HatchStyle.Percent50, SystemColors.ControlText, Color.Transparent)) {
					using (Pen p = new Pen(b, 4)) {
						p.Alignment = PenAlignment.Inset;
						Rectangle r = pholder.ClientRectangle;
						// Width and height each grow by one before drawing; for example, a 100 x
						// 50 client area is drawn as a 101 x 51 rectangle.
						r.Width++;
						r.Height++;
						pe.Graphics.DrawRectangle(p, r);
					}
				}			
			}
		}

		protected override void WndProc(ref Message m) {		
			Rectangle r = pholder.ClientRectangle;

			// A left click on the placeholder hides an open floating menu before normal message
			// processing.
			if (m.Msg == (int)Win32.WM.LBUTTONDOWN) {
				if (commandMenu.Visible) {
					commandMenu.Hide();
				}
			}

			base.WndProc (ref m);
		}


		/// <summary>
		/// Gets called, when the selection changes.
		/// </summary>
		private void selectionService_SelectionChanged(object sender, EventArgs e) {

			// Any selection change closes an open floating menu.
			if (commandMenu.Visible) {
				commandMenu.Hide();
			}

			if (selectionService.PrimarySelection == this.Component) {

				if (!meselected) {
					this.Control.Refresh();
				}
				meselected = true;

			} else {
				
				if (meselected) {
					this.Control.Refresh();
				}
				meselected = false;
			}
		}

		public override DesignerVerbCollection Verbs {
			get {
				DesignerVerbCollection col = new DesignerVerbCollection();
				// A new collection is built on every read; the single verb moves the selection
				// from the placeholder to its model component.
				col.Add(new DesignerVerb("Select Model", new EventHandler(OnSelectModel)));
				return col;
			}
		}

		private void OnSelectModel(object sender, EventArgs e) {
			// Nothing happens when there is no model or no selection service.
			if (pholder.Model != null && selectionService != null) {
				selectionService.SetSelectedComponents(new IComponent[]{pholder.Model});
			}
		}

		protected override void OnContextMenu(int x, int y) {

			if (commandMenu != null) {
				if (commandMenu.Visible) {
					commandMenu.Hide();
				}
				// The menu opens ten pixels up and to the left of the click point; for example, a
				// click at (200, 150) shows it at (190, 140).
				commandMenu.Show(x-10, y-10, 255);
			} else {
				// With no floating menu, because Initialize failed before building it, the
				// standard designer context menu is used.
				base.OnContextMenu (x, y);
			}
		}
		
		
		private void commandMenu_ItemClick(object sender, EventArgs e) {

			// The model's designer is looked up before dispatch. It is null when there is no model
			// or when the designer is not a DockModelDesigner, and the model-related items then do
			// nothing.
			DockModelDesigner designer = pholder.Model != null ? designerHost.GetDesigner(pholder.Model) as DockModelDesigner : null;

			commandMenu.Hide();
			FloatingMenu.FloatingMenuItem item = sender as FloatingMenu.FloatingMenuItem;
				
			if (sender != null ) {
				// The placeholder is selected first so that the host's Delete command acts on it
				// rather than on whatever was selected before.
				if (item.Text == "Delete PlaceHolder") {

					IComponent [] array = new IComponent [1];
					array[0] = pholder;
					selectionService.SetSelectedComponents(array);
					mcOldDelete.Invoke();

				} else if (item.Text == "Properties") {
					if (uiService != null) {
						uiService.ShowToolWindow(StandardToolWindows.PropertyBrowser);
					}
				} else if (item.Text == "About PlusDock...") {
					Pelmero.Windows.Forms.Docking.About about = new About();
					about.ShowDialog();

				} else if (item.Text == "Copy") {
					mcOldCmdCopy.Invoke();
				} else if (item.Text == "Paste") {
					mcOldCmdPaste.Invoke();
				} else if (item.Text == "Add ToolWindow") {
					if (pholder.Model == null) {
						return;
					}
					if (designer != null) {
						designer.OnAddToolWindow(this, EventArgs.Empty);
					}
				} else if (item.Text == "Add DocumentWindow") {
					if (pholder.Model == null) {
						return;
					}
					if (designer != null) {
						designer.OnAddDocument(this, EventArgs.Empty);
					}
				} else if (item.Text == "Add PlaceHolder") {
					if (pholder.Model == null) {
						return;
					}
					if (designer != null) {
						designer.OnAddPlaceholder(this, EventArgs.Empty);
					}
				} else if (item.Text == "Clear Model") {
					if (pholder.Model == null) {
						return;
					}
					if (designer != null) {
						designer.OnClear(this, EventArgs.Empty);
					}
				} else if (item.Text == "Bring to Front") {
					mcOldBringFront.Invoke();
				} else if (item.Text == "Send to Back") {
					mcOldSendBack.Invoke();
				} else if (item.Text == "Align to Grid") {
					mcOldAlignGrid.Invoke();
				} else if (item.Text == "Lock Controls") {
					mcOldLockControls.Invoke();
				} else if (item.Text == "Restore Layout...") {
					if (designer != null) {
						designer.OnRestoreLayout(this, EventArgs.Empty);
					}
				} else if (item.Text == "Save Layout...") {
					if (designer != null) {
						designer.OnSaveLayout(this, EventArgs.Empty);
					}
				}
			}
		}

		#endregion --- Custom design behaviour code ---

		#region --- ParentControlDesigner Overrides ---

		/// <summary>
		/// These overrides turn off the generic drag box, lasso selection, child reordering on
		/// drop, drag rectangles and snap-line participation for the placeholder.
		/// </summary>
		protected override bool AllowGenericDragBox {
			get {
				return false;
			}
		}

		protected override bool AllowControlLasso {
			get {
				return false;
			}
		}

		protected override bool AllowSetChildIndexOnDrop {
			get {
				return false;
			}
		}

		protected override bool EnableDragRect {
			get {
				return false;
			}
		}

		public override bool ParticipatesWithSnapLines {
			get {
				return false;
			}
		}

		#endregion --- ParentControlDesigner Overrides ---
	}
}
