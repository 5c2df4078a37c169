/*
 * Shows a semi-transparent docking hint during a drag: either a single directional arrow or a
 * centre cross with five drop zones, loaded as a theme-coloured bitmap from embedded resources.
 * Starting a drag through the point-taking StartDrag overloads resets opacity to zero, and a 20 ms
 * timer fades the window in up to 0.69; Vanish and Unvanish reuse the same timer with a larger
 * step. Mouse moves, whether real or forwarded through InvokeMouseMove, are hit-tested by GetArgs
 * into a DropInfoCapture. The window raises HintGotCapture and HintLostCapture when that capture
 * changes, and remembers the last one in oldargs. Each got-capture first reruns the permission
 * check that sets DropAllowed, the No cursor and the highlight drawn in OnPaint.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Drawing.Imaging;
using Pelmero.Drawing.UI.XPThemes;
using Pelmero.PlusDock;

#endregion

namespace Pelmero.Windows.Forms.Docking
{
	internal sealed class DropInfoWindow : DragWindow
	{

		#region Static members

		/// <summary>
		/// Client-space hot zones of the centre cross bitmap. They do not overlap (left spans x 1
		/// to 29, tab x 30 to 57 and right starts at x 58, and likewise vertically), so at most one
		/// contains a point; for example (40, 10) falls only in the top zone.
		/// </summary>
		private static Rectangle leftCenterRectangle = new Rectangle(1, 30, 29, 27);
		private static Rectangle rightCenterRectangle= new Rectangle(58, 30, 29, 27);
		private static Rectangle topCenterRectangle = new Rectangle(30, 1, 27, 29);
		private static Rectangle bottomCenterRectangle = new Rectangle(30, 58, 27, 29);
		private static Rectangle tabCenterRectangle = new Rectangle(30, 30, 28, 28);

		#endregion

		/// <summary>
		/// After this opacity is reached, the control window does not fade in
		/// anymore.
		/// </summary>
		private const double maxop = 0.69F;

		#region Instance variables
		/// <summary>
		/// Defaults to All; each flag that is cleared makes CheckPermissions refuse the matching
		/// centre zone.
		/// </summary>
		private AdvancedDockingPermissions permissions = AdvancedDockingPermissions.All;

		internal  DockModel model;
		private DropInfoMode mode = DropInfoMode.Center;
		private bool noFocusAllowed = true;

		// <summary>
		// The timer which is used to reach the inner opacity level.
		// </summary>
		private Timer timer;

		// <summary>
		// Some information about the opacity. 0 means, the opacity should be
		// increased, and 1 means it should be decreased.
		// </summary>
		private int dir;
		/// <summary>
		/// Capture last reported through HintGotCapture; null means none is held. It is the same
		/// object the handlers received, so a handler that sets its Capture to None lets the next
		/// move inside a directional hint report a capture again.
		/// </summary>
		private DropInfoEventArgs oldargs;
		/// <summary>
		/// Set by Vanish and Unvanish to use the faster 0.15 opacity step and to skip StopDrag when
		/// the fade-out ends; cleared when a fade finishes.
		/// </summary>
		private bool vanishing;

		/// <summary>
		/// Result of the last CheckPermissions call, refreshed on every got-capture; OnPaint only
		/// outlines a centre zone while this is true.
		/// </summary>
		private bool dropAllowed;
		/// <summary>
		/// When true, InvokeMouseMove drops forwarded moves, so the hint stops updating its capture
		/// from them.
		/// </summary>
		private bool disableMouse;
		#endregion

		public event DropInfoEventHandler HintGotCapture;
		public event DropInfoEventHandler HintLostCapture;


		/// <summary>
		/// The bitmap and region are loaded before the window is hidden and subscribed to theme
		/// changes, and a later theme switch reloads them through the same Initialize call.
		/// </summary>
		public DropInfoWindow(DropInfoMode mode)
		{
			this.mode = mode;
			this.Initialize(mode);

			SetStyle(ControlStyles.Selectable, false);
			this.Visible = false;
			ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);			
		}

		protected override void Dispose(bool disposing)
		{
			// Unregister the theme changed handler.
			if(disposing == true)
			{
				// ThemeChanged is static, so without this removal the event would keep this window
				// reachable and keep calling Initialize on it. Removing a freshly created delegate
				// works because delegates compare by target and method.
				ThemeManager.ThemeChanged -= new EventHandler(ThemeManager_ThemeChanged);
				if(this.timer != null)
				{
					this.timer.Dispose();
				}	
			}
			base.Dispose (disposing);
		}
		

		internal void Initialize(DropInfoMode mode)
		{
			Bitmap bmp = null;

			// Falls back to the blue set unless visual themes are active on a themed OS with a
			// system theme, whose enum name then becomes the resource suffix.
			string bitmapColor = "Blue";
			if(ThemeManager.IsThemeActive && ThemeManager.IsThemedOs && ThemeColorManager.IsSystemTheme)
			{
				bitmapColor = ThemeColorManager.SystemTheme.ToString();
			}


			// Read the custom bitmap using get manifest resource stream. This
			// creates better performance, since we do not lock the resource file.
			switch(mode)
			{
				case DropInfoMode.Bottom:
					// The resource name is prefix, side and colour, so every mode and colour pair
					// must be embedded for the load to succeed.
					bmp = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.DockingHintBottom" + bitmapColor + ".png"));
					break;

				case DropInfoMode.Top:
					bmp = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.DockingHintTop" + bitmapColor + ".png"));
					break;

				case DropInfoMode.Right:
					bmp = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.DockingHintRight" + bitmapColor + ".png"));
					break;

				case DropInfoMode.Left:
					bmp = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.DockingHintLeft" + bitmapColor + ".png"));
					break;

				case DropInfoMode.Center:
					bmp = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.DockingHintCenter" + bitmapColor + ".bmp"));
					break;
			}
			this.DragBitmap = bmp;

			// Only the centre cross gets a shaped window: the colour of its top-left pixel is
			// passed to ImageShape as the colour to cut away, and the region is cloned before the
			// shape is disposed so the window keeps its own copy.
			if(mode == DropInfoMode.Center)
			{
				Bitmap tmp = (Bitmap)bmp.Clone();
				ImageShape shape = new ImageShape(tmp, tmp.GetPixel(0, 0), this.MinimumSize);
				this.Region = shape.Region.Clone();

				shape.Dispose();
			}
		}

		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			
			// Highlight the drop area, when we are a directional hint.
			if(base.IsBeneathCursor == true)
			{
				using(Pen pen = new Pen(Color.Navy, 2.0F))
				{
					if(this.mode != DropInfoMode.Center)
					{
						// Inset by one pixel so the 2-pixel pen, which is centred on the outline,
						// stays inside the client area.
						Rectangle rect = this.ClientRectangle;
						rect.X += 1; rect.Y += 1;
						rect.Width -= 2; rect.Height -= 2;
						
						e.Graphics.DrawRectangle(pen, rect);
					}
					else
					{
						// Initialize to empty and see, where the cursor is now.
						Point p = this.PointToClient(Cursor.Position);
						
						// Stays empty when the cursor is between zones, in which case nothing is
						// outlined.
						Rectangle interestedrectangle = Rectangle.Empty;
						
						if(leftCenterRectangle.Contains(p) == true)
						{
							interestedrectangle = leftCenterRectangle;
						}
						else if(rightCenterRectangle.Contains(p) == true)
						{
							interestedrectangle = rightCenterRectangle;
						}
						else if(topCenterRectangle.Contains(p) == true)
						{
							interestedrectangle = topCenterRectangle;
						}
						else if(bottomCenterRectangle.Contains(p) == true)
						{
							interestedrectangle = bottomCenterRectangle;
						}
						else if(tabCenterRectangle.Contains(p) == true)
						{
							interestedrectangle = tabCenterRectangle;
						}
					
						if(interestedrectangle.IsEmpty == false && this.DropAllowed == true)
						{
							e.Graphics.DrawRectangle(pen, interestedrectangle);
						}
					}
				}
			}
		}
		
		#region Drop information retrieval
		/// <summary>
		/// Calculates the drop info event arguments.
		/// </summary>
		private DropInfoEventArgs GetArgs()
		{
			// Directional hints always report their absolute side whatever the cursor position;
			// only the centre cross is hit-tested, and a point outside all five zones yields None.
			// A new object is always returned, never null.
			switch(mode)
			{
				case DropInfoMode.Top:
					return new DropInfoEventArgs(DropInfoCapture.AbsoluteTop);
				case DropInfoMode.Right:
					return new DropInfoEventArgs(DropInfoCapture.AbsoluteRight);
				case DropInfoMode.Left:
					return new DropInfoEventArgs(DropInfoCapture.AbsoluteLeft);
				case DropInfoMode.Bottom:
					return new DropInfoEventArgs(DropInfoCapture.AbsoluteBottom);

				case DropInfoMode.Center:
					// Hit Test
					// Translate the screen coordinates into the client coordinates.
					Point p = this.PointToClient(Cursor.Position);
					
					if(leftCenterRectangle.Contains(p) == true)
					{
						return new DropInfoEventArgs(DropInfoCapture.CenterLeft);
					}
					else if(rightCenterRectangle.Contains(p) == true)
					{
						return new DropInfoEventArgs(DropInfoCapture.CenterRight);
					}
					else if(topCenterRectangle.Contains(p) == true)
					{
						return new DropInfoEventArgs(DropInfoCapture.CenterTop);
					}
					else if(bottomCenterRectangle.Contains(p) == true)
					{
						return new DropInfoEventArgs(DropInfoCapture.CenterBottom);
					}
					else if(tabCenterRectangle.Contains(p) == true)
					{
						return new DropInfoEventArgs(DropInfoCapture.CenterTab);
					}
			
					return new DropInfoEventArgs(DropInfoCapture.None);
			}
			return new DropInfoEventArgs(DropInfoCapture.None);
		}
		#endregion

		#region Events
		protected override void OnMouseEnter(EventArgs e)
		{
			if(!this.Visible) return;

			this.Invalidate();
			// Entering always reports a capture, even None, and stores it so the leave and move
			// handlers can compare against it.
			this.oldargs = GetArgs();
			this.OnHintGotCapture(this.oldargs);
		}
		
		protected override void OnMouseLeave(EventArgs e)
		{
			if(!this.Visible) return;
			
			this.Invalidate();
			// A None capture was never a real target, so leaving it raises nothing and leaves
			// oldargs in place.
			if(this.oldargs != null && this.oldargs.Capture != DropInfoCapture.None)
			{
				this.OnHintLostCapture(this.oldargs);
				this.oldargs = null;
			}
		}
		#endregion

		#region Show Window
		public void ShowWindow()
		{
			base.ShowWindowTopMost();
		}
		#endregion

		#region Events
		internal void InvokeOnHitGotCapture(DropInfoEventArgs e)
		{
			this.OnHintGotCapture(e);
		}
		
		internal void InvokeOnHitLostCapture(DropInfoEventArgs e)
		{
			this.OnHintLostCapture(e);
		}
	
		internal void InvokeMouseMove(MouseEventArgs e, Point p)
		{
			if(this.disableMouse) return;

			// Rebuilds the event with the caller's point in place of the original coordinates and
			// runs the normal move logic with it.
			MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
			this.OnMouseMove(args);
		}


		protected override void OnMouseMove(MouseEventArgs e)
		{
			// The centre cross repaints on every move so the outline follows the cursor between
			// zones.
			if(this.mode == DropInfoMode.Center)
			{
				// Update the rectangle when the cursor is moved 
				this.Refresh();
				DropInfoEventArgs args = GetArgs();

				if(args != null)
				{
					if(this.oldargs != null)
					{
						// Moving to a different zone reports a loss for the old zone before a gain
						// for the new one; staying in the same zone raises nothing and only
						// replaces the stored args.
						if(args.Capture != this.oldargs.Capture)
						{
							this.OnHintLostCapture(this.oldargs);
							this.oldargs = null;
							this.OnHintGotCapture(args);
						}
					}
					else
					{
						this.OnHintGotCapture(args);
					}
					this.oldargs = args;
				}
				else
				{
					if(this.oldargs != null)
					{
						this.OnHintLostCapture(this.oldargs);
						this.oldargs = null;
					}
				}
			}
			else if(this.ClientRectangle.Contains(e.X, e.Y))
			{
				this.Invalidate();
				// Check if the drop target already told, that it doesn't want us.
				if(this.oldargs == null || this.oldargs.Capture == DropInfoCapture.None)
				{
					DropInfoEventArgs args = GetArgs();
					
					this.OnHintGotCapture(args);
					this.oldargs = args;
				}
			}
			else if(this.oldargs != null)
			{
				// Leaving the client area of a directional hint releases the held capture.
				this.OnHintLostCapture(this.oldargs);
				this.oldargs = null;
			}
		}

		/// <summary>
		/// Permissions are rechecked before the handlers run, so DropAllowed and the cursor already
		/// reflect the zone being reported.
		/// </summary>
		internal void OnHintGotCapture(DropInfoEventArgs e)
		{
			// Check the permission.
			this.dropAllowed = this.CheckPermissions();

			if(this.HintGotCapture != null)
			{
				this.HintGotCapture(this, e);
			}
		}

		internal void OnHintLostCapture(DropInfoEventArgs e)
		{
			// Restores the default cursor in case CheckPermissions had switched to the No cursor.
			this.ResetCursor();
			this.Invalidate();
			
			if(this.HintLostCapture != null)
			{
				this.HintLostCapture(this, e);
			}
		}
		#endregion

		#region Drag opera params
		public override bool StartDrag(Point p, bool show)
		{
			bool b = false;
			// Opacity is zeroed and the direction set to fade-in before the base drag starts; the
			// timer only starts if the base call succeeds.
			this.Opacity = 0.0D;
			this.dir = 0;
			b = base.StartDrag(p, show);
			if(!b) return false;

			this.StartTimer();
			return b;
		}
		public override bool StartDrag(Point p)
		{
			bool b = false;
			this.Opacity = 0.0D;
			this.dir = 0;
			b = base.StartDrag(p);
			if(!b) return false;

			this.StartTimer();
			return b;
		}

		/// <summary>
		/// Fades out with the 0.15 step; because vanishing is set, reaching zero opacity does not
		/// stop the drag.
		/// </summary>
		public void Vanish()
		{
			this.vanishing = true;
			this.dir = 1;
			this.StartTimer();
		}

		public void Unvanish()
		{
			this.vanishing = true;
			this.dir = 0;
			this.StartTimer();
		}

		/// <summary>
		/// Restarts the drag at the current desktop location without resetting opacity or starting
		/// the fade timer, so the window keeps its current transparency.
		/// </summary>
		public bool StartDrag(bool show)
		{
			bool b = false;
			this.dir = 0;
			b = base.StartDrag(this.DesktopLocation, show);
			if(!b) return false;

			return b;
		}
		public bool StartDrag()
		{
			bool b = false;
			this.dir = 0;
			b = base.StartDrag(this.DesktopLocation);
			if(!b) return false;

			return b;
		}

		public override bool StopDrag()
		{
			return base.StopDrag ();
		}


		/// <summary>
		/// Any running timer is unhooked and disposed first, so only one fade drives Opacity at a
		/// time.
		/// </summary>
		private void StartTimer()
		{
			if(this.timer != null)
			{
				this.timer.Stop();
				this.timer.Tick -= new EventHandler(timer_Tick);
				this.timer.Dispose();
			}
			this.timer = new Timer();
			this.timer.Interval = 20;
			this.timer.Enabled = true;
			this.timer.Tick += new EventHandler(timer_Tick); 
			this.timer.Start();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			double o;

			// Fading in from 0 with the normal 0.1 step reaches about 0.6 after six ticks; the
			// seventh gives about 0.7, which exceeds maxop and is clamped to 0.69.
			if(this.dir == 0)
			{
				o = this.Opacity + ((this.vanishing)?(0.15D):(0.1D));
			}
			else
			{
				o = this.Opacity - ((this.vanishing)?(0.15D):(0.1D));
			}

			if(this.dir == 0 && o > maxop || this.dir == 1 && o <= 0.0D)
			{
				if(this.dir == 0)
				{
					o = maxop;
					this.vanishing = false;
				}
				else
				{
					// A fade-out that was not started by Vanish ends the drag once opacity reaches
					// zero.
					if(!this.vanishing)
					{
						this.StopDrag();
					}
					this.vanishing = false;
				}
				this.timer.Stop();
				this.timer.Enabled = false;
				this.timer.Tick -= new EventHandler(timer_Tick);
				this.timer.Dispose();
			} 
			this.Opacity = o;
		}
		#endregion

		#region Message Wnd Proc & co
		private void WmSetCursor(ref Message m)
		{
			// The low word of LParam is the hit-test code; only client-area hits on this window
			// reach OnSetCursor, and all others get default processing.
			if(m.WParam == this.Handle && ((int) m.LParam & 0xFFFFL) == 0x1/*HTCLIENT*/) this.OnSetCursor(ref m);
			else DefWndProc(ref m);
		}
		#endregion

		/// <summary>
		/// Checks if its allowed to drop to here.
		/// </summary>
		/// <returns>True, if it is.</returns>
		private bool CheckPermissions()
		{
			// retval records a refusal; in directional mode nothing is refused, so the method
			// returns true and resets the cursor.
			bool retval = false;

			if(this.mode == DropInfoMode.Center)
			{
				DropInfoEventArgs args = this.GetArgs();

				if((this.permissions & AdvancedDockingPermissions.PanelTop) != AdvancedDockingPermissions.PanelTop)
				{
					if(args.Capture == DropInfoCapture.CenterTop)
					{
						Cursor.Current = Cursors.No;
						retval = true;
					}
				}

				if((this.permissions & AdvancedDockingPermissions.PanelLeft) != AdvancedDockingPermissions.PanelLeft)
				{
					if(args.Capture == DropInfoCapture.CenterLeft)
					{
						Cursor.Current = Cursors.No;
						retval = true;
					}
				}

				if((this.permissions & AdvancedDockingPermissions.PanelRight) != AdvancedDockingPermissions.PanelRight)
				{
					if(args.Capture == DropInfoCapture.CenterRight)
					{
						Cursor.Current = Cursors.No;
						retval = true;
					}
				}

				
				if((this.permissions & AdvancedDockingPermissions.PanelBottom) != AdvancedDockingPermissions.PanelBottom)
				{
					if(args.Capture == DropInfoCapture.CenterBottom)
					{
						Cursor.Current = Cursors.No;
						retval = true;
					}
				}

				// The tab zone is governed by the plain Panel flag. For example, with Panel
				// cleared and the cursor on the tab zone, the cursor becomes No and the method
				// returns false.
				if((this.permissions & AdvancedDockingPermissions.Panel) != AdvancedDockingPermissions.Panel)
				{
					if(args.Capture == DropInfoCapture.CenterTab)
					{
						Cursor.Current = Cursors.No;
						retval = true;
					}
				}
			}
			
			if(!retval)
			{
				this.ResetCursor();
			}

			return !retval;

		}

		/// <summary>
		/// Reached only through WmSetCursor when the message targets this window's client area.
		/// </summary>
		internal void OnSetCursor(ref Message m)
		{
				if(this.mode == DropInfoMode.Center)
				{
					DropInfoEventArgs args = this.GetArgs();
					
					if((this.permissions & AdvancedDockingPermissions.PanelTop) != AdvancedDockingPermissions.PanelTop)
					{
						if(args.Capture == DropInfoCapture.CenterTop)
						{
							Cursor.Current = Cursors.No;
						}
					}
				}
				Cursor.Current = this.Cursor;
			
		}

		#region Some overrides & properties
		protected override void WndProc(ref Message m)
		{
			// WM_SETCURSOR is handled here instead of being passed to the base class.
			if(m.Msg == Enums.WM.WM_SETCURSOR)
			{
				this.WmSetCursor(ref m);
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// The layered extended style is what lets the Opacity changes from the fade timer
				// take effect on this top-level window.
				cp.ExStyle |= 0x00080000/*WS_EX_LAYERED*/;

				return cp;
			}
		}

		internal bool NoFocusAllowed
		{
			get{ return noFocusAllowed; }
			set{ noFocusAllowed = value; }
		}

		/// <summary>
		/// Identifies wether or not this drop hint was vanished.
		/// </summary>
		public bool Vanishing
		{
			get{ return this.vanishing; }
		}

		#endregion

		#region Permissions
		internal AdvancedDockingPermissions Permissions
		{
			get{ return this.permissions; }
			set{ this.permissions = value; }
		}

		public bool DropAllowed
		{
			get{ return this.dropAllowed; }
		}

		public bool DisableMouse
		{
			get{ return this.disableMouse; }
			set{ this.disableMouse = value; }
		}
		#endregion
		#region EventHandler
		private void ThemeManager_ThemeChanged(object sender, EventArgs e)
		{
			this.Initialize(this.mode);
		}
		#endregion

		/// <summary>
		/// Capture is writable so handlers can change the stored capture, which OnMouseMove reads
		/// back through oldargs.
		/// </summary>
		public class DropInfoEventArgs: EventArgs
		{
			DropInfoCapture capture;

			public DropInfoEventArgs(DropInfoCapture capture)
			{
				this.capture = capture;
			}

			public DropInfoCapture Capture
			{
				get{ return this.capture; }
				set{ this.capture = value; }
			}
		}

		public delegate void DropInfoEventHandler(object sender, DropInfoEventArgs e);
	}
}
