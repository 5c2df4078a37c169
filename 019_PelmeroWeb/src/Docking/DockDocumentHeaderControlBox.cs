/*
 * Draws a strip of three buttons (a left arrow, a right arrow and a close glyph) and turns clicks
 * on them into the box's own LeftPressed, RightPressed and ClosePressed events. The pointer
 * handlers set a hot or pressed flag for the button concerned and invalidate that button. Its
 * paint handler reads those flags and draws a raised frame when the button is hot or a sunken one
 * when it is pressed. A single movedAway flag, shared by all three buttons, hides the frame while
 * a pressed button is dragged off. The Disable methods only toggle Enabled and repaint, which
 * makes an arrow change between filled and outline.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Shared;

namespace Pelmero.Web.Docking{
	/// <summary>
	/// DockDocumentHolderHeaderControlBox
	/// </summary>
	[ToolboxItem(false)]
	public class DockDocumentHeaderControlBox : UserControl{
		/// <summary>
		/// The three child buttons. Their faces are drawn by this class's handlers, which the
		/// constructor hooks to each button's Painting event.
		/// </summary>
		private DockSpecialButton slideLeft,slideRight;
		private DockSpecialButton	close;
		/// <summary>
		/// Hot means the pointer is over that button. Pressed means a mouse button went down on it
		/// and has not come up yet. movedAway is one flag for all three buttons and is true while
		/// the pressed button is dragged outside its own bounds.
		/// </summary>
		private bool closeHot,closePressed,movedAway;
		private bool leftHot,leftPressed;
		private bool rightHot,rightPressed;
		/// <summary>
		/// Constructor
		/// </summary>
		public DockDocumentHeaderControlBox(){
			// The buttons are docked inside 2 pixels of padding on every side, so they get 29-4 =
			// 25 pixels of height and 48-4 = 44 of width.
			Height=29;
			Width=48;
			DockPadding.All=2;
			BackColor=SystemColors.Info;
			slideLeft=new DockSpecialButton();
			slideLeft.Width=13;
			slideRight=new DockSpecialButton();
			slideRight.Width=13;
			close=new DockSpecialButton();
			close.Width=18;
			slideRight.Dock=DockStyle.Left;
			slideLeft.Dock=DockStyle.Left;
			close.Dock=DockStyle.Fill;
			// Docking works from the highest index in Controls downward. slideLeft, added last,
			// takes the leftmost 13 pixels and slideRight the next 13. close fills the rest, 44-26
			// = 18 pixels, which matches its Width. Changing the Add order changes the
			// left-to-right order.
			Controls.Add(close);
			Controls.Add(slideRight);
			Controls.Add(slideLeft);
			slideLeft.Painting += new PaintEventHandler(OnSlideLeftButtonPaint);
			slideRight.Painting += new PaintEventHandler(OnSlideRightButtonPaint);
			close.Painting += new PaintEventHandler(OnCloseButtonPaint);

			// The same handlers serve all three buttons, and each one tells them apart by
			// comparing the sender with the fields.
			close.MouseEnter+= new EventHandler(OnButtonMouseEnter);
			close.MouseLeave+= new EventHandler(OnButtonMouseLeave);
			slideLeft.MouseEnter+= new EventHandler(OnButtonMouseEnter);
			slideLeft.MouseLeave+= new EventHandler(OnButtonMouseLeave);
			slideRight.MouseEnter+= new EventHandler(OnButtonMouseEnter);
			slideRight.MouseLeave+= new EventHandler(OnButtonMouseLeave);

			close.MouseDown += new MouseEventHandler(OnButtonMouseDown);
			close.MouseUp += new MouseEventHandler(OnButtonMouseUp);
			close.MouseMove += new MouseEventHandler(OnButtonMouseMove);
			slideLeft.MouseDown += new MouseEventHandler(OnButtonMouseDown);
			slideLeft.MouseUp += new MouseEventHandler(OnButtonMouseUp);
			slideLeft.MouseMove += new MouseEventHandler(OnButtonMouseMove);
			slideRight.MouseDown += new MouseEventHandler(OnButtonMouseDown);
			slideRight.MouseUp += new MouseEventHandler(OnButtonMouseUp);
			slideRight.MouseMove += new MouseEventHandler(OnButtonMouseMove);

			close.Click+= new EventHandler(OnButtonMouseClick);
			slideLeft.Click+= new EventHandler(OnButtonMouseClick);
			slideRight.Click+= new EventHandler(OnButtonMouseClick);
		}

		public void DisableRight(bool disable){
			slideRight.Enabled=!disable;
			slideRight.Invalidate();
		}

		public void DisableLeft(bool disable){
			slideLeft.Enabled=!disable;
			slideLeft.Invalidate();
		}

		public void DisableClose(bool disable){
			close.Enabled=!disable;
			close.Invalidate();
		}

		/// <summary>
		/// Raises the public event that matches the clicked button, with this box as sender rather
		/// than the button. A sender that is none of the three buttons is ignored.
		/// </summary>
		private void OnButtonMouseClick(object sender,EventArgs e){
			DockSpecialButton l=(sender as DockSpecialButton);
			if (l!=null){
				if (l==close){
					if (ClosePressed!=null)
						ClosePressed(this,e);
				}else if(l==slideLeft){
					if (LeftPressed!=null)
						LeftPressed(this,e);
				}else if(l==slideRight){
					if (RightPressed!=null)
						RightPressed(this,e);
				}
			}
		}

		private void OnButtonMouseEnter(object sender,EventArgs e){
			DockSpecialButton l=(sender as DockSpecialButton);
			if (l!=null){
				if (l==close){
					closeHot=true;
					close.Invalidate();
				}else if(l==slideLeft){
					leftHot=true;
					slideLeft.Invalidate();
				}else if(l==slideRight){
					rightHot=true;
					slideRight.Invalidate();
				}
			}
		}

		private void OnButtonMouseLeave(object sender,EventArgs e){
			DockSpecialButton l=(sender as DockSpecialButton);
			if (l!=null){
				if (l==close){
					closeHot=false;
					close.Invalidate();
				}else if(l==slideLeft){
					leftHot=false;
					slideLeft.Invalidate();
				}else if(l==slideRight){
					rightHot=false;
					slideRight.Invalidate();
				}
			}
		}

		private void OnButtonMouseDown(object sender,MouseEventArgs e){
			DockSpecialButton l=(sender as DockSpecialButton);
			if (l!=null){
				if (l==close){
					closePressed=true;
					close.Invalidate();
				}else if(l==slideLeft){
					leftPressed=true;
					slideLeft.Invalidate();
				}else if(l==slideRight){
					rightPressed=true;
					slideRight.Invalidate();
				}
			}
		}

		private void OnButtonMouseUp(object sender,MouseEventArgs e){
			DockSpecialButton l=(sender as DockSpecialButton);
			if (l!=null){
				if (l==close){
					closePressed=false;
					close.Invalidate();
				}else if(l==slideLeft){
					leftPressed=false;
					slideLeft.Invalidate();
				}else if(l==slideRight){
					rightPressed=false;
					slideRight.Invalidate();
				}
			}
			// Clearing movedAway here ends any drag-off state, whichever button the mouse went up
			// on.
			movedAway=false;
		}

		/// <summary>
		/// While a button is pressed, leaving its ClientRectangle sets movedAway. The flag stays
		/// set even if the pointer comes back, until mouse-up or a move over an unpressed button
		/// clears it. The old value is kept in h so the button is invalidated only when the flag
		/// changes, not on every move.
		/// </summary>
		private void OnButtonMouseMove(object sender,MouseEventArgs e){
			bool h=movedAway;
			bool isPressed=false;

			DockSpecialButton l=(sender as DockSpecialButton);
			if (l!=null){
				if (l==close){
					isPressed=closePressed;
				}else if(l==slideLeft){
					isPressed=leftPressed;
				}else if(l==slideRight){
					isPressed=rightPressed;
				}
			}

			if (isPressed){
				if (!l.ClientRectangle.Contains(e.X,e.Y))
					movedAway=true;
			}else{
				movedAway=false;
			}

			if (h!=movedAway){
				l.Invalidate();
			}
		}

		/// <summary>
		/// Paints a left-pointing triangle centred in the button. For a 13 by 25 client area at the
		/// origin, c = (6,12), the tip p1 = (4,12) and the base corners are p2 = (8,8) and p3 =
		/// (8,16). The triangle is filled only when the button is enabled, but its outline is
		/// always drawn, so a disabled arrow looks hollow.
		/// </summary>
		private void OnSlideLeftButtonPaint(object sender,PaintEventArgs e){
			e.Graphics.FillRectangle(new SolidBrush(slideLeft.BackColor),slideLeft.ClientRectangle);
			GraphicsPath p;
			Point p1,p2,p3,c;
			c=new Point(slideLeft.ClientRectangle.X+(slideLeft.ClientRectangle.Width/2),slideLeft.ClientRectangle.Y+(slideLeft.ClientRectangle.Height/2));
			p1=new Point(c.X-2,c.Y);
			p2=new Point(c.X+2,c.Y-4);
			p3=new Point(c.X+2,c.Y+4);
			p = new GraphicsPath();
			p.AddLine(p1,p2);
			p.AddLine(p2,p3);
			p.AddLine(p3,p1);
			if (slideLeft.Enabled==true){
				e.Graphics.FillPath(new SolidBrush(slideLeft.ForeColor),p);
				p.Dispose();
			}
			e.Graphics.DrawLine(new Pen(slideLeft.ForeColor,1),p1,p2);
			e.Graphics.DrawLine(new Pen(slideLeft.ForeColor,1),p2,p3);
			e.Graphics.DrawLine(new Pen(slideLeft.ForeColor,1),p3,p1);
			// No frame is drawn while movedAway is set. Pressed is checked before hot, so a
			// pressed button shows sunken even while the pointer is over it.
			if(!movedAway){
				if(leftPressed)
					ControlPaint.DrawBorder3D(e.Graphics,new Rectangle(c.X-6,c.Y-6,c.X+6,c.Y+5),Border3DStyle.SunkenOuter);			
				else if(leftHot)
					ControlPaint.DrawBorder3D(e.Graphics,new Rectangle(c.X-6,c.Y-6,c.X+6,c.Y+5),Border3DStyle.RaisedOuter);			
			}
		}

		/// <summary>
		/// Mirror of the left arrow: the tip sits at c.X+2 and the base at c.X-2, so the triangle
		/// points right.
		/// </summary>
		private void OnSlideRightButtonPaint(object sender,PaintEventArgs e){
			e.Graphics.FillRectangle(new SolidBrush(slideRight.BackColor),slideRight.ClientRectangle);
			Point p1,p2,p3,c;
			GraphicsPath p;
			c=new Point(slideRight.ClientRectangle.X+(slideRight.ClientRectangle.Width/2),slideRight.ClientRectangle.Y+(slideRight.ClientRectangle.Height/2));
			p1=new Point(c.X+2,c.Y);
			p2=new Point(c.X-2,c.Y-4);
			p3=new Point(c.X-2,c.Y+4);
			p = new GraphicsPath();
			p.AddLine(p1,p2);
			p.AddLine(p2,p3);
			p.AddLine(p3,p1);
			if (slideRight.Enabled==true){
				e.Graphics.FillPath(new SolidBrush(slideRight.ForeColor),p);
				p.Dispose();
			}
			e.Graphics.DrawLine(new Pen(slideRight.ForeColor,1),p1,p2);
			e.Graphics.DrawLine(new Pen(slideRight.ForeColor,1),p2,p3);
			e.Graphics.DrawLine(new Pen(slideRight.ForeColor,1),p3,p1);
			if(!movedAway){
				if(rightPressed)
					ControlPaint.DrawBorder3D(e.Graphics,new Rectangle(c.X-6,c.Y-6,c.X+6,c.Y+5),Border3DStyle.SunkenOuter);			
				else if(rightHot)
					ControlPaint.DrawBorder3D(e.Graphics,new Rectangle(c.X-6,c.Y-6,c.X+6,c.Y+5),Border3DStyle.RaisedOuter);			
			}
		}

		/// <summary>
		/// Draws an X as four arms meeting at the centre. Each arm is drawn twice, the second line
		/// offset by one pixel, which thickens it. The right-hand arms start at c.X+1, so the
		/// halves meet across two columns. Unlike the arrows, nothing here depends on Enabled.
		/// </summary>
		private void OnCloseButtonPaint(object sender,PaintEventArgs e){
			e.Graphics.FillRectangle(new SolidBrush(close.BackColor),close.ClientRectangle);
			Point p1,p2,c;
			c=new Point(close.ClientRectangle.X+(close.ClientRectangle.Width/2),close.ClientRectangle.Y+(close.ClientRectangle.Height/2));
			p1=new Point(c.X,c.Y);
			p2=new Point(c.X-3,c.Y-3);
			e.Graphics.DrawLine(new Pen(close.ForeColor,1),p1,p2);
			p1=new Point(c.X,c.Y-1);
			p2=new Point(c.X-2,c.Y-3);
			e.Graphics.DrawLine(new Pen(close.ForeColor,1),p1,p2);

			p1=new Point(c.X+1,c.Y);
			p2=new Point(c.X+4,c.Y-3);
			e.Graphics.DrawLine(new Pen(close.ForeColor,1),p1,p2);
			p1=new Point(c.X+1,c.Y-1);
			p2=new Point(c.X+3,c.Y-3);
			e.Graphics.DrawLine(new Pen(close.ForeColor,1),p1,p2);

			p1=new Point(c.X+1,c.Y);
			p2=new Point(c.X+4,c.Y+3);
			e.Graphics.DrawLine(new Pen(close.ForeColor,1),p1,p2);
			p1=new Point(c.X+1,c.Y+1);
			p2=new Point(c.X+3,c.Y+3);
			e.Graphics.DrawLine(new Pen(close.ForeColor,1),p1,p2);

			p1=new Point(c.X,c.Y);
			p2=new Point(c.X-3,c.Y+3);
			e.Graphics.DrawLine(new Pen(close.ForeColor,1),p1,p2);
			p1=new Point(c.X,c.Y+1);
			p2=new Point(c.X-2,c.Y+3);
			e.Graphics.DrawLine(new Pen(close.ForeColor,1),p1,p2);

			if(!movedAway){
				if(closePressed)
					ControlPaint.DrawBorder3D(e.Graphics,new Rectangle(c.X-6,c.Y-6,c.X+5,c.Y+5),Border3DStyle.SunkenOuter);			
				else if(closeHot)
					ControlPaint.DrawBorder3D(e.Graphics,new Rectangle(c.X-6,c.Y-6,c.X+5,c.Y+5),Border3DStyle.RaisedOuter);			
			}
		}

		/// <summary>Event occurs when button on right is pressed</summary>
		public event EventHandler RightPressed;
		/// <summary>Event occurs when button on left is pressed</summary>
		public event EventHandler LeftPressed;
		/// <summary>Event occurs when button close is pressed</summary>
		public event EventHandler ClosePressed;
	}
}
