/*
 * Draws its own background, image, text and border in an owner-drawn button, driven by hot and
 * pressed flags that the mouse handlers maintain. The background is lightened in HSV while the
 * button is hot or pressed. The image appears in grayscale when idle and in colour otherwise. Text
 * is centred in the space to the right of the image. A press that is dragged out of the button is
 * remembered, so it shows as pressed again if the pointer comes back before the button is
 * released.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Pelmero.Web
{
	[ToolboxItem(false)]
	public class ExplorerButton : System.Windows.Forms.Button
	{
		#region [ PRIVATES ]

		/// <summary>
		/// waspressed records that a press left the client area while the button was down, and it
		/// lasts until the next mouse up.
		/// </summary>
		private bool hot,pressed,waspressed;
		private Image image;

		#endregion

		#region [ CONSTRUCTORS ]

		public ExplorerButton()
		{
			image = null;

			this.ForeColor = SystemColors.Window;

			// With these styles OnPaint draws the whole control itself, with no separate
			// background erase and with double buffering against flicker.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.UserPaint,true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer,true);
		}
		
		public ExplorerButton(Image image)
			: this()
		{
			this.image = image;
		}

		public ExplorerButton(Image image, string text)
			: this()
		{
			this.image = image;
			this.Text  = text;
		}

		#endregion

		#region [ OVERRIDES ]

		protected override void OnPaint(PaintEventArgs e)
		{
			Image  img	= null;

			Rectangle bounds		= this.ClientRectangle;

			Tools.ColorHandler.HSV hsv = Tools.ColorHandler.RGBtoHSV(
				new Tools.ColorHandler.RGB(this.BackColor.R,this.BackColor.G,this.BackColor.B));
		
			if (this.hot || this.pressed)
            {
				// Raises the HSV value by a quarter of itself, so a value of 80 becomes 100.
				hsv.value = hsv.value + (hsv.value*25)/100;
                Tools.ColorHandler.HSVtoColor(hsv);
				e.Graphics.FillRectangle(new SolidBrush(Tools.ColorHandler.HSVtoColor(hsv)),this.ClientRectangle);
			}
            else
            {
				e.Graphics.FillRectangle(						
					new SolidBrush(this.BackColor),this.ClientRectangle);
			}

			if (this.image!=null)
			{
                Bitmap clone = null;
                // When idle, a clone is converted to grayscale so the button's own image is never
                // changed.
                if ((!this.hot) && (!this.pressed))
                    img = Tools.MakeImageGrayscale(clone = (Bitmap)this.image.Clone());
                else
                    img = this.image;

                bounds.Width   = img.Width;
                bounds.Height  = img.Height;
                bounds.X      += 4;
                // The image sits 4 px from the left and is centred vertically. For example, a
                // client area 24 high with a 16 high image gives Y = 12 - 8 = 4.
                bounds.Y       = bounds.Top + this.ClientRectangle.Height / 2 - img.Height / 2;
                e.Graphics.DrawImage(img, bounds);
                bounds.X      += img.Width;
                // The text rectangle becomes what lies right of the image. For a button 100 wide
                // with a 16 wide image, X is 20 and the width is 80. With no image, the text uses
                // the full client area.
                bounds.Width   = this.ClientRectangle.Width - 4;
                bounds.Width  -= img.Width;
                // The grayscale result and the clone are both disposed when they differ, while the
                // caller's image is left untouched.
                if (clone != null)
                {
                    if (img != clone)
                        img.Dispose();
                    clone.Dispose();
                }
			}
			
			// A disabled button draws its text with the system's disabled style.
			if (this.Text!="")
            {
				// A copy: under Mono the shared typographic format would keep these settings for every later user.
				StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
				sf.LineAlignment = StringAlignment.Center;
				sf.Alignment     = StringAlignment.Center;
				if (this.Enabled)
				{
                    e.Graphics.DrawString(this.Text, this.Font,
						new SolidBrush(this.ForeColor),bounds,sf);
				}
				else
                {
					ControlPaint.DrawStringDisabled(e.Graphics,this.Text, this.Font,
						this.ForeColor,bounds,sf);
				}
			}


			// The pressed state takes precedence over hot and gets the sunken border.
			if (this.pressed)
            {
                Pelmero.Drawing.ShapePaint.DrawBorder3D(e.Graphics, this.BackColor, this.ClientRectangle, 
                    Border3DStyle.SunkenInner, Border3DSide.All, false, false);
            }
            else if (this.hot)
            {
                Pelmero.Drawing.ShapePaint.DrawBorder3D(e.Graphics, this.BackColor, this.ClientRectangle,
                    Border3DStyle.RaisedOuter, Border3DSide.All, false, false);
            }
		}

		/// <summary>
		/// The base handler runs in every case, so the normal button events still fire.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
            if (this.Enabled)
                if (!this.pressed)
                {
                    this.pressed = true;
                    this.Invalidate();
                }

			base.OnMouseDown (e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
            if (this.Enabled)
                if (!this.hot)
                {
                    this.hot = true;
                    this.Invalidate();
                }
			base.OnMouseEnter(e);
		}
		
		/// <summary>
		/// Only one flag is cleared per leave, with pressed checked first. A repaint happens only
		/// if something was showing.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
            bool ef = this.hot || this.pressed;

            if (this.pressed)
                this.pressed = false;
			else if (this.hot)
                this.hot = false;

            if (ef)
                this.Invalidate();

			base.OnMouseLeave(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
            if (this.Enabled)
                if (this.pressed)
                {
                    this.pressed = false;
                    this.Invalidate();
                }

			// Cleared whether or not the button is enabled, so a press dragged outside is
			// forgotten once the mouse is released.
			waspressed  = false;

			base.OnMouseUp (e);
		}


		protected override void OnMouseMove(MouseEventArgs e)
		{
            // Collects whether any flag changed, so the button is invalidated at most once per
            // move.
            bool ef = false;// Invalidate

            if (this.Enabled)
            {
                // Leaving the client area while pressed moves the press into waspressed and clears
                // hot.
                if (!ClientRectangle.Contains(e.X, e.Y))
                {
                    if (this.pressed)
                    {
                        this.pressed = false;
                        this.waspressed = true;
                        ef = true;
                    }
                    if (this.hot)
                    {
                        this.hot = false;
                        ef = true;
                    }
                }
                else
                {
                    // Coming back inside restores a press that was dragged out and sets hot again.
                    if (!this.pressed && this.waspressed)
                    {
                        this.pressed = true;
                        ef = true;
                    }

                    if (!this.hot)
                    {
                        this.hot = true;
                        ef = true;
                    }
                }
                if (ef)
                    this.Invalidate();
            }
			base.OnMouseMove (e);
		}

		#endregion
	}
}
