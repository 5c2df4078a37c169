/*
 * Paints one document tab. It fills its Bounds with the active or inactive colors, draws Name on a
 * single line, and covers the right end with an ellipsis when the name is wider than the tab.
 * Drawing is clipped to Bounds inside a graphics container, so the caller's clip returns
 * afterwards.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	public class DockDocumentSelector : DockSelector
	{
		public DockDocumentSelector(string name) : base(name)
		{
		}

		internal DockDocumentSelector(string name, Rectangle bounds) : base(name)
		{
			this.Bounds = bounds;
		}

		/// <summary>
		/// Copies the template's display settings but takes new bounds.
		/// </summary>
		internal DockDocumentSelector(DockDocumentSelector template, Rectangle bounds) : base(template.Name)
		{
			this.Name = template.Name;
			this.Active = template.Active;
			this.Visible = template.Visible;
			this.Enabled = template.Enabled;
			this.ForeColor = template.ForeColor;
			this.BackColor = template.BackColor;
			this.InactiveForeColor = template.InactiveForeColor;
			this.InactiveBackColor = template.InactiveBackColor;
			this.Font = template.Font;
			this.InactiveFont = template.InactiveFont;
			this.Bounds = bounds;
			this.MaxWidth = template.MaxWidth;
			this.TextAlignment = template.TextAlignment;
		}

		public override void Paint(Graphics g)
		{
			GraphicsContainer containerState = 	g.BeginContainer();

			g.SetClip(this.Bounds);
				
			Brush backBrush, foreBrush;
			Font font;
			StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();

			sf.Alignment = TextAlignment;
			sf.FormatFlags |= StringFormatFlags.NoWrap;
			sf.LineAlignment = StringAlignment.Center;

			if(Active)
			{
				backBrush = new SolidBrush(BackColor);
				foreBrush = new SolidBrush(ForeColor);
				font = this.Font;
			}
			else
			{
				backBrush = new SolidBrush(InactiveBackColor);
				foreBrush = new SolidBrush(InactiveForeColor);
				font = this.InactiveFont;
			}
			// Background stuff
			g.FillRectangle(backBrush, this.Bounds);

			// Text stuff workaround
			Rectangle rect = this.Bounds;
			// Text starts 2 pixels in from the left edge. NoClip lets it run past the rectangle,
			// while the SetClip above still stops it at Bounds.
			rect.X += 2;
			rect.Width -= 2;
			sf.FormatFlags |= StringFormatFlags.NoClip;
			Rectangle dotRect;
			int width;

			bool dotNeed = false;

			// Measured with the same font used for drawing. For example, a name measuring 120 in a
			// 100-wide tab (98 after the inset) turns on the ellipsis.
			width = (int)g.MeasureString(Name, Active ? this.Font : this.InactiveFont, 9999).Width;

			if(width > rect.Width)
				dotNeed = true;
			g.DrawString(Name, font, foreBrush, rect, sf);

			if(dotNeed)
			{
				width = (int)g.MeasureString("...", Active ? this.Font : this.InactiveFont, 9999).Width;

				dotRect = rect;

				// The ellipsis box sits at the right of the text area and is filled with the back
				// color first, hiding the tail of the name.
				dotRect.X = rect.X + rect.Width - width - 2; //2 world padding
				dotRect.Width = width  + 2; // 2 on world padding
				g.FillRectangle(backBrush, dotRect);
				g.DrawString("...", font, foreBrush, dotRect, sf);
			}
			
			// Border Stuff
			if(Active)
			{
				// Active tabs get edges on both sides; inactive tabs get only a right edge, inset
				// 3 pixels at top and bottom.
				ControlPaint.DrawBorder3D(g, this.Bounds, Border3DStyle.RaisedInner, Border3DSide.Right);
				ControlPaint.DrawBorder3D(g, this.Bounds, Border3DStyle.RaisedInner, Border3DSide.Left);
			}
			else
				ControlPaint.DrawBorder3D(g, new Rectangle(this.Bounds.X, this.Bounds.Y+3, this.Bounds.Width, this.Bounds.Height-6), Border3DStyle.RaisedInner, Border3DSide.Right);
			g.EndContainer(containerState);
			backBrush.Dispose();
			foreBrush.Dispose();
		}
}
}
