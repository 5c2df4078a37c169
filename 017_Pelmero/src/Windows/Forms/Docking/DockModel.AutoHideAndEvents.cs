/*
 * Moves tool windows between the docked layout and four edge auto-hide strips, swaps one panel in
 * and out of the root container for maximize and restore, and raises the docking model's events.
 * MakeAutoHide picks a strip side from the window's own setting, its neighbor map and the allowed
 * strips, stores the neighbors in PopupStore, takes the window out of the layout and adds a
 * caption tab. RestoreAutoHide reverses that and puts the content back, while RemoveFromAutoHide
 * only detaches the tab and the PopupStore entry, for closing. The flags suspended, killreentry
 * and manager.suppressNotify are set around these steps to mute the strip's tab and group
 * handlers, block re-entry and quiet the manager. Parent, resize, visibility and form activation
 * overrides rebuild the layout and keep the form's event handlers wired to this control.
 */
namespace Pelmero.Windows.Forms.Docking {
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Security;
    using System.Security.Permissions;
    using Pelmero.Collections;
    using Pelmero.Windows.Forms.Docking.Design;
    using Pelmero.Drawing;
    using Pelmero.Windows.Forms;

    public partial class DockModel : Panel, ISupportInitialize, IBrushNotify {

        /// <summary>
        /// Returns without doing anything when the window is not found in the model, when no strip
        /// is allowed, or when ToolWindowsCanAutoHide is false. Otherwise the chosen strip gets one
        /// new caption group holding this window's tab. The window is then marked AutoHidden and
        /// listed in autohiddenPanels.
        /// </summary>
        public void MakeAutoHide(DockPanelToolWindow toolWindow)
        {
            // get content (every autohidable panel is inside its container. no container: useless)
            if(this.SearchContent(toolWindow) == null) return;

            // availableAutoHidePanels is a flags value, so each side is allowed only when its own
            // bit is set, whatever other bits are set.
            bool topallowed    = (this.availableAutoHidePanels & AutoHidePanels.Top   )==AutoHidePanels.Top   ;
            bool leftallowed   = (this.availableAutoHidePanels & AutoHidePanels.Left  )==AutoHidePanels.Left  ;
            bool bottomallowed = (this.availableAutoHidePanels & AutoHidePanels.Bottom)==AutoHidePanels.Bottom;
            bool rightallowed  = (this.availableAutoHidePanels & AutoHidePanels.Right )==AutoHidePanels.Right ;

            //if there are no AutoHide panels available.
            if(this.availableAutoHidePanels == AutoHidePanels.None) return;
            
            if(toolWindow == null) throw new ArgumentNullException("toolWindow","You cannot hide a null window");

            DockContentNeighbor neighbor;           
            AutoHidePanel hpanel;
            // Left is the starting side, and the left strip is the starting panel. If the window
            // has no entry in the neighbor map, the side-choosing block is skipped and the tab
            // lands on the left strip.
            AutoHideSide hSide = AutoHideSide.Left;

            if(!this.ToolWindowsCanAutoHide) return;
                       
            hpanel = leftAutoHidePanel;
            
            // Stays true from the AutoHiding event until after the AutoHidden event at the end, so
            // the manager is not notified about the intermediate layout changes.
            manager.suppressNotify = true;
            OnDockPanelAutoHiding(new DockPanelEventArgs(DockPanelType.ToolWindow,toolWindow));

            DockContainer container = toolWindow.Parent as DockContainer;
            if(container != null) {
                // MapNeighbors returns a table keyed by content, and this window's entry describes
                // which sides of it touch other content or the container edge.
                DockModelTreeNode node = dtr.Root.SearchContent(dtr.Root,toolWindow);
                if(node != null) {
                    Hashtable neighbors = node.MapNeighbors();
                    neighbor = neighbors[toolWindow] as DockContentNeighbor;
                }
                else neighbor = null;
                if(neighbor != null) {
                    // An explicit side is kept only while its strip is allowed. A disallowed
                    // explicit side falls back to Auto and is worked out from the neighbors
                    // instead.
                    if(toolWindow.AutoHideSide != AutoHideSide.Auto) {
                        hSide = toolWindow.AutoHideSide;
                        if((hSide==AutoHideSide.Top && !topallowed) || (hSide==AutoHideSide.Left && !leftallowed) || 
                            (hSide == AutoHideSide.Bottom && !bottomallowed) || (hSide == AutoHideSide.Right && !rightallowed)) {
                            hSide = AutoHideSide.Auto;
                        }
                    } else hSide = AutoHideSide.Auto;
                    if(hSide == AutoHideSide.Auto) {                        
                        // The sides are tried in the order top, bottom, left, right. A side wins
                        // when the window is docked against it, or lies along it without sitting
                        // in one of that side's corners.
                        if(neighbor.IsTopDocked || (neighbor.IsTop && !neighbor.IsTopLeft && !neighbor.IsTopRight)) hSide = AutoHideSide.Top;
                        else if(neighbor.IsBottomDocked || (neighbor.IsBottom && !neighbor.IsBottomLeft && !neighbor.IsBottomRight)) hSide = AutoHideSide.Bottom;
                        else if(neighbor.IsLeftDocked || (!neighbor.IsTopLeft && !neighbor.IsBottomLeft && neighbor.IsLeft)) hSide = AutoHideSide.Left;
                        else if(neighbor.IsRightDocked || (!neighbor.IsBottomRight && !neighbor.IsTopRight && neighbor.IsRight)) hSide = AutoHideSide.Right;
                        else {
                            // Corner windows use their shape: tall or square goes to the side
                            // strip, wide goes to the top or bottom strip. For example, a window
                            // 150 wide and 400 tall in the top-left corner goes Left, and one 400
                            // wide and 150 tall goes Top. The four checks are separate ifs, so
                            // when several corner flags are set, the last matching one decides.
                            if(neighbor.IsTopLeft) {
                                if(toolWindow.Height >= toolWindow.Width) hSide = AutoHideSide.Left;
                                else hSide = AutoHideSide.Top;
                            }
                            if(neighbor.IsTopRight) {
                                if(toolWindow.Height >= toolWindow.Width) hSide = AutoHideSide.Right;
                                else hSide = AutoHideSide.Top;
                            }
                            if(neighbor.IsBottomRight) {
                                if(toolWindow.Height >= toolWindow.Width) hSide = AutoHideSide.Right;
                                else hSide = AutoHideSide.Bottom;
                            }
                            if(neighbor.IsBottomLeft) {
                                if(toolWindow.Height >= toolWindow.Width) hSide = AutoHideSide.Left;
                                else hSide = AutoHideSide.Bottom;
                            }
                        }                        
                        // No neighbor rule matched, so the left strip is used.
                        if(hSide == AutoHideSide.Auto) hSide = AutoHideSide.Left;
                    }
                    // Each disallowed side walks a fixed ring of alternatives and returns when the
                    // walk comes back to a disallowed side. For example, Top is disallowed, Left
                    // is disallowed and Bottom is allowed: the side becomes Left, then Bottom, and
                    // it stays Bottom.
                    if(hSide==AutoHideSide.Top && !topallowed) {
                        hSide = AutoHideSide.Left;
                        if(hSide==AutoHideSide.Left && !leftallowed) hSide = AutoHideSide.Bottom;
                        if(hSide==AutoHideSide.Bottom && !bottomallowed) hSide = AutoHideSide.Right;
                        if(hSide==AutoHideSide.Right && !rightallowed) hSide = AutoHideSide.Left;
                        if(hSide==AutoHideSide.Left && !leftallowed) return;
                    }
                    // From Left the walk is Bottom, Right, Top, then Bottom again. If Bottom is
                    // still disallowed at the end, the window is not hidden.
                    if(hSide == AutoHideSide.Left && !leftallowed) {
                        hSide = AutoHideSide.Bottom;
                        if(hSide==AutoHideSide.Bottom && !bottomallowed) hSide = AutoHideSide.Right;
                        if(hSide==AutoHideSide.Right && !rightallowed) hSide = AutoHideSide.Top;
                        if(hSide==AutoHideSide.Top && !topallowed) hSide = AutoHideSide.Bottom;
                        if(hSide==AutoHideSide.Bottom && !bottomallowed) return;
                    }
                    // From Bottom the walk is Right, Top, Left, then Right again. If Right is
                    // still disallowed at the end, the method returns.
                    if(hSide == AutoHideSide.Bottom && !bottomallowed) {
                        hSide = AutoHideSide.Right;
                        if(hSide==AutoHideSide.Right && !rightallowed) hSide = AutoHideSide.Top;
                        if(hSide==AutoHideSide.Top && !topallowed) hSide = AutoHideSide.Left;
                        if(hSide==AutoHideSide.Left && !leftallowed) hSide = AutoHideSide.Right;
                        if(hSide==AutoHideSide.Right && !rightallowed) return;
                    }
                    // From Right the walk is Top, Left, Bottom, then Top again. If Top is still
                    // disallowed at the end, the method returns.
                    if(hSide == AutoHideSide.Right && !rightallowed) {
                        hSide = AutoHideSide.Top;
                        if(hSide==AutoHideSide.Top && !topallowed) hSide = AutoHideSide.Left;
                        if(hSide==AutoHideSide.Left && !leftallowed) hSide = AutoHideSide.Bottom;
                        if(hSide==AutoHideSide.Bottom && !bottomallowed) hSide = AutoHideSide.Top;
                        if(hSide==AutoHideSide.Top && !topallowed) return;
                    }
                    // final check
                    if(hSide == AutoHideSide.Left) hpanel = leftAutoHidePanel;
                    else if(hSide == AutoHideSide.Right) hpanel = rightAutoHidePanel;
                    else if(hSide == AutoHideSide.Top) hpanel = topAutoHidePanel;
                    else if(hSide == AutoHideSide.Bottom) hpanel = bottomAutoHidePanel;                    
                    // Runs while the window is still in the tree, before its memory is filled with
                    // the AutoHide action and before it is removed from the layout.
                    PrepareToolWindowToLeave(toolWindow,neighbor);
                    // fill in memory
                    toolWindow.Memory.FillMemory(toolWindow,MemoryAction.AutoHide);
                    // freeze resizing while modifying
                    this.ResizeAdjustmentFrozen = true;
                    // Must come after the neighbor map and memory are taken, because those read
                    // the window's place in the tree.
                    RemoveContent(toolWindow);
                    if(hSide == AutoHideSide.Top || hSide == AutoHideSide.Bottom) {
                        // The hidden height is the preferred height, or 200 when the preferred
                        // height is zero or negative, capped at the space between the top and
                        // bottom strips. For example, a root of 500 with strips of 25 each caps at
                        // 450: a preference of 0 gives 200, and a preference of 600 gives 450.
                        toolWindow.Height = Math.Min(rootContainer.Height - topAutoHidePanel.Height - bottomAutoHidePanel.Height, toolWindow.PreferredAutoHideSize.Height<=0 ? 200: toolWindow.PreferredAutoHideSize.Height);
                    }
                    else {
                        // Same rule across the width: the preferred width, or 200 when it is not
                        // positive, capped by the root width minus the left and right strips.
                        toolWindow.Width = Math.Min(rootContainer.Width-leftAutoHidePanel.Width - rightAutoHidePanel.Width, toolWindow.PreferredAutoHideSize.Width<=0 ? 200 : toolWindow.PreferredAutoHideSize.Width);
                    }

                    this.SuspendLayout();
                    toolWindow.Dock = DockStyle.None;
                    // Scans windows already auto-hidden. When one of them recorded this window as
                    // its neighbor on some side, and this window's record has nothing on the
                    // opposite side, this window records that hidden window there. This keeps the
                    // two records pointing at each other.
                    IDictionaryEnumerator e = PopupStore.GetEnumerator();
                    while(e.MoveNext()) {
                        DockContentNeighbor N = e.Value as DockContentNeighbor;
                        if(N != null) {
                            if(N.TopNeighbor.Content == toolWindow && !neighbor.HasBottomContent) neighbor.BottomNeighbor.Content = e.Key as DockPanelToolWindow;
                            if(N.LeftNeighbor.Content == toolWindow && !neighbor.HasRightContent) neighbor.RightNeighbor.Content = e.Key as DockPanelToolWindow;
                            if(N.BottomNeighbor.Content == toolWindow && !neighbor.HasTopContent) neighbor.TopNeighbor.Content = e.Key as DockPanelToolWindow;
                            if(N.RightNeighbor.Content == toolWindow && !neighbor.HasLeftContent) neighbor.LeftNeighbor.Content = e.Key as DockPanelToolWindow;
                        }
                    }
                    // IDictionaryEnumerator is not itself IDisposable, so the enumerator is
                    // disposed only when its runtime type supports it.
                    if(e is IDisposable) ((IDisposable)e).Dispose();
                    // Stores this window's neighbor record keyed by the window itself, for later
                    // windows to link against in the loop above.
                    PopupStore.Add(toolWindow,neighbor);
                }
                // While suspended is set, the TabAdded, TabRemoved, GroupAdded and GroupRemoved
                // handlers return at once.
                suspended = true;
                // Showing a hidden strip goes through ActivateAutoHidePanel, which also rebuilds
                // the layout to make room for it.
                if(!hpanel.Visible) ActivateAutoHidePanel(hpanel);
                // RestoreAutoHide sets these selector flags back to the opposite pattern (true,
                // false, false, false) when the window is docked again.
                toolWindow.Footer.SetAllSelectorsMenu(false,false,false,true);
                /* tabs represent each toolwindow. groups
                   are added programmatically */
                int group = hpanel.CreateCaptionGroup();
                // The group index returned just above selects the new group, so every hidden
                // window gets its own group.
                hpanel.AddTab(hpanel.Groups[group],toolWindow);
                // The handler is attached to whichever strip was chosen, not only the left one.
                // Toggling the pin on a caption then calls RestoreAutoHide for that caption's
                // window.
                hpanel.PinToggled+=new Pelmero.Windows.Forms.Docking.AutoHideCaptionEventHandler(leftAutoHidePanel_PinToggled);
                toolWindow.CurrentHidePlace =  hpanel;
                toolWindow.WindowStatus = WindowStatus.AutoHidden;
                toolWindow.NotifyPages();
                // Clears the manager's active window and deactivates the window, because a hidden
                // window is no longer shown in the layout.
                manager.SetActiveWindow(null);
                toolWindow.Active = false;
                suspended = false;
                this.ResumeLayout(true);
                // end hiding
                autohiddenPanels.Add(toolWindow);
                // unfreeze resizing
                this.ResizeAdjustmentFrozen = false;
                // Raised only after the tab, status and autohiddenPanels entry are all in place,
                // so handlers see the finished state.
                OnDockPanelAutoHidden(new DockPanelEventArgs(DockPanelType.ToolWindow,toolWindow));
                manager.suppressNotify = false;
            }
        }

