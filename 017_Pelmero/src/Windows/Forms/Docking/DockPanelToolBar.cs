/*
 * A horizontal strip of tool buttons for a docking panel; the buttons live in a collection owned
 * by an IDockToolBarProvider, which the bar reads on every access. Layout is lazy: changes set
 * layoutDirty, and the next paint positions the visible buttons left to right, fits the bar height
 * to the tallest one and then paints them. Mouse events go to the button under the pointer, with
 * capturedButton and overButton tracking the pressed and hovered buttons. StartTimer arms a
 * one-shot timer that shows a button's tooltip after 200 ms if the pointer is still on it.
 */
namespace Pelmero.Windows.Forms.Docking
{

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using Pelmero.Drawing;
	using Pelmero.Windows.Forms.Docking.Design;
	using Pelmero.Windows.Forms.Docking.Utils;

	[TypeConverter(typeof(DockPanelToolBarConverter)), ToolboxItem(false)]	
	public class DockPanelToolBar : PanelEx, IBrushNotify
	{
		// fields
		private bool layoutDirty = true;
		private IDockToolBarProvider toolBarProvider;
		private Size preferredButtonSize = new Size(24,24);
		private DockPanelToolBarStyle toolBarStyle;
		private BrushEx toolButtonBackBrush = new BrushEx(SystemColors.Control);
		/// <summary>
		/// Guards ComputeLayout against re-entry while it changes Height, and stops OnResize from
		/// marking the layout dirty for that change.
		/// </summary>
		private bool inLayout = false;

		/// <summary>
		/// Button pressed in this bar; it alone receives hover feedback until the mouse is
		/// released.
		/// </summary>
		private DockPanelToolButton capturedButton;
		private DockPanelToolButton overButton;
		private UIToolTip tooltip;
		private Timer timer;

		private DockPanelToolButtonSizeMode sizeMode;

		/// <summary>
		/// Button the pending tooltip timer was started for; timer_Tick shows the tip only if the
		/// pointer is still over it.
		/// </summary>
		private DockPanelToolButton timerButton;

		// ctor
		public DockPanelToolBar(IDockToolBarProvider toolBarProvider)
		{
			// A provider is required because ToolButtons reads the provider's collection.
			if(toolBarProvider == null)
			{
				throw new ArgumentException("You must provider a non-null toolbar provider", "toolBarProvider");
			}

			this.toolBarProvider = toolBarProvider;
			
			this.Size = new Size(100,26);

			this.timer = new Timer();
			this.timer.Tick += new EventHandler(timer_Tick);
		}

		protected override void Dispose(bool disposing) 
		{
			if(disposing)
			{
				if(this.tooltip != null)
				{
					this.tooltip.SetToolTip("");
					this.tooltip.Dispose();
					this.tooltip = null;
				}

				if(this.timer != null)
				{
					this.timer.Stop();
					this.timer.Enabled = false;
					this.timer.Tick -= new EventHandler(timer_Tick);
					this.timer.Dispose();
					this.timer = null;
				}

				// ToolButtons is the provider's collection, so this also empties the provider's
				// buttons.
				this.ToolButtons.Clear();
			}

			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e) 
		{
			if(this.layoutDirty) 
			{
				this.ComputeLayout(e.Graphics);
			}
		
			base.OnPaint(e);
			
			for(int i = 0; i < this.ToolButtons.Count; i++) 
			{
				if(this.ToolButtons[i].Visible) 
				{
					this.ToolButtons[i].Paint(e.Graphics);
				}
			}
		}

