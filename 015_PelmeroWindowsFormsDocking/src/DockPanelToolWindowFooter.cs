/*
 * Draws a row of tab selectors and turns clicks and left-button drags into tab activation and
 * reordering. Tab bounds are computed lazily in OnPaint while layoutDirty is set, which adding a
 * tab, resizing and a drag move all do. Every activation route ends in
 * ActivateWindow(DockToolWindowSelector), which leaves exactly that selector active, records it in
 * activeSelector for dragging and raises SelectorActivated with the selector as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
    public class DockPanelToolWindowFooter : DockPanelFooter
    {
        private DockToolWindowSelectorCollection selectors;

        public DockPanelToolWindowFooter()
        {
            // The fields are declared below the constructor but set here; layoutDirty starts true
            // so the first paint computes tab bounds.
            this.layoutDirty = true;
            this.activeSelector = null;
            this.dragging = false;
            this.dragOldPoint = Point.Empty;

            BackColor = SystemColors.Info;

            // DefaultHeight is virtual, so a subclass override is used here even though the
            // subclass constructor has not run yet.
            Height = DefaultHeight;

            selectors = new DockToolWindowSelectorCollection(this);

            // UserPaint with DoubleBuffer draws everything in OnPaint off screen, and ResizeRedraw
            // repaints the whole strip on every size change.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        private bool layoutDirty;
        private DockToolWindowSelector activeSelector;
        private bool dragging;
        private Point dragOldPoint;

        public event EventHandler SelectorActivated;

        public DockToolWindowSelector AddWindow(string name, Image image)
        {
            DockToolWindowSelector select = new DockToolWindowSelector(name, image);
            selectors.Add(select);
            ActivateWindow(select);
            layoutDirty = true;
            Invalidate();

            return select;
        }

        /// <summary>
        /// sel must not be null. Every selector is cleared first so only sel stays active, and the
        /// event is raised even if sel was already active.
        /// </summary>
        public void ActivateWindow(DockToolWindowSelector sel)
        {
            foreach (DockToolWindowSelector select in selectors)
                select.Active = false;

            sel.Active = true;
            Invalidate();

            activeSelector = sel;

            if (SelectorActivated != null)
                SelectorActivated(sel, new EventArgs());
        }

        public void ActivateWindow(int index)
        {
            DockToolWindowSelector select = selectors[index];
            ActivateWindow(select);
        }

        public void ActivateWindow(string name)
        {
            foreach (DockToolWindowSelector select in selectors)
            {
                if (select.Name == name)
                {
                    ActivateWindow(select);
                    break;
                }
            }
        }

        // **************** drawing routines

        protected override void OnResize(EventArgs e)
        {
            layoutDirty = true;
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            bool lastActive;
            Rectangle space = Rectangle.Empty;

            base.OnPaint(e);

            if (layoutDirty)
                ComputeLayout(e.Graphics);

            // A 3-pixel band in the control color across the top, matching the y of 3 at which
            // ComputeLayout starts the tabs.
            e.Graphics.FillRectangle(new SolidBrush(SystemColors.Control), new Rectangle(0, 0, Width, 3));
            
            for (int i = 0; i < selectors.Count; i++)
            {
                // lastActive is false only when the next tab is the active one. Example: tabs 0,
                // 1, 2 with tab 1 active paint with false, true, true.
                if( i < selectors.Count - 1 && selectors[i+1].Active)
                    lastActive = false;
                else
                    lastActive = true;

                selectors[i].Paint(e.Graphics, lastActive);

                if (i == selectors.Count - 1)
                    space = selectors[i].Bounds;
            }

            if (!space.IsEmpty)
            {
                // Fills the gap right of the last tab with a sunken top edge. Example: Width 300
                // and a last tab at X 160, width 60 give Right 220, so the gap rectangle starts at
                // 220 and is 80 wide.
                int x = this.Width - space.Right;

                if (x > 0)
                {
                    space.X += space.Width;
                    space.Width = x;
                    ControlPaint.DrawBorder3D(e.Graphics, space, Border3DStyle.SunkenInner, Border3DSide.Top);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            DockToolWindowSelector selector = GetSelectorAtXY(e.X, e.Y);
            if (selector != null)
                ActivateWindow(selector);
            base.OnMouseDown(e);
            // A press anywhere starts a drag, even off the tabs; only a left-button move over a
            // tab reorders.
            dragging = true;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            base.OnMouseUp(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            DockToolWindowSelector selector = GetSelectorAtXY(e.X, e.Y);

            if (dragging && selector != null)
            {
                if (e.Button != MouseButtons.Left)
                    dragging = false;
                else
                {
                    // Moves the dragged, active tab into the hovered tab's slot. Example: tabs A,
                    // B, C, D with D active, hovering over B, give oldIndex 3, newIndex 1 and the
                    // order A, D, B, C.
                    int newIndex = selectors.IndexOf(selector);
                    int oldIndex = selectors.IndexOf(activeSelector);

                    if (newIndex != oldIndex)
                    {
                        if (newIndex < oldIndex)
                        {
                            selectors.RemoveAt(oldIndex);
                            selectors.Insert(newIndex, activeSelector);
                        }

                        else if (newIndex > oldIndex)
                        {
                            selectors.RemoveAt(oldIndex);
                            // Because the list shrinks by one after RemoveAt, the item is inserted
                            // at newIndex or appended. Example: with 4 tabs, moving index 1 to 3
                            // leaves 3 items, so 3 >= 3 and the tab is appended.
                            if (newIndex >= selectors.Count)
                                selectors.Add(activeSelector);
                            else
                                selectors.Insert(newIndex, activeSelector);
                        }

                        layoutDirty = true;
                        Invalidate();
                    }
                }
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Returns the first selector whose bounds contain the point, or null over the empty part
        /// of the strip or before the first layout.
        /// </summary>
        private DockToolWindowSelector GetSelectorAtXY(int x, int y)
        {
            foreach (DockToolWindowSelector sel in selectors)
                if (sel.Bounds.Contains(x, y))
                    return sel;

            return null;
        }
        private void ComputeLayout(Graphics g)
        {
            int sepWidth = 0;
            int stringWidth;
            int space = this.Width;

            // With no tabs there is nothing to lay out, and returning here also keeps the division
            // below from dividing by zero.
            if (selectors.Count == 0)
                return;

            // Each tab takes its measured text width, capped at an equal share of the width plus
            // 4. Example: Width 300 and three tabs give a cap of 104; text widths 60, 150, 90
            // become tabs at x 0, 60, 164 with widths 60, 104, 90.
            space /= selectors.Count;
            int maxWidth = space + 4;

            space = 0;

            foreach (DockToolWindowSelector sel in selectors)
            {
                stringWidth = ComputeStringWidth(sel, g);

                sepWidth = Math.Min(maxWidth, stringWidth);
                sel.Bounds = new Rectangle(space, 3, sepWidth, Height - 5);
                space += sepWidth;
            }
        }

        private int ComputeStringWidth(DockToolWindowSelector sel, Graphics g)
        {
            // The shared GenericTypographic format is cloned so adding NoClip does not change it
            // for other callers; the measured width is truncated to int and padded by 8 pixels.
            StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
            format.FormatFlags |= StringFormatFlags.NoClip;
            return (int)g.MeasureString(sel.Name, sel.Font, 999999, format).Width + 8;
        }

        protected virtual int DefaultHeight
        { get { return 25; } }

        public DockToolWindowSelectorCollection Selectors
        {
            get
            {
                return selectors;
            }
        }
    }
}
