/*
 * Paints one document tab header. It fills the background in the active or inactive colours, draws
 * the name left-aligned and vertically centred, overlays an ellipsis when the name is too wide,
 * and adds 3D edge lines. The template constructor copies every appearance setting from another
 * selector and takes only the new bounds.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Web.Docking{
	/// <summary>
	/// DockSelector
	/// </summary>
	public class DockDocumentSelector:DockSelector{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Name</param>
		public DockDocumentSelector(string name):base(name){}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="bounds">Rectangle</param>
		internal DockDocumentSelector(string name,Rectangle bounds):base(name){
			Bounds = bounds;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="template">Template for copy</param>
		/// <param name="bounds">Rectangle</param>
		internal DockDocumentSelector(DockDocumentSelector template,Rectangle bounds):base(template.Name){
			Name = template.Name;
			Active = template.Active;
			Visible = template.Visible;
			Enabled = template.Enabled;
			ForeColor = template.ForeColor;
			BackColor = template.BackColor;
			InactiveForeColor = template.InactiveForeColor;
			InactiveBackColor = template.InactiveBackColor;
			Font = template.Font;
			InactiveFont = template.InactiveFont;
			Bounds = bounds;
			MaxWidth=template.MaxWidth;
		}

		/// <summary>Paint selector</summary>
		/// <param name="g">Graphics</param>
		public override void Paint(Graphics g){
			// The container saves the graphics state, so EndContainer undoes the SetClip to Bounds
			// below and the clip does not carry over into the caller's later drawing.
			GraphicsContainer c=g.BeginContainer();
			g.SetClip(Bounds);
			Brush backBrush,foreBrush;
			Font usingFont;
			// A copy: under Mono the shared typographic format would keep these settings for every later user.
			StringFormat format=(StringFormat)StringFormat.GenericTypographic.Clone();
			format.Alignment=StringAlignment.Near;
			format.FormatFlags|=StringFormatFlags.NoWrap;
			format.LineAlignment=StringAlignment.Center;
			if (Active){
				backBrush=new SolidBrush(BackColor);
				foreBrush=new SolidBrush(ForeColor);
				usingFont=Font;
			}else{
				backBrush=new SolidBrush(InactiveBackColor);
				foreBrush=new SolidBrush(InactiveForeColor);
				usingFont=InactiveFont;
			}
			g.FillRectangle(backBrush,Bounds);
			// Text starts 2 pixels inside the left edge.
			Rectangle draw=Bounds;
			draw.X+=2;
			draw.Width-=2;
			format.FormatFlags|=StringFormatFlags.NoClip;

			bool clipped=false;
			// Measuring with a 9999 width sizes the name on a single line, and that width decides
			// whether the name overflows the inset area.
			SizeF textSize=g.MeasureString(Name,(Active ? Font:InactiveFont),9999);
			int w;
			w=(int)textSize.Width;
			if (w>draw.Width){
				clipped=true;
			}
			g.DrawString(Name,usingFont,foreBrush,draw,format);
			if (clipped){
				w=(int)g.MeasureString("...",(Active ? Font:InactiveFont),9999).Width;
				Rectangle clip=draw;
				// Places the ellipsis at the right end of the text area and paints over the text
				// beneath it first. With draw.X 2, draw.Width 100 and an ellipsis 9 wide, clip.X =
				// 2+100-9-2 = 91 and its width is 11, so it ends at 102, the right edge of draw.
				clip.X=draw.X+draw.Width-w-2;
				clip.Width=w+2;
				g.FillRectangle(backBrush,clip);
				g.DrawString("...",usingFont,foreBrush,clip,format);
			}
			// Active tabs get raised edges on both sides at full height. Inactive ones get only a
			// right-hand separator, shortened by 3 pixels at the top and bottom.
			if (Active){
				ControlPaint.DrawBorder3D(
					g,
					Bounds,
					Border3DStyle.RaisedInner,
					Border3DSide.Right);
				ControlPaint.DrawBorder3D(
					g,
					Bounds,
					Border3DStyle.RaisedInner,
					Border3DSide.Left);
			}else{
				ControlPaint.DrawBorder3D(
					g,
					new Rectangle(Bounds.X,Bounds.Y+3,Bounds.Width,Bounds.Height-6),
					Border3DStyle.RaisedInner,
					Border3DSide.Right);
			}
			g.EndContainer(c);
			backBrush.Dispose();
			foreBrush.Dispose();
		}
	}
}
