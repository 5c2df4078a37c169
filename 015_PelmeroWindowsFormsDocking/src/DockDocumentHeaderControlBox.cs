/*
 * Draws a strip of three owner-painted buttons (slide left, slide right and close) and turns their
 * clicks into LeftPressed, RightPressed and ClosePressed events. Each button has hot and pressed
 * flags that shared mouse handlers update before invalidating that button. Its paint handler then
 * redraws an arrow or cross, with a raised border when hot and a sunken one when pressed. A single
 * movedAway flag, set while a pressed button's pointer is outside it, hides the border and is
 * cleared on mouse up. The Disable methods toggle Enabled and repaint; a disabled arrow is drawn
 * as an outline only.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	public class DockDocumentHeaderControlBox : UserControl
	{
		private DockSpecialButton slideLeft;
		private DockSpecialButton slideRight;
		private DockSpecialButton close;

		/// <summary>
		/// Hot is true while the pointer is over the button, and pressed is true between mouse down
		/// and up. Both flags only choose which border is drawn.
		/// </summary>
		private bool closeHot = false;
		private bool closePressed = false;
		private bool movedAway = false;

		private bool leftHot = false;
		private bool leftPressed = false;

		private bool rightHot = false;
		private bool rightPressed = false;
			
		public DockDocumentHeaderControlBox()
		{
			// Fixed 48 x 29 size with 2-pixel padding on every side; the buttons are docked inside
			// the padded area.
			this.Height = 29;
			this.Width = 48;

			this.DockPadding.All = 2;
			this.BackColor = SystemColors.Info;
			
			slideLeft = new DockSpecialButton();
			slideLeft.Width = 13;
			slideRight = new DockSpecialButton();
			slideRight.Width = 13;

			close = new DockSpecialButton();
			close.Width = 18;

			// Docked controls are laid out in reverse order of addition. So slideLeft, added last,
			// takes the leftmost 13 pixels and slideRight the next 13. Close fills what remains:
			// 48 minus 2 + 2 padding is 44, and 44 less 26 leaves 18.
			slideRight.Dock = DockStyle.Left;
			slideLeft.Dock = DockStyle.Left;
			close.Dock = DockStyle.Fill;

			this.Controls.Add(close);
			this.Controls.Add(slideRight);
			this.Controls.Add(slideLeft);

			// Each button gets its own paint handler, while all three share the same mouse
			// handlers, which tell them apart by comparing the sender.
			slideLeft.Painting += new PaintEventHandler(OnSlideLeftButtonPaint);			
			slideRight.Painting += new PaintEventHandler(OnSlideRightButtonPaint);			
			close.Painting += new PaintEventHandler(OnCloseButtonPaint);			
			close.MouseEnter += new EventHandler(OnButtonMouseEnter);
			close.MouseLeave += new EventHandler(OnButtonMouseLeave);
			slideLeft.MouseEnter += new EventHandler(OnButtonMouseEnter);
			slideLeft.MouseLeave += new EventHandler(OnButtonMouseLeave);
			slideRight.MouseEnter += new EventHandler(OnButtonMouseEnter);
			slideRight.MouseLeave += new EventHandler(OnButtonMouseLeave);
			close.MouseDown += new MouseEventHandler(OnButtonMouseDown);
			close.MouseUp += new MouseEventHandler(OnButtonMouseUp);
			close.MouseMove += new MouseEventHandler(OnButtonMouseMove);
			slideLeft.MouseDown += new MouseEventHandler(OnButtonMouseDown);
			slideLeft.MouseUp += new MouseEventHandler(OnButtonMouseUp);
			slideLeft.MouseMove += new MouseEventHandler(OnButtonMouseMove);
			slideRight.MouseDown += new MouseEventHandler(OnButtonMouseDown);
			slideRight.MouseUp += new MouseEventHandler(OnButtonMouseUp);
			slideRight.MouseMove += new MouseEventHandler(OnButtonMouseMove);
			close.Click += new EventHandler(OnButtonMouseClick);
			slideLeft.Click += new EventHandler(OnButtonMouseClick);
			slideRight.Click += new EventHandler(OnButtonMouseClick);
		}

		/// <summary>
		/// Passing true disables the button; invalidating makes the paint handler redraw the arrow
		/// unfilled.
		/// </summary>
		public void DisableRight(bool disable)
		{
			slideRight.Enabled = !disable;
			slideRight.Invalidate();
		}

		public void DisableLeft(bool disable)
		{
			slideLeft.Enabled = !disable;
			slideLeft.Invalidate();
		}

		public void DisableClose(bool disable)
		{
			// Close's paint handler does not read Enabled, so only the Enabled value changes here.
			close.Enabled = !disable;
			close.Invalidate();
		}

		/// <summary>
		/// Events are raised with this control as sender rather than the inner button.
		/// </summary>
		private void OnButtonMouseClick(object sender, EventArgs e)
		{
			DockSpecialButton button = (sender as DockSpecialButton);
			if(button != null)
			{
				if(button == close)
				{
					if(ClosePressed != null)
						ClosePressed(this, e);
				}
				else if(button == slideLeft)
				{
					if(LeftPressed != null)
						LeftPressed(this, e);
				}
				else if(button == slideRight)
				{
					if(RightPressed != null)
						RightPressed(this, e);
				}
			}
		}

		/// <summary>
		/// Sets the hot flag of the button that raised the event and invalidates only that button;
		/// a sender that is not a DockSpecialButton is ignored.
		/// </summary>
		private void OnButtonMouseEnter(object sender, EventArgs e)
		{
			DockSpecialButton button = (sender as DockSpecialButton);
			if(button != null)
			{
				if(button == close)
				{
					closeHot = true;
					close.Invalidate();
				}
				else if(button == slideLeft)
				{
					leftHot = true;
					slideLeft.Invalidate();				
				}
				else if(button == slideRight)
				{
					rightHot = true;
					slideRight.Invalidate();
				}
			}
		}

		private void OnButtonMouseLeave(object sender, EventArgs e)
		{
			DockSpecialButton button = (sender as DockSpecialButton);
			if(button != null)
			{
				if(button == close)
				{
					closeHot = false;
					close.Invalidate();
				}
				else if(button == slideLeft)
				{
					leftHot = false;
					slideLeft.Invalidate();
				}
				else if(button == slideRight)
				{
					rightHot = false;
					slideRight.Invalidate();
				}
			}
		}

		/// <summary>
		/// Press and release track each button's pressed flag the same way that enter and leave
		/// track hot.
		/// </summary>
		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
			DockSpecialButton button = (sender as DockSpecialButton);
			if(button != null)
			{
				if(button == close)
				{
					closePressed = true;
					close.Invalidate();
				}
				else if(button == slideLeft)
				{
					leftPressed = true;
					slideLeft.Invalidate();
				}
				else if(button == slideRight)
				{
					rightPressed = true;
					slideRight.Invalidate();
				}
			}
		}

		private void OnButtonMouseUp(object sender, MouseEventArgs e)
		{
			DockSpecialButton button = (sender as DockSpecialButton);
			if(button != null)
			{
				if(button == close)
				{
					closePressed = false;
					close.Invalidate();
				}
				else if(button == slideLeft)
				{
					leftPressed = false;
					slideLeft.Invalidate();
				}
				else if(button == slideRight)
				{
					rightPressed = false;
					slideRight.Invalidate();
				}
			}
			// Cleared on every release, so the next press starts with borders visible.
			movedAway = false;
		}

		private void OnButtonMouseMove(object sender, MouseEventArgs e)
		{
			bool prev = movedAway;
			bool buttonPressed = false;
			DockSpecialButton button = (sender as DockSpecialButton);
			if(button != null)
			{
				if(button == close)
					buttonPressed = closePressed;
				else if(button == slideLeft)
					buttonPressed = leftPressed;
				else if(button == slideRight)
					buttonPressed = rightPressed;
			}
			// movedAway is set only when the button is pressed and the pointer is outside its
			// client area. The button repaints only when the flag flips, so dragging out of a
			// pressed close button redraws it once without the sunken border.
			if(buttonPressed && !button.ClientRectangle.Contains(e.X, e.Y))
				movedAway = true;
			else
				movedAway = false;
			if(prev != movedAway)
				button.Invalidate();
		}

		/// <summary>
		/// Draws a left-pointing triangle around the button center (cx, cy). The tip is at (cx-2,
		/// cy) and the base runs from (cx+2, cy-4) to (cx+2, cy+4), giving a triangle 4 pixels wide
		/// and 8 tall.
		/// </summary>
		private void OnSlideLeftButtonPaint(object sender, PaintEventArgs e)
		{
			e.Graphics.FillRectangle(new SolidBrush(slideLeft.BackColor), slideLeft.ClientRectangle);

			Point p1, p2, p3;
			Point center = new Point(slideLeft.ClientRectangle.X + slideLeft.ClientRectangle.Width/2,
				slideLeft.ClientRectangle.Y + slideLeft.ClientRectangle.Height/2);
			p1 = new Point(center.X - 2, center.Y);
			p2 = new Point(center.X + 2, center.Y - 4);
			p3 = new Point(center.X + 2, center.Y + 4);
			
			GraphicsPath left = new GraphicsPath();
			left.AddLine(p1, p2);
			left.AddLine(p2, p3);
			left.AddLine(p3, p1);
			
			// Only an enabled button gets a filled triangle; the outline below is drawn in both
			// states.
			if(slideLeft.Enabled)
			{
				e.Graphics.FillPath(new SolidBrush(slideLeft.ForeColor), left);
				left.Dispose();
			}
			
			e.Graphics.DrawLine(new Pen(slideLeft.ForeColor, 1), p1, p2);
			e.Graphics.DrawLine(new Pen(slideLeft.ForeColor, 1), p2, p3);
			e.Graphics.DrawLine(new Pen(slideLeft.ForeColor, 1), p3, p1);	

			// Pressed wins over hot, and neither border is drawn while movedAway is set.
			if(! movedAway)
			{
				if(leftPressed)
					ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(center.X - 6, center.Y-6, center.X+6, center.Y+5), Border3DStyle.SunkenOuter);
				else if(leftHot)
					ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(center.X - 6, center.Y-6, center.X+6, center.Y+5), Border3DStyle.RaisedOuter);
			}
		}
		
		/// <summary>
		/// Mirror of the left arrow: the tip is at (cx+2, cy) and the base at cx-2.
		/// </summary>
		private void OnSlideRightButtonPaint(object sender, PaintEventArgs e)
		{
			e.Graphics.FillRectangle(new SolidBrush(slideRight.BackColor), slideRight.ClientRectangle);

			Point p1, p2, p3;
			Point center = new Point(slideRight.ClientRectangle.X + slideRight.ClientRectangle.Width/2,
				slideRight.ClientRectangle.Y + slideRight.ClientRectangle.Height/2);
			p1 = new Point(center.X + 2, center.Y);
			p2 = new Point(center.X - 2, center.Y - 4);
			p3 = new Point(center.X - 2, center.Y + 4);
			
			GraphicsPath left = new GraphicsPath();
			left.AddLine(p1, p2);
			left.AddLine(p2, p3);
			left.AddLine(p3, p1);
			
			if(slideRight.Enabled)
			{
				e.Graphics.FillPath(new SolidBrush(slideRight.ForeColor), left);
				left.Dispose();
			}

			e.Graphics.DrawLine(new Pen(slideRight.ForeColor, 1), p1, p2);
			e.Graphics.DrawLine(new Pen(slideRight.ForeColor, 1), p2, p3);
			e.Graphics.DrawLine(new Pen(slideRight.ForeColor, 1), p3, p1);	

			if(! movedAway)
			{
				if(rightPressed)
					ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(center.X - 6, center.Y-6, center.X+6, center.Y+5), Border3DStyle.SunkenOuter);
				else if(rightHot)
					ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(center.X - 6, center.Y-6, center.X+6, center.Y+5), Border3DStyle.RaisedOuter);
			
			}
		}

		/// <summary>
		/// Draws the cross as eight short segments from the center, two per arm. Each second
		/// segment is offset by one pixel to thicken the arm, and the right arms start one pixel
		/// right of center.
		/// </summary>
		private void OnCloseButtonPaint(object sender, PaintEventArgs e)
		{
			e.Graphics.FillRectangle(new SolidBrush(close.BackColor), close.ClientRectangle);

			Point p1, p2;
			Point center = new Point(close.ClientRectangle.X + close.ClientRectangle.Width/2,
				close.ClientRectangle.Y + close.ClientRectangle.Height/2);
			 
			p1 = new Point(center.X, center.Y);
			p2 = new Point(center.X - 3, center.Y - 3);
			e.Graphics.DrawLine(new Pen(close.ForeColor, 1), p1, p2);		
			
			p1 = new Point(center.X, center.Y - 1);
			p2 = new Point(center.X - 2, center.Y - 3);
			e.Graphics.DrawLine(new Pen(close.ForeColor, 1), p1, p2);		
		
			p1 = new Point(center.X + 1, center.Y);
			p2 = new Point(center.X + 4, center.Y - 3);
			e.Graphics.DrawLine(new Pen(close.ForeColor, 1), p1, p2);		

			p1 = new Point(center.X + 1, center.Y - 1);
			p2 = new Point(center.X + 3, center.Y - 3);
			e.Graphics.DrawLine(new Pen(close.ForeColor, 1), p1, p2);		

			p1 = new Point(center.X + 1, center.Y);
			p2 = new Point(center.X + 4, center.Y + 3);
			e.Graphics.DrawLine(new Pen(close.ForeColor, 1), p1, p2);		
		
			p1 = new Point(center.X + 1, center.Y + 1);
			p2 = new Point(center.X + 3, center.Y + 3);
			e.Graphics.DrawLine(new Pen(close.ForeColor, 1), p1, p2);		

			p1 = new Point(center.X , center.Y);
			p2 = new Point(center.X - 3, center.Y + 3);
			e.Graphics.DrawLine(new Pen(close.ForeColor, 1), p1, p2);		
			
			p1 = new Point(center.X , center.Y + 1);
			p2 = new Point(center.X - 2, center.Y + 3);
			e.Graphics.DrawLine(new Pen(close.ForeColor, 1), p1, p2);		

			if(! movedAway)
			{
				if(closePressed)
					ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(center.X - 6, center.Y-6, center.X+5, center.Y+5), Border3DStyle.SunkenOuter);
				else if(closeHot)
					ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(center.X - 6, center.Y-6, center.X+5, center.Y+5), Border3DStyle.RaisedOuter);
			}
		}

		public event EventHandler RightPressed;
		public event EventHandler LeftPressed;
		public event EventHandler ClosePressed;

	}
}
