/*
 * Designs a tool window body: the body is locked in place and drawn with a hatched selection
 * border and an 11 by 11 selector square in its top-left corner, and clicking that square selects
 * the whole dock model. Hovering over the square arms an 800 ms timer that shows a hint, and a
 * second timer pass hides it once the mouse leaves or the selection changes. Right-clicking opens
 * a floating menu whose items forward to the parent window's designer, the model's designer or
 * host standard commands that Initialize saves beforehand.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;using System.ComponentModel.Design;using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms.Design;

using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// Summary description for DockPanelToolWindowBodyDesigner.
	/// </summary>
	internal sealed class DockPanelToolWindowBodyDesigner: ParentControlDesigner
	{
        /// <summary>
        /// Created on the first read of ActionLists and reused after.
        /// </summary>
        private DesignerActionListCollection actionLists;
        private DockPanelToolWindowBody body;
        private ISelectionService selectionService;
        private UIToolTip toolTip;
        /// <summary>
        /// The selector square in body client coordinates; it stays empty, and so contains no
        /// point, until the body is painted while it is the primary selection.
        /// </summary>
        Rectangle selectRect = Rectangle.Empty;
        Bitmap selector;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// At most one is true at a time: timerSet while timer1_Tick is attached to timer1,
        /// timerSetToClose while timer1_TickClose is.
        /// </summary>
        private bool timerSet,timerSetToClose;
        /// <summary>
        /// True while this body is the primary selection, so the next selection change knows to
        /// repaint and erase the adornments.
        /// </summary>
        private bool meselected;
        /// <summary>
        /// Stays null when building it in Initialize threw one of the caught exceptions;
        /// OnContextMenu then falls back to the base menu.
        /// </summary>
        private FloatingMenu commandMenu;
        private IUIService uiService;
        private IMenuCommandService menuService;
        /// <summary>
        /// The host's standard commands, captured in Initialize so menu items can run the host's
        /// own behaviour.
        /// </summary>
        private MenuCommand mcOldAlignGrid;
        private MenuCommand mcOldBringFront;
        private MenuCommand mcOldCmdCopy;
        private MenuCommand mcOldCmdCut;
        private MenuCommand mcOldCmdPaste;
        private MenuCommand mcOldDelete;
        private MenuCommand mcOldLockControls;
        private MenuCommand mcOldSendBack;
        private IDesignerHost designerHost;


        public DockPanelToolWindowBodyDesigner()
            : base()
		{
        }

        #region Overrides
        /// <summary>
		/// Initializes the component designer. This method can be overridden by deriving
		/// classes to provide custom behavior. When the  method completes, the
		///  property will be set to the instance of the
		/// object. 
		/// </summary>
        /// 
        public override void Initialize(IComponent component)
        {
			base.Initialize(component);
			// Inherited bodies skip the type check; any other control type is rejected.
			if (!Inherited && !(Control is DockPanelToolWindowBody))
				throw new ArgumentException(SR.GetString("invalidControl"), "component");

            body = Control as DockPanelToolWindowBody;

            // The tooltip and timer live as long as the designer and are shared by every hover
            // pass.
            toolTip = new UIToolTip(body.FindForm(), (int)RightToolTipFlags.Center);
            timer1 = new System.Windows.Forms.Timer();
            designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

            // Loads the embedded selector image drawn in the top-left corner of a selected body.
            selector = new Bitmap(GetType().Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.selector.bmp"));
            selectionService = (ISelectionService)GetService(typeof(ISelectionService));
            // Selection changes drive menu hiding, window activation and hint cleanup in
            // selectionService_SelectionChanged; Dispose removes the handler.
            if (selectionService != null)
                selectionService.SelectionChanged += new EventHandler(selectionService_SelectionChanged);               

            // Any of the three caught exception types aborts the menu setup and leaves commandMenu
            // null.
            try
            {
                uiService = (IUIService)GetService(typeof(IUIService));

                menuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
                // Each standard command is looked up before the floating menu is built; menu items
                // later invoke these saved commands.
                mcOldCmdCopy = menuService.FindCommand(StandardCommands.Copy);
                mcOldCmdPaste = menuService.FindCommand(StandardCommands.Paste);
                mcOldCmdCut = menuService.FindCommand(StandardCommands.Cut);
                mcOldBringFront = menuService.FindCommand(StandardCommands.BringToFront);
                mcOldSendBack = menuService.FindCommand(StandardCommands.SendToBack);
                mcOldAlignGrid = menuService.FindCommand(StandardCommands.AlignToGrid);
                mcOldLockControls = menuService.FindCommand(StandardCommands.LockControls);
                mcOldDelete = menuService.FindCommand(StandardCommands.Delete);

                
                // Three groups are built: window actions, model actions and a layout group that
                // starts collapsed. Item text is the key commandMenu_ItemClick dispatches on, and
                // Remove Current Page at group 0, item 1 is the entry commandMenu_ShowStart
                // toggles, so renaming or reordering items needs matching changes there.
                FloatingMenu.FloatingMenuGroupCollection groups = new FloatingMenu.FloatingMenuGroupCollection();
                
                FloatingMenu.FloatingMenuItemCollection groupWindowItems = new FloatingMenu.FloatingMenuItemCollection();
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("Add Page", null, null));
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("Remove Current Page", null, null));
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("Clear Content", null, null));
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("Delete Window", null, null));
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("Paste", null, null));
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("Properties", null, null));
                groupWindowItems.Add(new FloatingMenu.FloatingMenuItem("About PlusDock...", null, null));

                FloatingMenu.FloatingMenuGroup groupWindow = new FloatingMenu.FloatingMenuGroup("Window", groupWindowItems);


                FloatingMenu.FloatingMenuItemCollection groupDockModelItems = new FloatingMenu.FloatingMenuItemCollection();
                groupDockModelItems.Add(new FloatingMenu.FloatingMenuItem("Add ToolWindow", null, null));
                groupDockModelItems.Add(new FloatingMenu.FloatingMenuItem("Add DocumentWindow", null, null));
                groupDockModelItems.Add(new FloatingMenu.FloatingMenuItem("Add PlaceHolder", null, null));
                groupDockModelItems.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                groupDockModelItems.Add(new FloatingMenu.FloatingMenuItem("Save Layout...", null, null));
                groupDockModelItems.Add(new FloatingMenu.FloatingMenuItem("Restore Layout...", null, null));
                groupDockModelItems.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
                groupDockModelItems.Add(new FloatingMenu.FloatingMenuItem("Clear Model", null, null));
                groupDockModelItems.Add(new FloatingMenu.FloatingMenuItem("Delete DockModel", null, null));

                FloatingMenu.FloatingMenuGroup groupDockModel = new FloatingMenu.FloatingMenuGroup("DockModel", groupDockModelItems);


                FloatingMenu.FloatingMenuItemCollection groupLayoutItems = new FloatingMenu.FloatingMenuItemCollection();
                groupLayoutItems.Add(new FloatingMenu.FloatingMenuItem("Bring to Front", null, null));
                groupLayoutItems.Add(new FloatingMenu.FloatingMenuItem("Send to Back", null, null));
                groupLayoutItems.Add(new FloatingMenu.FloatingMenuItem("Align to Grid", null, null));
                groupLayoutItems.Add(new FloatingMenu.FloatingMenuItem("Lock Controls", null, null));

                FloatingMenu.FloatingMenuGroup groupLayout = new FloatingMenu.FloatingMenuGroup("Layout", groupLayoutItems);
                groupLayout.Collapsed = true;

                groups.Add(groupWindow);
                groups.Add(groupDockModel);
                groups.Add(groupLayout);

                commandMenu = new FloatingMenu("Page Action Menu", groups);
                commandMenu.ItemClick +=new EventHandler(commandMenu_ItemClick);
                commandMenu.ShowStart += new EventHandler(commandMenu_ShowStart);
            }
            catch(InvalidOperationException)
            {
            }
            catch (ArithmeticException)
            {
            }
            catch (OutOfMemoryException)
            {
            }
        }

        /// <summary>
		/// Disposes the resources associated with this designer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only on explicit disposal: unhooks the selection handler, stops and disposes the
			// shared timer, and hides the floating menu and destroys its handle.
			if (disposing)
            {
                selectionService.SelectionChanged -= new EventHandler(selectionService_SelectionChanged);
                
                if (timer1 != null)
                {
                    timer1.Stop();
                    timer1.Enabled = false;
                    timer1.Dispose();
                }

                if (commandMenu != null)
                {
                    commandMenu.Hide();
                    commandMenu.DestroyHandle();
                }
            }
			base.Dispose(disposing);
        }

        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            base.OnPaintAdornments (pe);
            if (selectionService.PrimarySelection == body)
            {
                // The selector square takes the client rectangle's origin with an 11 by 11 size;
                // it is recomputed on each such paint and read by the hit-test, timer and click
                // code.
                selectRect = body.ClientRectangle;
                selectRect.Width = 11;
                selectRect.Height = 11;
                // The 50 percent hatch alternates control-text and transparent pixels, so the body
                // stays visible beneath the border.
                using (HatchBrush hb = new HatchBrush(HatchStyle.Percent50, SystemColors.ControlText, Color.Transparent))
                using (Pen mo = new Pen(hb, 4.0f))
                {
                    mo.Alignment = PenAlignment.Inset;
                    Rectangle rect = body.ClientRectangle;
                    rect.Width += 1;
                    rect.Height += 1;
                    pe.Graphics.DrawRectangle(mo, rect);
                }
                // Drawn after the border so the selector sits on top of it.
                pe.Graphics.DrawImageUnscaled(selector, selectRect);
            }
        }

        public override SelectionRules SelectionRules 
        { 
            // The body cannot be moved or resized on the design surface.
            get { return SelectionRules.Locked; }
        }

        /// <summary>
        /// The point arrives in screen coordinates and is converted to body coordinates before it
        /// is tested against the selector square.
        /// </summary>
        protected override bool GetHitTest(Point point)
        {
            Point mouseLoc;
            mouseLoc = point;

            // A new hover pass starts only when no timer handler is attached, so a pass is never
            // armed twice.
            if (selectionService != null && !timerSet && !timerSetToClose)
            {
                if (selectionService.PrimarySelection == body)
                {
                    if (!toolTip.Visible)
                    {
                        // Mouse over the selector square with no hint shown: arm the 800 ms delay.
                        if (selectRect.Contains(body.PointToClient(mouseLoc)))
                        {
                            SetToolTipTimer();
                        }
                    }
                    if (toolTip.Visible)
                    {
                        // Mouse has left the square while the hint is visible: clear it.
                        if (!selectRect.Contains(body.PointToClient(mouseLoc)))
                        {
                            toolTip.SetToolTip("");
                            if (timerSetToClose)
                            {
                                timer1.Stop();
                                timer1.Enabled = false;
                                timer1.Tick -= new EventHandler(timer1_TickClose);
                                timerSetToClose = false;
                            }
                            if (timerSet)
                            {
                                timer1.Stop();
                                timer1.Enabled = false;
                                timer1.Tick -= new EventHandler(timer1_Tick);
                                timerSet = false;
                            }
                        }
                    }
                }
            }
            // The base result decides whether the body itself takes the mouse message.
            return base.GetHitTest(point);
        }

        private void SetToolTipTimer()
        {
            // One-shot use of the shared timer: 800 ms with timer1_Tick attached, which detaches
            // itself on its first tick.
            this.timer1.Interval = 800;
            this.timer1.Tick += new EventHandler(timer1_Tick);
            this.timer1.Enabled = true;
            this.timerSet = true;
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        { 
            // Stops and detaches first so this handler runs once per arming.
            this.timer1.Stop();
            this.timer1.Tick -= new EventHandler(timer1_Tick);
            this.timer1.Enabled = false;

            Point mouseLoc = Control.MousePosition;
            this.timerSet = false;
            // The hint shows only if the mouse is still on the square after the delay; otherwise
            // the pass ends here with both flags false, ready for the next hover.
            if ( selectRect.Contains(body.PointToClient(mouseLoc)))
            {
                toolTip.SetToolTip("Click to Select Model");

                // Re-arms the same timer with timer1_TickClose, which then checks every 800 ms
                // until it hides the hint.
                this.timer1.Interval = 800;
                this.timer1.Tick += new EventHandler(timer1_TickClose);
                this.timer1.Enabled = true;
                this.timer1.Start();
                this.timerSetToClose = true;
            }
        }
        private void timer1_TickClose(object sender, EventArgs e)
        {
            Point mouseLoc = Control.MousePosition;
            // The hint stays while the body is still the primary selection and the mouse is over
            // the square; either change clears it and detaches whichever handler is on the timer.
            if (selectionService.PrimarySelection != body || !selectRect.Contains(body.PointToClient(mouseLoc)))
            {
                    toolTip.SetToolTip("");
                    if (timerSetToClose)
                    {
                        timer1.Stop();
                        timer1.Enabled = false;
                        timer1.Tick -= new EventHandler(timer1_TickClose);
                        timerSetToClose = false;
                    }
                    if (timerSet)
                    {
                        timer1.Stop();
                        timer1.Enabled = false;
                        timer1.Tick -= new EventHandler(timer1_Tick);
                        timerSet = false;
                    }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Any left press on the body first closes an open floating menu.
            if(m.Msg == (int)Msg.WM_LBUTTONDOWN)        
            {
                if(commandMenu.Visible)
                    commandMenu.Hide();
            }

            if(m.Msg == (int)Msg.WM_LBUTTONDOWN || m.Msg == (int)Msg.WM_LBUTTONUP )
            {
                Point mouseLoc;
                mouseLoc = Control.MousePosition;
                // A press or release inside the selector square ends any hover pass and selects
                // the body's model; returning early skips the designer's default handling of that
                // click.
                if ( selectRect.Contains(body.PointToClient(mouseLoc)))
                {
                    toolTip.SetToolTip("");
                    if (timerSetToClose)
                    {
                        timer1.Stop();
                        timer1.Enabled = false;
                        timer1.Tick -= new EventHandler(timer1_TickClose);
                        timerSetToClose = false;
                    }
                    if (timerSet)
                    {
                        timer1.Stop();
                        timer1.Enabled = false;
                        timer1.Tick -= new EventHandler(timer1_Tick);
                        timerSet = false;
                    }
                    // Without a selection service the click falls through to the base handler.
                    if (selectionService != null)
                    {
                        selectionService.SetSelectedComponents(new IComponent[] { body.ParentWindow.Model });
                        return;
                    }
                }
            }

			base.WndProc(ref m);

        }

        /// <summary>
		/// Displays a context menu for the parent component of this designer. 
		/// When called, the shell will display a content menu for the component with which this designer is associated.
		/// </summary>
		protected override void OnContextMenu(int x, int y)
		{
            // Any pending hint or timer is cancelled before the menu opens.
            toolTip.SetToolTip("");
            if (timerSetToClose)
            {
                timer1.Stop();
                timer1.Enabled = false;
                timer1.Tick -= new EventHandler(timer1_TickClose);
                timerSetToClose = false;
            }
            if (timerSet)
            {
                timer1.Stop();
                timer1.Enabled = false;
                timer1.Tick -= new EventHandler(timer1_Tick);
                timerSet = false;
            }

            if(commandMenu != null)
            {
                if(commandMenu.Visible)
                    commandMenu.Hide();

                // The menu opens offset 10 pixels up and left of the click point.
                commandMenu.Show(x-10, y-10, 255);
            }
            else
                base.OnContextMenu(x, y);
        }
        #endregion

        #region Events
        private void selectionService_SelectionChanged(object sender, EventArgs e)
        {
            if(commandMenu.Visible)
                commandMenu.Hide();

            // When this body becomes the primary selection, its parent window is made the active
            // window through the model's manager if it was not already, and the header is
            // invalidated so it repaints.
            if ((selectionService != null) && (selectionService.PrimarySelection == this.Component))
            {
                this.meselected = true;
                //bring dockmodel to the front
                if( body.ParentWindow != null && !body.ParentWindow.Active && body.ParentWindow.Model != null )
                {
                    body.ParentWindow.Model.Manager.SetActiveWindow(body.ParentWindow);
                    body.ParentWindow.Header.Invalidate();
                }
            }
            else
            {
                // Repaints once on losing the selection so the border and selector drawn in
                // OnPaintAdornments disappear.
                if(this.meselected)
                    this.Control.Refresh();

                this.meselected = false;
            }

            // Losing the primary selection also ends any visible hint and its timer.
            if (selectionService.PrimarySelection != body)
            {
                if( toolTip.Visible )
                {
                    toolTip.SetToolTip("");
                    if (timerSetToClose)
                    {
                        timer1.Stop();
                        timer1.Enabled = false;
                        timer1.Tick -= new EventHandler(timer1_TickClose);
                        timerSetToClose = false;
                    }
                    if (timerSet)
                    {
                        timer1.Stop();
                        timer1.Enabled = false;
                        timer1.Tick -= new EventHandler(timer1_Tick);
                        timerSet = false;
                    }
                }
            }

            // A selected body repaints so its adornments are drawn.
            if(this.meselected)
                this.Control.Refresh();            

        }

        private void commandMenu_ItemClick(object sender, EventArgs e)
        {
            commandMenu.Hide();

            // Either designer may be null; the add, remove and clear-model branches skip their
            // call when it is.
            DockPanelToolWindowDesigner	dockwindowDesigner = designerHost.GetDesigner(body.ParentWindow) as DockPanelToolWindowDesigner;
            DockModelDesigner			dockmodelDesigner = designerHost.GetDesigner(body.Model) as DockModelDesigner;

            if (sender != null)
            {
                FloatingMenu.FloatingMenuItem menuHeader = sender as FloatingMenu.FloatingMenuItem;
                // Dispatch is by item text, so these strings must match the labels given in
                // Initialize; most branches return after running one action.
                if (menuHeader.Text == "Add Page")
                {
                    if (body.ParentWindow == null)
                        return;

                    if (dockwindowDesigner != null)
                        dockwindowDesigner.OnAddPage(this, EventArgs.Empty);

                    return;
                }
                if (menuHeader.Text == "Remove Current Page")
                {
                    if (body.ParentWindow == null)
                        return;

                    if (dockwindowDesigner != null)
                        dockwindowDesigner.OnRemovePage(this, EventArgs.Empty);

                    return;
                }
                if (menuHeader.Text == "Delete Window")
                {
                    // Selects the parent window, then runs the host's saved Delete command, which
                    // acts on the current selection.
                    selectionService.SetSelectedComponents(new Component[] { body.ParentWindow });
                    mcOldDelete.Invoke();
                    return;
                }
                if (menuHeader.Text == "Clear Content")
                {
                    // Pages are cleared only after the user answers Yes.
                    if (MessageBox.Show( SR.GetString("areYouSurePages"),
                                        "Confirm",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question ) == DialogResult.Yes)
                        dockwindowDesigner.OnClearPages(this, EventArgs.Empty );

                    return;
                }
                if (menuHeader.Text == "Properties")
                {
                    // Opens the host's property browser, which shows the current selection.
                    if (uiService != null)
                        uiService.ShowToolWindow(StandardToolWindows.PropertyBrowser);

                    return;
                }
                if (menuHeader.Text == "About PlusDock...")
                {
                    About ab = new About();
                    ab.ShowDialog();
                    return;
                }
                if (menuHeader.Text == "Copy")
                {
                    mcOldCmdCopy.Invoke();
                }
                if (menuHeader.Text == "Paste")
                {
                    mcOldCmdPaste.Invoke();
                }
                if (menuHeader.Text == "Add ToolWindow")
                {
                    if (body.Model == null )
                        return;

                    if (dockmodelDesigner != null)
                        dockmodelDesigner.OnAddToolWindow(this, EventArgs.Empty);

                    return;
                }
                if (menuHeader.Text == "Add DocumentWindow")
                {
                    if (body.Model == null )
                        return;

                    if (dockmodelDesigner != null)
                        dockmodelDesigner.OnAddDocument(this, EventArgs.Empty);

                    return;
                }
                if (menuHeader.Text == "Add PlaceHolder")
                {
                    if (body.Model == null )
                        return;

                    if (dockmodelDesigner != null)
                        dockmodelDesigner.OnAddPlaceholder(this, EventArgs.Empty);

                    return;
                }
                if (menuHeader.Text == "Clear Model")
                {
                    if (body.Model == null )
                        return;

                    if (dockmodelDesigner != null)
                        dockmodelDesigner.OnClear(this, EventArgs.Empty);

                    return;
                }
                // Layout items forward to the host's saved standard commands.
                if (menuHeader.Text == "Bring to Front")
                {
                    mcOldBringFront.Invoke();
                    return;
                }
                if (menuHeader.Text == "Send to Back")
                {
                    mcOldSendBack.Invoke();
                    return;
                }
                if (menuHeader.Text == "Align to Grid")
                {
                    mcOldAlignGrid.Invoke();
                    return;
                }
                if (menuHeader.Text == "Lock Controls")
                {
                    mcOldLockControls.Invoke();
                    return;
                }
                // Saving and restoring the layout are handled by the model's designer.
                if (menuHeader.Text == "Restore Layout...")
                {
                    dockmodelDesigner.OnRestoreLayout(this, EventArgs.Empty );
                    return;
                }
                if (menuHeader.Text == "Save Layout...")
                {
                    dockmodelDesigner.OnSaveLayout(this, EventArgs.Empty );
                    return;
                }
            }
        }

        private void commandMenu_ShowStart(object sender, EventArgs e)
        {
            // Remove Current Page is disabled when the parent window has no pages or no selected
            // page, and enabled otherwise, including when the body has no parent window.
            if (body.ParentWindow != null)
            {
                if (body.ParentWindow.Pages.Count == 0 || body.ParentWindow.SelectedIndex == -1)
                {
                    commandMenu.Groups[0].Items[1].Enabled = false;
                    return;
                }
            }
            commandMenu.Groups[0].Items[1].Enabled = true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Drag boxes, lasso selection, drop reordering, drag rectangles and snap lines are all
        /// turned off for the body.
        /// </summary>
        protected override bool AllowGenericDragBox 
        {
            get { return false; }
        }

        protected override bool AllowControlLasso 
        {
            get { return false; }
        }

        protected override bool AllowSetChildIndexOnDrop 
        {
            get { return false; }
        }

        protected override bool EnableDragRect 
        {
            get { return false; }
        }
        
        public override bool ParticipatesWithSnapLines 
        {
            get { return false; }
        }

        /// <summary>
        /// Lazily creates a single smart-tag action list for this body and returns the same
        /// collection on later calls.
        /// </summary>
        public override DesignerActionListCollection ActionLists {
			get {
				if (actionLists == null) {
					actionLists = new DesignerActionListCollection();
                    actionLists.Add(new DockPanelToolWindowBodyActionList(Component));
				}
				return actionLists;
			}
        }
        #endregion
    }
}
