/*
 * Paints 3D borders with one-pixel GDI+ lines, builds rounded and notched rectangle outlines as
 * GraphicsPath objects, and maps PlusBorderStyle values to a pen, a width and a Border3DStyle. All
 * members are static and share no state. The shorter DrawBorder3D overloads supply all sides,
 * Color.Empty and a blend of 83, then reach the full overload, which can tint four system shades
 * toward a base color through Colors.WeightedColor. The rounded Draw and Fill helpers get their
 * path from MakeRoundRect and draw nothing on null. The notched DrawBorder3D paints two rings
 * through DrawNotchedRing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Drawing
{
	/// <summary>Complex rectangle borders and rounded angles.</summary>
	public class ShapePaint
	{			
		/// <summary>3D border with all sides.</summary>
		public static void DrawBorder3D(Graphics g , Rectangle r , Border3DStyle b)
		{
			// Border3DSide.All makes every side of the rectangle get its lines.
			DrawBorder3D(g , r , b , Border3DSide.All);
		}
		/// <summary>3D border with chosen sides.</summary>
		public static void DrawBorder3D(Graphics g , Rectangle r , Border3DStyle b , Border3DSide side)
		{
			// Color.Empty turns off both the fill and the blending, so the unmixed system control
			// shades are used. The chain continues through the overload that supplies the blend
			// percentage of 83.
			DrawBorder3D(g , Color.Empty , r , b , side , false , false);
		}		
		/// <summary>Draw 3D Border with optional color filling and blending</summary>
		public static void DrawBorder3D(Graphics g , Color baseColor , Rectangle r , Border3DStyle b , Border3DSide side , bool fillRectangle , bool noColorBlend)
		{ DrawBorder3D(g , baseColor , r , b , side , fillRectangle , noColorBlend , 83); }

		/// <summary>Draw 3D Border with optional color filling and blending.</summary>
		public static void DrawBorder3D(Graphics g , Color baseColor , Rectangle r , Border3DStyle b , Border3DSide side , bool fillRectangle , bool noColorBlend , int blendPercentage)
		{
			if (blendPercentage < 0 || blendPercentage > 100) throw new ApplicationException("The BlendPercentage is a number between 0 and 100!");
			
			// These four flags decide which sides get lines. They also shorten neighbouring lines
			// by one pixel so that two lines do not meet on the same corner pixel.
			bool drawLeft = false;
			bool drawRight = false;
			bool drawBottom = false;			
			
			bool drawTop = false;

			// Rectangles 2 pixels or less wide or high get nothing, because several styles below
			// draw two lines per side, one pixel apart.
			if (r.Width <= 2 || r.Height <= 2) return;

			// All sets every flag directly. Otherwise each side bit is tested on its own, so Top |
			// Left draws only those two sides.
			if (side == Border3DSide.All)
			{
				drawBottom = true;
				drawTop = true;
				drawRight = true;
				drawLeft = true;
			}
			else
			{
				if ((side & Border3DSide.Right) == Border3DSide.Right) drawRight = true;					
				if ((side & Border3DSide.Left) == Border3DSide.Left) drawLeft = true;
				if ((side & Border3DSide.Top) == Border3DSide.Top) drawTop = true;
				if ((side & Border3DSide.Bottom) == Border3DSide.Bottom) drawBottom = true;					
			}
	
			// The names are crossed: lightLightColor holds ControlLight and lightColor holds
			// ControlLightLight. Read the cases below by the shade each variable holds.
			Color lightLightColor = SystemColors.ControlLight;
			Color lightColor = SystemColors.ControlLightLight;
			Color bottomLightColor = SystemColors.ControlDark;
			Color bottomColor = SystemColors.ControlDarkDark;
	
			// After this step, Right and Bottom name the last pixel inside the rectangle. For r at
			// X 0 with Width 10, Right goes from 10 to 9.
			r.Width -= 1;
			r.Height -= 1;

			// The fill uses the shrunk rectangle and comes before any line, so the border lines
			// paint over its edge pixels.
			if (fillRectangle && baseColor.IsEmpty == false) 
				g.FillRectangle(new SolidBrush(baseColor) , r);
			
			// Each shade keeps blendPercentage percent of itself and takes the rest from
			// baseColor. At 83, a shade channel of 160 over a base channel of 0 gives 132.
			if (baseColor.IsEmpty == false && noColorBlend == false) 
			{				
				lightLightColor = Colors.WeightedColor(lightLightColor , blendPercentage , baseColor);
				lightColor = Colors.WeightedColor(lightColor , blendPercentage , baseColor);
				bottomLightColor = Colors.WeightedColor(bottomLightColor , blendPercentage , baseColor);
				bottomColor = Colors.WeightedColor(bottomColor , blendPercentage , baseColor);
			}

			// All four pens are one pixel wide. The finally block below releases them.
			Pen borderLightLightColor = new Pen(lightLightColor , 1);
			Pen borderLightColor = new Pen(lightColor , 1);
			Pen borderBottomLightColor = new Pen(bottomLightColor , 1);
			Pen borderBottomColor = new Pen(bottomColor , 1);
		
			try
			{
				// Top and left lines run first and stop one pixel short where a drawn right or
				// bottom side follows. The outer bottom and right lines run last at full length
				// and so own those corners. Two-ring styles draw their inner ring one pixel in, at
				// Top + 1, Left + 1, Bottom - 1 and Right - 1. Adjust has no case and draws
				// nothing.
				switch(b)
				{
					// Bump gives the top-left a light outer line over a darkest inner line, and
					// the bottom-right a light inner line inside a darkest outer line, so the edge
					// looks ridged.
					case Border3DStyle.Bump:
					{
						if (drawTop) g.DrawLine(borderLightLightColor , new Point(r.Left , r.Top) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top));
						if (drawLeft) g.DrawLine(borderLightLightColor , new Point(r.Left , r.Top) , new Point(r.Left , r.Bottom - (drawBottom ? 1 : 0)));
				  
						if (drawTop) g.DrawLine(borderBottomColor, new Point(r.Left + (drawLeft ? 1 : 0), r.Top + 1), new Point(r.Right - (drawRight ? 1 : 0), r.Top + 1));
						if (drawLeft) g.DrawLine(borderBottomColor, new Point(r.Left + 1, r.Top + (drawTop ? 1 : 0)), new Point(r.Left + 1, r.Bottom - (drawBottom ? 1 : 0)));

						if (drawBottom) g.DrawLine(borderLightLightColor, new Point(r.Left, r.Bottom - 1), new Point(r.Right - (drawRight ? 1 : 0), r.Bottom - 1));
						if (drawRight) g.DrawLine(borderLightLightColor, new Point(r.Right - (drawRight ? 1 : 0), r.Bottom - (drawBottom ? 1 : 0)), new Point(r.Right - (drawRight ? 1 : 0), r.Top));

						if (drawBottom) g.DrawLine(borderBottomColor, new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom));
						if (drawRight) g.DrawLine(borderBottomColor, new Point(r.Right, r.Bottom), new Point(r.Right, r.Top));
						break;
					}
					// Etched pairs a dark line with the lightest line on every side, the dark one
					// outside on the top-left and inside on the bottom-right.
					case Border3DStyle.Etched:
					{
						if (drawTop) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Top) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top));
						if (drawLeft) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Top) , new Point(r.Left , r.Bottom - (drawBottom ? 1 : 0)));
				  
						if (drawTop) g.DrawLine(borderLightColor , new Point(r.Left + (drawLeft ? 1 : 0) , r.Top + 1) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top + 1));
						if (drawLeft) g.DrawLine(borderLightColor , new Point(r.Left + 1 , r.Top + (drawTop ? 1 : 0)) , new Point(r.Left + 1 ,  r.Bottom - (drawBottom ? 1 : 0)));

						if (drawBottom) g.DrawLine(borderBottomLightColor , new Point(r.Left, r.Bottom - 1) , new Point(r.Right - (drawRight ? 1 : 0) , r.Bottom - 1));
						if (drawRight) g.DrawLine(borderBottomLightColor , new Point(r.Right - (drawRight ? 1 : 0) , r.Bottom - (drawBottom ? 1 : 0)) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top));

						if (drawBottom) g.DrawLine(borderLightColor , new Point(r.Left , r.Bottom) , new Point(r.Right , r.Bottom));
						if (drawRight) g.DrawLine(borderLightColor , new Point(r.Right , r.Bottom) , new Point(r.Right , r.Top));
						break;
					}
					// Flat draws one full-length ring in the ControlDark shade, or its blend. The
					// lines meet on the corner pixels.
					case Border3DStyle.Flat:
					{
						if (drawTop) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Top) , new Point(r.Right  , r.Top));
						if (drawLeft) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Top) , new Point(r.Left , r.Bottom ));
						if (drawBottom) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Bottom) , new Point(r.Right , r.Bottom));
						if (drawRight) g.DrawLine(borderBottomLightColor , new Point(r.Right , r.Bottom) , new Point(r.Right , r.Top));
						break;
					}
					// Raised puts both light shades on the top-left and both dark shades on the
					// bottom-right. The inner bottom and right lines are shortened at both ends so
					// they stay inside the outer ring.
					case Border3DStyle.Raised:
					{
						if (drawTop) g.DrawLine(borderLightLightColor , new Point(r.Left , r.Top) , new Point(r.Right - (drawRight ? 1 : 0), r.Top));
						if (drawLeft) g.DrawLine(borderLightLightColor , new Point(r.Left , r.Top) , new Point(r.Left , r.Bottom - (drawBottom ? 1 : 0)));
				  
						if (drawTop) g.DrawLine(borderLightColor , new Point(r.Left + (drawLeft ? 1 : 0) , r.Top + 1) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top + 1));
						if (drawLeft) g.DrawLine(borderLightColor , new Point(r.Left + 1 , r.Top + (drawTop ? 1 : 0)) , new Point(r.Left + 1 , r.Bottom - (drawBottom ? 1 : 0)));

						if (drawBottom) g.DrawLine(borderBottomLightColor , new Point(r.Left + (drawLeft ? 1 : 0) , r.Bottom - 1) , new Point(r.Right - (drawRight ? 1 : 0) , r.Bottom - 1));
						if (drawRight) g.DrawLine(borderBottomLightColor , new Point(r.Right - (drawRight ? 1 : 0) , r.Bottom - (drawBottom ? 1 : 0)) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top + (drawTop ? 1 : 0)));

						if (drawBottom) g.DrawLine(borderBottomColor , new Point(r.Left , r.Bottom) , new Point(r.Right , r.Bottom));
						if (drawRight) g.DrawLine(borderBottomColor , new Point(r.Right , r.Bottom) , new Point(r.Right , r.Top));
						break;
					}
					// RaisedInner is one ring: lightest on the top-left, ControlDark on the
					// bottom-right.
					case Border3DStyle.RaisedInner:
					{
						if (drawTop) g.DrawLine(borderLightColor , new Point(r.Left , r.Top) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top));
						if (drawLeft) g.DrawLine(borderLightColor , new Point(r.Left , r.Top) , new Point(r.Left , r.Bottom - (drawBottom ? 1 : 0)));
				  
						if (drawBottom) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Bottom) , new Point(r.Right , r.Bottom));
						if (drawRight) g.DrawLine(borderBottomLightColor , new Point(r.Right , r.Bottom) , new Point(r.Right , r.Top));
						break;
					}
					// RaisedOuter is one ring: ControlLight on the top-left, darkest on the
					// bottom-right.
					case Border3DStyle.RaisedOuter:
					{
						if (drawTop) g.DrawLine(borderLightLightColor , new Point(r.Left , r.Top) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top));
						if (drawLeft) g.DrawLine(borderLightLightColor , new Point(r.Left , r.Top) , new Point(r.Left , r.Bottom - (drawBottom ? 1 : 0)));
				  
						if (drawBottom) g.DrawLine(borderBottomColor , new Point(r.Left , r.Bottom) , new Point(r.Right , r.Bottom));
						if (drawRight) g.DrawLine(borderBottomColor , new Point(r.Right , r.Bottom) , new Point(r.Right , r.Top));
						break;
					}
					// Sunken mirrors Raised. The dark shades go on the top-left, with the darkest
					// inside, and the light shades go on the bottom-right, with the lightest
					// outside.
					case Border3DStyle.Sunken:
					{
						if (drawTop) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Top) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top));
						if (drawLeft) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Top) , new Point(r.Left , r.Bottom - (drawBottom ? 1 : 0)));
				  
						if (drawTop) g.DrawLine(borderBottomColor , new Point(r.Left + (drawLeft ? 1 : 0) , r.Top + 1) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top + 1));
						if (drawLeft) g.DrawLine(borderBottomColor , new Point(r.Left + 1 , r.Top + (drawTop ? 1 : 0)) , new Point(r.Left + 1 , r.Bottom - (drawBottom ? 1 : 0)));
				  
						if (drawBottom) g.DrawLine(borderLightLightColor , new Point(r.Left + (drawLeft ? 1 : 0) , r.Bottom - 1) , new Point(r.Right - (drawRight ? 1 : 0) , r.Bottom - 1));
						if (drawRight) g.DrawLine(borderLightLightColor , new Point(r.Right - (drawRight ? 1 : 0) , r.Bottom - (drawBottom ? 1 : 0)) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top + (drawTop ? 1 : 0)));
				  
						if (drawBottom) g.DrawLine(borderLightColor , new Point(r.Left , r.Bottom) , new Point(r.Right , r.Bottom));
						if (drawRight) g.DrawLine(borderLightColor , new Point(r.Right , r.Bottom) , new Point(r.Right , r.Top));
						break;
					}
					// SunkenInner is one ring: darkest on the top-left, ControlLight on the
					// bottom-right.
					case Border3DStyle.SunkenInner:
					{
						if (drawTop) g.DrawLine(borderBottomColor , new Point(r.Left , r.Top) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top));
						if (drawLeft) g.DrawLine(borderBottomColor , new Point(r.Left , r.Top) , new Point(r.Left , r.Bottom - (drawBottom ? 1 : 0)));

						if (drawBottom) g.DrawLine(borderLightLightColor , new Point(r.Left , r.Bottom) , new Point(r.Right , r.Bottom));
						if (drawRight) g.DrawLine(borderLightLightColor , new Point(r.Right , r.Bottom) , new Point(r.Right , r.Top));
						break;
					}
					// SunkenOuter is one ring: ControlDark on the top-left, lightest on the
					// bottom-right.
					case Border3DStyle.SunkenOuter:
					{
						if (drawTop) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Top) , new Point(r.Right - (drawRight ? 1 : 0) , r.Top));
						if (drawLeft) g.DrawLine(borderBottomLightColor , new Point(r.Left , r.Top) , new Point(r.Left , r.Bottom - (drawBottom ? 1 : 0)));

						if (drawBottom) g.DrawLine(borderLightColor , new Point(r.Left , r.Bottom) , new Point(r.Right , r.Bottom));
						if (drawRight) g.DrawLine(borderLightColor , new Point(r.Right , r.Bottom) , new Point(r.Right , r.Top));						
						break;
					}
				}
			}
			finally
			{
				// Running in finally, these disposals release all four pens even when a DrawLine
				// call throws.
				if (borderBottomColor != null) borderBottomColor.Dispose();
				if (borderBottomLightColor != null) borderBottomLightColor.Dispose();
				if (borderLightLightColor != null) borderLightLightColor.Dispose();
				if (borderLightColor != null) borderLightColor.Dispose();
			}			 
		}		

		/// <summary>Get a path of an RoundRectangle.
		/// Make a RoundRectangle in percentageRounded fashion , the corner arcs take the given
		/// percentage of the width and of the height of the rectangle.</summary> 
		/// <param name="topLeft">Left up corner position.</param> 
		/// <param name="bottomRight">Right down corner position.</param> 
		public static GraphicsPath MakeRoundRect(Point topLeft , Point bottomRight , int percentageRounded)
		{
			// A percentage outside 1 to 100 gives null instead of a path.
			if (percentageRounded >= 1 && percentageRounded <= 100) 
			{
				// The two points are normalised, so they may be given as any pair of opposite
				// corners.
				int left = Math.Min(topLeft.X , bottomRight.X);
				int right = Math.Max(topLeft.X , bottomRight.X);
				int top = Math.Min(topLeft.Y , bottomRight.Y);
				int bottom = Math.Max(topLeft.Y , bottomRight.Y);

				// A span of 5 or less in either direction returns null. The Draw and Fill helpers
				// then paint nothing, which is the case for a Rectangle 6 pixels or less wide or
				// high.
				if (Math.Abs(right - left) <= 5 || Math.Abs(bottom - top) <= 5) return null;

				// This arc size is the full width of the ellipse each quarter arc is cut from, so
				// the visible corner radius is half of it. A span of 99 at 50 percent gives 49. At
				// 100 percent the four quarters share one ellipse.
				int arcWidth  = ((right - left) * percentageRounded) / 100;
				int arcHeight  = ((bottom - top) * percentageRounded) / 100;

				GraphicsPath gp = new GraphicsPath();
	
				// The arcs run clockwise from the top-right, where 270 degrees points up. The
				// GraphicsPath joins each arc to the next with a straight segment, which forms the
				// right, bottom and left sides.
				gp.AddArc(right - arcWidth , top , arcWidth , arcHeight , 270 , 90);	
				gp.AddArc(right - arcWidth , bottom - arcHeight , arcWidth , arcHeight , 0 , 90);
				gp.AddArc(left , bottom - arcHeight , arcWidth , arcHeight , 90 , 90);			
				gp.AddArc(left , top , arcWidth , arcHeight , 180 , 90);
				// Closing the figure adds the top side, from the end of the top-left arc back to
				// the start of the first arc.
				gp.CloseFigure();

				return gp;
			}
			return null;
		}

		/// <summary>Get a path of an RoundRectangle.
		/// Make a RoundRectangle in Precise pixel dimensions.</summary>
		/// <param name="topLeft">Left up corner position.</param> 
		/// <param name="bottomRight">Right down corner position.</param> 
		/// <param name="arcWidth">Width of corner arc.</param> 
		/// <param name="arcHeight">Height of corner arc.</param> 
		public static GraphicsPath MakeRoundRect(Point topLeft , Point bottomRight , int arcWidth , int arcHeight)
		{
			// Here the arcs are given in pixels. A zero or negative arc width or height returns
			// null.
			if (arcWidth > 0 && arcHeight > 0) 
			{
				int left = Math.Min(topLeft.X , bottomRight.X);
				int right = Math.Max(topLeft.X , bottomRight.X);
				int top = Math.Min(topLeft.Y , bottomRight.Y);
				int bottom = Math.Max(topLeft.Y , bottomRight.Y);

				if (Math.Abs(right - left) <= 5 || Math.Abs(bottom - top) <= 5) return null;
				
				GraphicsPath gp = new GraphicsPath();
	
				// Straight sides are added explicitly between the four clockwise arcs. The same
				// 5-pixel span check above can still return null.
				gp.AddArc(right - arcWidth , top , arcWidth , arcHeight , 270 , 90);	
				gp.AddLine(right , top + arcHeight , right , bottom - arcHeight);
				gp.AddArc(right - arcWidth , bottom - arcHeight , arcWidth , arcHeight , 0 , 90);
				gp.AddLine(right - arcWidth , bottom , left + arcWidth , bottom);
				gp.AddArc(left , bottom - arcHeight , arcWidth , arcHeight , 90 , 90);
				gp.AddLine(left , bottom - arcHeight , left , top + arcHeight);
				gp.AddArc(left , top , arcWidth , arcHeight , 180 , 90);
				gp.AddLine(left + arcWidth , top , right - arcWidth , top);
				gp.CloseFigure();

				return gp;
			}
			return null;
		}


		/// <summary>Draw Rounded RectangleOutline with a percentage for rounded corners out of the 
		/// BASE VALUE. I.E Value 50 means the corners will take 50% of the width and of the height.</summary>
		/// <param name="pr">Percentage value.</param>			
		public static void DrawRoundedRectangle(System.Drawing.Graphics grfx, System.Drawing.Pen pn, System.Drawing.Rectangle rect, int pr)
		{
			// The Rectangle becomes inclusive corners at X + Width - 1 and Y + Height - 1, so the
			// outline stays on the rectangle's own pixels. For example, a 100 by 40 rectangle
			// gives spans of 99 and 39.
			System.Drawing.Drawing2D.GraphicsPath polygon = MakeRoundRect(new Point(rect.X , rect.Y) , new Point(rect.X + rect.Width - 1  , rect.Y + rect.Height - 1) , pr);
			if (polygon != null) 
			{
				// Antialiasing is switched off on the caller's Graphics and is not restored
				// afterwards. Later drawing on that object stays aliased.
				grfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
			
				grfx.DrawPath(pn , polygon);
			}
		}
		
		/// <summary>Draw an Rounded Rectangle outline by specifying the width and height of the
		/// rounded angles.</summary>
		public static void DrawRoundedRectangle(System.Drawing.Graphics grfx, System.Drawing.Pen pn, System.Drawing.Rectangle rect, int arcWidth , int arcHeight)
		{
			// This builds the same inclusive corners, with pixel-sized arcs instead of a
			// percentage.
			System.Drawing.Drawing2D.GraphicsPath polygon = MakeRoundRect(new Point(rect.X , rect.Y) , new Point(rect.X + rect.Width - 1  , rect.Y + rect.Height - 1) , arcWidth , arcHeight);
			if (polygon != null) 
			{			
				grfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
				
				grfx.DrawPath(pn , polygon);
			}
		}
			
		/// <summary>Fill Rounded Rectangle with a percentage for rounded corners out of the 
		/// BASE VALUE. I.E Value 50 means the corners will take 50% of the width and of the height.</summary>
		/// <param name="pr">Percentage value.</param>					
		public static void FillRoundedRectangle(System.Drawing.Graphics grfx, System.Drawing.Brush brush, System.Drawing.Rectangle rect, int pr)
		{
			// The fill uses the same inclusive corners and percentage path as the outline, so fill
			// and outline cover the same shape.
			System.Drawing.Drawing2D.GraphicsPath polygon = MakeRoundRect(new Point(rect.X , rect.Y) , new Point(rect.X + rect.Width - 1  , rect.Y + rect.Height - 1) , pr);
			if (polygon != null) 
			{			
				grfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
				
				grfx.FillPath(brush  , polygon);
			}
		}

		/// <summary>Fill a Rounded Rectangle by specifying the width and height of the
		/// rounded angles.</summary>
		public static void FillRoundedRectangle(System.Drawing.Graphics grfx, System.Drawing.Brush brush, System.Drawing.Rectangle rect, int arcWidth , int arcHeight)
		{
			// This fills with pixel-sized arcs. The Graphics is left with SmoothingMode None, as
			// in the other helpers.
			System.Drawing.Drawing2D.GraphicsPath polygon = MakeRoundRect(new Point(rect.X , rect.Y) , new Point(rect.X + rect.Width - 1  , rect.Y + rect.Height - 1) , arcWidth , arcHeight);
			if (polygon != null) 
			{			
				grfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
				
				grfx.FillPath(brush , polygon);
			}
		}

		/// <summary>The pen of a line border style; null for a 3-D style and for None.</summary>
		public static Pen GetBorderStylePen(Pelmero.Windows.Forms.PlusBorderStyle style , Color color)
		{
			// Flat, FlatThin and Solid get a new pen of width 2, 1 and 3 from
			// GetPlusBorderStyleWidth. The caller must dispose it. Every other style gets null.
			switch (style)
			{
				case Pelmero.Windows.Forms.PlusBorderStyle.Flat:
				case Pelmero.Windows.Forms.PlusBorderStyle.FlatThin:
				case Pelmero.Windows.Forms.PlusBorderStyle.Solid:
				{
					Pen pen = new Pen(color , GetPlusBorderStyleWidth(style));
					// Inset alignment keeps a pen wider than one pixel inside the outline it
					// traces, instead of centred on it.
					pen.Alignment = PenAlignment.Inset;
					return pen;
				}
			}
			return null;
		}

		/// <summary>The 3-D style that draws a border style; Flat for the line styles.</summary>
		public static Border3DStyle PlusBorderStyleTo3DStyle(Pelmero.Windows.Forms.PlusBorderStyle style)
		{
			// Normal maps to Raised and Raised maps to RaisedOuter. Sunken stays Sunken, and any
			// other value maps to Flat.
			switch (style)
			{
				case Pelmero.Windows.Forms.PlusBorderStyle.Normal: return Border3DStyle.Raised;
				case Pelmero.Windows.Forms.PlusBorderStyle.Raised: return Border3DStyle.RaisedOuter;
				case Pelmero.Windows.Forms.PlusBorderStyle.Sunken: return Border3DStyle.Sunken;
			}
			return Border3DStyle.Flat;
		}

		/// <summary>The width in pixels of a border style.</summary>
		public static int GetPlusBorderStyleWidth(Pelmero.Windows.Forms.PlusBorderStyle style)
		{
			// These widths follow the ring counts above. Raised maps to the one-ring RaisedOuter
			// and gets 1, while Normal and Sunken map to two-ring styles and fall to the default
			// of 2, as do Flat and any other value.
			switch (style)
			{
				case Pelmero.Windows.Forms.PlusBorderStyle.None: return 0;
				case Pelmero.Windows.Forms.PlusBorderStyle.FlatThin:
				case Pelmero.Windows.Forms.PlusBorderStyle.Raised: return 1;
				case Pelmero.Windows.Forms.PlusBorderStyle.Solid: return 3;
			}
			return 2;
		}

		/// <summary>The outline of a rectangle whose chosen corners are cut off diagonally by
		/// <paramref name="size"/> pixels.</summary>
		public static GraphicsPath GetNotchedPath(Graphics g , Brush brush , Rectangle r , BorderNotch notch , int size)
		{
			// Each notch flag sets its corner's cut to size. Uncut corners get 0.
			int tl = (notch & BorderNotch.TopLeft) != 0 ? size : 0;
			int tr = (notch & BorderNotch.TopRight) != 0 ? size : 0;
			int br = (notch & BorderNotch.BottomRight) != 0 ? size : 0;
			int bl = (notch & BorderNotch.BottomLeft) != 0 ? size : 0;

			GraphicsPath path = new GraphicsPath();
			// The eight points run clockwise from the left edge below the top-left corner. An
			// uncut corner gives two equal points and so stays square. Here Right and Bottom are
			// used unshrunk, one pixel past the rectangle's last pixel. For r at 0,0 sized 100 by
			// 50 with a top-left cut of 5, the path starts at (0,5) and (5,0).
			path.AddPolygon(new Point[]
				{
					new Point(r.Left , r.Top + tl) , new Point(r.Left + tl , r.Top) ,
					new Point(r.Right - tr , r.Top) , new Point(r.Right , r.Top + tr) ,
					new Point(r.Right , r.Bottom - br) , new Point(r.Right - br , r.Bottom) ,
					new Point(r.Left + bl , r.Bottom) , new Point(r.Left , r.Bottom - bl)
				});
			return path;
		}

		/// <summary>Raised 3D border with chosen sides and notched corners in given colors: the outer and
		/// inner shadow (<paramref name="outerDark"/>, <paramref name="innerDark"/>) and the inner and
		/// outer highlight (<paramref name="innerLight"/>, <paramref name="outerLight"/>). Its callers
		/// draw raised tabs only and pass Raised as <paramref name="style"/>.</summary>
		public static void DrawBorder3D(Graphics g , Rectangle r , Border3DStyle style , Border3DSide side , BorderNotch notch , Color outerDark , Color innerDark , Color innerLight , Color outerLight , int size)
		{
			// The same size guard as the other DrawBorder3D applies here.
			if (r.Width <= 2 || r.Height <= 2) return;

			// Right and Bottom become the last pixel inside the rectangle.
			r.Width -= 1;
			r.Height -= 1;
			// The outer ring sits on the edge pixels and the inner ring one pixel in. So
			// outerLight and outerDark frame innerLight and innerDark, and the two rings never
			// overlap.
			DrawNotchedRing(g , r , side , notch , size , 0 , outerLight , outerDark);
			DrawNotchedRing(g , r , side , notch , size , 1 , innerLight , innerDark);
		}

		// One ring of a notched border, inset by the given offset.
		private static void DrawNotchedRing(Graphics g , Rectangle r , Border3DSide side , BorderNotch notch , int size , int offset , Color topLeft , Color bottomRight)
		{
			// Side selection works as in the other DrawBorder3D: All, or each bit tested on its
			// own.
			bool all = side == Border3DSide.All;
			bool top = all || (side & Border3DSide.Top) != 0;
			bool left = all || (side & Border3DSide.Left) != 0;
			bool bottom = all || (side & Border3DSide.Bottom) != 0;
			bool right = all || (side & Border3DSide.Right) != 0;

			// Both rings share the same cut size, so the inner diagonal runs parallel to the outer
			// one, one pixel inside.
			int tl = (notch & BorderNotch.TopLeft) != 0 ? size : 0;
			int tr = (notch & BorderNotch.TopRight) != 0 ? size : 0;
			int br = (notch & BorderNotch.BottomRight) != 0 ? size : 0;
			int bl = (notch & BorderNotch.BottomLeft) != 0 ? size : 0;

			// These are the ring's corner pixels. For the inner ring of a 20-pixel-wide rectangle
			// at X 0, Width has shrunk to 19, so x0 is 1 and x1 is 18.
			int x0 = r.Left + offset , y0 = r.Top + offset , x1 = r.Right - offset , y1 = r.Bottom - offset;

			using (Pen light = new Pen(topLeft) , dark = new Pen(bottomRight))
			{
				// Straight sides stop where a cut starts. With a top-left cut of 4, the top line
				// begins at x0 + 4.
				if (top) g.DrawLine(light , x0 + tl , y0 , x1 - tr , y0);
				if (left) g.DrawLine(light , x0 , y0 + tl , x0 , y1 - bl);
				if (bottom) g.DrawLine(dark , x0 + bl , y1 , x1 - br , y1);
				if (right) g.DrawLine(dark , x1 , y0 + tr , x1 , y1 - br);

				// A cut corner takes the color of the side it starts from.
				if (tl > 0 && (top || left)) g.DrawLine(light , x0 , y0 + tl , x0 + tl , y0);
				// The top-left cut is always light and the bottom-right cut is always dark. A
				// top-right or bottom-left cut takes the color of whichever adjoining side is
				// drawn, with top and left preferred. A cut with neither adjoining side drawn is
				// skipped.
				if (tr > 0 && top) g.DrawLine(light , x1 - tr , y0 , x1 , y0 + tr);
				else if (tr > 0 && right) g.DrawLine(dark , x1 - tr , y0 , x1 , y0 + tr);
				if (bl > 0 && left) g.DrawLine(light , x0 , y1 - bl , x0 + bl , y1);
				else if (bl > 0 && bottom) g.DrawLine(dark , x0 , y1 - bl , x0 + bl , y1);
				if (br > 0 && (bottom || right)) g.DrawLine(dark , x1 - br , y1 , x1 , y1 - br);
			}
		}
	}
}
