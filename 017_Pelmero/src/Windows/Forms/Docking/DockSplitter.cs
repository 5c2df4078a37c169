/*
 * A splitter for the docking layout that sits between two sibling containers inside a
 * DockContainer and reports each move to the root DockModel. On mouse down it caches the parent's
 * tree node and its main and split containers, and turns the size limits of a lone DockPanel in
 * each into pixel bounds. While dragging it clamps the split position to those bounds and lets the
 * model adjust it; mouse up clears the caches. In snap mode it keeps a 5 pixel thickness and draws
 * a grip in its middle; a click released on the grip calls the snap panel's Snap instead of
 * finishing a drag. While IsFrozen holds, dragging, double-click and the resize cursor are all
 * suppressed.
 */
namespace Pelmero.Windows.Forms.Docking {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    
    using Pelmero.Drawing;

    [ToolboxItem(false)]
    public class DockSplitter : System.Windows.Forms.Splitter, IThemed {
        #region Constructors and overridden Methods
        /// <summary>
        /// Borders are drawn by OnPaint from Border3DStyle, so the native border is turned off.
        /// </summary>
        public DockSplitter() {
            BorderStyle = BorderStyle.None;
        }

        protected override void OnLocationChanged(System.EventArgs e) {
            base.OnLocationChanged (e);
            // In snap mode the grip is drawn relative to the bounds, so a move forces a repaint.
            if (IsSnap) Invalidate();
        }

        public virtual void Snap() {
            // Does nothing unless snap mode is on and a panel was given through SetSnapPanel; the
            // panel performs the snap itself.
            if (isSnap && snapPanel != null) snapPanel.Snap();
        }

        protected override void OnSplitterMoved(System.Windows.Forms.SplitterEventArgs sevent) {
            DockModel model = Model;
            // The cached node and containers were filled in OnMouseDown. The model may rewrite
            // SplitX and SplitY in args, and those values are copied back before the base class
            // applies them.
            DockSplitterActionEventArgs args = new DockSplitterActionEventArgs(sevent.X, sevent.Y, sevent.SplitX, sevent.SplitY, cachedNode, cachedMainContainer, cachedSplitContainer);
            if (model != null) model.OnDockSplitterMoved(args);
            sevent.SplitX = args.SplitX;
            sevent.SplitY = args.SplitY;
            base.OnSplitterMoved(sevent);
        }

        protected override void OnSplitterMoving(System.Windows.Forms.SplitterEventArgs sevent) {
            // A position past a limit is replaced by the last accepted one (oldx/oldy), so the
            // splitter stays put rather than sliding to the limit.
            if (maxForward > -1 || maxBackward > -1 && (Parent is DockContainer)) {
                bool maxExceeded = false;
                if (this.Orientation == Orientation.Horizontal) {
                    // Horizontal: the forward limit is an upper bound on SplitY. Example: parent
                    // height 400 and main panel MaxVerticalExtent 100 give maxForward 300, so
                    // SplitY 320 reverts to oldy.
                    if (maxForward > -1 && sevent.SplitY > maxForward) {
                        sevent.SplitY = oldy;
                        maxExceeded = true;
                    }
                    // The maxExceeded flag skips the backward check once the forward check has
                    // already reverted the value; the backward limit is a lower bound on SplitY.
                    if (maxBackward > -1 && !maxExceeded && sevent.SplitY < maxBackward) sevent.SplitY = oldy;
                }
                else {
                    // Vertical: the forward limit bounds the distance from the right edge, the
                    // parent width minus SplitX. Example: width 600 and maxForward 200 make SplitX
                    // 450 leave 150, which is too small, so SplitX reverts to oldx.
                    if (maxForward > -1 && ((Parent as DockContainer).Width - sevent.SplitX) < maxForward) {
                        sevent.SplitX = oldx;
                        maxExceeded = true;
                    }
                    if (maxBackward > -1 && !maxExceeded && sevent.SplitX < maxBackward) sevent.SplitX = oldx;
                }
            }

            // The model sees the already clamped position and may change it again.
            DockModel model = Model;
            DockSplitterActionEventArgs args = new DockSplitterActionEventArgs(sevent.X, sevent.Y, sevent.SplitX, sevent.SplitY, cachedNode, cachedMainContainer, cachedSplitContainer);
            if (model != null) model.OnDockSplitterMoving(args);
            sevent.SplitX = args.SplitX;
            sevent.SplitY = args.SplitY;
            // Stored after the model's change, so the next rejected move reverts to this accepted
            // position.
            oldx = sevent.SplitX;
            oldy = sevent.SplitY;

            base.OnSplitterMoving(sevent);
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
            // While snapping, the thickness across the splitter stays at 5 pixels whatever size a
            // layout asks for; position and length pass through unchanged.
            if (isSnap) {
                if (this.Orientation == Orientation.Vertical) {
                    if (width != 5) width = 5;
                }
                else {
                    if (height != 5) height = 5;
                }
            }

            base.SetBoundsCore (x, y, width, height, specified);
        }

