/*
 * Draws one named tab of a tool-window footer inside its Bounds, using the active or inactive
 * colors and font, shortening an over-long name with an ellipsis and adding 3D edges that depend
 * on the state. The template constructor copies a selector's styling onto new bounds, so a layout
 * can place copies without changing the original.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Pelmero.Windows.Forms.Docking
{
  public class DockToolWindowSelector : DockSelector
  {
    private Image image;

    public DockToolWindowSelector(string name) : base(name)
    {
      this.image = null;
    }

    public DockToolWindowSelector(string name, Image image) : base(name)
    {
      this.image = image;
    }

    /// <summary>
    /// Every styling value, the state and the image come from template; only Bounds comes from the
    /// caller.
    /// </summary>
    internal DockToolWindowSelector(
      DockToolWindowSelector template, Rectangle bounds
    ) : base(template.Name)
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
      this.image = template.image;
    }

    public override void Paint(Graphics g, bool drawSeparator) 
    {
      // The container and clip keep all drawing inside Bounds, and EndContainer restores the
      // caller's clip and state.
      GraphicsContainer cacheState = g.BeginContainer();
      g.SetClip(Bounds);

      Brush br, tbr; Font f;
      StringFormat sfCenter = (StringFormat)StringFormat.GenericTypographic.Clone();
      sfCenter.Alignment = StringAlignment.Near;
      sfCenter.FormatFlags |= StringFormatFlags.NoWrap;
      sfCenter.LineAlignment = StringAlignment.Center;

      if (Active)
      {
        br = new SolidBrush(this.BackColor);
        tbr = new SolidBrush(this.ForeColor);
        f = this.Font;
      } 
      else
      {
        br = new SolidBrush(this.InactiveBackColor);
        tbr = new SolidBrush(this.InactiveForeColor);
        f = this.InactiveFont;
      }

      g.FillRectangle(br, Bounds);

      Rectangle r = Bounds;
      r.X += 2; r.Width -= 2;
      sfCenter.FormatFlags |= StringFormatFlags.NoClip;

      Rectangle cr;
      int w = 0;

      bool drawEllipse = false;
      // Measured unwrapped (layout width 9999) in the same font DrawString uses, so it can be
      // compared with the text area.
      w = (int)g.MeasureString(
        Name, 
        Active ? this.Font : this.InactiveFont,
        9999
      ).Width;
      if (w > r.Width)
        drawEllipse = true;

      g.DrawString(Name, f, tbr, r, sfCenter);

      // The full name is drawn first and its tail is then painted over. Example: r.Width 58 with
      // "..." 12 wide gives cr starting 14 pixels before the right end of r and 14 wide, filled
      // with background, then "...".
      if (drawEllipse)
      {
        w = (int)g.MeasureString(
          "...", 
          Active ? this.Font : this.InactiveFont,
          9999
        ).Width;
        cr = r;
        cr.X = r.X + r.Width - w - 2;
        cr.Width = w + 2;
        g.FillRectangle(br, cr);
        g.DrawString("...", f, tbr, cr, sfCenter);
      }

      // Active tabs get raised left, right and bottom edges. Inactive tabs get a sunken top edge,
      // plus a right divider inset 3 pixels top and bottom when drawSeparator is set.
      if (Active)
      {
        ControlPaint.DrawBorder3D(
          g,
          Bounds,
          Border3DStyle.RaisedInner,
          Border3DSide.Right
        );

        ControlPaint.DrawBorder3D(
          g,
          Bounds,
          Border3DStyle.RaisedInner,
          Border3DSide.Left
        );

        ControlPaint.DrawBorder3D(
          g,
          Bounds,
          Border3DStyle.RaisedInner,
          Border3DSide.Bottom
        );
      }
      else
      {
        if (drawSeparator)
          ControlPaint.DrawBorder3D(
            g,
            new Rectangle(
              Bounds.X, Bounds.Y + 3, Bounds.Width, Bounds.Height - 6
            ),
            Border3DStyle.RaisedInner,
            Border3DSide.Right
          );

        ControlPaint.DrawBorder3D(
          g,
          Bounds,
          Border3DStyle.SunkenInner,
          Border3DSide.Top
        );
      }

      g.EndContainer(cacheState);
      // The brushes are made on each call and disposed here; the fonts belong to the selector and
      // are left alone.
      br.Dispose();
      tbr.Dispose();
    }

    public Image Image
    {
      get { return image; }
      set { image = value; }
    }
  }
}