        /// <summary>
        /// Puts an auto-hidden window back into the docked layout. It does nothing during re-entry,
        /// or when the window has no strip or its strip is not visible.
        /// </summary>
        public void RestoreAutoHide(DockPanelToolWindow toolWindow) {
            if(killreentry) return;           
            if(toolWindow == null) throw new ArgumentNullException("toolWindow","You cannot hide a null window");
            AutoHidePanel ahp  = toolWindow.CurrentHidePlace;
            if(ahp == null) return;
            if(!ahp.Visible) return;
                        
            AutoHideCaption ahc = ahp.SelectedTab;
            AutoHideCaptionGroup ahg = ahp.GetGroupByPanel(toolWindow);
            // The selected tab is used only if it belongs to this window's group. Otherwise the
            // group's first caption is used. For example, with window A's tab selected and window
            // B being restored, B's first caption is taken. If there is no group, or the group has
            // no captions, the method returns.
            if(ahp.GetGroup(ahc) != ahg) ahc = null;
            if(ahc == null || ahg == null) {
                ahg = ahp.GetGroupByPanel(toolWindow);
                if(ahg != null) {
                    if(ahg.Captions.Count>0) ahc = ahg.Captions[0];
                }
            }
            if(ahc == null || ahg == null) return;
            
            // Blocks RestoreAutoHide and RemoveFromAutoHide from running again until the restore
            // finishes. Both clear it at the end.
            killreentry = true;
            manager.suppressNotify = true;
            if(toolWindow != null) {
                suspended = true;

                // Mouse watching stops before the tab is unselected and its group removed, so the
                // strip does not react to the mouse while its groups change.
                ahp.KillMouseWatch();

                ahp.UnselectTab(ahc,false);
                ahp.RemoveCaptionGroup(ahg);
                ahp.CleanUp();
                // The strip is hidden, and the layout rebuilt, only when this was its last group.
                if(ahp.Groups.Count == 0) DeactivateAutoHidePanel(ahp);
                toolWindow.MarkAsPopup(false);
                toolWindow.Visible = true;
                ahp.RestoreTabs(toolWindow);
                toolWindow.CurrentHidePlace = null;
                // The tabs are restored and CurrentHidePlace is cleared before the content goes
                // back into the layout.
                RestoreContent(toolWindow);
                toolWindow.Footer.SetAllSelectorsMenu(true,false,false,false);
                // With ShowSingleTabs off, a window that has at most one page shows no footer.
                if(!this.ShowSingleTabs && toolWindow.Pages.Count<=1) toolWindow.HideFooter();
                manager.SetActiveWindow(toolWindow);
                toolWindow.WindowStatus = WindowStatus.Docked;    
                toolWindow.NotifyPages();
                
                // Contains is checked first so a window missing from the list is simply skipped.
                if(autohiddenPanels.Contains(toolWindow))
                    autohiddenPanels.Remove(toolWindow);                

                suspended = false;
                ahc = null;
            }
            killreentry = false;
            manager.suppressNotify = false;
        }

