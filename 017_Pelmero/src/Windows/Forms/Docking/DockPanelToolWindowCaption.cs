using System;
using System.Security.Permissions;

using System.Windows.Forms;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms.Docking
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using Pelmero.Windows.Forms.Docking.Theme;
	using Pelmero.Windows.Forms.Docking.Utils;
	using Pelmero.Drawing;
    using System.ComponentModel;

	/// <summary>
	/// Summary description for DockPanelToolWindowCaption.
	/// </summary>
	[ToolboxItem(false)]
	public class DockPanelToolWindowCaption : ExtendedPanel, IBrushNotify
	{
		#region variables

		/// <summary>
		/// Time and client position of the previous mouse press. OnMouseDown compares the next
		/// press against them to synthesize a double click when low-level mouse handling is off.
		/// </summary>
		private DateTime oldTime = DateTime.Now;
		private Point oldPoint = Point.Empty;
		/// <summary>
		/// Measured size of the caption string, stored by CalculateLayout on docked passes.
		/// </summary>
		private Size textSize = new Size();
					
		/// <summary>
		/// Caption band computed by CalculateLayout: the client area minus captionPadding, the
		/// toolbar height and the free zone height, and empty while floating. Background, text and
		/// buttons are drawn against it, and GetFreeZoneRectangle starts directly below it.
		/// </summary>
		private Rectangle accCapRect = Rectangle.Empty;

		/// <summary>
		/// Reentrancy guard for CalculateLayout, which assigns Height and toolbar bounds and calls
		/// into the selected page, any of which can lead back into this control.
		/// </summary>
		private bool inLayout = false;
		private bool active;                       /* if true, draw the bar active, else draw it inactive*/

		private bool menuVisible = true;		
		private bool menuEnabled = true;
		/// <summary>
		/// The button hit and paint rectangles share a fixed 18x18 size, and CalculateLayout
		/// changes only their Location. The button handlers identify a button by comparing a
		/// rectangle with these fields by value.
		/// </summary>
		private Rectangle pin = new Rectangle(0,0,18,18);		
		private bool pinVisible = true;
		private bool pinEnabled = true;
		private Rectangle close = new Rectangle(0, 0, 18, 18);		
		private bool closeVisible = true;
		private bool closeEnabled = true;
		private Rectangle min = new Rectangle(0, 0, 18, 18);
		/// <summary>
		/// Besides the MinButtonVisible setter, CalculateLayout clears this when the model disables
		/// minimizing or the window is maximized. Nothing in this class sets it back to true except
		/// that setter.
		/// </summary>
		internal bool minVisible = true;
		private bool minEnabled = true;
		private Rectangle max = new Rectangle(0, 0, 18, 18);
		/// <summary>
		/// Backing field of MaxButtonVisible; CalculateLayout rewrites it from the auto-hide state
		/// on every docked pass.
		/// </summary>
		internal bool _maxVisible = true;
		private bool maxEnabled = true;		
		private Rectangle menur = new Rectangle(0, 0, 18, 18);
		/// <summary>
		/// Chooses which pin glyph OnPinButtonPaint draws; a pin click flips it.
		/// </summary>
		private bool pinVertical = true;
		/// <summary>
		/// Starts true so the first paint runs CalculateLayout before anything is drawn.
		/// </summary>
		private bool layoutDirty = true;
		/// <summary>
		/// Toolbar currently hosted as a child control. CalculateLayout compares it with
		/// parentWindow.ToolBar to hide and remove a bar that has been replaced.
		/// </summary>
		private DockPanelToolBar crtBar;
		
		/// <summary>
		/// Captured means a left press started on that button and has not yet been released. While
		/// one is set, OnMouseMove does no hover tracking for the others, and OnMouseUp fires the
		/// click only when the release lands on the same button.
		/// </summary>
		private bool maxCaptured;
		private bool minCaptured;
		private bool pinCaptured;
		private bool closeCaptured;
		private bool menuCaptured;
		/// <summary>
		/// Hot means the pointer is over an enabled, visible button; pressed means the left button
		/// went down on it. GetButtonState folds each pair into a ButtonState, with pressed taking
		/// precedence.
		/// </summary>
		private bool closeHot;
		private bool closePressed;
		/// <summary>
		/// True while a pressed button has the pointer outside its rectangle. Painting then skips
		/// the hot or pressed background and the border, so the button looks released until the
		/// pointer returns.
		/// </summary>
		private bool movedAway;
		private bool pinHot;
		private bool pinPressed;
		private bool minHot;
		private bool minPressed;
		private bool maxHot;
		private bool maxPressed;
		private bool menuHot;
		private bool menuPressed;

		private DockPanelToolWindow parentWindow;		
		private string caption;
		/// <summary>
		/// Client point of a left press on the caption in low-level mouse mode. OnMouseMove starts
		/// the drag once the pointer moves 5 pixels away from it, and OnMouseUp resets it to Empty.
		/// </summary>
		private System.Drawing.Point capturePoint = System.Drawing.Point.Empty;
		private BrushEx captionSelectedForeBrush;
		private BrushEx captionSelectedBackBrush;
		private BrushEx captionForeBrush;
		private BrushEx captionBackBrush;
		private BrushEx foreBrush;
		private BrushEx backBrush;
		private Border3DStyle captionBorder3DStyle;
		private Border3DSide captionBorder3DSide;
		private Color flatBorderColor;
		private PlusContextMenu contextMenu;
		/// <summary>
		/// Toggled by a middle click on the caption; decides whether the next middle click calls
		/// Maximize or Restore.
		/// </summary>
		internal bool isMaximized;
		private Pelmero.Windows.Forms.Docking.DockPaddingEdges captionPadding;
        private PlusMenuItem miDockable;
        private PlusMenuItem miFloating;
        private PlusMenuItem miAutoHide;
        /// <summary>
        /// captureStarted marks a pending low-level drag after a press. captureComplete marks that
        /// the 5 pixel threshold was crossed and the window was handed to the manager. OnMouseUp
        /// clears both.
        /// </summary>
        private bool captureStarted;
        private bool captureComplete;
		/// <summary>
		/// menuFlag1 is set right before this control shows its context menu. menuFlag2 is set when
		/// a menu loop then begins, so EnsureMenuIsHidden can tell that this control's menu is
		/// open. WndProc clears both when the loop exits.
		/// </summary>
		private bool menuFlag1;
		private bool menuFlag2;
		/// <summary>
		/// Delay timer for caption button tooltips; StartToolTimer arms it and timer_Tick handles
		/// it.
		/// </summary>
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();		
		/// <summary>
		/// Created on first use by InitToolTip, and only when the control sits on a form; otherwise
		/// it stays null.
		/// </summary>
		private UIToolTip toolTip;		
		private string tooltipText = string.Empty;
		private System.Drawing.Rectangle tooltipRect = System.Drawing.Rectangle.Empty;
				
		/// <summary>
		/// Set by CalculateLayout when a button no longer fits between the gripper and the right
		/// edge. A temp-hidden button is not painted and takes no press or hover. Hiding cascades
		/// leftward: if close does not fit, every button is temp-hidden.
		/// </summary>
		private bool closeTempHidden = false;
		private bool minTempHidden = false;
		private bool pinTempHidden = false;
		private bool menuTempHidden = false;
		private bool maxTempHidden = false;

		/// <summary>
		/// Backing delegates for the public events. OnButtonMouseClick raises the close, minimize
		/// and maximize requests; both a pin click and the PinVertical setter raise pinToggled.
		/// </summary>
		private EventHandler pinToggled;
		private EventHandler closeRequest;
		private EventHandler minimizeRequest;
		private EventHandler maximizeRequest;
		
		#endregion variables

		#region Constructor

		/// <summary>
		/// Keeps the owning tool window, which most paths of the class dereference for model, theme
		/// and state without a null check, so parentWindow must not be null. Sets the non-themed
		/// defaults, switches to double-buffered owner painting, builds the context menu and wires
		/// the brush, padding and timer notifications.
		/// </summary>
		public DockPanelToolWindowCaption(DockPanelToolWindow parentWindow,string caption)
		{			
			this.parentWindow = parentWindow;
			captionPadding = new Pelmero.Windows.Forms.Docking.DockPaddingEdges();
			
			// Initial caption padding is 1 pixel at the sides and 2 at the top and bottom. The
			// captionHeight calculation in CalculateLayout adds the top and bottom values to the
			// text height.
			captionPadding.Left = 1;
			captionPadding.Right = 1;
			captionPadding.Top = 2;
			captionPadding.Bottom = 2;

			this.caption = caption;
			Border3DStyle = Border3DStyle.Adjust;
			flatBorderColor = SystemColors.ControlDark;
			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;
			captionSelectedBackBrush = new BrushEx(SystemColors.ActiveCaption);
			captionSelectedForeBrush = new BrushEx(SystemColors.ActiveCaptionText);
			captionBackBrush = new BrushEx(SystemColors.Control);
			captionForeBrush = new BrushEx(SystemColors.ControlText);
			backBrush = new BrushEx(SystemColors.Control);
			foreBrush = new BrushEx(SystemColors.ControlText);
			captionBorder3DSide = Border3DSide.All;
			captionBorder3DStyle = Border3DStyle.Flat;
			Height = 24;
			// With AllPaintingInWmPaint and UserPaint the control skips the separate background
			// erase, and OnPaint fills the whole client area itself. DoubleBuffer draws into an
			// off-screen buffer before showing it.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);			
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			InitContextMenu();
			// Registers this control on the four caption brushes so that a change raised through
			// IBrushNotify reaches OnBrushChanged, which repaints. Brushes assigned later through
			// the properties are registered again in their setters.
			captionBackBrush.NotifyItem = this;
			captionForeBrush.NotifyItem = this;
			captionSelectedBackBrush.NotifyItem = this;
			captionSelectedForeBrush.NotifyItem = this;
			// Edits made in place on CaptionPadding mark the layout dirty through
			// CaptionPadding_PropertyChanged. Dispose and the CaptionPadding setter detach this
			// handler again.
			CaptionPadding.PropertyChanged += new Pelmero.ComponentModel.ExtendedListChangedEventHandler(CaptionPadding_PropertyChanged);

            timer.Tick += new EventHandler(timer_Tick);
            layoutDirty = true;// must calculate the height after init
		}

		/// <summary>
		/// Three menu items mirror the window state. contextMenu_Popup recomputes their checks and
		/// enabled flags each time the menu opens, so the initial Dockable check holds only until
		/// the first popup.
		/// </summary>
		private void InitContextMenu()
		{
			contextMenu = new PlusContextMenu();
            miDockable = new PlusMenuItem(Pelmero.Windows.Forms.Docking.StringProvider.Dockable);
            miFloating = new PlusMenuItem(Pelmero.Windows.Forms.Docking.StringProvider.Floating);
            miAutoHide = new PlusMenuItem(Pelmero.Windows.Forms.Docking.StringProvider.AutoHide);
			contextMenu.MenuItems.Add(miDockable);
			contextMenu.MenuItems.Add(miFloating);
			contextMenu.MenuItems.Add(miAutoHide);
			miDockable.Checked = true;
			miDockable.Click +=new EventHandler(ContextDockableClick);
			miFloating.Click +=new EventHandler(ContextFloatingClick);
			miAutoHide.Click +=new EventHandler(ContextAutoHideClick);	
			contextMenu.Popup +=new EventHandler(contextMenu_Popup);			
		}

		/// <summary>
		/// Empties and disposes the tooltip. Detaches and stops the timer so no further tick
		/// arrives. Detaches from the padding object, which is reachable from outside through
		/// CaptionPadding and can outlive this control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(toolTip != null)
				{
					toolTip.SetToolTip(""); //assure that it hides at once
					toolTip.Dispose();
				}

				if(timer != null)
				{
                    timer.Tick -= new EventHandler(timer_Tick);
					timer.Stop();
					timer.Enabled = false;
					timer.Dispose();
				}

				CaptionPadding.PropertyChanged -= new Pelmero.ComponentModel.ExtendedListChangedEventHandler(CaptionPadding_PropertyChanged);
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// UIToolTip needs the hosting form, so timer_Tick creates the tooltip lazily. When
		/// FindForm returns null, the field stays null and the tick returns without showing
		/// anything.
		/// </summary>
		private void InitToolTip()
		{
			if(this.FindForm() != null)
				toolTip = new UIToolTip(FindForm(), 22);
		}				

		/// <summary>
		/// Sets the pin orientation from outside and repaints only the pin. Unlike the PinVertical
		/// setter, it does not raise PinToggled, even when the value changes.
		/// </summary>
		internal void UpdatePin(bool vertical)
		{
			pinVertical = vertical;
			Invalidate(pin);						
		}			

		#endregion Constructor

		#region protected functions

		/// <summary>
		/// Walks the live control tree rather than the parentWindow field. This control's Parent
		/// must be a DockPanelToolWindow, and that window's Parent a DockContainer, whose
		/// RootManager is returned. Any other arrangement yields null.
		/// </summary>
		internal DockManager GetRootManager()
		{
			Pelmero.Windows.Forms.Docking.DockManager retVal = null;
			
			Pelmero.Windows.Forms.Docking.DockPanelToolWindow dpw = this.Parent as Pelmero.Windows.Forms.Docking.DockPanelToolWindow;
			
			if(dpw == null)
				return null;

			Pelmero.Windows.Forms.Docking.DockContainer parent = dpw.Parent as Pelmero.Windows.Forms.Docking.DockContainer;

			if(parent != null)
				retVal = parent.RootManager;

			return retVal;
		}

		/// <summary>
		/// Stores the flag the button painters read to choose between the selected and the normal
		/// foreground brush, then repaints the whole control.
		/// </summary>
		internal void SetActive(bool active)
		{
			this.active = active;
			Invalidate();
		}

		#endregion protected functions

		#region Private Members

		/// <summary>
		/// Stops the pending tooltip delay, forgets the text and rectangle that timer_Tick checks,
		/// and hides any tip that is shown. When the model turns button tooltips off, it returns at
		/// once and leaves the timer and fields untouched.
		/// </summary>
		private void ClearToolTip()
		{
			//if the tooltips are disabled from IDE then do nothing
			if (parentWindow.Model != null && parentWindow.Model.ShowButtonToolTips == false)
			{
				return;
			}


			StopToolTimer();
			tooltipText = "";
			tooltipRect = Rectangle.Empty;
            
            if (toolTip != null)
            {
                toolTip.SetToolTip("");
            }
		}

		/// <summary>
		/// Restarts the tooltip delay for one button. Any running countdown is dropped, the text
		/// and rectangle are stored for timer_Tick, and a fresh 500 ms interval starts, so moving
		/// from one button to another begins a new wait.
		/// </summary>
		private void StartToolTimer(string text, Rectangle rect)
		{

			//if the tooltips are disabled from IDE then do nothing
			if (parentWindow.Model != null && parentWindow.Model.ShowButtonToolTips == false)
			{
				return;
			}

			if(timer.Enabled)
			{
				timer.Stop();
				timer.Enabled = false;
			}

			tooltipText = text;
			tooltipRect = rect;

            timer.Interval = 500;
			timer.Enabled = true;
			timer.Start();		
		}		

		/// <summary>
		/// Halts the countdown only; the stored text and rectangle stay. Does nothing when button
		/// tooltips are turned off in the model.
		/// </summary>
		private void StopToolTimer()
		{
			//if the tooltips are disabled from IDE then do nothing
			if (parentWindow.Model != null && parentWindow.Model.ShowButtonToolTips == false)
			{
				return;
			}

			timer.Stop();
			timer.Enabled = false;
		}

		/// <summary>
		/// Rebuilds the non-themed background brush from the new BackColor; OnPaint fills with
		/// backBrush when no theme is set.
		/// </summary>
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged (e);
			backBrush = new BrushEx(BackColor);
		}

		/// <summary>
		/// Rebuilds foreBrush from the new ForeColor; it paints the button glyphs of an inactive,
		/// non-themed caption.
		/// </summary>
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged (e);
			foreBrush = new BrushEx(ForeColor);
		}

		/// <summary>
		/// Button positions are measured from the right edge and the toolbar spans the full width,
		/// so any size change marks the layout dirty and repaints.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			layoutDirty = true;
			this.Invalidate();
		}

		/// <summary>
		/// When a toolbar is shown, the requested height is raised to at least HeaderHeight plus
		/// the toolbar height. Example: with HeaderHeight 20 and a 26 pixel toolbar, a request for
		/// 24 becomes 46, while a request for 60 passes through unchanged. Without a toolbar the
		/// request is not changed.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if(parentWindow.CanShowToolBar == true)
				height = Math.Max(height ,parentWindow.HeaderHeight + parentWindow.ToolBar.Height); 
			base.SetBoundsCore (x, y, width, height, specified);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
		}

		/// <summary>
		/// EventArgs carry no position, so the pointer is read from Control.MousePosition. A double
		/// click over any visible button rectangle returns before base.OnDoubleClick, so it neither
		/// reaches DoubleClick handlers nor changes the window state.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			MouseButtons buttons = Control.MouseButtons;
			DockManager manager = parentWindow.Manager;

			DockPanelToolWindow wnd = parentWindow;
			Point pt = PointToClient(Control.MousePosition);

			bool isWithinButtons = false;
			
			if(pinVisible && pin.Contains(pt)) isWithinButtons = true;
			if(closeVisible && close.Contains(pt)) isWithinButtons = true;
			if(minVisible && min.Contains(pt)) isWithinButtons = true;
			if(menuVisible && menur.Contains(pt)) isWithinButtons = true;			
			if(MaxButtonVisible && max.Contains(pt)) isWithinButtons = true;			

			if(isWithinButtons) return;
			
			base.OnDoubleClick (e);
			
			if(!isWithinButtons && !(wnd == null))
			{
				// An auto-hidden window whose model and window allow auto-hide goes back to its
				// docked place through the DockModel that owns its hide panel. Otherwise, a window
				// whose model and window allow floating is torn off into a floating form. The two
				// paths are exclusive.
				if(wnd.IsAutoHidden && parentWindow.Model.ToolWindowsCanAutoHide && wnd.CanAutoHide)
				{
					Pelmero.Windows.Forms.Docking.AutoHidePanel ap = wnd.CurrentHidePlace;					
					
					if(ap != null)
					{
						Pelmero.Windows.Forms.Docking.DockModel dm = ap.Parent as Pelmero.Windows.Forms.Docking.DockModel;
					
						if(dm != null)
						{
							dm.RestoreAutoHide(wnd);
						}	
					}
				}
				else if(wnd != null && manager != null && wnd.Model.ToolWindowsCanFloat && wnd.CanFloat)
				{
					// A maximized window is restored through the model before CreateFloatingForm
					// runs.
					if(wnd.WindowStatus == Pelmero.Windows.Forms.Docking.WindowStatus.Maximized)
						parentWindow.Model.RestoreWindow(wnd);
					manager.CreateFloatingForm(wnd);	
				}
			}			
		}
		
		/// <summary>
		/// Handles a press in a fixed order. First, inside the caption rectangle, come activation
		/// and the middle-button maximize. Then the left button is routed to one caption button or
		/// to a drag, then the right button opens the context menu, then the base event runs, and
		/// last the synthesized double click. Left-button routing checks close, pin, min, menur and
		/// max in that order; the first enabled, visible, not temp-hidden button that contains the
		/// point wins.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{			
			Point pt = PointToClient(Control.MousePosition);
			
			// CaptionRectangle uses the control's DockPadding rather than captionPadding, so this
			// hit area can differ from the band drawn as the caption.
			if(CaptionRectangle.Contains(pt))
			{				
				
				DockManager manager = GetRootManager();
				
				Pelmero.Windows.Forms.Docking.DockPanelToolWindow wnd = this.Parent as Pelmero.Windows.Forms.Docking.DockPanelToolWindow;
				if(wnd == null) 
                    return;
				
				// A middle click toggles between Maximize and Restore using the local isMaximized
				// flag; auto-hidden windows ignore it.
				if(e.Button == MouseButtons.Middle)
				{
					if(!parentWindow.IsAutoHidden)
					{
						if(!isMaximized)
						{
							wnd.Maximize();
							isMaximized=true;
						}
						else
						{
							wnd.Restore();
							isMaximized=false;
						}
					}
				}
				
				// A press inside the caption activates an inactive window. An auto-hidden window
				// also records itself as active on its hide panel, but only while its status is
				// still AutoHidden and it has a hide place.
				if(!wnd.Active)
				{
					if (ParentWindow.Manager != null)
					{
						parentWindow.Manager.SetActiveWindow(wnd);
					}

					if (parentWindow.IsAutoHidden && parentWindow.WindowStatus == Pelmero.Windows.Forms.Docking.WindowStatus.AutoHidden &&
						parentWindow.CurrentHidePlace != null)
					{
						parentWindow.CurrentHidePlace.RecordActive(parentWindow);
					}
				}

			}
			
			if(e.Button == MouseButtons.Left)
			{
				if (close.Contains(e.X, e.Y) && closeVisible && !closeTempHidden && closeEnabled)
				{
					OnButtonMouseDown(close);
				}
				else if (pin.Contains(e.X, e.Y) && pinVisible && !pinTempHidden && pinEnabled)
				{
					OnButtonMouseDown(pin);
				}
				else if (min.Contains(e.X, e.Y) && minVisible && !minTempHidden && minEnabled)
				{
					OnButtonMouseDown(min);
				}
				else if (menur.Contains(e.X, e.Y) && menuVisible && !menuTempHidden && menuEnabled)
				{
					OnButtonMouseDown(menur);
				}
				else if (max.Contains(e.X, e.Y) && MaxButtonVisible && !maxTempHidden && maxEnabled)
				{
					OnButtonMouseDown(max);
				}

					//start caption drag
				else if (parentWindow.Model.CanChangeToolWindowLocation &&
					parentWindow.WindowStatus == Pelmero.Windows.Forms.Docking.WindowStatus.Docked)
				{
					// Only docked windows whose model allows relocation reach this point, and
					// there are two drag modes. With low-level mouse handling, the press only
					// records capturePoint, and OnMouseMove hands the window to the manager after
					// 5 pixels of movement. Otherwise BeginDrag runs at once. On success the
					// manager captures the window, drag permissions are refreshed from the model
					// and trackingInProgress is set; on failure trackingInProgress is cleared.
					if (parentWindow.Model.EnableLowLevelMouse && parentWindow.AllowDrag)
					{
						captureStarted = true;
						capturePoint = pt;
					}
					else
					{
						if (ParentWindow.BeginDrag() == false)
						{
							ParentWindow.trackingInProgress = false;
						}
						else
						{
							ParentWindow.Model.Manager.SetCapturedWindow(ParentWindow);
							parentWindow.dragHandler.ForceUpdatePermissions(parentWindow.Model);
							ParentWindow.trackingInProgress = true;							
						}
					}
				}
			}
			// A right click opens the context menu at the pointer unless the window disables it.
			// An auto-hidden window uses its hide place's model, and contextMenu_Popup may replace
			// it with the container's root model when the menu opens. menuFlag1 is raised first so
			// WndProc can tie the following menu loop to this control.
			if(e.Button == MouseButtons.Right)
			{
				if(!parentWindow.DisableContextMenu)
				{

					if (parentWindow.IsAutoHidden)
					{
						contextMenu.Model = parentWindow.CurrentHidePlace.Model;
                    }
					else
					{
						contextMenu.Model = parentWindow.Model;
					}
                    menuFlag1 = true;
					contextMenu.Show(this, new Point(e.X, e.Y));
				}
			}
			base.OnMouseDown (e);
			
			//simulate double click
			if(!parentWindow.Model.EnableLowLevelMouse)
			{
                // Runs only without low-level mouse handling. A press counts as the second half of
                // a double click when it comes within the system double-click time of the previous
                // press and moves less than DoubleClickSize on both axes. Example: with 500 ms and
                // a 4 by 4 size, a press at (10,5) followed 300 ms later by one at (12,7) calls
                // OnDoubleClick; a second press at (14,5) does not.
                DateTime now = DateTime.Now;
                if (new TimeSpan(now.Ticks - oldTime.Ticks).TotalMilliseconds <= SystemInformation.DoubleClickTime)
                {
                    if (Math.Abs(e.X - oldPoint.X) < SystemInformation.DoubleClickSize.Width)
					{
                        if (Math.Abs(e.Y - oldPoint.Y) < SystemInformation.DoubleClickSize.Height)
						{
							OnDoubleClick(EventArgs.Empty);
						}
					}
				}
                // The time and point are stored after every press, including one that fired, so a
                // quick third press pairs with the second and fires again.
                oldTime = now;
				oldPoint = new Point(e.X, e.Y);
			}
		}		

		/// <summary>
		/// Checks all five buttons independently. A captured button released inside its own
		/// rectangle completes through OnButtonMouseUp. Released outside, it only loses its pressed
		/// and captured state and repaints, with no event. inClick records whether any button click
		/// completed.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			bool inClick = false;
			if(close.Contains(e.X, e.Y) && closeCaptured)
			{
				this.OnButtonMouseUp(close);
				inClick = true;
			}
			else if(closeCaptured)
			{
				closePressed = false;
				closeCaptured = false;
				Invalidate(close);
			}

			if(pin.Contains(e.X, e.Y) && pinCaptured)
			{
				this.OnButtonMouseUp(pin);
				inClick = true;
			}
			else if(pinCaptured)
			{
				pinPressed = false;
				pinCaptured = false;
				Invalidate(pin);
			}

			if(min.Contains(e.X, e.Y) && minCaptured)
			{				
				this.OnButtonMouseUp(min);
				inClick = true;
			}
			else if(minCaptured)
			{
				minPressed = false;
				minCaptured = false;
				Invalidate(min);
			}

			if(menur.Contains(e.X, e.Y) && menuCaptured)
			{
				this.OnButtonMouseUp(menur);
				inClick = true;
			}
			else if(menuCaptured)
			{
				menuPressed = false;
				menuCaptured = false;
				Invalidate(menur);
			}

			if(max.Contains(e.X, e.Y) && maxCaptured)
			{				
				this.OnButtonMouseUp(max);
				inClick = true;
			}
			else if(maxCaptured)
			{
				maxPressed = false;
				maxCaptured = false;
				Invalidate(max);
			}			
			
			// Ends a low-level drag. The manager releases the captured window only if the drag
			// threshold was crossed and the release did not complete a button click. In this mode
			// the pending-drag fields are reset on every release.
			if(parentWindow != null && parentWindow.Model != null && parentWindow.Model.EnableLowLevelMouse)
			{	//low level mouse - ending capture here
				if(!inClick && captureComplete)
				{
					parentWindow.Model.Manager.ReleaseCapturedWindow();
				}

				captureStarted = false;
				captureComplete = false;
				capturePoint = Point.Empty;
			}
			
			base.OnMouseUp (e);
		}

		/// <summary>
		/// First checks the low-level drag threshold, then updates hover state button by button. A
		/// move of 5 pixels or more on either axis from capturePoint starts the drag and skips
		/// hover handling for that move. Example: after a press at (40,10), a move to (44,14) stays
		/// below the threshold, while a move to (45,10) starts the drag.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{			
			bool inMethod = false;
			
			if(parentWindow.Model.EnableLowLevelMouse && !capturePoint.IsEmpty && captureStarted && !captureComplete)
			{
				if(Math.Abs( e.X - capturePoint.X) >= 5 || Math.Abs(e.Y - capturePoint.Y) >= 5)
				{
					captureComplete = true;
					parentWindow.Model.Manager.SetCapturedWindowLowLevel(parentWindow);
					base.OnMouseMove (e);
					return;
				}
			}

			// For close and pin, the enabled, visible and not temp-hidden tests sit in the hit
			// condition, so a button that becomes unavailable while hot still gets its leave
			// handling here. Entering calls OnButtonMouseEnter once; further moves over a hot or
			// pressed button go to OnButtonMouseMove. Hover is ignored while another button is
			// captured.
			if(close.Contains(e.X, e.Y) && closeVisible && !closeTempHidden && closeEnabled)
			{
				if(!pinCaptured && !minCaptured && !menuCaptured && !maxCaptured)
				{
					if(!closeHot && !closePressed)
					{
						OnButtonMouseEnter(close);
						inMethod = true;
					}
					else
					{
						OnButtonMouseMove(close);
					}
				}
			}
			else if(closeHot || closePressed)
			{
				this.OnButtonMouseLeave(close);
				// inMethod is set when a button earlier in this same move was just entered and
				// started its tooltip timer, so leaving a neighbour does not clear that new
				// tooltip.
				if(!inMethod) ClearToolTip();
			}

			if(pin.Contains(e.X, e.Y) && pinVisible && !pinTempHidden && pinEnabled)
			{
				if(!closeCaptured && !minCaptured && !menuCaptured && !maxCaptured)
				{
					if(!pinHot && !pinPressed)
					{
						OnButtonMouseEnter(pin);
						inMethod = true;
					}
					else
					{
						OnButtonMouseMove(pin);
					}
				}
			}
			else if(pinHot || pinPressed)
			{
				this.OnButtonMouseLeave(pin);
				if(!inMethod) ClearToolTip();
			}

			// For min, menur and max, the availability tests wrap both branches. While such a
			// button is hidden, disabled or temp-hidden, its hot state is not cleared here;
			// OnMouseLeave clears it when the pointer leaves the control.
			if(minVisible && !minTempHidden && minEnabled)
			{
				if(min.Contains(e.X, e.Y))
				{
					if(!closeCaptured && !pinCaptured && !menuCaptured && !maxCaptured)
					{
						if(!minHot && !minPressed)
						{
							OnButtonMouseEnter(min);
							inMethod = true;
						}
						else
						{
							OnButtonMouseMove(min);
						}
					}
				}
				else if(minHot || minPressed)
				{
					this.OnButtonMouseLeave(min);
					if(!inMethod) ClearToolTip();
				}
			}

			if(menuVisible && !menuTempHidden && menuEnabled)
			{
				if(menur.Contains(e.X, e.Y))
				{
					if(!closeCaptured && !pinCaptured && !minCaptured && !maxCaptured)
					{
						if(!menuHot && !menuPressed)
						{
							OnButtonMouseEnter(menur);
							inMethod = true;
						}
						else
						{
							OnButtonMouseMove(menur);
						}
					}
				}
				else if(menuHot || menuPressed)
				{
					this.OnButtonMouseLeave(menur);
					if(!inMethod) ClearToolTip();
				}
			}

			if(MaxButtonVisible && !maxTempHidden && maxEnabled)
			{
				if(max.Contains(e.X, e.Y))
				{
					if(!closeCaptured && !pinCaptured && !minCaptured && !menuCaptured)
					{
						if(!maxHot && !maxPressed)
						{
							OnButtonMouseEnter(max);
							inMethod = true;
						}
						else
						{
							OnButtonMouseMove(max);
						}
					}
				}
				else if(maxHot || maxPressed)
				{
					this.OnButtonMouseLeave(max);
					if(!inMethod) ClearToolTip();
				}
			}

			base.OnMouseMove (e);
			
		}

		/// <summary>
		/// The pointer has left the whole control. Hot flags are cleared and their buttons
		/// repainted, but pressed and captured flags stay so OnMouseUp can still resolve the press.
		/// The tooltip is cleared last.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			if(pinHot)
			{
				pinHot = false;
				Invalidate(pin);				
			}
			if(closeHot)
			{
				closeHot = false;
				Invalidate(close);				
			}
			if(minHot)
			{
				minHot = false;
				Invalidate(min);
			}
			if(menuHot)
			{
				menuHot = false;
				Invalidate(menur);
			}
			if(maxHot)
			{
				maxHot = false;
				Invalidate(max);
			}

			base.OnMouseLeave (e);
			ClearToolTip();
		}

		/// <summary>
		/// Handling of Windows messages
		/// </summary>
		/// <param name="m">Windows message.</param>
		[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode=true)]
		protected override void WndProc(ref Message m)
		{			
			if(m.Msg == 0x0209) //WM_MBUTTONDBLCLK is swallowed
			{
				m.Result = new IntPtr(0);
				return;
			}

			// Tracks menu loops. A loop that starts while menuFlag1 is set is taken as this
			// control's context menu and marked in menuFlag2; leaving any menu loop clears both
			// flags.
			if(m.Msg == NativeMethods.WM_ENTERMENULOOP)
			{
				if(menuFlag1)
					menuFlag2 = true;
			}
			if(m.Msg == NativeMethods.WM_EXITMENULOOP)
			{
				menuFlag1 = false;
				menuFlag2 = false;
			}


			base.WndProc(ref m);
		}

		/// <summary>
		/// Closes this control's context menu when it is open by sending WM_CANCELMODE to the
		/// control's window handle; when menuFlag2 is clear, it does nothing.
		/// </summary>
		internal void EnsureMenuIsHidden()
		{
            if (menuFlag2)
            {
				NativeMethods.SendMessage(Handle, NativeMethods.WM_CANCELMODE, 0, IntPtr.Zero);
			}
		}

		#region Paint Private Members

		/// <summary>
		/// Works in this order: the padding to use, button visibility rules, the gripper rectangle,
		/// the total Height from text, toolbar and free zone, the toolbar bounds, and the caption
		/// band in accCapRect. It then sets the right-to-left button positions with their
		/// temp-hidden flags and lets the selected page lay out its header. The finally block
		/// clears inLayout and layoutDirty even if a step throws, so a failing pass is not repeated
		/// on every paint.
		/// </summary>
		private void CalculateLayout(Graphics g)
		{
			if(inLayout)
				return;

			try
			{
				inLayout = true;
                Pelmero.Windows.Forms.Docking.DockPaddingEdges captionBorderPadding = IsThemed ? parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionBorderPadding : captionPadding;
				
				// DisableContextMenu turns the menu button off, and this pass never turns it back
				// on.
				if(parentWindow.DisableContextMenu)
				{
					menuVisible = false;
				}
				
				int toolBarHeight = 0;

				// The gripper takes its width from the style plus 6 pixels, and its height and top
				// from ActualCaptionRectangle. With GripperStyle.Invisible it stays empty, so its
				// Right is 0 in the fit tests below.
				GripperStyle gripStyle = IsThemed ? (parentWindow.Theme.ToolWindowTheme.HeaderTheme.GripperStyle) : (parentWindow.GripperStyle);		
				gripperRect = Rectangle.Empty;
				
				Rectangle captionBox = ActualCaptionRectangle;
				captionBox.X += 3;
				captionBox.Width -= 3;
								
				if(gripStyle != GripperStyle.Invisible)
				{
					gripperRect = Pelmero.Windows.Forms.Docking.Utils.Tools.GetGripperRectangle(gripStyle);
					gripperRect.Width += 6;
					gripperRect.Height = captionBox.Height;
					gripperRect.Y = captionBox.Y;
				}				
				else
				{
					gripperRect = System.Drawing.Rectangle.Empty;
				}

				if(parentWindow.CanShowToolBar == true)
					toolBarHeight = parentWindow.ToolBar.Height;

				// The caption text is the active tab's name when IsCaptionCurrentTab is set and
				// the footer has an active selector, otherwise the window name; CaptionSuffix is
				// appended in both cases. OnPaint builds the same string, and the two must stay in
				// step or measurement and drawing disagree.
				string vis = caption;
				
				if (parentWindow.IsCaptionCurrentTab && parentWindow.Footer != null &&
					parentWindow.Footer.ActiveSelector != null)
					vis = parentWindow.Footer.ActiveSelector.Name;

                vis += parentWindow.CaptionSuffix;

				Size sizeText = CalculateTextSize(g,vis);
				
				
				// With minimizing disabled, the min button is hidden. With minimizing enabled but
				// maximizing disabled, the max flag is cleared. These lines only clear flags; a
				// button is turned back on through MinButtonVisible or MaxButtonVisible.
				if(parentWindow != null && parentWindow.Model != null)
				{
					//hide min and max buttons in some cases
					if(!parentWindow.Model.EnableWindowMinimizing)
						minVisible = false;						
					else
					{
						if(!parentWindow.Model.EnableWindowMaximizing)
							_maxVisible = false;
					}
				}

				int captionHeight = 0;

				// A floating window gets no caption band, so its height comes only from the
				// toolbar and the free zone.
				if(parentWindow.IsFloating)
				{
					captionHeight = 0;
				}
				else
				{
					// The docked height is the larger of HeaderHeight and the text height plus 2
					// pixels above and below plus the vertical padding. Example: text 15 pixels
					// high, padding 2 and 2, HeaderHeight 20: 15+2+2+2+2 = 23, so 23 wins.
					captionHeight = Math.Max(parentWindow.HeaderHeight, sizeText.Height+2+captionBorderPadding.Top+captionBorderPadding.Bottom+2);
				}


				
				// When the parent window switches toolbars, the previous bar is hidden and removed
				// from this control before the new one is handled.
				DockPanelToolBar lastToolBar = crtBar;
				crtBar = parentWindow.ToolBar;


				if(lastToolBar != null && lastToolBar != crtBar)
				{
					lastToolBar.Visible = false;
					if(Controls.Contains(lastToolBar))
						Controls.Remove(lastToolBar);
				}
				

				if(crtBar != null)
				{
					if(!parentWindow.CanShowToolBar)
					{
						crtBar.Visible = false;
					}
					else
					{
						// The bar stays hidden while Height changes and is shown only after it has
						// been placed at the bottom further down.
						crtBar.Visible = false;
						if(!Controls.Contains(crtBar))
							Controls.Add(crtBar);
						toolBarHeight = parentWindow.ToolBar.Height;
						captionHeight += toolBarHeight;
					}
				}

				// The selected page's free zone adds its height under the caption band and the
				// toolbar.
				if(parentWindow.SelectedPage != null && parentWindow.SelectedPage.FreeZoneEnabled == true)
				{					
					captionHeight += parentWindow.SelectedPage.FreeZoneHeight;
				}

				// Assigning Height goes through SetBoundsCore, which floors it at HeaderHeight
				// plus the toolbar height when a toolbar shows, and triggers OnResize. The finally
				// block then clears the dirty flag that OnResize sets.
				Height = captionHeight;
				
				if(crtBar != null)
				{
					if(parentWindow.CanShowToolBar)
					{
						// The toolbar spans the full width along the bottom edge of the control.
						crtBar.Location = new Point(0,this.Height - crtBar.Height);
						crtBar.Size = new Size(this.Width, crtBar.Height);
						if(crtBar.Visible == false)
							crtBar.Visible = true;
					}
					else
					{
						crtBar.Visible = false;
					}
				}

				if(parentWindow.IsFloating)
				{					
					accCapRect = Rectangle.Empty;
				}
				else
				{
					// The caption band is the client area minus the left, right and top padding.
					// Its height is Height minus the bottom and top padding, the free zone and the
					// toolbar. Example: Height 49 from a 23 pixel caption plus a 26 pixel toolbar,
					// with padding 2 and 2, gives 49-2-2-26 = 19.
					Rectangle captionRect = ClientRectangle;

					captionRect.X += captionBorderPadding.Left;
					captionRect.Y += captionBorderPadding.Top;
					captionRect.Width -= captionBorderPadding.Left + captionBorderPadding.Right;

					int accCapHeight = Height - captionBorderPadding.Bottom - captionBorderPadding.Top;

					if(parentWindow.SelectedPage != null && parentWindow.SelectedPage.FreeZoneEnabled == true)
					{						
						accCapHeight -= parentWindow.SelectedPage.FreeZoneRectangle.Height;
					}

					if(crtBar != null && parentWindow.CanShowToolBar)
						accCapHeight -= crtBar.Height;

					captionRect.Height = accCapHeight;
					
					accCapRect = captionRect;
					
					// Vertical centre of the band; every button is centred on it.
					int y = captionRect.Y + captionRect.Height/2;

					// Auto-hidden windows lose the max button and other windows get it back. The
					// setter marks the layout dirty and invalidates, but the finally block clears
					// the flag again, so that invalidation repaints without another layout pass.
					if(parentWindow.IsAutoHidden)
					{
						MaxButtonVisible = false;
					}
					else
					{
						MaxButtonVisible = true;
					}
												
												
					// A maximized window hides the min button.
					if(parentWindow.WindowStatus == WindowStatus.Maximized)
					{
						minVisible = false;
					}
					

					//close button
					close.Location = new Point(this.Width-close.Width-captionBorderPadding.Right-1,y-close.Height/2);
					// Buttons are placed right to left, 1 pixel apart, inside the right padding.
					// Example: with Width 200 and right padding 1, close.X = 200-18-1-1 = 180. If
					// a button would start left of 0 or inside the gripper, it and every button to
					// its left are temp-hidden, and the remaining positions are not updated.
					if(close.Left < 0 || close.Left < gripperRect.Right)
					{
						closeTempHidden = true;
						minTempHidden = true;
						menuTempHidden = true;
						pinTempHidden = true;
						maxTempHidden = true;
					}
					else
					{
						closeTempHidden = false;

						//pin button
						pin.Location = new Point(this.Width-close.Width-pin.Width-1-captionBorderPadding.Right-1,y-pin.Height/2);
						// Pin sits in the slot left of close, which is kept even when closeVisible
						// is false. With the same numbers, pin.X = 200-18-18-1-1-1 = 161.
						if(pin.Left < 0 || pin.Left < gripperRect.Right)
						{
							minTempHidden = true;
							menuTempHidden = true;
							pinTempHidden = true;
							maxTempHidden = true;
						}
						else
						{
							pinTempHidden = false;

							//min button
							min.Location = new Point(this.Width-close.Width-pin.Width-min.Width-1-captionBorderPadding.Right-1,y-pin.Height/2);					
							// Min follows at 200-18-18-18-1-1-1 = 143 in the example; it is placed
							// and tested even when minVisible is false.
							if(min.Left < 0 || min.Left < gripperRect.Right)
							{
								minTempHidden = true;
								menuTempHidden = true;
								maxTempHidden = true;
							}
							else
							{
								minTempHidden = false;

								// The menur slot skips min's width when min is invisible: 125 in
								// the example with min shown, 143 without it.
								menur.Location = new Point(this.Width-close.Width-pin.Width-(minVisible?min.Width:0)-menur.Width-1-captionBorderPadding.Right-1,y-pin.Height/2);
								if(menur.Left < 0 || menur.Left < gripperRect.Right)
								{
									menuTempHidden = true;
									maxTempHidden = true;
								}
								else
								{
									menuTempHidden = false;

									// Max is the leftmost button, at 107 in the example with min
									// shown, and the only one whose failure to fit hides no other
									// button.
									max.Location = new Point(this.Width-close.Width-pin.Width-(minVisible?min.Width:0)-menur.Width-max.Width-1-captionBorderPadding.Right-1,y-max.Height/2);											
									if(max.Left < 0 || max.Left < gripperRect.Right)
									{
										maxTempHidden = true;
									}
									else
									{
										maxTempHidden = false;
									}
								}
							}
						}
					}

					textSize = sizeText;
				}

				// Lets the selected page arrange its own header content once the caption geometry
				// is final.
				if(parentWindow.SelectedPage != null)
				{
					parentWindow.SelectedPage.InvokeHeaderLayout(EventArgs.Empty);
				}

			}// end try

			finally
			{
				inLayout = false;
				layoutDirty = false;
			}
		}

		/// <summary>
		/// Paints through OnPaint with the caller's PaintEventArgs, then Refresh forces a full
		/// synchronous repaint of the control as well.
		/// </summary>
		internal void InvokePaint(PaintEventArgs e)
		{
			OnPaint(e);
			Refresh();
		}

		/// <summary>
		/// Lays out first if needed, then fills everything outside the caption band with the header
		/// or local background brush. A window that is not floating then gets the caption
		/// background and border, image, gripper, trimmed text and visible buttons; a floating
		/// window gets only the background. The selected page's header paint runs last in both
		/// cases.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{			
			if(layoutDirty)
				CalculateLayout(e.Graphics);			

			//get colors and styles
			GripperStyle gripStyle = IsThemed ? parentWindow.Theme.ToolWindowTheme.HeaderTheme.GripperStyle : parentWindow.GripperStyle;
			Image img = parentWindow.CaptionImage;
			
			Rectangle clRc = ClientRectangle;
			Rectangle captionBox = ActualCaptionRectangle;
			// The region excludes the caption band, so the background fill and the caption fill do
			// not overlap.
			Region rgn = new Region(clRc);
			rgn.Exclude(captionBox);

			System.Drawing.Text.TextRenderingHint trh = e.Graphics.TextRenderingHint;
			Brush b = null;

			if (IsThemed)
			{
				b = parentWindow.Theme.ToolWindowTheme.HeaderTheme.BackBrush.GetBrush(clRc);
				trh = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionRenderingHint;
			}
			else
			{
				b = backBrush.GetBrush(clRc);
			}

			e.Graphics.FillRegion(b, rgn);
			rgn.Dispose();

			if(!parentWindow.IsFloating)
			{
				Brush captionBack,captionFore;
				
				//should it be shown different?
				bool showSelection = false;

				// Selection colours are never used with HideSelectionMode.Always. Otherwise they
				// are used only while the parent window is active, and with OnDeactivated only
				// while the hosting form is also the active native window.
				HideSelectionMode mode = parentWindow.Model.HideSelectionMode;
				if(mode == HideSelectionMode.Always)
					showSelection = false;
				else if(parentWindow != null && parentWindow.Active)
				{
					showSelection = true;
					if(mode == HideSelectionMode.OnDeactivated)
					{
						System.Windows.Forms.Form form = FindForm();
						IntPtr handle = new IntPtr(NativeMethods.GetActiveWindow());
						
						if(form != null && form.Handle != handle)
							showSelection = false;
					}
				}

				if(showSelection)
				{
					if(IsThemed)
					{
						captionBack = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionSelectedBackBrush.GetBrush(captionBox);						
						captionFore = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush.GetBrush(captionBox);
					}
					else
					{
						captionBack = this.CaptionSelectedBackBrush.GetBrush(captionBox);
						captionFore = this.CaptionSelectedForeBrush.GetBrush(captionBox);
					}
				}
				else
				{
					if(IsThemed)
					{
						captionBack = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionBackBrush.GetBrush(captionBox);						
						captionFore = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionForeBrush.GetBrush(captionBox);
					}
					else
					{
						captionBack = this.CaptionBackBrush.GetBrush(captionBox);
						captionFore = this.CaptionForeBrush.GetBrush(captionBox);
					}
				}
			
				// Adjust fills the band without a border. Flat draws lines or a notched rectangle
				// in the flat border colour. Any other style fills the band and draws a 3D border
				// with ShapePaint.
				Border3DStyle style = IsThemed ? Theme.CaptionBorder3DStyle : Border3DStyle;
				Border3DSide side = IsThemed ? Theme.CaptionBorder3DSide : Border3DSide;			
				
				if(style == Border3DStyle.Adjust)
				{
					e.Graphics.FillRectangle(captionBack, captionBox);
				}
				else if(style == Border3DStyle.Flat)
				{
					Color borderFlat;           
					float notchSize = 0f;
					
					if(IsThemed)
					{						
						borderFlat = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionFlatBorderColor;
						notchSize = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionBorderNotch;
					}
					else
					{						
						borderFlat = flatBorderColor;
					}					

					// An empty or transparent flat colour means no border lines; the band is only
					// filled.
					if(!borderFlat.IsEmpty && !borderFlat.Equals(Color.Transparent))
					{
						Pen flatPen = new Pen(borderFlat);
						
						// Width and height shrink by one so the right and bottom lines fall inside
						// the band.
						captionBox.Width -= 1;
						captionBox.Height -= 1;

						bool l = false,t = false,bottom = false,r = false;

						// All four sides use the notched rectangle, which also fills with the
						// caption brush; the notch size is 0 without a theme. A partial set of
						// sides is filled first, then one line is drawn per flagged side.
						if(side == Border3DSide.All)
						{
							Pelmero.Windows.Forms.Docking.PaintManager.DrawNotchedRectangle(e.Graphics,borderFlat, 1, System.Drawing.Drawing2D.SmoothingMode.None, captionBox, notchSize, captionBack);
						}
						else
						{
							e.Graphics.FillRectangle(captionBack, captionBox);

							l = (side & Border3DSide.Left) == Border3DSide.Left;
							bottom = (side & Border3DSide.Bottom) == Border3DSide.Bottom;
							r = (side & Border3DSide.Right) == Border3DSide.Right;
							t = (side & Border3DSide.Top) == Border3DSide.Top;
							if(t)
								e.Graphics.DrawLine(flatPen, captionBox.X, captionBox.Y, captionBox.X+captionBox.Width, captionBox.Y);
							if(bottom)
								e.Graphics.DrawLine(flatPen, captionBox.X, captionBox.Y+captionBox.Height, captionBox.X+captionBox.Width, captionBox.Y+ captionBox.Height);
							if(l)
								e.Graphics.DrawLine(flatPen, captionBox.X, captionBox.Y, captionBox.X, captionBox.Y+captionBox.Height);
							if(r)
								e.Graphics.DrawLine(flatPen, captionBox.X+captionBox.Width, captionBox.Y, captionBox.X+captionBox.Width, captionBox.Y+captionBox.Height);
						}
						
						flatPen.Dispose();
					}
					else
					{
						e.Graphics.FillRectangle(captionBack, captionBox);
					}
				}
				else
				{
					e.Graphics.FillRectangle(captionBack, captionBox);

					Pelmero.Drawing.ShapePaint.DrawBorder3D(e.Graphics, captionBox, style, side);
				}

				StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);				
				stringFormat.Alignment = StringAlignment.Near;
				stringFormat.LineAlignment = StringAlignment.Center;

				// The text box takes 3 pixels of left padding and loses the width of every visible
				// button, with 2 pixels kept for the menu slot when menur is hidden. Example: a
				// 190 pixel band with all five buttons shown leaves 190-3-90 = 97. Temp-hidden
				// buttons are still subtracted here.
				Rectangle realBox = captionBox;
				realBox.X += 3;//padding
				realBox.Width -= 3;
				realBox.Width -= ((pinVisible?pin.Width:0) + (closeVisible?close.Width:0) + (minVisible?min.Width:0) + (MaxButtonVisible?max.Width:0) + (menuVisible? menur.Width : 2));

				Rectangle imgRect = Rectangle.Empty;
				
				if(img != null)
				{
					// The image height is clipped to one pixel less than the box height and
					// centred vertically, and the text box moves right by the image width plus 2.
					// Example: a 16x16 image in a 19 pixel box gets height min(18,16) = 16 and a Y
					// offset of (19-16)/2 = 1. The image X is shifted by the gripper width after
					// the text box has been adjusted.
					imgRect = new Rectangle(realBox.X,realBox.Y+1,img.Width, Math.Min(realBox.Height-1,img.Height));
					imgRect.Y += (realBox.Height - imgRect.Height)/2;
					realBox.X += imgRect.Width+2;
					realBox.Width -= imgRect.Width+2;
					imgRect.X += gripperRect.Width;
					e.Graphics.DrawImage(img, imgRect);
				}

				// The text box moves right past the gripper.
				if(gripStyle != GripperStyle.Invisible)
				{					
					realBox.X += gripperRect.Width;
					realBox.Width -= gripperRect.Width;
				}
				
				if(!gripperRect.IsEmpty)
				{
					// The gripper colour is the theme's gripper colour when themed, WindowText for
					// the grid and dotted styles, and Control otherwise.
					Color gripColor = SystemColors.Control;
					
					if(IsThemed)
					{
						gripColor = Theme.GripperColor;
					}
					else if(gripStyle == GripperStyle.SmallGrid || gripStyle == GripperStyle.ThreeDots || gripStyle == GripperStyle.FourDots)
					{
						gripColor = SystemColors.WindowText;
					}

					Tools.DrawGripper(e.Graphics, gripStyle, gripperRect, gripColor);
				}

				string vis = caption;
				
				if (parentWindow.IsCaptionCurrentTab && parentWindow.Footer != null &&
					parentWindow.Footer.ActiveSelector != null)
					vis = parentWindow.Footer.ActiveSelector.Name;
                
                vis += parentWindow.CaptionSuffix;
                
                string trimmedCaption = vis;

				// Empty text or a box with no width is skipped. Otherwise the text is drawn
				// left-aligned and vertically centred, with an ellipsis when it does not fit,
				// using the theme's rendering hint inside the using block.
				if(trimmedCaption.Length > 0 && realBox.Width > 0)
				{
					stringFormat.Trimming = StringTrimming.EllipsisCharacter;
					using(new Pelmero.Windows.Forms.Docking.Utils.AlterRenderingHint(e.Graphics, trh))
					{
						e.Graphics.DrawString(trimmedCaption, Font, captionFore, realBox, stringFormat);
					}
				}

				// A button is painted only when it is visible and not temp-hidden.
				if(pinVisible == true && (!pinTempHidden)) 
				{
					OnPinButtonPaint(e.Graphics);
				}
				if(closeVisible == true && (!closeTempHidden)) 
				{
					OnCloseButtonPaint(e.Graphics);
				}
				if(minVisible == true && (!minTempHidden)) 
				{
					OnMinButtonPaint(e.Graphics);
				}
				if(menuVisible == true && (!menuTempHidden))
				{
					OnMenuButtonPaint(e.Graphics);
				}
				if(MaxButtonVisible == true && (!maxTempHidden))
				{
					OnMaxButtonPaint(e.Graphics);
				}		
			}
			
			// Runs for floating windows too, after the caption has been drawn.
			if(parentWindow.SelectedPage != null)
			{					
				parentWindow.SelectedPage.InvokeHeaderPaint(e);
			}
		}

		/// <summary>
		/// Measures with PaintManager.AccurateMeasureString and the current Font, which is the
		/// theme's caption font when themed.
		/// </summary>
		private Size CalculateTextSize(Graphics g, string caption)
		{            
            return PaintManager.AccurateMeasureString(g, Font, caption, false);
		}

		#endregion

		#region layout and button state

		/// <summary>
		/// Does the same as RefreshLayout.
		/// </summary>
		internal void UpdateToolbar()
		{
			RefreshLayout();
		}

		/// <summary>
		/// Unlike the property setters, which leave layout to the next paint, this lays out at once
		/// with a temporary Graphics. The toolbar refreshes first so its height is current when it
		/// is added to the caption height.
		/// </summary>
		public void RefreshLayout()
		{
			layoutDirty = true;
			if(parentWindow != null && parentWindow.CanShowToolBar)
				parentWindow.ToolBar.RefreshLayout();

			using(Graphics g = CreateGraphics())
			{
				CalculateLayout(g);
			}
			Invalidate();
		}

		/// <summary>
		/// Free zone band directly under the caption band, with the full control width and the
		/// page's height. Before the first layout accCapRect is empty, so the band starts at 0.
		/// </summary>
		internal Rectangle GetFreeZoneRectangle(DockPanelToolWindowPage page)
		{
			return new Rectangle(0, accCapRect.Bottom, Width, page.FreeZoneHeight);
		}

		/// <summary>
		/// Sets the close button's hot state from outside and repaints only that button; the
		/// tooltip is not touched.
		/// </summary>
		internal void SetCloseHotStatus(bool hot)
		{
			closeHot = hot;
			Invalidate(close);
		}

		/// <summary>
		/// pinEnabled is reassigned from parentWindow.CanAutoHide whenever the pin is painted, so a
		/// value set here or through PinButtonEnabled lasts only until the next paint of the pin.
		/// </summary>
		public void DisablePin(bool disable)
		{
			pinEnabled = !disable;
			Invalidate(pin);
		}

		/// <summary>
		/// Turns the close button off or on for hit testing and painting, then repaints it.
		/// </summary>
		public void DisableClose(bool disable)
		{
			closeEnabled = !disable;
			Invalidate(close);
		}

		/// <summary>
		/// Pressed beats hot: (true, true) gives Pressed, (false, true) gives Hot and (false,
		/// false) gives Normal.
		/// </summary>
		private static ButtonState GetButtonState(bool pressed, bool hot)
		{
			return pressed ? ButtonState.Pressed : hot ? ButtonState.Hot : ButtonState.Normal;
		}

		/// <summary>
		/// Runs a button's action after a completed click. Buttons are told apart by comparing
		/// rectangles by value, so before the first layout, when all five share the same origin and
		/// size, the first branch, close, matches. Close, min and max raise their request events,
		/// pin flips pinVertical and raises PinToggled, and menur opens the context menu just below
		/// itself.
		/// </summary>
		private void OnButtonMouseClick(Rectangle rect)
		{
			ClearToolTip();

			if(rect == close && closeEnabled && closeVisible)
			{
				closePressed = false;
				closeHot = false;
				Invalidate(close);
				if(closeRequest != null)
					closeRequest(this, EventArgs.Empty);
			}
			else if(rect == pin && pinEnabled && pinVisible)
			{
				pinVertical = !pinVertical;
				Invalidate(pin);
				if(pinToggled != null)
					pinToggled(this, EventArgs.Empty);
			}
			else if(rect == min && minEnabled && minVisible)
			{
				minHot = false;
				minPressed = false;
				Invalidate(min);
				if(minimizeRequest != null)
					minimizeRequest(this, EventArgs.Empty);
			}
			else if(rect == menur && menuEnabled && menuVisible)
			{
				menuHot = false;
				menuPressed = false;
				Invalidate(menur);
				// The menu button shows the same context menu as a right click, with the same
				// DisableContextMenu check and the same auto-hide model choice.
				if(!parentWindow.DisableContextMenu)
				{
					if(parentWindow.IsAutoHidden)
					{
						contextMenu.Model = parentWindow.CurrentHidePlace.Model;
					}
					else
					{
						contextMenu.Model = parentWindow.Model;
					}
					menuFlag1 = true;
					contextMenu.Show(this, new Point(menur.Left, menur.Bottom + 1));
				}
			}
			else if(rect == max && maxEnabled && MaxButtonVisible)
			{
				maxHot = false;
				maxPressed = false;
				Invalidate(max);
				if(maximizeRequest != null)
					maximizeRequest(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// There is no hover feedback while the hosting form lacks focus. Otherwise the button
		/// turns hot, any old tooltip is cleared and a new delay starts. For min and max the label
		/// depends on the window state, for example Expand for a minimized window and Collapse
		/// otherwise.
		/// </summary>
		private void OnButtonMouseEnter(Rectangle rect)
		{
			System.Windows.Forms.Form form = FindForm();
			if(form != null && !form.ContainsFocus)
				return;

			if(rect == close && closeEnabled && closeVisible)
			{
				closeHot = true;
				Invalidate(close);
				ClearToolTip();
				StartToolTimer(StringProvider.StripKeyHint(StringProvider.Close), close);
			}
			else if(rect == pin && pinEnabled && pinVisible)
			{
				pinHot = true;
				Invalidate(pin);
				ClearToolTip();
				StartToolTimer(StringProvider.StripKeyHint(StringProvider.AutoHide), pin);
			}
			else if(rect == min && minEnabled && minVisible)
			{
				minHot = true;
				Invalidate(min);
				ClearToolTip();
				if(parentWindow.WindowStatus == WindowStatus.Minimized)
					StartToolTimer(StringProvider.StripKeyHint(StringProvider.Expand), min);
				else
					StartToolTimer(StringProvider.StripKeyHint(StringProvider.Collapse), min);
			}
			else if(rect == menur && menuEnabled && menuVisible)
			{
				menuHot = true;
				Invalidate(menur);
				ClearToolTip();
				StartToolTimer(StringProvider.StripKeyHint(StringProvider.Menu), menur);
			}
			else if(rect == max && maxEnabled && MaxButtonVisible)
			{
				maxHot = true;
				Invalidate(max);
				ClearToolTip();
				if(parentWindow.WindowStatus == WindowStatus.Maximized)
					StartToolTimer(StringProvider.StripKeyHint(StringProvider.Restore), max);
				else
					StartToolTimer(StringProvider.StripKeyHint(StringProvider.Maximize), max);
			}
		}

		/// <summary>
		/// Called when the pointer is no longer over a hot or pressed button. A pressed button
		/// keeps its state, records movedAway if the live pointer is outside it, and repaints. An
		/// unpressed button loses its hot state. The min branches require minVisible.
		/// </summary>
		private void OnButtonMouseLeave(Rectangle rect)
		{
			Point pt = PointToClient(Control.MousePosition);
			bool pressed = false;

			if(rect == close)
				pressed = closePressed;
			else if(rect == pin)
				pressed = pinPressed;
			else if(rect == min && minVisible)
				pressed = minPressed;
			else if(rect == menur)
				pressed = menuPressed;
			else if(rect == max)
				pressed = maxPressed;

			movedAway = pressed && !rect.Contains(pt.X, pt.Y);

			if(!pressed)
			{
				if(rect == close)
				{
					closeHot = false;
					Invalidate(close);
				}
				else if(rect == pin)
				{
					pinHot = false;
					Invalidate(pin);
				}
				else if(rect == min && minVisible)
				{
					minHot = false;
					Invalidate(min);
				}
				else if(rect == menur)
				{
					menuHot = false;
					Invalidate(menur);
				}
				else if(rect == max)
				{
					maxHot = false;
					Invalidate(max);
				}
			}
			else
			{
				Invalidate(rect);
			}
		}

		/// <summary>
		/// Marks the matching button pressed and captured and reports a MouseDown action with the
		/// resulting state to the parent window. A disabled or hidden button returns before any
		/// flag changes or event.
		/// </summary>
		private void OnButtonMouseDown(Rectangle rect)
		{
			ClearToolTip();
			ToolWindowButtonEventArgs args;

			if(rect == close && closeEnabled && closeVisible)
			{
				closePressed = true;
				closeCaptured = true;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Close, ButtonAction.MouseDown, GetButtonState(closePressed, closeHot));
			}
			else if(rect == pin && pinEnabled && pinVisible)
			{
				pinPressed = true;
				pinCaptured = true;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Autohide, ButtonAction.MouseDown, GetButtonState(pinPressed, pinHot));
			}
			else if(rect == min && minEnabled && minVisible)
			{
				minPressed = true;
				minCaptured = true;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Minimize, ButtonAction.MouseDown, GetButtonState(minPressed, minHot));
			}
			else if(rect == menur && menuEnabled && menuVisible)
			{
				menuPressed = true;
				menuCaptured = true;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Menu, ButtonAction.MouseDown, GetButtonState(menuPressed, menuHot));
			}
			else if(rect == max && maxEnabled && MaxButtonVisible)
			{
				maxPressed = true;
				maxCaptured = true;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Maximize, ButtonAction.MouseDown, GetButtonState(maxPressed, maxHot));
			}
			else
			{
				return;
			}

			if(parentWindow != null)
				parentWindow.InvokeOnCaptionButtonAction(args);

			Invalidate(rect);
		}

		/// <summary>
		/// Clears pressed and captured and reports MouseUp to the parent window. Unless a handler
		/// set Cancel on the args, it then runs the click through OnButtonMouseClick. movedAway is
		/// reset in every case.
		/// </summary>
		private void OnButtonMouseUp(Rectangle rect)
		{
			ToolWindowButtonEventArgs args = null;

			if(rect == close && closeEnabled && closeVisible)
			{
				closePressed = false;
				closeCaptured = false;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Close, ButtonAction.MouseUp, GetButtonState(closePressed, closeHot));
			}
			else if(rect == pin && pinEnabled && pinVisible)
			{
				pinPressed = false;
				pinCaptured = false;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Autohide, ButtonAction.MouseUp, GetButtonState(pinPressed, pinHot));
			}
			else if(rect == min && minEnabled && minVisible)
			{
				minPressed = false;
				minCaptured = false;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Minimize, ButtonAction.MouseUp, GetButtonState(minPressed, minHot));
			}
			else if(rect == menur && menuEnabled && menuVisible)
			{
				menuPressed = false;
				menuCaptured = false;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Menu, ButtonAction.MouseUp, GetButtonState(menuPressed, menuHot));
			}
			else if(rect == max && maxEnabled && MaxButtonVisible)
			{
				maxPressed = false;
				maxCaptured = false;
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Maximize, ButtonAction.MouseUp, GetButtonState(maxPressed, maxHot));
			}

			if(args != null)
			{
				if(parentWindow != null)
					parentWindow.InvokeOnCaptionButtonAction(args);

				if(!args.Cancel)
					OnButtonMouseClick(rect);

				Invalidate(rect);
			}

			movedAway = false;
		}

		/// <summary>
		/// While the form has focus, reports a MouseOver action with the current state on every
		/// move. The button repaints only when movedAway changes, so moving in and out of a pressed
		/// button toggles its pressed look.
		/// </summary>
		private void OnButtonMouseMove(Rectangle rect)
		{
			System.Windows.Forms.Form form = FindForm();
			if(form != null && !form.ContainsFocus)
				return;

			Point pt = PointToClient(Control.MousePosition);
			bool wasMovedAway = movedAway;
			bool pressed = false;
			ToolWindowButtonEventArgs args = null;

			if(rect == close && closeEnabled && closeVisible)
			{
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Close, ButtonAction.MouseOver, GetButtonState(closePressed, closeHot));
				pressed = closePressed;
			}
			else if(rect == pin && pinEnabled && pinVisible)
			{
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Autohide, ButtonAction.MouseOver, GetButtonState(pinPressed, pinHot));
				pressed = pinPressed;
			}
			else if(rect == min && minEnabled && minVisible)
			{
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Minimize, ButtonAction.MouseOver, GetButtonState(minPressed, minHot));
				pressed = minPressed;
			}
			else if(rect == menur && menuEnabled && menuVisible)
			{
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Menu, ButtonAction.MouseOver, GetButtonState(menuPressed, menuHot));
				pressed = menuPressed;
			}
			else if(rect == max && maxEnabled && MaxButtonVisible)
			{
				args = new ToolWindowButtonEventArgs(ToolWindowCaptionButton.Maximize, ButtonAction.MouseOver, GetButtonState(maxPressed, maxHot));
				pressed = maxPressed;
			}

			movedAway = pressed && !rect.Contains(pt.X, pt.Y);

			if(parentWindow != null)
				parentWindow.InvokeOnCaptionButtonAction(args);

			if(wasMovedAway != movedAway)
				Invalidate(rect);
		}

		#endregion layout and button state

		#region pin button painting
		
		/// <summary>
		/// The pin glyph is centred 2 pixels above the button centre inside a 15x14 box, and the
		/// parent window may draw the button itself by setting DonePainting. Otherwise the brush is
		/// InactiveBorder when disabled, the theme's fore or selected-fore brush when themed, and
		/// foreBrush or HighlightText without a theme, depending on active.
		/// </summary>
		private void OnPinButtonPaint(Graphics g)
		{
			Point drawCenter;
			Pen drawPen;
			Brush drawBrush;
			Brush backBrush = null;
			bool fillBack = true;
			drawCenter = new Point(pin.X + pin.Width/2, pin.Y + pin.Height/2 - 2);
			Rectangle buttonRectBounds = new Rectangle(drawCenter.X - 6, drawCenter.Y - 5, 15, 14);

			// Refreshes the enabled flag from the window's auto-hide ability before every pin
			// paint, which overrides DisablePin and PinButtonEnabled.
			this.pinEnabled = this.parentWindow.CanAutoHide;

			//fire event
			ToolWindowButtonPaintEventArgs args = new ToolWindowButtonPaintEventArgs(g, buttonRectBounds, ToolWindowCaptionButton.Autohide,
				pinPressed ? ButtonState.Pressed : pinHot ? ButtonState.Hot : ButtonState.Normal, pinEnabled);

			if(this.parentWindow != null)
			{
				parentWindow.InvokeOnCaptionButtonPaint(args);

				if(args.DonePainting == true)
					return;
			}


			if(pinEnabled == false)
				drawBrush = System.Drawing.SystemBrushes.InactiveBorder;
			else if(IsThemed)
			{
				if(active == false)
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ForeBrush.GetBrush(buttonRectBounds);
				else
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush.GetBrush(buttonRectBounds);

				// A themed hot or pressed button gets the theme's hot or pressed background when
				// the theme supplies one. A button in neither state, or one with movedAway set,
				// gets no fill.
				if(pinHot && !pinPressed)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush != null)
						backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush.GetBrush(buttonRectBounds);
				}
				else if(pinPressed == true)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush != null)
                        backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush.GetBrush(buttonRectBounds);
				}
				else
					fillBack = false;

				if(movedAway)
					fillBack = false;

				if(backBrush != null)
				{
					if(fillBack)
						g.FillRectangle(backBrush, buttonRectBounds);
				}
			}
			else if(active == false)
				drawBrush = foreBrush.GetBrush(buttonRectBounds);
			else
				drawBrush = System.Drawing.SystemBrushes.HighlightText;
			
			drawPen = new Pen(drawBrush, 1);
			// The vertical glyph is a small box with a doubled right edge, a wider base line and a
			// stem downward. The other orientation is the same shape turned sideways, with a
			// doubled bottom edge and the stem pointing left; it is drawn after shifting the
			// centre 2 pixels right and 1 down.
			if(pinVertical)
			{
				Point p1,p2;

				p1 = new Point(drawCenter.X-2, drawCenter.Y-2);
				p2 = new Point(drawCenter.X+2, drawCenter.Y-2);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X+2, drawCenter.Y+3);
				p2 = new Point(drawCenter.X+2, drawCenter.Y-2);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X+1, drawCenter.Y+3);
				p2 = new Point(drawCenter.X+1, drawCenter.Y-2);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X-2, drawCenter.Y-2);
				p2 = new Point(drawCenter.X-2, drawCenter.Y+3);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X-3, drawCenter.Y+3);
				p2 = new Point(drawCenter.X+3, drawCenter.Y+3);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X, drawCenter.Y+3);
				p2 = new Point(drawCenter.X, drawCenter.Y+6);
				g.DrawLine(drawPen, p1, p2);
			}
			else
			{
				drawCenter.X += 2;
				drawCenter.Y += 1;

				Point p1,p2;

				p1 = new Point(drawCenter.X-3, drawCenter.Y-2);
				p2 = new Point(drawCenter.X+3, drawCenter.Y-2);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X+3, drawCenter.Y+2);
				p2 = new Point(drawCenter.X+3, drawCenter.Y-2);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X-3, drawCenter.Y+2);
				p2 = new Point(drawCenter.X+3, drawCenter.Y+2);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X-3, drawCenter.Y+1);
				p2 = new Point(drawCenter.X+3, drawCenter.Y+1);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X-3, drawCenter.Y-3);
				p2 = new Point(drawCenter.X-3, drawCenter.Y+3);
				g.DrawLine(drawPen, p1, p2);

				p1 = new Point(drawCenter.X-6, drawCenter.Y);
				p2 = new Point(drawCenter.X-3, drawCenter.Y);
				g.DrawLine(drawPen, p1, p2);

				drawCenter.X -= 2;
				drawCenter.Y -= 1;
			}
			drawPen.Dispose();

			// A hot or pressed button gets a border unless movedAway is set. A theme with the
			// Fixed3D border style, or no theme at all, draws a sunken 3D border when pressed and
			// a raised one when hot. FixedSingle draws a 1 pixel rectangle in the theme's flat
			// border colour, and other styles draw none.
			if(!movedAway)
			{
				bool flat = false;
				if(IsThemed)
				{
					if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.Fixed3D)
					{
						flat = true;
					}
					else if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.FixedSingle)
					{
						if (pinPressed || pinHot)
						{
							buttonRectBounds.Width -= 1;
							buttonRectBounds.Height -= 1;

							Pen borderPen = new Pen(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor);
							g.DrawRectangle(borderPen, buttonRectBounds);
							borderPen.Dispose();
						}
					}
				}
				else
				{
					flat = true;
				}

				if(flat)
				{
					if(pinPressed == true)
					{
						ControlPaint.DrawBorder3D(g, buttonRectBounds, Border3DStyle.SunkenOuter);
					}
					else if(pinHot == true)
					{
						ControlPaint.DrawBorder3D(g, buttonRectBounds, Border3DStyle.RaisedOuter);
					}
				}
			}
			
		}

		#endregion pin button painting

		#region close button painting
		/// <summary>
		/// Follows the same flow as the pin painter, with a 15x15 box centred on the button. The
		/// cross is drawn from four pairs of lines, each pair offset by a pixel, which gives a 2
		/// pixel stroke.
		/// </summary>
		private void OnCloseButtonPaint(Graphics g)
		{
			Point drawCenter;
			Pen drawPen;
			Brush drawBrush;			
			Brush backBrush = null;
			bool fillBack = true;
			
			drawCenter = new Point(close.X + close.Width/2, close.Y + close.Height/2);
			
			Rectangle buttonRectBounds = new Rectangle(drawCenter.X - 7, drawCenter.Y - 7, 15, 15);

			//fire event
			ToolWindowButtonPaintEventArgs args = new ToolWindowButtonPaintEventArgs(g, buttonRectBounds, ToolWindowCaptionButton.Close,
				closePressed ? ButtonState.Pressed : closeHot ? ButtonState.Hot : ButtonState.Normal, closeEnabled);

			if(this.parentWindow != null)
			{
				parentWindow.InvokeOnCaptionButtonPaint(args);

				if(args.DonePainting == true)
					return;
			}

			if(!closeEnabled)
				drawBrush = System.Drawing.SystemBrushes.InactiveBorder;
			else if(IsThemed)
			{
				if(active == false)
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ForeBrush.GetBrush(buttonRectBounds);
				else
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush.GetBrush(buttonRectBounds);

				if(closeHot && !closePressed)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush != null)
						backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush.GetBrush(buttonRectBounds);
				}
				else if(closePressed == true)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush != null)
                        backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush.GetBrush(buttonRectBounds);
				}
				else
					fillBack = false;

				if(movedAway)
					fillBack = false;

				if(backBrush != null)
				{
					if(fillBack)
						g.FillRectangle(backBrush, buttonRectBounds);
				}
			}
			else if(active == false)
				drawBrush = foreBrush.GetBrush(buttonRectBounds);
			else
				drawBrush = System.Drawing.SystemBrushes.HighlightText;			

			drawPen = new Pen(drawBrush, 1);
			Point p1 = new Point(drawCenter.X, drawCenter.Y);
			Point p2 = new Point(drawCenter.X-3, drawCenter.Y-3);
			g.DrawLine(drawPen, p1, p2);
			p1 = new Point(drawCenter.X, drawCenter.Y-1);
			p2 = new Point(drawCenter.X-2, drawCenter.Y-3);
			g.DrawLine(drawPen, p1, p2);

			p1 = new Point(drawCenter.X+1, drawCenter.Y);
			p2 = new Point(drawCenter.X+4, drawCenter.Y-3);
			g.DrawLine(drawPen, p1, p2);
			p1 = new Point(drawCenter.X+1, drawCenter.Y-1);
			p2 = new Point(drawCenter.X+3, drawCenter.Y-3);
			g.DrawLine(drawPen, p1, p2);

			p1 = new Point(drawCenter.X+1, drawCenter.Y);
			p2 = new Point(drawCenter.X+4, drawCenter.Y+3);
			g.DrawLine(drawPen, p1, p2);
			p1 = new Point(drawCenter.X+1, drawCenter.Y+1);
			p2 = new Point(drawCenter.X+3, drawCenter.Y+3);
			g.DrawLine(drawPen, p1, p2);

			p1 = new Point(drawCenter.X, drawCenter.Y);
			p2 = new Point(drawCenter.X-3, drawCenter.Y+3);
			g.DrawLine(drawPen, p1, p2);
			p1 = new Point(drawCenter.X, drawCenter.Y+1);
			p2 = new Point(drawCenter.X-2, drawCenter.Y+3);
			g.DrawLine(drawPen, p1, p2);
			drawPen.Dispose();

			if(!movedAway)
			{
				bool flat = false;
				if(IsThemed)
				{
					if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.Fixed3D)
					{
						flat = true;
					}
					else if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.FixedSingle)
					{
						if (closePressed || closeHot)
						{
							buttonRectBounds.Width -= 1;
							buttonRectBounds.Height -= 1;

							Pen borderPen = new Pen(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor);
							g.DrawRectangle(borderPen, buttonRectBounds);
							borderPen.Dispose();
						}
					}
				}
				else
				{
					flat = true;
				}

				if(flat)
				{
					if(closePressed == true)
					{
						// The 3D border uses a 14x13 box starting 6 pixels up and left of the
						// centre, one pixel inside the 15x15 bounds.
						ControlPaint.DrawBorder3D(g, new Rectangle(drawCenter.X - 6, drawCenter.Y - 6, 14, 13), Border3DStyle.SunkenOuter);
					}
					else if(closeHot == true)
					{
						ControlPaint.DrawBorder3D(g, new Rectangle(drawCenter.X - 6, drawCenter.Y - 6, 14, 13), Border3DStyle.RaisedOuter);
					}
				}
			}
		}
		#endregion close button painting
		
		#region minimize button painting
		
		/// <summary>
		/// Follows the same flow as the other painters, and the glyph is a pair of doubled chevrons
		/// 4 pixels apart. For a minimized window the chevrons point down, otherwise up, in line
		/// with the Expand and Collapse tooltips.
		/// </summary>
		private void OnMinButtonPaint(Graphics g)
		{
			Point drawCenter;			
			Brush drawBrush;						
			Brush backBrush = null;
			bool fillBack = true;
			drawCenter = new Point(min.X + min.Width/2, min.Y + min.Height/2);
			
			Rectangle buttonRectBounds = new Rectangle(drawCenter.X - 7, drawCenter.Y - 7, 15, 15);

			//fire event
			ToolWindowButtonPaintEventArgs args = new ToolWindowButtonPaintEventArgs(g, buttonRectBounds, ToolWindowCaptionButton.Minimize,
				minPressed ? ButtonState.Pressed : minHot ? ButtonState.Hot : ButtonState.Normal, minEnabled);

			if(this.parentWindow != null)
			{
				parentWindow.InvokeOnCaptionButtonPaint(args);

				if(args.DonePainting == true)
					return;
			}


			if(minEnabled == false)
				drawBrush = System.Drawing.SystemBrushes.InactiveBorder;
			else if(IsThemed)
			{
				if(active == false)
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ForeBrush.GetBrush(buttonRectBounds);
				else
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush.GetBrush(buttonRectBounds);

				if(minHot && !minPressed)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush != null)
						backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush.GetBrush(buttonRectBounds);
				}
				else if(minPressed == true)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush != null)
						backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush.GetBrush(buttonRectBounds);
				}
				else
					fillBack = false;

				if(movedAway)
					fillBack = false;

				if(backBrush != null)
				{
					if(fillBack)
						g.FillRectangle(backBrush, buttonRectBounds);
				}
			}
			else if(active == false)
				drawBrush = foreBrush.GetBrush(buttonRectBounds);
			else
				drawBrush = System.Drawing.SystemBrushes.HighlightText;
			
			Pen drawPen = new Pen(drawBrush, 1);
			// The glyph centre is one pixel above the centre of the box.
			Point center = new Point(buttonRectBounds.X + buttonRectBounds.Width/2, buttonRectBounds.Y + buttonRectBounds.Height/2 -1);

			if(parentWindow.WindowStatus == WindowStatus.Minimized)
			{
				center.Y += 1;
				
				Point p1 = new Point(center.X - 3, center.Y);
				Point p2 = new Point(center.X + 3, center.Y);
				Point p3 = new Point(center.X, center.Y + 3);

				g.DrawLine(drawPen, p1, p3);
				g.DrawLine(drawPen, p3, p2);
				
				p1.Y -= 1;
				p2.Y -= 1;
				p3.Y -= 1;

				g.DrawLine(drawPen, p1, p3);
				g.DrawLine(drawPen, p3, p2);
				
				p1.Y -= 3;
				p2.Y -= 3;
				p3.Y -= 3;

				g.DrawLine(drawPen, p1, p3);
				g.DrawLine(drawPen, p3, p2);

				p1.Y -= 1;
				p2.Y -= 1;
				p3.Y -= 1;

				g.DrawLine(drawPen, p1, p3);
				g.DrawLine(drawPen, p3, p2);
			}
			else
			{
				Point p1 = new Point(center.X - 3, center.Y);
				Point p2 = new Point(center.X + 3, center.Y);
				Point p3 = new Point(center.X, center.Y - 3);

				g.DrawLine(drawPen, p1, p3);
				g.DrawLine(drawPen, p3, p2);

				p1.Y += 1;
				p2.Y += 1;
				p3.Y += 1;

				g.DrawLine(drawPen, p1, p3);
				g.DrawLine(drawPen, p3, p2);
				
				p1.Y += 3;
				p2.Y += 3;
				p3.Y += 3;

				g.DrawLine(drawPen, p1, p3);
				g.DrawLine(drawPen, p3, p2);
				
				p1.Y += 1;
				p2.Y += 1;
				p3.Y += 1;

				g.DrawLine(drawPen, p1, p3);
				g.DrawLine(drawPen, p3, p2);
			}
			

			drawPen.Dispose();

			if(!movedAway)
			{
                bool flat = false;
                if (IsThemed)
                {
                    if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.Fixed3D)
                    {
                        flat = true;
                    }
                    else if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.FixedSingle)
                    {
                        if (minPressed || minHot)
                        {
                            buttonRectBounds.Width -= 1;
                            buttonRectBounds.Height -= 1;

                            Pen borderPen = new Pen(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor);
                            g.DrawRectangle(borderPen, buttonRectBounds);
                            borderPen.Dispose();
                        }
                    }
                }
                else
                {
                    flat = true;
                }

                if (flat)
                {
                    if (minPressed == true)
                    {
                        ControlPaint.DrawBorder3D(g, new Rectangle(drawCenter.X - 6, drawCenter.Y - 6, 14, 13), Border3DStyle.SunkenOuter);
                    }
                    else if (minHot == true)
                    {
                        ControlPaint.DrawBorder3D(g, new Rectangle(drawCenter.X - 6, drawCenter.Y - 6, 14, 13), Border3DStyle.RaisedOuter);
                    }
                }
			}
			
		}
		#endregion minimize button painting

		#region menu button painting
		
		/// <summary>
		/// Draws a filled, outlined wedge pointing down over a 2 pixel bar, centred 2 pixels above
		/// the box centre. Background, state and border handling match the other painters.
		/// </summary>
		private void OnMenuButtonPaint(Graphics g)
		{
			Point drawCenter;			
			Brush drawBrush;
			Brush backBrush = null;
			bool fillBack = true;

			drawCenter = new Point(menur.X + menur.Width/2, menur.Y + menur.Height/2);
			
			Rectangle buttonRectBounds = new Rectangle(drawCenter.X - 7, drawCenter.Y - 7, 15, 15);

			//fire event
			ToolWindowButtonPaintEventArgs args = new ToolWindowButtonPaintEventArgs(g, buttonRectBounds, ToolWindowCaptionButton.Menu,
				menuPressed ? ButtonState.Pressed : menuHot ? ButtonState.Hot : ButtonState.Normal, menuEnabled);

			if(this.parentWindow != null)
			{
				parentWindow.InvokeOnCaptionButtonPaint(args);

				if(args.DonePainting == true)
					return;
			}


			if(menuEnabled == false)
				drawBrush = System.Drawing.SystemBrushes.InactiveBorder;
			else if(IsThemed)
			{
				if(active == false)
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ForeBrush.GetBrush(buttonRectBounds);
				else
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush.GetBrush(buttonRectBounds);

				if(menuHot && !menuPressed)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush != null)
						backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush.GetBrush(buttonRectBounds);
				}
				else if(menuPressed == true)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush != null)
						backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush.GetBrush(buttonRectBounds);
				}
				else
					fillBack = false;

				if(movedAway)
					fillBack = false;

				if(backBrush != null)
				{
					if(fillBack)
						g.FillRectangle(backBrush, buttonRectBounds);
				}
			}
			else if(active == false)
				drawBrush = foreBrush.GetBrush(buttonRectBounds);
			else
				drawBrush = System.Drawing.SystemBrushes.HighlightText;
			
			Pen drawPen = new Pen(drawBrush, 1);
			Point center = new Point(buttonRectBounds.X + buttonRectBounds.Width/2, buttonRectBounds.Y + buttonRectBounds.Height/2 - 2);

			using(System.Drawing.Drawing2D.GraphicsPath gpath = new System.Drawing.Drawing2D.GraphicsPath())
			{
				gpath.StartFigure();
				gpath.AddLine(center.X - 4, center.Y - 2, center.X + 5, center.Y - 2);
				gpath.AddLine(center.X + 5, center.Y - 2, center.X + 1, center.Y + 2);
				gpath.AddLine(center.X + 1, center.Y + 2, center.X + 0, center.Y + 2);
				gpath.AddLine(center.X + 0, center.Y + 2, center.X - 4, center.Y - 2);

				g.FillPath(drawBrush, gpath);
				g.DrawPath(drawPen, gpath);
				g.DrawLine(drawPen, center.X - 4, center.Y + 4, center.X + 5, center.Y + 4);
				g.DrawLine(drawPen, center.X - 4, center.Y + 5, center.X + 5, center.Y + 5);
			}
			
			drawPen.Dispose();

			if(!movedAway)
			{
				bool flat = false;
				if(IsThemed)
				{
					if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.Fixed3D)
					{
						flat = true;
					}
					else if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.FixedSingle)
					{
						if (menuPressed || menuHot)
						{
							buttonRectBounds.Width -= 1;
							buttonRectBounds.Height -= 1;

							Pen borderPen = new Pen(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor);
							g.DrawRectangle(borderPen, buttonRectBounds);
							borderPen.Dispose();
						}
					}
				}
				else
				{
					flat = true;
				}

				if(flat)
				{
					if(menuPressed == true)
					{
						ControlPaint.DrawBorder3D(g, new Rectangle(drawCenter.X - 6, drawCenter.Y - 6, 14, 13), Border3DStyle.SunkenOuter);
					}
					else if(menuHot == true)
					{
						ControlPaint.DrawBorder3D(g, new Rectangle(drawCenter.X - 6, drawCenter.Y - 6, 14, 13), Border3DStyle.RaisedOuter);
					}
				}
			}
		}
		#endregion menu button painting

		#region maximize button painting		
		/// <summary>
		/// Draws a square outline 9 pixels across. For a maximized window the top edge is 3 pixels
		/// thick and the right edge also gets two extra lines; otherwise the top edge is 2 pixels
		/// thick. Background, state and border handling match the other painters.
		/// </summary>
		private void OnMaxButtonPaint(Graphics g)
		{
			Point drawCenter;
			Brush drawBrush;
			Brush backBrush = null;
			bool fillBack = true;

			drawCenter = new Point(max.X + max.Width/2, max.Y + max.Height/2);
			
			Rectangle buttonRectBounds = new Rectangle(drawCenter.X - 7, drawCenter.Y - 7, 15, 15);

			//fire event
			ToolWindowButtonPaintEventArgs args = new ToolWindowButtonPaintEventArgs(g, buttonRectBounds, ToolWindowCaptionButton.Maximize,
				maxPressed ? ButtonState.Pressed : maxHot ? ButtonState.Hot : ButtonState.Normal, maxEnabled);

			if(this.parentWindow != null)
			{
				parentWindow.InvokeOnCaptionButtonPaint(args);

				if(args.DonePainting == true)
					return;
			}
            
			if(maxEnabled == false)
				drawBrush = System.Drawing.SystemBrushes.InactiveBorder;
			else if(IsThemed)
			{
				if(active == false)
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ForeBrush.GetBrush(buttonRectBounds);
				else
					drawBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush.GetBrush(buttonRectBounds);

				if(maxHot && !maxPressed)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush != null)
						backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonHotBrush.GetBrush(buttonRectBounds);
				}
				else if(maxPressed == true)
				{
					if(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush != null)
						backBrush = parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonPressedBrush.GetBrush(buttonRectBounds);
				}
				else
					fillBack = false;

				if(movedAway)
					fillBack = false;

				if(backBrush != null)
				{
					if(fillBack)
						g.FillRectangle(backBrush, buttonRectBounds);
				}
			}
			else if(active == false)
				drawBrush = foreBrush.GetBrush(buttonRectBounds);
			else
				drawBrush = System.Drawing.SystemBrushes.HighlightText;
			
			Pen drawPen = new Pen(drawBrush, 1);
			Point center = new Point(buttonRectBounds.X + buttonRectBounds.Width/2, buttonRectBounds.Y + buttonRectBounds.Height/2 -1);

			if(parentWindow.WindowStatus == WindowStatus.Maximized)
			{
				Point p1 = new Point(center.X - 4, center.Y - 4);
				Point p2 = new Point(center.X + 4, center.Y - 4);
				Point p3 = new Point(center.X + 4, center.Y + 4);
				Point p4 = new Point(center.X - 4, center.Y + 4);

				g.DrawLine(drawPen, p1, p2);
				g.DrawLine(drawPen, p2, p3);
				g.DrawLine(drawPen, p3, p4);
				g.DrawLine(drawPen, p4, p1);
				
				p1.Y += 1;
				p2.Y += 1;
				
				g.DrawLine(drawPen, p1, p2);

				p1.Y += 1;
				p2.Y += 1;

				g.DrawLine(drawPen, p1, p2);

				g.DrawLine(drawPen, p3.X-1, center.Y - 4, p3.X-1, p3.Y);
				g.DrawLine(drawPen, p3.X-2, center.Y - 4, p3.X-2, p3.Y);
			}
			else
			{
				Point p1 = new Point(center.X - 4, center.Y - 4);
				Point p2 = new Point(center.X + 4, center.Y - 4);
				Point p3 = new Point(center.X + 4, center.Y + 4);
				Point p4 = new Point(center.X - 4, center.Y + 4);

				g.DrawLine(drawPen, p1, p2);
				g.DrawLine(drawPen, p2, p3);
				g.DrawLine(drawPen, p3, p4);
				g.DrawLine(drawPen, p4, p1);
				
				p1.Y += 1;
				p2.Y += 1;
				
				g.DrawLine(drawPen, p1, p2);
			}

			drawPen.Dispose();
			
			if(!movedAway)
			{
				bool flat = false;
				if(IsThemed)
				{
					if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.Fixed3D)
					{
						flat = true;
					}
					else if (parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonBorderStyle == BorderStyle.FixedSingle)
					{
						if (maxPressed || maxHot)
						{
							buttonRectBounds.Width -= 1;
							buttonRectBounds.Height -= 1;

							Pen borderPen = new Pen(parentWindow.Theme.ToolWindowTheme.HeaderTheme.ButtonFlatBorderColor);
							g.DrawRectangle(borderPen, buttonRectBounds);
							borderPen.Dispose();
						}
					}
				}
				else
				{
					flat = true;
				}

				if(flat)
				{
					if(maxPressed == true)
					{
						ControlPaint.DrawBorder3D(g, new Rectangle(drawCenter.X - 6, drawCenter.Y - 6, 14, 13), Border3DStyle.SunkenOuter);
					}
					else if(maxHot == true)
					{
						ControlPaint.DrawBorder3D(g, new Rectangle(drawCenter.X - 6, drawCenter.Y - 6, 14, 13), Border3DStyle.RaisedOuter);
					}
				}
			}
		}
		#endregion maximize button painting		

		#endregion private members paint

		#region context menu Event Handlers

		/// <summary>
		/// Returns an auto-hidden window to its docked place through the DockModel that owns its
		/// hide panel; for docked or floating windows it does nothing.
		/// </summary>
		private void ContextDockableClick(object sender, EventArgs e)
		{
			if(parentWindow != null && parentWindow.IsAutoHidden)
			{
				Pelmero.Windows.Forms.Docking.DockModel dm;				
				Pelmero.Windows.Forms.Docking.AutoHidePanel ap = parentWindow.CurrentHidePlace;				

				if(ap != null)
				{					
					dm = ap.Parent as Pelmero.Windows.Forms.Docking.DockModel;
					
					if(dm != null)
					{
						dm.RestoreAutoHide(parentWindow);
					}	
				}
			}
		}

		/// <summary>
		/// An auto-hidden window is first restored to its docked place and then floated by that
		/// model's manager. A docked window is restored from maximized if needed and floated by its
		/// own manager. An already floating window is left alone.
		/// </summary>
		private void ContextFloatingClick(object sender, EventArgs e)
		{
			if(parentWindow != null)
			{
				if(parentWindow.IsAutoHidden)
				{
					Pelmero.Windows.Forms.Docking.DockModel dm;					
					Pelmero.Windows.Forms.Docking.AutoHidePanel ap = parentWindow.CurrentHidePlace;					

					if(ap != null)
					{						
						dm = ap.Parent as Pelmero.Windows.Forms.Docking.DockModel;
						
						if(dm != null)
						{
							dm.RestoreAutoHide(parentWindow);
							dm.Manager.CreateFloatingForm(parentWindow);										
						}	
					}
				}
				else if(!parentWindow.IsFloating)
				{
					DockManager managerEx = parentWindow.Manager;
					if(managerEx != null)
					{
						if(parentWindow.WindowStatus == WindowStatus.Maximized)
							parentWindow.Restore();					
						managerEx.CreateFloatingForm(parentWindow);
					}

				}
			}
		}

		/// <summary>
		/// Auto hide goes through the model of the window's manager and applies only to windows not
		/// yet auto-hidden; a maximized window is restored first.
		/// </summary>
		private void ContextAutoHideClick(object sender, EventArgs e)
		{
			if(parentWindow != null && parentWindow.Manager != null)
			{
				Pelmero.Windows.Forms.Docking.DockModel dm  = parentWindow.Manager.Model;

				if(!parentWindow.IsAutoHidden)
				{
					if(parentWindow.WindowStatus == WindowStatus.Maximized)
						parentWindow.Restore();					
					dm.MakeAutoHide(parentWindow);
				}
			}
		}

		/// <summary>
		/// Runs as the menu opens. When the window sits in a DockContainer, the menu model becomes
		/// the container's root model, replacing the one set by the caller. Exactly one item is
		/// checked, by priority floating, then auto-hidden, then docked. AutoHide and Floating are
		/// enabled only when both the model and the window allow them.
		/// </summary>
		private void contextMenu_Popup(object sender, System.EventArgs e)
		{
			Pelmero.Windows.Forms.Docking.DockContainer dc = parentWindow.Parent as Pelmero.Windows.Forms.Docking.DockContainer;

			if(dc != null)
				contextMenu.Model = dc.RootModel;

			if(parentWindow != null)
			{
				if(parentWindow.IsFloating)
				{
					miDockable.Checked = false;
					miFloating.Checked = true;	
					miAutoHide.Checked = false;
				}
				else if(parentWindow.IsAutoHidden)
				{
					miDockable.Checked = false;
					miFloating.Checked = false;
					miAutoHide.Checked = true;
				}
				else
				{
					miDockable.Checked = true;
					miFloating.Checked = false;
					miAutoHide.Checked = false;
				}


				this.miAutoHide.Enabled = parentWindow.Model.ToolWindowsCanAutoHide && parentWindow.CanAutoHide;
				this.miFloating.Enabled = parentWindow.Model.ToolWindowsCanFloat && parentWindow.CanFloat;
			}

		}	
		#endregion

		#region Public Members

		/// <summary>
		/// Sets Height to DefaultHeight, which is 24 unless a subclass overrides it;
		/// CalculateLayout recomputes Height on its next pass.
		/// </summary>
		public void ResetHeight()
		{
			Height = DefaultHeight;
		}

        /// <summary>
        /// Default values are built fresh on each read, so the ShouldSerialize methods compare each
        /// field through Equals with a new default instance.
        /// </summary>
        internal BrushEx DefaultCaptionSelectedForeBrush
        {
            get
            {
                return new Pelmero.Drawing.BrushEx(SystemColors.ActiveCaptionText);
            }
        }

        internal BrushEx DefaultCaptionSelectedBackBrush
        {
            get
            {
                return new Pelmero.Drawing.BrushEx(SystemColors.ActiveCaption);
            }
        }

        internal BrushEx DefaultCaptionForeBrush
        {
            get
            {
                return new Pelmero.Drawing.BrushEx(SystemColors.ControlText);
            }
        }

        internal BrushEx DefaultCaptionBackBrush
        {
            get
            {
                return new Pelmero.Drawing.BrushEx(SystemColors.Control);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Color DefaultFlatBorderColor
        {
            get { return System.Drawing.SystemColors.ControlDark; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Border3DStyle DefaultBorder3DStyle
        {
            get { return System.Windows.Forms.Border3DStyle.Adjust; }
        }

        internal Border3DStyle DefaultCaptionBorder3DStyle
        {
            get { return System.Windows.Forms.Border3DStyle.Flat; }
        }

        internal Border3DSide DefaultCaptionBorder3DSide
        {
            get { return System.Windows.Forms.Border3DSide.All; }
        }

        /// <summary>
        /// Default padding built from the constructor arguments 2, 1, 2, 1.
        /// </summary>
        internal Pelmero.Windows.Forms.Docking.DockPaddingEdges DefaultCaptionPadding
        {
            get { return new Pelmero.Windows.Forms.Docking.DockPaddingEdges(2, 1, 2, 1); }
        }

		/// <summary>
		/// The brush resets assign the backing field directly, so they neither repaint nor register
		/// NotifyItem. The brush property setters call them for a null value and then register and
		/// invalidate.
		/// </summary>
		public void ResetCaptionSelectedForeBrush()
		{
			captionSelectedForeBrush = DefaultCaptionSelectedForeBrush;
		}

		public void ResetCaptionSelectedBackBrush()
		{
			captionSelectedBackBrush = DefaultCaptionSelectedBackBrush;
		}

		public void ResetCaptionForeBrush()
		{
			captionForeBrush = DefaultCaptionForeBrush;
		}

		public void ResetCaptionBackBrush()
		{
			captionBackBrush = DefaultCaptionBackBrush;
		}

		/// <summary>
		/// This and the remaining resets go through their properties, so they get those setters'
		/// validation, relayout or repaint.
		/// </summary>
		public void ResetFlatBorderColor()
		{
			FlatBorderColor = DefaultFlatBorderColor;
		}

		public void ResetBorder3DStyle()
		{
			Border3DStyle = DefaultBorder3DStyle;
		}

		public void ResetCaptionBorder3DStyle()
		{
			CaptionBorder3DStyle = DefaultCaptionBorder3DStyle;
		}

		public void ResetCaptionBorder3DSide()
		{
			CaptionBorder3DSide = DefaultCaptionBorder3DSide;
		}

		public void ResetCaptionPadding()
		{
			CaptionPadding = DefaultCaptionPadding;
		}

		/// <summary>
		/// Designer serialization checks: a value is written only when it differs from the freshly
		/// built default.
		/// </summary>
		internal bool ShouldSerializeCaptionSelectedForeBrush()
		{
			return !captionSelectedForeBrush.Equals(DefaultCaptionSelectedForeBrush);
		}

		internal bool ShouldSerializeCaptionSelectedBackBrush()
		{
			return !captionSelectedBackBrush.Equals(DefaultCaptionSelectedBackBrush);
		}

		internal bool ShouldSerializeCaptionForeBrush()
		{
			return !captionForeBrush.Equals(DefaultCaptionForeBrush);
		}

		internal bool ShouldSerializeCaptionBackBrush()
		{
			return !captionBackBrush.Equals(DefaultCaptionBackBrush);
		}

		protected internal bool ShouldSerializeFlatBorderColor()
		{
			return !(FlatBorderColor.Equals(DefaultFlatBorderColor));
		}
		protected internal bool ShouldSerializeBorder3DStyle()
		{
			return !(Border3DStyle == DefaultBorder3DStyle);
		}
		internal bool ShouldSerializeCaptionBorder3DStyle()
		{
			return !(captionBorder3DStyle == DefaultCaptionBorder3DStyle);
		}
		internal bool ShouldSerializeCaptionBorder3DSide()
		{
			return !(captionBorder3DSide == DefaultCaptionBorder3DSide);
		}

		internal bool ShouldSerializeCaptionPadding()
		{
			return !captionPadding.Equals(DefaultCaptionPadding);
		}

		/// <summary>
		/// Padding edits made in place mark the layout dirty and repaint; the new values take
		/// effect in the next CalculateLayout.
		/// </summary>
		private void CaptionPadding_PropertyChanged(object sender, Pelmero.ComponentModel.ExtendedListChangedEventArgs e)
		{
			layoutDirty = true;
			this.Invalidate();
		}

        /// <summary>
        /// Fires once per delay. The countdown is stopped first, then the tooltip shows only if the
        /// pointer is still inside the rectangle that armed it; otherwise everything is cleared.
        /// The tooltip is created here on first use, and the tick gives up when no form is
        /// available.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
		{
			StopToolTimer();
			if(tooltipRect.Contains(this.PointToClient(Control.MousePosition)))
			{
				if(toolTip == null)
				{
					this.InitToolTip();
					if(toolTip == null)
						return;
				}

				toolTip.SetToolTip(tooltipText);
			}
			else
			{
				ClearToolTip();				
			}
		}

		#endregion Public Members		

		#region Properties

		/// <summary>
		/// Height used by ResetHeight; subclasses may change it.
		/// </summary>
		protected virtual int DefaultHeight { get { return 24; } }

        /// <summary>
        /// Gripper area computed in CalculateLayout. Its Right edge bounds how far left the buttons
        /// may go, and OnPaint shifts the image and text past its width.
        /// </summary>
        private System.Drawing.Rectangle gripperRect = System.Drawing.Rectangle.Empty;

		/// <summary>
		/// Private view of accCapRect; reading it before the first layout gives Rectangle.Empty.
		/// </summary>
		private Rectangle ActualCaptionRectangle
		{
			get
			{
				return accCapRect;
			}
			set
			{
				accCapRect = value;
			}
		}

		internal Rectangle CloseButtonRect
		{
			get
			{
				return close;
			}
		}

		internal Rectangle MinButtonRect
		{
			get
			{
				return min;
			}
		}

		/// <summary>
		/// Write-only. It forces a new layout because the menur position depends on min's
		/// visibility.
		/// </summary>
		internal bool MinButtonVisible
		{
			set
			{
				minVisible = value;
				layoutDirty = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Turning max on or off forces a new layout, though CalculateLayout resets the flag from
		/// the auto-hide state on docked passes.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool MaxButtonVisible
		{
			get
			{
				return _maxVisible;
			}
			set
			{
				_maxVisible = value;
				layoutDirty = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Visibility changes force a new layout because OnPaint reserves text width for each
		/// visible button.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool PinButtonVisible
		{
			get
			{
				return pinVisible; 
			}
			set
			{
				pinVisible = value;
				layoutDirty = true;
				Invalidate(); 
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool CloseButtonVisible
		{
			get
			{
				return closeVisible; 
			}
			set
			{
				closeVisible = value;
				layoutDirty = true;
				Invalidate(); 
			}
		}

		/// <summary>
		/// Changing the enabled state only repaints, and the next pin paint overwrites the value
		/// from CanAutoHide.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool PinButtonEnabled
		{
			get
			{
				return pinEnabled; 
			}
			set
			{
				pinEnabled = value;
				Invalidate(); 
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool CloseButtonEnabled
		{
			get
			{
				return closeEnabled; 
			}
			set
			{
				closeEnabled = value;
				Invalidate(); 
			}
		}
		
		/// <summary>
		/// Themed controls measure and draw with the theme's caption font. The setter still stores
		/// the base font, which takes effect once no theme is set.
		/// </summary>
		public override System.Drawing.Font Font
		{
			get
			{
				if(IsThemed)
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionFont; 
				else
					return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// The caption brush properties return the theme brush when themed and the local brush
		/// otherwise. The setter writes the local field in every case, with null resetting it to
		/// the default, and registers the brush for change notification before repainting.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Pelmero.Drawing.BrushEx CaptionSelectedForeBrush
		{
			get
			{
				if(IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionSelectedForeBrush;
				}
				else
				{
					return captionSelectedForeBrush;
				}
			}
			set
			{
				if(value != null)
				{
					captionSelectedForeBrush = value;
				}
				else
				{
					ResetCaptionSelectedForeBrush();
				}

				captionSelectedForeBrush.NotifyItem = this;
				Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Pelmero.Drawing.BrushEx CaptionSelectedBackBrush
		{
			get
			{
				if(IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionSelectedBackBrush;
				}
				else
				{
					return captionSelectedBackBrush;
				}
			}
			set
			{
				if(value != null)
				{
					captionSelectedBackBrush = value;
				}
				else
				{
					ResetCaptionSelectedBackBrush();
				}

				captionSelectedBackBrush.NotifyItem = this;
				Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Pelmero.Drawing.BrushEx CaptionForeBrush
		{
			get
			{
				if(IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionForeBrush;
				}
				else
				{
					return captionForeBrush;
				}
			}
			set
			{
				if(value != null)
				{
					captionForeBrush = value;
				}
				else
				{
					ResetCaptionForeBrush();
				}

				captionForeBrush.NotifyItem = this;
				Invalidate();
			}
		}
		
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Pelmero.Drawing.BrushEx CaptionBackBrush
		{
			get
			{
				if(IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionBackBrush;
				}
				else
				{
					return captionBackBrush;
				}
			}
			set
			{
				if(value != null)
				{
					captionBackBrush = value;
				}
				else
				{
					ResetCaptionBackBrush();
				}

				captionBackBrush.NotifyItem = this;
				Invalidate();
			}
		}

		/// <summary>
		/// Rejects values outside the Border3DStyle enumeration with InvalidEnumArgumentException
		/// before storing.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Border3DStyle CaptionBorder3DStyle 
		{
			get
			{
				if(IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DStyle;
				}
				else
				{
					return captionBorder3DStyle;
				}
			}
			set
			{
				if(!System.Enum.IsDefined(typeof(Border3DStyle),value))
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(Border3DStyle)); 
				}
			
				captionBorder3DStyle = value;
				layoutDirty = true;
				Invalidate();
			}
		}

		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Border3DSide CaptionBorder3DSide
		{
			get
			{
				if(IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.CaptionBorder3DSide;
				}
				else
				{
					return captionBorder3DSide;
				}
			}
			set
			{					
				captionBorder3DSide = value;
				layoutDirty = true;
				Invalidate();
			}
		}

		/// <summary>
		/// The base-class border settings are also read from the theme when themed, and the setters
		/// write the base values.
		/// </summary>
		[NotifyParentProperty(true)] 
		[RefreshProperties(RefreshProperties.Repaint)]
		public override Border3DStyle Border3DStyle
		{
			get
			{
				if(IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.Border3DStyle;
				}
				else
				{
					return base.Border3DStyle;
				}
			}
			set	
			{
				base.Border3DStyle = value;
			}				

		}

		[NotifyParentProperty(true)]		
		[RefreshProperties(RefreshProperties.Repaint)]
		public override Color FlatBorderColor
		{
			get
			{
				if(IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.FlatBorderColor;
				}
				else
				{
					return base.FlatBorderColor;
				}
			}
			set
			{
				base.FlatBorderColor = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[TypeConverter(typeof(Pelmero.Windows.Forms.Design.Border3DSideConverter))]
		[Editor(typeof(Pelmero.Windows.Forms.Design.Border3DSideEditor), typeof(System.Drawing.Design.UITypeEditor))]		
		public override Border3DSide Border3DSide 
		{
			// A minimized window reports a border on all sides, whatever the theme or setting.
			get
			{	
				if(parentWindow != null && parentWindow.WindowStatus == WindowStatus.Minimized)
					return Border3DSide.All;
				
				if(IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme.Border3DSide;
				}
				else
				{
					return base.Border3DSide;
				}
			}
			set
			{	
				base.Border3DSide = value;
			}
		}

		[NotifyParentProperty(true)] 
        [Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Pelmero.Windows.Forms.Docking.DockPaddingEdges CaptionPadding
		{
			get
			{
				return captionPadding;
			}
			// Moves the change subscription from the old padding object to the new one, so only
			// the current object triggers new layouts.
			set
			{
				captionPadding.PropertyChanged -= new Pelmero.ComponentModel.ExtendedListChangedEventHandler(CaptionPadding_PropertyChanged);
				captionPadding = value;
				captionPadding.PropertyChanged += new Pelmero.ComponentModel.ExtendedListChangedEventHandler(CaptionPadding_PropertyChanged);
				
				layoutDirty = true;
				InvalidateWindow();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool IsThemed
		{
			// True exactly when Theme is non-null, that is, when the parent window is themed.
			get
			{				
				if(this.Theme != null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DockToolWindowHeaderTheme Theme
		{
			get
			{
				if(parentWindow != null && parentWindow.IsThemed)
				{
					return parentWindow.Theme.ToolWindowTheme.HeaderTheme;
				}
				else
				{					
					return null;
				}
			}			
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool PinVertical
		{
			get
			{
				return pinVertical;
			}
			// Raises PinToggled and repaints only when the value actually changes.
			set
			{
				if(pinVertical != value)
				{
					pinVertical = value;
					
					if(pinToggled != null)
						pinToggled(this,EventArgs.Empty);

					Invalidate(pin);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Rectangle CaptionRectangle 
		{
			// The client area minus the base DockPadding; OnMouseDown uses it as the area for
			// activation and middle clicks. It is separate from accCapRect, which uses
			// captionPadding.
			get
			{
				Rectangle clRc = this.ClientRectangle;
				System.Drawing.Rectangle captionBox = clRc;
				captionBox.X += DockPadding.Left;
				captionBox.Y += DockPadding.Top;
				captionBox.Width -= DockPadding.Left + DockPadding.Right;
				captionBox.Height -= DockPadding.Top + DockPadding.Bottom;
				return captionBox;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string WindowName
		{
			get
			{
				return caption;
			}
			// Renaming marks the layout dirty because the caption text feeds into the height
			// measurement.
			set
			{
				caption = value;
				layoutDirty = true;
				Invalidate();
			}
		}

		public DockPanelToolWindow ParentWindow
		{
			get
			{
				return parentWindow;
			}
		}

		#endregion Properties


        #region Events

        /// <summary>
        /// Custom accessors forward to the private delegate fields so the class can test and raise
        /// them directly.
        /// </summary>
        public event EventHandler PinToggled
		{
			add
			{
				pinToggled+=value;
			}
			remove
			{
				pinToggled-=value;
			}
		}

        public event EventHandler CloseRequest
		{
			add
			{
				closeRequest+=value;
			}
			remove
			{
				closeRequest-=value;
			}
		}

        public event EventHandler MinimizeRequest
		{
			add
			{
				minimizeRequest+=value;
			}
			remove
			{
				minimizeRequest-=value;
			}
		}

        public event EventHandler MaximizeRequest
		{
			add
			{
				maximizeRequest+=value;
			}
			remove
			{
				maximizeRequest-=value;
			}
		}

		#endregion Events

        /// <summary>
		/// Change the scope to shadow ase hide base member.
		/// </summary>
		[DefaultValue(typeof(DockStyle), "Bottom"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DockStyle Dock { get { return base.Dock; } set { base.Dock = value; } }

        /// <summary>
        /// Change the scope to shadow ase hide base member.
        /// </summary>
		[DefaultValue(typeof(DockStyle), "Bottom"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ScrollableControl.DockPaddingEdges DockPadding { get { return base.DockPadding; } }

		/// <summary>
		/// Change the scope to shadow ase hide base member.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override AnchorStyles Anchor { get { return base.Anchor; } set { base.Anchor = value; } }

		/// <summary>
		/// Change the scope to shadow ase hide base member.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Enabled { get { return base.Enabled; } set { base.Enabled = value; } }

		/// <summary>
		/// Change the scope to shadow ase hide base member.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool TabStop { get { return base.TabStop; } set { base.TabStop = value; } }

        /// <summary>
        /// Change the scope to shadow ase hide base member.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Visible { get { return base.Visible; } set { base.Visible = value; } }

        /// <summary>
		/// Change the scope to shadow ase hide base member.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Drawing.Size Size { get { return base.Size; } set { base.Size = value; } }

        /// <summary>
        /// Change the scope to shadow ase hide base member.
        /// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Drawing.Point Location { get { return base.Location; } set { base.Location = value; } }

        /// <summary>
        /// Change the scope to shadow ase hide base member.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int TabIndex { get { return base.TabIndex; } set { base.TabIndex = value; } }

        /// <summary>
        /// Change the scope to shadow ase hide base member.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string Name { get { return base.Name; } set { base.Name = value; } }

        /// <summary>
        /// Change the scope to shadow ase hide base member.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }

        /// <summary>
        /// Change the scope to shadow ase hide base member.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; } }

		#region IBrushNotify Members

		/// <summary>
		/// Any registered brush change repaints the entire control; the changed brush itself is not
		/// inspected.
		/// </summary>
		public void OnBrushChanged(BrushEx brush)
		{
			this.Invalidate();
		}

		#endregion
	}
}
