using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Windows.Forms.Docking.Theme;
using Pelmero.Drawing;
using Pelmero.Collections;
using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Represents a dockable window with a header, a footer and a body containing pages.
	/// </summary>
	[ DefaultProperty( "Pages" )]
	[ DefaultEvent("SelectedIndexChanged")]
    [ ToolboxItem( false ) ]
    [ Designer( typeof( DockPanelToolWindowDesigner ) ) ]
	public class DockPanelToolWindow : DockPanel, ICloneable, IDragDrop
	{
		//---------------------------------------------------------------------//

		internal int minMaxFlag = 0;
		DockToolWindowSelector  justSwitched = null;
		int headerHeight = 24;
		bool reverseTextDirection = false;
		GripperStyle gripperStyle = GripperStyle.ThreeDots;
		RedockTokenCollection redockTokenCollection = new RedockTokenCollection();
		ToolWindowFooterPosition footerPosition = ToolWindowFooterPosition.Bottom;
		bool oldFooterVisible;
		DockPanelDragEventArgs dragArgs;
		internal bool trackingInProgress = false;
		bool allowDrag = true;
		internal bool OverrideWindowName = false;


		internal Point PreviousFloatLocation = Point.Empty;
		internal Size PreviousFloatSize = Size.Empty;

		bool canAutoHide = true;
		bool canFloat = true;
		bool isCaptionCurrentTab = true;
		DockPanelToolWindowCaption header;
		DockPanelToolWindowFooter footer;
		AutoHideSide autoHideSide = AutoHideSide.Auto;
		DockToolWindowBodyContainer bodyContainer;
		DockPanelStartMode startMode = DockPanelStartMode.Docked;
		Point preferredFloatingLocation = Point.Empty;
		Size preferredFloatingSize = Size.Empty;
		Size preferredAutoHideSize = new Size(200, 200);
		bool rememberFloatingBounds = true;

		DockPanelToolWindowBody lastVisibleBody = null;
		string captionSuffix = "";
		bool isPopup;
		bool isFloating;
		AutoHidePanel currentHidePlace = null;
		bool fitSelectors = true;
		Size sizeBeforeMin = Size.Empty;
		Image captionImage;
		ToolWindowPageCollection pages;
		int selectedIndex = -1;
		internal DockModel FloatingModel = null;
		private bool canAcceptExternalPages = true;
		private bool canBecomePage = true;
		DockPanelToolWindowPage selectedPage = null;
		bool canPagesFloat=true;
		internal DockToolWindowMemory Memory;
		internal DockingDragDropHandler dragHandler = null;
		private bool disableContextMenu;
		bool canResizeWhenFloating = true;
		int leftNotch=0;
		int rightNotch=0;
		internal bool footerCaptured=false;
		bool suspended=false;
		bool preventReentry=false;

		/// <summary>
		/// Names of the properties that belong to the window's property bag.
		/// </summary>
		static internal string[] PropertyBagContent = new string[] {"CanAutoHide",
																	"CanFloat",
																	"IsCaptionCurrentTab",
																	"FitSelectors",
																	"FooterVisible",
																	"HeaderVisible",
																	"HeaderHeight",
																	"FooterHeight",
																  };

		private ToolWindowButtonPaintEventHandler captionButtonPaintHandler;

		private ToolWindowButtonEventHandler captionButtonActionHandler;

		private EventHandler pinToggledHandler;

		private EventHandler closeRequestHandler;

		private EventHandler selectedIndexChangedHandler;

		private ToolWindowCloseEventHandler closingHandler;

		/// <summary>
		/// Initializes a new instance of the DockPanelToolWindow class.
		/// </summary>
		public DockPanelToolWindow() : this("")
		{
		}

		/// <summary>
		/// Initializes a new instance of the DockPanelToolWindow class with the specified window name.
		/// </summary>
		/// <param name="windowName"></param>
		public DockPanelToolWindow(string windowName)
		{
			// The drag handler is created before anything else, and Dispose disposes it.
			this.dragHandler = new DockingDragDropHandler(this);
			this.ResizePriority = 10;

			this.pages = new ToolWindowPageCollection(this);
			this.Memory = new DockToolWindowMemory();

            // The header height field starts from the caption's real height, so HeaderHeight
            // matches the control.
            header			= new DockPanelToolWindowCaption(this, windowName);
			headerHeight	= header.Height;

			footer			= new DockPanelToolWindowFooter(this);
			bodyContainer   = new DockToolWindowBodyContainer();
            bodyContainer.BackColor = SystemColors.Control;

			header.Dock = DockStyle.Top;
			footer.Dock = DockStyle.Bottom;
			bodyContainer.Dock = DockStyle.Fill;

			bodyContainer.MouseDown += new MouseEventHandler( bodyContainer_MouseDown );
			footer.SelectorActivated += new EventHandler( OnSelectorActivated );
			header.PinToggled += new EventHandler(header_PinToggled);
            header.CloseRequest += new EventHandler(header_CloseRequest);
			Header.MinimizeRequest += new EventHandler(Header_MinimizeRequest);
			Header.MaximizeRequest += new EventHandler(Header_MaximizeRequest);

			// The body is added first so it fills the space left by the caption and the footer,
			// which are added after it.
			base.Controls.Add( bodyContainer );
			base.Controls.Add( header );
			base.Controls.Add( footer );
		}

		/// <summary>
		/// Disposes the object and all his child objects.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Every handler attached in the constructor is detached here, so the caption,
				// footer and body no longer hold a reference to this window.
				dragHandler.Dispose();
				if( this.bodyContainer != null )
				{
					bodyContainer.MouseDown -= new MouseEventHandler( bodyContainer_MouseDown );
				}
				if( this.footer != null )
				{
					this.footer.SelectorActivated -= new EventHandler( OnSelectorActivated );
				}
                
				if( this.header != null )
				{
					this.header.PinToggled -= new EventHandler(header_PinToggled);
					this.header.CloseRequest -= new EventHandler(header_CloseRequest);
                    this.Header.MinimizeRequest -= new EventHandler(Header_MinimizeRequest);
                    this.Header.MaximizeRequest -= new EventHandler(Header_MaximizeRequest);
                    
				}
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Raises the WindowStatusChanged event.
		/// </summary>
		protected override void OnWindowStatusChanged()
		{
			base.OnWindowStatusChanged ();
			Header.Invalidate( Header.MinButtonRect );
			// Leaving the auto-hidden state drops the link to the hide panel, so IsAutoHidden and
			// the popup border and theme lookups stop using it.
			if( WindowStatus != WindowStatus.AutoHidden )
			{
				this.currentHidePlace = null;
			}
			// Any docked state, which means neither floating nor undefined, clears the forced
			// caption name that floating sets.
			if( WindowStatus != WindowStatus.Floating && WindowStatus != WindowStatus.Undefined )
			{
				this.OverrideWindowName = false;
			}
		}

		/// <summary>
		/// Raises the VisibleChanged event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnVisibleChanged( EventArgs e )
		{
			base.OnVisibleChanged (e);
			this.Refresh();
		}

		/// <summary>
		/// Raises the parent changed event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnParentChanged( EventArgs e )
		{
			// The minimize button is shown only when this window shares a horizontal split with
			// another tool window, so a neighbour exists to take the freed height.
			bool canMinimizeBody = false;
			base.OnParentChanged (e);
			DockContainer dc = this.Parent as DockContainer;
			if( dc != null )
			{
				DockModel dm = dc.RootModel;
				if( dm != null )
				{
					DockModelTreeNode dtn = dm.RootNode.SearchContent(dm.RootNode,this) ;
					if( dtn != null )
					{
						DockModelTreeNode dmtn = dtn.Parent;
						if( dmtn != null )
						{
							if( dmtn.SplitType == DockContainerSplit.Horizontal )
							{
								if( dtn.IsInMain() && dmtn.Split != null && dmtn.Split.Content is DockPanelToolWindow || dtn.IsInSplit() && dmtn.Main != null && dmtn.Main.Content is DockPanelToolWindow )
								{
									canMinimizeBody = true;
								}
							}
						}
					}
				}
			}
			Header.MinButtonVisible = canMinimizeBody;
		}

		/// <summary>
		/// Raises the CanCloseChanged event.
		/// </summary>
		protected override void OnCanCloseChanged()
		{
			base.OnCanCloseChanged ();
			if( CanClose )
			{
				Header.CloseButtonEnabled = true;
			}
			else
			{
				Header.CloseButtonEnabled = false;
			}			
		}

		/// <summary>
		/// Notifies listeners that the caption buttons are painting.
		/// </summary>
		/// <param name="e"></param>
		internal void InvokeOnCaptionButtonPaint( ToolWindowButtonPaintEventArgs e )
		{
			if (e != null) 
			{
				this.OnCaptionButtonPaint(e);
			}
		}

		/// <summary>
		/// Raise the CaptionButtonPaint event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnCaptionButtonPaint( ToolWindowButtonPaintEventArgs e )
		{
			if (this.captionButtonPaintHandler != null) 
			{
				this.captionButtonPaintHandler(this, e);
			}
		}

		/// <summary>
		/// Notifies listeners that a caption button was clicked.
		/// </summary>
		/// <param name="e"></param>
		internal void InvokeOnCaptionButtonAction( ToolWindowButtonEventArgs e )
		{
			if (e != null) 
			{
				this.OnCaptionButtonAction(e);
			}
		}

		/// <summary>
		/// Raises the CaptionButtonAction event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnCaptionButtonAction( ToolWindowButtonEventArgs e )
		{
			if (this.captionButtonActionHandler != null) 
			{
				this.captionButtonActionHandler(this, e);
			}
		}

		/// <summary>
		/// Handles the activation of a selector in the footer.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSelectorActivated(object sender, EventArgs e)
		{
			// A selector activated from inside ActivatePage or ActivatePageForce is ignored here;
			// the selection is already being set there.
			if( suspended )
			{
				return;
			}

			DockToolWindowSelector selector = sender as DockToolWindowSelector;
			if( selector == null )
			{
				return;
			}

			// The field values are set only after ActivatePage has run, so SelectedIndexChanged is
			// raised once the new page is visible.
			DockPanelToolWindowPage page   = this.pages.GetPageBySelector( selector );
			this.ActivatePage( page );
			this.selectedPage = page;
			this.selectedIndex = this.pages.IndexOf( page );
			this.OnSelectedIndexChanged();
		}

		/// <summary>
		/// Notifies event listeners that the selected index has changed.
		/// </summary>
		protected virtual void OnSelectedIndexChanged()
		{
			if (this.selectedIndexChangedHandler != null) 
			{
				this.selectedIndexChangedHandler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Notifies event listeners the window is closing
		/// </summary>
		/// <param name="e"></param>
		internal void InvokeOnClosing( ToolWindowCloseEventArgs e )
		{
			this.OnClosing( e );
		}

		/// <summary>
		/// Raises the Closing event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnClosing( ToolWindowCloseEventArgs e )
		{
			if (this.closingHandler != null) 
			{
				this.closingHandler(this, e);
			}
		}

		/// <summary>
		/// Adds a page to the window collection.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="image"></param>
		public void AddPage( string name, Image image )
		{
			DockPanelToolWindowPage page = new DockPanelToolWindowPage( this, name, image );
			this.pages.Add( page );
			this.ActivatePage( page );
		}

		/// <summary>
		/// Adds a page to the window collection with an existing body.
		/// </summary>
		/// <param name="body"></param>
		/// <param name="name"></param>
		/// <param name="image"></param>
		public int AddPageBody( DockPanelToolWindowBody body, string name, Image image )
		{
			// The body is given its new selector, sized to the container and docked to fill it
			// before it is added. It stays hidden until ActivatePage shows it, and the method
			// returns the index of the new page.
			DockPanelToolWindowPage page = new DockPanelToolWindowPage( this, body, name, image );
			int index = this.pages.Add( page );

			DockToolWindowSelector newSelector = this.pages[ index ].Selector;
			body.SetSelector( newSelector );
			body.SetBounds( 0,0, this.bodyContainer.Width, this.bodyContainer.Height, BoundsSpecified.All );
			body.Visible = true;
			body.Dock = DockStyle.Fill;
			bodyContainer.Controls.Add( body );
			body.Visible = false;
			ActivatePage( pages[ index ] );
			return index;
		}

		/// <summary>
		/// Makes the specified page visible to the user.
		/// </summary>
		/// <param name="page"></param>
		public void ActivatePage( DockPanelToolWindowPage page )
		{
			if( page == null )
			{
				return;
			}

			DockPanelToolWindowBody body = page.Body;
			if( body == null )
			{
				return;
			}

			// The footer raises SelectorActivated while it switches selectors. The suspended flag
			// makes OnSelectorActivated ignore that call, so no SelectedIndexChanged is raised
			// from inside this method.
			suspended = true;
			this.footer.ActivateWindow( page.Selector );
			this.selectedIndex = this.pages.IndexOf( page );
			suspended = false;


			// Only one body is shown at a time. The previously shown body is hidden and sent back
			// before the new one is brought forward.
			if( lastVisibleBody != null )
			{
				lastVisibleBody.Visible = false;
				lastVisibleBody.SendToBack();
			}

			body.Visible = true;
			body.BringToFront();
			body.ParentWindow.RefreshLayout();
			body.Parent.Refresh();
			
			// Remembering the shown body lets the next activation hide it without searching the
			// container.
			lastVisibleBody = body;
			this.header.UpdateToolbar();
		}

		/// <summary>
		/// Shows the selected page, or the last page when nothing is selected, even if the footer
		/// already reports it as active. An empty window is left as it is.
		/// </summary>
		internal void ActivatePageForce()
		{
			if( Pages.Count == 0 )
			{
				return;
			}

			DockPanelToolWindowPage page = SelectedPage;
			if( page == null )
			{
				page = Pages[Pages.Count-1];
			}

			if( page != null )
			{
				DockPanelToolWindowBody body = page.Body;
				if( body == null )
				{
					return;
				}

				// The suspended flag blocks the selector event that the footer raises, as in
				// ActivatePage.
				suspended = true;
				this.footer.ActivateWindow( page.Selector );
				this.selectedIndex = this.pages.IndexOf( page );
				suspended = false;


				if( lastVisibleBody != null )
				{
					lastVisibleBody.Visible = false;
					lastVisibleBody.SendToBack();
				}

				body.Visible = true;
				body.BringToFront();
				body.Refresh();
			
				lastVisibleBody = body;
				this.header.UpdateToolbar();
			}
		}

		/// <summary>
		/// Makes the page at the specified index visible to the user.
		/// </summary>
		/// <param name="index"></param>
		public void ActivatePage( int index )
		{
			this.ActivatePage ( this.pages[ index ] );
		}

		/// <summary>
		/// Removes a page with the specified index.
		/// </summary>
		/// <param name="index"></param>
		public void RemovePage( int index )
		{
			if( index < 0 || index >= this.Pages.Count )
			{
				throw new ArgumentException( SR.GetString( "toolWindowIndexError" ), "index" );
			}

			// The page that becomes visible after removal is the next one to the right, or the one
			// to the left when the removed page is the last. With 3 pages, removing index 1 shows
			// index 2, and removing index 2 shows index 1.
			int toIndex = index;
			if( toIndex < Int32.MaxValue )
			{
				toIndex++;
			}
			else
			{
				toIndex = 0;
			}

			// The right-hand neighbour does not exist, so the choice falls back to the left one.
			// With a single page, removing index 0 gives -1 here, which is then clamped to 0.
			if( toIndex >= Pages.Count )
			{
				toIndex = index;
				if( toIndex > Int32.MinValue )
				{
					toIndex--;
				}
				else
				{
					toIndex = 0;
				}

				if( toIndex < 0 )
				{
					toIndex = 0;
				}
			}

			// When the only candidate is the page being removed, as with a single page, no page is
			// left to show, so the selection is cleared to -1 and the caption toolbar is
			// refreshed.
			if( toIndex != index && toIndex > -1 && toIndex < Pages.Count )
			{
				ActivatePage( toIndex );
			}
			else
			{
				this.selectedIndex = -1;
				this.header.UpdateToolbar();
			}

			DockPanelToolWindowPage page = this.pages[index];
			if( pages.Contains( page ) )
			{
				if( page.Body != null && bodyContainer.Controls.Contains( page.Body ) )
				{
					ControlManager.Remove( bodyContainer.Controls, page.Body );
				}
			}
			// The selected page is captured before the removal because every index after the
			// removed one shifts down by one. Its index is then looked up again rather than
			// reused.
			DockPanelToolWindowPage selPage = SelectedPage;
			pages.InternalRemoveAt( index );
			if( selPage != null )
			{
				this.selectedIndex = pages.IndexOf( selPage );
			}
			
			// The footer is laid out again after the removal so the selector of the removed page
			// no longer takes up space.
			this.footer.RefreshLayout();
			this.Refresh();
		}

		/// <summary>
		/// Removes a page with the specified selector.
		/// </summary>
		/// <param name="selector"></param>
		public void RemovePage( DockToolWindowSelector selector )
		{
			int indexOf = this.Pages.GetIndexBySelector( selector );
			if( indexOf == -1 )
			{
				throw new ArgumentException( SR.GetString( "selectorNotInCollection" ), "selector" );
			}
			this.RemovePage( indexOf );
		}

		/// <summary>
		/// Removes a specified page.
		/// </summary>
		/// <param name="page"></param>
		public void RemovePage( DockPanelToolWindowPage page )
		{
			int indexOf = this.Pages.IndexOf( page );
			if( indexOf == -1 )
			{
				throw new ArgumentException( SR.GetString( "pageNotInCollection" ), "page" );
			}

			RemovePage( indexOf );
		}

		/// <summary>
		/// Transfers a page from the specified window to this window.
		/// </summary>
		/// <param name="sourceWindow"></param>
		/// <param name="sourceSelector"></param>
		/// <returns>A index of the page in this window.</returns>
		public int TransferPage( DockPanelToolWindow sourceWindow, DockToolWindowSelector sourceSelector )
		{
			DockPanelToolWindowPage page = sourceWindow.Pages.GetPageBySelector( sourceSelector );
    		int pageIndex = sourceWindow.pages.IndexOf( page );

			// The page is removed from the source window before it is added here. That way the
			// source picks its next visible page and updates its footer before the page changes
			// owner.
			sourceWindow.RemovePage( pageIndex );
    		int installedIndex = this.pages.Add( page );

			DockModel dm = this.Model;
			if( dm != null )
			{
				// When the model hides tabs for a single page, a window left with one page hides
				// its footer, and any other count shows it.
				if( !dm.ShowSingleTabs && Pages.Count <= 1 )
				{
					HideFooter();
				}
				else
				{
					this.footer.Visible = true;
				}
			}
			
			this.Refresh();

			// Both captions are laid out again because each window's caption can reflect its
			// current page.
			sourceWindow.header.RefreshLayout();
			this.header.RefreshLayout();

			return installedIndex;
		}

		/// <summary>
		/// Minimizes the body of the window.
		/// </summary>
		public void MinimizeBody()
		{
			DockContainer dc = this.Parent as DockContainer;
			DockContainer dc2 = null;
			if( dc != null && this.Manager != null )
			{
				// The collapsed height is the caption height less the selected page's free zone
				// and toolbar, so only the caption row remains. For example, 40 - 10 - 6 = 24.
				int height = Header.Height;
				if( SelectedPage != null )
				{
					if( SelectedPage.FreeZoneEnabled )
					{
						height -= SelectedPage.FreeZoneHeight;
					}

					if( CanShowToolBar && ToolBar != null )
					{
						height -= ToolBar.Height;
					}
				}
				DockModelTreeNode dmtn = Manager.Model.RootNode.SearchContent( Manager.Model.RootNode, this );
				if( dmtn != null )
				{
					this.bodyContainer.Visible = false;
					// The footer's visibility is saved because it may already be hidden for a
					// single page, and RestoreBody must return it to that state.
					this.oldFooterVisible = this.footer.Visible;
					this.footer.Visible = false;

					// A window in the main part of its split shrinks its own container. A window
					// in the split part instead makes the sibling main container grow by the
					// height it gives up.
					if( dmtn.IsInMain() )
					{
						if( dmtn.Parent != null )
						{
							// The sibling is restored first, so the two tool windows of one split
							// are never both minimized.
							DockPanel p = dmtn.Parent.Split != null ? dmtn.Parent.Split.Content as DockPanel : null;
							if( p != null && p.WindowStatus == WindowStatus.Minimized )
							{
								( p as DockPanelToolWindow ).RestoreBody();
							}
						}
						// The size is saved before any height change, so RestoreBody can put back
						// the original height.
						this.sizeBeforeMin = this.Size;
						dc.Height = height;
					}
					else
					{
						dc2 = dc.Parent as DockContainer;
						if( dc2 != null )
						{
							if( dmtn.Parent != null )
							{
								DockPanel p = dmtn.Parent.Main != null ? dmtn.Parent.Main.Content as DockPanel : null;
								if( p != null && p.WindowStatus == WindowStatus.Minimized )
								{
									( p as DockPanelToolWindow ).RestoreBody();
								}
							}
							this.sizeBeforeMin = this.Size;
							dc2 = dc2.MainDockContainer;
							if( dc2 != null )
							{
								// The main container grows by the height freed here. For example,
								// a 300 pixel container minimized to 24 gives 276 pixels to the
								// main container.
								dc2.Height += dc.Height - height;
							}
						}
					}
					WindowStatus = WindowStatus.Minimized;
					this.InvalidateWindow();
					this.Parent.Refresh();
				}
			}
		}

		/// <summary>
		/// Restore the body from his minimized state.
		/// </summary>
		public void RestoreBody()
		{
			// Reverses MinimizeBody. It either sets the container back to the saved height, or
			// takes the same difference back from the main container. For example, with a saved
			// height of 300 and a current height of 24, the main container gives up 276 pixels.
			DockContainer dc = this.Parent as DockContainer;
			DockContainer dc2 = null;
			if( dc != null && this.Manager != null )
			{
				DockModelTreeNode dmtn = Manager.Model.RootNode.SearchContent( Manager.Model.RootNode, this );
				if( dmtn != null )
				{
					if( dmtn.IsInMain() )
					{
						dc.Height = sizeBeforeMin.Height;
					}
					else
					{
						dc2 = dc.Parent as DockContainer;
						if( dc2 != null )
						{
							dc2 = dc2.MainDockContainer;
							if( dc2 != null )
							{
								dc2.Height -= sizeBeforeMin.Height - dc.Height;
							}
						}
					}
					this.bodyContainer.Visible = true;
					this.footer.Visible = this.oldFooterVisible;
					this.WindowStatus = WindowStatus.Docked;
					this.InvalidateWindow();
					this.Parent.Refresh();
				}
			}
		}

        #region Layout

	    /// <summary>
	    /// Re-docks the caption, footer and body for the current footer position, then re-adds them
	    /// in a fixed order.
	    /// </summary>
	    private void RearrangeParts()
	    {
		    this.SuspendLayout();

		    this.header.Dock = DockStyle.Top;
		    // The footer thickness is read before the Dock change. When the footer turns from
		    // horizontal to vertical, the same value is then applied as a width instead of a
		    // height.
		    int previousHeight = FooterHeight;
		    switch (footerPosition)
		    {
			    case ToolWindowFooterPosition.Top:
				    this.footer.Dock = DockStyle.Top;
				    break;
			    case ToolWindowFooterPosition.Bottom:
				    this.footer.Dock = DockStyle.Bottom;
				    break;
			    case ToolWindowFooterPosition.Left:
				    this.footer.Dock = DockStyle.Left;
				    break;
			    case ToolWindowFooterPosition.Right:
				    this.footer.Dock = DockStyle.Right;
				    break;
		    }
		    this.bodyContainer.Dock = DockStyle.Fill;

		    // WinForms docks the control added last first. The body is added first so it fills
		    // whatever space is left over after the others.
		    base.Controls.Clear();
		    if (footer.IsVertical)
		    {
			    footer.Width = previousHeight;
		    }
		    else
		    {
			    footer.Height = previousHeight;            
		    }
		    base.Controls.Add(this.bodyContainer);
		    // Better looking in docking.
		    if (this.footer.Dock == DockStyle.Bottom)
		    {
			    base.Controls.Add(this.header);
			    base.Controls.Add(this.footer);
		    }
		    else
		    {
			    base.Controls.Add(this.footer);
			    base.Controls.Add(this.header);
		    }
		    this.ResumeLayout(true);

		    if (ControlManager.IsDesignTime(this))
		    {
			    this.Enabled = false;
			    this.Enabled = true;
		    }
	    }

	    public override void RefreshLayout()
	    {
		    // Layout calls can lead back into RefreshLayout. The flag makes a nested call return
		    // at once instead of recursing.
		    if(this.preventReentry)
		    {
			    return;
		    }
		    this.preventReentry = true;

		    // Parts are only rearranged when the footer's Dock does not match the chosen position,
		    // so a normal refresh does not clear and re-add the controls.
		    if((footerPosition == ToolWindowFooterPosition.Top && this.footer.Dock != DockStyle.Top)
			    ||(footerPosition  == ToolWindowFooterPosition.Left && this.footer.Dock != DockStyle.Left)
			    ||(footerPosition == ToolWindowFooterPosition.Right && this.footer.Dock != DockStyle.Right)
			    ||(footerPosition == ToolWindowFooterPosition.Bottom && this.footer.Dock != DockStyle.Bottom))
			    RearrangeParts();

		    //
		    // Determinate header height first, because it is not affected by orientation.
		    //

		    this.Header.RefreshLayout();

		    // Because the invalidation only is taking place at the header, the body container also needs update!
		    this.bodyContainer.Refresh(); 

		    //
		    // Determinate footer width / height, because the body use this sizes
		    //

		    if (this.Model != null && !Model.ShowSingleTabs && this.Pages.Count <= 1)
		    {
			    // A single page or no page hides the footer only when the model turns single tabs
			    // off. Two or more pages always make it visible again.
			    this.footer.Visible = false;
		    }

		    if (this.Pages.Count > 1 && !this.footer.Visible)
		    {
			    this.footer.Visible = true;
		    }

		    this.footer.RefreshLayout();

		    // Update panel to make sure all the changes occured.

		    this.Invalidate();

		    this.preventReentry=false;
        }
        #endregion

        /// <summary>
        /// Hides the footer of the window.
        /// </summary>
        internal void HideFooter()
		{
            this.footer.HideFooter();
		}

		/// <summary>
		/// Converts the window to a document window.
		/// </summary>
		/// <returns></returns>
		public DockPanelDocument ConvertToDocument()
		{
			DockPanelDocument dw = new DockPanelDocument();
			foreach( DockPanelToolWindowPage page in Pages )
			{
				// The image is copied into a new Bitmap so the document page does not share the
				// image object with the tool page.
				DockPanelDocumentPage dp = new DockPanelDocumentPage( dw, page.Text, ( page.Selector.Image == null ? null : new Bitmap( page.Selector.Image ) ) );
				dw.Pages.Add( dp );
				Control moveCont;
				// Setting Parent removes the control from page.Body.Controls, so the count drops
				// on every pass and the loop ends once the body is empty.
				while( page.Body.Controls.Count > 0 )
				{
					moveCont = page.Body.Controls[ 0 ];
					if( moveCont != null )
					{
						moveCont.Parent = dp.Body;
					}
				}
			}
			// Listeners get the conversion event while both panels still exist, before the model
			// swaps the tool window for the document.
			this.Model.RaisePanelConvert( new DockPanelConvertEventArgs( this, dw ) );
			this.Model.Replace( this, dw );

			return dw;
		}

		/// <summary>
		/// Copies the behaviour settings, such as snapping, restrictions, sizes and floating
		/// bounds, to another window. Unlike PassAmbientProperties, this copy is unconditional.
		/// </summary>
		internal void PassNonAmbientProperties( DockPanelToolWindow dptw )
		{
			dptw.SnapBottom = this.SnapBottom;
			dptw.SnapLeft = this.SnapLeft;
			dptw.SnapRight = this.SnapRight;
			dptw.SnapTop = this.SnapTop;
			dptw.CanClose = this.CanClose;
			dptw.CanResize = this.CanResize;
			dptw.AutoHideSide = this.AutoHideSide;
			dptw.CanAutoHide = canAutoHide;
			dptw.DockRestriction = this.DockRestriction;
            dptw.DockRestrictionOverride = this.DockRestrictionOverride;
			dptw.FullRestriction = this.FullRestriction;
			dptw.HeaderHeight = this.HeaderHeight;
			dptw.FooterHeight = this.FooterHeight;
			dptw.PreferredFloatingLocation = this.PreferredFloatingLocation;
			dptw.PreferredFloatingSize = this.PreferredFloatingSize;
			dptw.RememberFloatingBounds = this.RememberFloatingBounds;
			dptw.ResizePriority = this.ResizePriority;
			dptw.ThemeEnabled = this.ThemeEnabled;
			dptw.RestoreTag = this.RestoreTag;
			dptw.CanResizeWhenFloating = CanResizeWhenFloating;
		}

		/// <summary>
		/// Only look values that differ from their defaults are copied, so the target keeps its own
		/// defaults for everything else. Brushes, padding and the caption image are copied as new
		/// objects rather than shared.
		/// </summary>
		internal void PassAmbientProperties( DockPanelToolWindow dptw )
		{
			if( ShouldSerializeBackBrush() )
			{
				dptw.BackBrush = new BrushEx( BackBrush );
			}
			if( ShouldSerializeForeBrush() )
			{
				dptw.ForeBrush = new BrushEx( ForeBrush );
			}
			if( ShouldSerializeBorder3DSide() )
			{
				dptw.Border3DSide = Border3DSide;
			}
			if( ShouldSerializeBorder3DStyle() )
			{
				dptw.Border3DStyle = Border3DStyle;
			}
			if( ShouldSerializeFlatBorderColor() )
			{
				dptw.FlatBorderColor = this.FlatBorderColor;
			}

			if( this.footer.ShouldSerializeBackBrush() )
			{
				dptw.footer.BackBrush = new BrushEx( this.footer.BackBrush );
			}
			if( this.footer.ShouldSerializeForeBrush() )
			{
				dptw.footer.ForeBrush = new BrushEx( this.footer.ForeBrush );
			}
			if( this.footer.ShouldSerializeFooterStyle() )
			{
				dptw.footer.FooterStyle = this.footer.FooterStyle;
			}
			if( this.footer.ShouldSerializeTabBackBrush() )
			{
				dptw.footer.TabBackBrush = new BrushEx( this.footer.TabBackBrush );
			}
			if( this.footer.ShouldSerializeTabDisabledBackBrush() )
			{
				dptw.footer.TabDisabledBackBrush = new BrushEx( this.footer.TabDisabledBackBrush );
			}
			if( this.footer.ShouldSerializeTabDisabledForeBrush() )
			{
				dptw.footer.TabDisabledForeBrush = new BrushEx( this.footer.TabDisabledForeBrush );
			}
			if( this.footer.ShouldSerializeTabFlatBorderColor() )
			{
				dptw.footer.TabFlatBorderColor = this.footer.TabFlatBorderColor;
			}
			if( this.footer.ShouldSerializeTabForeBrush() )
			{
				dptw.footer.TabForeBrush = new BrushEx( this.footer.TabForeBrush );
			}
			if( this.footer.ShouldSerializeTabSelectedBackBrush() )
			{
				dptw.footer.TabSelectedBackBrush = new BrushEx( this.footer.TabSelectedBackBrush );
			}
			if( this.footer.ShouldSerializeTabSelectedForeBrush() )
			{
				dptw.footer.TabSelectedForeBrush = new BrushEx( this.footer.TabSelectedForeBrush );
			}

			if( this.header.ShouldSerializeBorder3DStyle() )
			{
				dptw.header.Border3DStyle = this.header.Border3DStyle;
			}
			if( this.header.ShouldSerializeCaptionBackBrush() )
			{
				dptw.header.CaptionBackBrush = new BrushEx( this.header.CaptionBackBrush );
			}
			if( this.header.ShouldSerializeCaptionBorder3DSide() )
			{
				dptw.header.CaptionBorder3DSide = this.header.CaptionBorder3DSide;
			}
			if( this.header.ShouldSerializeCaptionBorder3DStyle() )
			{
				dptw.header.CaptionBorder3DStyle = this.header.CaptionBorder3DStyle;
			}
			if( this.header.ShouldSerializeCaptionForeBrush() )
			{
				dptw.header.CaptionForeBrush = new BrushEx( this.header.CaptionForeBrush );
			}
			if( this.header.ShouldSerializeCaptionPadding() )
			{
				dptw.header.CaptionPadding = new Pelmero.Windows.Forms.Docking.DockPaddingEdges( this.header.CaptionPadding.Top,
																	this.header.CaptionPadding.Left,
																	this.header.CaptionPadding.Bottom,
																	this.header.CaptionPadding.Right      
																	);
			}
			if( this.header.ShouldSerializeCaptionSelectedBackBrush() )
			{
				dptw.header.CaptionSelectedBackBrush = new BrushEx( this.header.CaptionSelectedBackBrush );
			}
			if( this.header.ShouldSerializeCaptionSelectedForeBrush() )
			{
				dptw.header.CaptionSelectedForeBrush = new BrushEx( this.header.CaptionSelectedForeBrush );
			}
			if( this.header.ShouldSerializeFlatBorderColor() )
			{
				dptw.header.FlatBorderColor = this.header.FlatBorderColor;
			}
			if( this.CaptionImage != null )
			{
				dptw.CaptionImage = new Bitmap( this.CaptionImage );
			}
		}

		/// <summary>
		/// Removes the window from the model collection.
		/// </summary>
		public void Close()
		{
			Model.RemoveContent( this );
		}

		/// <summary>
		/// Gets a body of the window based on the specified selector.
		/// </summary>
		/// <param name="selector"></param>
		/// <returns></returns>
		public DockPanelToolWindowBody GetBodyBySelector(DockToolWindowSelector selector)
		{
			DockPanelToolWindowPage page = this.Pages.GetPageBySelector( selector );
			if( page != null )
			{
				return page.Body;
			}
			return null;
		}

		/// <summary>
		/// Indicates if the window is a popup or not.
		/// </summary>
		internal void MarkAsPopup( bool mark )
		{
			// A popup counts as floating, while leaving popup mode returns the window to the
			// auto-hidden state.
			isPopup = mark;
			if( mark )
			{
				WindowStatus = Docking.WindowStatus.Floating;
			}
			else
			{
				WindowStatus = Docking.WindowStatus.AutoHidden;
			}
		}

		//---------------------------------------------------------------------//

		#region Event Handling Methods

		private void bodyContainer_MouseDown(object sender, MouseEventArgs e)
		{
			this.Active = true;
		}

		void header_PinToggled(object sender, EventArgs e)
		{
			// When the model forbids auto-hiding for tool windows, the pin click is ignored
			// entirely and no event is raised.
			if( Model != null && !Model.ToolWindowsCanAutoHide )
			{
			    return;
			}

			if( pinToggledHandler != null )
			{
				pinToggledHandler( this, EventArgs.Empty );
			}

			this.NotifyPinToggled();
		}

		private void header_CloseRequest(object sender, EventArgs e)
		{
			// When the model forbids closing tool windows, the request is dropped before any event
			// is raised.
			if( this.Model != null && !this.Model.ToolWindowsCanClose )
			{
			    return;
			}
            
			// In the auto-hidden state no page is removed and CloseRequest is not raised; only the
			// model is notified.
			if (this.WindowStatus != WindowStatus.AutoHidden) 
			{
				DockToolWindowSelector selector = this.footer.ActiveSelector;
				
				if (selector != null) 
				{
					DockPanelToolWindowPage page = this.pages.GetPageBySelector( selector );
					if( page != null && selector != null )
					{
						// Closing handlers can cancel the event, and a cancelled close keeps the
						// page.
						ToolWindowCloseEventArgs tcArgs = new ToolWindowCloseEventArgs( ClosingItem.Page );
						this.OnClosing( tcArgs );
						if( !tcArgs.Cancel )
						{
							this.RemovePage( selector );
							if( page != null )
							{
								page.NotifyStatusChanged();
							}
						}
					}
				}

				if (closeRequestHandler != null) 
				{
					closeRequestHandler(this, EventArgs.Empty);
				}
			}

			this.NotifyCloseRequest();
		}

		private void Header_MinimizeRequest(object sender, EventArgs e)
		{
			if( WindowStatus != WindowStatus.Minimized )
			{
				this.MinimizeBody();
			}
			else
			{
				this.RestoreBody();
			}
		}

		private void Header_MaximizeRequest(object sender, EventArgs e)
		{
			if( WindowStatus == Docking.WindowStatus.Maximized )
			{
				Restore();
			}
			else
			{
				Maximize();
			}
		}

		#endregion //Event Handling Methods

		#region Serialize Properties

		/// <summary>
		/// Resets the entire header.
		/// </summary>
		public void ResetHeader()
		{
			Header.ResetBackBrush();
			Header.ResetBorder3DSide();
			Header.ResetBorder3DStyle();
			Header.ResetFlatBorderColor();
			Header.ResetForeBrush();
			Header.ResetCaptionBackBrush();
			Header.ResetCaptionForeBrush();
			Header.ResetCaptionPadding();
			Header.ResetCaptionSelectedBackBrush();
			Header.ResetCaptionSelectedForeBrush();
			Header.ResetFlatBorderColor();
		}

		/// <summary>
		/// Resets the entire footer.
		/// </summary>
		public void ResetFooter()
		{
			Footer.ResetBackBrush();
			Footer.ResetFooterStyle();
			Footer.ResetForeBrush();
			Footer.ResetTabBackBrush();
			Footer.ResetTabDisabledBackBrush();
			Footer.ResetTabDisabledForeBrush();
			Footer.ResetTabFlatBorderColor();
			Footer.ResetTabForeBrush();
			Footer.ResetTabSelectedBackBrush();
			Footer.ResetTabSelectedForeBrush();
		}

		/// <summary>
		/// Resets the window style.
		/// </summary>
		public void ResetBorder3DStyle()
		{
			Border3DStyle = this.DefaultBorder3DStyle;
		}

		/// <summary>
		/// Resets the visible 3D border's side.
		/// </summary>
		public void ResetBorder3DSide()
		{
			Border3DSide = this.DefaultBorder3DSide;
		}

		/// <summary>
		/// Resets the color of the flat border.
		/// </summary>
		public void ResetFlatBorderColor()
		{
			FlatBorderColor = this.DefaultFlatBorderColor;
		}

		/// <summary>
		/// Indicates whether the Border3DStyle property should be persisted.
		/// </summary>
		/// <returns></returns>
		protected internal virtual bool ShouldSerializeBorder3DStyle()
		{
			// While a theme is applied, the border values come from the theme and are not
			// persisted.
			if( IsThemed )
			{
				return false;
			}
			return Border3DStyle != DefaultBorder3DStyle;
		}

		
		/// <summary>
		/// Indicates whether the Border3DSide property should be persisted.
		/// </summary>
		/// <returns></returns>
		protected internal virtual bool ShouldSerializeBorder3DSide()
		{
			if( IsThemed )
			{
				return false;
			}
			return Border3DSide != DefaultBorder3DSide;
		}

		/// <summary>
		/// Indicates whether the FlatBorderColor property should be persisted.
		/// </summary>
		/// <returns></returns>
		protected internal virtual bool ShouldSerializeFlatBorderColor()
		{
			if( IsThemed )
			{
				return false;
			}
            
			return FlatBorderColor != DefaultFlatBorderColor;
		}

		#endregion

		#region Notifications

		private void NotifyCloseRequest()
		{
			if( Model != null )
			{
				Model.NotifyCloseRequest( this );
			}
		}

		private void NotifyPinToggled()
		{
			if( Model != null )
			{
				Model.NotifyPinToggled( this );
			}
		}

		#endregion //Notifications

		#region Internal Properties
				
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false )]
		protected virtual Border3DStyle DefaultBorder3DStyle
		{
			get
			{
				return Border3DStyle.Flat;
			}
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false )]
		protected virtual Border3DSide DefaultBorder3DSide
		{
			get
			{
				return Border3DSide.All;
			}
		}

		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false )]
		protected virtual Color DefaultFlatBorderColor
		{
			get
			{
				return SystemColors.ControlDark;
			}
		}

		public bool CanResizeWhenFloating
		{
			get
			{
				return canResizeWhenFloating;
			}
			set
			{
				canResizeWhenFloating = value;
			}
		}
		
		internal Size SizeBeforeMin
		{
			get
			{
				return sizeBeforeMin;
			}
			set
			{
				sizeBeforeMin = value;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the type of the gripper.
		/// </summary>
		[ Category( "Appearance" )]
		[ DefaultValue( typeof( GripperStyle ), "ThreeDots" ) ]
		public GripperStyle GripperStyle
		{
			get
			{
				return gripperStyle;
			}
			set
			{
				if (!Enum.IsDefined( typeof( GripperStyle), value ) )
				{
					throw new InvalidEnumArgumentException( "value", (int) value, typeof( GripperStyle ) );
				}
				if( gripperStyle != value )
				{
					gripperStyle = value;
					RefreshLayout();
				}
			}
		}

        /// <summary>
        /// Gets the toolbar of the selected page.
        /// </summary>
        internal DockPanelToolBar ToolBar
		{
			get
			{
                if( SelectedPage != null )
				{
					return SelectedPage.ToolBar;
				}
				return null;
			}
		}

        /// <summary>
        /// Gets a boolean value indicating if the current page can show a toolbar.
        /// </summary>
        internal bool CanShowToolBar
		{
			get
			{
				return SelectedPage != null && SelectedPage.CanShowToolBar;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that specified if the caption text should be drawn vertically.
		/// True to draw the text vertically instead of horizontally;otherwise, false.
		/// </summary>
		[ DefaultValue( false )]
		[ Category( "Appearance" )]
		public bool ReverseTextDirection
		{
			get
			{
				return this.reverseTextDirection;
			}
			set
			{
				this.reverseTextDirection = value;
                RefreshLayout();
			}
		}

		/// <summary>
		/// Gets or sets the height of the slanted area on the right side of pages in the footer.
		/// </summary>
		[ DefaultValue( 0 )]
		[ Category( "Appearance" )]
		public int TabRightNotch
		{
			get
			{
				return this.rightNotch;
			}
			set
			{
				this.rightNotch = value;
				RefreshLayout();
			}
		}

		/// <summary>
		/// Gets or sets the height of the slanted area on the left side of the pages in the footer.
		/// </summary>
		[ DefaultValue( 0 )]
		[ Category( "Appearance" )]
		public int TabLeftNotch
		{
			get
			{
				return this.leftNotch;
			}
			set
			{
				this.leftNotch = value;
				RefreshLayout();
			}
		}

		/// <summary>
		/// Gets a collection of strings that are used when this window is set to a floating state after being in autohide.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[ Browsable( true ), Category( "Behavior" )]
		public RedockTokenCollection RedockTokens
		{
			get
			{
				return this.redockTokenCollection;
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates the position of the footer.
		/// </summary>
		[ Category( "Appearance" ) ]
		[ DefaultValue( typeof( ToolWindowFooterPosition ), "Bottom" ) ]
		public ToolWindowFooterPosition FooterPosition
		{
			get
			{
				return footerPosition;
			}
			set
			{
				if (!Enum.IsDefined( typeof( ToolWindowFooterPosition), value ) )
				{
					throw new InvalidEnumArgumentException( "value", (int) value, typeof( ToolWindowFooterPosition ) );
				}
				if( footerPosition != value )
				{
					footerPosition = value;
					RefreshLayout();
				}
			}
		}

		/// <summary>
		/// Gets or sets the height of the slanted area on the right side of the pages in the footer.
		/// </summary>
		[ DefaultValue( 0 )]
		[ Category( "Appearance" )]
		public override int TabRightIncline
		{
			get
			{
				if( this.IsThemed )
				{
					return this.Theme.ToolWindowTheme.FooterTheme.TabRightIncline;
				}
				return base.TabRightIncline;
			}
			set
			{
				base.TabRightIncline = value;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that specifies if the context menu is disabled.
		/// </summary>
		[ Category( "Behavior" ) ]
		[ DefaultValue( false )]
		public bool DisableContextMenu
		{
			get
			{
				return disableContextMenu;
			}
			set
			{
				disableContextMenu = value;
			}
		}

		/// <summary>
		/// Gets or sets the caption suffix.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false )]
		public string CaptionSuffix
		{
			get
			{
				return this.captionSuffix;
			}
			set
			{
				if( value == null )
				{
					this.captionSuffix = string.Empty;
				}
				else
				{
					this.captionSuffix = value;
				}
				Header.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that indicates if this window is active or not.
		/// </summary>
		public override bool Active
		{
			get
			{
				return base.Active;
			}
			set
			{
				base.Active = value;
				Header.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the way the panel will be initialized.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ DefaultValue( typeof( DockPanelStartMode ), "Docked" ) ]
		public DockPanelStartMode StartMode
		{
			get
			{
				return startMode;
			}
			set
			{
				startMode = value;
			}
		}

		/// <summary>
		/// Gets or sets the location of the panel when it will be floating.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ DefaultValue( typeof( Point ), "0, 0" )]
		[ Description( "Gets or sets a point where the window will be displayed when it goes into the floating mode" )]
		public Point PreferredFloatingLocation
		{
			get
			{
				return preferredFloatingLocation;
			}
			set
			{
				preferredFloatingLocation = value;				
			}
		}
		/// <summary>
		/// Gets or sets the size of the window when it goes into the autohide mode.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets the size of the window when it goes into the autohide mode." )]
		[ DefaultValue( typeof( Size ), "200, 200" ) ]
		public Size PreferredAutoHideSize
		{
			get
			{
				return preferredAutoHideSize;
			}
			set
			{
				preferredAutoHideSize = value;
			}
		}

		/// <summary>
		/// Gets or sets the preferred size of the panel while in the floating state.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets the size of the window when it goes into the floating mode." )]
		[ DefaultValue( typeof( Size ), "0, 0" )]
		public Size PreferredFloatingSize
		{
			get
			{
				return preferredFloatingSize;
			}
			set
			{
				preferredFloatingSize = value;				
			}
		}

		/// <summary>
		/// Gets or sets a boolean value which identifies if the window should remember its bounds after being in floating state.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets a boolean value that specifies if the bounds of the floating window should be saved." )]
		[ DefaultValue( true ) ]
		public bool RememberFloatingBounds
		{
			get
			{
				return rememberFloatingBounds;
			}
			set
			{
				rememberFloatingBounds = value;
			}
		}

		/// <summary>
		/// Gets the 3D border.
		/// </summary>
		[ Category( "Appearance" ), Browsable( true )]
		[ Description( "Gets the 3D border." )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public override Border3DStyle Border3DStyle
		{
			get
			{
				DockModel m = null;
				// A window shown as an auto-hide popup takes its border from the theme of the
				// model that owns the hide panel, not from its own setting.
				if( IsPopup && currentHidePlace != null )
				{
					m = currentHidePlace.Parent as DockModel;
					if( m != null && m.Theme != null )
					{
						return m.Theme.AutoHidePanelTheme.FloatPanelBorder3DStyle;
					}
				}
				return base.Border3DStyle;
			}
			set
			{
				base.Border3DStyle = value;
			}
		}

		/// <summary>
		/// Gets the color of the flat border.
		/// </summary>
		[ Category( "Appearance" ), Browsable( true )]
		[ Editor( typeof( Pelmero.Windows.Forms.Design.PlusColorEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[ TypeConverter( typeof( ColorConverter ) )]
		[ Description( "Gets the color of the flat border." )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public override Color FlatBorderColor
		{
			get
			{
				if( IsPopup && currentHidePlace != null )
				{
					DockModel m = currentHidePlace.Parent as DockModel;
					if( m != null && m.Theme != null )
					{
						return m.Theme.AutoHidePanelTheme.FloatPanelFlatBorderColor;
					}
				}
				return base.FlatBorderColor;
			}
			set
			{
				base.FlatBorderColor = value;
			}
		}

		/// <summary>
		/// Gets the sides that the border is painted over.
		/// </summary>
		[ Category( "Appearance" ), Browsable( true )]
		[ Editor( typeof( Pelmero.Windows.Forms.Design.Border3DSideEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[ TypeConverter( typeof(  Pelmero.Windows.Forms.Design.Border3DSideConverter ) )]
		[ Description( "Gets the sides that the border is painted over." )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public override Border3DSide Border3DSide
		{
			get
			{
				// A popup leaves out the border edge that faces its hide panel. A panel at the top
				// gives left, right and bottom, for example.
				if( IsPopup && currentHidePlace != null )
				{
					if( currentHidePlace.Position == Position.Top )
					{
						return Border3DSide.Left | Border3DSide.Right | Border3DSide.Bottom;
					}
					if( currentHidePlace.Position == Position.Left )
					{
						return Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom;
					}
					if( currentHidePlace.Position == Position.Bottom )
					{
						return Border3DSide.Left | Border3DSide.Top | Border3DSide.Right;
					}
					if( currentHidePlace.Position == Position.Right )
					{
						return Border3DSide.Left | Border3DSide.Top | Border3DSide.Bottom;
					}
				}
				return base.Border3DSide;
			}
			set
			{
				base.Border3DSide = value;
			}
		}
        
		/// <summary>
		/// Gets the image displayed in the window caption.
		/// </summary>
		[ Category( "Appearance" ), Browsable( true )]
		[ Description( "Gets the image displayed in the window caption." )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ DefaultValue( null ) ]
		public Image CaptionImage
		{
			get
			{
				return captionImage;
			}
			set
			{
				captionImage = value;		
				Header.Invalidate();
			}
		}

		/// <summary>
		/// Gets a boolean value that specifies if this window can be treated as a page.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool IsEmptyOrSingleTab
		{
			get
			{
				return Pages.Count <= 1;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that specifies if the panel can become auto-hidden.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets a boolean value that specifies if the panel can become auto-hidden." )]
		[ DefaultValue( true ) ]
		public bool CanAutoHide
		{
			get
			{
				// At run time a window with no pages cannot auto-hide, whatever the stored value
				// is. In the designer the stored value is returned.
				if (this.Pages.Count == 0 && !ControlManager.IsDesignTime(this))
				{
					return false;
				}
				return canAutoHide;
			}
			set
			{
				canAutoHide = value;

				// Just make sure to show the correct icon on the caption
				Header.PinButtonEnabled = value;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that specifies if the user can drag other pages inside the window.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets a boolean value that specifies if the user can drag other pages inside the window." )]
		[ DefaultValue( true ) ]
		public bool CanAcceptExternalPages
		{
			get
			{
				return this.canAcceptExternalPages;
			}
			set
			{
				this.canAcceptExternalPages = value;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that specifies if the user can drag the window as a page inside another window.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets a boolean value that specifies if the user can drag the window as a page inside another window." )]
		[ DefaultValue( true ) ]
		public bool CanBecomePage
		{
			get
			{
				return this.canBecomePage;
			}
			set
			{
				this.canBecomePage = value;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that specifies if the window's pages can float.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets a boolean value that specifies if the window's pages can float." )]
		[ DefaultValue( true ) ]		
		public bool CanPagesFloat
		{
			get
			{
				return canPagesFloat;
			}
			set
			{
				canPagesFloat = value;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that specifies if the panel can float.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Browsable( true ) ]
		[ Description( "Gets or sets a boolean value that specifies if the panel can float." )]
		[ Category( "Behavior" )]
		[ DefaultValue( true ) ]
		public bool CanFloat
		{
			get
			{
				return canFloat;
			}
			set
			{
				canFloat = value;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that specifies if the caption text will always equal the text of the selected tab.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets a boolean value that specifies if the caption text will always equal the text of the selected tab." )]
		[ DefaultValue( true ) ]
		public bool IsCaptionCurrentTab
		{
			get
			{
				// While the window name is overridden, the caption always follows the current tab.
				if( OverrideWindowName )
				{
					return true;
				}
				return isCaptionCurrentTab;
			}
			set
			{
				isCaptionCurrentTab = value;
				Header.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that specifies if the selectors should be scaled to the width of the panel.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets a boolean value that specifies if the selectors should be scaled to the width of the panel." )]
		[ DefaultValue( true ) ]
		public bool FitSelectors
		{
			get
			{
				return fitSelectors;
			}
			set
			{
				fitSelectors = value;
				footer.RefreshLayout();
			}
		}

		/// <summary>
		/// Gets the body container.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public DockToolWindowBodyContainer BodyContainer
		{
			get
			{
				return this.bodyContainer;
			}
		}

		/// <summary>
		/// Gets the window caption.
		/// </summary>
		[ Category( "Appearance" ), RefreshProperties( RefreshProperties.Repaint ), NotifyParentProperty( true ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]		
		[ TypeConverter( typeof( Pelmero.Windows.Forms.Docking.Design.ToolWindowHeaderConverter ) ) ]
		public DockPanelToolWindowCaption Header
		{
			get
			{
				return header;
			}
		}

		/// <summary>
		/// Gets the window footer.
		/// </summary>
		[ Category( "Appearance" ), RefreshProperties( RefreshProperties.Repaint ), NotifyParentProperty( true ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[ TypeConverter( typeof( Pelmero.Windows.Forms.Docking.Design.ToolWindowFooterConverter ) ) ]
		public DockPanelToolWindowFooter Footer
		{
			get
			{
				return footer;
			}
		}

		/// <summary>
		/// Gets or sets the name of the window.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets the window name." )]
		[ DefaultValue( "" ) ]
		public string WindowName
		{
			get
			{
				return Header.WindowName;
			}
			set
			{
				Header.WindowName = value;
			}
		}

		/// <summary>
		/// Gets a boolean value that identifies if the window is created in popup mode automatically.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool IsPopup
		{
			get
			{
				return isPopup;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that identifies if the window is floating or not.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool IsFloating
		{
			get
			{
				// Floating also requires a floating model, so setting the flag alone does not make
				// the window count as floating.
				return isFloating && FloatingModel != null;
			}
			set
			{
				isFloating = value;
			}
		}

		/// <summary>
		/// Gets a boolean value that indicates if this window has auto-hide enabled.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool IsAutoHidden
		{
			get
			{
				return currentHidePlace != null;
			}
		}

		internal AutoHidePanel CurrentHidePlace
		{
			get
			{
				return this.currentHidePlace;
			}
			set
			{
				this.currentHidePlace = value;
			}
		}

		/// <summary>
		/// Gets or sets the pane location when it will be autohidden.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets the side where the panel will go when it becomes autohidden." )]
		[ DefaultValue( typeof( AutoHideSide ), "Auto" ) ]
		public AutoHideSide AutoHideSide
		{
			get
			{
				return autoHideSide;
			}
			set
			{
				autoHideSide = value;
			}
		}

		/// <summary>
		/// Gets the theme associated with this model.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public override DockTheme Theme
		{
			get
			{
				// The theme is chosen in this order: the override, the floating model, the model
				// that owns the hide panel, and then the base theme.
				if( this.ThemeOverride != null )
				{
					return ThemeOverride;
				}
				if( IsFloating )
				{
					return this.FloatingModel.Theme;
				}
				if( IsAutoHidden && this.currentHidePlace != null )
				{
					DockModel dm = this.currentHidePlace.Parent as DockModel;
					if( dm != null )
					{
						return dm.Theme;
					}
				}
				return base.Theme;
			}
		}

		/// <summary>
		/// Gets the collection of pages registered in the window.
		/// </summary>
		[ Browsable( true )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[ Category("Data")]
		[ Editor( typeof( CollectionEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public ToolWindowPageCollection Pages
		{
			get
			{
				return pages;
			}
		}

		/// <summary>
		/// Gets or sets the index of the selected page.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public int SelectedIndex
		{
			get
			{
				return selectedIndex;
			}
			set
			{
				// On an empty window any value sets -1 without throwing.
				if( this.pages.Count == 0 )
				{
					selectedIndex = -1;
					return;
				}
				if (value < 0 || value >= this.pages.Count) 
				{
					throw new ArgumentException(SR.GetString("indexOutOfRange"), "value");
				}
				// The field is not written here. The footer's activation raises SelectorActivated,
				// and OnSelectorActivated then sets the index and raises SelectedIndexChanged.
				this.footer.ActivateWindow( this.pages[value].Selector );
			}
		}

		/// <summary>
		/// Gets or sets the selected page.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public DockPanelToolWindowPage SelectedPage
		{
			get
			{
				// -1 means no selection. Any other value is used as an index into the pages.
				if (selectedIndex == -1) 
				{
					return null;
				}
				return this.pages[selectedIndex];
			}
			set
			{
				int idx = this.pages.IndexOf( value );
				if (idx == -1) 
				{
					throw new ArgumentException(SR.GetString("pageNotInCollection"), "value");
				}
				SelectedIndex = idx;
			}

		}

		// hide some properties

		/// <summary>
		/// Hides the Dock property
		/// </summary>
		[ DefaultValue( DockStyle.Fill ) ]
		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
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

		/// <summary>
		/// Hides the DockPadding property
		/// </summary>
		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public new ScrollableControl.DockPaddingEdges DockPadding
		{
			get
			{
				return base.DockPadding;
			}
		}

		/// <summary>
		/// Hides the Anchor property
		/// </summary>
		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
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

		/// <summary>
		/// Hides the Enabled property
		/// </summary>
		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public new bool Enabled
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

		/// <summary>
		/// Hides the TabStop property
		/// </summary>
		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public new bool TabStop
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

		/// <summary>
		/// Hides the TabIndex property
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public new int TabIndex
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

		/// <summary>
		/// Hides the Visible property
		/// </summary>
		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public new bool Visible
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

		/// <summary>
		/// Gets or sets the size of the window.
		/// </summary>
		[ RefreshProperties( RefreshProperties.All ) ]
		[ NotifyParentProperty( true ) ]
		public new Size Size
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

		/// <summary>
		/// Hides the Location property
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public new Point Location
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

		/// <summary>
		/// Hides the Controls property
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public virtual new ControlCollection Controls
		{
			get
			{
				return base.Controls;
			}
		}

		/// <summary>
		/// Gets or sets a int value that identifies in what order this panel must be resized when docked to this model.
		/// </summary>
		[ Category( "Behavior" ), Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ Description( "Gets or sets the minimum size for the panel." )]
		[ DefaultValue( 10 ) ]
		public override int ResizePriority
		{
			get
			{
				return base.ResizePriority;
			}
			set
			{
				base.ResizePriority = value;
			}
		}

		/// <summary>
		/// Gets or sets the height of the header area.
		/// </summary>
		[ Category( "Appearance" ), Description( "The height of the header area" ) ]
		[ DefaultValue( 24 ) ]
		public int HeaderHeight
		{
			get
			{
				return headerHeight;
			}
			set
			{
				// Negative heights are rejected, and an unchanged value does not resize the
				// caption.
				if( value < 0 )
				{
					throw new ArgumentException( "The HeaderHeight must be higher or equal to 0", "value" );
				}
				if( this.headerHeight != value )
				{
					this.headerHeight = value;
					Header.Height = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that identifies if the header is visible or not.
		/// </summary>
		[ Category( "Appearance" ), Description( "Gets or sets a boolean value that specifies if the header is visible." )]
		[ DefaultValue( true ) ]
		public bool HeaderVisible
		{
			get
			{
				return Header.Visible;
			}
			set
			{
				Header.Visible = value;
                RefreshLayout();
			}
		}

		/// <summary>
		/// Gets or sets the height of the footer area.
		/// </summary>
		[ Category( "Appearance" ), DefaultValue( 24 ) ]
		[ Description( "The height of the footer area" )]
		public int FooterHeight
		{
			get
			{
				// A vertical footer, at the left or right, stores its thickness as a width rather
				// than a height.
				if( footer.IsVertical )
				{
					return footer.Width;
				}
				return footer.Height;
			}
			set
			{
				if( footer.IsVertical )
				{
					footer.Width = value;
				}
				else
				{
					footer.Height = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets a boolean value that identifies if the footer is visible or not.
		/// </summary>
		[ Category( "Appearance" ), Description( "Gets or sets a boolean value that specifies if the footer is visible." ) ]
		[ DefaultValue( true ) ]
		public bool FooterVisible
		{
			get
			{
				return Footer.Visible;
			}
			set
			{
				Footer.Visible = value;
				RefreshLayout();
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when the button is being painted with defined values.
		/// </summary>
		public event ToolWindowButtonPaintEventHandler CaptionButtonPaint
		{
			// Adding and removing handlers is synchronized, so concurrent subscribe calls do not
			// lose delegates.
			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			add
			{
				this.captionButtonPaintHandler= (ToolWindowButtonPaintEventHandler) Delegate.Combine(this.captionButtonPaintHandler, value);
			}

			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			remove
			{
				this.captionButtonPaintHandler= (ToolWindowButtonPaintEventHandler) Delegate.Remove(this.captionButtonPaintHandler, value);
			}
		}

		/// <summary>
		/// Occurs when the window's caption buttons are clicked.
		/// </summary>
		public event ToolWindowButtonEventHandler CaptionButtonAction
		{
			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			add
			{
				this.captionButtonActionHandler= (ToolWindowButtonEventHandler) Delegate.Combine(this.captionButtonActionHandler, value);
			}

			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			remove
			{
				this.captionButtonActionHandler= (ToolWindowButtonEventHandler) Delegate.Remove(this.captionButtonActionHandler, value);
			}
		}

		/// <summary>
		/// Occurs when the window's pin button is changed.
		/// </summary>
		public event EventHandler PinToggled
		{
			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			add
			{
				this.pinToggledHandler= (EventHandler) Delegate.Combine(this.pinToggledHandler, value);
			}

			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			remove
			{
				this.pinToggledHandler= (EventHandler) Delegate.Remove(this.pinToggledHandler, value);
			}
		}

		/// <summary>
		/// Occurs when the user has requested for this window to close.
		/// </summary>
		public event EventHandler CloseRequest
		{
			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			add
			{
				this.closeRequestHandler= (EventHandler) Delegate.Combine(this.closeRequestHandler, value);
			}

			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			remove
			{
				this.closeRequestHandler= (EventHandler) Delegate.Remove(this.closeRequestHandler, value);
			}
		}

		/// <summary>
		/// Occurs when the SelectedIndex value has changed.
		/// </summary>
		public event EventHandler SelectedIndexChanged
		{
			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			add
			{
				this.selectedIndexChangedHandler= (EventHandler) Delegate.Combine(this.selectedIndexChangedHandler, value);
			}

			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			remove
			{
				this.selectedIndexChangedHandler= (EventHandler) Delegate.Remove(this.selectedIndexChangedHandler, value);
			}
		}

		/// <summary>
		/// Occurs before a page of the window is closed; the closing can be cancelled.
		/// </summary>
		public event ToolWindowCloseEventHandler Closing
		{
			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			add
			{
				this.closingHandler= (ToolWindowCloseEventHandler) Delegate.Combine(this.closingHandler, value);
			}

			[ MethodImpl(MethodImplOptions.Synchronized) ] 
			remove
			{
				this.closingHandler= (ToolWindowCloseEventHandler) Delegate.Remove(this.closingHandler, value);
			}
		}

		#endregion

		//---------------------------------------------------------------------//

		#region ICloneable Members

		/// <summary>
		/// Creates a shallow copy of this window.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// The copy is shallow, so the clone shares its caption, footer, body container and
			// page collection with this window.
			return MemberwiseClone();
		}

		#endregion

		#region IDragDrop Members

		/// <summary>
		/// Called by the model when drag operation is taking place
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void OnDrag()
		{
			// The drag arguments are built on the first call and reused for the rest of the drag.
			// Later calls only refresh the action, the effect and the mouse position.
			if( dragArgs == null )
			{
				dragArgs = new DockPanelDragEventArgs();
				dragArgs.DragAction = DragAction.Continue;
				dragArgs.DragDropEffect = DragDropEffects.Move;
				// A tab being dragged out carries the active selector as a page item, and any
				// other drag carries the whole window.
				if( Manager.floatingToolTab )
				{
					dragArgs.DraggedItem = this.Footer.ActiveSelector;
					dragArgs.ItemType = DragItemType.ToolWindowPage;
				}
				else
				{
					dragArgs.DraggedItem = this;
					dragArgs.ItemType = DragItemType.ToolWindow;
				}
				dragArgs.MousePosition = Control.MousePosition;
			}
			else
			{
				dragArgs.DragAction = DragAction.Continue;
				dragArgs.DragDropEffect = DragDropEffects.Move;
				dragArgs.MousePosition = Control.MousePosition;
			}
			if( Model != null )
			{
				Model.OnPanelDrag( dragArgs );
			}
			// The model's drag handler may set Cancel or Drop, and either one ends the drag here.
			if( dragArgs.DragAction == DragAction.Cancel )
			{
				EndDrag( true );
				return;
			}
			if( dragArgs.DragAction == DragAction.Drop )
			{
				EndDrag( false );
				return;
			}
            
			// Without the translucent hint the manager draws the drag, and tab reordering is
			// skipped.
			if( Model.HintStyle != DragHintStyle.TranslucentHint )
			{
				Manager.DragToolWindow();
				return;
			}

			if( Manager.floatingToolTab && Model.CanChangeToolWindowTabOrder )
			{
				Point dragPoint = this.Footer.PointToClient( Control.MousePosition );
				DockToolWindowSelector selector = Footer.GetSelectorAtXY( dragPoint.X, dragPoint.Y );
				Rectangle dropRectangle = footer.ClientRectangle;

				// While the mouse is over the footer, the manager's floating and docking targets
				// are cleared, so the drag reorders tabs instead.
				if( dropRectangle.Contains( dragPoint ) )
				{
					this.footerCaptured = true;
					Manager.ExpectedFloating = false;
					Manager.ExpectedNode = null;
					Manager.ExpectToolWindow = null;
				}
				else
				{
					this.footerCaptured = false;
				}


				if( selector != null && selector != Footer.ActiveSelector )
				{
					int selIndex = Pages.GetIndexBySelector( selector );
					int curIndex = Pages.GetIndexBySelector( Footer.ActiveSelector );

					// Once the mouse is back on the tab that was swapped, the guard is cleared so
					// another swap can happen.
					if( selIndex == curIndex && justSwitched != null )
					{
						justSwitched = null;
					}

					if( selIndex != curIndex )
					{
						// justSwitched stops the tab just swapped from being swapped back on the
						// next mouse move while the pointer is still over it.
						if( justSwitched != selector )
						{
							bool switchPage = false;
							if( selIndex < curIndex )
							{
								// When the tab moves left, the pointer has to be more than 4
								// pixels inside the target's right edge before the swap, which
								// avoids swaps at the boundary. Moving right swaps at once.
								if( dragPoint.X < selector.Bounds.Right - 4 )
								{
									switchPage = true;
								}
							}
							else
							{
								switchPage = true;
							}

							if( switchPage )
							{
								Pages.SuspendEvents( true );
								DockPanelToolWindowPage tmpPage = Pages[ selIndex ];
								Pages[ selIndex ] = Pages[ curIndex ];
								Pages[ curIndex ] = tmpPage;
								Pages.SuspendEvents( false );
								justSwitched = selector;
								footer.RefreshLayout();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Called by the drag drop operation and is being invoked by the drag drop manager.
		/// </summary>
		/// <param name="abort"></param>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void EndDrag( bool abort )
		{
			dragHandler.EndDrag( abort );
		}
        
		/// <summary>
		/// Gets or sets a boolean value that specifies if the window can be moved.
		/// </summary>
		[ DefaultValue( true ) ]
		[ Category( "Behavior" ) ]
		public bool AllowDrag
		{
			get
			{
				return allowDrag;
			}
			set
			{
				allowDrag = value;
			}
		}

		/// <summary>
		/// Called by the drag drop manager to start a drag drop operation.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public bool BeginDrag()
		{
			// A window with dragging turned off refuses to start a drag before the drag handler is
			// asked.
			if( !allowDrag )
			{
				return false;
			}

			if( !dragHandler.BeginDrag( this ) )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gets a value that identifies if dragging is in progress or not.
		/// </summary>
		[ Browsable( false ) ]
		public bool IsDragging
		{
			get
			{
				return trackingInProgress;
			}
		}

		/// <summary>
		/// Called by the drag drop manager when a drag drop operation ends.
		/// </summary>
		/// <param name="abort">True if dragging was aborted; false otherwise.</param>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void OnEndDrag( bool abort )
		{
			// Reordering and footer capture state are reset at every end of a drag, whether it was
			// aborted or dropped.
			this.justSwitched = null;
			this.footerCaptured = false;
			DockToolWindowSelector selector = null;
			DockModel dm = Model;
			if( dm == null )
			{
				return;
			}

			if( dm.HintStyle != DragHintStyle.TranslucentHint )
			{
				if( dm.Manager.floatingToolTab )
				{
					if( !abort )
					{
						// A selector is kept only when a tab is dropped from a floating source
						// window.
						bool wasFloating = dm.Manager.sourceTool != null ? dm.Manager.sourceTool.WindowStatus == WindowStatus.Floating : false;
						if( wasFloating )
						{
							selector = dm.Manager.toolSelectorToMove;
						}
					}

					if( abort )
					{
						dm.Manager.DoDesignTimePreCleanUp();
						dm.Manager.DoDesignTimePostCleanUp();
					}
					else
					{
						dm.Manager.NotifyToolSelectorMouseDownEnd();
					}
				}
				else
				{
					if( abort )
					{
						dm.Manager.DoDesignTimePreCleanUp();
						dm.Manager.DoDesignTimePostCleanUp();
					}
					else
					{
						dm.Manager.ReleaseCapturedWindow();
					}
				}
			}

			if( selector != null )
			{
				if( dm != null )
				{
					dm.OnPanelEndDrag( dragArgs );
				}
			}
			else
			{
				dm.OnPanelEndDrag( dragArgs );
			}
			// Clearing the arguments makes the next OnDrag build a new set for a new drag.
			dragArgs = null;
			trackingInProgress = false;
		}

		#endregion
	}
}