        protected override void OnDoubleClick(System.EventArgs e) {
            // A frozen splitter swallows the double-click entirely, without raising the base
            // event.
            if (IsFrozen) return;
            // With double-click disabled in the model the event is still raised, but the layout is
            // left alone.
            if (Model != null && !Model.EnableSplitterDoubleClick) {
                base.OnDoubleClick (e);
                return;
            }

            if (Parent is DockContainer) {
                DockContainer dock = Parent as DockContainer;
                // Only a parent holding exactly three controls, whose first and third are
                // containers, is rearranged.
                if (dock.Controls.Count == 3) {
                    if (dock.Controls[0] is DockContainer && dock.Controls[2] is DockContainer) {
                        DockContainer firstCont = dock.Controls[0] as DockContainer;
                        DockContainer secondCont = dock.Controls[2] as DockContainer;

                        // A minimized tool window that is alone in either container is restored
                        // first, so the halving below gives it real room.
                        if (firstCont.Controls.Count == 1) {
                            if (firstCont.Controls[0] is DockPanelToolWindow) {
                                DockPanelToolWindow win = firstCont.Controls[0] as DockPanelToolWindow;
                                if (win.WindowStatus == WindowStatus.Minimized) {
                                    win.RestoreBody();
                                }
                            }
                        }
                        if (secondCont.Controls.Count == 1) {
                            if (secondCont.Controls[0] is DockPanelToolWindow) {
                                DockPanelToolWindow win = secondCont.Controls[0] as DockPanelToolWindow;
                                if (win.WindowStatus == WindowStatus.Minimized) {
                                    win.RestoreBody();
                                }
                            }
                        }

                        // Whichever container is docked to the top (or left) gets half the
                        // parent's height (or width); for example a parent height of 401 gives
                        // 200.
                        if (this.Orientation == Orientation.Horizontal) {
                            if (firstCont.Dock == DockStyle.Top) firstCont.Height = dock.Height / 2;
                            else secondCont.Height = dock.Height / 2;
                        }
                        else {
                            if (firstCont.Dock == DockStyle.Left) firstCont.Width = dock.Width / 2;
                            else secondCont.Width = dock.Width / 2;
                        }
                    }
                }
            }
            base.OnDoubleClick (e);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            if (IsFrozen) return;
            // A press on the grip only marks it pressed and repaints it sunken; no base drag
            // starts, and the snap happens on release in OnMouseUp.
            if (isSnap && snapRect.Contains(PointToClient(Control.MousePosition))) {
                isPressed = true;
                Refresh();
            }
            else {
                // Starting position, which OnSplitterMoving uses as the revert value until the
                // first accepted move.
                oldx = Location.X;
                oldy = Location.Y;
                
                bool main = false;
                bool split = false;
                // The limits are reset to -1, meaning no limit, on every press and rebuilt from
                // the current panels.
                maxBackward = -1;
                maxForward = -1;
                DockContainer parent = null;

                // parent is assigned only when the node cache is empty; if a node is already
                // cached it stays null, the limit loop is skipped and both limits stay -1.
                if (cachedNode == null) {
                    parent = Parent as DockContainer;
                    if (parent != null) cachedNode = parent.Node;
                }

                if (cachedNode != null && cachedMainContainer == null)
                    cachedMainContainer = cachedNode.Main.Container;
                if (cachedNode != null && cachedSplitContainer == null) 
                    cachedSplitContainer = cachedNode.Split.Container;

                if (parent != null) {
                    // Pass 0 reads the main container and pass 1 the split container; a limit
                    // applies only when that container holds exactly one DockPanel.
                    for (int i = 0; i < 2; i ++) {
                        DockPanel panel = null;
                        if (i == 0) {
                            if (cachedMainContainer != null && cachedMainContainer.Controls.Count == 1 && cachedMainContainer.Controls[0] is DockPanel)
                                panel = cachedMainContainer.Controls[0] as DockPanel;}
                        else if (cachedSplitContainer != null && cachedSplitContainer.Controls.Count == 1 && cachedSplitContainer.Controls[0] is DockPanel)
                            panel = cachedSplitContainer.Controls[0] as DockPanel;
                        
                        if (panel != null) {
                            if (this.Orientation == Orientation.Horizontal) {
                                // A fixed extent is checked before a percent; the main and split
                                // flags record that a limit is set, so the percent rule below
                                // cannot overwrite it.
                                if (panel.MaxVerticalExtent > -1 && parent.Height > panel.MaxVerticalExtent) {
                                    if (i == 0) {
                                        maxForward = parent.Height - panel.MaxVerticalExtent;
                                        main = true;
                                    }
                                    else {
                                        maxBackward = parent.Height - panel.MaxVerticalExtent;
                                        split = true;
                                    }
                                }
                                if (panel.MaxVerticalPercent > 0D && panel.MaxVerticalPercent < 100D) {
                                    // h is the share of the parent the percent leaves over.
                                    // Example: height 400 and MaxVerticalPercent 25 give h 300 and
                                    // a limit of 100, unless an extent limit was already set.
                                    int h = (int)((parent.Height * (100D - panel.MaxVerticalPercent)) / 100D);
                                    if (h > 0 && h < parent.Height) {
                                        if (i == 0) {
                                            if (!main) maxForward = parent.Height - h;
                                            main = true;
                                        }
                                        else {
                                            if (!split) maxBackward = parent.Height - h;
                                            split = true;
                                        }
                                    }
                                }
                            }
                            else {
                                // Vertical mirrors the horizontal case with the directions
                                // swapped: the main panel sets the backward limit and the split
                                // panel the forward one.
                                if (panel.MaxHorizontalExtent > -1 && parent.Width > panel.MaxHorizontalExtent) {
                                    if (i == 0) {
                                        maxBackward = parent.Width - panel.MaxHorizontalExtent;
                                        main = true;
                                    }
                                    else {
                                        maxForward = parent.Width - panel.MaxHorizontalExtent;
                                        split = true;
                                    }
                                }
                                if (panel.MaxHorizontalPercent > 0D && panel.MaxHorizontalPercent < 100D) {
                                    // Example: width 600 and MaxHorizontalPercent 20 give w 480
                                    // and a limit of 120.
                                    int w = (int)((parent.Width * (100D - panel.MaxHorizontalPercent)) / 100D);
                                    if (w > 0 && w < parent.Width) {
                                        if (i == 0) {
                                            if (!main) maxBackward = parent.Width - w;
                                            main = true;
                                        }
                                        else {
                                            if (!split) maxForward = parent.Width - w;
                                            split = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The base handler, which starts the drag, runs only for presses off the grip.
                base.OnMouseDown (e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            // The pressed state is cleared before the decision, so any later paint shows the grip
            // raised again.
            bool wasPressed = isPressed;
            isPressed = false;
            // Releasing over the grip after pressing on it snaps the panel instead of finishing a
            // drag, so the base handler is skipped.
            if (wasPressed && isSnap && snapRect.Contains(PointToClient(Control.MousePosition))) Snap();
            else {
                base.OnMouseUp (e);
                Refresh();
            }

            // The caches are dropped so the next press reads the tree as it is then.
            cachedNode = null;
            cachedMainContainer = null;
            cachedSplitContainer = null;
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Themed painting picks the brush for this orientation; otherwise the base splitter
            // paints the background.
            if (IsThemed) {
                if (this.Orientation == Orientation.Vertical) e.Graphics.FillRectangle(this.Theme.VerticalSplitterTheme.BackBrush.GetBrush(this.ClientRectangle), this.ClientRectangle);
                else e.Graphics.FillRectangle(this.Theme.HorizontalSplitterTheme.BackBrush.GetBrush(this.ClientRectangle), this.ClientRectangle);
            }
            else base.OnPaint (e);

            // Border style and flat color come from the theme's settings for this orientation when
            // themed, else from this splitter's properties.
            Border3DStyle style = this.IsThemed ? (this.Orientation == Orientation.Vertical ? this.Theme.VerticalSplitterTheme.Border3DStyle : this.Theme.HorizontalSplitterTheme.Border3DStyle) :this.Border3DStyle;
            Color fbColor = this.IsThemed ? (this.Orientation == Orientation.Vertical ? this.Theme.VerticalSplitterTheme.FlatBorderColor : this.Theme.HorizontalSplitterTheme.FlatBorderColor) : this.FlatBorderColor;


            // Adjust, the default style, means no border is drawn.
            if (style != Border3DStyle.Adjust) {
                Rectangle r = this.ClientRectangle;
                if (style == Border3DStyle.Flat) {
                    // Shrunk by one pixel so the right and bottom lines of the 1 pixel pen fall
                    // inside the client area.
                    r.Height -= 1;
                    r.Width -= 1;
                    using (Pen p = new Pen(fbColor, 1)) e.Graphics.DrawRectangle(p, r);
                }
                else ShapePaint.DrawBorder3D(e.Graphics, r, style);
            }

            if (isSnap) {

                // The grip is at most 30 pixels long, centered along the splitter and spanning its
                // thickness; a vertical splitter 200 high gives Y 85 and height 30. It is only
                // recomputed here, so mouse and cursor hit tests use the rectangle from the last
                // paint.
                if (this.Orientation == Orientation.Vertical) snapRect = new Rectangle(0, Height / 2 - Math.Min(Height, 30) / 2, Width, Math.Min(Height, 30));
                else snapRect = new Rectangle(Width / 2 - Math.Min(Width, 30) / 2, 0, Math.Min(Width, 30), Height);

                BrushEx bx;
                if (IsThemed) {
                    if (this.Orientation == Orientation.Vertical) bx = this.Theme.VerticalSplitterTheme.SnapBrush;
                    else bx = this.Theme.HorizontalSplitterTheme.SnapBrush;
                } else bx = new BrushEx(SystemColors.Control);
                e.Graphics.FillRectangle(bx.GetBrush(snapRect), snapRect);
                
                Border3DStyle border;
                // Sunken while pressed, raised otherwise.
                if (isPressed) border = Border3DStyle.SunkenInner;
                else border = Border3DStyle.RaisedOuter;
                ShapePaint.DrawBorder3D(e.Graphics, snapRect, border);


                bool vert = this.Orientation == Orientation.Vertical;
                using (Pen p = new Pen(SystemColors.ControlText), pw = new Pen(SystemColors.Window), pd = new Pen(SystemColors.ControlDark)) {
                    // x is the fixed offset of the dots across the splitter; pos moves along the
                    // grip.
                    int x = 1;
                    int max;
                    if (vert) max = snapRect.Height;
                    else max = snapRect.Width;

                    // One dot every 4 pixels while another fits; a 30 pixel grip gets dots at i =
                    // 1, 5, 9, 13, 17, 21 and 25, seven in all.
                    for (int i = 1; i + 4 < max; i += 4) {
                        int pos;
                        if (vert) pos = snapRect.Y + i;
                        else pos = snapRect.X + i;

                        if (vert) {
                            // Each dot is a small raised mark: text-colored top and left edges, a
                            // dark pixel under them, and window-colored lines one pixel down and
                            // right.
                            e.Graphics.DrawLine(pd, x, pos + 1, x + 1, pos + 1); 
                            e.Graphics.DrawLine(p, x, pos, x, pos + 1); 
                            e.Graphics.DrawLine(p, x, pos, x + 1, pos); 

                            e.Graphics.DrawLine(pw, x + 1, pos + 2, x + 2, pos + 2); 
                            e.Graphics.DrawLine(pw, x + 2, pos + 2, x + 2, pos + 1); 
                        }
                        else {
                            e.Graphics.DrawLine(pd, pos, x + 1, pos + 1, x + 1); 
                            e.Graphics.DrawLine(p, pos, x, pos, x + 1); 
                            e.Graphics.DrawLine(p, pos, x, pos + 1, x); 

                            e.Graphics.DrawLine(pw, pos + 1, x + 2, pos + 2, x + 2); 
                            e.Graphics.DrawLine(pw, pos + 2, x + 2, pos + 2, x + 1); 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null turns snap mode off, which also restores the old size and drops the panel; a
        /// non-null panel turns it on and is stored. Calling again while on keeps the size and just
        /// replaces the panel.
        /// </summary>
        internal void SetSnapPanel(DockPanel dp) {
            if (dp == null) {
                IsSnap = false;
            }
            else {
                IsSnap = true;
                this.snapPanel = dp;
            }
        }

        internal void OnSetCursor(ref Message m) {
            // Over the grip the arrow cursor marks it as a click target; elsewhere the splitter's
            // own resize cursor is shown.
            if (isSnap && snapRect.Contains(PointToClient(Control.MousePosition))) Cursor.Current = Cursors.Arrow;
            else Cursor.Current = this.Cursor;
        }

        #endregion

        #region Resizing management
        protected override void OnResize(EventArgs e) {
            base.OnResize (e);
            // Refresh paints at once, so the grip rectangle is recomputed for the new size.
            Refresh();
        }

        private void WmSetCursor(ref Message m) {
            // Handled here only when the message concerns this window and the hit-test code in the
            // low word of LParam is the client area; anything else goes to the default window
            // procedure.
            if (m.WParam == this.Handle && (unchecked((int)(long)m.LParam) & 0x0ffff) == (int)HitTest.Client) {
                OnSetCursor(ref m);
            } else {
                this.DefWndProc(ref m);
            }
        }

        
        #endregion

		#region Event handler and fields
        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                case (int)Msg.WM_SETCURSOR: 
                    // A frozen splitter marks the message handled without changing the cursor.
                    if (IsFrozen) {
                        m.Result = (IntPtr)1;
                        return;
                    }
                    WmSetCursor(ref m);
                    return;
            }
            base.WndProc (ref m);            
        }
        #endregion

        #region Public properties
        internal DockPanel SnapPanel {
            get {
                return snapPanel;
            }
        }
        /// <summary>
        /// Turning on saves MinExtra, MinSize and the current thickness, zeroes both minimums and
        /// forces a 5 pixel thickness; turning off restores all three and drops the snap panel.
        /// Setting the current value again does nothing.
        /// </summary>
        internal bool IsSnap {
            get {
                return isSnap;
            }
            set {
                if (isSnap != value) {
                    isSnap = value;
                    if (value) {
                        // The off branch runs only after an on, so the saved values are always set
                        // by the time they are restored.
                        minE = MinExtra;
                        minS = MinSize;

                        MinSize = 0;
                        MinExtra = 0;

                        if (this.Orientation == Orientation.Vertical) {
                            oldSize = Width;
                            // Set after isSnap is true, so SetBoundsCore also holds the thickness
                            // at 5 from here on.
                            if (Width != 5) Width = 5;
                        }
                        else {
                            oldSize = this.Height;
                            if (Height != 5) Height = 5;
                        }
                    } else {
                        MinExtra = minE;
                        MinSize = minS;
                        
                        snapPanel = null;
                        if (this.Orientation == Orientation.Vertical) this.Width = oldSize;
                        else this.Height = oldSize;
                    }

                    Refresh();
                }
            }
        }

        /// <summary>
        /// Never frozen at design time. Otherwise, in a parent of three controls, it is frozen when
        /// a horizontal splitter sits between two lone tool windows and either is minimized, or
        /// when the first control of either neighbouring container is a DockPanel whose CanResize
        /// is false.
        /// </summary>
        private bool IsFrozen {
            get {
                if (ControlManager.IsDesignTime(this)) return false;
                if (Parent is DockContainer) {
                    DockContainer dock = Parent as DockContainer;
                    if (dock.Controls.Count == 3) {
                        if (this.Orientation == Orientation.Horizontal && dock.Controls[0] is DockContainer && dock.Controls[2] is DockContainer) {
                            DockContainer firstCont = dock.Controls[0] as DockContainer;
                            DockContainer secondCont = dock.Controls[2] as DockContainer;

                            if (firstCont.Controls.Count == 1 && secondCont.Controls.Count == 1) {
                                if (firstCont.Controls[0] is DockPanelToolWindow && secondCont.Controls[0] is DockPanelToolWindow) {
                                    DockPanelToolWindow win = firstCont.Controls[0] as DockPanelToolWindow;
                                    DockPanelToolWindow win2 = secondCont.Controls[0] as DockPanelToolWindow;

                                    if (win.WindowStatus == WindowStatus.Minimized || win2.WindowStatus == WindowStatus.Minimized)
                                        return true;
                                }
                            }

                        }
                        if (dock.Controls[0] is DockContainer && dock.Controls[2] is DockContainer) {
                            DockContainer firstCont = dock.Controls[0] as DockContainer;
                            DockContainer secondCont = dock.Controls[2] as DockContainer;

                            DockPanel win = firstCont.Controls[0] as DockPanel;
                            DockPanel win2 = secondCont.Controls[0] as DockPanel;

                            if ((win != null && !win.CanResize) || (win2 != null && !win2.CanResize)) return true;
                        }
                    }
                }

                return false;
            }
        }
       
        /// <summary>
        /// Derived from Dock: Top and Bottom give Horizontal, every other value, Fill and None
        /// included, gives Vertical.
        /// </summary>
        public Orientation Orientation {
            get {
                if (this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
                    return Orientation.Horizontal;
                return Orientation.Vertical;
            }
        }

        public Border3DStyle Border3DStyle {
            get {
                return border3dStyle;
            }
            set {
                border3dStyle = value;
                this.Invalidate();
            }
        }

        [Editor(typeof(Pelmero.Windows.Forms.Design.PlusColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorConverter))]
        public Color FlatBorderColor {
            get {
                return flatBorderColor;
            }
            set {
                flatBorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The parent's root model, or null outside a DockContainer; it is computed, so the
        /// designer neither shows nor saves it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DockModel Model {
            get {
                if (Parent is DockContainer) return (Parent as DockContainer).RootModel;
                return null;
            }
        }

        public DockContainer ParentContainer {
            get {
                return Parent as DockContainer;
            }
        }
        #endregion

        #region Themes
        /// <summary>
        /// Both the local switch and a theme from the model are needed.
        /// </summary>
        public bool IsThemed {
            get {
                return ThemeEnabled && Theme != null;
            }
        }

        public bool ThemeEnabled {
            get {
                return themeEnabled;
            }
            set {
                // Repaints only when the value actually changes.
                if (themeEnabled != value) {
                    themeEnabled = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Null unless the parent's model exists and is itself themed, so IsThemed also depends on
        /// the model.
        /// </summary>
        public Pelmero.Windows.Forms.Docking.Theme.DockTheme Theme {
            get {
                if (Parent is DockContainer) {
                    DockModel m = (Parent as DockContainer).RootModel;
                    if (m != null && m.IsThemed) return m.Theme;
                }
                return null;
            }
        }
        #endregion

        /// <summary>
        /// True from a press on the grip until the next mouse up.
        /// </summary>
        bool isPressed  = false;
        private bool themeEnabled = true;
        /// <summary>
        /// Thickness before snap mode, put back when snap mode ends.
        /// </summary>
        int oldSize     = -1;
        /// <summary>
        /// minE and minS hold MinExtra and MinSize while snap mode has them zeroed.
        /// </summary>
        int minE;
        int minS;
        bool isSnap     = false;
        /// <summary>
        /// Filled in OnMouseDown, passed to the model in every move event, cleared in OnMouseUp.
        /// </summary>
        DockContainer cachedMainContainer;
        DockContainer cachedSplitContainer;
        DockModelTreeNode cachedNode;
        /// <summary>
        /// Last accepted split position, the revert value for a move past a limit.
        /// </summary>
        int oldx;
        int oldy;
        /// <summary>
        /// The drag limits from OnMouseDown; -1 means no limit in that direction.
        /// </summary>
        int maxForward = -1;
        int maxBackward = -1;
        DockPanel snapPanel;
        System.Windows.Forms.Border3DStyle border3dStyle = Border3DStyle.Adjust;
        System.Drawing.Color flatBorderColor = System.Drawing.SystemColors.ControlDark;
        /// <summary>
        /// Empty until the first paint in snap mode, so no click or cursor test can hit the grip
        /// before then.
        /// </summary>
        Rectangle snapRect = Rectangle.Empty;
    }
}
