/*
 * Builds and maintains the WinForms control tree that displays a binary docking model, and moves
 * tool windows between docked, floating and auto-hidden states. Prepare and PrepareSpecial walk
 * DockModelTreeNode nodes recursively: a leaf places its content panel, and an inner node gets two
 * DockContainer children split by a DockSplitter whose sizes come from stored ContainerSize values
 * or a tool window's remembered Memory size. RecreateLayout fits the root container between the
 * four auto-hide strips. Replace and Swap exchange panels in place and keep node Content in step
 * with the controls. The floating helpers share PopupStore and FloatingForms with the rest of the
 * class to record where a window came from and to return it later.
 */
using Pelmero.Collections;
using Pelmero.Drawing.Imaging;
using Pelmero.Windows.Forms.Docking.Design;
using Pelmero.Windows.Forms.Docking.Theme;
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
namespace Pelmero.Windows.Forms.Docking
{
    /// <summary>
    /// Represents a class that manages docking operations in Windows applications.
    /// </summary>
    public partial class DockModel : System.Windows.Forms.Panel, ISupportInitialize, Pelmero.Drawing.IBrushNotify
    {
        #region public or internal methods
        /// <summary>
        /// Recursively turns one tree node into controls inside parent. A node with Content becomes
        /// a leaf; otherwise each non-null child gets its own new DockContainer. After the children
        /// are built, a two-child node sets pnlMain's extent along the split axis, and pnlSplit
        /// receives the rest.
        /// </summary>
        void Prepare(DockModelTreeNode node, Panel parent)
        {
            DockSplitter spl = null;
            Panel pnlMain = null;
            Panel pnlSplit = null;
            Panel dp = null;

            DockPanelToolWindow m = null;
            DockPanelToolWindow s = null;
            // Leaf case: the content is treated as a DockPanel and fills its parent container.
            if (node.Content != null)
            {
                dp = node.Content as DockPanel;
                dp.Dock = DockStyle.Fill;
                parent.Controls.Add(dp);
                // The MDI document panel must have its MDI client readjusted whenever it is
                // re-parented in MDI windows mode.
                if (dp == mdiDocument && mdiStyle == DockDocumentMdiStyle.MdiWindows)
                {
                    mdi.AdjustMdiClient();
                }

                // The cast yields null when parent is not a DockContainer, so the node then
                // records no container.
                node.Container = parent as DockContainer;
                // A stored size wins over whatever size the parent was given by its caller, for
                // example the half-size default below.
                if (!node.ContainerSize.IsEmpty)
                {
                    parent.Size = node.ContainerSize;
                }
            }
            else
            {
                // Inner node: it records the parent as its container, and its children get fresh
                // containers that are linked back to them.
                node.Container = parent as DockContainer;

                if (node.Main != null)
                {
                    // Each child container starts at half the parent in both directions; the final
                    // extent is set after recursion.
                    pnlMain = new DockContainer();
                    pnlMain.Height = parent.Height / 2;
                    pnlMain.Width = parent.Width / 2;
                    node.Main.Container = pnlMain as DockContainer;
                }

                if (node.Split != null)
                {
                    pnlSplit = new DockContainer();
                    pnlSplit.Height = parent.Height / 2;
                    pnlSplit.Width = parent.Width / 2;
                    node.Split.Container = pnlSplit as DockContainer;
                }

                // Only when both children exist is a splitter needed; a single child simply fills
                // the parent.
                if (node.Split != null && node.Main != null)
                {
                    spl = new DockSplitter();
                    // Horizontal split stacks main above split (Dock Top); vertical places main to
                    // the left (Dock Left).
                    if (node.SplitType == DockContainerSplit.Horizontal)
                    {
                        pnlMain.Dock = DockStyle.Top;
                    }
                    else
                    {
                        pnlMain.Dock = DockStyle.Left;
                    }

                    pnlMain.Height = parent.Height / 2;
                    pnlMain.Width = parent.Width / 2;

                    pnlSplit.Height = parent.Height / 2;
                    pnlSplit.Width = parent.Width / 2;

                    // The splitter docks to the same edge as pnlMain so that dragging it resizes
                    // pnlMain, while pnlSplit fills the remaining space.
                    spl.Dock = pnlMain.Dock;
                    pnlSplit.Dock = DockStyle.Fill;

                    // When themed, the splitter thickness comes from the theme entry that matches
                    // the orientation the splitter reports after its Dock was set.
                    if (spl.Orientation == Orientation.Vertical && spl.IsThemed)
                    {
                        spl.Width = spl.Theme.VerticalSplitterTheme.Thickness;
                    }
                    else if (spl.Orientation == Orientation.Horizontal && spl.IsThemed)
                    {
                        spl.Height = spl.Theme.HorizontalSplitterTheme.Thickness;
                    }

                    // Add order matters: WinForms docks in reverse z-order, so adding the Fill
                    // panel first lets it take only what pnlMain and the splitter leave over.
                    parent.Controls.Add(pnlSplit);
                    parent.Controls.Add(spl);
                    parent.Controls.Add(pnlMain);
                }
                else
                {
                    // With one child only, that child's container fills the whole parent.
                    if (node.Main != null)
                    {
                        pnlMain.Dock = DockStyle.Fill;
                        parent.Controls.Add(pnlMain);
                    }
                    if (node.Split != null)
                    {
                        pnlSplit.Dock = DockStyle.Fill;
                        parent.Controls.Add(pnlSplit);
                    }
                }

                // Children are built before sizes are restored, because the restore step below
                // reads the controls the recursion placed in each container.
                if (node.Split != null)
                {
                    Prepare(node.Split, pnlSplit);
                }
                if (node.Main != null)
                {
                    Prepare(node.Main, pnlMain);
                }
                // Size restore needs both containers; pnlMain's extent is chosen and pnlSplit,
                // being Fill, takes the remainder.
                if (pnlMain != null && pnlSplit != null)
                {
                    // After recursion a leaf container holds its content at index 0. A container
                    // of a nested split holds a DockContainer there, so m or s becomes null for
                    // it.
                    if (pnlMain.Controls.Count > 0)
                    {
                        m = pnlMain.Controls[0] as DockPanelToolWindow;
                    }
                    else
                    {
                        m = null;
                    }
                    if (pnlSplit.Controls.Count > 0)
                    {
                        s = pnlSplit.Controls[0] as DockPanelToolWindow;
                    }
                    else
                    {
                        s = null;
                    }

                    // Horizontal split: heights are adjusted. The vertical branch below mirrors
                    // this with widths.
                    if (node.SplitType == DockContainerSplit.Horizontal)
                    {
                        // Without both stored sizes, the main window's remembered height is used,
                        // else the split window's remembered height is subtracted from the parent,
                        // else half. Example: parent height 600, m null, s.Memory height 200 gives
                        // pnlMain 400. Remembered values of 0 or at least the parent height are
                        // ignored.
                        if (node.Main.ContainerSize.IsEmpty || node.Split.ContainerSize.IsEmpty)
                        {
                            if (m != null && m.Memory != null && m.Memory.Size.Height > 0 && m.Memory.Size.Height < parent.Height)
                            {
                                pnlMain.Height = m.Memory.Size.Height;
                            }
                            else if (s != null && s.Memory != null && s.Memory.Size.Height > 0 && s.Memory.Size.Height < parent.Height)
                            {
                                pnlMain.Height = parent.Height - s.Memory.Size.Height;
                            }
                            else
                            {
                                pnlMain.Height = parent.Height / 2;
                            }
                        }
                        else
                        {
                            // Both children carry stored sizes here, so main keeps its width and
                            // takes its stored height.
                            if (!node.Main.ContainerSize.IsEmpty)
                            {
                                pnlMain.Size = new Size(pnlMain.Size.Width, node.Main.ContainerSize.Height);
                            }
                            else
                            {
                                if (m != null && m.Memory != null && m.Memory.Size.Height > 0 && m.Memory.Size.Height < parent.Height)
                                {
                                    pnlMain.Height = m.Memory.Size.Height;
                                }
                                else if (s != null && s.Memory != null && s.Memory.Size.Height > 0 && s.Memory.Size.Height < parent.Height)
                                {
                                    pnlMain.Height = parent.Height - s.Memory.Size.Height;
                                }
                                else
                                {
                                    pnlMain.Height = parent.Height / 2;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Vertical split: the same choice as above, applied to widths.
                        if (node.Main.ContainerSize.IsEmpty || node.Split.ContainerSize.IsEmpty)
                        {
                            if (m != null && m.Memory != null && m.Memory.Size.Width > 0 && m.Memory.Size.Width < parent.Width)
                            {
                                pnlMain.Width = m.Memory.Size.Width;
                            }
                            else if (s != null && s.Memory != null && s.Memory.Size.Width > 0 && s.Memory.Size.Width < parent.Width)
                            {
                                pnlMain.Width = parent.Width - s.Memory.Size.Width;
                            }
                            else
                            {
                                pnlMain.Width = parent.Width / 2;
                            }
                        }
                        else
                        {
                            if (!node.Main.ContainerSize.IsEmpty)
                            {
                                pnlMain.Size = new Size(node.Main.ContainerSize.Width, pnlMain.Size.Height);
                            }
                            else
                            {
                                if (m != null && m.Memory != null && m.Memory.Size.Width > 0 && m.Memory.Size.Width < parent.Width)
                                {
                                    pnlMain.Width = m.Memory.Size.Width;
                                }
                                else if (s != null && s.Memory != null && s.Memory.Size.Width > 0 && s.Memory.Size.Width < parent.Width)
                                {
                                    pnlMain.Width = parent.Width - s.Memory.Size.Width;
                                }
                                else
                                {
                                    pnlMain.Width = parent.Width / 2;
                                }
                            }
                        }
                    }
                }
            }

            // Runs at the end of every recursive call, so the MDI client and snaps are refreshed
            // after each level is built.
            if (mdiStyle == DockDocumentMdiStyle.MdiWindows && mdi != null)
            {
                mdi.AdjustMdiClient();
            }
            FixSnaps();
        }

        /// <summary>
        /// Variant of Prepare for the node it is called with: child containers get their stored
        /// ContainerSize up front, when one exists. Nested levels are still built by plain Prepare,
        /// and only the main window's memory is consulted, and only when it was recorded for the
        /// same split orientation.
        /// </summary>
        void PrepareSpecial(DockModelTreeNode node, Panel parent)
        {
            DockSplitter spl = null;
            Panel pnlMain = null;
            Panel pnlSplit = null;
            Panel dp = null;

            DockPanelToolWindow m = null;

            // Null when parent is not a DockContainer; the node then records no container.
            DockContainer dc = parent as DockContainer;

            if (node.Content != null)
            {
                dp = node.Content as DockPanel;
                dp.Dock = DockStyle.Fill;
                parent.Controls.Add(dp);
                if (dp == mdiDocument && mdiStyle == DockDocumentMdiStyle.MdiWindows)
                {
                    mdi.AdjustMdiClient();
                }

                node.Container = dc;
                if (!node.ContainerSize.IsEmpty)
                {
                    parent.Size = node.ContainerSize;
                }
            }
            else
            {
                node.Container = dc;

                if (node.Main != null)
                {
                    pnlMain = new DockContainer();
                    // Stored size first, otherwise half of the parent in both directions.
                    if (!node.Main.ContainerSize.IsEmpty)
                    {
                        pnlMain.Size = node.Main.ContainerSize;
                    }
                    else
                    {
                        pnlMain.Size = new Size(parent.Width / 2, parent.Height / 2);
                    }
                    node.Main.Container = pnlMain as DockContainer;
                }

                if (node.Split != null)
                {
                    pnlSplit = new DockContainer();
                    if (!node.Split.ContainerSize.IsEmpty)
                    {
                        pnlSplit.Size = node.Split.ContainerSize;
                    }
                    else
                    {
                        pnlSplit.Size = new Size(parent.Width / 2, parent.Height / 2);
                    }
                    node.Split.Container = pnlSplit as DockContainer;
                }

                if (node.Split != null && node.Main != null)
                {
                    spl = new DockSplitter();
                    if (node.SplitType == DockContainerSplit.Horizontal)
                    {
                        pnlMain.Dock = DockStyle.Top;
                    }
                    else
                    {
                        pnlMain.Dock = DockStyle.Left;
                    }

                    spl.Dock = pnlMain.Dock;
                    pnlSplit.Dock = DockStyle.Fill;

                    if (spl.Orientation == Orientation.Vertical && spl.IsThemed)
                    {
                        spl.Width = spl.Theme.VerticalSplitterTheme.Thickness;
                    }
                    else if (spl.Orientation == Orientation.Horizontal && spl.IsThemed)
                    {
                        spl.Height = spl.Theme.HorizontalSplitterTheme.Thickness;
                    }

                    // The Fill container and splitter are added in one suspended layout pass;
                    // pnlMain is added only after that pass has been resumed.
                    parent.SuspendLayout();
                    parent.Controls.Add(pnlSplit);
                    parent.Controls.Add(spl);
                    parent.ResumeLayout();

                    // Sizes are reassigned after the parent's layout ran, so pnlMain enters with
                    // the stored or half size rather than one disturbed by that pass.
                    if (!node.Main.ContainerSize.IsEmpty)
                    {
                        pnlMain.Size = node.Main.ContainerSize;
                    }
                    else
                    {
                        pnlMain.Size = new Size(parent.Width / 2, parent.Height / 2);
                    }

                    if (!node.Split.ContainerSize.IsEmpty)
                    {
                        pnlSplit.Size = node.Split.ContainerSize;
                    }
                    else
                    {
                        pnlSplit.Size = new Size(parent.Width / 2, parent.Height / 2);
                    }

                    // Added last so that, in reverse z-order docking, it is docked before the
                    // splitter and the Fill container.
                    parent.Controls.Add(pnlMain);
                }
                else
                {
                    if (node.Main != null)
                    {
                        pnlMain.Dock = DockStyle.Fill;
                        parent.Controls.Add(pnlMain);
                    }
                    if (node.Split != null)
                    {
                        pnlSplit.Dock = DockStyle.Fill;
                        parent.Controls.Add(pnlSplit);
                    }
                }

                // Children are built with the regular Prepare, not with this variant.
                if (node.Split != null)
                {
                    Prepare(node.Split, pnlSplit);
                }
                if (node.Main != null)
                {
                    Prepare(node.Main, pnlMain);
                }
                if (pnlMain != null && pnlSplit != null)
                {
                    // Only the main side's tool window is inspected; there is no fallback to the
                    // split side's memory here.
                    m = pnlMain.Controls.Count > 0 ? pnlMain.Controls[0] as DockPanelToolWindow : null;

                    if (node.SplitType == DockContainerSplit.Horizontal)
                    {
                        if (node.Main.ContainerSize.IsEmpty || node.Split.ContainerSize.IsEmpty)
                        {
                            // Remembered height counts only if it was taken while the split was
                            // horizontal and is strictly between 0 and the parent height;
                            // otherwise main gets half.
                            if (m != null && m.Memory != null && m.Memory.SplitWasHorizontal && m.Memory.Size.Height > 0 && m.Memory.Size.Height < parent.Height)
                            {
                                pnlMain.Height = m.Memory.Size.Height;
                            }
                            else
                            {
                                pnlMain.Height = parent.Height / 2;
                            }
                        }
                        else
                        {
                            if (!node.Main.ContainerSize.IsEmpty)
                            {
                                pnlMain.Size = new Size(pnlMain.Size.Width, node.Main.ContainerSize.Height);
                            }
                            else
                            {
                                if (m != null && m.Memory != null && m.Memory.SplitWasHorizontal && m.Memory.Size.Height > 0 && m.Memory.Size.Height < parent.Height)
                                {
                                    pnlMain.Height = m.Memory.Size.Height;
                                }
                                else
                                {
                                    pnlMain.Height = parent.Height / 2;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Vertical case: the remembered width must come from a vertical split and
                        // lie strictly between 0 and the parent width.
                        if (node.Main.ContainerSize.IsEmpty || node.Split.ContainerSize.IsEmpty)
                        {
                            if (m != null && m.Memory != null && m.Memory.SplitWasVertical && m.Memory.Size.Width > 0 && m.Memory.Size.Width < parent.Width)
                            {
                                pnlMain.Width = m.Memory.Size.Width;
                            }
                            else
                            {
                                pnlMain.Width = parent.Width / 2;
                            }
                        }
                        else
                        {
                            if (!node.Main.ContainerSize.IsEmpty)
                            {
                                pnlMain.Size = new Size(node.Main.ContainerSize.Width, pnlMain.Size.Height);
                            }
                            else
                            {
                                if (m != null && m.Memory != null && m.Memory.SplitWasVertical && m.Memory.Size.Width > 0 && m.Memory.Size.Width < parent.Width)
                                {
                                    pnlMain.Width = m.Memory.Size.Width;
                                }
                                else
                                {
                                    pnlMain.Width = parent.Width / 2;
                                }
                            }
                        }
                    }
                }
            }

            if (mdiStyle == DockDocumentMdiStyle.MdiWindows && mdi != null)
            {
                mdi.AdjustMdiClient();
            }

            FixSnaps();
        }

        /// <summary>
        /// Recreates the already set docking model by adjusting all sizes.
        /// </summary>
        public void RecreateLayout()
        {
            // Lays out the four auto-hide strips along the edges and gives the root container the
            // rectangle left between them. Layout stays suspended until every bound is set, then
            // it is resumed with an immediate layout pass.
            this.SuspendLayout();

            int left = 0;
            int top = 0;
            int newWidth = Width;
            int newHeight = Height;
            // Top and bottom strips span the full width; left and right strips run only between
            // them.
            if (topAutoHidePanel.Visible)
            {
                topAutoHidePanel.SetBounds(0, 0, Width, topAutoHidePanel.Height);
            }
            if (leftAutoHidePanel.Visible)
            {
                // Top offset and height shrink by whichever of the top and bottom strips are
                // visible.
                leftAutoHidePanel.SetBounds(0, topAutoHidePanel.Visible ? topAutoHidePanel.Height : 0,
                    leftAutoHidePanel.Width, Height - (topAutoHidePanel.Visible ? topAutoHidePanel.Height : 0) - (bottomAutoHidePanel.Visible ? bottomAutoHidePanel.Height : 0));
            }
            if (bottomAutoHidePanel.Visible)
            {
                bottomAutoHidePanel.SetBounds(0, Height - bottomAutoHidePanel.Height, Width, bottomAutoHidePanel.Height);
            }
            if (rightAutoHidePanel.Visible)
            {
                rightAutoHidePanel.SetBounds(Width - rightAutoHidePanel.Width,
                    topAutoHidePanel.Visible ? topAutoHidePanel.Height : 0,
                    rightAutoHidePanel.Width, Height - (topAutoHidePanel.Visible ? topAutoHidePanel.Height : 0) - (bottomAutoHidePanel.Visible ? bottomAutoHidePanel.Height : 0));
            }

            // Remaining area for the root container. Example: 800x600 with left strip width 24 and
            // top strip height 24 visible, others hidden, gives bounds (24, 24, 776, 576).
            if (leftAutoHidePanel.Visible)
            {
                left += leftAutoHidePanel.Width;
                newWidth -= leftAutoHidePanel.Width;
            }
            if (topAutoHidePanel.Visible)
            {
                top += topAutoHidePanel.Height;
                newHeight -= topAutoHidePanel.Height;
            }
            if (rightAutoHidePanel.Visible)
            {
                newWidth -= rightAutoHidePanel.Width;
            }
            if (bottomAutoHidePanel.Visible)
            {
                newHeight -= bottomAutoHidePanel.Height;
            }

            rootContainer.SetBounds(
                left, top, newWidth, newHeight);

            // The root node's stored size is kept equal to the real root container size, so later
            // layout passes that read ContainerSize start from it.
            RootNode.ContainerSize = rootContainer.Size;

            this.ResumeLayout(true);
        }
        /// <summary>
        /// Replaces the first panel by the second one, both must already belong to the same model.
        /// </summary>
        /// <param name="toRemove">The panel to remove.</param>
        /// <param name="toAdd">The panel to replace it.</param>
        public void Replace(DockPanel toRemove, DockPanel toAdd)
        {
            // Looks up the tree node holding toRemove; a panel outside this model is rejected
            // before any control is touched.
            DockModelTreeNode node = RootNode.SearchContent(RootNode, toRemove);
            if (node == null)
            {
                string err = "The panel to remove is not a member of this DockModel";
                throw new ArgumentException(err, "toRemove");
            }
            rootContainer.SuspendLayout();
            // Replacement happens only if toRemove sits directly in a DockContainer; otherwise the
            // node and controls stay unchanged, but the steps after this block still run.
            DockContainer dc = toRemove.Parent as DockContainer;

            if (dc != null)
            {
                dc.SuspendLayout();
                // The old panel is taken out first so the new one occupies its slot in the same
                // container.
                ControlManager.Remove(dc.Controls, toRemove);

                // The new panel inherits the old panel's geometry and docking so the layout looks
                // the same after the swap.
                toAdd.Size = toRemove.Size;
                toAdd.Location = toRemove.Location;
                toAdd.Dock = toRemove.Dock;
                dc.Controls.Add(toAdd);
                // The tree node now points at the new panel, keeping model and controls in step.
                node.Content = toAdd;

                // Only the incoming panel is marked docked; the outgoing one is left with an
                // undefined status because it no longer belongs to the layout.
                toAdd.WindowStatus = WindowStatus.Docked;
                toRemove.WindowStatus = WindowStatus.Undefined;

                dc.ResumeLayout(true);

                // Raised after the container layout resumes, so handlers see the finished
                // replacement.
                OnPanelReplaced(new DockPanelReplaceEventArgs(toRemove, toAdd, dc));
            }
            rootContainer.ResumeLayout();

            if (mdiStyle == DockDocumentMdiStyle.MdiWindows && mdi != null)
            {
                mdi.AdjustMdiClient();
            }

            // A tool window's header is refreshed to match its new place.
            if (toAdd is DockPanelToolWindow)
            {
                (toAdd as DockPanelToolWindow).Header.RefreshLayout();
            }

            FixSnaps();
        }
        /// <summary>
        /// Swaps two panels. Both must belong to the same model.
        /// </summary>
        /// <param name="firstPanel">First panel to swap.*</param>
        /// <param name="secondPanel">Second panel to swap.</param>
        public void Swap(Control firstPanel, Control secondPanel)
        {
            // Both panels must be found in the tree; each missing one raises an ArgumentException
            // naming the offending parameter.
            DockModelTreeNode no = RootNode.SearchContent(RootNode, firstPanel);
            if (no == null)
            {
                string err = "The first panel is not a member of this DockModel";
                throw new ArgumentException(err, "firstPanel");
            }

            DockModelTreeNode n = RootNode.SearchContent(RootNode, secondPanel);
            if (n == null)
            {
                string err = "The second panel is not a member of this DockModel";
                throw new ArgumentException(err, "secondPanel");
            }

            rootContainer.SuspendLayout();
            // The swap happens only if both panels sit directly in DockContainers.
            DockContainer fdc = firstPanel.Parent as DockContainer;
            DockContainer sdc = secondPanel.Parent as DockContainer;
            if (fdc != null && sdc != null)
            {
                fdc.SuspendLayout();
                sdc.SuspendLayout();
                // Both panels are removed before either is re-added, so neither container holds
                // two panels at once.
                ControlManager.Remove(fdc.Controls, firstPanel);
                ControlManager.Remove(sdc.Controls, secondPanel);

                firstPanel.Size = sdc.Size;
                secondPanel.Size = sdc.Size;

                // Each panel goes into the other's former container.
                fdc.Controls.Add(secondPanel);
                sdc.Controls.Add(firstPanel);

                // Node contents are exchanged to match the controls that were just moved.
                no.Content = secondPanel;
                n.Content = firstPanel;

                fdc.ResumeLayout(true);
                sdc.ResumeLayout(true);
            }
            rootContainer.ResumeLayout();

            if (mdiStyle == DockDocumentMdiStyle.MdiWindows && mdi != null)
            {
                mdi.AdjustMdiClient();
            }
        }

        /// <summary>
        /// This must be used on automated serialization settings only.
        /// Internally used.
        /// </summary>
        internal void CheckVisibility()
        {
            // Guard against re-entry, which can happen if the size changes below trigger code that
            // calls back here.
            if (checkingv)
            {
                return;
            }
            checkingv = true;
            // Freezes resize adjustment while container sizes are forced below; both flags are
            // cleared together at the end.
            ResizeAdjustmentFrozen = true;
            DockModelTreeNode nd = null;
            foreach (DockPanel dp in Panels)
            {
                nd = SearchContent(dp);
                if (nd != null)
                {
                    #region minimized check
                    // Size enforcement is skipped for a tool window that is minimized itself or
                    // whose sibling in the same split is a minimized tool window.
                    bool allow = false;
                    DockPanelToolWindow dptw = dp as DockPanelToolWindow;
                    if (dptw != null)
                    {
                        if (dptw.WindowStatus == WindowStatus.Minimized)
                        {
                            allow = true;
                        }
                        else
                        {
                            if (nd.Parent != null)
                            {
                                // The sibling is read from the other side of the parent node: the
                                // split child when this node is main, and the main child
                                // otherwise.
                                if (nd.IsInMain())
                                {
                                    if (nd.Parent.Split != null && nd.Parent.Split.Content != null)
                                    {
                                        dptw = nd.Parent.Split.Content as DockPanelToolWindow;
                                        if (dptw != null && dptw.WindowStatus == WindowStatus.Minimized)
                                        {
                                            allow = true;
                                        }
                                    }
                                }
                                else
                                {
                                    if (nd.Parent.Main != null && nd.Parent.Main.Content != null)
                                    {
                                        dptw = nd.Parent.Main.Content as DockPanelToolWindow;
                                        if (dptw != null && dptw.WindowStatus == WindowStatus.Minimized)
                                        {
                                            allow = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    // The check moves to the parent node, which owns the split whose two sides may
                    // need resizing.
                    if (!allow)
                    {
                        nd = nd.Parent;
                        if (nd != null)
                        {
                            // All three containers and both children are needed; an incomplete
                            // split is left alone.
                            if (nd.Main != null && nd.Split != null && nd.Container != null && nd.Main.Container != null && nd.Split.Container != null)
                            {
                                DockContainer dcm = nd.Main.Container;
                                DockContainer dcs = nd.Split.Container;
                                DockContainer cnnd = nd.Container;
                                int mmimdnsn;
                                int ssimdnsn;
                                // Minimum extent per side is the larger of 30 and the content's
                                // MinimumSize along the split axis; a side whose content is not a
                                // DockPanel, such as a nested split, uses 30.
                                if (nd.SplitType == DockContainerSplit.Horizontal)
                                {
                                    if (nd.Main.Content is DockPanel)
                                    {
                                        mmimdnsn = Math.Max(30, (nd.Main.Content as DockPanel).MinimumSize.Height);
                                    }
                                    else
                                    {
                                        mmimdnsn = 30;
                                    }

                                    if (nd.Split.Content is DockPanel)
                                    {
                                        ssimdnsn = Math.Max(30, (nd.Split.Content as DockPanel).MinimumSize.Height);
                                    }
                                    else
                                    {
                                        ssimdnsn = 30;
                                    }

                                    // Enforced only when the container can hold both minima.
                                    // Example: height 300, minima 30 and 80, main 250 and split 50
                                    // means split is too small, so main becomes 300 - 80 = 220.
                                    if (cnnd.Height >= mmimdnsn + ssimdnsn)
                                    {
                                        // Main gets priority: if main is below its minimum it is
                                        // grown, and only otherwise is the split side checked.
                                        if (dcm.Height < mmimdnsn)
                                        {
                                            dcm.Height = mmimdnsn;
                                        }
                                        else if (dcs.Height < ssimdnsn)
                                        {
                                            dcm.Height = cnnd.Height - ssimdnsn;
                                        }
                                    }
                                }
                                else
                                {
                                    if (nd.Main.Content is DockPanel)
                                    {
                                        mmimdnsn = Math.Max(30, (nd.Main.Content as DockPanel).MinimumSize.Width);
                                    }
                                    else
                                    {
                                        mmimdnsn = 30;
                                    }

                                    if (nd.Split.Content is DockPanel)
                                    {
                                        ssimdnsn = Math.Max(30, (nd.Split.Content as DockPanel).MinimumSize.Width);
                                    }
                                    else
                                    {
                                        ssimdnsn = 30;
                                    }

                                    // Same rule on widths for a vertical split.
                                    if (cnnd.Width >= mmimdnsn + ssimdnsn)
                                    {
                                        if (dcm.Width < mmimdnsn)
                                        {
                                            dcm.Width = mmimdnsn;
                                        }
                                        else if (dcs.Width < ssimdnsn)
                                        {
                                            dcm.Width = cnnd.Width - ssimdnsn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            ResizeAdjustmentFrozen = false;
            checkingv = false;
        }
        /// <summary>
        /// Chooses the floating window type: a themed model takes the style from its theme and an
        /// unthemed one from its own FloatingStyle. Classic gives a plain FloatingForm; any other
        /// style gives an OwnerDrawnFloatingForm.
        /// </summary>
        internal FloatingForm CreateFloatingForm(DockPanelToolWindow content)
        {
            if (IsThemed)
            {
                if (theme.FloatingWindowTheme.FloatingStyle == FloatingToolWindowStyle.Classic)
                {
                    return new FloatingForm(this, content);
                }
                else
                {
                    return new OwnerDrawnFloatingForm(this, content);
                }
            }
            else
            {
                if (FloatingStyle == FloatingToolWindowStyle.Classic)
                {
                    return new FloatingForm(this, content);
                }
                else
                {
                    return new OwnerDrawnFloatingForm(this, content);
                }
            }
        }
        /// <summary>
        /// Records where a tool window sat before it floats, so it can later be restored next to
        /// the right neighbours. Its neighbour record is completed from records already in
        /// PopupStore, then stored under the window itself.
        /// </summary>
        internal void RecordFloatingWindow(DockPanelToolWindow dptw)
        {
            DockModelTreeNode nd = dtr.Root.SearchContent(dtr.Root, dptw);
            if (nd != null)
            {
                // The neighbour map is looked up by content, and the entry for dptw describes the
                // windows around it.
                Hashtable nbs = nd.MapNeighbors();

                DockContentNeighbor me = nbs[dptw] as DockContentNeighbor;
                if (me != null)
                {
                    DockContentNeighbor other;
                    // Each stored entry is keyed by a previously floated window and holds that
                    // window's recorded neighbours.
                    IDictionaryEnumerator ie = PopupStore.GetEnumerator();
                    while (ie.MoveNext())
                    {
                        other = ie.Value as DockContentNeighbor;
                        if (other != null)
                        {
                            // If a stored window had dptw above it, then that window was below
                            // dptw. It fills dptw's bottom slot, but only when that slot is still
                            // empty. The three checks below mirror this for the other sides.
                            if (other.TopNeighbor.Content == dptw)
                            {
                                if (!me.HasBottomContent)
                                {
                                    me.BottomNeighbor.Content = ie.Key as DockPanelToolWindow;
                                }
                            }
                            if (other.LeftNeighbor.Content == dptw)
                            {
                                if (!me.HasRightContent)
                                {
                                    me.RightNeighbor.Content = ie.Key as DockPanelToolWindow;
                                }
                            }
                            if (other.BottomNeighbor.Content == dptw)
                            {
                                if (!me.HasTopContent)
                                {
                                    me.TopNeighbor.Content = ie.Key as DockPanelToolWindow;
                                }
                            }
                            if (other.RightNeighbor.Content == dptw)
                            {
                                if (!me.HasLeftContent)
                                {
                                    me.LeftNeighbor.Content = ie.Key as DockPanelToolWindow;
                                }
                            }
                        }
                    }
                    // The enumerator is disposed only if it implements IDisposable.
                    IDisposable d = ie as IDisposable;
                    if (d != null)
                    {
                        d.Dispose();
                    }
                }
                // Stored even when no neighbour entry was found, in which case the stored value is
                // null.
                PopupStore.Add(dptw, me);
                PrepareToolWindowToLeave(dptw, me);
            }
        }
        /// <summary>
        /// Removes a floating form from tracking. With restoreContent its window goes back into the
        /// docking layout and becomes active; otherwise the window's stored record is removed. A
        /// null form is ignored.
        /// </summary>
        internal void DiscardFloatingForm(FloatingForm ff, bool restoreContent)
        {
            if (ff == null)
            {
                return;
            }
            DockPanelToolWindow content = ff.Content;
            if (content != null)
            {
                if (restoreContent)
                {
                    // The layout refresh follows the restore so the window draws in its docked
                    // place.
                    RestoreContent(content);
                    content.RefreshLayout();
                }
                else
                {
                    // Without restoring, the window's recorded neighbour entry is no longer
                    // needed.
                    RemoveFromStore(content);
                }
            }

            // Guarded so a form that was never tracked, or was already removed, is skipped.
            if (FloatingForms.Contains(ff))
            {
                FloatingForms.Remove(ff);
            }

            // Activation happens last, after the form is no longer tracked.
            if (restoreContent && content != null)
            {
                manager.SetActiveWindow(content);
            }
        }
        /// <summary>
        /// Lets other parts of the docking code raise the FloatingFormCreated event with the form
        /// and its tool window.
        /// </summary>
        internal void RaiseOnFloatingFormCreated(FloatingForm ff, DockPanelToolWindow dp)
        {
            FloatingFormEventArgs e = new FloatingFormEventArgs(ff, dp);
            this.OnFloatingFormCreated(e);
        }

        /// <summary>
        /// Rebuilds the auto-hide tab of a tool window that already has a hide place and returns it
        /// to the hidden, inactive state. A window without a hide place is left unchanged.
        /// </summary>
        internal void ReMakeAutoHide(DockPanelToolWindow toolWindow)
        {
            AutoHidePanel hideplace = toolWindow.CurrentHidePlace;
            if (hideplace != null)
            {
                #region migration
                // The handler is detached while tabs are rebuilt and attached again afterwards. If
                // it was attached once, it ends attached once; if it was not attached, it ends
                // attached.
                hideplace.PinToggled -= new AutoHideCaptionEventHandler(leftAutoHidePanel_PinToggled);

                // The window's existing caption group is reused; if there is none, a new group is
                // created and its index is used.
                AutoHideCaptionGroup group = hideplace.GetGroupByPanel(toolWindow);

                int gi;
                if (group != null)
                {
                    gi = hideplace.Groups.IndexOf(group);
                }
                else
                {
                    gi = hideplace.CreateCaptionGroup();
                }

                // Clearing the group drops any other captions in it, so the group ends with only
                // this window's tab.
                hideplace.Groups[gi].Captions.Clear();

                hideplace.AddTab(hideplace.Groups[gi], toolWindow);

                hideplace.PinToggled += new AutoHideCaptionEventHandler(leftAutoHidePanel_PinToggled);
                #endregion
                // Status and page notification are updated after the tab exists, so listeners see
                // a consistent hidden state.
                toolWindow.CurrentHidePlace = hideplace;
                toolWindow.WindowStatus = WindowStatus.AutoHidden;
                toolWindow.NotifyPages();
                // Clearing the active window and the window's own Active flag keeps the hidden
                // window from staying focused.
                manager.SetActiveWindow(null);
                toolWindow.Active = false;
                hideplace.Refresh();
            }
        }
        #endregion
    }
}