        /// <summary>
        /// The root container is hidden while its children are swapped, then shown again with the
        /// given panel filling it alone.
        /// </summary>
        public void MaximizeWindow(DockPanel window) {                        
            if(window == null) return;           
            DockPanelToolWindow toolWindow  = window as DockPanelToolWindow;
            rootContainer.Visible = false;
            if(toolWindow != null) {
                // if the other is in minimized status, restore first
                if(toolWindow.WindowStatus == WindowStatus.Minimized) {
                    // minMaxFlag records what RestoreWindow must minimize again: 1 for this window
                    // and 2 for its twin node's window. RestoreWindow resets it to 0.
                    toolWindow.minMaxFlag = 1;
                    toolWindow.RestoreBody();
                }
                else {
                    DockModelTreeNode twin = this.SearchTwinNode(toolWindow);
                    if(twin != null && twin.Content!=null && twin.Content is DockPanelToolWindow && ((DockPanelToolWindow)twin.Content).WindowStatus == WindowStatus.Minimized) {
                        toolWindow.minMaxFlag = 2;
                        ((DockPanelToolWindow)twin.Content).RestoreBody();
                    }
                }
            }
                        
            // Splitter ratios are read from the tree before the root's controls are removed, and
            // RestoreWindow applies them again afterwards.
            manager.ReadRatios(RootNode);
            window.Dock = DockStyle.Fill;
            // Clearing the root container and adding only the window is what makes it the single
            // visible panel.
            ControlManager.RemoveAll(rootContainer);
            rootContainer.Controls.Add(window);
            window.WindowStatus = WindowStatus.Maximized;
            window.BringToFront();
            maximizedWindow = window;
            rootContainer.Visible = true;
        }

