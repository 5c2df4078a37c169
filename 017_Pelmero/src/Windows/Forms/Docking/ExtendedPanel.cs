using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Pelmero.Drawing;
using Pelmero.Windows.Forms.Design;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// A panel painted with a <see cref="BrushEx"/> and framed by a flat or 3-D border on the
	/// sides chosen; the base of the docking windows and their bodies.
	/// </summary>
	/// <remarks>
	/// The border lies outside <see cref="DisplayRectangle"/>, so docked children never cover it,
	/// and it is drawn after the control and its derived classes have painted.
	/// </remarks>
	public class ExtendedPanel : Panel
	{
		#region Fields
		private const int WM_PAINT = 0x000F;

		// Null until set: the panel then paints its BackColor and ForeColor.
		private BrushEx backBrush;
		private BrushEx foreBrush;
		// BackColor and ForeColor as brushes, for readers of BackBrush and ForeBrush while none
		// is set; dropped when the colour changes.
		private BrushEx backColorBrush;
		private BrushEx foreColorBrush;
		private Border3DSide border3DSide;
		private Border3DStyle border3DStyle;
		private Color flatBorderColor;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a panel with the default border: none.
		/// </summary>
		public ExtendedPanel()
		{
			border3DSide = DefaultBorder3DSide;
			border3DStyle = DefaultBorder3DStyle;
			flatBorderColor = DefaultFlatBorderColor;
			// The border follows the edges, so the whole panel is repainted on resize.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}
		#endregion

		#region Properties
		/// <summary>
		/// The brush that paints the background; while none is set, the BackColor.
		/// </summary>
		[Category("Appearance"), Description("The brush that paints the background.")]
		public virtual BrushEx BackBrush
		{
			get
			{
				if (backBrush != null)
					return backBrush;
				if (backColorBrush == null)
					backColorBrush = new BrushEx(BackColor);
				return backColorBrush;
			}
			set
			{
				backBrush = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The brush for the foreground; while none is set, the ForeColor.
		/// </summary>
		[Category("Appearance"), Description("The brush for the foreground.")]
		public virtual BrushEx ForeBrush
		{
			get
			{
				if (foreBrush != null)
					return foreBrush;
				if (foreColorBrush == null)
					foreColorBrush = new BrushEx(ForeColor);
				return foreColorBrush;
			}
			set
			{
				foreBrush = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The sides of the border that are drawn.
		/// </summary>
		[Category("Appearance"), Description("The sides of the border that are drawn.")]
		[Editor(typeof(Border3DSideEditor), typeof(UITypeEditor)), TypeConverter(typeof(Border3DSideConverter))]
		public virtual Border3DSide Border3DSide
		{
			get { return border3DSide; }
			set
			{
				border3DSide = value;
				InvalidateWindow();
			}
		}

		/// <summary>
		/// The style of the border: Flat draws lines in FlatBorderColor, Adjust draws none.
		/// </summary>
		[Category("Appearance"), Description("The style of the border.")]
		public virtual Border3DStyle Border3DStyle
		{
			get { return border3DStyle; }
			set
			{
				border3DStyle = value;
				InvalidateWindow();
			}
		}

		/// <summary>
		/// The colour of a flat border.
		/// </summary>
		[Category("Appearance"), Description("The colour of a flat border.")]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(ColorConverter))]
		public virtual Color FlatBorderColor
		{
			get { return flatBorderColor; }
			set
			{
				flatBorderColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The client area less the border.
		/// </summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle r = base.DisplayRectangle;
				Border3DSide side = Border3DSide;
				int width = ControlStylePaint.GetBorderWidth(Border3DStyle, 0);
				if ((side & Border3DSide.Left) == Border3DSide.Left)
				{
					r.X += width;
					r.Width -= width;
				}
				if ((side & Border3DSide.Top) == Border3DSide.Top)
				{
					r.Y += width;
					r.Height -= width;
				}
				if ((side & Border3DSide.Right) == Border3DSide.Right)
					r.Width -= width;
				if ((side & Border3DSide.Bottom) == Border3DSide.Bottom)
					r.Height -= width;
				if (r.Width < 0)
					r.Width = 0;
				if (r.Height < 0)
					r.Height = 0;
				return r;
			}
		}
		#endregion

		#region Defaults, Reset and ShouldSerialize
		/// <summary>
		/// The sides a new panel draws.
		/// </summary>
		protected virtual Border3DSide DefaultBorder3DSide
		{
			get { return Border3DSide.All; }
		}

		/// <summary>
		/// The border style of a new panel.
		/// </summary>
		protected virtual Border3DStyle DefaultBorder3DStyle
		{
			get { return Border3DStyle.Adjust; }
		}

		/// <summary>
		/// The flat border colour of a new panel.
		/// </summary>
		protected virtual Color DefaultFlatBorderColor
		{
			get { return SystemColors.ControlDark; }
		}

		/// <summary>
		/// Removes the BackBrush; the BackColor paints again.
		/// </summary>
		public virtual void ResetBackBrush()
		{
			BackBrush = null;
		}

		/// <summary>
		/// Removes the ForeBrush; the ForeColor applies again.
		/// </summary>
		public virtual void ResetForeBrush()
		{
			ForeBrush = null;
		}

		/// <summary>
		/// Sets Border3DSide back to its default.
		/// </summary>
		public virtual void ResetBorder3DSide()
		{
			Border3DSide = DefaultBorder3DSide;
		}

		/// <summary>
		/// Sets Border3DStyle back to its default.
		/// </summary>
		public virtual void ResetBorder3DStyle()
		{
			Border3DStyle = DefaultBorder3DStyle;
		}

		/// <summary>
		/// Sets FlatBorderColor back to its default.
		/// </summary>
		public virtual void ResetFlatBorderColor()
		{
			FlatBorderColor = DefaultFlatBorderColor;
		}

		/// <summary>
		/// Whether a BackBrush is set.
		/// </summary>
		protected virtual bool ShouldSerializeBackBrush()
		{
			return backBrush != null;
		}

		/// <summary>
		/// Whether a ForeBrush is set.
		/// </summary>
		protected virtual bool ShouldSerializeForeBrush()
		{
			return foreBrush != null;
		}

		/// <summary>
		/// Whether Border3DSide differs from its default.
		/// </summary>
		protected virtual bool ShouldSerializeBorder3DSide()
		{
			return Border3DSide != DefaultBorder3DSide;
		}

		/// <summary>
		/// Whether Border3DStyle differs from its default.
		/// </summary>
		protected virtual bool ShouldSerializeBorder3DStyle()
		{
			return Border3DStyle != DefaultBorder3DStyle;
		}

		/// <summary>
		/// Whether FlatBorderColor differs from its default.
		/// </summary>
		protected virtual bool ShouldSerializeFlatBorderColor()
		{
			return FlatBorderColor != DefaultFlatBorderColor;
		}
		#endregion

		#region Painting
		/// <summary>
		/// Lays the children out again and repaints the panel with its border and children; for
		/// changes, such as of the theme, that can move the border.
		/// </summary>
		public void InvalidateWindow()
		{
			PerformLayout();
			Invalidate(true);
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			backColorBrush = null;
			base.OnBackColorChanged(e);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			foreColorBrush = null;
			base.OnForeColorChanged(e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			// The BackColor is already painted; a set or themed brush goes over it.
			BrushEx brush = BackBrush;
			if (brush != null && brush != backColorBrush)
				e.Graphics.FillRectangle(brush.GetBrush(ClientRectangle), ClientRectangle);
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// Derived classes fill their whole client area in OnPaint, so the border is drawn
			// once all of it is done.
			if (m.Msg == WM_PAINT && IsHandleCreated && Border3DStyle != Border3DStyle.Adjust)
			{
				using (Graphics g = CreateGraphics())
				{
					DrawBorder(g);
				}
			}
		}

		private void DrawBorder(Graphics g)
		{
			if (Border3DStyle == Border3DStyle.Flat)
				PaintManager.DrawRectangle(g, ClientRectangle, FlatBorderColor, Border3DSide, true);
			else
				ShapePaint.DrawBorder3D(g, ClientRectangle, Border3DStyle, Border3DSide);
		}
		#endregion
	}
}
