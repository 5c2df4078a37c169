/*
 * Designer for a document body control. It locks the body in place and paints a hatched selection
 * frame with a small selector image in the top-left corner. It also replaces the default context
 * menu with a floating menu of page, model and layout commands. Initialize gathers services, saves
 * the host's standard menu commands so menu items can invoke them later, and builds the menu;
 * painting, hit-testing and the menu handlers all rely on fields set there. Hovering over the
 * 11-by-11 corner runs a two-stage timer that shows and later clears a tooltip, and clicking the
 * corner selects the model instead of the body.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms.Docking.Design
{
    /// <summary>
    /// Provides a designer for the <see cref="DockPanelDocumentBody"/> control.
    /// </summary>
    internal sealed class DockPanelDocumentBodyDesigner : ParentControlDesigner
    {
		/// <summary>
		/// Built on the first read of ActionLists and returned unchanged afterwards.
		/// </summary>
		DesignerActionListCollection actionLists = null;

        DockPanelDocumentBody body;
        ISelectionService selectionService;
        UIToolTip toolTip;
        Bitmap selector;
        /// <summary>
        /// One timer serves both tooltip stages. At most one of timer1_Tick or timer1_TickClose is
        /// attached at a time, and timerSet or timerSetToClose records which one, so every cancel
        /// path detaches exactly that handler.
        /// </summary>
        Timer timer1;
        /// <summary>
        /// Corner hit area in body client coordinates. It stays empty until the body is painted
        /// while it is the primary selection, so corner tests never match before then; afterwards
        /// it keeps its last painted value.
        /// </summary>
        Rectangle selectRect = Rectangle.Empty;
        FloatingMenu commandMenu;
        IUIService uiService;
        IMenuCommandService menuService;
        /// <summary>
        /// Standard host commands captured in Initialize. The floating-menu handler invokes them
        /// for the matching captions.
        /// </summary>
        MenuCommand mcOldAlignGrid;
        MenuCommand mcOldBringFront;
        MenuCommand mcOldCmdCopy;
        MenuCommand mcOldCmdCut;
        MenuCommand mcOldCmdPaste;
        MenuCommand mcOldDelete;
        MenuCommand mcOldLockControls;
        MenuCommand mcOldSendBack;
        IDesignerHost designerHost;
        bool timerSet = false;
        bool timerSetToClose = false;
        /// <summary>
        /// True while the body is the primary selection. It is used to repaint once selection moves
        /// away, so the frame is erased.
        /// </summary>
        bool meselected = false;

        public DockPanelDocumentBodyDesigner()
        {}

        /// <summary>
        /// Initializes the designer with the specified component.
        /// </summary>
        /// <param name="component">The <see cref="IComponent"/> to associate with the designer.</param>
        public override void Initialize(IComponent component)
        {
            // The Control property checked below is only available after base initialization has
            // run.
            base.Initialize(component);

            // The type check is skipped for inherited components, and only runs otherwise.
            if (!Inherited)
                if (!(Control is DockPanelDocumentBody))
                    throw new ArgumentException(SR.GetString("invalidControl"), "component");

            body = Control as DockPanelDocumentBody;

            // initialize some services
            toolTip = new UIToolTip(body.FindForm(), TooltipType.FixedWindow);
			// Used later to find the designers of the parent document and the model when a menu
			// item is clicked.
			designerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;

            // setup
            selector = new Bitmap(GetType().Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.selector.bmp"));
            // The timer starts disabled; SetToolTipTimer arms it when the pointer first rests on
            // the corner.
            timer1 = new Timer();
            timer1.Enabled = false;
            
            // selectionservice
            selectionService = (ISelectionService) GetService(typeof(ISelectionService));
            // Subscribed here and unsubscribed in Dispose.
            if (selectionService != null)
                selectionService.SelectionChanged += new EventHandler(selectionService_SelectionChanged);

            // setup command menu
            try
            {
                // If this block throws one of the caught exceptions, commandMenu stays null
                // because it is assigned last. OnContextMenu then falls back to the base context
                // menu.
                uiService = (IUIService) GetService(typeof(IUIService));
                
                menuService = (IMenuCommandService) GetService(typeof(IMenuCommandService));
                // The host's existing handlers are stored rather than replaced, so invoking them
                // runs the standard designer behavior.
                mcOldCmdCopy = menuService.FindCommand(StandardCommands.Copy);
                mcOldCmdPaste = menuService.FindCommand(StandardCommands.Paste);
                mcOldCmdCut = menuService.FindCommand(StandardCommands.Cut);
                mcOldBringFront = menuService.FindCommand(StandardCommands.BringToFront);
                mcOldSendBack = menuService.FindCommand(StandardCommands.SendToBack);
                mcOldAlignGrid = menuService.FindCommand(StandardCommands.AlignToGrid);
                mcOldLockControls = menuService.FindCommand(StandardCommands.LockControls);
                mcOldDelete = menuService.FindCommand(StandardCommands.Delete);
            
                FloatingMenu.FloatingMenuGroupCollection fmgc = new FloatingMenu.FloatingMenuGroupCollection();
                
                FloatingMenu.FloatingMenuItemCollection fmic1 = new FloatingMenu.FloatingMenuItemCollection();
                fmic1.Add(new FloatingMenu.FloatingMenuItem("Add Page", null, null));
                // commandMenu_ShowStart addresses this item as Groups[0].Items[1]. The Window
                // group must therefore be added first, with this item second.
                fmic1.Add(new FloatingMenu.FloatingMenuItem("Remove Current Page", null, null));
                fmic1.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                fmic1.Add(new FloatingMenu.FloatingMenuItem("Clear Content", null, null));
                fmic1.Add(new FloatingMenu.FloatingMenuItem("Delete Window", null, null));
                fmic1.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                fmic1.Add(new FloatingMenu.FloatingMenuItem("Paste", null, null));
                fmic1.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                fmic1.Add(new FloatingMenu.FloatingMenuItem("Properties", null, null));
                fmic1.Add(new FloatingMenu.FloatingMenuItem("About PlusDock...", null, null));
                // commandMenu_ItemClick matches on these literal captions, so changing a caption
                // here requires the same change there.
                FloatingMenu.FloatingMenuGroup fmg1 = new FloatingMenu.FloatingMenuGroup("Window", fmic1);
                
                FloatingMenu.FloatingMenuItemCollection fmic2 = new FloatingMenu.FloatingMenuItemCollection();
                fmic2.Add(new FloatingMenu.FloatingMenuItem("Add ToolWindow", null, null));
                fmic2.Add(new FloatingMenu.FloatingMenuItem("Add DocumentWindow", null, null));
                fmic2.Add(new FloatingMenu.FloatingMenuItem("Add PlaceHolder", null, null));
                fmic2.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                fmic2.Add(new FloatingMenu.FloatingMenuItem("Save Layout...", null, null));
                fmic2.Add(new FloatingMenu.FloatingMenuItem("Restore Layout...", null, null));
                fmic2.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                fmic2.Add(new FloatingMenu.FloatingMenuItem("Clear Model", null, null));
                fmic2.Add(new FloatingMenu.FloatingMenuItem("Delete DockModel", null, null));
                FloatingMenu.FloatingMenuGroup fmg2 = new FloatingMenu.FloatingMenuGroup("DockModel", fmic2);
                
                FloatingMenu.FloatingMenuItemCollection fmic3 = new FloatingMenu.FloatingMenuItemCollection();
                fmic3.Add(new FloatingMenu.FloatingMenuItem("Bring to Front", null, null));
                fmic3.Add(new FloatingMenu.FloatingMenuItem("Send to Back", null, null));
                fmic3.Add(new FloatingMenu.FloatingMenuItem("Align to Grid", null, null));
                fmic3.Add(new FloatingMenu.FloatingMenuItem("Lock Controls", null, null));
                FloatingMenu.FloatingMenuGroup fmg3 = new FloatingMenu.FloatingMenuGroup("Layout", fmic3);
                fmg3.Collapsed = true;

                fmgc.Add(fmg1);
                fmgc.Add(fmg2);
                fmgc.Add(fmg3);

                // ItemClick dispatches the clicked command; ShowStart updates the Remove Current
                // Page state just before the menu appears.
                commandMenu = new FloatingMenu("Page Action Menu", fmgc);
                commandMenu.ItemClick += new EventHandler(commandMenu_ItemClick);
                commandMenu.ShowStart += new EventHandler(commandMenu_ShowStart);
            }
            catch (InvalidOperationException) {}
            catch (ArithmeticException) {}
            catch (OutOfMemoryException) {}
        }

        /// <summary>
        /// Releases the unmanaged resources used by designer and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Indicates if it is called from the Dispose procedure.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching stops the selection service from calling into this designer after
                // disposal.
                selectionService.SelectionChanged -= new EventHandler(selectionService_SelectionChanged);
                timer1.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Paints the adornments associated with the control.
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            base.OnPaintAdornments(pe);

            // Only the primary selection gets the frame and selector, and this is the only place
            // selectRect is set.
            if (selectionService.PrimarySelection == body)
            {
                // For a client rectangle of (0, 0, 300, 200), selectRect becomes (0, 0, 11, 11):
                // the top-left corner where the selector image is drawn.
                selectRect = body.ClientRectangle;
                selectRect.Width = 11;
                selectRect.Height = 11;

                using (HatchBrush b = new HatchBrush(HatchStyle.Percent50, SystemColors.ControlText, Color.Transparent))
                using (Pen p = new Pen(b, 4))
                {
                    // With Inset alignment the 4-pixel pen draws inside r. Adding one pixel to the
                    // width and height moves the frame out to the right and bottom client edges.
                    p.Alignment = PenAlignment.Inset;
                    Rectangle r = body.ClientRectangle;
                    r.Width+=1;
                    r.Height+=1;

                    pe.Graphics.DrawRectangle(p, r);
                }

                // The selector is drawn after the frame so it sits on top of it.
                pe.Graphics.DrawImageUnscaled(selector, selectRect);
            }
        }

        /// <summary>
        /// Gets a value indicating whether selection handles are drawn around a parent control or component.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                // Locked removes the move and resize handles for the body.
                return SelectionRules.Locked;
            }
        }

        /// <summary>
        /// Called when the mouse hovers over the control.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected override bool GetHitTest(Point point)
        {
            // The incoming point is converted with PointToClient before it is tested against
            // selectRect.
            Point screenPoint = point;
            
            if (selectionService != null && selectionService.PrimarySelection == body)
            {
                // The timer is armed only when neither stage is pending and no tip is showing, so
                // repeated hover calls cannot attach the Tick handler twice.
                if (!toolTip.Visible && !timerSet && !timerSetToClose && selectRect.Contains(body.PointToClient(screenPoint)))
                    SetToolTipTimer();

                // Leaving the corner while the tip is visible clears it and cancels whichever
                // stage is pending.
                if (toolTip.Visible && !selectRect.Contains(body.PointToClient(screenPoint)))
                {
                    toolTip.SetToolTip("");
                    if (timerSetToClose) {timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_TickClose); timerSetToClose = false;}
                    if (timerSet) {timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_Tick); timerSet = false;}
                }
            }

            // The tooltip work does not affect the result; the base designer still decides the hit
            // test.
            return base.GetHitTest(point);
        }

        private void SetToolTipTimer()
        {
            // The tip appears 800 ms after the pointer settles on the corner.
            timer1.Interval = 800;
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Enabled = true;
            timerSet = true;
            timer1.Start();
        }

        /// <summary>
        /// First stage: it detaches itself and clears timerSet, so a later hover can re-arm the
        /// timer. If the mouse is still on the corner, it shows the tip and re-arms the same timer
        /// with the close handler. Otherwise nothing is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
			timer1.Stop();
			timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Enabled = false;
            // MousePosition is in screen coordinates, so it is converted to client coordinates
            // before the corner test.
            Point screenPoint = Control.MousePosition;
            timerSet = false;

            if (selectRect.Contains(body.PointToClient(screenPoint)))
            {
                toolTip.SetToolTip("Click to Select Model");
                timer1.Interval = 800;
                timer1.Tick += new EventHandler(timer1_TickClose);
                timer1.Enabled = true;
                timer1.Start();
                timerSetToClose = true;
            }
        }

        /// <summary>
        /// Second stage: it ticks every 800 ms while the tip is shown and keeps running until the
        /// body loses primary selection or the pointer leaves the corner. At that point it clears
        /// the tip and detaches.
        /// </summary>
        private void timer1_TickClose(object sender, EventArgs e)
        {
            Point screenPoint = Control.MousePosition;

            if (selectionService.PrimarySelection != body || !selectRect.Contains(body.PointToClient(screenPoint)))
            {
                toolTip.SetToolTip("");
                if (timerSetToClose) {timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_TickClose); timerSetToClose = false;}
                if (timerSet) {timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_Tick); timerSet = false;}
            }
        }

        /// <summary>
        /// Filters window messages.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // A left click on the body closes an open floating menu.
            if (m.Msg == NativeMethods.WM_LBUTTONDOWN && commandMenu != null && commandMenu.Visible)
                commandMenu.Hide();

            // On left button down and up, a click in the selector corner
            // selects the model, and returning early keeps the base designer from selecting the
            // body instead.
            if (m.Msg == NativeMethods.WM_LBUTTONDOWN || m.Msg == NativeMethods.WM_LBUTTONUP)
            {
                // selectRect keeps its last painted value, so this corner test does not require
                // the body to be selected at the moment of the click.
                Point screenPoint = Control.MousePosition;
                if (selectRect.Contains(body.PointToClient(screenPoint)))
                {
                    toolTip.SetToolTip("");
                    if (timerSetToClose) {timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_TickClose); timerSetToClose = false;}
                    if (timerSet) {timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_Tick); timerSet = false;}
                    // Without a selection service the click falls through to the base designer.
                    if (selectionService != null)
                    {
                        selectionService.SetSelectedComponents(new System.ComponentModel.IComponent[] {body.ParentDocument.Model});
                        return;
                    }
                }
            }
            
            base.WndProc (ref m);
        }

        /// <summary>
        /// Keeps the menu, the active window, the tooltip and the painted frame in step with the
        /// designer selection.
        /// </summary>
        private void selectionService_SelectionChanged(object sender, EventArgs e)
        {
            // Any selection change closes an open floating menu.
            if (commandMenu != null && commandMenu.Visible)
                commandMenu.Hide();

            if (selectionService.PrimarySelection == Component)
            {
                meselected = true;
                // Selecting the body makes its parent document the model's active window. This is
                // skipped when the document is already active or has no model.
                if (body.ParentDocument != null && !body.ParentDocument.Active && body.ParentDocument.Model != null)
                    body.ParentDocument.Model.Manager.SetActiveWindow(body.ParentDocument);
            }
            else
            {
                // Repainting when selection leaves the body erases the frame drawn by
                // OnPaintAdornments.
                if (meselected)
                    Control.Refresh();
                meselected = false;
            }
                
            // A tip left over from the corner hover is cleared once the body is no longer the
            // primary selection.
            if (selectionService.PrimarySelection != body && toolTip.Visible)
            {
                toolTip.SetToolTip("");
                if (timerSetToClose) { timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_TickClose); timerSetToClose = false; }
                if (timerSet) { timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_Tick); timerSet = false; }
            }

            // Repainting while selected draws the frame and sets selectRect through
            // OnPaintAdornments.
            if (meselected)
                Control.Refresh();
        }

        /// <summary>
        /// Called when the context menu should be displayed for the control.
        /// </summary>
        /// <param name="x">The x coordinate of the context menu.</param>
        /// <param name="y">The y coordinate of the context menu.</param>
        protected override void OnContextMenu(int x, int y)
        {
            // Any pending tooltip stage is cancelled before the menu opens.
            toolTip.SetToolTip("");
            if (timerSetToClose) {timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_TickClose); timerSetToClose = false;}
            if (timerSet) {timer1.Stop(); timer1.Enabled = false; timer1.Tick -= new EventHandler(timer1_Tick); timerSet = false;}

            if (commandMenu != null)
            {
                if (commandMenu.Visible)
                    commandMenu.Hide();
                // The menu opens 10 pixels up and to the left of the requested point.
                commandMenu.Show(x - 10, y - 10, 255);
            }
            else
                base.OnContextMenu(x, y);
        }

        /// <summary>
        /// Matches the clicked item by its caption; most branches return after their action.
        /// </summary>
        private void commandMenu_ItemClick(object sender, EventArgs e)
        {
            // Both designers are looked up before any branch runs. Either may be null when the
            // host has no designer of that type for the object.
            DockPanelDocumentDesigner designer = designerHost.GetDesigner(body.ParentDocument) as DockPanelDocumentDesigner;
            DockModelDesigner designer2 = designerHost.GetDesigner(body.Model) as DockModelDesigner;
            
            commandMenu.Hide();
            FloatingMenu.FloatingMenuItem item = sender as FloatingMenu.FloatingMenuItem;
            if (sender != null)
            {
                if (item.Text == "Add Page")
                {
                    if (body.ParentDocument == null)
                        return;

                    if (designer != null) designer.OnAddPage(this, System.EventArgs.Empty);
                    return;
                }
                if (item.Text == "Remove Current Page")
                {
                    if (body.ParentDocument == null)
                        return;

                    if (designer != null) designer.OnRemovePage(this, System.EventArgs.Empty);
                    return;
                }
                if (item.Text == "Delete Window")
                {
                    // Selecting the parent document first makes the host's Delete command act on
                    // the document, not on the body.
                    selectionService.SetSelectedComponents(new Component[] {body.ParentDocument});
                    mcOldDelete.Invoke();
                    return;
                }
                if (item.Text == "Clear Content")
                {
                    // Pages are cleared only after the user answers Yes to the confirmation.
                    if (MessageBox.Show(SR.GetString("areYouSurePages"), "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        designer.OnClearPages(this, System.EventArgs.Empty);
                    return;
                }
                if (item.Text == "Properties")
                {
                    if (uiService != null) uiService.ShowToolWindow(StandardToolWindows.PropertyBrowser);
                    return;
                }
                if (item.Text == "About PlusDock...")
                {
                    About f = new About(); f.ShowDialog();
                    return;
                }
                if (item.Text == "Copy")
                    mcOldCmdCopy.Invoke();
                if (item.Text == "Paste")
                    mcOldCmdPaste.Invoke();
                if (item.Text == "Add ToolWindow")
                {
                    // Model-level commands do nothing when the body has no model.
                    if (body.Model == null)
                        return;

                    if (designer2 != null) designer2.OnAddToolWindow(this, System.EventArgs.Empty);
                    return;
                }
                if (item.Text == "Add DocumentWindow")
                {
                    if (body.Model == null)
                        return;

                    if (designer2 != null) designer2.OnAddDocument(this, System.EventArgs.Empty);
                    return;
                }
                if (item.Text == "Add PlaceHolder")
                {
                    if (body.Model == null)
                        return;

                    if (designer2 != null) designer2.OnAddPlaceholder(this, System.EventArgs.Empty);
                    return;
                }
                if (item.Text == "Clear Model")
                {
                    if (body.Model == null)
                        return;

                    if (designer2 != null) designer2.OnClear(this, System.EventArgs.Empty);
                    return;
                }
                if (item.Text == "Bring to Front")
                {
                    mcOldBringFront.Invoke();
                    return;
                }
                if (item.Text == "Send to Back")
                {
                    mcOldSendBack.Invoke();
                    return;
                }
                if (item.Text == "Align to Grid")
                {
                    mcOldAlignGrid.Invoke();
                    return;
                }
                if (item.Text == "Lock Controls")
                {
                    mcOldLockControls.Invoke();
                    return;
                }
                // Layout save and restore are passed to the model designer.
                if (item.Text == "Restore Layout...")
                {
                    designer2.OnRestoreLayout(this, System.EventArgs.Empty);
                    return;
                }
                if (item.Text == "Save Layout...")
                {
                    designer2.OnSaveLayout(this, System.EventArgs.Empty);
                    return;
                }
            }
         }

        /// <summary>
        /// Runs before the menu is shown. It disables Remove Current Page when the document has no
        /// pages or no selected page, and enables it in every other case, including when there is
        /// no parent document.
        /// </summary>
        private void commandMenu_ShowStart(object sender, EventArgs e)
        {
            // disable or enable the remove page command
            if (body.ParentDocument != null)
                if (body.ParentDocument.Pages.Count == 0 || body.ParentDocument.SelectedIndex == -1)
                {
                    commandMenu.Groups[0].Items[1].Enabled = false;
                    return;
                }
            commandMenu.Groups[0].Items[1].Enabled = true;
        }

        /// <summary>
        /// These overrides turn off the generic drag box, lasso selection, child reordering on
        /// drop, the drag rectangle and snap lines for the body.
        /// </summary>
        protected override bool AllowGenericDragBox { get { return false; } }
        protected override bool AllowControlLasso { get { return false; } }
        protected override bool AllowSetChildIndexOnDrop { get { return false; } }
        protected override bool EnableDragRect { get { return false; } }
        public override bool ParticipatesWithSnapLines { get { return false; } }

		/// <summary>
		/// Gets or sets the collection of smart tag action for the control.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			// The collection is created on the first read and reused on every later read.
			get 
			{
				// Create the collection action lists
				if(this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					// The single action list supplies the header, footer and selection entries for
					// this body.
					this.actionLists.Add(new DockPanelDocumentBodyActionList(this.Component));
				}
				return this.actionLists;
			}
		}
    }
}
