using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// The look of a control part in one state: its ControlStyle, colors, font, background image,
	/// an outer and an inner border and the margin between them. A border width of 0 draws the
	/// natural width of its 3-D style; a positive width draws a line of that width in its color.
	/// </summary>
	[Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
	public class VisualStyle
	{
		private ControlStyle controlStyle = ControlStyle.Normal;
		private Color backColor = SystemColors.Control;
		private Color foreColor = SystemColors.ControlText;
		private Font font = Control.DefaultFont;
		private Image backgroundImage;
		private Border3DStyle innerBorder3DStyle = Border3DStyle.Flat;
		private Border3DStyle outerBorder3DStyle = Border3DStyle.Flat;
		private int innerBorderWidth;
		private int outerBorderWidth;
		private int marginWidth;
		private Color innerBorderColor = Color.Transparent;
		private Color outerBorderColor = Color.Transparent;
		private Color marginColor = Color.Transparent;

		/// <summary>Raised when a property changes.</summary>
		[field: NonSerialized]
		public event EventHandler Changed;

		/// <summary>The Normal look in the system control colors, without borders.</summary>
		public VisualStyle()
		{
		}

		/// <summary>An independent copy of <paramref name="source"/>; <paramref name="shareFont"/>
		/// keeps the same Font object instead of a copy.</summary>
		public VisualStyle(VisualStyle source, bool shareFont)
		{
			controlStyle = source.controlStyle;
			backColor = source.backColor;
			foreColor = source.foreColor;
			font = shareFont ? source.font : (Font)source.font.Clone();
			backgroundImage = source.backgroundImage;
			innerBorder3DStyle = source.innerBorder3DStyle;
			outerBorder3DStyle = source.outerBorder3DStyle;
			innerBorderWidth = source.innerBorderWidth;
			outerBorderWidth = source.outerBorderWidth;
			marginWidth = source.marginWidth;
			innerBorderColor = source.innerBorderColor;
			outerBorderColor = source.outerBorderColor;
			marginColor = source.marginColor;
		}

		/// <summary>The look the face and frame are drawn in.</summary>
		public ControlStyle ControlStyle { get { return controlStyle; } set { controlStyle = value; OnChanged(); } }
		/// <summary>The face of the plain looks.</summary>
		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		/// <summary>The color of the text.</summary>
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		/// <summary>The font of the text; null takes the default font.</summary>
		public Font Font { get { return font; } set { font = value == null ? Control.DefaultFont : value; OnChanged(); } }
		/// <summary>An image stretched over the face.</summary>
		public Image BackgroundImage { get { return backgroundImage; } set { backgroundImage = value; OnChanged(); } }
		/// <summary>The inner border's 3-D style, drawn when its width is 0.</summary>
		public Border3DStyle InnerBorder3DStyle { get { return innerBorder3DStyle; } set { innerBorder3DStyle = value; OnChanged(); } }
		/// <summary>The outer border's 3-D style, drawn when its width is 0.</summary>
		public Border3DStyle OuterBorder3DStyle { get { return outerBorder3DStyle; } set { outerBorder3DStyle = value; OnChanged(); } }
		/// <summary>The width of the inner border's line; 0 draws its 3-D style.</summary>
		public int InnerBorderWidth { get { return innerBorderWidth; } set { innerBorderWidth = Math.Max(0, value); OnChanged(); } }
		/// <summary>The width of the outer border's line; 0 draws its 3-D style.</summary>
		public int OuterBorderWidth { get { return outerBorderWidth; } set { outerBorderWidth = Math.Max(0, value); OnChanged(); } }
		/// <summary>The room between the outer and the inner border.</summary>
		public int MarginWidth { get { return marginWidth; } set { marginWidth = Math.Max(0, value); OnChanged(); } }
		/// <summary>The color of the inner border's line.</summary>
		public Color InnerBorderColor { get { return innerBorderColor; } set { innerBorderColor = value; OnChanged(); } }
		/// <summary>The color of the outer border's line.</summary>
		public Color OuterBorderColor { get { return outerBorderColor; } set { outerBorderColor = value; OnChanged(); } }
		/// <summary>The color of the margin.</summary>
		public Color MarginColor { get { return marginColor; } set { marginColor = value; OnChanged(); } }

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		public override string ToString()
		{
			return controlStyle.ToString();
		}
	}
}
