/*
 * Runs the translucent drag-and-drop feedback while a docked tool window or floating form is
 * dragged, and turns the final pointer position into a docking request on the dock manager.
 * BeginDrag resolves the dock model, finds the panel under the cursor, positions five indicator
 * windows and a translucent hint, and computes which drop targets are allowed. OnDragging then
 * re-targets on every move and forwards the mouse to the indicators, whose capture events resize
 * the hint to the chosen drop rectangle. OnEndDrag reads the last capture to set the manager's
 * expected node, alignment or floating state before releasing or cleaning up.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking
{
	internal sealed class DockingDragDropHandler : DragDropHandler
	{
		/// <summary>
		/// Mirrors isDragging, which is true from a successful BeginDrag until OnEndDrag starts.
		/// </summary>
		internal bool IsDraggingInternal
		{ 
			get
			{
				return isDragging;
			}
		}

		private bool isDragging = false;

		/// <summary>
		/// Set in BeginDrag only when no model came from a tool window; a non-null value switches
		/// OnDragging to moving the form itself instead of the hint.
		/// </summary>
		private FloatingForm ffrm = null;
		/// <summary>
		/// The last real control found under the cursor; the indicator windows and the model are
		/// filtered out in OnDragging, so it keeps the last docking target.
		/// </summary>
		private Control lastControl = null;
		/// <summary>
		/// Screen rectangles cached by SetPositions_ and copied into the hint's bounds when the
		/// matching indicator captures the mouse.
		/// </summary>
		private Rectangle absTopRect;
		private Rectangle absBottomRect;
		private Rectangle absRightRect;
		private Rectangle absLeftRect;
		private Rectangle centerTopRect;
		private Rectangle centerBottomRect;
		private Rectangle centerRightRect;
		private Rectangle centerLeftRect;
		private Rectangle centerTabRect;
		private DockModel model = null;
		private DockPanelToolWindow toolwindow = null;
		private bool useTranslucent = false;
		/// <summary>
		/// While true, OnDragging stops moving the hint with the mouse and stops re-targeting, so
		/// the hint stays on the captured drop rectangle.
		/// </summary>
		private bool hintCaptured = false;
		private IDragDrop dragDrop = null;
		/// <summary>
		/// Arguments of the most recent capture, or null after every indicator has lost it;
		/// OnEndDrag chooses the drop from this value.
		/// </summary>
		private DropInfoWindow.DropInfoEventArgs lastArgs = null;

		/// <summary>
		/// Unhooks the capture handlers from the five indicator windows, then hides the hint,
		/// destroys its handle and closes each indicator.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				center.HintGotCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
				center.HintLostCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);

				left.HintGotCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
				left.HintLostCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);

				right.HintGotCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
				right.HintLostCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);

				top.HintGotCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
				top.HintLostCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);

				bottom.HintGotCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
				bottom.HintLostCapture -= new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);

				if(hint != null)
				{
					hint.Hide();
					hint.DestroyHandle();
				}

				if(center != null)
					center.Close();

				if(top != null)
					top.Close();

				if(right != null)
					right.Close();

				if(left != null)
					left.Close();

				if(bottom != null)
					bottom.Close();

			}

			base.Dispose (disposing);
		}

		/// <summary>
		/// Starts as All; UpdateDockingPermissions clears one bit per restriction it finds.
		/// </summary>
		private AdvancedDockingPermissions permissions = AdvancedDockingPermissions.All;
		private TranslucentHint hint = new TranslucentHint();
		private DropInfoWindow 
			center = new DropInfoWindow(DropInfoMode.Center),
			top = new DropInfoWindow(DropInfoMode.Top),
			bottom = new DropInfoWindow(DropInfoMode.Bottom),
			left = new DropInfoWindow(DropInfoMode.Left),
			right = new DropInfoWindow(DropInfoMode.Right);
		/// <summary>
		/// Set by UpdateWindows when floating is denied; while it is set, a cursor over no
		/// indicator shows Cursors.No.
		/// </summary>
		bool cannotFloat = false;
		/// <summary>
		/// Set by a frame in which the captured tool window's footer holds the mouse, and cleared
		/// after the next normal frame has re-shown the windows.
		/// </summary>
		bool wasSkipped = false;

		/// <summary>
		/// Subscribes the same pair of handlers to all five indicators, so every capture change
		/// goes through OnHintGotCapture and OnHintLostCapture.
		/// </summary>
		public DockingDragDropHandler(IDragDrop dragDrop) : base(dragDrop)
		{
			this.dragDrop = dragDrop;

			center.HintGotCapture += new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
			center.HintLostCapture += new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);

			left.HintGotCapture += new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
			left.HintLostCapture += new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);

			right.HintGotCapture += new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
			right.HintLostCapture += new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);

			top.HintGotCapture += new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
			top.HintLostCapture += new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);

			bottom.HintGotCapture += new DropInfoWindow.DropInfoEventHandler(OnHintGotCapture);
			bottom.HintLostCapture += new DropInfoWindow.DropInfoEventHandler(OnHintLostCapture);
		}

		/// <summary>
		/// Rebuilds the permission mask from All by clearing bits. Example: with target null and
		/// nothing else restricted, the mask ends as All minus AbsoluteTabInsert and all four Tab
		/// bits. A null captured window returns early with All and leaves the indicators untouched.
		/// </summary>
		public void UpdateDockingPermissions(DockModel model, DockPanel target, DockPanelToolWindow captured)
		{
			permissions = AdvancedDockingPermissions.All;
			
			if(captured == null)
				return;

			// When a tool tab is being dragged, floating also needs the model and the window to
			// allow page floating.
			if(model.Manager.floatingToolTab)
			{
				if(!model.ToolWindowTabsCanFloat || !captured.CanPagesFloat)
					permissions &= ~AdvancedDockingPermissions.Floating;
			}

			if(!model.ToolWindowsCanFloat || !captured.CanFloat)
				permissions &= ~AdvancedDockingPermissions.Floating;

			// A window-side override lifts the model's edge restriction for that edge only.
			if(model.IsRestrictedTop && (!captured.HasTopOverride))
				permissions &= ~AdvancedDockingPermissions.AbsoluteTop;
			
			if(model.IsRestrictedLeft && (!captured.HasLeftOverride))
				permissions &= ~AdvancedDockingPermissions.AbsoluteLeft;
			
			if(model.IsRestrictedRight && (!captured.HasRightOverride))
				permissions &= ~AdvancedDockingPermissions.AbsoluteRight;

			if(model.IsRestrictedBottom && (!captured.HasBottomOverride))
				permissions &= ~AdvancedDockingPermissions.AbsoluteBottom;

			// Side drops beside a panel need a target; without one, none of the tab-side or
			// tab-insert drops can be offered.
			if(target != null)
			{
				if(target.IsRestrictedTop && (!captured.HasTopOverride))
					permissions &= ~AdvancedDockingPermissions.TabTop;

				if(target.IsRestrictedLeft && (!captured.HasLeftOverride))
					permissions &= ~AdvancedDockingPermissions.TabLeft;

				if(target.IsRestrictedRight && (!captured.HasRightOverride))
					permissions &= ~AdvancedDockingPermissions.TabRight;

				if(target.IsRestrictedBottom && (!captured.HasBottomOverride))
					permissions &= ~AdvancedDockingPermissions.TabBottom;
			}
			else
			{
				permissions &= ~AdvancedDockingPermissions.AbsoluteTabInsert;

				permissions &= ~AdvancedDockingPermissions.TabTop;
				permissions &= ~AdvancedDockingPermissions.TabRight;
				permissions &= ~AdvancedDockingPermissions.TabLeft;
				permissions &= ~AdvancedDockingPermissions.TabBottom;
			}

			
			// Tab insertion is kept only for a tool-window target that accepts external pages; a
			// floating target also loses the four side drops.
			DockPanelToolWindow dpt = target as DockPanelToolWindow;
			if(dpt != null)
			{
				if(!dpt.CanAcceptExternalPages)
					permissions &= ~AdvancedDockingPermissions.AbsoluteTabInsert;

				if(dpt.IsFloating)
				{
					permissions &= ~AdvancedDockingPermissions.TabLeft;
					permissions &= ~AdvancedDockingPermissions.TabRight;
					permissions &= ~AdvancedDockingPermissions.TabTop;
					permissions &= ~AdvancedDockingPermissions.TabBottom;
				}
			}
			else
				permissions &= ~AdvancedDockingPermissions.AbsoluteTabInsert;

			if(captured != null)
			{
				if(!captured.CanBecomePage)
					permissions &= ~AdvancedDockingPermissions.AbsoluteTabInsert;
			}

			UpdateWindows();

			// Dragging over its own window offers no center target, so the center indicator is
			// hidden and stops taking mouse input.
			if(captured == target)
			{
				center.DisableMouse = true;
				center.Hide();
			}
			else
			{
				center.DisableMouse = false;
				if(toolwindow != null)
				{
					if(toolwindow != lastControl)
					{
						center.ShowWindow();
					}
				}
			}
			center.Permissions = permissions;
		}

		/// <summary>
		/// Shows or hides the four edge indicators from the permission bits. It does nothing unless
		/// isDragging is set, and BeginDrag sets that flag only after its own SetPositions call.
		/// </summary>
		private void UpdateWindows()
		{
			if(isDragging)
			{
				if((permissions & AdvancedDockingPermissions.Floating) != AdvancedDockingPermissions.Floating)
				{
					cannotFloat = true;
				}

				if((permissions & AdvancedDockingPermissions.AbsoluteTop) != AdvancedDockingPermissions.AbsoluteTop)
				{
					top.Visible = false;
					top.DisableMouse = true;
				}
				else
				{
					top.DisableMouse = false;
					top.ShowWindow();
				}

				if((permissions & AdvancedDockingPermissions.AbsoluteLeft) != AdvancedDockingPermissions.AbsoluteLeft)
				{
					left.Visible = false;
					left.DisableMouse = true;
				}
				else
				{
					left.DisableMouse = false;
					left.ShowWindow();
				}

				if((permissions & AdvancedDockingPermissions.AbsoluteRight) != AdvancedDockingPermissions.AbsoluteRight)
				{
					right.Visible = false;
					right.DisableMouse = true;
				}
				else
				{
					right.DisableMouse = false;
					right.ShowWindow();
				}

				if((permissions & AdvancedDockingPermissions.AbsoluteBottom) != AdvancedDockingPermissions.AbsoluteBottom)
				{
					bottom.Visible = false;
					bottom.DisableMouse = true;
				}
				else
				{
					bottom.DisableMouse = false;
					bottom.ShowWindow();
				}
			}
		}

		/// <summary>
		/// The rectangles must be placed before the permissions are updated, because the permission
		/// update can show the indicator windows.
		/// </summary>
		public void SetPositions(Rectangle fullRect, Rectangle centerRect, DockModel model, DockPanel target, DockPanelToolWindow captured)
		{
			SetPositions_(fullRect, centerRect);
			UpdateDockingPermissions(model, target, captured);
		}

		/// <summary>
		/// Positions the indicators on the edges of fullRect and the center indicator in the middle
		/// of centerRect, and caches half-rectangles for the hint. Example: fullRect (0,0,800,600)
		/// and right.Width 40 put left at (0,300), right at (760,300) and top at (400,0), with
		/// absTopRect (0,0,800,300). Integer division drops odd pixels, so a height of 601 gives
		/// two halves of 300.
		/// </summary>
		private void SetPositions_(Rectangle fullRect, Rectangle centerRect)
		{
			left.DesktopLocation = 
				new Point(
					fullRect.X,
					fullRect.Y + fullRect.Height/2);

			right.DesktopLocation = 
				new Point(
					fullRect.X + fullRect.Width - right.Width,
					fullRect.Y + fullRect.Height/2);

			top.DesktopLocation = 
				new Point(
					fullRect.X + fullRect.Width/2,
					fullRect.Y);

			bottom.DesktopLocation = 
				new Point(
				fullRect.X + fullRect.Width/2, 					
				fullRect.Y + fullRect.Height - bottom.Height);

			// Centres the indicator on centerRect: with centerRect (100,100,200,100) and an 80x80
			// indicator, it is placed at (160,110).
			center.DesktopLocation =
				new Point(
				centerRect.X + centerRect.Width / 2 - center.Width / 2,
				centerRect.Y + centerRect.Height / 2 - center.Height / 2);

			absTopRect = new Rectangle
				(
					fullRect.X,
					fullRect.Y,
					fullRect.Width,
					fullRect.Height/2
				);
			absBottomRect = new Rectangle
				(
					fullRect.X,
					fullRect.Y + fullRect.Height / 2,
					fullRect.Width,
					fullRect.Height / 2
				);
			absLeftRect = new Rectangle
				(
					fullRect.X,
					fullRect.Y,
					fullRect.Width / 2,
					fullRect.Height
				);
			absRightRect = new Rectangle
				(
					fullRect.X + fullRect.Width/2,
					fullRect.Y,
					fullRect.Width / 2,
					fullRect.Height
				);

			centerTopRect = new Rectangle
				(
					centerRect.X,
					centerRect.Y,
					centerRect.Width,
					centerRect.Height / 2
				);
			centerBottomRect = new Rectangle
				(
					centerRect.X,
					centerRect.Y + centerRect.Height / 2,
					centerRect.Width,
					centerRect.Height / 2
				);
			centerLeftRect = new Rectangle
				(
					centerRect.X,
					centerRect.Y,
					centerRect.Width / 2,
					centerRect.Height
				);
			centerRightRect = new Rectangle
				(
					centerRect.X + centerRect.Width / 2,
					centerRect.Y,
					centerRect.Width / 2,
					centerRect.Height
				);

			centerTabRect = centerRect;
		}

		/// <summary>
		/// The window whose docking rules are checked: the manager's captured tool window, falling
		/// back to the dragged tool window.
		/// </summary>
		private DockPanelToolWindow capturedWindow = null;
		/// <summary>
		/// Resolves the model from the dragged tool window (its floating model when floating) or
		/// else from a floating form, and gives it to every indicator. Only when the base drag
		/// starts and the model uses the translucent hint style outside design time does it find
		/// the target, start the indicators and show a 200x200 hint at the mouse.
		/// </summary>
		public override bool BeginDrag(Control c)
		{

			toolwindow = dragDrop as DockPanelToolWindow;
			if(toolwindow != null)
			{
				if(toolwindow.IsFloating)
					model = toolwindow.FloatingModel;
				else
					model = toolwindow.Model;
			}

			if(model == null)
			{
				ffrm = dragDrop as FloatingForm;
				if(ffrm != null)
				{
					model = ffrm.Model;
				}
			}

			useTranslucent = false;
			hintCaptured = false;
			bottom.model = model;
			left.model = model;
			right.model = model;
			top.model = model;
			center.model = model;
			if(base.BeginDrag(c))
			{
				Control newC = null;
				if(model != null)
				{
					if(model.HintStyle == DragHintStyle.TranslucentHint && !Pelmero.Windows.Forms.ControlManager.IsDesignTime(model))
					{
						useTranslucent = true;
						newC = FindCenter();

						lastControl = newC;
	
						// The center indicator is told whether the target differs from the dragged
						// window itself.
						center.StartDrag(lastControl != toolwindow);
						left.StartDrag();
						bottom.StartDrag();
						top.StartDrag();
						right.StartDrag();
						capturedWindow = model.Manager.CapturedWindow as DockPanelToolWindow;
						if (capturedWindow == null)
						{
							capturedWindow = toolwindow;
						}

						SetPositions(
							model.RectangleToScreen(model.ClientRectangle),
							newC.RectangleToScreen(newC.ClientRectangle),
							model,
							newC as DockPanel,
							capturedWindow);
						Point mp = System.Windows.Forms.Control.MousePosition;
						hint.ShowHint(mp.X, mp.Y);

						hint.DesktopBounds = new Rectangle(mp, new Size(200, 200));
					}	

					// Keyboard monitoring starts for any model, whatever the hint style, and
					// OnEndDrag stops it.
					model.StartMonitorKeyboard(this);
				}
				isDragging = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Recomputes permissions against the current target and captured window without moving any
		/// indicator.
		/// </summary>
		internal void ForceUpdatePermissions(DockModel model)
		{
			this.UpdateDockingPermissions(model, lastControl as DockPanel, this.capturedWindow);
		}
		
		/// <summary>
		/// Runs on each drag step of the translucent mode. A frame in which the dragged window's
		/// footer holds the mouse hides everything. The next normal frame shows the hint and edge
		/// indicators again, moves the hint or floating form unless a capture holds it, re-targets
		/// when a new panel is under the cursor, and passes the mouse to every indicator.
		/// </summary>
		protected override void OnDragging ()
		{
			base.OnDragging ();
			if(useTranslucent && model != null)
			{
				
				Point mousePos = System.Windows.Forms.Control.MousePosition;
				bool skipmouse = false;
				if(toolwindow != null)
				{
					if(toolwindow.footerCaptured)
					{
						skipmouse = true;
						wasSkipped = true;
					}
				}
				if(!skipmouse)
				{
					if(cannotFloat && this.NoneCaptured())
						Cursor.Current = Cursors.No;

					if(wasSkipped)
					{
						hint.ShowHint();
						top.ShowWindow();
						left.ShowWindow();
						right.ShowWindow();
						bottom.ShowWindow();
					}

					if(!hintCaptured)
					{
						if(ffrm != null)
						{
							hint.MoveAway();
							Point p = System.Windows.Forms.Control.MousePosition;
							// Keeps the form beside the cursor: mouse (500,400) with DeltaX 30
							// puts the form at (475,405).
							p = new Point(p.X - ffrm.DeltaX + 5, p.Y + 5);
							ffrm.DesktopLocation = p;
						}
						else
						{
							Rectangle rect = new Rectangle(mousePos.X, mousePos.Y, 200, 200);
							hint.DesktopBounds = rect;
						}

						Control newC = FindCenter();
						// The indicator windows and the model itself are skipped as targets, so
						// hovering an indicator keeps the panel found before it.
						if(newC != lastControl &&
							newC != center && 
							newC != left &&
							newC != top &&
							newC != right &&
							newC != bottom &&
							newC != model)
						{
							lastControl = newC;
							
							if(wasSkipped && lastControl != toolwindow)
							{
								center.ShowWindow();
							}
							SetPositions(
								model.RectangleToScreen(model.ClientRectangle), 
								newC.RectangleToScreen(newC.ClientRectangle),
								model, 
								newC as DockPanel,
								this.capturedWindow);	
					
							if(cannotFloat)
								Cursor.Current = Cursors.No;
						}
					}

					// The same screen point goes to each indicator, converted to its own client
					// coordinates, and these calls are what raise the capture events handled
					// below.
					MouseEventArgs e = new MouseEventArgs(Control.MouseButtons, 0, mousePos.X, mousePos.Y, 0);

					left.InvokeMouseMove(e, left.PointToClient(mousePos));

					center.InvokeMouseMove(e, center.PointToClient(mousePos));

					right.InvokeMouseMove(e, right.PointToClient(mousePos));

					top.InvokeMouseMove(e, top.PointToClient(mousePos));

					bottom.InvokeMouseMove(e, bottom.PointToClient(mousePos));

					
					if(wasSkipped)
					{
						wasSkipped = false;
					}
				}
				else
				{
					hint.MoveAway();
					hint.HideHint();
					center.Hide();
					top.Hide();
					left.Hide();
					right.Hide();
					bottom.Hide();
				}
			}		
		}

		/// <summary>
		/// Moves the hint onto the cached rectangle for the captured indicator part. Center parts
		/// count only when center.DropAllowed is true; otherwise hintCaptured is cleared so the
		/// hint keeps following the mouse.
		/// </summary>
		private void OnHintGotCapture(Object sender, DropInfoWindow.DropInfoEventArgs e)
		{
			hintCaptured = true;
			lastArgs = e;
			bool oneRestore = false;
			// A floating-form drag moves the hint away, so it has to be brought back before it is
			// shown over a drop rectangle.
			if(ffrm != null)
			{
				if(hint.IsAway)
				{
					oneRestore = true;
				}
			}

			switch(e.Capture)
			{
				case DropInfoCapture.AbsoluteTop:
					if(oneRestore)
						hint.MoveBack();
					hint.DesktopBounds = absTopRect;
					break;
				case DropInfoCapture.AbsoluteLeft:
					if(oneRestore)
						hint.MoveBack();
					hint.DesktopBounds = absLeftRect;
					break;
				case DropInfoCapture.AbsoluteRight:
					if(oneRestore)
						hint.MoveBack();
					hint.DesktopBounds = absRightRect;
					break;
				case DropInfoCapture.AbsoluteBottom:
					if(oneRestore)
						hint.MoveBack();
					hint.DesktopBounds = absBottomRect;
					break;

				case DropInfoCapture.CenterBottom:
					if(center.DropAllowed)
					{
						if(oneRestore)
							hint.MoveBack();
						hint.DesktopBounds = centerBottomRect;
					}
					else
						hintCaptured = false;
					break;
				case DropInfoCapture.CenterLeft:
					if(center.DropAllowed)
					{
						if(oneRestore)
							hint.MoveBack();
						hint.DesktopBounds = centerLeftRect;
					}
					else
						hintCaptured = false;
					break;
				case DropInfoCapture.CenterRight:
					if(center.DropAllowed)
					{
						if(oneRestore)
							hint.MoveBack();
						hint.DesktopBounds = centerRightRect;
					}
					else
						hintCaptured = false;
					break;
				case DropInfoCapture.CenterTop:
					if(center.DropAllowed)
					{
						if(oneRestore)
							hint.MoveBack();
						hint.DesktopBounds = centerTopRect;
					}
					else
						hintCaptured = false;
					break;
				case DropInfoCapture.CenterTab:
					if(center.DropAllowed)
					{
						if(oneRestore)
							hint.MoveBack();
						hint.DesktopBounds = centerTabRect;
					}
					else
						hintCaptured = false;
					break;
				default:
					this.hintCaptured = false;
					break;
			}
		}

		/// <summary>
		/// True when no indicator reports itself beneath the cursor, meaning the pointer is over
		/// plain space.
		/// </summary>
		private bool NoneCaptured()
		{
			return !center.IsBeneathCursor && 
				!left.IsBeneathCursor && 
				!right.IsBeneathCursor && 
				!top.IsBeneathCursor && 
				!bottom.IsBeneathCursor;
		}

		/// <summary>
		/// Moving straight from one indicator to another leaves some indicator beneath the cursor,
		/// so the capture is kept; only when none remains does the hint return to a 200x200 box at
		/// the mouse.
		/// </summary>
		private void OnHintLostCapture(Object sender, DropInfoWindow.DropInfoEventArgs e)
		{
			if(NoneCaptured())
			{
				hintCaptured = false;
				lastArgs = null;
				hint.DesktopBounds =
					new Rectangle(Control.MousePosition, new Size(200, 200));
			}
		}

		/// <summary>
		/// Clears the dragging flag before the base call, then, in translucent mode, tears down the
		/// hint and indicators and converts lastArgs into the manager's expected node, alignment,
		/// tool window or floating flag. The manager call is then picked from its tracking state,
		/// any tool-tab drag, the abort flag and the floating permission.
		/// </summary>
		protected override void OnEndDrag (bool abort)
		{
			isDragging = false;
			base.OnEndDrag (abort);

			if(model != null)
			{
				model.StopMonitorKeyboard();
				if(model.HintStyle == DragHintStyle.TranslucentHint)
				{
					
					// Read before the indicators are stopped and hidden, and used below to choose
					// between docking at the center target and floating.
					bool centerBeneath = center.DropAllowed;

					hint.Hide();
					hint.DestroyHandle();
					center.StopDrag();
					top.StopDrag();
					left.StopDrag();
					right.StopDrag();
					bottom.StopDrag();

					center.Hide();
					top.Hide();
					left.Hide();
					right.Hide();
					bottom.Hide();



					if(ffrm != null)
					{
						ffrm.RestoreFromFloating();
					}

					DockManager manager = model.Manager;
					
					// The expectations are reset first, so anything a capture case does not set
					// keeps its neutral value.
					manager.ExpectedFloating = false;
					manager.ExpectToolWindow = null;
					manager.ExpectedNode = null;

					DockModelTreeNode searchedNode = null;
					DockPanel dp = lastControl  as DockPanel;
					if(dp != null)
					{
						// Center drops dock relative to the model node that holds the last target
						// panel; it stays null when that target is not a DockPanel.
						searchedNode = model.SearchContent(dp);
					}

					if(lastArgs != null)
					{
						switch(lastArgs.Capture)
						{
							case DropInfoCapture.AbsoluteTop:
								manager.ExpectedNode = model.RootNode;
								manager.ExpectedAlignment = Alignment.Top;
								break;
							case DropInfoCapture.AbsoluteLeft:
								manager.ExpectedNode = model.RootNode;
								manager.ExpectedAlignment = Alignment.Left;
								break;
							case DropInfoCapture.AbsoluteRight:
								manager.ExpectedNode = model.RootNode;
								manager.ExpectedAlignment = Alignment.Right;
								break;
							case DropInfoCapture.AbsoluteBottom:
								manager.ExpectedNode = model.RootNode;
								manager.ExpectedAlignment = Alignment.Bottom;
								break;

							case DropInfoCapture.CenterBottom:
								if(centerBeneath)
								{
									manager.ExpectedNode = searchedNode;
									manager.ExpectedAlignment = Alignment.Bottom;
								}
								else
								{
									manager.ExpectedFloating = true;
								}
								break;
							case DropInfoCapture.CenterLeft:
								if(centerBeneath)
								{
									manager.ExpectedNode = searchedNode;
									manager.ExpectedAlignment = Alignment.Left;
								}
								else
								{
									manager.ExpectedFloating = true;
								}
								break;
							case DropInfoCapture.CenterRight:
								if(centerBeneath)
								{
									manager.ExpectedNode = searchedNode;
									manager.ExpectedAlignment = Alignment.Right;
								}
								else
								{
									manager.ExpectedFloating = true;
								}
								break;
							case DropInfoCapture.CenterTop:
								if(centerBeneath)
								{
									manager.ExpectedNode = searchedNode;
									manager.ExpectedAlignment = Alignment.Top;
								}
								else
								{
									manager.ExpectedFloating = true;
								}
								break;
							case DropInfoCapture.CenterTab:
								if(centerBeneath)
								{
									manager.ExpectToolWindow = lastControl as DockPanelToolWindow;
								}
								else
								{
									manager.ExpectedFloating = true;
								}
								break;
							default:
								if(!wasSkipped)
								{
									manager.ExpectedFloating = true;
								}
								else
									manager.ExpectedFloating = false;
								break;
						}
					}
					else
					{
						// With no capture, the drag floats, unless the last frame was a
						// footer-held one, which leaves the window in place.
						if(!wasSkipped)
						{
							manager.ExpectedFloating = true;
						}
						else
							manager.ExpectedFloating = false;
					}

					if(manager.IsFloatingTracking)
					{
						if(abort)
						{
							model.Manager.DoDesignTimePreCleanUp();
							model.Manager.DoDesignTimePostCleanUp();
						}
						else
							model.Manager.ReleaseFloatingWindowCaptured();
					}
					else
					{

						if(manager.floatingToolTab)
						{
							if(abort)
							{
								manager.DoDesignTimePreCleanUp();
								manager.DoDesignTimePostCleanUp();
							}
							else if(!wasSkipped)
							{
								manager.NotifyToolSelectorMouseDownEnd();
							}
						}
						else
						{
							if(abort)
							{
								manager.DoDesignTimePreCleanUp();
								manager.DoDesignTimePostCleanUp();
							}
							else
							{
								// A float request that the permissions forbid is turned into a
								// cleanup with ExpectedFloating cleared, not a release.
								if(manager.ExpectedFloating)
								{
									if((permissions & AdvancedDockingPermissions.Floating) != AdvancedDockingPermissions.Floating)
									{
										manager.ExpectedFloating = false;
										manager.DoDesignTimePreCleanUp();
										manager.DoDesignTimePostCleanUp();
									}
									else
										manager.ReleaseCapturedWindow();
								}
								else
									manager.ReleaseCapturedWindow();
							}
						}
					}
				}
			}
			// Reset on every end, so the next drag starts without a pending re-show.
			wasSkipped = false;
		}

		/// <summary>
		/// Returns c itself when it is a DockPanel, or else the nearest ancestor DockPanel that
		/// belongs to this handler's model, or null when the parent chain runs out.
		/// </summary>
		private DockPanel GetDockPanelParent(Control c)
		{
			if(c is DockPanel)
				return c as DockPanel;

			while(c != null)
			{
				c = c.Parent;

				DockPanel dp = c as DockPanel;
				if(dp != null)
				{
					if(dp.Model == model)
						return dp;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds the native window under the cursor and maps it to a drop target. An MDI client, or
		/// an MDI document of the model's form, maps to the model's document panel; otherwise the
		/// nearest panel of this model is used, and the model itself when there is none.
		/// </summary>
		private Control FindCenter()
		{
			Point curPos = System.Windows.Forms.Control.MousePosition;
			IntPtr p = new IntPtr(
				Pelmero.Runtime.InteropServices.NativeMethods.WindowFromPoint(curPos.X, curPos.Y)
				);

			Control c = Control.FromHandle(p);

			if(c == null)
			{
				// The native window may belong to a control without its own managed wrapper, so
				// its parent chain is searched instead.
				c = Pelmero.Windows.Forms.Utils.GetParentControl(p);
			}

			if(c == null)
				return model;

			if(c is MdiClient)
				return model.GetDocumentPanel();
			else if(model != null && c is DockDocumentMdi && ((DockDocumentMdi)c).MdiParent == model.FindForm())
				return model.GetDocumentPanel();

			DockPanel dp = GetDockPanelParent(c);
			if(dp == null)
				return model;

			return dp;
		}

	}
}
