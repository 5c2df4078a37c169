using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pelmero.Windows.Forms.Docking
{
    /// <summary>
    /// A UserControl derived class that includes Pin and Close buttons that will be included in 
    /// DockingToolWindow Header.
    /// </summary>
    public class DockToolWindowHeaderControlBox : UserControl
    {
        #region Fields
        /// <summary>
        /// Determines if pin button is drawn in vertical pin state.
        /// </summary>
        private bool pinVertical = false;
        /// <summary>
        /// Determines if mouse is over the close button
        /// </summary>
        private bool closeHot = false;
        /// <summary>
        /// Determines if close is pressed
        /// </summary>
        private bool closePressed = false;
        /// <summary>
        /// Determines if moved mouse away from the close button and closePressed is true.
        /// </summary>
        private bool movedAway = false;
        /// <summary>
        /// Determines if mouse is over the pin button.
        /// </summary>
        private bool pinHot = false;
        /// <summary>
        /// Determines if pin is pressed
        /// </summary>
        private bool pinPressed = false;
        /// <summary>
        /// An special button for representing the pin button
        /// </summary>
        private DockSpecialButton pin;
        /// <summary>
        /// An special button for representing the close button.
        /// </summary>
        private DockSpecialButton close;
        #endregion

        #region Constructors
        /// <summary>
        /// Base constructor for the class.
        /// </summary>
        public DockToolWindowHeaderControlBox()
        {
            // Padding of 2 on each side leaves 33 px of width: the pin takes 18 on the left and
            // the close button fills the remaining 15. The height of 29 leaves 25 px for both.
            this.Height = 29;
            this.Width = 37;
            this.DockPadding.All = 2;

            //create buttons
            pin = new DockSpecialButton();
            pin.Width = 18;
            close = new DockSpecialButton();
            close.Width = 18;

            pin.Dock = DockStyle.Left;
            close.Dock = DockStyle.Fill;

            // Close must be added before pin. Docking runs from the last child to the first, so
            // pin takes its left strip first and the Fill button gets what is left.
            this.Controls.Add(close);
            this.Controls.Add(pin);

            //add paint handlers
            pin.Painting += new PaintEventHandler(OnPinButtonPaint);
            close.Painting += new PaintEventHandler(OnCloseButtonPaint);

            //add mouse handlers
            close.MouseEnter += new EventHandler(OnButtonMouseEnter);
            close.MouseLeave += new EventHandler(OnButtonMouseLeave);
            pin.MouseEnter += new EventHandler(OnButtonMouseEnter);
            pin.MouseLeave += new EventHandler(OnButtonMouseLeave);
            close.MouseDown += new MouseEventHandler(OnButtonMouseDown);
            close.MouseUp += new MouseEventHandler(OnButtonMouseUp);
            close.MouseMove += new MouseEventHandler(OnButtonMouseMove);
            pin.MouseDown += new MouseEventHandler(OnButtonMouseDown);
            pin.MouseUp += new MouseEventHandler(OnButtonMouseUp);
            pin.MouseMove += new MouseEventHandler(OnButtonMouseMove);

            //add click handlers.
            close.Click += new EventHandler(OnButtonMouseClick);
            pin.Click += new EventHandler(OnButtonMouseClick);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Disables and enables pin button
        /// </summary>
        /// <param name="disable">true to disable; false otherwise</param>
        public void DisablePin(bool disable) 
        {
            // Disabled buttons receive no mouse input or Click. Invalidate makes the button
            // repaint at once.
            this.pin.Enabled = !disable;
            this.pin.Invalidate();
        }

        public void DisableClose(bool disable) 
        {
            this.close.Enabled = !disable;
            this.close.Invalidate();
        }
        #endregion

        #region Non-Public Button Events
        /// <summary>
        /// Called when a button is clicked.
        /// </summary>
        /// <param name="sender">Sender object which must be close or pin buttons</param>
        /// <param name="e">No data sent</param>
        private void OnButtonMouseClick(object sender, EventArgs e) 
        {
            // Both buttons share these handlers and are told apart by reference; a sender that is
            // neither is ignored.
            DockSpecialButton btn = sender as DockSpecialButton;
            if (btn != null)
            {
                if (btn == close)
                {
                    if (ClosePressed != null)
                        ClosePressed(this, e);
                }
                else if (btn == pin)
                {
                    // Toggles the field directly instead of using PinVertical, so PinToggled is
                    // raised once here and not a second time through the setter.
                    pinVertical = !pinVertical;
                    pin.Invalidate();
                    if (PinToggled != null)
                        PinToggled(this, e);
                }
            }
        }
        /// <summary>
        /// Called when mouse enters button client area
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">No data sent</param>
        private void OnButtonMouseEnter(object sender, EventArgs e) 
        {
            DockSpecialButton btn = sender as DockSpecialButton;
            if (btn != null)
            {
                if (btn == close)
                {
                    this.closeHot = true;
                    this.close.Invalidate();
                }
                else if (btn == pin)
                {
                    this.pinHot = true;
                    this.pin.Invalidate();
                }
            }
        }
        /// <summary>
        /// Called when mouse leaves the client area of the button
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">No data sent</param>
        private void OnButtonMouseLeave(object sender, EventArgs e) 
        {
            DockSpecialButton btn = sender as DockSpecialButton;
            if (btn != null)
            {
                if (btn == close)
                {
                    this.closeHot = false;
                    this.close.Invalidate();
                }
                else if (btn == pin)
                {
                    this.pinHot = false;
                    this.pin.Invalidate();
                }
            }

        }
        /// <summary>
        /// Called when mouse is pressed in button area.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Mouse event args data</param>
        private void OnButtonMouseDown(object sender, MouseEventArgs e) 
        {
            DockSpecialButton btn = sender as DockSpecialButton;
            if (btn != null)
            {
                if (btn == close)
                {
                    this.closePressed = true;
                    this.close.Invalidate();
                }
                else if (btn == pin)
                {
                    this.pinPressed = true;
                    this.pin.Invalidate();
                }
            }

        }
        /// <summary>
        /// Called when mouse is released in button area.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Mouse event args data</param>
        private void OnButtonMouseUp(object sender, MouseEventArgs e) 
        {
            DockSpecialButton btn = sender as DockSpecialButton;
            if (btn != null)
            {
                if (btn == close)
                {
                    this.closePressed = false;
                    this.close.Invalidate();
                }
                else if (btn == pin)
                {
                    this.pinPressed = false;
                    this.pin.Invalidate();
                }
            }
            // Cleared for whichever button was released, so the next press starts with its frame
            // shown.
            this.movedAway = false;
        }
        /// <summary>
        /// Called when mouse moves in the area of the button.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Mouse event args data</param>
        private void OnButtonMouseMove(object sender, MouseEventArgs e) 
        {
            // The previous value is kept so the button repaints only when movedAway changes, not
            // on every mouse move.
            bool b=this.movedAway;

            bool pressed = false;
            DockSpecialButton btn = sender as DockSpecialButton;
            if (btn != null)
            {
                if (btn == close)
                    pressed=this.closePressed;
                else if (btn == pin)
                    pressed=this.pinPressed;
            }
            // While a button is held, leaving its client area hides the pressed or hot frame, and
            // coming back shows it again. Without a press, movedAway is always false.
            if (pressed && !btn.ClientRectangle.Contains(e.X,e.Y))
                this.movedAway=true;
            else
                this.movedAway = false;

            if(b!=this.movedAway) 
                btn.Invalidate();

        }
        /// <summary>
        /// Called when button should be drawn.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Paint event arguments with Graphics object.</param>
        private void OnPinButtonPaint(object sender, PaintEventArgs e)
        {
            // Both glyphs use the ForeColor of this control box, not the button's own ForeColor;
            // the background uses the button's BackColor.
            Color fgcolor = this.ForeColor;
            e.Graphics.FillRectangle(new SolidBrush(pin.BackColor), pin.ClientRectangle);
            Point pinPoint = new Point(0, 0);
            pinPoint.X = pin.ClientRectangle.X + pin.ClientRectangle.Width / 2;
            // The glyph centre sits 2 px above the middle, e.g. an 18x25 pin gives (9, 10).
            pinPoint.Y = pin.ClientRectangle.Y + pin.ClientRectangle.Height / 2 -2;

            Point pt1 = new Point(0, 0);
            Point pt2 = new Point(0, 0);
            Rectangle rect;
            if (pinVertical)
            {
                // Both pin states use the same 15x14 frame around the unshifted centre, e.g. (3,
                // 5) for centre (9, 10), so the frame does not jump when the pin toggles.
                rect = new Rectangle(pinPoint.X - 6, pinPoint.Y - 5, 15, 14);

                pt1 = new Point(pinPoint.X - 2, pinPoint.Y - 2);
                pt2 = new Point(pinPoint.X + 2, pinPoint.Y - 2);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X + 2, pinPoint.Y + 3);
                pt2 = new Point(pinPoint.X + 2, pinPoint.Y - 2);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X + 1, pinPoint.Y + 3);
                pt2 = new Point(pinPoint.X + 1, pinPoint.Y - 2);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X - 2, pinPoint.Y - 2);
                pt2 = new Point(pinPoint.X - 2, pinPoint.Y + 3);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X - 3, pinPoint.Y + 3);
                pt2 = new Point(pinPoint.X + 3, pinPoint.Y + 3);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X, pinPoint.Y + 3);
                pt2 = new Point(pinPoint.X, pinPoint.Y + 6);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);

            }
            else
            {
                rect = new Rectangle(pinPoint.X - 6, pinPoint.Y - 5, 15, 14);
                // The horizontal glyph is drawn around a centre moved 2 px right and 1 px down.
                // The frame above was already computed, and the move is undone after drawing.
                pinPoint.X = pinPoint.X+2;
                pinPoint.Y = pinPoint.Y + 1;

                pt1 = new Point(pinPoint.X - 3, pinPoint.Y - 2);
                pt2 = new Point(pinPoint.X + 3, pinPoint.Y - 2);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X + 3, pinPoint.Y + 2);
                pt2 = new Point(pinPoint.X + 3, pinPoint.Y - 2);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X - 3, pinPoint.Y + 2);
                pt2 = new Point(pinPoint.X + 3, pinPoint.Y + 2);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X - 3, pinPoint.Y + 1);
                pt2 = new Point(pinPoint.X + 3, pinPoint.Y + 1);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X - 3, pinPoint.Y - 3);
                pt2 = new Point(pinPoint.X - 3, pinPoint.Y + 3);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
                pt1 = new Point(pinPoint.X - 6, pinPoint.Y);
                pt2 = new Point(pinPoint.X - 3, pinPoint.Y);
                e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);

                pinPoint.X = pinPoint.X - 2;
                pinPoint.Y = pinPoint.Y- 1;
            }
            // Pressed takes precedence over hot; while the pointer has moved away from a held
            // button, neither frame is drawn.
            if (!movedAway)
            {
                if (pinPressed)
                {
                    ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.SunkenOuter);
                }
                else if (pinHot)
                {
                    ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.RaisedOuter);				
                }
            }
        }
        /// <summary>
        /// Called when button should be drawn.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Paint event arguments with Graphics object.</param>
        private void OnCloseButtonPaint(object sender, PaintEventArgs e)
        {
            Color fgcolor = this.ForeColor;
            e.Graphics.FillRectangle(new SolidBrush(close.BackColor), close.ClientRectangle);

            // The cross is centred in the close button, e.g. 15x25 gives (7, 12). Its 14x13 frame
            // then starts at (1, 6) and ends inside the button at x=15.
            Point closePt = new Point(close.ClientRectangle.X+close.ClientRectangle.Width/2,close.ClientRectangle.Y+close.ClientRectangle.Height/2);

            Point pt1 = new Point(closePt.X, closePt.Y);
            Point pt2 = new Point(closePt.X - 3, closePt.Y - 3);
            e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
            pt1 = new Point(closePt.X, closePt.Y - 1);
            pt2 = new Point(closePt.X - 2, closePt.Y - 3);
            e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
            pt1 = new Point(closePt.X + 1, closePt.Y);
            pt2 = new Point(closePt.X + 4, closePt.Y - 3);
            e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
            pt1 = new Point(closePt.X + 1, closePt.Y - 1);
            pt2 = new Point(closePt.X + 3, closePt.Y - 3);
            e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
            pt1 = new Point(closePt.X + 1, closePt.Y);
            pt2 = new Point(closePt.X + 4, closePt.Y + 3);
            e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
            pt1 = new Point(closePt.X + 1, closePt.Y + 1);
            pt2 = new Point(closePt.X + 3, closePt.Y + 3);
            e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
            pt1 = new Point(closePt.X, closePt.Y);
            pt2 = new Point(closePt.X - 3, closePt.Y + 3);
            e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);
            pt1 = new Point(closePt.X, closePt.Y + 1);
            pt2 = new Point(closePt.X - 2, closePt.Y + 3);
            e.Graphics.DrawLine(new Pen(fgcolor), pt1, pt2);

            if (!movedAway)
            {
                if (closePressed)
                {
                    ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(closePt.X - 6, closePt.Y - 6, 14, 13), Border3DStyle.SunkenOuter);
                }
                else if (closeHot)
                {
                    ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(closePt.X - 6, closePt.Y - 6, 14, 13), Border3DStyle.RaisedOuter);
                }
            }
        }
        #endregion Non-Public Button Events
        #region Public Properties
        /// <summary>
        /// True if pin button is drawn in vertical pin state; false otherwise
        /// </summary>
        public bool PinVertical
        {
            get { return this.pinVertical; }
            set 
            {
                if (pinVertical != value) 
                {
                    this.pinVertical = value;
                    // PinToggled is raised before the repaint is queued, and only when the value
                    // changes.
                    if (PinToggled != null) PinToggled(this, EventArgs.Empty);
                    pin.Invalidate();
                }
            }
        }
        #endregion
        #region Public Events
        /// <summary>
        /// Occurs when pin button is clicked
        /// </summary>
        public event EventHandler PinToggled;
        /// <summary>
        /// Occurs when close button is clicked.
        /// </summary>
        public event EventHandler ClosePressed;

        #endregion
    }
}
