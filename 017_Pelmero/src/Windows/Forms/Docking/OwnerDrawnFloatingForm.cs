/*
 * A floating dock window that drops the standard Windows frame and paints its own outer border,
 * inner border, caption bar, caption image and text, plus a small close button. Every colour,
 * brush, border style and size is read either from the model's floating theme, when IsThemed is
 * true, or from the form's own properties otherwise. RefreshLayout turns borderWidth and
 * captionHeight into DockPadding and into the close button's size and position, so the setters
 * that change those sizes call it before repainting. WndProc replaces non-client hit testing: the
 * painted caption acts as a title bar and the border strips and corners act as resize edges unless
 * resizing is disabled. WM_SIZING is clamped so the window never shrinks below the caption plus
 * two borders, and the nested button tracks hot, pressed and moved-away states to pick its brush
 * set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using Pelmero.Drawing;
using Pelmero.Windows.Forms.Docking.Theme;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms.Docking
{
  /// <summary>
  /// OwnerDrawnFloatingForm has a completely owner drawn border and an owner drawn close button.
  /// </summary>
  public class OwnerDrawnFloatingForm : FloatingForm, IBrushNotify
  {
		/// <summary>
		/// Owner-drawn close control; RefreshLayout sizes and places it, and OnPaint stops the
		/// caption text two pixels left of it.
		/// </summary>
		private SpecialButton closeButton;
		/// <summary>
		/// No initializer, so this starts at PlusBorderStyle's zero value; it is read only while
		/// the form is not themed.
		/// </summary>
		private PlusBorderStyle outerBorderStyle;
		/// <summary>
		/// Theme values win only while this is true and Theme is non-null (see IsThemed).
		/// </summary>
		private bool themeEnabled = true;
		/// <summary>
		/// Set by the constructors; when false, every border strip and corner answers WM_NCHITTEST
		/// with 0 instead of a resize code, so the frame cannot be dragged to resize.
		/// </summary>
		private bool canResize = true;
		private PlusBorderStyle innerBorderStyle = PlusBorderStyle.Solid;
		private Color innerBorderColor = Color.Transparent;
		private Color outerBorderColor = Color.Transparent;
		private PlusBorderStyle captionBorderStyle = PlusBorderStyle.Flat;
		private Color captionBorderColor = Color.Transparent;
		/// <summary>
		/// Each BrushEx field below gets this form as its NotifyItem in the constructors and
		/// setters, so editing a brush in place reaches OnBrushChanged and repaints.
		/// </summary>
		private BrushEx backBrush = new BrushEx(SystemColors.Control);
		private BrushEx captionBackBrush = new BrushEx(SystemColors.InactiveCaption);
		private BrushEx captionSelectedBackBrush = new BrushEx(SystemColors.ActiveCaption);
		private Font captionFont = new Font(Control.DefaultFont, Control.DefaultFont.Style);
		private Color captionForeColor = SystemColors.InactiveCaptionText;
		private Color captionSelectedForeColor = SystemColors.InactiveCaptionText;
		private BrushEx buttonBackBrush = new BrushEx(Color.Transparent);
		private BrushEx buttonHotBackBrush = new BrushEx(Color.Transparent);
		private BrushEx buttonPressedBackBrush = new BrushEx(Color.Transparent);
		private BrushEx buttonForeBrush = new BrushEx(SystemColors.ControlText);
		private BrushEx buttonHotForeBrush = new BrushEx(SystemColors.ControlText);
		private BrushEx buttonPressedForeBrush = new BrushEx(SystemColors.ControlText);
		private PlusBorderStyle buttonBorderStyle = PlusBorderStyle.None;
		private PlusBorderStyle buttonHotBorderStyle = PlusBorderStyle.Raised;
		private PlusBorderStyle buttonPressedBorderStyle = PlusBorderStyle.Sunken;
		private Color buttonBorderColor = Color.Transparent;
		private Color buttonHotBorderColor = Color.Transparent;
		private Color buttonPressedBorderColor = Color.Transparent;
		/// <summary>
		/// Defaults used while not themed; when themed, RefreshLayout overwrites both fields with
		/// the theme's values, and hit testing, WM_SIZING and OnPaint all read these fields.
		/// </summary>
		private int borderWidth = 6;
		private int captionHeight = 20;
		/// <summary>
		/// When true, an extra borderWidth gap sits between caption and docked content
		/// (DockPadding.Top 32 instead of 26 with the defaults).
		/// </summary>
		private bool hasHeaderSeparator = true;

		/// <summary>
		/// Constructor.
		/// </summary>
		internal OwnerDrawnFloatingForm() : base()
		{
			// Parameterless path with no model or content, so canResize stays true and Theme
			// returns null unless the base supplies a model. InitializeComponent sets
			// SizableToolWindow, which the next line replaces.
			InitializeComponent();

			// With no system frame, ClientRectangle covers the whole window, so every border,
			// caption and hit-test rectangle below is measured from the client origin.
			FormBorderStyle = FormBorderStyle.None;

			// Add double buffering
			SetStyle(ControlStyles.DoubleBuffer, true);
			// Together these make OnPaint the only painter and route it through an off-screen
			// buffer, so the full-window redraw on every resize and activation change does not
			// flicker.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);

			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ControlBox = false;

			//
			// Add some icons at the top
			//

			// close
			closeButton = new SpecialButton(this);
			// Anchoring keeps the button at the right edge while the form is resized, because
			// RefreshLayout runs only from the constructors and the size setters, not from
			// OnResize.
			closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// Placeholder only; RefreshLayout resizes it to captionHeight - 4, e.g. 16 by 16 for
			// the default height of 20.
			closeButton.Size = new Size(18, 18);
			closeButton.Text = "";
			closeButton.Click += new EventHandler(closeButton_Click);
			Controls.Add(closeButton);

			// Registers this form with all nine BrushEx fields so a change inside any of them
			// triggers OnBrushChanged.
			backBrush.NotifyItem = this;
			captionBackBrush.NotifyItem = this;
			captionSelectedBackBrush.NotifyItem = this;
			buttonBackBrush.NotifyItem = this;
			buttonHotBackBrush.NotifyItem = this;
			buttonPressedBackBrush.NotifyItem = this;
			buttonForeBrush.NotifyItem = this;
			buttonHotForeBrush.NotifyItem = this;
			buttonPressedForeBrush.NotifyItem = this;
      
			canResize = true;

			// Must run after closeButton exists, since it sets that button's size and location.
			RefreshLayout();
		}

	  /// <summary>
		/// Constructor.
		/// </summary>
		public OwnerDrawnFloatingForm(DockModel model, DockPanelToolWindow content) : base(model, content)
	    {
		    // Same setup as the parameterless constructor, plus close and resize rules taken from
		    // the model and the content.
		    InitializeComponent();

		    FormBorderStyle = FormBorderStyle.None;
	    
		    // Add double buffering
		    SetStyle(ControlStyles.DoubleBuffer, true);
		    SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		    SetStyle(ControlStyles.UserPaint, true);

		    AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		    ControlBox = false;

		    //
		    // Add some icons at the top
		    //

		    // close
		    closeButton = new SpecialButton(this);
		    closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		    closeButton.Size = new Size(17, 17);
		    closeButton.Text = "";
		    closeButton.Click += new EventHandler(closeButton_Click);
		    Controls.Add(closeButton);

        // Content that cannot be closed gets no visible close button.
        if (content != null && !content.CanClose)
        {
          closeButton.Visible = false;
        }

		    backBrush.NotifyItem = this;
		    captionBackBrush.NotifyItem = this;
		    captionSelectedBackBrush.NotifyItem = this;
		    buttonBackBrush.NotifyItem = this;
		    buttonHotBackBrush.NotifyItem = this;
		    buttonPressedBackBrush.NotifyItem = this;
		    buttonForeBrush.NotifyItem = this;
		    buttonHotForeBrush.NotifyItem = this;
		    buttonPressedForeBrush.NotifyItem = this;

        // Resizing is allowed only when both the model allows resizing floating windows and the
        // content allows resizing while floating; either one refusing turns the border hit tests
        // off.
        if (!(model.CanResizeFloatingWindows && content.CanResizeWhenFloating))
		    {
			    canResize = false;
		    }
		    else
		    {
			    canResize = true;
		    }

		    RefreshLayout();
	    }

		protected override void Dispose(bool disposing)
	    {
		    // Disposes the designer container only when one exists, then lets the base release its
		    // resources.
		    if (disposing && components != null)
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

		#region Windows Form Designer generated code
		/// <summary>
		///		Required by Windows.Forms Designer support. Does not initialize components 
		///		collection.
		///	</summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(448, 286);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		}
		#endregion


	    protected override void OnTextChanged(EventArgs e)
	    {
		    base.OnTextChanged(e);
		    // The caption text is painted by OnPaint, so a title change forces an immediate
		    // synchronous redraw.
		    Refresh();
	    }

	    protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			// Caption colour and brush depend on whether this form is Form.ActiveForm, so gaining
			// or losing activation must repaint.
			Invalidate();
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Paints in order: background, outer border, inner border, caption fill and border,
			// then caption image and text. The container is ended at the close, which undoes the
			// clip set for the text.
			GraphicsContainer container = e.Graphics.BeginContainer();

			Rectangle client = ClientRectangle;

			// Read theme colors and sizes

			Brush clientBack = null;
			Color captionFore = Color.Empty;
			Color innerBorder = Color.Empty;
			Color outerBorder = Color.Empty;
			Color captionBorder = Color.Empty;
			PlusBorderStyle innerBorderStyle = PlusBorderStyle.Normal;
			PlusBorderStyle outerBorderStyle = PlusBorderStyle.Normal;
			PlusBorderStyle captionBorderStyle = PlusBorderStyle.Normal;
			Brush captionBack = null;
			Font captionFont = null;
			Brush captionSelectedBack = null;

			// Both branches fill the same locals, so everything after the if is independent of the
			// theme source.
			if (IsThemed)
			{
				clientBack = Theme.BackBrush.GetBrush(client);

				// The selected caption colour is used only while this form is the application's
				// active form.
				if (Form.ActiveForm == this)
				{
					captionFore = Theme.CaptionSelectedForeColor;
				}
				else
				{
					captionFore = Theme.CaptionForeColor;
				}

				innerBorder = Theme.InnerBorderColor;
				outerBorder = Theme.OuterBorderColor;
				captionBorder = Theme.CaptionBorderColor;

				innerBorderStyle = Theme.InnerBorderStyle;
				outerBorderStyle = Theme.OuterBorderStyle;
				captionBorderStyle = Theme.CaptionBorderStyle;

				// GetBrush builds brushes sized to the caption rectangle; these and clientBack are
				// disposed near the end of this method.
				captionBack = Theme.CaptionBackBrush.GetBrush(CaptionRect);
				captionFont = Theme.CaptionFont;
				captionSelectedBack = Theme.CaptionSelectedBackBrush.GetBrush(CaptionRect);
			}
			else
			{
				clientBack = BackBrush.GetBrush(client);

				if (Form.ActiveForm == this)
				{
					captionFore = CaptionSelectedForeColor;
				}
				else
				{
					captionFore = CaptionForeColor;
				}

        innerBorder = InnerBorderColor;
				outerBorder = OuterBorderColor;
				captionBorder = CaptionBorderColor;

				innerBorderStyle = InnerBorderStyle;
				outerBorderStyle = OuterBorderStyle;
				captionBorderStyle = CaptionBorderStyle;

				captionBack = CaptionBackBrush.GetBrush(CaptionRect);
				captionFont = CaptionFont;
				captionSelectedBack = CaptionSelectedBackBrush.GetBrush(CaptionRect);
			}

			// The regular back
			e.Graphics.FillRectangle(clientBack, client);

			// Outer border

			// Outer border also called border
			using (Pen p = ShapePaint.GetBorderStylePen(outerBorderStyle, outerBorder))
			{
				// A non-null pen means a flat style drawable as one rectangle. DrawRectangle
				// covers Width + 1 by Height + 1 pixels, so shrinking by one keeps the right and
				// bottom lines inside the client area.
				if (p != null)
				{
					client.Width -= 1;
					client.Height -= 1;
					e.Graphics.DrawRectangle(p, client);
				}
				else if (outerBorderStyle != PlusBorderStyle.None)
				{
					// Any other style except None is drawn as a 3D border; the last argument
					// passes whether the chosen colour is Transparent.
					Border3DStyle border = ShapePaint.PlusBorderStyleTo3DStyle(outerBorderStyle);

					ShapePaint.DrawBorder3D(
						e.Graphics,
						outerBorder,
						client,
						border,
						Border3DSide.All,
						false,
						(outerBorder == Color.Transparent));
				}
			}

			// Inner border
			client = ClientRectangle;
			// Inner frame around the docked content. With borderWidth 6, captionHeight 20, a
			// separator and a 448x286 client, it becomes X 5, Y 31, Width 437, Height 249. That is
			// one pixel outside the DockPadding area (6, 32 to 442, 280) on every side.
			client.X += borderWidth - 1;
      bool hasHeaderSep;
      if (IsThemed)
        hasHeaderSep = Theme.HasHeaderSeparator;
      else
        hasHeaderSep = HasHeaderSeparator;

			// Without a separator, Y becomes borderWidth - 1 (5), so the frame starts just above
			// the caption and encloses caption and content together.
			client.Y += (hasHeaderSep ? captionHeight : 0) + (borderWidth * (hasHeaderSep ? 2 : 1)) - 1;
			client.Width -= borderWidth * 2 - 1;
			client.Height -= (hasHeaderSep ? captionHeight : 0) + (borderWidth * (hasHeaderSep ? 3 : 2)) - 1;

			using (Pen p = ShapePaint.GetBorderStylePen(innerBorderStyle, innerBorder))
			{
				if (p != null)
				{
					e.Graphics.DrawRectangle(p, client);
				}
				else if (innerBorderStyle != PlusBorderStyle.None)
				{
					// 3D borders are diff from others
					if (ShapePaint.GetPlusBorderStyleWidth(innerBorderStyle) == 2)
					{
						client.X -= 1;
						client.Y -= 1;
						client.Width += 3;
						client.Height += 3;
					}
					else
					{
						// One-pixel 3D styles grow by one to match the extent DrawRectangle would
						// have covered in the pen branch.
						client.Width += 1;
						client.Height += 1;
					}

					Border3DStyle border = ShapePaint.PlusBorderStyleTo3DStyle(innerBorderStyle);

					ShapePaint.DrawBorder3D(
						e.Graphics,
						innerBorder,
						client,
						border,
						Border3DSide.All,
						false,
						(innerBorder == Color.Transparent));
				}
			}

			// Caption

			client = ClientRectangle;
			// Same rectangle as CaptionRect: inset borderWidth on the left, top and right,
			// captionHeight tall; e.g. (6, 6, 436, 20).
			client.X += borderWidth;
			client.Y += borderWidth;
			client.Width -= (borderWidth * 2);
			client.Height = captionHeight;

			// Active caption uses the selected brush, matching the fore colour chosen above.
			if (Form.ActiveForm == this)
			{
				// Draw Active caption
				e.Graphics.FillRectangle(captionSelectedBack, client);
			}
			else
			{
				// Draw Inactive caption
				e.Graphics.FillRectangle(captionBack, client);
			}

			using (Pen p = ShapePaint.GetBorderStylePen(captionBorderStyle, captionBorder))
			{
				if (p != null)
				{
					client.Width -= 1;
					client.Height -= 1;
					e.Graphics.DrawRectangle(p, client);
				}
				else if (captionBorderStyle != PlusBorderStyle.None)
				{
					// As with the inner border, the 3D path is grown by one pixel where the pen
					// path was shrunk by one.
					client.Width += 1;
					client.Height += 1;

					Border3DStyle border = ShapePaint.PlusBorderStyleTo3DStyle(captionBorderStyle);

					ShapePaint.DrawBorder3D(
						e.Graphics,
						captionBorder,
						client,
						border,
						Border3DSide.All,
						false,
						(captionBorder == Color.Transparent));
				}
			}

      //Make sure the text doesn't wrap!
      StringFormat display = new StringFormat(StringFormat.GenericTypographic);
		// NoWrap keeps long titles on one line; together with the clip set below, they are cut off
		// before the close button.
		display.Alignment = StringAlignment.Near;
		display.LineAlignment = StringAlignment.Center;
		display.FormatFlags |= StringFormatFlags.NoWrap;
		display.FormatFlags |= StringFormatFlags.FitBlackBox;

			// Text area starts 4 pixels into the caption and ends 2 pixels before the close
			// button. With the defaults and a 448-wide client, X is 10 and the button's left edge
			// is 424, so Width is 412.
			client.X += 4;
			client.Width = closeButton.Left - 2 - client.X;
      // Confines image and text to the caption's text area; EndContainer removes this clip.
      e.Graphics.SetClip(client);

			// Caption image in front of the text
			if (Content.CaptionImage != null)
			{
				// The image is drawn at the original text start (borderWidth + 4), centred
				// vertically in the caption, and the text is pushed right by the image width plus
				// a 4-pixel gap.
				client.X += Content.CaptionImage.Width + 4;
				client.Width -= Content.CaptionImage.Width + 4;
				e.Graphics.DrawImageUnscaled(Content.CaptionImage, borderWidth + 4, client.Top + client.Height / 2 - Content.CaptionImage.Height / 2);
			}

			using (SolidBrush captionBrush = new SolidBrush(captionFore))
			{
				e.Graphics.DrawString(Text, captionFont, captionBrush, client, display);
			}

			// Releases the brushes GetBrush created for this paint pass.
			clientBack.Dispose();
			captionBack.Dispose();
			captionSelectedBack.Dispose();

			e.Graphics.EndContainer(container);
		}

		/// <summary>
		/// Derives DockPadding and close-button geometry from borderWidth and captionHeight. It
		/// must run again whenever either size or the separator flag changes.
		/// </summary>
		private void RefreshLayout()
		{
			// Calculate the form caption position/size

			if (IsThemed)
			{
				// While themed, the theme's sizes replace the fields, so values set through
				// BorderWidth or CaptionHeight show only while not themed.
				borderWidth = Theme.BorderWidth;
				captionHeight = Theme.CaptionHeight;

				if (Theme.HasHeaderSeparator)
				{
					// Example: 6 * 2 + 20 = 32 with a separator, 6 + 20 = 26 without.
					DockPadding.Top = borderWidth * 2 + captionHeight;
				}
				else
				{
					DockPadding.Top = borderWidth + captionHeight;
				}
			}
			else
			{
				if (HasHeaderSeparator)
				{
					DockPadding.Top = borderWidth * 2 + captionHeight;
				}
				else
				{
					DockPadding.Top = borderWidth + captionHeight;
				}
			}

			DockPadding.Left = borderWidth;
			DockPadding.Right = borderWidth;
			DockPadding.Bottom = borderWidth;


			// Calc caption position
			Rectangle caption = ClientRectangle;
			// This rectangle is one pixel larger on the left and top than CaptionRect and is used
			// only to position the close button.
			caption.X += borderWidth - 1;
			caption.Y += borderWidth - 1;
			caption.Width -= (borderWidth * 2 - 2);
			caption.Height = captionHeight + 1;

			// Position the close button in the upper right hand corner.
			closeButton.Size = new Size(captionHeight - 4, captionHeight - 4);

			// With a 448-wide client and the defaults: caption.Right is 5 + 438 = 443, so X = 443
			// - 20 + 1 = 424. Y = 5 + 10 - 8 + 1 = 8, putting the 16-pixel button inside the 6 to
			// 25 caption band.
			closeButton.Location = new Point(caption.Right - captionHeight + 1, caption.Top + caption.Height / 2 - closeButton.Height / 2 + 1);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Every border and caption rectangle is derived from ClientRectangle, so any size
			// change needs a full repaint.
			Invalidate();
		}

		/// <summary>
		/// Replaces sizing limits and non-client hit testing for the frameless window; all other
		/// messages go straight to the base.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode=true)]
		protected override void WndProc(ref Message m)
	    {
		    switch (m.Msg)
		    {
			    // LParam points to the drag rectangle in screen coordinates. It is copied in,
			    // clamped, and copied back only if a limit was hit.
			    case Win32.WM_SIZING:
				    // Don't allow the window to get smaller then the titlebar + 2 borders
				    RECT r = new RECT();
				    Kernel.RtlMoveMemory(ref r, m.LParam, Marshal.SizeOf(r));
				    // Minimum height is the caption plus two borders (20 + 12 = 32 by default);
				    // minimum width is a fixed 28 pixels.
				    int height = Math.Max(r.Bottom - r.Top, captionHeight + borderWidth * 2);
				    int width = Math.Max(r.Right - r.Left, 28);
            
				    if ((height != (r.Bottom - r.Top)) || (width != (r.Right - r.Left)))
				    {
					    // WParam names the edge or corner being dragged. The opposite edge stays
					    // put and only the moving edge is pulled back; e.g. dragging the top down
					    // to a height of 10 sets Top = Bottom - 32.
					    int side = m.WParam.ToInt32();

					    switch (side)
					    {
						    case Win32.WMSZ_LEFT:
							    r.Left = r.Right - width;
							    break;
						    case Win32.WMSZ_TOP:
							    r.Top = r.Bottom - height;
							    break;
						    case Win32.WMSZ_RIGHT:
							    r.Right = r.Left + width;
							    break;
						    case Win32.WMSZ_BOTTOM:
							    r.Bottom = r.Top + height;
							    break;
						    case Win32.WMSZ_BOTTOMRIGHT:
							    r.Bottom = r.Top + height;
							    r.Right = r.Left + width;
							    break;
						    case Win32.WMSZ_BOTTOMLEFT:
							    r.Bottom = r.Top + height;
							    r.Left = r.Right - width;
							    break;
						    case Win32.WMSZ_TOPRIGHT:
							    r.Top = r.Bottom - height;
							    r.Right = r.Left + width;
							    break;
						    case Win32.WMSZ_TOPLEFT:
							    r.Top = r.Bottom - height;
							    r.Left = r.Right - width;
							    break;
					    }

					    // Writing the rectangle back makes the system use the clamped size; the
					    // message then still reaches base.WndProc after the switch.
					    Kernel.RtlMoveMemory(m.LParam, ref r, Marshal.SizeOf(r));

					    m.Result = new IntPtr(0);
				    }
				    break;
			    case Win32.WM_NCHITTEST:
      
				    // Change the parts of the non client area the mouse hittest...leave
				    // the client area alone
				    Point hp = new Point(m.LParam.ToInt32());
				    hp = PointToClient(hp);
				    
				    // The caption is tested first and answers HTCAPTION, which lets the user drag
				    // the window by the painted caption.
				    Rectangle r0 = CaptionRect;
				    if (r0.Contains(hp))
				    {
					    m.Result = new IntPtr(Win32.HTCAPTION);
					    return;
				    }
				    else
				    {
					    // The edge strips stop borderWidth short of each corner, so the edge and
					    // corner tests never overlap. Each hit returns without calling the base,
					    // and 0 (HTNOWHERE) disables resizing there when canResize is false.
					    Rectangle r1 = TopBorder;
					    if (r1.Contains(hp))
					    {
						    if (!canResize)
						    {
							    m.Result = new IntPtr(0);
						    }
						    else
						    {
							    m.Result = new IntPtr(Win32.HTTOP);
						    }
						    return;
					    }
					    else
					    {
						    Rectangle r2 = BottomBorder;
						    if (r2.Contains(hp))
						    {
							    if (!canResize)
							    {
								    m.Result = new IntPtr(0);
							    }
							    else
							    {
								    m.Result = new IntPtr(Win32.HTBOTTOM);
							    }
							    return;
						    }
						    else
						    {
							    Rectangle r3 = LeftBorder;
							    if (r3.Contains(hp))
							    {
								    if (!canResize)
								    {
									    m.Result = new IntPtr(0);
								    }
								    else
								    {
									    m.Result = new IntPtr(Win32.HTLEFT);
								    }
								    return;
							    }
							    else
							    {
								    Rectangle r4 = RightBorder;
								    if (r4.Contains(hp))
								    {
									    if (!canResize)
									    {
										    m.Result = new IntPtr(0);
									    }
									    else
									    {
										    m.Result = new IntPtr(Win32.HTRIGHT);
									    }
									    return;
								    }
								    else
								    {
									    // Corners are borderWidth squares at the four client
									    // corners and map to the diagonal resize codes.
									    Rectangle r5 = TopLeftBorder;
									    if (r5.Contains(hp))
									    {
										    if (!canResize)
										    {
											    m.Result = new IntPtr(0);
										    }
										    else
										    {
											    m.Result = new IntPtr(Win32.HTTOPLEFT);
										    }
										    return;
									    }
									    else
									    {
										    Rectangle r6 = TopRightBorder;
										    if (r6.Contains(hp))
										    {
											    if (!canResize)
											    {
												    m.Result = new IntPtr(0);
											    }
											    else
											    {
												    m.Result = new IntPtr(Win32.HTTOPRIGHT);
											    }
											    return;
										    }
										    else
										    {
											    Rectangle r7 = BottomLeftBorder;
											    if (r7.Contains(hp))
											    {
												    if (!canResize)
												    {
													    m.Result = new IntPtr(0);
												    }
												    else
												    {
													    m.Result = new IntPtr(Win32.HTBOTTOMLEFT);
												    }
												    return;
											    }
											    else
											    {
												    Rectangle r8 = BottomRightBorder;
												    if (r8.Contains(hp))
												    {
													    if (!canResize)
													    {
														    m.Result = new IntPtr(0);
													    }
													    else
													    {
														    m.Result = new IntPtr(Win32.HTBOTTOMRIGHT);
													    }
													    return;
												    }
											    }
										    }
									    }
								    }
							    }
						    }
					    }
				    }
				    // A point in none of the regions, such as the docked content, falls through to
				    // the base for normal handling.
				    break;
			    default:
				    break;
		    }

		    base.WndProc (ref m);
	    }

		private void closeButton_Click(object sender, EventArgs e)
		{
			// Close the form and all contents on the floating window.
			Close();
		}

	    public bool HasHeaderSeparator
	    {
		    get
		    {
			    return hasHeaderSeparator;
		    }

		    set
		    {
			    // Because the separator changes DockPadding.Top and the inner frame, a change
			    // re-lays out before repainting; while themed, the theme's flag is used instead.
			    if (value != hasHeaderSeparator)
			    {
				    hasHeaderSeparator = value;
				    RefreshLayout();
				    Invalidate();
			    }
		    }
	    }


		public PlusBorderStyle InnerBorderStyle
		{
			get
			{
				return innerBorderStyle;
			}
			set
			{
				// Undefined enum values are rejected with InvalidEnumArgumentException; this style
				// applies only while the form is not themed.
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new InvalidEnumArgumentException("value", (int) value, typeof(PlusBorderStyle));

				if (value != innerBorderStyle) 
				{
					innerBorderStyle = value;
					Invalidate();
				}
			}
		}

		public PlusBorderStyle OuterBorderStyle
		{
			get
			{
				return outerBorderStyle;
			}
			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new InvalidEnumArgumentException("value", (int) value, typeof(PlusBorderStyle));

				if (value != outerBorderStyle) 
				{
					outerBorderStyle = value;
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Like the other colour setters, this repaints only when the value actually changes.
		/// </summary>
		public Color OuterBorderColor
		{
			get
			{
				return outerBorderColor;
			}
			set
			{
				if (value != outerBorderColor) 
				{
					outerBorderColor = value;
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Gets or sets the border color.
		/// </summary>
		public Color InnerBorderColor
		{
			get
			{
				return innerBorderColor;
			}
			set
			{
				if (value != innerBorderColor) 
				{
					innerBorderColor = value;
					Invalidate();
				}
			}
		}

		public PlusBorderStyle CaptionBorderStyle
		{
			get
			{
				return captionBorderStyle;
			}
			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new InvalidEnumArgumentException("value", (int) value, typeof(PlusBorderStyle));

				if (value != captionBorderStyle) 
				{
					captionBorderStyle = value;
					Invalidate();
				}
			}
		}

		public Color CaptionBorderColor
		{
			get
			{
				return captionBorderColor;
			}
			set
			{
				if (value != captionBorderColor) 
				{
					captionBorderColor = value; 
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Gets or sets the back brush.
		/// </summary>
		public BrushEx BackBrush
		{
			get
			{
				return backBrush;
			}

			set
			{
				// Null is rejected. The new brush is registered with this form so later changes
				// inside it repaint; the form repaints even when the same brush is assigned again.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				backBrush = value;
				Invalidate();
				backBrush.NotifyItem = this;
			}
		}

		/// <summary>
		/// Gets or sets the caption back brush.
		/// </summary>
		public BrushEx CaptionBackBrush
		{
			get
			{
				return captionBackBrush;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				captionBackBrush = value;
				Invalidate();
				captionBackBrush.NotifyItem = this;
			}
		}

		/// <summary>
		/// Gets or sets the caption selected back brush.
		/// </summary>
		public BrushEx CaptionSelectedBackBrush
		{
			get
			{
				return captionSelectedBackBrush;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				captionSelectedBackBrush = value;
				Invalidate();
				captionSelectedBackBrush.NotifyItem = this;
			}
		}

		/// <summary>
		/// Gets or sets the caption font.
		/// </summary>
		public Font CaptionFont
		{
			get
			{
				return captionFont;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				// The font is stored as given and used directly by DrawString in OnPaint when not
				// themed.
				captionFont = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the caption fore color.
		/// </summary>
		public Color CaptionForeColor
		{
			get
			{
				return captionForeColor;
			}

			set
			{
				if (value != captionForeColor)
				{
					captionForeColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the caption selected fore color.
		/// </summary>
		public Color CaptionSelectedForeColor
		{
			get
			{
				return captionSelectedForeColor;
			}

			set
			{
				if (value != captionSelectedForeColor)
				{
					captionSelectedForeColor = value;
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Gets or sets the button back brush.
		/// </summary>
		public BrushEx ButtonBackBrush
		{
			get
			{
				return buttonBackBrush;
			}

			set
			{
				// Button brushes and styles are read by SpecialButton.OnPaint when the form is not
				// themed.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
      
				buttonBackBrush = value;
				Invalidate();
				buttonBackBrush.NotifyItem = this;
			}
		}

		/// <summary>
		/// Gets or sets the hot button back brush.
		/// </summary>
		public BrushEx ButtonHotBackBrush
		{
			get
			{
				return buttonHotBackBrush;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
      
				buttonHotBackBrush = value;
				Invalidate();
				buttonHotBackBrush.NotifyItem = this;
			}
		}

		/// <summary>
		/// Gets or sets the pressed button back brush.
		/// </summary>
		public BrushEx ButtonPressedBackBrush
		{
			get
			{
				return buttonPressedBackBrush;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
      
				buttonPressedBackBrush = value;
				Invalidate();
				buttonPressedBackBrush.NotifyItem = this;
			}
		}

		/// <summary>
		/// Gets or sets the button fore brush.
		/// </summary>
		public BrushEx ButtonForeBrush
		{
			get
			{
				return buttonForeBrush;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
      
				buttonForeBrush = value;
				Invalidate();
				buttonForeBrush.NotifyItem = this;
			}
		}

		/// <summary>
		/// Gets or sets the hot button fore brush.
		/// </summary>
		public BrushEx ButtonHotForeBrush
		{
			get
			{
				return buttonHotForeBrush;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
      
				buttonHotForeBrush = value;
				Invalidate();
				buttonHotForeBrush.NotifyItem = this;
			}
		}

		/// <summary>
		/// Gets or sets the pressed button fore brush.
		/// </summary>
		public BrushEx ButtonPressedForeBrush
		{
			get
			{
				return buttonPressedForeBrush;
			}

			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
      
				buttonPressedForeBrush = value;
				Invalidate();
				buttonPressedForeBrush.NotifyItem = this;
			}
		}


		public Color ButtonBorderColor
		{
			get
			{
				return buttonBorderColor;
			}

			set
			{
				if (value != buttonBorderColor)
				{
					buttonBorderColor = value;
					Invalidate();
				}
			}
		}

		public Color ButtonHotBorderColor
		{
			get
			{
				return buttonHotBorderColor;
			}

			set
			{
				if (value != buttonHotBorderColor)
				{
					buttonHotBorderColor = value;
					Invalidate();
				}
			}
		}

		public Color ButtonPressedBorderColor
		{
			get
			{
				return buttonPressedBorderColor;
			}

			set
			{
				if (value != buttonPressedBorderColor)
				{
					buttonPressedBorderColor = value;
					Invalidate();
				}
			}
		}


		public PlusBorderStyle ButtonBorderStyle
		{
			get
			{
				return buttonBorderStyle;
			}

			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new InvalidEnumArgumentException("value", (int) value, typeof(PlusBorderStyle));

      
				if (value != buttonBorderStyle)
				{
					buttonBorderStyle = value;
					Invalidate();
				}
			}
		}

		public PlusBorderStyle ButtonHotBorderStyle
		{
			get
			{
				return buttonHotBorderStyle;
			}

			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new InvalidEnumArgumentException("value", (int) value, typeof(PlusBorderStyle));

				if (value != buttonHotBorderStyle)
				{
					buttonHotBorderStyle = value;
					Invalidate();
				}
			}
		}

		public PlusBorderStyle ButtonPressedBorderStyle
		{
			get
			{
				return buttonPressedBorderStyle;
			}

			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new InvalidEnumArgumentException("value", (int) value, typeof(PlusBorderStyle));

				if (value != buttonPressedBorderStyle)
				{
					buttonPressedBorderStyle = value;
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Gets or sets the width of all borders drawn.
		/// </summary>
		public int BorderWidth
		{
			get
			{
				return borderWidth;
			}

			set
			{
				// Zero is allowed, which collapses the borders and their hit areas; negative
				// values throw.
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException("value", value, "The BorderWidth cannot be <0");
				}

				if (value != borderWidth)
				{
					borderWidth = value;
					RefreshLayout();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the height of all captions drawn.
		/// </summary>
		public int CaptionHeight
		{
			get
			{
				return captionHeight;
			}

			set
			{
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException("value", value, "The CaptionHeight cannot be <0");
				}

				if (value != captionHeight)
				{
					captionHeight = value;
					RefreshLayout();
					Invalidate();
				}
			}
		}

		public bool ThemeEnabled
		{
			get
			{
				return themeEnabled;
			}

			set
			{
				// Switches the source of every paint value and repaints synchronously, even if the
				// value is unchanged.
				themeEnabled = value;
				Refresh();
			}
		}

		public bool IsThemed
		{
			get
			{
				// Needs both the flag and a theme, so the form falls back to its own properties
				// whenever no model or theme is available.
				return (ThemeEnabled && (Theme != null));
			}
		}

		public Theme.FloatingTheme Theme
		{
			get
			{
				// Without a model there is no theme, and IsThemed becomes false.
				if (Model != null)
				{
					return Model.Theme.FloatingWindowTheme;
				}

				return null;
			}
		}

		private Rectangle CaptionRect
		{
			get
			{
				// Shared by OnPaint for caption brushes and by WM_NCHITTEST for the caption drag
				// area; e.g. (6, 6, 436, 20) for a 448-wide client.
				Rectangle caption = ClientRectangle;
				caption.X += borderWidth;
				caption.Y += borderWidth;
				caption.Width -= (borderWidth * 2);
				caption.Height = captionHeight;

				return caption;
			}
		}

		private Rectangle TopBorder
		{
			get
			{
				// Top strip between the two corner squares, e.g. (6, 0, 436, 6) for a 448-wide
				// client and borderWidth 6.
				Rectangle rect = ClientRectangle;
				rect.X += borderWidth;
				rect.Width -= (borderWidth * 2);
				rect.Height = borderWidth;
				return rect;
			}
		}

		private Rectangle BottomBorder
		{
			get
			{
				Rectangle rect = ClientRectangle;
				rect.X += borderWidth;
				rect.Width -= (borderWidth * 2);
				// Moves the strip to the last borderWidth rows, e.g. Y = 286 - 6 = 280.
				rect.Y += rect.Height - borderWidth;
				rect.Height = borderWidth;

				return rect;
			}
		}

		private Rectangle LeftBorder
		{
			get
			{
				// Left strip between the top and bottom corner squares, e.g. (0, 6, 6, 274) for a
				// 286-high client.
				Rectangle rect = ClientRectangle;
				rect.Y += borderWidth;
				rect.Height -= (borderWidth * 2);
				rect.Width = borderWidth;

				return rect;
			}
		}

		private Rectangle RightBorder
		{
			get
			{
				Rectangle rect = ClientRectangle;
				rect.Y += borderWidth;
				rect.Height -= (borderWidth * 2);
				// Moves the strip to the last borderWidth columns, e.g. X = 448 - 6 = 442.
				rect.X += rect.Width - borderWidth;
				rect.Width = borderWidth;

				return rect;
			}
		}

		private Rectangle TopLeftBorder
		{
			get
			{
				// Corner squares are borderWidth on each side and are tested after the edges.
				Rectangle rect = ClientRectangle;
				rect.Width = borderWidth;
				rect.Height = borderWidth;

				return rect;
			}
		}

		private Rectangle TopRightBorder
		{
			get
			{
				Rectangle rect = ClientRectangle;
				rect.X += rect.Width - borderWidth;
				rect.Width = borderWidth;
				rect.Height = borderWidth;

				return rect;
			}
		}


		private Rectangle BottomLeftBorder
		{
			get
			{
				Rectangle rect = ClientRectangle;
				rect.Y += rect.Height - borderWidth;
				rect.Width = borderWidth;
				rect.Height = borderWidth;

				return rect;
			}
		}

		private Rectangle BottomRightBorder
		{
			get
			{
				Rectangle rect = ClientRectangle;
				rect.Y += rect.Height - borderWidth;
				rect.X += rect.Width - borderWidth;
				rect.Width = borderWidth;
				rect.Height = borderWidth;

				return rect;
			}
		}

		#region IBrushNotify Members

		public void OnBrushChanged(BrushEx brush)
		{
			// Called by any registered BrushEx when its content changes; repaints synchronously.
			base.Refresh();
		}

		#endregion


		#region Required for Windows.Forms designer support
		/// <summary>
		/// Designer container, disposed in Dispose only when non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion


		/// <summary>
		/// Transparent panel that paints the close glyph and border from the parent's button
		/// brushes and styles. hot means the pointer is over it, pressed means a press started on
		/// it, and movedAway means the pointer left while still pressed. The pressed look needs
		/// pressed &amp;&amp; !movedAway, and the hot look needs hot &amp;&amp; !movedAway.
		/// </summary>
		private class SpecialButton : System.Windows.Forms.Panel 
		{
			private bool hot;
			private bool pressed;
			private bool movedAway;
			/// <summary>
			/// Source of the theme and button style values read on every paint.
			/// </summary>
			private OwnerDrawnFloatingForm parentForm;
	
			public SpecialButton(OwnerDrawnFloatingForm parentForm)
			{
				SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
				SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
				// Lets BackColor be Transparent; the default button back brushes are also
				// transparent.
				SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
				BackColor = Color.Transparent;

				this.parentForm = parentForm;
			}

			protected override void OnMouseEnter(System.EventArgs e)
			{
				// Coming back over the button during a press restores the pressed look; otherwise
				// the pointer just became hot.
				if (movedAway && pressed)
				{
					movedAway = false;
				}
				else if (!hot)
				{
					hot = true;
				}
				Invalidate();
				base.OnMouseEnter(e);
			}

			protected override void OnMouseLeave(System.EventArgs e)
			{
				// During a press, leaving keeps hot and pressed but marks movedAway, so the normal
				// look shows until the pointer returns or the button is released.
				if (pressed)
				{
					movedAway = true;
				}
				else
				{
					hot = false;
				}
				Invalidate();
				base.OnMouseLeave(e);
			}

			protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
			{
				base.OnMouseDown(e);
				// Capture keeps mouse moves and the release coming here even after the pointer
				// leaves the button.
				Capture = true;
				pressed = true;
				Invalidate();
			}

			protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
			{
				Capture = false;
				pressed = false;
				movedAway = false;
				// Only a release inside the button leaves it hot.
				if (ClientRectangle.Contains(e.X, e.Y))
				{
					hot = true;
				}

				base.OnMouseUp(e);
				Invalidate();
			}

			protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
			{
				base.OnMouseMove(e);

				// Under capture, enter and leave may not fire, so moves track movedAway themselves
				// and repaint only when it flips.
				if (pressed)
				{
					if (!ClientRectangle.Contains(e.X, e.Y))
					{
						if (!movedAway)
						{
							movedAway = true;
							Invalidate();
						}
					}
					else
					{
						if (movedAway)
						{
							movedAway = false;
							Invalidate();
						}
					}
				}
			}
	
			protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
			{
				base.OnPaint(e);

				Rectangle rect = ClientRectangle;

				// Glyph centre, one pixel up and left of the true centre; e.g. (7, 7) for a 16x16
				// button.
				Point pCenter = new Point(rect.X + rect.Width / 2 - 1, rect.Y + rect.Height / 2 - 1);

				PlusBorderStyle borderStyle = PlusBorderStyle.Normal;
				Color borderColor = Color.Black;
				Brush borderFore = null;
				Brush borderBrush = null;

				if (parentForm.IsThemed)
				{
					// Pressed takes priority over hot; either state is ignored while the pointer
					// has moved away during a press.
					if (pressed && !movedAway)
					{
						borderStyle = parentForm.Theme.ButtonPressedBorderStyle;
						borderColor = parentForm.Theme.ButtonPressedBorderColor;
						borderFore = parentForm.Theme.ButtonPressedForeBrush.GetBrush(rect);
						borderBrush = parentForm.Theme.ButtonPressedBackBrush.GetBrush(rect);
					}
					else
					{
						if (hot && !movedAway)
						{
							borderStyle = parentForm.Theme.ButtonHotBorderStyle;
							borderColor = parentForm.Theme.ButtonHotBorderColor;
							borderFore = parentForm.Theme.ButtonHotForeBrush.GetBrush(rect);
							borderBrush = parentForm.Theme.ButtonHotBackBrush.GetBrush(rect);
						}
						else
						{
							borderStyle = parentForm.Theme.ButtonBorderStyle;
							borderColor = parentForm.Theme.ButtonBorderColor;
							borderFore = parentForm.Theme.ButtonForeBrush.GetBrush(rect);
							borderBrush = parentForm.Theme.ButtonBackBrush.GetBrush(rect);
						}
					}
				}
				else
				{
					if (pressed && !movedAway)
					{
						borderStyle = parentForm.ButtonPressedBorderStyle;
						borderColor = parentForm.ButtonPressedBorderColor;
						borderFore = parentForm.ButtonPressedForeBrush.GetBrush(rect);
						borderBrush = parentForm.ButtonPressedBackBrush.GetBrush(rect);
					}
					else
					{
						if (hot && !movedAway)
						{
							borderStyle = parentForm.ButtonHotBorderStyle;
							borderColor = parentForm.ButtonHotBorderColor;
							borderFore = parentForm.ButtonHotForeBrush.GetBrush(rect);
							borderBrush = parentForm.ButtonHotBackBrush.GetBrush(rect);
						}
						else
						{
							borderStyle = parentForm.ButtonBorderStyle;
							borderColor = parentForm.ButtonBorderColor;
							borderFore = parentForm.ButtonForeBrush.GetBrush(rect);
							borderBrush = parentForm.ButtonBackBrush.GetBrush(rect);
						}
					}
				}


				e.Graphics.FillRectangle(borderBrush, rect);

				// The glyph is stroked with the fore brush chosen for the current state.
				Pen borderPen = new Pen(borderFore, 1);

				// Four arms from the centre toward the corners, each drawn twice with a one-pixel
				// offset, giving a thickened cross.
				Point pos = new Point(pCenter.X, pCenter.Y);
				Point pos2 = new Point(pCenter.X - 3, pCenter.Y - 3);
				e.Graphics.DrawLine(borderPen, pos, pos2);
				pos = new Point(pCenter.X, pCenter.Y - 1);
				pos2 = new Point(pCenter.X - 2, pCenter.Y - 3);
				e.Graphics.DrawLine(borderPen, pos, pos2);
				pos = new Point(pCenter.X + 1, pCenter.Y);
				pos2 = new Point(pCenter.X + 4, pCenter.Y - 3);
				e.Graphics.DrawLine(borderPen, pos, pos2);
				pos = new Point(pCenter.X + 1, pCenter.Y - 1);
				pos2 = new Point(pCenter.X + 3, pCenter.Y - 3);
				e.Graphics.DrawLine(borderPen, pos, pos2);
				pos = new Point(pCenter.X + 1, pCenter.Y);
				pos2 = new Point(pCenter.X + 4, pCenter.Y + 3);
				e.Graphics.DrawLine(borderPen, pos, pos2);
				pos = new Point(pCenter.X + 1, pCenter.Y + 1);
				pos2 = new Point(pCenter.X + 3, pCenter.Y + 3);
				e.Graphics.DrawLine(borderPen, pos, pos2);
				pos = new Point(pCenter.X, pCenter.Y);
				pos2 = new Point(pCenter.X - 3, pCenter.Y + 3);
				e.Graphics.DrawLine(borderPen, pos, pos2);
				pos = new Point(pCenter.X, pCenter.Y + 1);
				pos2 = new Point(pCenter.X - 2, pCenter.Y + 3);
				e.Graphics.DrawLine(borderPen, pos, pos2);

				borderPen.Dispose();

				// Same rule as the form's outer border: a pen for flat styles, shrunk one pixel to
				// stay inside; otherwise a 3D border unless the style is None.
				using (Pen p = ShapePaint.GetBorderStylePen(borderStyle, borderColor))
				{
					if (p != null)
					{
						rect.Width -= 1;
						rect.Height -= 1;
						e.Graphics.DrawRectangle(p, rect);
					}
					else if (borderStyle != PlusBorderStyle.None)
					{
						Border3DStyle border = ShapePaint.PlusBorderStyleTo3DStyle(borderStyle);

						ShapePaint.DrawBorder3D(
							e.Graphics,
							borderColor,
							rect,
							border,
							Border3DSide.All,
							false,
							(borderColor == Color.Transparent));
					}
				}
			}

			public bool Hot
			{
				get
				{
					return hot;
				}
				// Setting these does not repaint; call Invalidate afterwards to show the change.
				set
				{
					hot = value;
				}
			}

			public bool Pressed
			{
				get
				{
					return pressed;
				}
				set
				{
					pressed = value;
				}
			}
		}  
	}
}