        /// <summary>
        /// Rebuilds the docked layout after MaximizeWindow, then minimizes again whatever
        /// minMaxFlag recorded and reapplies the saved ratios.
        /// </summary>
        public void RestoreWindow(DockPanel window) {
            if(window == null) return;
            ControlManager.RemoveAll(rootContainer);
            rootContainer.Visible = false;
            maximizedWindow = null;
            window.WindowStatus = WindowStatus.Docked;
            this.PrepareLayout();
            // Shrinks the root by two pixels in each direction before RecreateLayout. For example,
            // 800x600 becomes 798x598.
            rootContainer.Size = new Size(rootContainer.Size.Width-2,rootContainer.Size.Height-2);
            this.RecreateLayout();
            DockPanelToolWindow toolWindow  = window as DockPanelToolWindow;
            if(toolWindow != null) {
                if(toolWindow.minMaxFlag == 1) {
                    toolWindow.MinimizeBody();
                }
                else if(toolWindow.minMaxFlag == 2) {
                    DockModelTreeNode twin = this.SearchTwinNode(toolWindow);
                    if(twin != null && twin.Content!=null && twin.Content is DockPanelToolWindow) {
                        ((DockPanelToolWindow)twin.Content).MinimizeBody();
                    }
                }
                toolWindow.minMaxFlag = 0;
            }            
            manager.RestoreRatios(RootNode);
            rootContainer.Visible = true;
        }

        /// <summary>
        /// Each of the four positions shows its strip and rebuilds the layout, and any other value
        /// does nothing.
        /// </summary>
        public void ActivateAutoHidePanel(Position pos) {
            switch(pos) {
                case Position.Bottom: 
                    bottomAutoHidePanel.Visible = true;
                    this.RecreateLayout();
                    break;
                case Position.Top: 
                    topAutoHidePanel.Visible = true;
                    this.RecreateLayout();
                    break;
                case Position.Right: 
                    rightAutoHidePanel.Visible = true;
                    this.RecreateLayout();
                    break;
                case Position.Left: 
                    leftAutoHidePanel.Visible = true;
                    this.RecreateLayout();
                    break;
                default: break;
            }            
        }

