/*
 * Draws and runs the tab strip across the top of a DockPanelDocument. The strip holds one tab for
 * each visible page selector, with close, document-list and scroll-arrow buttons at the right.
 * Layout is cached: anything that moves tabs sets layoutDirty, and the next OnPaint calls
 * ComputeLayout to place the buttons and the tabs from firstVisibleSelector onward before drawing.
 * Mouse handlers hit-test tabs and buttons, activate pages through ActivatePage, reorder tabs
 * during low-level drags, and raise close or scroll requests when a pressed button is released
 * over itself. Colours and fonts come from the parent's header theme when IsThemed, and otherwise
 * from this header's own BrushEx and Font fields, which report edits back through IBrushNotify.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Text;
using System.Windows.Forms;

using Pelmero.Collections;
using Pelmero.Drawing;
using Pelmero.Windows.Forms;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Windows.Forms.Docking.Theme;
using Pelmero.Windows.Forms.Docking.Design;
using Pelmero.Windows.Forms.Design;


namespace Pelmero.Windows.Forms.Docking
{
    /// <summary>
    /// Kept off the designer toolbox; the constructor refuses to create a header without an owning
    /// document, and most members read pages, model and theme from that owner.
    /// </summary>
    [ToolboxItem(false)]
    public class DockPanelDocumentHeader : DockPanelHeader, IBrushNotify
    {
        #region Fields
        /// <summary>
        /// Selector drawn in its hover state while no mouse button is down; OnMouseMove swaps it,
        /// OnMouseEnter sets it and OnMouseLeave clears it.
        /// </summary>
        private DockDocumentSelector	hotSelector;        
        /// <summary>
        /// ComputeLayout places these buttons from the right edge inward in the order close,
        /// document list, right arrow, left arrow.
        /// </summary>
        private HeaderButton			leftArrow;
        private HeaderButton			rightArrow;
        private HeaderButton			closeButton;
        private HeaderButton			docList;

        /// <summary>
        /// Rebuilt every time the list button is released: the switch item and the separator come
        /// first, then one checkable item per page whose Tag holds that page.
        /// </summary>
        private PlusContextMenu			docListMenu;
        /// <summary>
        /// Set on mouse-down inside an enabled button and cleared on mouse-up; while one is set,
        /// the other buttons do not turn hot, and moving back over the captured button shows it
        /// pressed again.
        /// </summary>
        private bool					leftArrowCaptured;
        private bool					rightArrowCaptured;
        private bool					closeButtonCaptured;
        private bool					docListCaptured;
        /// <summary>
        /// Records that the pointer left a pressed button, so OnMouseMove drops the pressed look
        /// once instead of on every move.
        /// </summary>
        private bool					leftArrowMovedAway;
        private bool					rightArrowMovedAway;
        private bool					closeButtonMovedAway;
        private bool					docListMovedAway;
        /// <summary>
        /// True when tab and button bounds are stale; OnPaint recomputes them before drawing. It
        /// starts true so the first paint performs a layout.
        /// </summary>
        private bool					layoutDirty = true;
        /// <summary>
        /// Selectors placed by the last ComputeLayout, in left-to-right order; hit tests and
        /// painting only look at these, never at hidden or scrolled-off pages.
        /// </summary>
        private DockDocumentVisibleSelectorCollection visibleSelectors;
        /// <summary>
        /// Selector of the selected page in the tab branch of ActivatePage; OnCloseRequested
        /// removes the page it belongs to, and drag reordering swaps around its index.
        /// </summary>
        private DockDocumentSelector	activeSelector;
        private bool					allowDragging;
        /// <summary>
        /// Page index of the leftmost tab drawn; the arrow buttons move it by one and
        /// BringSelectorInView moves it to show a given tab.
        /// </summary>
        private int						firstVisibleSelector;
        /// <summary>
        /// Page index of the last visible selector placed by the latest layout; reset to 0 at the
        /// start of each layout, and compared against in BringSelectorInView.
        /// </summary>
        private int						lastVisibleSelector;        
        private DockPanelDocument		parentWindow;
        /// <summary>
        /// Unthemed padding: 2 px on the left only, so the first tab starts 2 px in from the edge.
        /// </summary>
        private Pelmero.Windows.Forms.Docking.DockPaddingEdges edges = new Pelmero.Windows.Forms.Docking.DockPaddingEdges(2,0,0,0);
        private Color					flatBorderColor;
        private Color					selectedFlatBorderColor;
        private BrushEx					foreBrush;
        private BrushEx					backBrush;
        private BrushEx					tabForeBrush;
        private BrushEx					tabBackBrush;
        private Font					tabFont;
        private BrushEx					tabSelectedBackBrush;
        private BrushEx					tabSelectedForeBrush;
        private Font					tabSelectedFont;
        private StringAlignment			tabTextAlignment;


        /// <summary>
        /// Selector under the pointer when a left-button drag may begin.
        /// </summary>
        internal DockDocumentSelector draggedSel;

        /// <summary>
        /// Low-level drag state: preparingToStartDrag is armed on mouse-down, dragging starts once
        /// the pointer moves more than 5 px over the same tab, and dragOldPoint holds the
        /// mouse-down position.
        /// </summary>
        private bool dragging;
        private Point dragOldPoint;
        private bool preparingToStartDrag;

        /// <summary>
        /// Selector most recently swapped while dragging; it blocks a second swap with the same tab
        /// until the pointer returns over the dragged tab.
        /// </summary>
        private DockDocumentSelector justSwitched;

        /// <summary>
        /// Fixed menu entries that head docListMenu; docListMenu_Popup removes or re-adds both
        /// together depending on whether the model allows MDI windows.
        /// </summary>
        private PlusMenuItem			miSwitch;
        private PlusMenuItem			miSeparator;
        #endregion

        #region Events
        /// <summary>
        /// Backing delegates for the custom event accessors at the end of the class; the On... and
        /// ActivatePage methods invoke them directly.
        /// </summary>
        private EventHandler			closeRequestedHandler;
        private EventHandler			rightRequestedHandler;
        private EventHandler			leftRequestedHandler;
        private EventHandler			activeDocumentChangedHandler;
        private EventHandler			activeDocumentClosingHandler;
        private BeforeCloseEventHandler	closingHandler;
        #endregion
        /// <summary>
        /// Builds the four header buttons and their paint handlers, the default brushes and fonts,
        /// and the document-list menu; nothing is laid out until the first paint.
        /// </summary>
        public DockPanelDocumentHeader(DockPanelDocument parentWindow)
        {
            // A null owner raises ArgumentException, not ArgumentNullException, naming the
            // parentWindow parameter.
            if(null == parentWindow)
            {
                throw(new ArgumentException("A DockPanelDocumentHeader must be associated with a DockPanelDocument!", "parentWindow"));
            }

            this.closeButton	= new HeaderButton(this);
            this.leftArrow		= new HeaderButton(this);
            this.rightArrow		= new HeaderButton(this);
            this.docList		= new HeaderButton(this);
            this.flatBorderColor = Color.Black;

            this.closeButton.PaintDisabled	+= new PaintEventHandler(this.closeButton_PaintDisabled);
            this.closeButton.PaintHot		+= new PaintEventHandler(this.closeButton_PaintHot);
            this.closeButton.PaintPressed	+= new PaintEventHandler(this.closeButton_PaintPressed);
            this.closeButton.PaintNormal	+= new PaintEventHandler(this.closeButton_PaintNormal);
            
            this.leftArrow.PaintDisabled	+= new PaintEventHandler(this.leftArrow_PaintDisabled);
            this.leftArrow.PaintHot			+= new PaintEventHandler(this.leftArrow_PaintHot);
            this.leftArrow.PaintPressed		+= new PaintEventHandler(this.leftArrow_PaintPressed);
            this.leftArrow.PaintNormal		+= new PaintEventHandler(this.leftArrow_PaintNormal);
            
            this.rightArrow.PaintDisabled	+= new PaintEventHandler(this.rightArrow_PaintDisabled);
            this.rightArrow.PaintHot		+= new PaintEventHandler(this.rightArrow_PaintHot);
            this.rightArrow.PaintPressed	+= new PaintEventHandler(this.rightArrow_PaintPressed);
            this.rightArrow.PaintNormal		+= new PaintEventHandler(this.rightArrow_PaintNormal);

            this.docList.PaintDisabled		+= new PaintEventHandler(this.docList_PaintDisabled);
            this.docList.PaintHot			+= new PaintEventHandler(this.docList_PaintHot);
            this.docList.PaintNormal		+= new PaintEventHandler(this.docList_PaintNormal);
            this.docList.PaintPressed		+= new PaintEventHandler(this.docList_PaintPressed);

            // Only width and height matter here; ComputeLayout replaces X and Y on every layout,
            // keeping these sizes.
            this.closeButton.Bounds			= new Rectangle(0, 0, 14, 18);
            this.leftArrow.Bounds			= new Rectangle(0, 0, 12, 18);
            this.rightArrow.Bounds			= new Rectangle(0, 0, 12, 18);
            this.docList.Bounds				= new Rectangle(0, 0, 16, 18);

            this.layoutDirty				= true;
            this.parentWindow				= parentWindow;
            this.BackColor					= SystemColors.Info;
            this.ForeColor					= SystemColors.GrayText;
            this.backBrush					= new BrushEx(SystemColors.Info);
            this.foreBrush					= new BrushEx(SystemColors.GrayText);
            this.Height						= 24;
            this.allowDragging				= true;
            this.visibleSelectors			= new DockDocumentVisibleSelectorCollection(this);
            this.tabBackBrush				= new BrushEx(SystemColors.Info);
            this.tabForeBrush				= new BrushEx(SystemColors.ControlDarkDark);
            this.tabSelectedForeBrush		= new BrushEx(SystemColors.ControlText);
            this.tabSelectedBackBrush		= new BrushEx(SystemColors.Control);
            this.tabFont					= new Font(Control.DefaultFont, FontStyle.Bold);
            this.tabSelectedFont			= new Font(Control.DefaultFont, FontStyle.Bold);
            this.tabTextAlignment			= StringAlignment.Near;

            // Each owned brush reports edits back to this header, whose OnBrushChanged repaints
            // it.
            tabBackBrush.NotifyItem			= this;
            tabForeBrush.NotifyItem			= this;
            tabSelectedBackBrush.NotifyItem = this;
            tabSelectedForeBrush.NotifyItem = this;
            backBrush.NotifyItem			= this;
            foreBrush.NotifyItem			= this;

            docListMenu = new PlusContextMenu();
            miSwitch = new PlusMenuItem(StringProvider.SwitchToMDIWindows);
            docListMenu.MenuItems.Add(miSwitch);

            miSeparator = new PlusMenuItem("-");
            docListMenu.MenuItems.Add(miSeparator);

            miSwitch.Click +=new EventHandler(miSwitch_Click);
            docListMenu.Popup +=new EventHandler(docListMenu_Popup);

            // All painting happens in OnPaint on a double buffer, so the background fill and the
            // tab drawing don't flicker between steps.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

        }
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The finally block lets the base control dispose even if releasing a brush or the
            // menu throws.
            try
            {
                if( disposing )
                {
                    if(docListMenu != null)
                    {
                        // Detaches item_Click from every item but miSwitch; the separator never
                        // had it attached, and removing a handler that isn't attached does
                        // nothing.
                        foreach(PlusMenuItem mi in docListMenu.MenuItems)
                        {
                            if(mi != miSwitch)
                            {
                                mi.Click -= new EventHandler(item_Click);		
                            }						
                        }
						
                        miSwitch.Click -= new EventHandler(miSwitch_Click);
                        docListMenu.Popup -= new EventHandler(docListMenu_Popup);
						
                        docListMenu.MenuItems.Clear();
                        docListMenu.Dispose();
                    }
					
                    // These brushes and fonts were created in the constructor or given through the
                    // property setters; they are released only on explicit disposal.
                    foreBrush.Dispose();
                    backBrush.Dispose();
                    tabForeBrush.Dispose();
                    tabBackBrush.Dispose();
                    tabFont.Dispose();
                    tabSelectedBackBrush.Dispose();
                    tabSelectedForeBrush.Dispose();
                    tabSelectedFont.Dispose();
                }
            }
            finally
            {
                base.Dispose( disposing );
            }
        }

        #endregion
		#region Non-public methods
		/// <summary>
		/// Selects the page at index. An index out of range returns silently, unlike
		/// BringSelectorInView which throws. In MdiWindows style it activates the MDI form that
		/// hosts the page body and flips the Active flags. Otherwise it swaps the active selector,
		/// tells both the old and new page that their selection changed, scrolls the new tab into
		/// view, raises ActiveDocumentChanged and makes the owner the manager's active window.
		/// </summary>
		internal void ActivatePage(int index)
		{
			if(index < 0 || index >= this.ParentDocument.Pages.Count) 
			{
				return;
			}

			// Activate the page
			DockPanelDocumentPage panel = this.ParentDocument.Pages[index];
			
			// The MDI branch only runs when the page body sits on a DockDocumentMdi form; it does
			// not assign activeSelector, set the selected index or raise ActiveDocumentChanged.
			if(this.parentWindow.Model != null && parentWindow.Model.MdiStyle == DockDocumentMdiStyle.MdiWindows)
			{
				DockPanelDocumentBody body = panel.Body;
				if(body.FindForm() != null)
				{
					DockDocumentMdi mdi = body.FindForm() as DockDocumentMdi;
					if(mdi != null)
					{
						if(activeSelector != null)
						{
							activeSelector.Active = false;
						}
						mdi.Activate();
						panel.Selector.Active = true;
					}
				}
				
			}
			else
			{
				// Deactivate the currently active page
				if(this.activeSelector != null)
				{
					// Picking the page that is already active returns early, so no
					// selection-changed notifications, events or repaint happen.
					if( this.activeSelector == this.parentWindow.Pages[index].Selector )
					{
						return;
					}
				
					this.activeSelector.Active = false;
					// The old page is looked up by its selector and told of the change only after
					// its Active flag is cleared, so its handler already sees it as unselected.
					DockPanelDocumentPage p = this.parentWindow.Pages.GetPageBySelector(this.activeSelector);
					if(p != null)
					{
						p.OnSelectedChanged();				
					}
				}
				
				
				panel.Selector.Active = true;
			
				// Scrolls before the owner's selected index changes, and again after the new
				// page's selection handler has run.
				BringSelectorInView(index);
				this.parentWindow.SetSelectedIndex(index);
				this.activeSelector = this.ParentDocument.Pages[index].Selector;
				
				
				panel = this.parentWindow.Pages.GetPageBySelector(this.activeSelector);
				if(panel != null)
				{
					panel.OnSelectedChanged();				
				}
			
				BringSelectorInView(index);
		
				if(this.activeDocumentChangedHandler != null) this.activeDocumentChangedHandler(this, EventArgs.Empty);
				// Every link in the chain is checked for null, and SetActiveWindow is only called
				// when the manager's active window differs, so reactivating the same document
				// makes no extra calls.
				if(this.ParentDocument != null
					&& this.ParentDocument.Model != null 
					&& this.ParentDocument.Model.Manager != null 
					&& this.ParentDocument.Model.Manager.ActiveWindow != this.ParentDocument) 
				{
					this.ParentDocument.Model.Manager.SetActiveWindow(this.ParentDocument);
				}
				// Refresh repaints at once, so the new layout and the Active flags show before
				// this method returns.
				this.layoutDirty = true;
				Refresh();
			}
		}

		/// <summary>
		/// Rebuilds docListMenu from the current pages on every open, so the list always matches
		/// the page order and the checked item marks the active selector.
		/// </summary>
		private void ShowDocListContextMenu()
		{
			// Unhooks the previous page items before Clear, so item_Click stays attached only to
			// the items built here.
			foreach(PlusMenuItem mi in docListMenu.MenuItems)
			{
				mi.Click -= new EventHandler(item_Click);		
			}

			docListMenu.MenuItems.Clear();

			docListMenu.MenuItems.Add(this.miSwitch);
			docListMenu.MenuItems.Add(this.miSeparator);

			foreach(DockPanelDocumentPage page in parentWindow.Pages)
			{
				PlusMenuItem mi = new PlusMenuItem(page.Text);				
				if(page.Selector.Active)
				{
					mi.Checked = true;
				}

				// item_Click reads the page back from Tag, so the menu never depends on item
				// positions.
				mi.Tag = page;
				docListMenu.MenuItems.Add(mi);
				mi.Click +=new EventHandler(item_Click);				
			}
			
			if(parentWindow.Model != null)
			{
				docListMenu.Model = parentWindow.Model;
			}

			// Positioned 2 px below the list button's bottom edge, at its left edge, with
			// parentWindow as the control the point refers to.
			docListMenu.Show(parentWindow, new Point(this.docList.Bounds.Left,this.docList.Bounds.Bottom + 2));
		}

		/// <summary>
		/// Changes firstVisibleSelector so the tab at index is shown. It throws on an index out of
		/// range. The change shows only on the next paint, since it sets layoutDirty and
		/// invalidates without laying out.
		/// </summary>
		public void BringSelectorInView(int index)
		{
			if(index < 0 || index >= this.ParentDocument.Pages.Count) 
			{
				throw(new ArgumentException(SR.GetString("indexOutOfRange"), "index"));
			}


			DockDocumentSelector selector = this.ParentDocument.Pages[index].Selector;
			{
				// A tab left of the strip becomes the first tab shown.
				if(index < firstVisibleSelector)
				{
					this.firstVisibleSelector = index;
					this.layoutDirty = true;
					Invalidate();
				}
				else if(index >= lastVisibleSelector)
				{
					int start = CalculateVisibleLength(index);
					if(start > -1)
					{
						this.firstVisibleSelector = start;
						this.layoutDirty = true;
						Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Returns the first laid-out selector under the point, or null. In StandardFlat style,
		/// tabs that carry a region are tested by shape instead of by bounding box.
		/// </summary>
		public DockDocumentSelector GetSelectorAtXY(int x, int y) 
		{
			DockDocumentTabStyle tabStyle = this.IsThemed ? this.Theme.TabStyle : this.ParentDocument.TabStyle;
			foreach(DockDocumentVisibleSelector selector in this.visibleSelectors)
			{
				

				if(tabStyle == DockDocumentTabStyle.StandardFlat)
				{
					if(selector.Selector.region != null)
					{
						// Copies the region so the Exclude below does not change the selector's
						// own region.
						Region reg = new Region(selector.Selector.region.GetRegionData());
						// Where an inactive tab overlaps its right-hand neighbour, the overlap
						// belongs to the neighbour; an active tab keeps the whole of its shape.
						if(!selector.Selector.Active && selector.Selector.NextSelector != null)
						{
							reg.Exclude(selector.Selector.NextSelector.region);
						}
				
						if(reg.IsVisible(x, y))
						{
							return selector.Selector;
						}


					}
					else if(selector.Selector.Bounds.Contains(x,y) )
					{
						return selector.Selector;
					}			
				}
				else
				{
					if(selector.Selector.Bounds.Contains(x,y))
					{
						return selector.Selector;
					}

				}
			}
			return null;
		}

		/// <summary>
		/// Marks the layout stale and repaints at once, for callers outside the class that changed
		/// pages or styles.
		/// </summary>
		public void RefreshLayout()
		{
			this.layoutDirty = true;
			base.Refresh();
		}

		#endregion
		#region Non-public layout methods
		/// <summary>
		/// Returns the page index that should be first on screen so the tab at index still fits, or
		/// -1 when index is out of range or less than 6 px is left after the buttons. It walks left
		/// from index adding the widths of visible selectors until they reach the room left.
		/// Example: Width 300 with close and both arrows shown leaves 300-14-12-12 = 262; with 100
		/// px tabs, starting at 5 it adds tabs 5, 4 and 3 (300 ≥ 262), stops at 3 and returns 4, so
		/// tabs 4 and 5 are shown.
		/// </summary>
		private int CalculateVisibleLength(int index)
		{

			int start = index;

			if(index < 0 || index >= this.parentWindow.Pages.Count)
			{
				return -1;
			}
			int len = this.Width;
			len -= this.closeButton.Visible ? this.closeButton.Bounds.Width : 0; 
			len -= this.leftArrow.Visible ? this.leftArrow.Bounds.Width : 0;
			len -= this.rightArrow.Visible ? this.leftArrow.Bounds.Width : 0;
		
			if(len <= 5)
			{
				return -1;
			}

			int length = 0;
			DockDocumentSelector selector;
			// Widths are read from the current Bounds, which are set by the last layout; hidden
			// selectors add nothing but still move the walk left.
			while(index >= 0 && length < len)
			{
				selector = this.parentWindow.Pages[index].Selector;
				if(selector.Visible)
				{
					length += selector.Bounds.Width;
				}
				if(length < len)
				{
					index = (index > int.MinValue ? index - 1 : 0);
				}
			}

			// When the tab at index alone fills the room, the walk never moves, and index itself
			// is returned even though it does not fit.
			if(start == index)
			{
				return index;
			}
			else
			{
				// Otherwise the index reached overflowed the room, so the next one to the right is
				// the first that fits; a walk that ran past page 0 ends at -1 and returns 0.
				return (index < int.MaxValue ? index + 1 : 0);
			}
			
		}

		/// <summary>
		/// Places the buttons and every visible selector from firstVisibleSelector onward, fills
		/// visibleSelectors, and sets which buttons are enabled. It must run before painting or
		/// hit-testing once layoutDirty is set, and OnPaint calls it for that reason. It returns
		/// without changes, leaving the layout dirty, when there is no owning document.
		/// </summary>
		private void ComputeLayout(Graphics g)
		{
			if(this.ParentDocument == null)
			{
				return;
			}
			int left	= 0;
			int top		= 0;
			int bottom	= 0;
			int right	= 0;
			int tabSpacing = 0;

			// Padding and the gap between tabs come from the theme when themed, else from Edges
			// and the owner's TabSpacing.
			if(this.IsThemed)
			{
				left		= Theme.Edges.Left;
				bottom		= Theme.Edges.Bottom;
				top			= Theme.Edges.Top;
				right		= Theme.Edges.Right;
				tabSpacing	= Theme.TabSpacing;
			}
			else
			{
				left		= Edges.Left;
				bottom		= Edges.Bottom;
				top			= Edges.Top;
				right		= Edges.Right;
				tabSpacing	= this.parentWindow.TabSpacing;
			}

			// Buttons are held from repainting while their bounds and enabled state change, and
			// are released at the end, so each change doesn't redraw part of a stale layout.
			closeButton.SuspendRefresh	= true;
			leftArrow.SuspendRefresh	= true;
			rightArrow.SuspendRefresh	= true;
			docList.SuspendRefresh		= true;


			// The list button is shown only when the owner enables it and at least one page
			// exists.
			this.docList.Visible = (parentWindow.EnableDocumentList && parentWindow.Pages.Count > 0);

			bool overFlow = false;
			

			DockDocumentVisibleSelector vSelector;

			// buttonStart counts the pixels taken from the right edge, starting with a 4 px
			// margin. Example at Width 400 with all buttons shown: close at x 382, list at 365,
			// right arrow at 351, left arrow at 338, leaving buttonsWidth 61; all sit at y 1.
			int buttonStart = 4;

			if(this.closeButton.Visible)
			{
				closeButton.Bounds = new Rectangle(this.Width - buttonStart - closeButton.Bounds.Width, 1, closeButton.Bounds.Width, closeButton.Bounds.Height);
				buttonStart += closeButton.Bounds.Width + 1;
			}
			if(this.docList.Visible)
			{
				docList.Bounds = new Rectangle(this.Width - buttonStart - docList.Bounds.Width, 1, docList.Bounds.Width, docList.Bounds.Height);
				buttonStart += docList.Bounds.Width + 1;
			}
			if(this.rightArrow.Visible)
			{
				rightArrow.Bounds = new Rectangle(this.Width - buttonStart - 1 - rightArrow.Bounds.Width, 1, rightArrow.Bounds.Width, rightArrow.Bounds.Height);		
				buttonStart += rightArrow.Bounds.Width + 1;
			}
			if(this.leftArrow.Visible)
			{
				leftArrow.Bounds = new Rectangle(this.Width - buttonStart - 1 - leftArrow.Bounds.Width,1, leftArrow.Bounds.Width, leftArrow.Bounds.Height);
				buttonStart += leftArrow.Bounds.Width;
			}

			int buttonsWidth = buttonStart;

			int width = this.Width;
			int startx = left;
			this.lastVisibleSelector = 0;

			visibleSelectors.Clear();
			
			if(this.parentWindow.Pages.Count == 0)
			{
				// Close is disabled when there are no pages to close.
				this.closeButton.Enabled = false;
			}
			else
			{
				this.closeButton.Enabled = true;
			}

			Font f;
			DockDocumentSelector selector;

			int extraTabWidth = 0;
			// Each tab is widened by the slant of its left and right sides, from the theme or the
			// owner.
			if(IsThemed)
			{
				extraTabWidth = Theme.TabLeftIncline + Theme.TabRightIncline;
			}
			else
			{
				extraTabWidth = this.parentWindow.TabLeftIncline + this.parentWindow.TabRightIncline;
			}
			
			// Pages left of firstVisibleSelector get no new bounds and are not added, so they are
			// neither drawn nor hit-tested.
			for(int i = this.firstVisibleSelector; i < this.parentWindow.Pages.Count; i++)
			{
				selector = this.parentWindow.Pages[i].Selector;
				if(selector.Visible)
				{
					lastVisibleSelector = i;

					// The font depends on whether the tab is active: themed headers take the
					// theme's tab fonts, unthemed ones the selector's own Font and SelectedFont
					// rather than this header's TabFont fields.
					if(this.IsThemed)
					{
						if(selector.Active)
						{
							f = Theme.TabSelectedFont;
						}
						else
						{
							f = Theme.TabFont;
						}
					}
					else
					{
						if(selector.Active)
						{
							f = selector.SelectedFont;
						}
						else
						{
							f = selector.Font;
						}
					}

					// Tabs run from the top padding to the bottom padding; they receive a width of
					// 0 along with the Graphics and font, and the selector's resulting width is
					// then widened by the slant.
					selector.SetBounds(startx,top,0,this.Height - (top+bottom),g,f);
					selector.SetBoundsInternal(selector.Bounds.X, selector.Bounds.Y, selector.Bounds.Width + extraTabWidth, selector.Bounds.Height);

					startx += selector.Bounds.Width + tabSpacing;

					vSelector = new DockDocumentVisibleSelector(selector);
					this.visibleSelectors.Add(vSelector);					

					// A tab that reaches into the button area marks overflow but is still laid
					// out; only a tab that passes the full width ends the loop, after being added,
					// so a partly hidden last tab is still drawn and clipped.
					if(startx > width - buttonsWidth)
					{
						overFlow = true;								
					}
					if(startx > width)
					{
						overFlow = true;
						break;
					}
				}
			}
			
			// The right arrow works only when tabs overflow, the left arrow only when the strip
			// has been scrolled past page 0.
			if(overFlow)
			{
				this.rightArrow.Enabled = true;
			}
			else
			{
				this.rightArrow.Enabled = false;
			}
			if(this.firstVisibleSelector > 0)
			{
				this.leftArrow.Enabled = true;
			}
			else
			{
				this.leftArrow.Enabled = false;
			}

			this.layoutDirty = false;


			closeButton.SuspendRefresh	= false;
			leftArrow.SuspendRefresh	= false;
			rightArrow.SuspendRefresh	= false;
			docList.SuspendRefresh		= false;
		}

		#endregion
		#region Non-public event overrides

		/// <summary>
		/// Paints the background, the tabs clipped to the area left of the buttons, the active tab
		/// on top, the themed bottom strip, the buttons, and a bottom line that leaves a gap under
		/// the active tab. A stale layout is recomputed first, because every bound used below comes
		/// from ComputeLayout.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// top and bottom stay 0 unless themed, so the bottom strip and its borders further
			// down are drawn only for themed headers.
			int top		= 0;
			int bottom	= 0;
			bool itHasActiveSelector = false;

			int right	= 0;

			if(this.IsThemed)
			{
				DockDocumentWindowHeaderTheme headerTheme = Theme;
				
				int left		= headerTheme.Edges.Left;
				bottom		= headerTheme.Edges.Bottom;
				top			= headerTheme.Edges.Top;
				right		= headerTheme.Edges.Right;
			}
			
			Graphics g = e.Graphics;
			if(layoutDirty)
			{
				ComputeLayout(g);
			}

			Rectangle rect = ClientRectangle;

			Brush brush=null;

			if(IsThemed)
			{
				brush = Theme.BackBrush.GetBrush(rect);
			}
			else
			{
				brush = BackBrush.GetBrush(rect);
			}
			

			e.Graphics.FillRectangle(brush, rect);

			
			// Width of the button area kept out of the tab clip: one pixel of spacing per visible
			// button plus its width.
			int buttonsWidth = 0;

			buttonsWidth += this.closeButton.Visible ? this.closeButton.Bounds.Width + 1 : 0;
			buttonsWidth += this.leftArrow.Visible ? this.closeButton.Bounds.Width + 1 : 0;
			buttonsWidth += this.rightArrow.Visible ? this.closeButton.Bounds.Width + 1 : 0;
			buttonsWidth += this.docList.Visible ? this.docList.Bounds.Width + 1 : 0;

			DockDocumentTabStyle tabStyle = IsThemed ? Theme.TabStyle : this.parentWindow.TabStyle;

			// The clip is set inside a graphics container, so EndContainer restores the unclipped
			// state before the buttons and borders are drawn.
			GraphicsContainer c = g.BeginContainer();

			rect = this.ClientRectangle;
			
			Rectangle buttonsRect = new Rectangle(Width - buttonsWidth, top, buttonsWidth, Height - (top+bottom));

			rect.Width -= buttonsWidth;

			g.SetClip(rect);

			DockDocumentSelector drawn = null;


			GraphicsPath p;
			foreach(DockDocumentVisibleSelector livesel in this.visibleSelectors)
			{
				rect = livesel.Selector.Bounds;
				
				// Corner shapes are only filled for tabs that have a size; the tab is painted
				// whether or not it is empty.
				if(!rect.IsEmpty)
				{
					// FlatNotched fills the top-left corner triangle, with 4 px legs, using the
					// header background before the tab paints.
					if(tabStyle == DockDocumentTabStyle.FlatNotched)
					{
						p = new GraphicsPath();
						p.AddLine(rect.X, rect.Y, rect.X + 4, rect.Y);
						p.AddLine(rect.X+4, rect.Y, rect.X, rect.Y + 4);
						p.AddLine(rect.X, rect.Y + 4, rect.X, rect.Y);
						p.CloseFigure();

						g.FillPath(IsThemed ? Theme.BackBrush.GetBrush(p.GetBounds()) : BackBrush.GetBrush(p.GetBounds()), p);
						p.Dispose();
					}
					else if(tabStyle == DockDocumentTabStyle.FlatDoubleNotched || tabStyle == DockDocumentTabStyle.Full3D)
					{
						Rectangle tabRect = rect;
						GraphicsPath p1 = new GraphicsPath(),
							p2 = new GraphicsPath();

						const int nW = 2;
						const int nWM1 = nW-1;


						p1.AddLine(tabRect.X, tabRect.Y, tabRect.X + nW, tabRect.Y);
						p1.AddLine(tabRect.X + nW, tabRect.Y, tabRect.X, tabRect.Y + nW);
						p1.AddLine(tabRect.X, tabRect.Y + nW, tabRect.X, tabRect.Y);					
						p1.CloseFigure();

						p2.AddLine(tabRect.X + tabRect.Width-nWM1-nW, tabRect.Y, tabRect.X + tabRect.Width, tabRect.Y);
						p2.AddLine(tabRect.X + tabRect.Width, tabRect.Y, tabRect.X + tabRect.Width, tabRect.Y + nW);
						p2.AddLine(tabRect.X + tabRect.Width, tabRect.Y + nW, tabRect.X + tabRect.Width-nWM1-nW, tabRect.Y);

						p2.CloseFigure();

						g.FillPath(IsThemed ? Theme.BackBrush.GetBrush(p1.GetBounds()) : BackBrush.GetBrush(p1.GetBounds()), p1);
						g.FillPath(IsThemed ? Theme.BackBrush.GetBrush(p2.GetBounds()) : BackBrush.GetBrush(p2.GetBounds()), p2);
						
						p1.Dispose();
						p2.Dispose();
					}     
					else if(tabStyle == DockDocumentTabStyle.FlatRounded)
					{
						const int notch = 6;

						GraphicsPath p1 = new GraphicsPath(),
							p2 = new GraphicsPath();
						
						p1.AddLine(rect.X, rect.Y	, rect.X + notch, rect.Y);
						p1.AddArc (rect.X, rect.Y	, 2*notch, 2*notch, 180, 90);
						p1.AddLine(rect.X, rect.Y + notch, rect.X, rect.Y);
						p1.CloseFigure();

						p2.AddLine (rect.X + rect.Width-notch, rect.Y			, rect.X + rect.Width, rect.Y);
						p2.AddLine (rect.X + rect.Width      , rect.Y 			, rect.X + rect.Width, rect.Y + notch);
						p2.AddArc  (rect.X + rect.Width-2*notch, rect.Y			, 2*notch-1, 2*notch-1, -90, 90);

                        p2.CloseFigure();

						g.FillPath(IsThemed ? Theme.BackBrush.GetBrush(p1.GetBounds()) : BackBrush.GetBrush(p1.GetBounds()), p1);
						g.FillPath(IsThemed ? Theme.BackBrush.GetBrush(p2.GetBounds()) : BackBrush.GetBrush(p2.GetBounds()), p2);
						
						p1.Dispose();
						p2.Dispose();
					}                     
					
				}

				livesel.Selector.OnPaint(g);
		
				// The active tab is remembered and painted a second time after all others, so it
				// lies above neighbours that overlap it.
				if(livesel.Selector.Active)
				{
					itHasActiveSelector = true;
					drawn = livesel.Selector;
				}
				// buttonsWidth now holds the right edge of the last tab drawn, which the bottom
				// line uses as its start when no active tab is visible.
				buttonsWidth = rect.Right;
			}

			if(drawn != null)
			{
				drawn.OnPaint(g);
			}
	
			g.EndContainer(c);


			rect = ClientRectangle;
			rect.Y = Height - bottom-1;
			rect.Width = buttonsWidth;
			rect.Height = bottom + 1;


			// Strip of height bottom along the bottom edge, filled with the selected-tab back
			// brush when the active tab is on screen, so the tab and the strip below it share one
			// fill.
			rect.Y = Height - bottom;
			rect.Width = Width;
			rect.Height = bottom;
			if(rect.Height > 0)
			{
				if(itHasActiveSelector)
				{
					brush = Theme.TabSelectedBackBrush.GetBrush(rect);
				}
				else
				{
					brush = Theme.BackBrush.GetBrush(rect);
				}

				
				e.Graphics.FillRectangle(brush, rect);

				// Border3DStyle.Flat draws one-pixel side lines in FlatBorderColor; any other
				// style except Adjust draws 3D left and right sides.
				if(IsThemed)
				{
					Border3DStyle style = parentWindow.Theme.DocumentWindowTheme.BodyTheme.Border3DStyle;
					if(style == Border3DStyle.Flat)
					{
						Color color = FlatBorderColor;
						Pen	 pen = new Pen(color);
						e.Graphics.DrawLine(pen, rect.X, rect.Y, rect.X, rect.Y + rect.Height);
						e.Graphics.DrawLine(pen, rect.X + rect.Width - 1, rect.Y, rect.X + rect.Width - 1, rect.Y + rect.Height);
						pen.Dispose();
					}
					else if(style != Border3DStyle.Adjust)
					{
						
						
						ShapePaint.DrawBorder3D(e.Graphics, rect, style, Border3DSide.Left | Border3DSide.Right);		
					}
				}
			}

			// XPTab also covers the button area with the brush chosen last, before the buttons
			// paint over it.
			if(tabStyle == DockDocumentTabStyle.XPTab)
			{
				e.Graphics.FillRectangle(brush, buttonsRect);
			}

			// Buttons are painted outside the tab clip, so tabs never cover them.
			this.closeButton.OnPaint(e.Graphics);
			this.rightArrow.OnPaint(e.Graphics);
			this.leftArrow.OnPaint(e.Graphics);
			this.docList.OnPaint(e.Graphics);

			Pen pen2 = null;
			// Without a visible active tab the line starts at x 0; in every case it starts no
			// further right than the button area.
			if(!itHasActiveSelector)
			{
				buttonsWidth = 0;
			}

			buttonsWidth = Math.Min(buttonsWidth, buttonsRect.X);

			// Draw bottom line.
			switch(tabStyle)
			{
				case DockDocumentTabStyle.Standard3D:
					pen2 = new Pen(SystemColors.ControlLightLight);
					g.DrawLine(pen2, buttonsWidth, Height - bottom -1, Width, Height - bottom - 1);
                    break;
				case DockDocumentTabStyle.StandardFlat:
				case DockDocumentTabStyle.FlatNotched:
				case DockDocumentTabStyle.FlatDoubleNotched:
				case DockDocumentTabStyle.FlatRounded:
				case DockDocumentTabStyle.XPTab:
					Color color;
					if(ActiveSelector != null)
					{
						if(this.IsThemed)
						{
							color = Theme.TabSelectedFlatBorderColor;
						}
						else
						{
							color = ActiveSelector.SelectedFlatBorderColor;
						}
					}
					else
					{
						if(this.IsThemed)
						{
							color = Theme.TabFlatBorderColor;
						}
						else
						{
							color = FlatBorderColor;
						}
					}
					pen2 = new Pen(color);
					int z = tabStyle == DockDocumentTabStyle.XPTab ? 3 : 0;
					int s = tabStyle == DockDocumentTabStyle.XPTab ? 6 : 0;

					// With a visible active tab the line is split: from 0 to the tab's left edge,
					// then from its right edge (no further than the left arrow) to the full width.
					// XPTab moves the split 6 px in on the left and 3 px out on the right.
					if(drawn != null)
					{
						g.DrawLine(pen2, 0, Height - bottom - 1, drawn.Bounds.Left + s, Height - bottom-1);
						g.DrawLine(pen2, 
							Math.Min(drawn.Bounds.Right + z, leftArrow.Bounds.Left), 
							Height - bottom - 1, 
							Width, Height - bottom -1);
					}
					else
					{
						g.DrawLine(pen2, buttonsWidth, Height - bottom -1, Width, Height - bottom - 1);
					}
					break;
				// Full3D draws two lines: a light one on the bottom row and a lighter one above
				// it.
				case DockDocumentTabStyle.Full3D:
					pen2 = new Pen(SystemColors.ControlLightLight);
					g.DrawLine(pen2, buttonsWidth, Height - bottom -1, Width, Height - bottom - 1);
					pen2.Color = SystemColors.ControlLight;
					g.DrawLine(pen2, buttonsWidth, Height - bottom - 2, Width, Height - bottom - 2);
					break;
			}

			if(pen2 != null) pen2.Dispose();
		}

		/// <summary>
		/// A size change can alter which tabs fit and where the buttons go, so the layout is
		/// recomputed on the next paint.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.layoutDirty = true;
			Invalidate();
		}

		/// <summary>
		/// Makes the owning document the model's active window, activates a clicked tab, shows its
		/// context menu on a right click, prepares a tab drag on a left click, and presses any
		/// enabled button under the pointer.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			DockDocumentSelector selector = GetSelectorAtXY(e.X, e.Y);

			if(this.ParentDocument.Model.ActiveWindow != this.ParentDocument)
			{
				parentWindow.Model.ActiveWindow = this.ParentDocument;
			}

			if(selector != null)
			{
				// The owner's layout is refreshed too, since activating a page can change what the
				// owner shows.
				this.ActivatePage(parentWindow.Pages.GetIndexBySelector(selector));
				this.parentWindow.RefreshLayout();
				this.parentWindow.Invalidate();
				
				if(e.Button == MouseButtons.Right)
				{
					// The menu shows only when the selector allows it and has items; a
					// DockContainer parent gives it the container's root model.
					if(!selector.DisableContextMenu && selector.ContextMenu.MenuItems.Count > 0)
					{
						DockContainer dock = parentWindow.Parent as DockContainer;
						if(dock != null)
						{
							selector.ContextMenu.Model = dock.RootModel;
						}
						selector.ContextMenu.Show((Control)this, new Point(e.X, e.Y));
					}
				}
			}

			// Span from the left arrow's left edge to the close button's right edge at full
			// height; presses inside it never start a tab drag. These bounds are kept even when a
			// button is hidden.
			Rectangle controlButtons = leftArrow.Bounds;
			controlButtons.Width = closeButton.Bounds.Right - leftArrow.Bounds.Left;
			controlButtons.Y		= this.ClientRectangle.Y;
			controlButtons.Height	= this.ClientRectangle.Height;

			if(this.allowDragging)
			{
				if(MouseButtons.Left == e.Button && null != selector && parentWindow.Model.CanChangeDocWindowTabOrder && !controlButtons.Contains(e.X, e.Y) )
				{
					this.draggedSel = selector;
					// With low-level mouse handling, the press only arms the drag; OnMouseMove
					// starts it once the pointer moves more than 5 px.
					if(parentWindow.Model.EnableLowLevelMouse && parentWindow.AllowDrag)
					{
						this.dragOldPoint = new Point(e.X, e.Y);
						this.dragging = false;
						this.preparingToStartDrag = true;
						this.draggedSel = selector;
					}
					else if(ParentDocument.BeginDrag())
					{
						Point pt = this.PointToClient(Control.MousePosition);

                        if(GetSelectorAtXY(pt.X, pt.Y) == draggedSel)
                        {
                            parentWindow.Model.StartDraggingDocument(parentWindow, selector);
                        }
                        else
                        {
                            //the user has "teleported" the mouse elsewhere... Bail out
                            parentWindow.EndDrag(true);
                            draggedSel = null;
                        }
						
					}

				}
			}



			// A button is pressed and captured only when it is enabled and not already pressed;
			// OnMouseUp decides whether the press counts as a click.
			if(this.closeButton.Bounds.Contains(e.X, e.Y))
			{
				if(this.closeButton.Enabled && !this.closeButton.Pressed)
				{
					this.closeButton.Pressed = true;
					this.closeButtonCaptured = true;
				}
				
			}

			if(this.leftArrow.Bounds.Contains(e.X, e.Y))
			{
				if(this.leftArrow.Enabled && !this.leftArrow.Pressed)
				{
					this.leftArrow.Pressed = true;
					this.leftArrowCaptured = true;
				}
			}

			if(this.rightArrow.Bounds.Contains(e.X, e.Y))
			{
				if(this.rightArrow.Enabled && !this.rightArrow.Pressed)
				{
					this.rightArrow.Pressed = true;
					this.rightArrowCaptured = true;
				}
				
			}

			if(this.docList.Bounds.Contains(e.X, e.Y))
			{
				if(this.docList.Enabled && !this.docList.Pressed)
				{
					this.docList.Pressed = true;
					this.docListCaptured = true;
				}
				
			}


			base.OnMouseDown(e);
		}

		/// <summary>
		/// Ends any low-level drag, releases pressed buttons, runs a button's action when it is
		/// released over itself while enabled, and toggles maximize on a middle click over empty
		/// header space.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(parentWindow != null && parentWindow.Model != null && parentWindow.Model.EnableLowLevelMouse)
			{
				// StopDraggingDocument is called only if the drag actually began, not if it was
				// only armed.
				if(dragging)
				{
					parentWindow.Model.StopDraggingDocument(parentWindow);
				}

				dragging = false;
				preparingToStartDrag = false;
				dragOldPoint = Point.Empty;
			}

			// Releasing outside a button clears its pressed state without running its action, the
			// usual click rule.
			if(this.closeButton.Pressed)
			{
				this.closeButton.Pressed = false;
				this.closeButtonCaptured = false;
				if(this.closeButton.Bounds.Contains(e.X, e.Y))
				{
					if(this.closeButton.Enabled)
					{
						this.OnCloseRequested(this, EventArgs.Empty);
					}
				}
			}
			if(this.leftArrow.Pressed)
			{
				this.leftArrow.Pressed = false;
				this.leftArrowCaptured = false;
				if(this.leftArrow.Bounds.Contains(e.X, e.Y))
				{
					if(this.leftArrow.Enabled )
					{
						this.OnMoveLeftRequested(this, EventArgs.Empty);
					}
				}
			}
			if(this.rightArrow.Pressed)
			{
				this.rightArrow.Pressed = false;
				this.rightArrowCaptured = false;
				if(this.rightArrow.Bounds.Contains(e.X, e.Y))
				{
					if(this.rightArrow.Enabled)
					{
						this.OnMoveRightRequested(this, EventArgs.Empty);
					}
				}
			}
			if(this.docList.Pressed)
			{
				this.docList.Pressed = false;
				this.docListCaptured = false;
				if(this.docList.Bounds.Contains(e.X, e.Y))
				{
					if(this.docList.Enabled)
					{						
						ShowDocListContextMenu();
					}
				}
			}


			// Hit-tests the current mouse position rather than the event point.
			Point pos = this.PointToClient(Control.MousePosition);
			DockDocumentSelector selector = GetSelectorAtXY(pos.X, pos.Y);
			if(selector == null && e.Button == MouseButtons.Middle)
			{
				DockModel model = this.parentWindow.Model;
				if(model != null)
				{
					// Middle-clicking the bare strip restores a docked-maximized window and
					// maximizes any other state.
					if(parentWindow.WindowStatus == WindowStatus.DockedMaximized)
					{
                        model.RestoreWindow(parentWindow);
					}
					else
					{
                        model.MaximizeWindow(parentWindow);
					}
				}
                
			}
			
			base.OnMouseUp(e);
		}


		/// <summary>
		/// Tracks the hovered tab, starts and carries out low-level tab drags, and keeps the hot
		/// and pressed looks of the four buttons in line with the pointer.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			DockDocumentSelector selector = GetSelectorAtXY(e.X, e.Y);
			
			
			// Hover only changes with no button down, so a drag does not move the highlight.
			if(e.Button == MouseButtons.None)
			{
				if(selector != this.hotSelector || null == selector)
				{
					if(this.hotSelector != null)
					{
						this.hotSelector.HotInternal = false;
					}
					this.hotSelector = selector;
					if(this.hotSelector != null)
					{
						this.hotSelector.HotInternal = true;
					}
				}
			}

			if(parentWindow.Model.EnableLowLevelMouse)
			{
				// An armed drag starts after a move of more than 5 px in x or y over the tab that
				// was pressed; reaching any other tab first disarms it.
				if(preparingToStartDrag && selector != null)
				{
					if(selector == draggedSel)
					{
						if(Math.Abs(dragOldPoint.X - e.X) > 5 || Math.Abs(dragOldPoint.Y - e.Y) > 5)
						{
							dragging = true;
							preparingToStartDrag = false;
							if(parentWindow != null)
							{
								parentWindow.Model.StartDraggingDocumentLowLevel(parentWindow, selector);
							}
						}
					}
					else
					{
						preparingToStartDrag = false;
					}
				}
				else if(dragging && selector != null)
				{
					// Any button state other than the left button alone ends the drag flag here
					// without telling the model.
					if(e.Button != MouseButtons.Left)
					{
						dragging = false;
					}
					else
					{
						// Indexes are looked up on every move, because each swap changes the
						// active tab's position.
						int newIndex = parentWindow.Pages.GetIndexBySelector(selector);
						int currentIndex = parentWindow.Pages.GetIndexBySelector(activeSelector);

						// Once the pointer is back over the dragged tab, the previously swapped
						// tab may swap again.
						if(newIndex == currentIndex && justSwitched != null)
						{
							justSwitched = null;
						}

						if(newIndex != currentIndex && justSwitched != selector)
						{
							bool switchIt = false;

							// Moving left swaps only after the pointer passes 4 px inside the
							// target tab's right edge; moving right swaps on entry. Example:
							// active tab at 2, pointer over 3, so pages 2 and 3 trade places and
							// the dragged tab is now at 3.
							if(newIndex < currentIndex)
							{
								if(e.X < selector.Bounds.Right - 4)
								{
									switchIt = true;
								}
							}
							else
							{
								switchIt = true;
							}

							if(switchIt)
							{							
								DockPanelDocumentPage tabPage = parentWindow.Pages[currentIndex];				
								// Events are held while the two pages trade places, so the
								// collection does not report the half-finished swap.
								parentWindow.Pages.SuspendEvents(true);
								parentWindow.Pages[currentIndex] = parentWindow.Pages[newIndex];
								parentWindow.Pages[newIndex] = tabPage;
								parentWindow.Pages.SuspendEvents(false);
								justSwitched = selector;

								layoutDirty = true;
								Refresh();
							}
						}

						
						layoutDirty = true;
						Invalidate();
					}
				}
			}
			
			// Inside a button: a captured button shows pressed again, and an uncaptured one turns
			// hot only when no other button holds capture. Outside: hot is dropped and a pressed
			// button is shown released once. The same pattern repeats for each button.
			if(this.closeButton.Bounds.Contains(e.X, e.Y))
			{
				if(closeButtonMovedAway)
				{
					closeButtonMovedAway = false;
				}
				if(this.closeButtonCaptured)
				{
					this.closeButton.Pressed = true;
				}
				else if(!this.closeButton.Hot && !this.closeButton.Pressed && !docListCaptured && !rightArrowCaptured && !leftArrowCaptured) 
				{
					this.closeButton.Hot = true;
				}
			}
			else
			{
				if(this.closeButton.Hot)
				{
					this.closeButton.Hot = false;
				}
				if(this.closeButton.Pressed && !this.closeButtonMovedAway)
				{
					this.closeButtonMovedAway = true;
					this.closeButton.Pressed = false;
				}
			}

			
			if(this.leftArrow.Bounds.Contains(e.X, e.Y))
			{
				if(this.leftArrowMovedAway)
				{
					this.leftArrowMovedAway = false;
				}
				if(leftArrowCaptured)
				{
					this.leftArrow.Pressed = true;
				}
				else if(!leftArrow.Hot && !leftArrow.Pressed && !docListCaptured && !rightArrowCaptured && !closeButtonCaptured) 
				{
					leftArrow.Hot = true;
				}
			}
			else
			{
				if(this.leftArrow.Hot)
				{
					this.leftArrow.Hot = false;
				}

				if(this.leftArrow.Pressed && !this.leftArrowMovedAway)
				{
					this.leftArrowMovedAway = true;
					this.leftArrow.Pressed = false;
				}
			}

			if(this.rightArrow.Bounds.Contains(e.X, e.Y))
			{
				if(this.rightArrowMovedAway)
				{
					this.rightArrowMovedAway = false;
				}
				if(this.rightArrowCaptured)
				{
					this.rightArrow.Pressed = true;
				}
				else if(!rightArrow.Hot && !rightArrow.Pressed && !docListCaptured && !leftArrowCaptured && !closeButtonCaptured) 
				{
					this.rightArrow.Hot = true;
				}
			}
			else
			{
				if(rightArrow.Hot)
				{
					this.rightArrow.Hot = false;
				}

				if(rightArrow.Pressed && !rightArrowMovedAway)
				{
					rightArrowMovedAway = true;
					rightArrow.Pressed = false;
				}
			}

			if(this.docList.Bounds.Contains(e.X, e.Y))
			{
				if(this.docListMovedAway)
				{
					this.docListMovedAway = false;
				}
				if(this.docListCaptured)
				{
					this.docList.Pressed = true;
				}
				else if(!docList.Hot && !docList.Pressed && !rightArrowCaptured && !leftArrowCaptured && !closeButtonCaptured) 
				{
					this.docList.Hot = true;
				}
			}
			else
			{
				if(docList.Hot)
				{
					this.docList.Hot = false;
				}

				if(docList.Pressed && !docListMovedAway)
				{
					docListMovedAway = true;
					docList.Pressed = false;
				}
			}

			base.OnMouseMove(e);
		}

		/// <summary>
		/// Clears every hover state when the pointer leaves the control, including the hovered tab
		/// after the base handler runs.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			if(this.closeButton.Hot)
			{
				this.closeButton.Hot = false;
			}

			if(this.leftArrow.Hot)
			{
				this.leftArrow.Hot = false;
			}

			if(this.rightArrow.Hot)
			{
				this.rightArrow.Hot = false;
			}

			if(this.docList.Hot)
			{
				this.docList.Hot = false;
			}

			
            base.OnMouseLeave(e);
            if(hotSelector != null)
            {
                hotSelector.HotInternal = false;
                hotSelector = null;
            }
		}

		/// <summary>
		/// Highlights the tab under the pointer as soon as it enters, without waiting for a move.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);

			Point mousePos = this.PointToClient(Control.MousePosition);

			DockDocumentSelector sel = GetSelectorAtXY(mousePos.X, mousePos.Y);
            if(sel != null)
            {
                hotSelector = sel;
                hotSelector.HotInternal = true;
            }
		}
		#endregion
		#region Event invokers
		/// <summary>
		/// Internal entry points that scroll exactly as an arrow click does, raising the same
		/// events.
		/// </summary>
		internal void InvokeOnRightRequested()
		{
			this.OnMoveRightRequested(this, EventArgs.Empty);
		}

		internal void InvokeOnLeftRequested()
		{
			this.OnMoveLeftRequested(this, EventArgs.Empty);
		}
		/// <summary>
		/// Handlers run before the scroll; the scroll then moves one tab and stops at page 0.
		/// </summary>
		internal void OnMoveLeftRequested(object sender, EventArgs e)
		{
			if(this.leftRequestedHandler != null) this.leftRequestedHandler(this, e);
			if(firstVisibleSelector > 0)
			{
				firstVisibleSelector--;
				layoutDirty = true;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Scrolls right one tab; it stops once the last page is the leftmost tab, without checking
		/// whether the tabs already fit.
		/// </summary>
		internal void OnMoveRightRequested(object sender, EventArgs e)
		{
			if(this.rightRequestedHandler != null) this.rightRequestedHandler(this, e);
			if(firstVisibleSelector < parentWindow.Pages.Count - 1)
			{
				firstVisibleSelector++;
				layoutDirty = true;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Closes the active page when both the model and the document allow closing.
		/// CloseRequested fires first, then Closing handlers may cancel; if not cancelled,
		/// ActiveDocumentClosing fires and the page at the active index is removed. With no active
		/// selector only CloseRequested fires and nothing is removed.
		/// </summary>
		internal void OnCloseRequested(object sender, EventArgs e)
		{
			if(!parentWindow.Model.DocWindowsCanClose)
			{
				return;
			}

			int index = 0;
			if(!this.ParentDocument.CanClose)
			{
				return;
			}

			if(this.closeRequestedHandler != null) this.closeRequestedHandler(this, e);

			if(activeSelector != null)
			{				
				CloseRequestEventArgs args = new CloseRequestEventArgs(false);
				
				if(closingHandler != null)
				{
					closingHandler(this, args);
				}

				if(!args.Cancel)
				{
					index = parentWindow.Pages.GetIndexBySelector(activeSelector);
				
					if(this.activeDocumentClosingHandler != null) this.activeDocumentClosingHandler(this, EventArgs.Empty);
					
					parentWindow.RemovePage(index);
					layoutDirty = true;
					Invalidate();
				}
			}
		}
		#endregion

		#region Header Button paint events
		/// <summary>
		/// The state handlers below take the button bounds from the event's clip rectangle and draw
		/// with the theme header ForeBrush or with a new solid brush in ForeColor.
		/// </summary>
		private void closeButton_PaintDisabled(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush= new SolidBrush(this.ForeColor);
			}

			PaintCloseButtonFace(e.Graphics, brush, bounds);

		}

		/// <summary>
		/// Hot state: a 12 by 12 frame centred on the button, filled with the theme's hot brush;
		/// FixedSingle draws an 11 by 11 outline because DrawRectangle adds one pixel to each size.
		/// Unthemed headers always get a raised 3D frame.
		/// </summary>
		private void closeButton_PaintHot(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush= ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}
			

			Point p = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);

			if(IsThemed)
			{
				Rectangle frameRect = new Rectangle(p.X-5, p.Y-5, 12, 12);

				e.Graphics.FillRectangle(Theme.ButtonHotBrush.GetBrush(frameRect), frameRect);

				if(Theme.ButtonBorderStyle == BorderStyle.FixedSingle)
				{
					using(Pen pen = new Pen(Theme.ButtonFlatBorderColor))
					{
						e.Graphics.DrawRectangle(pen, new Rectangle(p.X-5, p.Y-5, 11,11));
					}
				}
				else if(Theme.ButtonBorderStyle == BorderStyle.Fixed3D)
				{
					ControlPaint.DrawBorder3D(e.Graphics, frameRect, Border3DStyle.RaisedOuter);
				}
			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(p.X-5, p.Y-5, 12, 12), 
					Border3DStyle.RaisedOuter);
			}
			PaintCloseButtonFace(e.Graphics, brush, bounds);
		}

		/// <summary>
		/// Same frame as the hot state, filled with the pressed brush and drawn sunken instead of
		/// raised.
		/// </summary>
		private void closeButton_PaintPressed(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush= ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}
			
			
			Point p = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
			if(IsThemed)
			{
				Rectangle frameRect = new Rectangle(p.X-5, p.Y-5, 12, 12);

				e.Graphics.FillRectangle(Theme.ButtonPressedBrush.GetBrush(frameRect), frameRect);

				if(Theme.ButtonBorderStyle == BorderStyle.FixedSingle)
				{
					using(Pen pen = new Pen(Theme.ButtonFlatBorderColor))
					{
						e.Graphics.DrawRectangle(pen, new Rectangle(p.X-5, p.Y-5, 11,11));
					}
				}
				else if(Theme.ButtonBorderStyle == BorderStyle.Fixed3D)
				{
					ControlPaint.DrawBorder3D(e.Graphics, frameRect, Border3DStyle.SunkenInner);
				}
			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(p.X-5, p.Y-5, 12, 12),
					Border3DStyle.SunkenInner);
			}
			PaintCloseButtonFace(e.Graphics, brush, bounds);
		}

		private void closeButton_PaintNormal(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			PaintCloseButtonFace(e.Graphics, brush, bounds);
		}

		/// <summary>
		/// Draws an X from eight one-pixel lines; each arm is doubled by a parallel line one pixel
		/// away for thickness, and the right arms start one pixel right of centre, so the mark
		/// spans 3 px left and 4 px right.
		/// </summary>
		private void PaintCloseButtonFace(Graphics g, Brush brush, Rectangle rectangle)
		{
			Pen brushTo1Pen = new Pen(brush, 1);
			Point from, to;

			Point newCenter = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);

			from = new Point(newCenter.X, newCenter.Y);
			to = new Point(newCenter.X -3, newCenter.Y - 3);
			g.DrawLine(brushTo1Pen, from, to);

			from = new Point(newCenter.X, newCenter.Y - 1);
			to = new Point(newCenter.X - 2, newCenter.Y - 3);
			g.DrawLine(brushTo1Pen, from, to);

			from = new Point(newCenter.X + 1, newCenter.Y);
			to = new Point(newCenter.X + 4, newCenter.Y - 3);
			g.DrawLine(brushTo1Pen, from, to);

			from = new Point(newCenter.X + 1, newCenter.Y - 1);
			to = new Point(newCenter.X + 3, newCenter.Y - 3);
			g.DrawLine(brushTo1Pen, from, to);

			from = new Point(newCenter.X + 1, newCenter.Y);
			to = new Point(newCenter.X + 4, newCenter.Y + 3);
			g.DrawLine(brushTo1Pen, from, to);

			from = new Point(newCenter.X + 1, newCenter.Y + 1);
			to = new Point(newCenter.X + 3, newCenter.Y + 3);
			g.DrawLine(brushTo1Pen, from, to);

			from = new Point(newCenter.X, newCenter.Y);
			to = new Point(newCenter.X - 3, newCenter.Y + 3);
			g.DrawLine(brushTo1Pen, from, to);

			from = new Point(newCenter.X, newCenter.Y + 1);
			to = new Point(newCenter.X - 2, newCenter.Y + 3);
			g.DrawLine(brushTo1Pen, from, to);

			brushTo1Pen.Dispose();
		}


		private void leftArrow_PaintDisabled(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			PaintLeftArrowFace(e.Graphics, brush, bounds);
		}

		/// <summary>
		/// Arrow frames are 11 by 13, offset 5 left and 6 up from the centre, with a 10 by 12
		/// outline for FixedSingle.
		/// </summary>
		private void leftArrow_PaintHot(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}


			Point p = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);

			if(IsThemed)
			{
				Rectangle frameRect = new Rectangle(p.X-5, p.Y-6, 11,13);

				e.Graphics.FillRectangle(Theme.ButtonHotBrush.GetBrush(frameRect), frameRect);

				if(Theme.ButtonBorderStyle == BorderStyle.FixedSingle)
				{
					using(Pen pen = new Pen(Theme.ButtonFlatBorderColor))
					{
						e.Graphics.DrawRectangle(pen, new Rectangle(p.X-5, p.Y-6, 10,12));
					}
				}
				else if(Theme.ButtonBorderStyle == BorderStyle.Fixed3D)
				{
					ControlPaint.DrawBorder3D(e.Graphics, frameRect, Border3DStyle.RaisedOuter);
				}
			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(p.X-5, p.Y-6, 11, 13), 
					Border3DStyle.RaisedOuter);
			}
			PaintLeftArrowFace(e.Graphics, brush, bounds);
		}

		private void leftArrow_PaintPressed(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			Point p = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);

			if(IsThemed)
			{
				Rectangle frameRect = new Rectangle(p.X-5, p.Y-6, 11,13);

				e.Graphics.FillRectangle(Theme.ButtonPressedBrush.GetBrush(frameRect), frameRect);

				if(Theme.ButtonBorderStyle == BorderStyle.FixedSingle)
				{
					using(Pen pen = new Pen(Theme.ButtonFlatBorderColor))
					{
						e.Graphics.DrawRectangle(pen, new Rectangle(p.X-5, p.Y-6, 10,12));
					}
				}
				else if(Theme.ButtonBorderStyle == BorderStyle.Fixed3D)
				{
					ControlPaint.DrawBorder3D(e.Graphics, frameRect, Border3DStyle.SunkenInner);
				}
			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(p.X-5, p.Y-6, 11, 13),
					Border3DStyle.SunkenInner);
			}

			PaintLeftArrowFace(e.Graphics, brush, bounds);
		}

		private void leftArrow_PaintNormal(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			PaintLeftArrowFace(e.Graphics, brush, bounds);

		}

		/// <summary>
		/// Triangle with its tip 2 px left of centre and its base 2 px right of centre, 8 px tall.
		/// It is filled only while the left arrow is enabled and always outlined, so a disabled
		/// arrow shows hollow.
		/// </summary>
		private void PaintLeftArrowFace(Graphics g, Brush brush, Rectangle rectangle)
		{
			Point newCenter, from, to, first;

			newCenter = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);

			from	= new Point(newCenter.X -2, newCenter.Y);
			to		= new Point(newCenter.X + 2, newCenter.Y - 4);
			first	= new Point(newCenter.X + 2, newCenter.Y + 4);
			GraphicsPath poly = new GraphicsPath();
			poly.AddLine(from, to);
			poly.AddLine(to, first);
			poly.AddLine(first, from);
			
			if(leftArrow.Enabled)
			{
				g.FillPath(brush, poly);
			}
			
			poly.Dispose();

			Pen pen = new Pen(brush, 1);
			g.DrawLine(pen, from, to);
			g.DrawLine(pen, to, first); 
			g.DrawLine(pen, first, from);

			pen.Dispose();
		}


		private void rightArrow_PaintDisabled(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}
			
			PaintRightArrowFace(e.Graphics, brush, bounds);
		}

		private void rightArrow_PaintHot(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			Point p = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);

			if(IsThemed)
			{
				Rectangle frameRect = new Rectangle(p.X-5, p.Y-6, 11,13);

				e.Graphics.FillRectangle(Theme.ButtonHotBrush.GetBrush(frameRect), frameRect);

				if(Theme.ButtonBorderStyle == BorderStyle.FixedSingle)
				{
					using(Pen pen = new Pen(Theme.ButtonFlatBorderColor))
					{
						e.Graphics.DrawRectangle(pen, new Rectangle(p.X-5, p.Y-6, 10,12));
					}
				}
				else if(Theme.ButtonBorderStyle == BorderStyle.Fixed3D)
				{
					ControlPaint.DrawBorder3D(e.Graphics, frameRect, Border3DStyle.RaisedOuter);
				}
			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(p.X-5, p.Y-6, 11, 13), Border3DStyle.RaisedOuter);
			}
			PaintRightArrowFace(e.Graphics, brush, bounds);
		}

		private void rightArrow_PaintPressed(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			Point p = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);

			if(IsThemed)
			{
				Rectangle frameRect = new Rectangle(p.X-5, p.Y-6, 11,13);

				e.Graphics.FillRectangle(Theme.ButtonPressedBrush.GetBrush(frameRect), frameRect);

				if(Theme.ButtonBorderStyle == BorderStyle.FixedSingle)
				{
					using(Pen pen = new Pen(Theme.ButtonFlatBorderColor))
					{
						e.Graphics.DrawRectangle(pen, new Rectangle(p.X-5, p.Y-6, 10,12));
					}
				}
				else if(Theme.ButtonBorderStyle == BorderStyle.Fixed3D)
				{
					ControlPaint.DrawBorder3D(e.Graphics, frameRect, Border3DStyle.SunkenInner);
				}
			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(p.X-5, p.Y-6, 11, 13), Border3DStyle.SunkenInner);
			}
			
			PaintRightArrowFace(e.Graphics, brush, bounds);
		}

		private void rightArrow_PaintNormal(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			PaintRightArrowFace(e.Graphics, brush, bounds);
		}

		/// <summary>
		/// Mirror of the left arrow: tip 2 px right of centre, filled only while the right arrow is
		/// enabled, outlined in every state.
		/// </summary>
		private void PaintRightArrowFace(Graphics g, Brush brush, Rectangle rectangle)
		{
			Point newCenter, from, to, first;
			
			newCenter = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);

			from	= new Point(newCenter.X +2, newCenter.Y);
			to		= new Point(newCenter.X - 2, newCenter.Y - 4);
			first	= new Point(newCenter.X - 2, newCenter.Y + 4);

			GraphicsPath poly = new GraphicsPath();

			poly.AddLine(from, to);
			poly.AddLine(to, first);
			poly.AddLine(first, from);

			if(rightArrow.Enabled)
			{
				g.FillPath(brush, poly);
			}

			poly.Dispose();

            Pen pen = new Pen(brush, 1);
			g.DrawLine(pen, from, to);
			g.DrawLine(pen, to, first); 
			g.DrawLine(pen, first, from);

            pen.Dispose();
		}

		private void docList_PaintDisabled(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			PaintDocListFace(e.Graphics, brush, bounds);
		}

		/// <summary>
		/// List button frames are 13 by 13, offset 6 left and up from the centre, with a 12 by 12
		/// outline for FixedSingle.
		/// </summary>
		private void docList_PaintHot(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;

			Brush brush;

			if(IsThemed)
			{
				brush= ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			Point p = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);

			if(IsThemed)
			{
				Rectangle frameRect = new Rectangle(p.X-6, p.Y-6, 13, 13);

				e.Graphics.FillRectangle(Theme.ButtonHotBrush.GetBrush(frameRect), frameRect);

				if(Theme.ButtonBorderStyle == BorderStyle.FixedSingle)
				{
					using(Pen pen = new Pen(Theme.ButtonFlatBorderColor))
					{
						e.Graphics.DrawRectangle(pen, new Rectangle(p.X-6, p.Y-6, 12,12));
					}
				}
				else if(Theme.ButtonBorderStyle == BorderStyle.Fixed3D)
				{
					ControlPaint.DrawBorder3D(e.Graphics, frameRect, Border3DStyle.RaisedOuter);
				}
			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(p.X-6, p.Y-6, 13, 13), 
					Border3DStyle.RaisedOuter);
			}

			PaintDocListFace(e.Graphics, brush, bounds);
		}

		private void docList_PaintNormal(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			PaintDocListFace(e.Graphics, brush, bounds);
		}

		private void docList_PaintPressed(object sender, PaintEventArgs e)
		{
			Rectangle bounds = e.ClipRectangle;
			Brush brush;

			if(IsThemed)
			{
				brush = ParentDocument.Theme.DocumentWindowTheme.HeaderTheme.ForeBrush.GetBrush(bounds);
			}
			else
			{
				brush = new SolidBrush(this.ForeColor);
			}

			Point p = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);

			if(IsThemed)
			{
				Rectangle frameRect = new Rectangle(p.X-6, p.Y-6, 13, 13);

				e.Graphics.FillRectangle(Theme.ButtonPressedBrush.GetBrush(frameRect), frameRect);

				if(Theme.ButtonBorderStyle == BorderStyle.FixedSingle)
				{
					using(Pen pen = new Pen(Theme.ButtonFlatBorderColor))
					{
						e.Graphics.DrawRectangle(pen, new Rectangle(p.X-6, p.Y-6, 12,12));
					}
				}
				else if(Theme.ButtonBorderStyle == BorderStyle.Fixed3D)
				{
					ControlPaint.DrawBorder3D(e.Graphics, frameRect, Border3DStyle.SunkenInner);
				}
			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(p.X-6, p.Y-6, 13, 13),
					Border3DStyle.SunkenInner);
			}

			PaintDocListFace(e.Graphics, brush, bounds);
		}

		/// <summary>
		/// Draws from the top-left corner of the bounds: a 2 px bar 6 px down, from 4 to 12 px
		/// across, and a filled downward triangle 3 px below it, 8 px wide and 4 px tall.
		/// </summary>
		private void PaintDocListFace(Graphics g, Brush brush, Rectangle rectangle)
		{
			Pen brushTo1Pen = new Pen(brush, 1);
			Point start = new Point(rectangle.X , rectangle.Y);
            
			using(GraphicsPath path = new GraphicsPath())
			{
				start.Y += 6;
				start.X += 2;
				g.DrawLine(brushTo1Pen, start.X + 2, start.Y, start.X + 10, start.Y);
				g.DrawLine(brushTo1Pen, start.X + 2, start.Y + 1, start.X + 10, start.Y + 1);

				start.Y += 3;
				path.StartFigure();
				path.AddLine(start.X + 2, start.Y, start.X + 10, start.Y);
				path.AddLine(start.X + 10, start.Y, start.X + 6, start.Y + 4);
				path.AddLine(start.X + 6, start.Y + 4, start.X + 2, start.Y);

				g.FillPath(brush, path);
				g.DrawPath(brushTo1Pen, path);


			}
		}

		#endregion

		#region Public properties / methods
        /// <summary>
        /// At design time only, raises changing or changed notifications for prop on the owning
        /// document's designer, so a property edit on this header is recorded against the document;
        /// at run time or without an owner it does nothing.
        /// </summary>
        private void NotifyDesigner(string prop, bool changing)
        {
            if(!ControlManager.IsDesignTime(this) || parentWindow == null)
            {
                return;
            }
            
            IDesignerHost host = (IDesignerHost)parentWindow.Site.GetService(typeof(IDesignerHost));
            if(host != null)
            {
                DockPanelDocumentDesigner designer = host.GetDesigner(parentWindow) as DockPanelDocumentDesigner;
                if(changing)
                {
                    designer.RaisePropertyChanging(this.parentWindow, prop);
                }
                else
                {
                    designer.RaisePropertyChanged(this.parentWindow, prop);
                }
            }
        }
		public void ResetHeight()
		{
			this.Height = this.DefaultHeight;
		}

		public virtual void ResetTabTextAlignment()
		{
			this.TabTextAlignment = this.DefaultTabTextAlignment;
		}

		/// <summary>
		/// Each brush and font reset is wrapped in changing and changed notifications around the
		/// setter, which marks the new default with this header and repaints.
		/// </summary>
		public virtual void ResetForeBrush()
		{
			NotifyDesigner("ForeBrush", true);
			this.ForeBrush = this.DefaultForeBrush;
			NotifyDesigner("ForeBrush", false);
		}

		public virtual void ResetBackBrush()
		{
			NotifyDesigner("BackBrush", true);
			this.BackBrush = this.DefaultBackBrush;
			NotifyDesigner("BackBrush", false);
		}

		public virtual void ResetTabForeBrush()
		{
			NotifyDesigner("TabForeBrush", true);
			this.TabForeBrush = this.DefaultTabForeBrush;
			NotifyDesigner("TabForeBrush", false);
		}

		public virtual void ResetTabBackBrush()
		{
			NotifyDesigner("TabBackBrush", true);
			this.TabBackBrush = this.DefaultTabBackBrush;
			NotifyDesigner("TabBackBrush", false);
		}

		public virtual void ResetTabSelectedForeBrush()
		{
			NotifyDesigner("TabSelectedForeBrush", true);
			this.TabSelectedForeBrush = this.DefaultTabSelectedForeBrush;
			NotifyDesigner("TabSelectedForeBrush", false);
		}

		public virtual void ResetTabSelectedBackBrush()
		{
			NotifyDesigner("TabSelectedBackBrush", true);
			this.TabSelectedBackBrush = this.DefaultTabSelectedBackBrush;
			NotifyDesigner("TabSelectedBackBrush", false);
		}

		public virtual void ResetTabFont()
		{
			NotifyDesigner("TabFont", true);
			this.TabFont = this.DefaultTabFont;
			NotifyDesigner("TabFont", false);
		}

		public virtual void ResetTabSelectedFont()
		{
			NotifyDesigner("TabSelectedFont", true);
			this.TabSelectedFont = this.DefaultTabSelectedFont;
			NotifyDesigner("TabSelectedFont", false);
		}

		/// <summary>
		/// Each default getter builds a new instance, so these checks compare the current value
		/// with a fresh default through Equals.
		/// </summary>
		protected internal virtual bool ShouldSerializeTabTextAlignment()
		{
			return (this.tabTextAlignment != this.DefaultTabTextAlignment);
		}

		protected internal virtual bool ShouldSerializeForeBrush()
		{
			return !this.foreBrush.Equals(this.DefaultForeBrush);
		}

		protected internal virtual bool ShouldSerializeBackBrush()
		{
			return !this.backBrush.Equals(this.DefaultBackBrush);
		}

		protected internal virtual bool ShouldSerializeTabForeBrush()
		{
			return !this.tabForeBrush.Equals(this.DefaultTabForeBrush);
		}

		protected internal virtual bool ShouldSerializeTabBackBrush()
		{
			return !this.tabBackBrush.Equals(this.DefaultTabBackBrush);
		}

		protected internal virtual bool ShouldSerializeTabFont()
		{
			return !this.tabFont.Equals(this.DefaultTabFont);
		}

		protected internal virtual bool ShouldSerializeTabSelectedForeBrush()
		{
			return !this.tabSelectedForeBrush.Equals(this.DefaultTabSelectedForeBrush);
		}

		protected internal virtual bool ShouldSerializeTabSelectedBackBrush()
		{
			return !this.tabSelectedBackBrush.Equals(this.DefaultTabSelectedBackBrush);
		}

		protected internal virtual bool ShouldSerializeTabSelectedFont()
		{
			return !this.tabSelectedFont.Equals(this.DefaultTabSelectedFont);
		}

		
		/// <summary>
		/// Matches the height set in the constructor, for ResetHeight.
		/// </summary>
		protected virtual int DefaultHeight
		{
			get
			{
				return 24;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected virtual StringAlignment DefaultTabTextAlignment
		{
			get
			{
				return StringAlignment.Near;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual BrushEx DefaultForeBrush
		{
			get
			{
				return new BrushEx(SystemColors.GrayText);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]        
        [Browsable(false)]
		protected virtual BrushEx DefaultBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Info);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual BrushEx DefaultTabForeBrush
		{
			get
			{
				return new BrushEx(SystemColors.ControlDarkDark);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual BrushEx DefaultTabBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Info);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual BrushEx DefaultTabSelectedForeBrush
		{
			get
			{
				return new BrushEx(SystemColors.ControlText);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual BrushEx DefaultTabSelectedBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Control);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual Font DefaultTabFont
		{
			get
			{
				return new Font(Control.DefaultFont, FontStyle.Bold);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual Font DefaultTabSelectedFont
		{
			// Selected tabs default to the control font's own style.
			get
			{
				return new Font(Control.DefaultFont, Control.DefaultFont.Style);
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Pelmero.Windows.Forms.Docking.DockPaddingEdges Edges
		{
			// Setting Edges lays out again and repaints at once; ComputeLayout reads them only
			// when the header is not themed.
			get
			{
				return edges;
			}
			set
			{
				edges = value;
				this.RefreshLayout();
			}
		}

		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
        public BrushEx BackBrush
		{
			get
			{
				return this.backBrush;
			}
			// A null value resets to the default brush instead of storing null; a new brush is
			// marked with this header so its later edits repaint the strip. The other brush
			// setters work the same way.
			set
			{
                if(value == null)
                {
                    this.ResetBackBrush();
                    return;
                }
				this.backBrush = value;
                backBrush.NotifyItem = this;
				this.Invalidate();
			}
		}
        
		[NotifyParentProperty(true)]
		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		public BrushEx ForeBrush
		{
			get
			{
				return this.foreBrush;
			}
			set
			{
				if(value == null)
				{
					this.ResetForeBrush();
					return;
				}

				this.foreBrush = value;
                foreBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public BrushEx TabBackBrush
		{
			get
			{
				return tabBackBrush;
			}
			set
			{
                if(value == null)
                {
                    ResetTabBackBrush();
                    return;
                }
				tabBackBrush = value;
                tabBackBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		public BrushEx TabForeBrush
		{
			get
			{
				return tabForeBrush;
			}
			set
			{
                if(value == null)
                {
                    ResetTabForeBrush();
                    return;
                }
				tabForeBrush = value;
                tabForeBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public BrushEx TabSelectedBackBrush
		{
			get
			{
				 return tabSelectedBackBrush;
			}
			set
			{
                if(value == null)
                {
                    ResetTabSelectedBackBrush();
                    return;
                }
				tabSelectedBackBrush = value;
                tabSelectedBackBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		public BrushEx TabSelectedForeBrush
		{
			get
			{
				return tabSelectedForeBrush;
			}
			set
			{
                if(value == null)
                {
                    ResetTabSelectedForeBrush();
                    return;
                }
				tabSelectedForeBrush = value;
                tabSelectedForeBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		public Font TabFont
		{
			get
			{
				return tabFont;
			}
			// Null throws; any other font marks the layout stale and repaints.
			set
			{
				if(null == value)
				{
					throw(new ArgumentNullException("Font", SR.GetString("invalidPropertyValue")));
				}
				tabFont = value;
				this.layoutDirty = true;
				Invalidate();
			}
		}

		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public Font TabSelectedFont
		{
			get
			{
				return tabSelectedFont;
			}
			set
			{
				if(null == value)
				{
					throw(new ArgumentNullException("Font", SR.GetString("invalidPropertyValue")));
				}
				tabSelectedFont = value;
				this.layoutDirty = true;
				Invalidate();
			}
		}

		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public StringAlignment TabTextAlignment
		{
			get
			{
				return tabTextAlignment;
			}
			// Values outside StringAlignment are rejected with InvalidEnumArgumentException.
			set
			{
				if(!Enum.IsDefined(typeof(StringAlignment), value))
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(StringAlignment));
				}

				tabTextAlignment = value;
				layoutDirty = true;
				Invalidate();
			}
		}

		[System.ComponentModel.TypeConverter(typeof(ColorConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		[Browsable(false)]			
		public Color FlatBorderColor
		{ 
			get
			{
				return this.flatBorderColor;
			}
			// Repaints only when the colour actually changes.
			set
			{
				if(flatBorderColor != value)
				{
					flatBorderColor = value;
					Invalidate();
				}
			}
		}
			

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorConverter))]
		[Browsable(false)]
		public Color SelectedFlatBorderColor
		{ 
			get
			{
				return this.selectedFlatBorderColor;
			}
			set
			{
				if(selectedFlatBorderColor != value)
				{
					selectedFlatBorderColor = value;
					Invalidate();
				}
			}
		}			



		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public DockPanelDocument ParentDocument
		{
			get
			{
				return this.parentWindow;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public DockDocumentWindowHeaderTheme Theme
		{
			// Null when the owner has no theme; the paint and layout code read it only when
			// IsThemed is true.
			get
			{
				if(parentWindow.Theme != null)
				{
					return parentWindow.Theme.DocumentWindowTheme.HeaderTheme;
				}
				return null;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public bool IsThemed
		{
			// False without an owner, so painting then uses this header's own brushes.
			get
			{
				return (parentWindow != null && parentWindow.IsThemed);
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public DockDocumentSelector ActiveSelector
		{
			get
			{
				return this.activeSelector;
			}
		}

		/// <summary>
		/// Setter for code elsewhere that needs to change the active selector without going through
		/// ActivatePage.
		/// </summary>
		internal DockDocumentSelector ActiveSelectorInternal
		{
			get
			{
				return this.activeSelector;
			}
			set
			{
				this.activeSelector = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public int ActiveIndex
		{
			get
			{
				// -1 when nothing is active; otherwise the position of the active selector among
				// the owner's pages, which changes when tabs are dragged.
				if(this.activeSelector == null)
				{
					return -1;
				}
				return this.parentWindow.Pages.GetIndexBySelector(this.activeSelector);
			}
		}

		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public string ActiveName
		{
			get
			{
				if(this.activeSelector == null)
				{
					return string.Empty;
				}
				return this.activeSelector.Name;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public bool AllowDragging
		{
			 get
			{
				return this.allowDragging;
			}
			set
			{
				this.allowDragging = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public HeaderButton CloseButton
		{
			get
			{
				return this.closeButton;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public HeaderButton LeftArrow
		{
			get
			{
				return this.leftArrow;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		public HeaderButton RightArrow
		{
			get
			{
				return this.rightArrow;
			}
		}		

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(typeof(DockStyle), "Bottom")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DockStyle Dock
		{
			get
			{
				return base.Dock;
			}
			set
			{
				base.Dock = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(typeof(DockStyle), "Bottom")]
		[Browsable(false)]
		new public ScrollableControl.DockPaddingEdges DockPadding
		{
			get
			{
				return base.DockPadding;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override AnchorStyles Anchor
		{
			get
			{
				return base.Anchor;
			}
			set
			{
				base.Anchor = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		new public int TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		new public string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name = value;
			}
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}
		
		#endregion Public properties / methods

		#region Events
    
		/// <summary>
		/// Handlers are kept in the private delegate fields with Delegate.Combine and Remove; the
		/// class invokes those fields directly.
		/// </summary>
		public event EventHandler CloseRequested
		{
			add
			{
				closeRequestedHandler = (EventHandler)System.Delegate.Combine(closeRequestedHandler, value);
			}
			remove
			{
				closeRequestedHandler = (EventHandler)System.Delegate.Remove(closeRequestedHandler, value);
			}

		}
		public event EventHandler RightRequested
		{
			add
			{
				rightRequestedHandler = (EventHandler)System.Delegate.Combine(rightRequestedHandler, value);
			}
			remove
			{
				rightRequestedHandler = (EventHandler)System.Delegate.Remove(rightRequestedHandler, value);
			}
		}

		public event EventHandler LeftRequested
		{
			add
			{
				leftRequestedHandler = (EventHandler)System.Delegate.Combine(leftRequestedHandler, value);
			}
			remove
			{
				leftRequestedHandler = (EventHandler)System.Delegate.Remove(leftRequestedHandler, value);
			}
		}

		public event EventHandler ActiveDocumentChanged
		{
			add
			{
				activeDocumentChangedHandler = (EventHandler)System.Delegate.Combine(activeDocumentChangedHandler, value);
			}
			remove
			{
				activeDocumentChangedHandler = (EventHandler)System.Delegate.Remove(activeDocumentChangedHandler, value);
			}
		}

		public event EventHandler ActiveDocumentClosing
		{
			add
			{
				activeDocumentClosingHandler = (EventHandler)System.Delegate.Combine(activeDocumentClosingHandler, value);
			}
			remove
			{
				activeDocumentClosingHandler = (EventHandler)System.Delegate.Remove(activeDocumentClosingHandler, value);
			}
		}

		public event BeforeCloseEventHandler Closing
		{
			add
			{
				closingHandler = (BeforeCloseEventHandler)System.Delegate.Combine(closingHandler, value);
			}
			remove
			{
				closingHandler = (BeforeCloseEventHandler)System.Delegate.Remove(closingHandler, value);
			}
		}
		
        #endregion

        #region IBrushNotify implementation
        /// <summary>
        /// Brush edits only repaint; they never invalidate the layout.
        /// </summary>
        public void OnBrushChanged(BrushEx brush)
        {            
            Invalidate();
        }
        #endregion

        #region DocListMenu and its items click handlers

        /// <summary>
        /// Runs as the menu opens, after ShowDocListContextMenu has rebuilt it: without MDI windows
        /// allowed, the switch item and the separator are removed; otherwise they are added back if
        /// missing.
        /// </summary>
        private void docListMenu_Popup(object sender, EventArgs e)
        {
            docListMenu.Model = parentWindow.Model;

            if(!parentWindow.Model.AllowMdiWindows)
            {
                if(docListMenu.MenuItems.Contains(miSwitch))
                {
                    docListMenu.MenuItems.Remove(miSwitch);
                }

                if(docListMenu.MenuItems.Contains(miSeparator))
                {
                    docListMenu.MenuItems.Remove(miSeparator);
                }
            }
            else
            {
                if(!docListMenu.MenuItems.Contains(miSwitch))
                {
                    docListMenu.MenuItems.Add(miSwitch);
                }

                if(!docListMenu.MenuItems.Contains(miSeparator))
                {
                    docListMenu.MenuItems.Add(miSeparator);
                }

                

                // The switch item is enabled only when the model counts at most one document.
                if(parentWindow.Model.CountDocuments() > 1)
                {
                    miSwitch.Enabled = false;
                }
                else
                {
                    miSwitch.Enabled = true;
                }
    
                
            }


        }

        /// <summary>
        /// Activates the page stored in the item's Tag through the owner; items without a page are
        /// ignored.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            DockPanelDocumentPage page = (sender as PlusMenuItem).Tag as DockPanelDocumentPage;
            if(page != null)
            {
                parentWindow.ActivatePage(page);
            }
        }

        /// <summary>
        /// Changes the model's MDI style; ActivatePage then takes its MdiWindows branch.
        /// </summary>
        private void miSwitch_Click(object sender, EventArgs e)
        {
            parentWindow.Model.MdiStyle = DockDocumentMdiStyle.MdiWindows;  
        }

        #endregion 

    }
}
