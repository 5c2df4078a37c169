/*
 * Draws and runs the strip of tabs (selectors) for the pages of one DockPanelToolWindow. Each
 * page's selector gets its bounds in ComputeLayout, which OnPaint calls, and DrawSelectors then
 * paints the tabs and PaintReminder paints the edge that joins the active tab to the page area.
 * The mouse handlers hot-track tabs, activate them through ActivateWindow, emulate double-clicks,
 * start drags through the DockManager, and reorder tabs while dragging. During a drop,
 * NotifySelectorDropStart, NotifyRefreshDrop and NotifySelectorDropEnd are called in that order.
 * Between them a placeholder selector is placed before beforeSelector, or after the last tab when
 * beforeSelector is null. Colours, fonts, spacing and style come from the window's footer theme
 * when IsThemed, and from this control's own brushes and Edges otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Kept out of the designer toolbox. Every selector it lays out, paints or hit-tests comes from
	/// parentWindow.Pages, so the footer has no tabs of its own apart from the drop placeholder.
	/// </summary>
	[ToolboxItem(false)]	
	public class DockPanelToolWindowFooter : DockPanelFooter, IBrushNotify
	{
		/// <summary>
		/// Offset of the first tab from the start of the strip, along the strip's length; both
		/// layout methods reset their running position to this before placing tabs.
		/// </summary>
		const int GAP = 4;
		/// <summary>
		/// Visibility last requested through the Visible property; RefreshLayout restores
		/// base.Visible to this once the single-tab auto-hide rule no longer applies.
		/// </summary>
		internal bool internalVisible = true;
		/// <summary>
		/// Tab currently marked hot (HotInternal) under the pointer. It is cleared on mouse leave
		/// and swapped by OnMouseMove when no button is held.
		/// </summary>
		DockToolWindowSelector hotSelector;
		/// <summary>
		/// Tab most recently swapped while drag-reordering. It stops the same pair from being
		/// swapped back and forth on every mouse move while the pointer stays over it.
		/// </summary>
		DockToolWindowSelector justSwitched;
		/// <summary>
		/// Non-themed paint brushes; each gets this control as NotifyItem so a change to the brush
		/// calls OnBrushChanged and repaints.
		/// </summary>
		private BrushEx backBrush;
        private BrushEx foreBrush;
        private BrushEx tabBackBrush;
        private BrushEx tabForeBrush;
        private BrushEx tabSelectedBackBrush;
        private BrushEx tabSelectedForeBrush;
        private BrushEx tabDisabledBackBrush;
        private BrushEx tabDisabledForeBrush;
		/// <summary>
		/// Non-themed style and flat-border colours. When IsThemed they are ignored in favour of
		/// the footer theme's FooterStyle and border colours.
		/// </summary>
		private ToolWindowFooterStyle footerStyle;
		private Color tabFlatBorderColor;
		private Color tabSelectedFlatBorderColor;
		/// <summary>
		/// Set by anything that changes tab sizes or order; OnPaint recomputes all selector bounds
		/// when it is set.
		/// </summary>
		bool layoutDirty = true;
        /// <summary>
        /// Tab last passed to ActivateWindow; it is painted last and is the tab PaintReminder joins
        /// to the page edge.
        /// </summary>
        DockToolWindowSelector activeSelector;
        /// <summary>
        /// Position and time of the previous mouse press, used by OnMouseDown to detect a
        /// double-click itself when low-level mouse handling is off.
        /// </summary>
        Point oldPoint = Point.Empty;
        private DateTime oldTime = DateTime.Now;
		/// <summary>
		/// Press point of a possible drag. Movement beyond SystemInformation.DoubleClickSize from
		/// here starts it.
		/// </summary>
		Point dragOldPoint = Point.Empty;
		/// <summary>
		/// preparingToDrag is set by a left press on a tab when dragging is allowed; dragging is
		/// only set in the low-level mouse path, once the move threshold is passed.
		/// </summary>
		bool preparingToDrag = false;
		bool dragging = false;
		/// <summary>
		/// Padding used by layout and drawing when not themed. Both rotate its four values to match
		/// the docked side before use.
		/// </summary>
		Pelmero.Windows.Forms.Docking.DockPaddingEdges edges = new Pelmero.Windows.Forms.Docking.DockPaddingEdges(0,0,1,0);
		private DockPanelToolWindow parentWindow;

		/// <summary>
		/// Drop-preview state. While notifyFloatingSelector is set, the layout reserves a slot for
		/// droppedSelector in front of beforeSelector, or after the last tab when beforeSelector is
		/// null.
		/// </summary>
		internal bool notifyFloatingSelector = false;
		internal DockToolWindowSelector beforeSelector;
		internal DockToolWindowSelector droppedSelector;
		/// <summary>
		/// Starts non-themed with system-colour brushes, the RaisedTab style and a 24-pixel height;
		/// parentWindow is kept for all later page, theme and manager lookups.
		/// </summary>
		public DockPanelToolWindowFooter(DockPanelToolWindow parentWindow)
		{
			this.parentWindow = parentWindow;
			
			this.BackColor = SystemColors.Info;
			this.ForeColor = SystemColors.ControlDark;
			backBrush = new BrushEx(SystemColors.Info);
			foreBrush = new BrushEx(SystemColors.ControlDark);
			tabBackBrush = new BrushEx(SystemColors.Info);
			tabForeBrush = new BrushEx(SystemColors.ControlDark);
            tabSelectedBackBrush = new BrushEx(SystemColors.Control);
            tabSelectedForeBrush = new BrushEx(SystemColors.ControlText);
            tabDisabledBackBrush = new BrushEx(SystemColors.Control);
            tabDisabledForeBrush = new BrushEx(SystemColors.InactiveCaption);
			footerStyle = ToolWindowFooterStyle.RaisedTab;
			tabFlatBorderColor = Color.FromArgb(172, 168, 153);
			tabSelectedFlatBorderColor = Color.Transparent;
			this.Height = 24;

			// Painting is done fully in OnPaint, double-buffered, so the strip is redrawn without
			// flicker.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			// Registering as NotifyItem makes each brush report changes back through
			// OnBrushChanged, which invalidates the strip.
			backBrush.NotifyItem = this;
			foreBrush.NotifyItem = this;
			tabBackBrush.NotifyItem = this;
			tabForeBrush.NotifyItem = this;
			tabSelectedBackBrush.NotifyItem = this;
			tabSelectedForeBrush.NotifyItem = this;
			tabDisabledBackBrush.NotifyItem = this;
			tabDisabledForeBrush.NotifyItem = this;
		}

		/// <summary>
		/// Makes sel the only active tab. Every other active selector is cleared and its page told
		/// through OnSelectedChanged before sel is set. The strip then repaints, the header re-lays
		/// out and a floating form takes sel's name as caption. The page of sel is notified, and
		/// SelectorActivated is raised with sel as sender.
		/// </summary>
		internal void ActivateWindow(DockToolWindowSelector sel)
		{
			// All selectors are cleared first, so at most one stays active and each page that
			// loses selection gets its own OnSelectedChanged call.
			foreach(DockPanelToolWindowPage p in parentWindow.Pages)
			{
				if (p.Selector.Active)
				{
					p.Selector.Active = false;
					p.OnSelectedChanged();
				}
			}
			sel.Active = true;
			this.Refresh();
			
			if (parentWindow != null)
			{
				if (parentWindow.Header != null)
				{
					parentWindow.Header.RefreshLayout();
				}

				// Only a window in a FloatingForm has its caption follow the active tab's Name.
				if (parentWindow.WindowStatus == WindowStatus.Floating)
				{
					FloatingForm ff = parentWindow.FindForm() as FloatingForm;
					if (ff != null)
					{
						ff.Text = sel.Name;
					}
				}
			}
			// Stored after the Refresh above; ActiveSelector, which paint and hit code read,
			// returns this field.
			activeSelector = sel;
			DockPanelToolWindowPage page = parentWindow.Pages.GetPageBySelector(sel);

			if (page != null)
			{
				page.OnSelectedChanged();
			}

			// The sender is the selector, not the footer, so handlers learn which tab was
			// activated.
			if (SelectorActivated != null)
			{
				SelectorActivated(sel, new EventArgs());
			}
		}

		/// <summary>
		/// Sets the check marks of the first four context-menu items of every page's selector to
		/// the four given states, in the order dockable, hide, floating, autohide.
		/// </summary>
		internal void SetAllSelectorsMenu(bool dockable, bool hide, bool floating, bool autohide)
		{
			DockToolWindowSelector s;
				foreach(DockPanelToolWindowPage p in parentWindow.Pages)
				{
					s=p.Selector;
					if (s.ContextMenu.MenuItems[0] != null) 
						s.ContextMenu.MenuItems[0].Checked = dockable; 
					if (s.ContextMenu.MenuItems[1] != null) 
						s.ContextMenu.MenuItems[1].Checked = hide; 
					if (s.ContextMenu.MenuItems[0] != null) 
						s.ContextMenu.MenuItems[2].Checked = floating; 
					if (s.ContextMenu.MenuItems[3] != null) 
						s.ContextMenu.MenuItems[3].Checked = autohide; 
				}
		}

		/// <summary>
		/// Begins a drop preview at screen point p. It picks the tab under the pointer as the
		/// insertion point and creates an active placeholder selector carrying the dragged
		/// selector's Name. It then turns the preview on and repaints so the layout opens a slot
		/// for it.
		/// </summary>
		internal void NotifySelectorDropStart(DockToolWindowSelector sel, Point p)
		{
			Point pt = PointToClient(p);

			// The point is probed 3 pixels below the pointer's client position; a null result
			// means the placeholder goes after the last tab.
			beforeSelector = GetSelectorAtXY(pt.X, pt.Y + 3);
			droppedSelector = new DockToolWindowSelector(this, sel.Name);
			droppedSelector.Active = true;

			notifyFloatingSelector = true;
			layoutDirty = true;
			this.Refresh();
		}

		/// <summary>
		/// Moves the drop slot as the pointer moves, and is meant to run between
		/// NotifySelectorDropStart and NotifySelectorDropEnd, since it reads droppedSelector's
		/// bounds directly. Nothing changes while the pointer stays on the placeholder itself.
		/// </summary>
		internal void NotifyRefreshDrop(Point p)
		{
			bool stateChanged = false;
			Point pt = PointToClient(p);

			Rectangle rect1 = droppedSelector.Bounds;

			if (!rect1.Contains(pt))
			{
				DockToolWindowSelector sel = GetSelectorAtXY(pt.X, pt.Y+3);
				if (sel != null)
				{
					Rectangle rect = sel.Bounds;

					// The hovered tab reaches further right than the placeholder, so the slot
					// moves behind it, in front of its NextSelector. A null NextSelector means the
					// slot moves to the end.
					if (rect.Right > droppedSelector.Bounds.Right)
					{
						sel = sel.NextSelector;
						beforeSelector = sel;
						layoutDirty = true;
						this.Refresh();
						stateChanged = true;
					}
				}

				// Otherwise the preview flag is dropped while RefreshLayout runs and the tab now
				// under the pointer becomes the insertion point, then the preview is turned back
				// on.
				if (!stateChanged)
				{
					notifyFloatingSelector = false;
					RefreshLayout();
					beforeSelector = GetSelectorAtXY(pt.X, pt.Y+3);
					notifyFloatingSelector = true;
					layoutDirty = true;
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// Ends the drop preview: clears the placeholder and insertion point and relays out without
		/// the reserved slot.
		/// </summary>
		internal void NotifySelectorDropEnd()
		{
			beforeSelector = null;
			droppedSelector = null;
			notifyFloatingSelector = false;
			layoutDirty = true;
			this.Refresh();
		}

		/// <summary>
		/// Marks layout dirty and repaints, then applies visibility. When the model has
		/// ShowSingleTabs off and the window has fewer than two pages, the strip is hidden.
		/// Otherwise it takes back the visibility last set through Visible.
		/// </summary>
		public virtual void RefreshLayout()
		{
			layoutDirty = true;
			this.Invalidate();

			bool autoHideSingle = false;
			if (parentWindow != null && parentWindow.Model != null && !parentWindow.Model.ShowSingleTabs) autoHideSingle = true;

			// With ShowSingleTabs off, 0 or 1 page hides the footer; 2 or more pages fall through
			// to the else branch.
			if (autoHideSingle && (parentWindow.Pages.Count < 2))
			{
				if (base.Visible)
					base.Visible = false;
			}
			else
			{
				// base.Visible is written only when it differs, so calling this repeatedly does
				// not toggle visibility events needlessly.
				if (base.Visible != internalVisible)
					base.Visible = internalVisible;
			}
		}

		/// <summary>
		/// Hides through the base property, leaving internalVisible unchanged, so a later
		/// RefreshLayout can show the strip again.
		/// </summary>
		internal void HideFooter()
		{
			base.Visible = false;
		}

		/// <summary>
		/// Selector bounds are computed during painting because text measuring needs the Graphics;
		/// tabs are then drawn with those bounds.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle last = Rectangle.Empty;
			if (layoutDirty)
			{
				ComputeLayout(e.Graphics);
			}
			last = DrawSelectors(e.Graphics);
		}

		/// <summary>
		/// Fills the background, then paints every tab that intersects the client area in page
		/// order, with the drop placeholder in its slot. The active tab is painted again on top so
		/// it overlaps its neighbours. Finally the part of the strip past the last tab goes to
		/// PaintReminder. Returns the remainder rectangle, or the last tab's bounds when there is
		/// no room left.
		/// </summary>
		private Rectangle DrawSelectors(Graphics g)
		{
			int topColor = 0;
			int leftColor = 0;
			int bottomColor = 0;
			int rightColor = 0;

			if (IsThemed)
			{
				topColor = Theme.Edges.Top;
				leftColor = Theme.Edges.Left;
				bottomColor = Theme.Edges.Bottom;
				rightColor = Theme.Edges.Right;
			}
			else
			{
				topColor = Edges.Top;
				leftColor = Edges.Left;
				bottomColor = Edges.Bottom;
				rightColor = Edges.Right;
			}

			// The four edge values are rotated so that "top" means the side facing the page
			// content. For left docking they turn one way, for right docking the other, and for
			// top docking top and bottom swap. Bottom docking uses them as given.
			if (IsVertical)
			{
				if (IsLeft)
				{
					int oldTop = topColor;
					topColor = leftColor;
					leftColor = bottomColor;
					bottomColor = rightColor;
					rightColor = oldTop;
				}
				else
				{
					int oldRight = rightColor;
					rightColor = bottomColor;
					bottomColor = leftColor;
					leftColor = topColor;
					topColor = oldRight;
				}
			}
			else
			{
				if (IsTop)
				{
					int oldTop = topColor;
					topColor = bottomColor;
					bottomColor = oldTop;
				}
			}

			DockToolWindowSelector selector;
			Rectangle lastRectangle = Rectangle.Empty;
			Rectangle clr = Rectangle.Empty;

			Rectangle fullRectangle = this.ClientRectangle;
			
			// The themed footer brush or the local backBrush is asked for a brush sized to the
			// whole client area, then the strip is filled with it.
			if (IsThemed)
			{
				g.FillRectangle(parentWindow.Theme.ToolWindowTheme.FooterTheme.BackBrush.GetBrush(fullRectangle), fullRectangle);
			}
			else
			{
				g.FillRectangle(backBrush.GetBrush(fullRectangle), fullRectangle);
			}
			for (int i = 0; i < parentWindow.Pages.Count; i++)
			{
				selector = parentWindow.Pages[i].Selector;
				// The placeholder is painted just before the selector it was inserted in front of,
				// matching the order ComputeLayout used.
				if ((beforeSelector == selector) && (droppedSelector != null))
				{
					Rectangle rectCli = this.ClientRectangle;
					if (rectCli.IntersectsWith(droppedSelector.Bounds))
					{
						droppedSelector.OnPaint(g);
						clr = droppedSelector.Bounds;
					}
				}
				Rectangle rectClient = this.ClientRectangle;
				if (rectClient.IntersectsWith(selector.Bounds))
				{
					selector.OnPaint(g);
					// Only the last page's tab sets lastRectangle, and only if it is visible, so a
					// scrolled-off last tab means no remainder is painted.
					if (i == parentWindow.Pages.Count-1) lastRectangle = selector.Bounds;
					clr = selector.Bounds;
				}
			}
			
			// A placeholder with no insertion point sits after the last tab, so it becomes the
			// reference for the remainder.
			if ((beforeSelector == null) && (droppedSelector != null))
			{
				selector = droppedSelector;
				Rectangle rectClient = this.ClientRectangle;
				if (rectClient.IntersectsWith(selector.Bounds))
				{
					selector.OnPaint(g);
					lastRectangle = selector.Bounds;
					clr = selector.Bounds;
				}
			}

			// Drawn a second time here so the active tab's outline lies over the tabs beside it.
			selector = ActiveSelector;

			if (selector != null)
			{
				selector.OnPaint(g);
			}
		
			// Remainder size is measured along the strip. For example, width 200 with the last tab
			// ending at 170 leaves a 30-pixel strip from x=170. With no room left, PaintReminder
			// gets an empty rectangle and uses the inset client area instead.
			if (!lastRectangle.IsEmpty)
			{
				int reminderSize = 0;
				if (this.IsVertical)
				{
					reminderSize = Height - lastRectangle.Bottom;
				}
				else
				{
					reminderSize = Width - lastRectangle.Right;
				}

				
				if (reminderSize > 0)
				{
					int yPos;
					if (this.IsVertical)
					{
						yPos = lastRectangle.Y + lastRectangle.Height;
						lastRectangle.Y = yPos;
						lastRectangle.Height = reminderSize;
					}
					else
					{
						yPos = lastRectangle.X + lastRectangle.Width;
						lastRectangle.X = yPos;
						lastRectangle.Width = reminderSize;
					}
					PaintReminder(g, lastRectangle, topColor, leftColor, bottomColor, rightColor);
				}
				else
				{
					PaintReminder(g, Rectangle.Empty, topColor, leftColor, bottomColor, rightColor);
				}
			}

			return lastRectangle;
		}

		/// <summary>
		/// Draws the joining edge between the tab row and the page. rect1 is the remainder area,
		/// and the gap values are the rotated edge sizes. rectBottom is the strip along the side
		/// facing the content, filled with the selected-tab brush so the active tab appears
		/// attached. What follows depends on the footer style.
		/// </summary>
		private void PaintReminder(Graphics g, Rectangle rect1, int tgap, int lgap, int bgap, int rgap)
		{
			// With no remainder, the whole client area inset by the edge values is used.
			if (rect1.IsEmpty)
			{
				rect1 = this.ClientRectangle;
				rect1.X += lgap;
				rect1.Width -= lgap+tgap;
				rect1.Y += tgap;
				rect1.Height -= tgap+bgap;
			}

			// A 4-pixel piece at the very start of the strip, used only by the flat styles' border
			// line when no tab is active.
			Rectangle rectTop = rect1;
			if ( IsVertical )
			{
				rectTop.Y = 0;
				rectTop.Height = 4;
			}
			else
			{
				rectTop.X = 0;
				rectTop.Width = 4;			
			}
			// The full-length edge strip: along the right for left docking, the left for right
			// docking, the bottom for top docking and the top for bottom docking, each as thick as
			// its edge value.
			Rectangle rectBottom = rect1;
			Brush brsh;
			if (this.IsVertical)
			{
				rectBottom.Y = this.ClientRectangle.Top;
				rectBottom.Height = this.ClientRectangle.Height;
				if ( IsLeft )
				{
					rectBottom.X = this.ClientRectangle.Right-rgap-1;
					rectBottom.Width = rgap;
				}
				else
				{
					rectBottom.X = 0;
					rectBottom.Width = lgap;
				}
			}
			else
			{
			
				rectBottom.X = this.ClientRectangle.Left ;
				rectBottom.Width = this.ClientRectangle.Width;
				if ( IsTop )
				{
					rectBottom.Y = this.ClientRectangle.Bottom-bgap;
					rectBottom.Height = bgap;
				}
				else
				{
					rectBottom.Y = 0;
					rectBottom.Height = tgap;
				}
			}
			
			// Without an active tab the strip's own selected-tab brush is used (the theme's when
			// themed).
			if(IsThemed || (ActiveSelector == null))
			{
				brsh = (IsThemed ? this.Theme.TabSelectedBackBrush : this.TabSelectedBackBrush).GetBrush(rectBottom);
			}
			else
			{
				brsh = ActiveSelector.SelectedBackBrush.GetBrush(rectBottom);
			}

			ToolWindowFooterStyle style;
			if (IsThemed)
			{
				style = parentWindow.Theme.ToolWindowTheme.FooterTheme.FooterStyle;
			}
			else
			{
				style = footerStyle;
			}
			// FlatTab and XPTab draw a border on each side of the active tab. FullRaised draws 3D
			// borders, RaisedTab draws single lines, and FlatBox and SunkenBox add nothing beyond
			// the fill.
			switch(style)
			{
				case ToolWindowFooterStyle.FlatTab:
				case ToolWindowFooterStyle.XPTab:
					if (!rectBottom.IsEmpty)
					{
						// The active tab's area, one pixel narrower, is cut from the fill so the
						// edge strip does not paint over the tab itself.
						Region rgn = new Region(rectBottom);
						if (ActiveSelector != null)
						{
							Rectangle r2  = ActiveSelector.Bounds;
							r2.Width -= 1;
							rgn.Exclude(r2);
						}
						g.FillRegion(brsh, rgn);
					}
					
					Pen penG;
					// The border runs from the strip's start up to the active tab and from the
					// tab's far end to the strip's end, leaving a gap where the tab opens into the
					// page.
					if (ActiveSelector != null)
					{
						if (IsThemed)
						{
							penG = new Pen(parentWindow.Theme.ToolWindowTheme.FooterTheme.TabSelectedFlatBorderColor, 1);
						}
						else
						{
							penG = new Pen(ActiveSelector.SelectedFlatBorderColor, 1);
						}

						int x = ActiveSelector.Bounds.X;
						int y = 0;
						if (IsVertical)
						{
							y = ActiveSelector.Bounds.Y;
							if (IsLeft)
							{
								x = rectBottom.Left;
								g.DrawLine(penG, x,0, x, y);
							}
							else
							{
								g.DrawLine(penG, lgap,0, lgap, y);							
							}
						}
						else
						{
							if (IsTop)
							{
								g.DrawLine(penG, 0, rect1.Y + rect1.Height - 1, x, rect1.Y + rect1.Height - 1);
							}
							else
							{
								g.DrawLine(penG, 0, rect1.Y, x, rect1.Y);
							}
						}

						x = ActiveSelector.Bounds.Right-1;
						if (IsVertical)
						{
							y = ActiveSelector.Bounds.Bottom;
							if (IsLeft)
							{
								x = rectBottom.Left;
								g.DrawLine(penG, x, y - 1, x, this.ClientRectangle.Bottom);
							}
							else
							{
								g.DrawLine(penG, lgap, y - 1, lgap, this.ClientRectangle.Bottom);							
							}
						}
						else
						{
							if (IsTop)
							{
								g.DrawLine(penG,  x, rect1.Y + rect1.Height - 1, this.ClientRectangle.Right, rect1.Y + rect1.Height - 1);
							}
							else
							{
								g.DrawLine(penG,  x, rect1.Y, this.ClientRectangle.Right, rect1.Y);
							}
						}
					}
					else
					{						
						// With no active tab there is no gap: the unselected border colour is
						// drawn across the remainder and across the leading 4-pixel piece.
						if (IsThemed)
						{
							penG = new Pen(parentWindow.Theme.ToolWindowTheme.FooterTheme.TabFlatBorderColor, 1);
						}
						else
						{
							penG = new Pen(tabFlatBorderColor, 1);
						}
						if(!rect1.IsEmpty)
						g.DrawLine(penG, rect1.X, rect1.Y, rect1.X + rect1.Width - 1, rect1.Y);
						g.DrawLine(penG, rectTop.X, rectTop.Y, rectTop.X + rectTop.Width, rectTop.Y);		
					}

					penG.Dispose();
					break;

				// The active tab is framed with sunken and raised 3D borders on either side; with
				// no active tab the switch ends after the fill.
				case ToolWindowFooterStyle.FullRaised:
					if (!rectBottom.IsEmpty)
						g.FillRectangle(brsh, rectBottom);

					Rectangle rr;
					int aux;
					if (IsVertical)
					{
						if (IsLeft)
						{
							rect1 = rectBottom;
							
							if (ActiveSelector == null)
								break;

							aux = ActiveSelector.Bounds.Top + 2;

							int aux2 = ActiveSelector.Bounds.Right;
							
							rr = new Rectangle(0,0,aux2,aux);
							rr.X+=rr.Width - 2;

							ShapePaint.DrawBorder3D(g, rr, Border3DStyle.Sunken, Border3DSide.Left);
							g.DrawLine(SystemPens.ControlLightLight, aux2-2, aux-1, aux2-1, aux-1);

							aux = ActiveSelector.Bounds.Bottom - 2;
							rr = new Rectangle(0,aux,aux2,this.ClientRectangle.Bottom);

							ShapePaint.DrawBorder3D(g, rr, Border3DStyle.Raised, Border3DSide.Right);
							g.DrawLine(SystemPens.ControlDark, aux2-2, aux, aux2-1, aux);
						}
						else
						{
							
							if (ActiveSelector == null)
								break;
							
							aux = ActiveSelector.Bounds.Top + 2;
						
							int aux2 = ActiveSelector.Bounds.Left - 1;

							rr = new Rectangle(aux2,0,aux2 + ActiveSelector.Bounds.Width,aux);

							ShapePaint.DrawBorder3D(g, rr, Border3DStyle.Sunken, Border3DSide.Left);
							g.DrawLine(SystemPens.ControlDark, aux2+1, aux-2, aux2+1, aux-1);
							g.DrawLine(SystemPens.ControlLightLight, aux2, aux-1, aux2+2, aux-1);
							
							aux = ActiveSelector.Bounds.Bottom - 2;
							rr = new Rectangle(aux2,aux,aux2+ActiveSelector.Bounds.Width,this.ClientRectangle.Bottom);

							ShapePaint.DrawBorder3D(g, rr, Border3DStyle.Sunken, Border3DSide.Left);
							g.DrawLine(SystemPens.ControlDark, aux2, aux, aux2+2, aux);
						}
					}
					else
					{
						if (IsTop)
						{
							
							if (ActiveSelector == null)
								break;
							
							aux = ActiveSelector.Bounds.Bottom;
						
							int aux2 = ActiveSelector.Bounds.Left;
							
							rr = new Rectangle(0,0,aux2,aux);

							ShapePaint.DrawBorder3D(g, rr, Border3DStyle.Sunken, Border3DSide.Bottom);
							g.DrawLine(SystemPens.ControlLightLight, aux2, aux-1, aux2+1, aux-1);
							
							aux2 = ActiveSelector.Bounds.Right;
							rr = new Rectangle(aux2,0,this.ClientRectangle.Right,aux);

							ShapePaint.DrawBorder3D(g, rr, Border3DStyle.Sunken, Border3DSide.Bottom);
							g.DrawLine(SystemPens.ControlLightLight, aux2-1, aux-1, aux2, aux-1);
						}
						else
						{
							
							if (ActiveSelector == null)
								break;
							
							aux = ActiveSelector.Bounds.Top;
						
							int aux2 = ActiveSelector.Bounds.Left;
							
							rr = new Rectangle(0,aux,aux2,this.ClientRectangle.Bottom);

							ShapePaint.DrawBorder3D(g, rr, Border3DStyle.Sunken, Border3DSide.Top);

							aux2 = ActiveSelector.Bounds.Right;
							rr = new Rectangle(aux2,aux,this.ClientRectangle.Right,this.ClientRectangle.Bottom);
							ShapePaint.DrawBorder3D(g, rr, Border3DStyle.Sunken, Border3DSide.Top);
						}
					}
					
					break;

				// Draws a one-pixel line along the inner edge on both sides of the active tab,
				// skipping ends where the tab already touches the strip's start or end.
				case ToolWindowFooterStyle.RaisedTab:
					if (!rectBottom.IsEmpty)
						g.FillRectangle(brsh, rectBottom);
					
					Pen pen;
					if (IsVertical)
					{
						if (IsLeft)
						{
							pen = new Pen(SystemColors.ControlLightLight, 1);
							if (ActiveSelector != null)
							{
								if (ActiveSelector.Bounds.Top > this.ClientRectangle.Top)
								{
									int auxPoint = ActiveSelector.Bounds.Top;
									int auxPoint2 = rectBottom.X;
									g.DrawLine(pen, auxPoint2, 0, auxPoint2, auxPoint);
								}
								if (ActiveSelector.Bounds.Bottom < this.ClientRectangle.Bottom)
								{
									int auxPoint = ActiveSelector.Bounds.Bottom-1;
									int auxPoint2 = rectBottom.X;
									g.DrawLine(pen, auxPoint2, auxPoint, auxPoint2, this.ClientRectangle.Bottom);
								}
							}
							pen.Dispose();
						}
						else
						{
							pen = new Pen(SystemColors.ControlText, 1);
							if (ActiveSelector != null)
							{
								if (ActiveSelector.Bounds.Top > this.ClientRectangle.Top)
								{
									int auxPoint = ActiveSelector.Bounds.Top;
									int auxPoint2 = rectBottom.X + rectBottom.Width - 1;
									g.DrawLine(pen, auxPoint2, 0, auxPoint2, auxPoint);
								}
								if (ActiveSelector.Bounds.Bottom < this.ClientRectangle.Bottom)
								{
									int auxPoint = ActiveSelector.Bounds.Bottom - 1;
									int auxPoint2 = rectBottom.X + rectBottom.Width - 1;
									g.DrawLine(pen, auxPoint2, auxPoint, auxPoint2, this.ClientRectangle.Bottom);
								}
							}
							pen.Dispose();
						}
					}
					else
					{
						if ( IsTop )
						{
							pen = new Pen(SystemColors.Window, 1);
							if (ActiveSelector != null)
							{
								int auxPoint = ActiveSelector.Bounds.Bottom;
								int auxPoint2 = ActiveSelector.Bounds.Left;
								g.DrawLine(pen, 0, auxPoint, auxPoint2, auxPoint);
								auxPoint2 = ActiveSelector.Bounds.Right;
								g.DrawLine(pen, auxPoint2, auxPoint, this.ClientRectangle.Right , auxPoint);
							}
							pen.Dispose();
						}
						else
						{
							pen = new Pen(SystemColors.ControlText, 1);
							if (ActiveSelector != null)
							{
								int auxPoint = ActiveSelector.Bounds.Top;
								int auxPoint2 = ActiveSelector.Bounds.Left;
								g.DrawLine(pen, 0, auxPoint, auxPoint2, auxPoint);
								auxPoint2 = ActiveSelector.Bounds.Right;
								g.DrawLine(pen, auxPoint2, auxPoint, this.ClientRectangle.Right , auxPoint);
							}
							pen.Dispose();
						}
					}


					break;
				// These styles paint nothing beyond the background and tabs.
				case ToolWindowFooterStyle.FlatBox:
				case ToolWindowFooterStyle.SunkenBox:
					break;
			}

		}

		/// <summary>
		/// Chooses the themed or local style, then lays tabs along the strip's length: down the Y
		/// axis when docked left or right, along X otherwise.
		/// </summary>
		private void ComputeLayout(Graphics g)
		{
			ToolWindowFooterStyle style;
			if(IsThemed)
			{
				style = parentWindow.Theme.ToolWindowTheme.FooterTheme.FooterStyle;
			}
			else 
			{
				style = footerStyle;
			}
			if (this.IsVertical)
				ComputeVerticalLayout(g, style);
			else
				ComputeHorizontalLayout(g, style);
		}

		/// <summary>
		/// Stacks tabs top to bottom. Each tab takes the full strip width minus the side edges, and
		/// minus one more pixel when docked left. Its height is the measured text extent plus 10,
		/// plus the image height and 4 when an image is set, plus the incline allowance for
		/// FlatTab.
		/// </summary>
		private void ComputeVerticalLayout(Graphics g, ToolWindowFooterStyle fstyle)
		{

			int topColor = 0;
			int leftColor = 0;
			int bottomColor = 0;
			int rightColor = 0;
			int tabSpac = 0;

			if (IsThemed)
			{
				topColor = Theme.Edges.Top;
				leftColor = Theme.Edges.Left;
				bottomColor = Theme.Edges.Bottom;
				rightColor = Theme.Edges.Right;
				tabSpac = this.Theme.TabSpacing;
			}
			else
			{
				topColor = Edges.Top;
				leftColor = Edges.Left;
				bottomColor = Edges.Bottom;
				rightColor = Edges.Right;
				tabSpac = parentWindow.TabSpacing;
			}

			// The same edge rotation as in DrawSelectors, so the side edges used for tab width
			// match what is painted.
			if (IsVertical)
			{
				if (IsLeft)
				{
					int oldTop = topColor;
					topColor = leftColor;
					leftColor = bottomColor;
					bottomColor = rightColor;
					rightColor = oldTop;
				}
				else
				{
					int oldRight = rightColor;
					rightColor = bottomColor;
					bottomColor = leftColor;
					leftColor = topColor;
					topColor = oldRight;
				}
			}

			else
			{
				if (IsTop)
				{
					int oldTop = topColor;
					topColor = bottomColor;
					bottomColor = oldTop;
				}
			}

			bool fit = true;
			if(parentWindow != null) fit = parentWindow.FitSelectors;

			// One extra pixel is taken off tab width for left docking.
			int leftDiff = (this.IsLeft ? 1 : 0);
			
			int w;
			int x = this.Height;
			int itemSize = 0;
			int pos = 0;

			// The tab count includes the placeholder while a drop preview is on, so the fitted
			// size shrinks to make room for it.
			int ST = parentWindow.Pages.Count + (notifyFloatingSelector?1:0);

			// In fit mode the length is shared evenly. For a 300-pixel strip and 3 tabs, x becomes
			// 100 and itemSize 101. With TabSpacing 2 a tab is at most 99 long, and shorter when
			// its text is. With no tabs at all the method returns without laying anything out.
			if (fit)
			{
				if (ST == 0) return;
				x = x/ST;
				itemSize = x + 1;
			}
			
			x = GAP;
			DockToolWindowSelector sel;
			int selectorDraw = 0;
			// FlatTab tabs are lengthened by the left and right incline sums so their slanted
			// sides do not cut into the text.
			if (fstyle == ToolWindowFooterStyle.FlatTab)
			{
				if(IsThemed)
				{
					selectorDraw = Theme.TabLeftIncline + Theme.TabRightIncline;
				}
				else
				{
					selectorDraw = parentWindow.TabLeftIncline + parentWindow.TabRightIncline;
				}
			}
			foreach(DockPanelToolWindowPage page in parentWindow.Pages)
			{
				sel = page.Selector;

				// The placeholder takes the slot in front of its insertion selector only while the
				// preview flag is on, and pushes later tabs along.
				if ((beforeSelector == sel) && (droppedSelector != null) && (notifyFloatingSelector))
				{
					w = this.ComputeStringWidth(droppedSelector,g) + 10;
					if (droppedSelector.Image != null)
						w += droppedSelector.Image.Height + 4;

					if (fit)
					{
						pos = Math.Min(itemSize - tabSpac, w + selectorDraw);
					}
					else
					{
						pos = w;
						pos += selectorDraw;
					}
					droppedSelector.SetBounds(new Rectangle(leftColor, x, this.Width-leftDiff-leftColor-rightColor, pos));
					x += pos + tabSpac;
				}

				w = this.ComputeStringWidth(sel,g) + 10;
					if (sel.Image != null)
						w += sel.Image.Height + 4;
				if (fit)
				{
					pos = Math.Min(itemSize - tabSpac, w + selectorDraw);
				}
				else
				{
					pos = w;
					pos += selectorDraw;
				}

				// Only the active tab is clipped: if it would run past the strip's end it is
				// shortened to end exactly there, so it stays fully visible. Inactive tabs may
				// extend past and are skipped by DrawSelectors.
				if (sel.Active && x + pos > this.Height) pos = this.Height - x;

				sel.SetBounds(new Rectangle(leftColor, x, this.Width-leftDiff-leftColor-rightColor, pos));
				x += pos + tabSpac;
			}

			// With no insertion point the placeholder goes after the last tab. Its bounds are set
			// even when the preview flag is off.
			if ((beforeSelector == null) && (droppedSelector != null))
			{
					w = this.ComputeStringWidth(droppedSelector,g) + 10;
					if (droppedSelector.Image != null)
						w += droppedSelector.Image.Height + 4;

					if (fit)
					{
						pos = Math.Min(itemSize - tabSpac, w + selectorDraw);
					}
					else
					{
						pos = w;
						pos += selectorDraw;
					}
					droppedSelector.SetBounds(new Rectangle(leftColor, x, this.Width-leftDiff-leftColor-rightColor, pos));
			}
		}
	
		/// <summary>
		/// Places tabs left to right across the strip's height minus the top and bottom edges. Each
		/// tab is as wide as its measured text plus 10, plus the image width and 4 when it has one,
		/// plus the incline allowance for FlatTab, and capped in fit mode.
		/// </summary>
		private void ComputeHorizontalLayout(Graphics g, ToolWindowFooterStyle fstyle)
		{
			int topColor = 0;
			int leftColor = 0;
			int bottomColor = 0;
			int rightColor = 0;
			int tabSpac = 0;
			
			if (IsThemed)
			{
				topColor = Theme.Edges.Top;
				leftColor = Theme.Edges.Left;
				bottomColor = Theme.Edges.Bottom;
				rightColor = Theme.Edges.Right;
				tabSpac = this.Theme.TabSpacing;
			}
			else
			{
				topColor = Edges.Top;
				leftColor = Edges.Left;
				bottomColor = Edges.Bottom;
				rightColor = Edges.Right;
				tabSpac = parentWindow.TabSpacing;
			}

			if (IsVertical)
			{
				if (IsLeft)
				{
					int oldRight = rightColor;
					rightColor = topColor;
					topColor = leftColor;
					leftColor = bottomColor;
					bottomColor = oldRight;
				}
				else
				{
					int oldLeft = leftColor;
					leftColor = topColor;
					topColor = rightColor;
					rightColor = bottomColor;
				}
			}
			else
			{
				if (IsTop)
				{
					int oldTop = topColor;
					topColor = bottomColor;
					bottomColor = oldTop;
				}
			}

			bool fit = true;
			if(parentWindow != null) fit = parentWindow.FitSelectors;

			int w;
			int x = this.Width;
			int itemSize = 0;
			int pos = 0;

			int ST = parentWindow.Pages.Count + (notifyFloatingSelector?1:0);

			if (fit)
			{
				if (ST == 0) return;
				x = x/ST;
				itemSize = x + 1;
			}
			
			x = GAP;
			DockToolWindowSelector sel;
			int selectorDraw = 0;
			if (fstyle == ToolWindowFooterStyle.FlatTab)
			{
				if(IsThemed)
				{
					selectorDraw = Theme.TabLeftIncline + Theme.TabRightIncline;
				}
				else
				{
					selectorDraw = parentWindow.TabLeftIncline + parentWindow.TabRightIncline;
				}
			}
			foreach(DockPanelToolWindowPage page in parentWindow.Pages)
			{
				sel = page.Selector;

				if ((beforeSelector == sel) && (droppedSelector != null) && (notifyFloatingSelector))
				{
					w = this.ComputeStringWidth(droppedSelector,g) + 10;
					if (droppedSelector.Image != null)
						w += droppedSelector.Image.Width + 4;

					if (fit)
					{
						pos = Math.Min(itemSize - tabSpac, w + selectorDraw);
					}
					else
					{
						pos = w;
						pos += selectorDraw;
					}
					// Tabs span the height between the rotated top and bottom edges, so thicker
					// edges make shorter tabs.
					droppedSelector.SetBounds(new Rectangle(x, topColor, pos, this.Height - topColor - bottomColor));
					x += pos + tabSpac;
				}

				w = this.ComputeStringWidth(sel,g) + 10;
					if (sel.Image != null)
						w += sel.Image.Width + 4;
				if (fit)
				{
					pos = Math.Min(itemSize - tabSpac, w + selectorDraw);
				}
				else
				{
					pos = w;
					pos += selectorDraw;
				}

				// Example: Width 200, active tab starting at x=150 and needing 70 is cut to 50, so
				// it ends at the strip's edge.
				if (sel.Active && x + pos > this.Width) pos = this.Width - x;

				sel.SetBounds(new Rectangle(x, topColor, pos, this.Height - topColor - bottomColor));
				x += pos + tabSpac;
			}

			if ((beforeSelector == null) && (droppedSelector != null))
			{
					w = this.ComputeStringWidth(droppedSelector,g) + 10;
					if (droppedSelector.Image != null)
						w += droppedSelector.Image.Width + 4;

					if (fit)
					{
						pos = Math.Min(itemSize - tabSpac, w + selectorDraw);
					}
					else
					{
						pos = w;
						pos += selectorDraw;
					}
					droppedSelector.SetBounds(new Rectangle(x, topColor, pos, this.Height - topColor - bottomColor));
			}
		}

		/// <summary>
		/// Measures the tab's Name in the font it will be drawn with: the selected font for the
		/// active tab, the normal font otherwise, from the theme when themed. Because the active
		/// font can differ in size, changing the active tab changes its length.
		/// </summary>
		private int ComputeStringWidth( DockToolWindowSelector sel, Graphics g)
		{
			Font f;
			if (IsThemed)
			{
				if (sel.Active)
					f = this.Theme.TabSelectedFont;
				else
					f = this.Theme.TabFont;
			}
			else
			{
				if (sel.Active)
					f = sel.SelectedFont;
				else
					f = sel.Font;
			}

			// Text is measured in the strip's direction, so for vertical strips the height is the
			// length along the strip.
			Size size = PaintManager.AccurateMeasureString(g, f, sel.Name, this.IsVertical);
			if (this.IsVertical)
				return size.Height;
			return size.Width;
		}

		/// <summary>
		/// Starts hot-tracking straight away if the pointer enters over a tab, without waiting for
		/// a move.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			Point pt = PointToClient(Control.MousePosition);
			DockToolWindowSelector sel = GetSelectorAtXY(pt.X, pt.Y);
			if (sel != null)
			{
				hotSelector = sel;
				hotSelector.HotInternal = true;
			}
		}

		/// <summary>
		/// Clears the hot mark so no tab stays highlighted once the pointer leaves the strip.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			if (hotSelector != null)
			{
				hotSelector.HotInternal = false;
				hotSelector = null;
			}
		}

		/// <summary>
		/// Back and fore colour changes rebuild the matching brush from the new colour.
		/// </summary>
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);
			backBrush = new BrushEx(this.BackColor);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged (e);
			foreBrush = new BrushEx(this.ForeColor);
		}

		/// <summary>
		/// A size change alters the available length, so the layout is marked for recomputation on
		/// the next paint.
		/// </summary>
		protected override void OnResize(EventArgs e) 
		{
			layoutDirty = true;
			this.Invalidate();
		}

		/// <summary>
		/// A press first makes the owning tool window active in its DockManager. It then activates
		/// the pressed tab if needed, and a right button opens the tab's context menu unless the
		/// page disables it. A left press on a tab arms a drag when allowed. Double-clicks are
		/// detected here when low-level mouse handling is off.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) 
		{
			Control p = this.Parent;
			DockPanelToolWindow f = p as DockPanelToolWindow;

			// The parent is cast to DockPanelToolWindow, and its Active flag is set before the
			// manager is told, so a press on an inactive window's tab also activates the window.
			if (!f.Active) 
			{
				f.Active = true;
				DockContainer pp = f.Parent as DockContainer;
				if(pp != null)
				{
					DockManager mm = pp.RootManager;
					if (mm != null) mm.SetActiveWindow(f);
				}
			}

			DockToolWindowSelector sel = GetSelectorAtXY(e.X, e.Y);
			bool activated = true;
			if (sel != null)
			{
				activated = sel.Active;
				if (!activated)
					ActivateWindow(sel);

				bool contextMenu = true;
				DockPanelToolWindowPage page;
				page = parentWindow.Pages.GetPageBySelector( sel );
                if (page != null)
				{
					contextMenu = !page.DisableContextMenu;
					// The menu is shown only when it has items, at the press position in this
					// control's coordinates.
					if (e.Button == MouseButtons.Right)
					{
						if (contextMenu)
							if (sel.ContextMenu.MenuItems.Count > 0)
								sel.ContextMenu.Show(this, new Point(e.X, e.Y));
					}
				}
			}
			// Right presses end here so they never arm a drag or count toward a double-click.
			if (e.Button == MouseButtons.Right)
			{
				base.OnMouseDown (e);
				return;
			}


			dragging = false;
			preparingToDrag = false;
			base.OnMouseDown (e);

			// Only a left press on a tab can start a drag, and only when the window's AllowDrag is
			// on; the press point is kept as the threshold origin.
			if (sel != null && e.Button == MouseButtons.Left)
			{
				if (parentWindow.AllowDrag)
				{
					dragOldPoint = new Point(e.X, e.Y);
					preparingToDrag = true;
				}
			}

			// Two presses within DoubleClickTime and closer than DoubleClickSize fire
			// OnDoubleClick. Time and point are updated on each press, so a quick third press
			// pairs with the second and fires again.
			if (!parentWindow.Model.EnableLowLevelMouse)
			{
				DateTime newT = DateTime.Now;
				double s = new TimeSpan(newT.Ticks - oldTime.Ticks).TotalMilliseconds;
				if (s <= SystemInformation.DoubleClickTime)
				{
					if (Math.Abs(e.X - oldPoint.X) < SystemInformation.DoubleClickSize.Width)
					{
						if (Math.Abs(e.Y - oldPoint.Y) < SystemInformation.DoubleClickSize.Height)
						{
							OnDoubleClick(EventArgs.Empty);
						}
					}
				}
				oldTime = newT;
				oldPoint = new Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// Always ends any drag state; the manager's end notification is sent only when dragging
		/// was actually set.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e) 
		{
			bool eDrag = dragging;
			dragging = false;
			preparingToDrag = false;

			if (eDrag)
			{
				DockManager manager = parentWindow.Manager;
				if (manager != null)
				{
					manager.NotifyToolSelectorMouseDownEnd();
				}
			}

			base.OnMouseUp (e);
		}

		/// <summary>
		/// Hot-tracks when no button is held. It then handles drags in one of two modes depending
		/// on the model's EnableLowLevelMouse: the normal mode hands a drag to the window and
		/// manager, and the low-level mode also reorders tabs while the left button stays down.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			DockToolWindowSelector sel = GetSelectorAtXY(e.X, e.Y);
			// The hot tab changes only when the pointer moves to a different tab or off all tabs;
			// the old one is unmarked before the new one is marked.
			if (e.Button == MouseButtons.None)
			{
				if (sel != hotSelector || sel == null)
				{
					if (hotSelector != null)
						hotSelector.HotInternal = false;
					hotSelector = sel;
					if (hotSelector != null)
						hotSelector.HotInternal = true;
				}
			}

			if ((parentWindow != null) && (parentWindow.Model != null))
			{
				// Normal mode: once the pointer moves past the threshold, the drag starts only if
				// the window's BeginDrag succeeds. After that the manager drives it and this
				// control leaves dragging unset.
				if (!parentWindow.Model.EnableLowLevelMouse)
				{
					base.OnMouseMove(e);

					if ((preparingToDrag) && (sel != null) && (!dragging))
					{
				
						int diffX = Math.Abs(e.X - dragOldPoint.X);
						int diffY = Math.Abs(e.Y - dragOldPoint.Y);
				
						if ((diffX > SystemInformation.DoubleClickSize.Width) || (diffY > SystemInformation.DoubleClickSize.Height))
						{
							DockManager manager = parentWindow.Manager;
							if ((manager != null) && parentWindow.BeginDrag())
							{
								manager.ExpectedNode = null;
								manager.NotifyToolSelectorMouseDownStart(parentWindow, sel);
							}
						}
					}
					return;
				}


				// Low-level mode: past the threshold the manager is notified and dragging is set
				// here. The mouse-up in OnMouseUp then sends the end notification.
				if (parentWindow.Model.EnableLowLevelMouse)
				{
					if ((preparingToDrag) && (sel != null) && (!dragging))
					{
				
						int diffX = Math.Abs(e.X - dragOldPoint.X);
						int diffY = Math.Abs(e.Y - dragOldPoint.Y);
				
						if ((diffX > SystemInformation.DoubleClickSize.Width) || (diffY > SystemInformation.DoubleClickSize.Height))
						{
							DockManager manager = parentWindow.Manager;
							if (manager != null)
							{
								manager.ExpectedNode = null;
								manager.NotifyToolSelectorMouseDownStartLowLevel(parentWindow, sel);
							}
							dragging = true;
						}
					}

					// Releasing the left button without a mouse-up, or changing the held button,
					// ends the reorder drag on the next move.
					if ((dragging) && (sel != null))
					{
						if (e.Button != MouseButtons.Left)
						{
							dragging = false;					
						}
						else
						{
							// While dragging over another tab with reordering allowed, the tab
							// under the pointer swaps places with the active tab. Moving back onto
							// the active tab's index clears justSwitched so the same tab can be
							// swapped again later.
							if (parentWindow.Model.CanChangeToolWindowTabOrder)
							{
								int clicked = parentWindow.Pages.GetIndexBySelector(sel);
								int actual = parentWindow.Pages.GetIndexBySelector(this.activeSelector);

								if ((clicked == actual) && (this.justSwitched != null))
								{
									this.justSwitched = null;
								}
								if ((clicked != actual) && (this.justSwitched != sel))
								{
									bool needToSwitch = false;

									// Over a tab before the active one, the swap waits until the
									// pointer is more than 4 pixels inside its right edge. Over a
									// later tab it swaps at once.
									if (clicked < actual)
									{
										if (e.X < sel.Bounds.Right - 4)
										{
											needToSwitch = true;
										}
									}
									else
									{
										needToSwitch = true;
									}

									if (needToSwitch)
									{
										// Page events are suspended around the two writes so the
										// collection is only in its final order when listeners
										// run.
										parentWindow.Pages.SuspendEvents(true);

										DockPanelToolWindowPage p = parentWindow.Pages[clicked];
										parentWindow.Pages[clicked] = parentWindow.Pages[actual];
										parentWindow.Pages[actual] = p;

										parentWindow.Pages.SuspendEvents(false);

										this.justSwitched = sel;

										layoutDirty = true;
										this.Refresh();
									}
								}
							}
						}
					}
				}
			}

			base.OnMouseMove (e);
		}

		/// <summary>
		/// Swaps two pages and their tabs. Equal, negative or out-of-range indices leave everything
		/// unchanged; otherwise the swap runs with page events suspended and the strip is relaid
		/// out.
		/// </summary>
		public void Exchange(int i, int j)
		{
			if (i == j) return;
			if (i < 0) return;
			if (j < 0) return;
			if ((i >= parentWindow.Pages.Count) || (j >= parentWindow.Pages.Count)) return;

			parentWindow.Pages.SuspendEvents(true);

			DockPanelToolWindowPage p = parentWindow.Pages[i];
			parentWindow.Pages[i] = parentWindow.Pages[j];
			parentWindow.Pages[j] = p;

			parentWindow.Pages.SuspendEvents(false);

                                layoutDirty = true;
				this.Refresh();
		}

		/// <summary>
		/// Acts on the tab under the pointer. In a floating window it records the form's location
		/// and size on the selector, then asks the manager to restore the form. In a docked window
		/// it asks the manager to float that tab, but only if both the model and the window allow
		/// tabs to float.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick (e);
			Point pt = PointToClient(System.Windows.Forms.Control.MousePosition);
			DockToolWindowSelector sel = GetSelectorAtXY(pt.X, pt.Y);
			if (sel != null)
			{	
				if (parentWindow != null)
				{
					// The saved location and size are stored on the selector before
					// RestoreFloating, so they are in place when the manager runs.
					if (parentWindow.IsFloating)
					{
						FloatingForm form = parentWindow.FindForm() as FloatingForm;
						if (form != null)
						{
							DockManager manager = form.Model.Manager;
							if (manager != null)
							{
								sel.previousFloatLocation = form.DesktopLocation;
								sel.previousFloatSize = form.Size;
								manager.RestoreFloating(form);
							}
						}
					}
					else
					{
						DockManager manager = parentWindow.Manager;
						if (manager != null)
						{
							if (manager.Model != null)
							{
								if (manager.Model.ToolWindowTabsCanFloat)
								{
									if (parentWindow.CanPagesFloat)
									{
										manager.CreateFloatingTab(parentWindow, sel);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the first page's selector, in page order, whose area contains the point, or
		/// null. Rectangles are used, except for FlatTab selectors that have a region, which use
		/// the region for their slanted shape.
		/// </summary>
		public DockToolWindowSelector GetSelectorAtXY(int x, int y)
		{
			Rectangle r;
			DockToolWindowSelector sel;

			ToolWindowFooterStyle style;
			if (IsThemed)
			{
				style = this.Theme.FooterStyle;
			}
			else
			{
				style = FooterStyle;
			}
			Region reg = null;
			foreach(DockPanelToolWindowPage p in parentWindow.Pages)
			{	
				sel = p.Selector;
				r = sel.Bounds;

				if (style == ToolWindowFooterStyle.FlatTab)
				{
					if (sel.region != null)
					{
						reg = sel.region;
						// For an inactive tab the next tab's region is excluded from this tab's
						// region object itself, so where slanted tabs overlap, the next tab wins
						// the point.
						if ((!sel.Active) && (sel.NextSelector != null) && (sel.NextSelector.region != null))
						{
							reg.Exclude(sel.NextSelector.region);
						}
						if (sel.region.IsVisible(x,y))
						{
							return sel;
						}
					}
					else
					{
						if (r.Contains(x, y))
							return sel;
					}
				}
				else
				{
					if (r.Contains(x, y))
						return sel;
				}
			}
				
			return null;	
		}

		/// <summary>
		/// Only at design time, this reports a property change to the tool window's
		/// DockPanelToolWindowDesigner through the designer host, so the designer records the
		/// change around a reset.
		/// </summary>
		private void NotifyDesigner(string prop, bool changing)
		{
			if (ControlManager.IsDesignTime(this) && parentWindow != null)
			{
				System.ComponentModel.Design.IDesignerHost dh = 
					parentWindow.Site.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as
					System.ComponentModel.Design.IDesignerHost;
				
				if (dh != null)
				{
					Docking.Design.DockPanelToolWindowDesigner dd;

					dd = dh.GetDesigner(parentWindow) as Docking.Design.DockPanelToolWindowDesigner;
					if(changing)
						dd.RaisePropertyChanging(parentWindow, prop);
					else
						dd.RaisePropertyChanged(parentWindow, prop);
				}
			}
		}

		#region Methods - Defaults

		/// <summary>
		/// Restores the height from DefaultHeight.
		/// </summary>
		public void ResetHeight()
		{
			Height = DefaultHeight;
		}
		
		/// <summary>
		/// Each reset brackets its assignment with changing and changed notifications. It assigns
		/// through the public property, so the setter re-registers NotifyItem and repaints.
		/// </summary>
		public void ResetBackBrush()
		{
			NotifyDesigner("BackBrush", true);
			BackBrush = DefaultBackBrush;
			NotifyDesigner("BackBrush", false);
		}

		public void ResetForeBrush()
		{
			NotifyDesigner("ForeBrush", true);
			ForeBrush = DefaultForeBrush;
			NotifyDesigner("ForeBrush", false);
		}
		
		public void ResetTabBackBrush()
		{
			NotifyDesigner("TabBackBrush", true);
			TabBackBrush = DefaultTabBackBrush;
			NotifyDesigner("TabBackBrush", false);
		}

		public void ResetTabForeBrush()
		{
			NotifyDesigner("TabForeBrush", true);
			TabForeBrush = DefaultTabForeBrush;
			NotifyDesigner("TabForeBrush", false);
		}

		public void ResetTabSelectedBackBrush()
		{
			NotifyDesigner("TabSelectedBackBrush", true);
			TabSelectedBackBrush = DefaultTabSelectedBackBrush;
			NotifyDesigner("TabSelectedBackBrush", false);
		}

		public void ResetTabSelectedForeBrush()
		{
			NotifyDesigner("TabSelectedForeBrush", true);
			TabSelectedForeBrush = DefaultTabSelectedForeBrush;
			NotifyDesigner("TabSelectedForeBrush", false);
		}
		
		public void ResetTabDisabledBackBrush()
		{
			NotifyDesigner("TabDisabledBackBrush", true);
			TabDisabledBackBrush = DefaultTabDisabledBackBrush;
			NotifyDesigner("TabDisabledBackBrush", false);
		}

		public void ResetTabDisabledForeBrush()
		{
			NotifyDesigner("TabDisabledForeBrush", true);
			TabDisabledForeBrush = DefaultTabDisabledForeBrush;
			NotifyDesigner("TabDisabledForeBrush", false);
		}

		public void ResetFooterStyle()
		{
			NotifyDesigner("FooterStyle", true);
			FooterStyle = DefaultFooterStyle;
			NotifyDesigner("FooterStyle", false);
		}
		
		public void ResetTabFlatBorderColor()
		{
			NotifyDesigner("TabFlatBorderColor", true);
			TabFlatBorderColor = DefaultTabFlatBorderColor;
			NotifyDesigner("TabFlatBorderColor", false);
		}

		#endregion

		#region Methods - ShouldSerialize

		/// <summary>
		/// The designer writes a brush or colour only when it differs from a freshly built default
		/// by Equals, so unchanged properties stay out of generated code.
		/// </summary>
		internal bool ShouldSerializeBackBrush()
		{
			return !BackBrush.Equals(DefaultBackBrush);
		}
		
		internal bool ShouldSerializeForeBrush()
		{
			return !ForeBrush.Equals(DefaultForeBrush);
		}

		internal bool ShouldSerializeTabBackBrush()
		{
			return !TabBackBrush.Equals(DefaultTabBackBrush);
		}

		internal bool ShouldSerializeTabForeBrush()
		{
			return !TabForeBrush.Equals(DefaultTabForeBrush);
		}
		
		internal bool ShouldSerializeTabSelectedBackBrush()
		{
			return !TabSelectedBackBrush.Equals(DefaultTabSelectedBackBrush);
		}
		
		internal bool ShouldSerializeTabSelectedForeBrush()
		{
			return !TabSelectedForeBrush.Equals(DefaultTabSelectedForeBrush);
		}

		internal bool ShouldSerializeTabDisabledBackBrush()
		{
			return !TabDisabledBackBrush.Equals(DefaultTabDisabledBackBrush);
		}
		
		internal bool ShouldSerializeTabDisabledForeBrush()
		{
			return !TabDisabledForeBrush.Equals(DefaultTabDisabledForeBrush);
		}
		
		internal bool ShouldSerializeFooterStyle()
		{
			return (FooterStyle != DefaultFooterStyle);
		}
		
		internal bool ShouldSerializeTabFlatBorderColor()
		{
			return !TabFlatBorderColor.Equals(DefaultTabFlatBorderColor);
		}
		
		internal bool ShouldSerializeTabSelectedFlatBorderColor()
		{
			return !TabSelectedFlatBorderColor.Equals(DefaultTabSelectedFlatBorderColor);
		}
		
		#endregion	

		#region Properties - Defaults

		/// <summary>
		/// Each default getter returns a new instance, so resetting never shares one brush object
		/// between footers.
		/// </summary>
		private BrushEx DefaultBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Info);
			}
		}

		private BrushEx DefaultForeBrush
		{
			get
			{
				return new BrushEx(SystemColors.ControlDark);
			}
		}

		private BrushEx DefaultTabBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Info);
			}
		}

		private BrushEx DefaultTabForeBrush
		{
			get
			{
				return new BrushEx(SystemColors.ControlDark);
			}
		}

		private BrushEx DefaultTabSelectedBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Control);
			}
		}

		private BrushEx DefaultTabSelectedForeBrush
		{
			get
			{
				return new BrushEx(SystemColors.ControlText);
			}
		}

		private BrushEx DefaultTabDisabledBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Control);
			}
		}

		private BrushEx DefaultTabDisabledForeBrush
		{
			get
			{
				return new BrushEx(SystemColors.InactiveCaption);
			}
		}

		private ToolWindowFooterStyle DefaultFooterStyle
		{
			get
			{
				return ToolWindowFooterStyle.RaisedTab;
			}
		}

		private Color DefaultTabFlatBorderColor
		{
			get
			{
				return Color.FromArgb(172, 168, 153);
			}
		}
		
		private Color DefaultTabSelectedFlatBorderColor
		{
			get
			{
				return Color.Transparent;
			}
		}

		#endregion
 
		#region Properties

		/// <summary>
		/// Orientation and side come only from Dock: Left or Right gives a vertical strip, and
		/// IsTop and IsLeft pick which side faces the content.
		/// </summary>
		internal bool IsVertical
		{
			get
			{
				return (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right);
			}
		}

		internal bool IsTop
		{
			get
			{
				return (this.Dock == DockStyle.Top);
			}
		}

		internal bool IsLeft
		{
			get
			{
				return (this.Dock == DockStyle.Left);
			}
		}

		/// <summary>
		/// Hidden from the designer; setting it reruns RefreshLayout so tabs are resized to the new
		/// edges.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Pelmero.Windows.Forms.Docking.DockPaddingEdges Edges
		{
			get 
			{
				return edges;
			} 
			set 
			{
				edges = value;
				RefreshLayout();
			}
		}

		/// <summary>
		/// Setting null resets to the default, which comes back through this setter with a non-null
		/// value. Either way the stored brush gets this control as NotifyItem and the strip is
		/// repainted. The other brush properties follow the same pattern.
		/// </summary>
		[NotifyParentProperty(true)]
		public virtual BrushEx BackBrush 
		{
			get
			{
				return backBrush;
			}
			set 
			{ 
				if (value == null)
				{
					ResetBackBrush();
				}
				else
				{
					backBrush = value;
				}
				backBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		public virtual BrushEx ForeBrush 
		{
			get
			{
				return foreBrush;
			}
			set 
			{ 
				if (value == null)
				{
					ResetForeBrush();
				}
				else
				{
					foreBrush = value;
				}
				foreBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		public virtual BrushEx TabBackBrush 
		{
			get
			{
				return tabBackBrush;
			}
			set 
			{ 
				if (value == null)
				{
					ResetTabBackBrush();
				}
				else
				{
					tabBackBrush = value;
				}
				tabBackBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		public virtual BrushEx TabForeBrush 
		{
			get
			{
				return tabForeBrush;
			}
			set 
			{ 
				if (value == null)
				{
					ResetTabForeBrush();
				}
				else
				{
					tabForeBrush = value;
				}
				tabForeBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		public virtual BrushEx TabSelectedBackBrush 
		{
			get
			{
				return tabSelectedBackBrush;
			}
			set 
			{ 
				if (value == null)
				{
					ResetTabSelectedBackBrush();
				}
				else
				{
					tabSelectedBackBrush = value;
				}
				tabSelectedBackBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		public virtual BrushEx TabSelectedForeBrush 
		{
			get
			{
				return tabSelectedForeBrush;
			}
			set 
			{ 
				if (value == null)
				{
					ResetTabSelectedForeBrush();
				}
				else
				{
					tabSelectedForeBrush = value;
				}
				tabSelectedForeBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		public virtual BrushEx TabDisabledBackBrush 
		{
			get
			{
				return tabDisabledBackBrush;
			}
			set 
			{ 
				if (value == null)
				{
					ResetTabDisabledBackBrush();
				}
				else
				{
					tabDisabledBackBrush = value;
				}
				tabDisabledBackBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		public virtual BrushEx TabDisabledForeBrush 
		{
			get
			{
				return tabDisabledForeBrush;
			}
			set 
			{ 
				if (value == null)
				{
					ResetTabDisabledForeBrush();
				}
				else
				{
					tabDisabledForeBrush = value;
				}
				tabDisabledForeBrush.NotifyItem = this;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Changing the style also marks layout dirty, because FlatTab adds the incline allowance
		/// to tab lengths.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public virtual ToolWindowFooterStyle FooterStyle 
		{
			get
			{
				return footerStyle;
			}
			set 
			{ 
				footerStyle = value;
				layoutDirty = true;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Border colours affect drawing only, so they just repaint.
		/// </summary>
		[NotifyParentProperty(true)]
		public virtual Color TabSelectedFlatBorderColor 
		{
			get
			{
				return tabSelectedFlatBorderColor;
			}
			set 
			{ 
				tabSelectedFlatBorderColor = value;
				this.Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		public virtual Color TabFlatBorderColor
		{
			get
			{
				return tabFlatBorderColor;
			}
			set 
			{ 
				tabFlatBorderColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Used by ResetHeight; subclasses can override it.
		/// </summary>
		protected virtual int DefaultHeight 
		{
			get
			{
				return 25;
			}
		}

		/// <summary>
		/// Read-only view of the tab last activated through ActivateWindow.
		/// </summary>
		internal DockToolWindowSelector ActiveSelector 
		{
			get
			{
				return activeSelector;
			}
		}

		/// <summary>
		/// Themed only when the parent window is themed and a footer theme is available; all
		/// layout, paint and hit code use this to choose between theme values and local ones.
		/// </summary>
		public bool IsThemed 
		{
			get 
			{
				if (Theme!=null && parentWindow.IsThemed)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
 
		/// <summary>
		/// Returns null when there is no parent window or it is not themed; callers check IsThemed
		/// before reading theme members.
		/// </summary>
		public Theme.DockToolWindowFooterTheme Theme
		{
			get
			{
				if(parentWindow!= null && parentWindow.IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.FooterTheme;
				}
				else
				{
					return null;
				}
			}
		}

		public DockPanelToolWindow ParentWindow 
		{
			get
			{
				return parentWindow;
			}
		}

		#endregion

		#region Properties - Hides (For Designer)

		/// <summary>
		/// These overrides only hide base properties from the property grid, editor browsing and
		/// serialization, since the parent window controls placement, size and colours; each passes
		/// straight through to the base.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(typeof(DockStyle), "Bottom")]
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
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

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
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
		/// Besides setting base.Visible, this records the request in internalVisible, which
		/// RefreshLayout uses to restore visibility.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
				internalVisible = value;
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		/// <summary>
		/// BackColor and ForeColor changes still reach OnBackColorChanged and OnForeColorChanged,
		/// which rebuild the local back and fore brushes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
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

		#endregion

		#region Events

		/// <summary>
		/// Raised at the end of ActivateWindow, with the activated selector as sender.
		/// </summary>
		public event System.EventHandler SelectorActivated;
		
		#endregion
		
		#region IBrushNotify
		
		/// <summary>
		/// Called by any brush that has this control as NotifyItem; a repaint is enough because
		/// brush changes do not alter the layout.
		/// </summary>
		public void OnBrushChanged(BrushEx brush)
		{
			this.Invalidate();
		}
		
		#endregion
	}
}