        /// <summary>
        /// Maps a strip instance to its position. A panel that is none of the four strips is
        /// ignored.
        /// </summary>
        private void ActivateAutoHidePanel(AutoHidePanel p) {
            if(p==leftAutoHidePanel) this.ActivateAutoHidePanel(Position.Left );
            else if(p==rightAutoHidePanel) this.ActivateAutoHidePanel(Position.Right );
            else if(p==topAutoHidePanel) this.ActivateAutoHidePanel(Position.Top );
            else if(p==bottomAutoHidePanel) this.ActivateAutoHidePanel(Position.Bottom);
        }

        /// <summary>
        /// Each of the four positions hides its strip and rebuilds the layout, and any other value
        /// does nothing.
        /// </summary>
        public void DeactivateAutoHidePanel(Position pos) {
            switch(pos) {
                case Position.Bottom: 
                    bottomAutoHidePanel.Visible = false;
                    this.RecreateLayout();
                    break;
                case Position.Top: 
                    topAutoHidePanel.Visible = false;
                    this.RecreateLayout();
                    break;
                case Position.Right: 
                    rightAutoHidePanel.Visible = false;                    
                    this.RecreateLayout();
                    break;
                case Position.Left: 
                    leftAutoHidePanel.Visible = false;
                    this.RecreateLayout();
                    break;
                default: break;
            }            
        }

        private void DeactivateAutoHidePanel(AutoHidePanel p) {
            if(p==leftAutoHidePanel) this.DeactivateAutoHidePanel(Position.Left );
            else if(p==rightAutoHidePanel) this.DeactivateAutoHidePanel(Position.Right );
            else if(p==topAutoHidePanel) this.DeactivateAutoHidePanel(Position.Top );
            else if(p==bottomAutoHidePanel) this.DeactivateAutoHidePanel(Position.Bottom);
        }

        /// <summary>
        /// Detaches a window from its strip without docking it again. Its visibility, status and
        /// layout place are left alone, and its PopupStore entry is dropped. NotifyCloseRequest
        /// calls it while closing an auto-hidden window.
        /// </summary>
        private void RemoveFromAutoHide(DockPanelToolWindow dptw) {
            if(killreentry) return;                                                                    
                            
            AutoHidePanel p =  dptw.CurrentHidePlace;
            if(p == null) return;
            if(!p.Visible) return;
            
            AutoHideCaption c = p.SelectedTab;
            AutoHideCaptionGroup g = p.GetGroupByPanel(dptw);
            // If the selected tab is outside this window's group, the group's first caption is
            // used, or none when the group is empty. A missing group or caption ends the call.
            if(g != null && p.GetGroup(c) != g) c = g.Captions.Count>0 ? g.Captions[0] : null;
            if(c == null || g == null) return;                        

            killreentry = true;

            if (dptw != null) {
                suspended = true;

                p.KillMouseWatch();

                p.UnselectTab(c,false);
                p.RemoveCaptionGroup(g);
                // As in RestoreAutoHide, the strip is hidden only when no groups are left on it.
                if(p.Groups.Count == 0) this.DeactivateAutoHidePanel(p);
                dptw.MarkAsPopup(false);
                p.RestoreTabs(dptw);
                dptw.CurrentHidePlace = null;                
                if(this.PopupStore.Contains(dptw)) {
                    this.PopupStore.Remove(dptw);
                }

                suspended = false;
                c = null;
            }
            killreentry = false;
        }

        /// <summary>
        /// Uses PopupAndSelect, so the window also becomes the manager's active window.
        /// </summary>
        public void PopupAutoHideWindow(DockPanelToolWindowPage page) {
            this.PopupAutoHideWindow(page,PopupMode.PopupAndSelect);
        }

        /// <summary>
        /// Both argument checks throw ArgumentNullException for the same parameter. A window that
        /// is not AutoHidden is ignored.
        /// </summary>
        public void PopupAutoHideWindow(DockPanelToolWindowPage page, PopupMode mode) {
            if(page == null) throw new System.ArgumentNullException("page","The page cannot be null.");
            if(page.Parent == null) throw new System.ArgumentNullException("page","The page cannot be orphan.");

            if(page.Parent.WindowStatus != WindowStatus.AutoHidden) return;

            if(page.Parent.CurrentHidePlace!=null) {
                page.Parent.CurrentHidePlace.Popup(page);
                // Any other mode only pops the page up and leaves the active window as it is.
                if(mode == PopupMode.PopupAndSelect) manager.SetActiveWindow(page.Parent);
            }
        }

        /// <summary>
        /// Unlike popup, this does not check the window status. It acts whenever the window has a
        /// strip set.
        /// </summary>
        public void CollapseAutoHideWindow(DockPanelToolWindowPage page) {
            if(page == null) throw new System.ArgumentNullException("page","The page cannot be null.");
            if(page.Parent == null) throw new System.ArgumentNullException("page","The page cannot be orphan.");
            
            if(page.Parent.CurrentHidePlace!=null) {                
                page.Parent.CurrentHidePlace.Collapse();                
            }            
        }

        #region internal events
        /// <summary>
        /// Each raiser below calls its event only when at least one handler is attached, passing
        /// this model as the sender.
        /// </summary>
        protected internal virtual void OnDockSplitterMoving(DockSplitterActionEventArgs e) {
            if(dockSplitterMoving != null) dockSplitterMoving(this,e);
        }

        protected internal virtual void OnDockSplitterMoved(DockSplitterActionEventArgs e) {
            if(dockSplitterMoved != null) dockSplitterMoved(this,e);
        }

        protected virtual void OnFloatingFormCreated(FloatingFormEventArgs e) {
            if(floatingFormCreated != null) floatingFormCreated(this,e);
        }

