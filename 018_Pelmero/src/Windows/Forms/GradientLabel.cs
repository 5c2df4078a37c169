using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>A label filled with a <see cref="BrushEx"/>, its text painted with another,
	/// framed by a 3-D or flat border.</summary>
	public class GradientLabel : Control, IBrushNotify
	{
		#region Fields
		private BrushEx backBrush;
		private BrushEx foreBrush;
		private Border3DStyle border3DStyle = Border3DStyle.SunkenOuter;
		private Color flatBorderColor = SystemColors.ControlDark;
		private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
		#endregion

		public GradientLabel()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, false);
		}

		#region Properties
		/// <summary>The brush that fills the label; null fills it with BackColor.</summary>
		[Category("Appearance")]
		public BrushEx BackBrush
		{
			get { return backBrush; }
			set { backBrush = Attach(backBrush, value); }
		}

		/// <summary>The brush that paints the text; null paints it in ForeColor.</summary>
		[Category("Appearance")]
		public BrushEx ForeBrush
		{
			get { return foreBrush; }
			set { foreBrush = Attach(foreBrush, value); }
		}

		/// <summary>The frame; Flat draws one line in <see cref="FlatBorderColor"/>.</summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.SunkenOuter)]
		public Border3DStyle Border3DStyle
		{
			get { return border3DStyle; }
			set { border3DStyle = value; Invalidate(); }
		}

		/// <summary>The color of the Flat frame.</summary>
		[Category("Appearance")]
		public Color FlatBorderColor
		{
			get { return flatBorderColor; }
			set { flatBorderColor = value; Invalidate(); }
		}

		private bool ShouldSerializeFlatBorderColor()
		{
			return flatBorderColor != SystemColors.ControlDark;
		}

		/// <summary>Where the text stands in the label.</summary>
		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment TextAlignment
		{
			get { return textAlignment; }
			set { textAlignment = value; Invalidate(); }
		}
		#endregion

		private BrushEx Attach(BrushEx old, BrushEx value)
		{
			if (old != null && old.NotifyItem == this) old.NotifyItem = null;
			if (value != null) value.NotifyItem = this;
			Invalidate();
			return value;
		}

		/// <summary>Repaints the label with the changed brush.</summary>
		public void OnBrushChanged(BrushEx brush)
		{
			Invalidate();
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;

			if (backBrush != null)
				g.FillRectangle(backBrush.GetBrush(r), r);
			else
				using (SolidBrush back = new SolidBrush(BackColor))
					g.FillRectangle(back, r);

			using (StringFormat format = ContentLayout.TextFormat(textAlignment))
			{
				// A label shows '&' as it is.
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
				Rectangle textRect = Rectangle.Inflate(r, -3, -2);
				if (foreBrush != null)
					g.DrawString(Text, Font, foreBrush.GetBrush(textRect), textRect, format);
				else
					using (SolidBrush fore = new SolidBrush(ForeColor))
						g.DrawString(Text, Font, fore, textRect, format);
			}

			ControlStylePaint.DrawBorder(g, r, border3DStyle, flatBorderColor, 0);
			base.OnPaint(e);
		}
	}
}