		/// <summary>
		/// Walks the visible buttons left to right with a 4-pixel gap, starting at x = 1. In Fixed
		/// mode with 24x24 buttons and a separator third, the buttons get x = 1 and 29, the
		/// separator gets x = 57 with width 4, and the next button gets x = 65.
		/// </summary>
		private void ComputeLayout(Graphics g) 
		{
			if(this.inLayout) 
			{
				return;
			}

			this.inLayout = true;

			int x = 1;
			int oldHeight = this.Height;
			int buttonHeight = 0;
			Rectangle r = Rectangle.Empty;
			for(int i = 0; i < this.ToolButtons.Count; i++) 
			{
				if(this.ToolButtons[i].Visible) 
				{
					if(this.ToolButtons[i].IsSeparator) 
					{
						// Provisional separator height taken from the current bar height; the
						// second loop resets it once the final height is known.
						r = new Rectangle(x,3,4,base.Height-3);
					}
					else
					{
						switch(this.SizeMode)
						{
							case DockPanelToolButtonSizeMode.AdjustToImage:
								if(this.ToolButtons[i].Image != null)
								{
									r = new Rectangle(x,1,ToolButtons[i].Image.Width, ToolButtons[i].Image.Height);
								}
								else
								{
									r = new Rectangle(x,1,this.preferredButtonSize.Width,this.preferredButtonSize.Height);
								}
								break;
							case DockPanelToolButtonSizeMode.Fixed:
								r = new Rectangle(x,1,this.preferredButtonSize.Width,this.preferredButtonSize.Height);
								break;
						}
					}

					this.ToolButtons[i].BoundsInternal = r;
					x += this.ToolButtons[i].Bounds.Width + 4;
					buttonHeight = Math.Max(buttonHeight, this.ToolButtons[i].Bounds.Height);
				} 
				else 
				{
					// Hidden buttons get an empty rectangle so GetButtonAtPoint never hits them.
					this.ToolButtons[i].BoundsInternal = Rectangle.Empty;
				}
			}

			// Height is the tallest visible bounds plus 2, so a bar with no visible buttons
			// shrinks to 2 pixels. A change also refreshes the parent tool window's header.
			if(oldHeight != buttonHeight + 2) 
			{
				base.Height = buttonHeight + 2;
				if(ParentToolWindow != null)
				{
					((DockPanelToolWindow)ParentToolWindow).Header.RefreshLayout();
				}
			}

			for(int i = 0; i < this.ToolButtons.Count; i++) 
			{
				if(this.ToolButtons[i].Visible) 
				{
					if(this.ToolButtons[i].IsSeparator) 
					{
						r = this.ToolButtons[i].BoundsInternal;
						// Separators start at y = 3 and get height Height - 6; in a 26-pixel bar
						// that is 20.
						r.Height = Height - 6;
						this.ToolButtons[i].BoundsInternal = r;
					}
				}
			}

			this.inLayout = false;
			this.layoutDirty = false;
		}

		/// <summary>
		/// Marks the layout dirty and repaints synchronously, so OnPaint recomputes the layout.
		/// </summary>
		public void RefreshLayout()
		{
			layoutDirty = true;
			Refresh();
		}

		/// <summary>
		/// Recomputes the layout at once instead of waiting for the next paint, then queues a
		/// repaint.
		/// </summary>
		internal void RefreshLayoutInternal() 
		{
			ComputeLayout(CreateGraphics());
			this.Invalidate();
		}
		