        protected internal virtual void OnActiveWindowChanged(ActiveWindowChangeEventArgs e) {
            if(activeWindowChanged != null) activeWindowChanged(this,e);
        }

        /// <summary>
        /// Gives other classes in the assembly a way to raise the convert event through the
        /// overridable raiser.
        /// </summary>
        internal void RaisePanelConvert(DockPanelConvertEventArgs e) {
            OnDockPanelConvert(e);
        }
        protected internal virtual void OnDockPanelConvert(DockPanelConvertEventArgs e) {
            if(dockPanelConvert != null) dockPanelConvert(this,e);
        }

        protected internal virtual void OnPanelReplaced(DockPanelReplaceEventArgs e) {
            if(dockPanelReplaced != null) dockPanelReplaced(this,e);
        }

        protected internal virtual void OnDockPanelAutoHiding(DockPanelEventArgs e) {
            if(dockPanelAutoHiding != null) dockPanelAutoHiding(this,e);
        }

        protected internal virtual void OnDockPanelAutoHidden(DockPanelEventArgs e) {            
            if(dockPanelAutoHidden != null) dockPanelAutoHidden(this,e);
        }

        protected internal virtual void OnDockPanelFloating(DockPanelEventArgs e) {
            if(dockPanelFloating != null) dockPanelFloating(this,e);
        }

        protected internal virtual void OnDockPanelFloat(DockPanelEventArgs e) {
            if(dockPanelFloat != null) dockPanelFloat(this,e);
        }

        protected virtual void OnDockPanelInserting(DockPanelEventArgs e) {
            if(dockPanelInserting != null) dockPanelInserting(this,e);
        }

        protected virtual void OnDockPanelInserted(DockPanelEventArgs e) {
            if(dockPanelInserted != null) dockPanelInserted(this,e);
        }

        protected virtual void OnDockPanelRemoving(DockPanelEventArgs e) {
            if(dockPanelRemoving != null) dockPanelRemoving(this,e);
        }

        protected virtual void OnDockPanelRemoved(DockPanelEventArgs e) {
            if(dockPanelRemoved != null) dockPanelRemoved(this,e);
        } 

        protected virtual void OnLayoutRefreshing() {
            if(layoutRefreshing != null) layoutRefreshing(this,System.EventArgs.Empty);
        }

        protected virtual void OnLayoutRefreshed() {
            if(layoutRefreshed != null) layoutRefreshed(this,System.EventArgs.Empty);
        }

        protected virtual void OnThemeChanged() {
            if(themeChanged != null) themeChanged(this,System.EventArgs.Empty);
        }

        private void keyBoardHook_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Escape ends the drag in progress through the handler that StartMonitorKeyboard
            // stored, passing true.
            if(e.KeyCode == Keys.Escape && dropHandler!=null && dropHandler != null) {                       
                dropHandler.EndDrag(true);
            }
        }

        private void theme_LayoutRequest(object sender, System.EventArgs e) {
            // A layout request rebuilds the layout before repainting all children, while a repaint
            // request below only invalidates.
            this.RecreateLayout();
            this.Invalidate(true);
        }

        private void theme_RepaintRequest(object sender, System.EventArgs e) {            
            this.Invalidate(true);
        }

        private void TabAdded(object sender, AutoHideCaptionEventArgs e) {
            // MakeAutoHide, RestoreAutoHide and RemoveFromAutoHide set suspended while they change
            // tabs and groups, so during those calls this handler returns at once.
            if(suspended) return;
           
            suspended = true;
            AutoHidePanel p = sender as AutoHidePanel;
            if(p != null) {
                AutoHideCaption c = e.Caption;
            }
            suspended = false;
        }

        private void TabRemoved(object sender, AutoHideCaptionEventArgs e) {
            if(suspended) return;
           
            suspended = true;
            AutoHidePanel p = sender as AutoHidePanel;
            if(p != null) {
                AutoHideCaption c = e.Caption;
            }
            suspended = false;
        }

        private void GroupAdded(object sender, AutoHideGroupEventArgs e) {
            if(suspended) return;
            
            suspended = true;
            AutoHidePanel p = sender as AutoHidePanel;
            suspended = false;
        }

        private void GroupRemoved(object sender, AutoHideGroupEventArgs e) {
            if(suspended) return;
            
            suspended = true;
            AutoHidePanel p = sender as AutoHidePanel;
            suspended = false;
        }

