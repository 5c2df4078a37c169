/*
 * Defines a menu item that draws itself: an image strip on the left, then the text and the
 * shortcut key, all colored by the theme template of the owning context menu's model. The
 * constructor turns owner drawing on only when IsWinNT is true and hooks OnMeasureItem and
 * OnDrawItem, and both handlers return at once otherwise, so the base menu paints normally. A text
 * of exactly "-" sets the separator flag, and separators get a fixed size and a single line.
 * OnDrawItem splits the bounds into an image strip and a text area, fills them per theme, and
 * calls DrawMenuCheckBox and the 2007 path helpers. Changing Image raises ImageChanged through a
 * delegate field that the class manages itself.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Pelmero.Drawing;
using Pelmero.Windows.Forms.Docking.Utils;
using UI = Pelmero.Drawing.UI;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Owner drawn menu item with image, shortcut and themed rendering.
	/// </summary>
	[ToolboxItem(false)]
	internal class PlusMenuItem : System.Windows.Forms.MenuItem
	{
		#region Fields

		/// <summary>
		/// Width added to every measured item for the image column. OnDrawItem lays that column out
		/// on its own as 22 or 24 pixels, so the two sizes are not linked.
		/// </summary>
		private const int IMAGE_WIDTH = 27;

		/// <summary>
		/// Drawn scaled into a 13x13 square centered in the image strip.
		/// </summary>
		private System.Drawing.Image image;
		/// <summary>
		/// True whenever the text is exactly "-". It makes measuring return a fixed 82x4 size and
		/// makes drawing produce only a line.
		/// </summary>
		private bool isSeparator = false;
		private object tag = null;

		#endregion
 
		#region Constructors

		/// <summary>
		/// The separator flag is set directly here, because the base constructor stores the text
		/// without going through this class's Text setter.
		/// </summary>
		public PlusMenuItem( string text ) : base( text )
		{
			// On other systems the handlers are still attached below, but they return before doing
			// anything.
			if( this.IsWinNT ) 
				this.OwnerDraw = true;

			// register the measure item and draw item events
			this.DrawItem += new DrawItemEventHandler(this.OnDrawItem);
			this.MeasureItem += new MeasureItemEventHandler(this.OnMeasureItem);
			// The match is exact, so " - " or "--" is drawn as ordinary text.
			if (text == "-")
			{
				this.isSeparator = true;
			}
		}

        /// <summary>
        /// Chains to the text constructor, so the owner-draw flag and the event wiring are in place
        /// before the image is stored. Storing the field directly does not raise ImageChanged.
        /// </summary>
        public PlusMenuItem(string text, System.Drawing.Image image)
            : this(text)
        {
            this.image = image;
            if (text == "-")
            {
                this.isSeparator = true;
            }
        }

		#endregion

		#region Methods

		/// <summary>
		/// Make sure the item has been measured properly
		/// </summary>
		/// <param name="sender">Object which triggered the event</param>
		/// <param name="e">Details of the event</param>
		private void OnMeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			// check if we need to make the change
			if( !this.IsWinNT ) return;

			// measurement variables
			int		shortcutOffset = 0;
			// Used only for measuring. OnDrawItem draws with e.Font, so the two can differ.
			Font	menuFont;

			// make sure we have the sender
			PlusMenuItem menuItem = (PlusMenuItem)sender;

			// Separators return before the font lookup and get a fixed 82x4 size.
			if (this.isSeparator) 
			{
				e.ItemWidth  = 82;
				e.ItemHeight = 4;
				return;
			}


			// Font lookup order is the context menu's source control, then the main menu's form,
			// then the default font. Example: text 60x15 with a 40-pixel shortcut gives height
			// max(15,18)+4 = 22 and width 60+15+40+27 = 142.
			if( menuItem.GetContextMenu() != null )
				menuFont = menuItem.GetContextMenu().SourceControl.Font;
			else if( menuItem.GetMainMenu() != null )
				menuFont = menuItem.GetMainMenu().GetForm().Font;
			else
				menuFont = Control.DefaultFont;

			// get the size of the item
			Size txtSize = e.Graphics.MeasureString(menuItem.Text, menuFont).ToSize();

			// get the size of the shortcut if we are going to display it
			if (this.ShowShortcut && (this.Shortcut != System.Windows.Forms.Shortcut.None) && (!this.IsParent) )
				shortcutOffset = (int)e.Graphics.MeasureString(
					this.ShortcutToString( this.Shortcut), menuFont).Width;

			// set the height of the item
			e.ItemHeight = Math.Max( txtSize.Height, 18) + 4;

			// increase the width to allow room for shortcut and {}
			e.ItemWidth = txtSize.Width + 15 + shortcutOffset + PlusMenuItem.IMAGE_WIDTH;
		}

		/// <summary>
		/// Draw a menu with a vertical menu strip
		/// </summary>
		/// <param name="sender">Object that fired the event</param>
		/// <param name="e">Details about the event</param>
		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			// check for validity
			if( !this.IsWinNT ) return;

			// These stay null or Empty when no template flag is set. That classic path uses only
			// system brushes and colors, so it never reads them.
			LinearGradientBrush backBrush = null;
			Brush selectedBackBrush	 = null;
			Color selectedBorderColor = Color.Empty;
			bool office2003	= false;
			bool whidbey = false;
			bool office2007 = false;
		    // Model is null unless the parent is a PlusContextMenu, and then all three flags stay
		    // false. Both the model's ThemeTemplate and its menuTemplate are tested, so more than
		    // one flag can be true. The brush choice below then prefers Whidbey, then Office2003,
		    // then the Office2007 group.
		    if (this.Model != null)
		    {
		        if ((this.Model.ThemeTemplate == ThemeTemplate.Office2003) || (this.Model.menuTemplate == ThemeTemplate.Office2003))
		            office2003 = true;
		    }
		    if ( this.Model != null)
			{
				if (( this.Model.ThemeTemplate == ThemeTemplate.Whidbey ) || (this.Model.menuTemplate == ThemeTemplate.Whidbey))
					whidbey = true; 
			}

            if (this.Model != null)
            {
                if (
                      (this.Model.ThemeTemplate == ThemeTemplate.Office2007Black) || 
                      (this.Model.menuTemplate == ThemeTemplate.Office2007Black) ||
                      (this.Model.ThemeTemplate == ThemeTemplate.Office2007Blue) ||
                      (this.Model.menuTemplate  == ThemeTemplate.Office2007Blue) ||
                      (this.Model.ThemeTemplate == ThemeTemplate.Office2007Silver) ||
                      (this.Model.menuTemplate == ThemeTemplate.Office2007Silver)
                   ) 
                    office2007 = true;
            }

            // The outer try handles only OutOfMemoryException. The inner one, around text and
            // image drawing, swallows several more exception types, so a failed paint leaves the
            // item partly drawn instead of throwing out of the paint handler.
            Graphics g = e.Graphics;
			try
			{
				// get the menu item
				PlusMenuItem menuItem = (PlusMenuItem)sender;

				// get the bounds rect that we are going to work with
				Rectangle	dest = e.Bounds;
				// Example: bounds 0,0,150,22 under Office2007 give an image strip 24 wide and a
				// text area at X 24 that is 126 wide.
				Rectangle	imageBounds = dest;
				Rectangle	textBounds = dest;

				// split to left and right
				imageBounds.Width = office2007 ? 24 : 22;
				textBounds.Width  = textBounds.Width - imageBounds.Width;
				textBounds.Offset(imageBounds.Width, 0);

                // Shrinks the rectangle so DrawRectangle, whose outline reaches one pixel past
                // width and height, stays inside the item. Office2007 keeps the full width because
                // its helpers do their own insetting.
                dest.Width -= 1;
                dest.Height -= 1;
			    if (office2007)
			        dest.Width += 1;

			    // Starts as the whole text area and is narrowed to the shortcut column below when
			    // a shortcut is shown.
			    Rectangle shortcutBounds = textBounds;

                // used for default selected item
                bool isChecked = false;
                bool hasShortcut = false;

			    Rectangle checkArea = imageBounds;
				checkArea.Y += 2;
				checkArea.X += 2;
				checkArea.Width  -= 4;
				checkArea.Height -= 4;

			    if (whidbey)
			    {
			        // The Whidbey image strip is a diagonal gradient from ControlLightLight to
			        // Control, built for imageBounds and cast to LinearGradientBrush.
			        BrushEx backBrushEx = new BrushEx(BrushGradientMode.
			            Diagonal0,
			            new Color[] {SystemColors.ControlLightLight, SystemColors.Control},
			            true, 1, 1, false, 0, 0);
			        backBrush = (System.Drawing.Drawing2D.LinearGradientBrush)backBrushEx.GetBrush(imageBounds);

			        selectedBackBrush = new SolidBrush(Colors.WeightedColor(SystemColors.Window, 75, SystemColors.Highlight));
			        selectedBorderColor = UI.XPThemes.ThemeColorManager.Gradient13;
			    }
                else if (office2003)
				{
					backBrush		  = new LinearGradientBrush(imageBounds, UI.XPThemes.ThemeColorManager.Gradient3, UI.XPThemes.ThemeColorManager.Gradient9, LinearGradientMode.Horizontal);
					selectedBackBrush = new SolidBrush(UI.XPThemes.ThemeColorManager.Accent2);
					selectedBorderColor = UI.XPThemes.ThemeColorManager.Gradient13;
				}
                else if (office2007)
                {
                    // Both colors are equal, so the Office2007 strip is flat gray. Here
                    // selectedBackBrush paints the near-white text area of unselected items,
                    // because selection uses DrawGradientBack instead.
                    backBrush = new LinearGradientBrush(imageBounds,Color.FromArgb(239,239,239) , Color.FromArgb(239,239,239), LinearGradientMode.Horizontal);
                    selectedBackBrush = new SolidBrush(Color.FromArgb(250,250,250));
                    selectedBorderColor = Color.FromArgb(134,134,134);
                }

                // Same test as in OnMeasureItem: the menu shows shortcuts, one is set, and the
                // item has no submenu. Example: text area 126 wide with a 40-pixel shortcut puts
                // it at 126-15-40 = 71 from the text area's left, leaving the 15-pixel margin that
                // measuring added.
                if (this.ShowShortcut && (this.Shortcut != System.Windows.Forms.Shortcut.None) && (!this.IsParent) )
				{
					int shortcutOffset = (int)e.Graphics.MeasureString( this.ShortcutToString( this.Shortcut), e.Font).Width;
					shortcutBounds.X	 += textBounds.Width - 15 - shortcutOffset;
					shortcutBounds.Width = shortcutOffset;
				
					// set the flag
					hasShortcut = true;		
				}

				// paint selected
				if( this.Enabled && ((e.State & DrawItemState.Selected) == DrawItemState.Selected)  && !this.isSeparator)
				{
                    // Fill first, then border, so the outline is not painted over.
                    if (whidbey || office2003)
				    {
                        Pen borderPen = new Pen(selectedBorderColor);

                        g.FillRectangle(selectedBackBrush, dest);
				        g.DrawRectangle( borderPen, dest);

                        borderPen.Dispose();
                    }
                    else if (office2007)
                    {

                         // Office2007 selection is a two-band gradient with a chamfered border,
                         // not a flat rectangle.
                         DrawGradientBack(g, dest);
                      
                        DrawGradientBorder(g, dest);
                      
                    }
                    else
                    {
                        // Classic colors: a blend of window and highlight with a highlight
                        // outline.
                        Color backColor = Colors.WeightedColor(SystemColors.Window, 75, SystemColors.Highlight);
                        g.FillRectangle(new SolidBrush(backColor), dest);
                        g.DrawRectangle(SystemPens.Highlight, dest);
                    }

			        // check if we have to draw a box
					if( this.Checked ) DrawMenuCheckBox(g, imageBounds, true, office2003, office2007);

                    // used to show image frame
                    isChecked = true;
				}
				else
				{
					// used the highlight for the background
					Color backColor;
					// Disabled items blend from the window color rather than e.BackColor, so they
					// look the same whatever background the menu passes in.
					if (!Enabled)
						// paint the dark shade for the image area
						backColor = Colors.WeightedColor(SystemColors.Window, 85, SystemColors.Control);
					else
						backColor = Colors.WeightedColor(e.BackColor, 85, SystemColors.Control);

					// paint the left region
                    if( whidbey || office2003 )
					{
						// The image strip gets the theme gradient and the text area the blended
						// color.
						g.FillRectangle( backBrush, imageBounds);
						g.FillRectangle( new SolidBrush( backColor), textBounds);
					}
				    else
					{
                        if (office2007)
                        {
                            // Flat strip, near-white text area, and a gray vertical line one pixel
                            // right of the strip.
                            g.FillRectangle(backBrush, imageBounds);
                            g.FillRectangle(selectedBackBrush, textBounds);

                            using (Pen linePen = new Pen(Color.FromArgb(197, 197, 197)))
                            {
                                g.DrawLine(linePen, imageBounds.X + imageBounds.Width + 1, imageBounds.Y, imageBounds.X + imageBounds.Width + 1, imageBounds.Y + imageBounds.Height);
                            }

                        }
                        else
                        {
						    // Without a theme, the strip uses the plain control color.
						    g.FillRectangle( SystemBrushes.Control, imageBounds);
						    g.FillRectangle(new SolidBrush( backColor), textBounds);
                        }
                    }

					// check if we have to draw a box
					if( this.Checked ) DrawMenuCheckBox(g, imageBounds, false, office2003, office2007);
				}

				// draw the text
				try
				{
					// The separator line runs 2 pixels below the top, which sits inside the
					// 4-pixel height set when measuring. It starts 5 pixels into the text area and
					// ends 7 pixels past its right edge.
					if( this.isSeparator )
					{
							g.DrawLine( new Pen( SystemBrushes.ControlDark, 1), textBounds.X + 5,textBounds.Y + 2, textBounds.X + textBounds.Width + 5 + 2, textBounds.Y + 2);
					}
					else
					{

					// get the size of the item
					SizeF textSizef = e.Graphics.MeasureString(menuItem.Text, e.Font);
					// Used to center vertically. Example: area height 22 and text height 15 give
					// an offset of (22-15)/2 = 3.
					Size textSize  = textSizef.ToSize();

					// create the string frame
					StringFormat format = new StringFormat();
					// Draws an ampersand mnemonic as an underlined letter instead of showing the
					// ampersand.
					format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
					
					//make the text prettier
					TextRenderingHint textRenderHint = g.TextRenderingHint;

					// The hint saved above is restored after the shortcut is drawn, so other items
					// painted on this Graphics keep their setting.
					if (office2007)
					    g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
						
					// draw the text
					if( this.Enabled )
						g.DrawString( menuItem.Text, e.Font, SystemBrushes.ControlText, 
							textBounds.Left + 5, textBounds.Top + (textBounds.Height - textSize.Height) / 2, format);	
					else
						g.DrawString( menuItem.Text, e.Font, SystemBrushes.ControlDark, 
							textBounds.Left + 5, textBounds.Top + (textBounds.Height - textSize.Height) / 2, format);	

					// Drawn in the shortcut column and centered with the main text's height, so
					// both sit on one baseline.
					if( hasShortcut )
						g.DrawString( this.ShortcutToString( this.Shortcut), e.Font, SystemBrushes.ControlText, 
							shortcutBounds.Left,shortcutBounds.Top + (shortcutBounds.Height - textSize.Height) / 2, format);	

					if (office2007)
					    g.TextRenderingHint = textRenderHint;
					
					}

					// if image is not null, draw it
					if (this.image != null)
					{
						// Selected items outside Office2007 get a shadow: a clone of the image
						// with every non-transparent pixel set to one dark blended color. The loop
						// reads and writes each pixel on every paint.
						Bitmap shadow = null;
					    if ((isChecked) && (!office2007))
						{
							shadow = (Bitmap)image.Clone();

							for (int x = 0; x < shadow.Width; x++)  
							{
								for (int y = 0; y < shadow.Height; y++)  
								{
									Color pixelColor = shadow.GetPixel(x, y);
									if (!pixelColor.IsEmpty  && (pixelColor.A > 0))
									{
										shadow.SetPixel(x,y, Colors.WeightedColor(SystemColors.Control, 35, SystemColors.ControlDarkDark ));
									}
								}
							}
						}

						// Centers the 13x13 square in the strip. Example: a 22x22 strip gives X
						// and Y +4, then +1 more, so the image starts at 5,5.
						Rectangle imageRect = imageBounds;
						imageRect.X += (imageRect.Width  - 13) / 2;
						imageRect.Y += (imageRect.Height - 13) / 2;
						imageRect.Width  = 13;
						imageRect.Height = 13;
						imageRect.X += 1;  // for the shadow
						imageRect.Y += 1;
						// 13 = size of the check menu area

						if ((isChecked) && (!office2007))
						{
							// draw the shadow
							g.DrawImage(shadow, imageRect);
							// The shadow stays at the +1 offset, and the image moves back one
							// pixel up and left of it. Unselected images keep the +1 offset.
							imageRect.X -= 1;  // for the shadow
							imageRect.Y -= 1;
						}

					    // draw the image
					    g.DrawImage(image, imageRect);
					}
				}
				catch (InvalidOperationException) {}
				catch (Win32Exception) {}
				catch (NullReferenceException) {}
				catch (ArgumentException) {}
			}
			catch( OutOfMemoryException )
			{
			}
		}

		/// <summary>
		/// Draw the check used for this menu item
		/// Variables are passed in rather than found in
		/// this routine to cache the settings
		/// </summary>
		/// <param name="g">The graphics object we are drawing to</param>
		/// <param name="rect">The bounding rect for the check mark</param>
		/// <param name="selected">Is this a selected item ?</param>
		/// <param name="office2003">Is the a office 2003 object ?</param>
		/// <param name="office2007">Is the a office 2007 object ?</param>
		private void DrawMenuCheckBox(Graphics g, Rectangle rect, 
			bool selected, bool office2003, bool office2007)
		{
			// create the correct rect for the check box
			Rectangle checkRect = rect;
			// Insets the strip by one pixel on each side for the box.
			checkRect.X += 1;
			checkRect.Y += 1;
		    checkRect.Height -= 2;
		    checkRect.Width -= 2;
            
            // Example: a 24x22 strip gives 22x20 at 1,1, then 16x19 at 4,1 for the Office2007 box.
            // That path skips the bitmap check drawn below.
            if (office2007)
            {
                checkRect.Height -= 1;
				checkRect.X += 3;
                checkRect.Width = 16;
               DrawItemCheck2007(g, checkRect);
                return;
            }
		    Image check; 
			// get the colors for the check
            Color  fill;
			Color  border;
		    // Office2003 picks theme accents, and other themes blend window and highlight.
		    // Selected items get the stronger fill in both cases.
		    if (office2003)
			{
                 if( selected ) fill = UI.XPThemes.ThemeColorManager.Accent9;
				 else			fill = UI.XPThemes.ThemeColorManager.Accent4;
				
				border = UI.XPThemes.ThemeColorManager.Gradient13;
			}
			else
			{
			 	if( selected ) fill = Colors.WeightedColor(SystemColors.Window, 35, SystemColors.Highlight);
				 else			fill = Colors.WeightedColor(SystemColors.Window, 75, SystemColors.Highlight);
				
				border = SystemColors.Highlight;
			}

			// The fill goes first so the outline drawn next stays on top.
			using (SolidBrush fillBrush = new SolidBrush(fill))
			{
				g.FillRectangle( fillBrush, checkRect);
            }
			
			// draw the box
			PaintManager.DrawRectangle( g, checkRect, border, Border3DSide.All, true);

			// load the checkbox image
            check = Bitmaps.CheckBox;

			// If no check bitmap is available, only the filled box is drawn.
			if (check != null)
			{
				Rectangle imageRect = checkRect;
				imageRect.Width     = check.Width;
				imageRect.Height    = check.Height;
				// Centered on the original strip, not on checkRect. Example: a 22-wide strip and a
				// 16-wide bitmap add (22-16)/2-1 = 2 to checkRect's X, which already sits 1 in.
				imageRect.X	+= (rect.Width - check.Width) / 2 - 1;
				imageRect.Y += (rect.Height - check.Height) / 2 - 1;
                g.DrawImageUnscaled(check, imageRect);
				
			}				
		}


		/// <summary>
		/// Convert the shortcut enum to a string for drawing with
		/// </summary>
		/// <param name="s">Shortcut to be converted</param>
		/// <returns>String for the </returns>
		private string ShortcutToString(System.Windows.Forms.Shortcut s)
		{
			// Builds the label from the enum name by peeling the Ctrl, Alt and Shift prefixes in
			// that order. CtrlShiftF1 becomes "Ctrl+Shift+F1", and a name with no prefix such as
			// F5 is returned unchanged.
			string txt;
			string ret = "";

			txt = s.ToString();
			if( txt.StartsWith( "Ctrl") )
			{
				ret = "Ctrl+";
				txt = txt.Substring(4);
			}
			if( txt.StartsWith( "Alt") )
			{
				ret += "Alt+";
				txt = txt.Substring(3);
			}
			if( txt.StartsWith( "Shift") )
			{
				ret += "Shift+";
				txt = txt.Substring(5);
			}
			ret += txt;

			return ret;
		}
		#endregion

		#region OS helper routines

		/// <summary>
		/// Check to see if we are running under Windows NT
		/// </summary>
		private bool IsWinNT
		{
			get
			{
				// This requires the NT platform and a version of at least 5.1.
				// Major and Minor are compared together, so 6.0 returns true.
				if( (Environment.OSVersion.Platform != PlatformID.Win32NT) ||
					(Environment.OSVersion.Version < new Version(5, 1)) )
					// we could also check to see that we have theming enabled
					return false;
				return true;
			}
		}
		#endregion

        #region Office 2007

        /// <summary>
        /// Grows the box by one pixel on each side, fills a chamfered path in pale yellow, outlines
        /// it in orange, then strokes the tick on top with anti-aliasing.
        /// </summary>
        private void DrawItemCheck2007(Graphics g, Rectangle rect)
        {
            Rectangle r = rect;
            r.Inflate(1, 1);
            SmoothingMode oldSmoothingMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = CreateBorderPath(r, 1.2f))
            {
                using (SolidBrush b = new SolidBrush(Color.FromArgb(255, 227, 149)))
                {
                    g.FillPath(b, path);
                }
                using (Pen p = new Pen(Color.FromArgb(242, 149, 54)))
                {
                    g.DrawPath(p, path);

                }
                using (GraphicsPath pathTick = CreateTickPath(r))
                {
                    using (Pen p = new Pen(Color.FromArgb(66, 75, 138), 1.6f))
                    {
                        g.DrawPath(p, pathTick);
                    }
                }
            }
        }

        /// <summary>
        /// Two strokes meet at the tick's bottom point. Example: center 10,10 gives 6,10 to 8,14,
        /// then up to 13,5.
        /// </summary>
        private GraphicsPath CreateTickPath(Rectangle rect)
        {
            int centerX = rect.X + rect.Width / 2;
            int centerY = rect.Y + rect.Height / 2;
            GraphicsPath path = new GraphicsPath();
            path.AddLine(centerX - 4, centerY, centerX - 2, centerY + 4);
            path.AddLine(centerX - 2, centerY + 4, centerX + 3, centerY - 5);
            return path;
        }

        /// <summary>
        /// An octagon that cuts each corner diagonally by cut pixels, built from consecutive lines
        /// as one closed-looking figure. Width and height drop by one so the stroked right and
        /// bottom edges stay inside the rectangle.
        /// </summary>
        private GraphicsPath CreateBorderPath(Rectangle rect, float cut)
        {
            rect.Width -= 1;
            rect.Height -= 1;

            GraphicsPath path = new GraphicsPath();
            path.AddLine(rect.Left + cut, rect.Top, rect.Right - cut, rect.Top);
            path.AddLine(rect.Right - cut, rect.Top, rect.Right, rect.Top + cut);
            path.AddLine(rect.Right, rect.Top + cut, rect.Right, rect.Bottom - cut);
            path.AddLine(rect.Right, rect.Bottom - cut, rect.Right - cut, rect.Bottom);
            path.AddLine(rect.Right - cut, rect.Bottom, rect.Left + cut, rect.Bottom);
            path.AddLine(rect.Left + cut, rect.Bottom, rect.Left, rect.Bottom - cut);
            path.AddLine(rect.Left, rect.Bottom - cut, rect.Left, rect.Top + cut);
            path.AddLine(rect.Left, rect.Top + cut, rect.Left + cut, rect.Top);
            return path;
        }
        /// <summary>
        /// The brush area is one pixel larger than the path so the stroke lies fully within one
        /// gradient span. The sigma bell shape peaks in the middle, and the earlier smoothing mode
        /// is restored at the end.
        /// </summary>
        private void DrawGradientBorder(Graphics g, Rectangle backRect)
        {
            SmoothingMode oldSmoothingMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = backRect;
            r.Inflate(1,1);
            using (LinearGradientBrush br = new LinearGradientBrush(r, Color.FromArgb(216, 202, 149), Color.FromArgb(215, 201, 148), 90f))
            {

                br.SetSigmaBellShape(0.5f);
                using (Pen p = new Pen(br))
                {
                    using (GraphicsPath path = CreateBorderPath(backRect, 1.2f))
                    {
                        g.DrawPath(p, path);
                    }
                }
            }

            g.SmoothingMode = oldSmoothingMode;
        }

        /// <summary>
        /// Two passes: a flat cream fill of the area inset by one, then a lighter upper gradient
        /// and a warmer lower one inset one more pixel, which leaves a one-pixel cream rim.
        /// Example: a 21-high selection gives halves of 9 and 10, then 8 and 9.
        /// </summary>
        private void DrawGradientBack(Graphics g, Rectangle backRect)
        {
            backRect.Inflate(-1, -1);
            int height = backRect.Height / 2;
            Rectangle upRect = new Rectangle(backRect.X, backRect.Y, backRect.Width, height);
            Rectangle downRect = new Rectangle(backRect.X, backRect.Y + height, backRect.Width, backRect.Height - height);
            Rectangle u = upRect;
            Rectangle d = downRect;
            // Brush rectangles are one pixel larger than the filled ones so the gradient does not
            // wrap at the edges.
            u.Inflate(1, 1);
            d.Inflate(1, 1);
            using (LinearGradientBrush buBr = new LinearGradientBrush(u, Color.FromArgb(255, 255, 249), Color.FromArgb(255, 255, 249), 90f))
            using (LinearGradientBrush bdBr = new LinearGradientBrush(d, Color.FromArgb(255, 255, 249), Color.FromArgb(255, 255, 249), 90f))
            {
                g.FillRectangle(buBr, upRect);
                g.FillRectangle(bdBr, downRect);

            }

            height = backRect.Height / 2;
            upRect = new Rectangle(backRect.X, backRect.Y, backRect.Width, height);
            downRect = new Rectangle(backRect.X, backRect.Y + height, backRect.Width, backRect.Height - height);
            u = upRect;
            d = downRect;
            u.Inflate(1, 1);
            d.Inflate(1, 1);
            using (LinearGradientBrush buBr = new LinearGradientBrush(u, Color.FromArgb(255, 249, 218), Color.FromArgb(255, 238, 177), 90f))
            using (LinearGradientBrush bdBr = new LinearGradientBrush(d, Color.FromArgb(255, 214, 107), Color.FromArgb(255, 224, 135), 90f))
            {

                backRect.Inflate(-1, -1);
                height = backRect.Height / 2;
                upRect = new Rectangle(backRect.X, backRect.Y, backRect.Width, height);
                downRect = new Rectangle(backRect.X, backRect.Y + height, backRect.Width, backRect.Height - height);

                g.FillRectangle(buBr, upRect);
                g.FillRectangle(bdBr, downRect);

            }
        }
        #endregion

	    #region Properties

        /// <summary>
        /// Setting text through this property re-derives the separator flag. Any value other than
        /// "-" clears it.
        /// </summary>
        public virtual string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (value == "-")
                {
                    this.isSeparator = true;
                } 
                else
                {
                    this.isSeparator = false;
                }
                base.Text = value;
            }
        }

        [DefaultValue(null), Category("Appearance")] 
        public virtual Image Image
        {
            get
            {
                return this.image;
            }
            // Raises ImageChanged with this item as sender after storing the new image.
            set
            {
                this.image = value; 
                this.OnImageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Kept in this class's own field.
        /// </summary>
        public virtual object Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }

	    #endregion

        #region Protected Properties

        /// <summary>
        /// Returns null here; derived classes can override it.
        /// </summary>
        protected virtual Image DefaultImage
		{
			get
			{
				return null;
			}
		}

	    #endregion

        #region Icon property methods

        /// <summary>
        /// An item whose parent is not a PlusContextMenu gets null, and that makes OnDrawItem use
        /// classic colors.
        /// </summary>
        private DockModel Model => ((this.Parent as PlusContextMenu) != null)  ? ((PlusContextMenu)this.Parent).Model : null;
	    #endregion

        #region Image Changed event

        /// <summary>
        /// Backs the event explicitly; it is null while no handler is attached.
        /// </summary>
        private EventHandler imageChanged;
        public event EventHandler ImageChanged
        {
            add
            {
                imageChanged = (EventHandler)Delegate.Combine(imageChanged, value);
            }
            remove
            {
                imageChanged = (EventHandler)Delegate.Remove(imageChanged, value);
            }
        }

	    /// <summary>
	    /// The null-conditional call makes raising the event a no-op when nothing is subscribed.
	    /// </summary>
	    protected virtual void OnImageChanged(object sender, EventArgs e)
	    {
	        imageChanged?.Invoke(sender, e);
	    }

        #endregion
	}
}