		protected override void OnResize(EventArgs e) 
		{
			if(!this.inLayout) 
			{
				this.layoutDirty = true;
			}

			base.OnResize(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			if(!ControlManager.IsDesignTime(this))
			{
				DockPanelToolButton button = GetButtonAtPoint(this.PointToClient(MousePosition));

				// While a button is pressed, re-entering the bar only restores that button's hover
				// state.
				if(capturedButton != null)
				{
					capturedButton.OnMouseEnter();
				}
				else
				{
					if(button != null)
					{
						overButton = button;
						button.OnMouseEnter();
					}
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);

			if(capturedButton != null)
			{
				capturedButton.OnMouseLeave();
			}

			if(overButton != null)
			{
				overButton.OnMouseLeave();
				overButton = null;
			}
        }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if(!ControlManager.IsDesignTime(this))
			{
				DockPanelToolWindow parent = ParentToolWindow;

				if(parent != null && !parent.Active)
				{
					parent.Active = true;
				}

				DockPanelToolButton button = GetButtonAtPoint(this.PointToClient(MousePosition));
				if(button != null)
				{
					capturedButton = button;
					button.OnMouseDown();
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			if(!ControlManager.IsDesignTime(this))
			{
				DockPanelToolButton button = GetButtonAtPoint(this.PointToClient(MousePosition));
				// A click counts only when the mouse is released over the same button that was
				// pressed; capture is cleared either way.
				if(button != null && button==capturedButton)
				{
					button.OnMouseUp();
				}

				capturedButton = null;
			}
		}


		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			if(!ControlManager.IsDesignTime(this))
			{
				DockPanelToolButton button = GetButtonAtPoint(this.PointToClient(MousePosition));

				// During a press, only the captured button toggles between entered and left; the
				// other buttons get no hover changes.
				if(capturedButton != null)
				{
					if(button != null && button == capturedButton)
					{
						capturedButton.OnMouseEnter();
					}
					else
					{
						capturedButton.OnMouseLeave();
					}
				}
				else
				{
					if(button != null)
					{
						if(button != overButton)
						{
							if(overButton != null)
							{
								overButton.OnMouseLeave();
							}

							button.OnMouseEnter();
							overButton = button;
						}
					}
					else if(overButton != null)
					{
						overButton.OnMouseLeave();
						overButton = null;
					}
				}
			}
		}

		public DockPanelToolButton GetButtonAtPoint(Point p)
		{
			return GetButtonAtPoint(p.X,p.Y);
		}

		/// <summary>
		/// Returns the first button in collection order whose bounds contain the point, or null.
		/// </summary>
		public DockPanelToolButton GetButtonAtPoint(int x, int y)
		{
			for(int i = 0; i < this.ToolButtons.Count; i++)
			{
				if(this.ToolButtons[i].Bounds.Contains(x,y))
				{
					return this.ToolButtons[i];
				}
			}

			return null;
		}

		internal void StartTimer(DockPanelToolButton button)
		{
			if(ControlManager.IsDesignTime(ParentToolWindow)) 
			{
				return;
			}
			
			// Buttons without tooltip text never start the timer.
			if(button.ToolTipText.Length == 0) 
			{
				return;
			}

			// ToolTip stays null until the bar sits on a form, and in that case no timer starts.
			if(this.ToolTip != null)
			{
				if(this.timer.Enabled) 
				{
					this.timer.Stop();
					this.timer.Enabled = false;
				}
				
				this.timerButton = button;
				if(button == null) 
				{
					return;
				}

				// A 200 ms hover delay; a call for another button restarts the countdown.
				this.timer.Interval = 200;
				this.timer.Enabled = true;
				this.timer.Start();
			}
		}

		internal void StopTimer() 
		{
			ToolTip.SetToolTip("");
			if(this.timer.Enabled) 
			{
				this.timer.Stop();
				this.timer.Enabled = false;
				this.timerButton = null;
			}
		}
		
		private void timer_Tick(object sender, EventArgs e) 
		{
			// The timer is one-shot: it stops on its first tick.
			this.timer.Stop();
			this.timer.Enabled = false;

			DockPanelToolButton button = GetButtonAtPoint(this.PointToClient(Control.MousePosition));

			// Shows the tip only if the pointer is still over the button that started the timer;
			// otherwise the tip is cleared.
			if(this.timerButton==null || (this.timerButton != null && this.timerButton!=button))
			{
				this.tooltip.SetToolTip("");
			}
			else
			{
				this.ToolTip.SetToolTip(this.timerButton.ToolTipText);
			}

			this.timerButton = null;
		}

		internal void RaiseOnToolButtonAction(DockPanelToolBarEventArgs e)
		{
			if(this.toolBarProvider != null)
			{
				this.toolBarProvider.RaiseToolButtonAction(e);
			}
		}

		internal void SetBar(Pelmero.Collections.DockPanelToolButtonCollection buts)
		{
			buts.SetOwner(this);
		}

		public DockPanelToolButton GetButton(int index)
		{
			return this.ToolButtons[index];
		}

		internal bool ShouldSerializeBack()
		{
			return base.ShouldSerializeBackBrush();
		}

		public BrushEx ToolButtonBackBrush 
		{
			get{ return this.toolButtonBackBrush; }
			set 
			{
				if(value == null)
				{
					throw new ArgumentNullException("value", SR.GetString("brushExCannotBeNull"));
				}

				// Assigning the same instance does nothing; a new brush gets this bar as its
				// NotifyItem, and OnBrushChanged then repaints the bar.
				if(!ReferenceEquals(value, this.toolButtonBackBrush)) 
				{
					this.toolButtonBackBrush = value;
					this.toolButtonBackBrush.NotifyItem = this;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Used for every button in Fixed mode and for buttons without an image in AdjustToImage
		/// mode.
		/// </summary>
		public Size PreferredButtonSize
		{
			get { return this.preferredButtonSize; }
			set
			{
				if(!this.preferredButtonSize.Equals(value))
				{
					this.preferredButtonSize = value;
					RefreshLayout();
				}
			}
		}

		public DockPanelToolButtonSizeMode SizeMode 
		{
			get{ return this.sizeMode; }
			set
			{
				if(!Enum.IsDefined(typeof(DockPanelToolButtonSizeMode), value)) 
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(DockPanelToolButtonSizeMode));
				}
				if(this.sizeMode != value) 
				{
					this.sizeMode = value;
					RefreshLayout();
				}
			}
		}

		public override BrushEx BackBrush 
		{
			get
			{
				DockPanelToolWindow toolWindow = this.ParentToolWindow;
				// When the parent tool window has a theme enabled, the theme's brush overrides the
				// one set here; the setter still stores into the base brush, which shows again
				// when theming is off.
				if(toolWindow != null && toolWindow.Theme != null && toolWindow.ThemeEnabled)
				{
					return toolWindow.Theme.ToolWindowTheme.HeaderTheme.ToolBarBackBrush;
				}

				return base.BackBrush;
			}
			set { base.BackBrush = value; }
		}

		// internal properties
		internal DockPanelToolWindow ParentToolWindow	
		{
			get
			{
				// Only a DockPanelToolWindowPage provider yields a parent window; for other
				// providers this is null, so click activation and the header refresh are skipped.
				DockPanelToolWindowPage page = this.ToolBarProvider as DockPanelToolWindowPage;
				if(page != null)
				{
					return page.Parent;
				}

				return null;
			}
		}

		public IDockToolBarProvider ToolBarProvider	
		{
			get { return this.toolBarProvider; }
		}

		private UIToolTip ToolTip 
		{
			get 
			{
				// Created on first use once the bar is on a form, then reused.
				if(this.tooltip != null) 
				{
					return this.tooltip;
				}

				if(FindForm() != null) 
				{
					this.tooltip = new UIToolTip(this.FindForm(), 24);
				}

				return this.tooltip;
			}
		}

		public DockPanelToolBarStyle ToolBarStyle
		{
			get { return this.toolBarStyle; }
			set
			{
				if(!Enum.IsDefined(typeof(DockPanelToolBarStyle), value)) 
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(DockPanelToolBarStyle));
				}

				if(value != this.toolBarStyle) 
				{
					this.toolBarStyle = value;
					Invalidate(true);
				}
			}
		}
		
		[
		RefreshProperties(RefreshProperties.All)
		]
		[NotifyParentProperty(true)]
		public Pelmero.Collections.DockPanelToolButtonCollection ToolButtons
		{
			// The bar stores no buttons itself; each access goes to the provider's collection.
			get { return this.toolBarProvider.ToolButtons; }
		}

		#region IBrushNotify Members
		public void OnBrushChanged(BrushEx brush)
		{
			this.Invalidate();
		}
	    #endregion
	}
}