        private void leftAutoHidePanel_PinToggled(object sender, Pelmero.Windows.Forms.Docking.AutoHideCaptionEventArgs e) {
            // The caption's popup window is docked back. A caption without a popup window does
            // nothing.
            DockPanelToolWindow toolWin = e.Caption.PopupPanel;
            if(toolWin != null) this.RestoreAutoHide(toolWin);
        }

        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e) {
            Pelmero.Windows.Forms.Docking.Theme.PredefinedThemes.RefreshThemes();
            ThemeTemplate oldtheme = this.ThemeTemplate;
            // Clearing the backing field first makes the property assignment go from None to the
            // old template rather than to the same value.
            this.themeTemplate = ThemeTemplate.None;
            this.ThemeTemplate = oldtheme;            
            this.OnThemeChanged();
            // Recreating the handle and the layout applies the refreshed system theme to the whole
            // control.
            this.RecreateHandle();                      
            this.RecreateLayout();
        }

        private void ThemeManager_ThemeChanged(object sender, System.EventArgs e) {
            Pelmero.Windows.Forms.Docking.Theme.PredefinedThemes.RefreshThemes();
            ThemeTemplate oldtheme = this.ThemeTemplate;
            this.themeTemplate = ThemeTemplate.None;            
            this.ThemeTemplate = oldtheme;
            this.OnThemeChanged();
            this.RecreateHandle();
            // Unlike the preference handler, this repaints the floating forms too instead of
            // rebuilding the layout.
            this.Refresh(true);
        }

        private void DockModel_Deactivate(object sender, System.EventArgs e) {
            // In both modes, leaving the form deactivates only a tool window that is active. An
            // active document is left unchanged.
            if(hideSelectionMode == HideSelectionMode.OnDeactivated ||
                hideSelectionMode == HideSelectionMode.OnLostFocus) {
                DockPanel panel = manager.ActiveWindow;                
                if(panel!=null) {
                    Pelmero.Windows.Forms.Docking.DockPanelToolWindow window = panel as Pelmero.Windows.Forms.Docking.DockPanelToolWindow;
                    if(window != null) window.Active = false;
                }
            }
        }

        private void DockModel_Activated(object sender, System.EventArgs e) {
            DockPanel panel = manager.ActiveWindow;
            // Only a window that is not floating and is still found in this model is marked active
            // again.
            if(panel != null && panel.WindowStatus!= WindowStatus.Floating && this.SearchContent(panel)!=null) {
                Pelmero.Windows.Forms.Docking.DockPanelToolWindow window = panel as Pelmero.Windows.Forms.Docking.DockPanelToolWindow;
                if(window != null) window.Active = true;
            }
        }

        private void DockModel_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // An MDI window layout is switched to tabbed documents before the form closes.
            if(mdiStyle == DockDocumentMdiStyle.MdiWindows && mdi!=null) {
                this.MdiStyle = DockDocumentMdiStyle.TabbedDocuments;
            };
            // Mouse watching stops on all four strips, so none reacts while the form closes.
            leftAutoHidePanel.KillMouseWatch();
            rightAutoHidePanel.KillMouseWatch();
            topAutoHidePanel.KillMouseWatch();
            bottomAutoHidePanel.KillMouseWatch();
        }

        #endregion        

        #region public events
        protected internal virtual void OnPanelDrag(DockPanelDragEventArgs e) {
            if(this.dockPanelDrag!=null) this.dockPanelDrag(this,e);
        }
        protected internal virtual void OnPanelEndDrag(DockPanelDragEventArgs e) {
            if(this.dockPanelEndDrag!=null) this.dockPanelEndDrag(this,e);
        }
        #endregion

        public override void Refresh() {
            base.Refresh();            
        }

        public void Refresh(bool refreshFloatingForms) {
            base.Refresh();            
            // Forms that are already disposed are skipped.
            if(refreshFloatingForms) foreach(FloatingForm form in this.FloatingForms) {
                if(!form.IsDisposed) form.Refresh();
            }
        }

        protected override void OnResize(System.EventArgs e) {
            base.OnResize(e);
            Form form = this.FindForm();
            // A control with no form counts as not minimized, so layout is skipped only while a
            // containing form is minimized.
            bool notminimized = form == null || (form != null && form.WindowState != FormWindowState.Minimized);
            if(notminimized) {
                this.RecreateLayout();
                this.CheckVisibility();
            }
        }

        protected override void OnVisibleChanged(System.EventArgs e) {
            base.OnVisibleChanged(e);
            Form form = this.FindForm();
            bool notminimized = form == null || (form != null && form.WindowState != FormWindowState.Minimized);
            // Becoming hidden does nothing. Becoming visible rebuilds the layout and each tool
            // window's own layout, unless the form is minimized.
            if(this.Visible) {
                if(notminimized) {
                    this.RecreateLayout();
                    for(int i=0;i<this.AllPanels.Count;i++) {
                        DockPanelToolWindow tw = this.AllPanels[i] as DockPanelToolWindow;
                        if(tw != null) tw.RefreshLayout();
                    }
                }

            }            
        }

        /// <summary>
        /// Reattaches the form's Deactivate, Activated and Closing handlers and rebuilds the layout
        /// for the new parent.
        /// </summary>
        protected override void OnParentChanged(System.EventArgs e) {
            this.wasmaximized = false;
            if(this.FindForm() != null) {
                // Removing the handlers before adding them again below keeps the form from holding
                // two copies when the parent changes more than once within the same form.
                this.FindForm().Deactivate-=new System.EventHandler(this.DockModel_Deactivate);
                this.FindForm().Activated-=new System.EventHandler(this.DockModel_Activated);
                this.FindForm().Closing-=new System.ComponentModel.CancelEventHandler(this.DockModel_Closing);
                
            }

            base.OnParentChanged(e);

            if(this.Parent != null) {
                if(this.FindForm() != null) {
                    // An existing MDI setup is destroyed and disposed. It is recreated at the end
                    // only when mdi is null and the style is MdiWindows.
                    if(mdi!=null) {
                        this.DestroyMdi();
                        mdi.Dispose();
                    }
                    this.FindForm().Deactivate+=new System.EventHandler(this.DockModel_Deactivate);
                    this.FindForm().Activated+=new System.EventHandler(this.DockModel_Activated);
                    this.FindForm().Closing+=new System.ComponentModel.CancelEventHandler(this.DockModel_Closing);
                    // Remembers whether the form was maximized when this control was attached.
                    this.wasmaximized = this.FindForm().WindowState == FormWindowState.Maximized;
                }
                this.RecreateLayout();
                rootContainer.SuspendLayout();
                ControlManager.RemoveAll(rootContainer);
                // At runtime, outside initialization, the tree nodes are placed into the root
                // container. In design mode, or during initialization, the layout is rebuilt from
                // the tree instead.
                if(!initialization && !ControlManager.IsDesignTime(this)) {                    
                    PrepareNodes(dtr.Root,rootContainer,true);
                }
                else {
                    RefreshLayoutFromTree();
                }
                rootContainer.ResumeLayout(true);
                for(int i=0;i<this.AllPanels.Count;i++) {
                    DockPanelToolWindow tw = this.AllPanels[i] as DockPanelToolWindow;
                    if(tw != null) tw.RefreshLayout();
                }
                // create mdi when parent is available
                if(mdi == null && this.mdiStyle == DockDocumentMdiStyle.MdiWindows) SetMdiStyle();
            }
        }


        #region layout functionality (keyboard, verticaltab menu)
            /// <summary>
            /// The keyboard hook is turned on only when a hook exists and a handler was passed.
            /// That lets Escape end the drag through keyBoardHook_KeyDown.
            /// </summary>
            internal void StartMonitorKeyboard(DockingDragDropHandler handler) {
                this.dropHandler = handler;
                if(keyBoardHook!= null && dropHandler != null) keyBoardHook.HookKeyboard = true;
            }
            
            /// <summary>
            /// Clears the handler even when there is no hook, so a later Escape does nothing.
            /// </summary>
            internal void StopMonitorKeyboard() {
                this.dropHandler = null;
                if(keyBoardHook!= null) keyBoardHook.HookKeyboard = false;
            }
        #endregion

        #region inter-class communication      
        /// <summary>
        /// Closing an auto-hidden window keeps its strip up through forceKeepUp while the Closing
        /// handlers run. Canceling leaves everything as it was.
        /// </summary>
        internal void NotifyCloseRequest(DockPanelToolWindow dptw) {
            // A canceled close sets this back before returning, so it does not stay raised.
            manager.suppressNotify = true;

            ToolWindowCloseEventArgs e = new ToolWindowCloseEventArgs(ClosingItem.Window);            
            if(dptw.IsAutoHidden) {
                AutoHidePanel p = dptw.CurrentHidePlace;
                // ensure the panel does not hide (mousehover) during this process
                try {
                    if(p!=null) p.forceKeepUp = true;
                    dptw.InvokeOnClosing(e);
                    if(e.Cancel) { manager.suppressNotify = false; return; }
                    // The window is hidden and detached from its strip. The finally block still
                    // clears forceKeepUp when the close is canceled or throws.
                    dptw.Visible = false;
                    this.RemoveFromAutoHide(dptw);
                } finally {
                    if(p!=null) p.forceKeepUp = false;
                }
                // The window is also removed from this model's own control collection when it sits
                // there directly.
                if (this.Controls.Contains(dptw))
                {
                    ControlManager.Remove(this.Controls, dptw);
                }
            }
            else {
                dptw.InvokeOnClosing(e);
                if(e.Cancel) { manager.suppressNotify = false; return; }
                DockModelTreeNode node = dtr.Root.SearchContent(dtr.Root,dptw);
                if(node != null) {
                    // A docked or floating window leaves the layout only when it has no pages
                    // left. A floating one is restored first, and its memory is filled with the
                    // Remove action before removal.
                    if(dptw != null && dptw.Pages.Count == 0) {
                        if(dptw.WindowStatus == WindowStatus.Floating) dptw.Restore();
                        dptw.Memory.FillMemory(dptw,MemoryAction.Remove);
                        RemoveContent(dptw);
                    }
                }
            }

            manager.suppressNotify = false;
            // Runs after suppressNotify is cleared, so the pages are told about the final state.
            dptw.NotifyPages();
        }

        internal void NotifyPinToggled(DockPanelToolWindow dptw) {
            if(dptw != null) {
                
                // A window that is not a popup and can auto-hide is hidden, after first being
                // restored if it is floating. An auto-hidden window passes the toggle to its strip
                // instead.
                if(!dptw.IsPopup && dptw.CanAutoHide) {
                    if(dptw.WindowStatus == WindowStatus.Floating) dptw.Restore();
                    this.MakeAutoHide(dptw);
                }
                else if(dptw.IsAutoHidden && dptw.CurrentHidePlace!=null) {
                    dptw.CurrentHidePlace.NotifyPinToggled();
                }
            }
        }

        /// <summary>
        /// Counts only the document panels among Panels. For example, two documents and three tool
        /// windows give 2.
        /// </summary>
        internal int CountDocuments() {            
            int i=0;
            foreach(DockPanel p in this.Panels) if(p is DockPanelDocument) i++;
            return i;
        }

        internal void StartDraggingDocument(DockPanelDocument doc, DockDocumentSelector sel) {
            // These three drag methods forward to the manager and do nothing when there is no
            // manager.
            if(manager!=null) manager.StartDraggingDocument(doc,sel);
        }

        internal void StartDraggingDocumentLowLevel(DockPanelDocument doc, DockDocumentSelector sel) {
            if(manager!=null) manager.StartDraggingDocumentLowLevel(doc,sel);
        }

        internal void StopDraggingDocument(DockPanelDocument doc) {
            if(manager!=null) manager.StopDraggingDocument(doc);
        }

        private void NewVerticalTabGroup(object sender, System.EventArgs e) {
            PlusMenuItem item = sender as PlusMenuItem;
            // Handles the menu item that creates a new tab group with vertical orientation.
            this.NewTabGroup(item,Orientation.Vertical);            
        }

        #endregion
    }
}
