using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;

namespace Pelmero.Drawing
{
	/// <summary>
	/// A brush description: one color, a gradient of several colors or a hatch. It makes the
	/// GDI+ brush for the rectangle being painted and tells its owner when it changes.
	/// </summary>
	[Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
	public class BrushEx : IDisposable, ICloneable
	{
		#region Fields
		private static readonly Rectangle DefaultRectangle = new Rectangle(0, 0, 100, 100);

		private BrushStyle style;
		private BrushGradientMode gradientMode;
		private Color[] colors;
		private HatchStyle hatchStyle;
		private Rectangle rectangle = DefaultRectangle;
		private bool applyBellShape;
		private float bellShapeFocus = 0.5f;
		private float bellShapeScale = 1.0f;
		private bool applyTriangularBlend;
		private float triangularBlendFocus = 0.5f;
		private float triangularBlendScale = 1.0f;

		[NonSerialized] private IBrushNotify notifyItem;
		// The last brush made, kept until the next rectangle or change: callers paint with it
		// and never dispose it.
		[NonSerialized] private Brush cachedBrush;
		[NonSerialized] private RectangleF cachedRectangle;
		#endregion

		#region Constructors
		/// <summary>A solid brush of one color.</summary>
		public BrushEx(Color color)
		{
			this.style = BrushStyle.Solid;
			this.gradientMode = BrushGradientMode.Solid;
			this.colors = new Color[] {color};
		}

		/// <summary>A copy of another brush, without its owner.</summary>
		public BrushEx(BrushEx source)
		{
			this.style = source.style;
			this.gradientMode = source.gradientMode;
			this.colors = (Color[])source.colors.Clone();
			this.hatchStyle = source.hatchStyle;
			this.rectangle = source.rectangle;
			this.applyBellShape = source.applyBellShape;
			this.bellShapeFocus = source.bellShapeFocus;
			this.bellShapeScale = source.bellShapeScale;
			this.applyTriangularBlend = source.applyTriangularBlend;
			this.triangularBlendFocus = source.triangularBlendFocus;
			this.triangularBlendScale = source.triangularBlendScale;
		}

		/// <summary>A hatch in a fore color over a back color.</summary>
		public BrushEx(HatchStyle hatchStyle, Color foreColor, Color backColor)
		{
			this.style = BrushStyle.Hatch;
			this.gradientMode = BrushGradientMode.Solid;
			this.hatchStyle = hatchStyle;
			this.colors = new Color[] {foreColor, backColor};
		}

		/// <summary>A gradient of the listed colors.</summary>
		public BrushEx(BrushGradientMode mode, BrushColorList colors)
			: this(mode, colors.ToArray())
		{
		}

		/// <summary>A gradient of the given colors.</summary>
		public BrushEx(BrushGradientMode mode, Color[] colors)
			: this(mode, DefaultRectangle, colors)
		{
		}

		/// <summary>A gradient of the given colors; <paramref name="rect"/> is the area
		/// <see cref="Brush"/> paints.</summary>
		public BrushEx(BrushGradientMode mode, Rectangle rect, Color[] colors)
		{
			if (colors == null || colors.Length == 0) throw new ArgumentException("A brush needs at least one color.", "colors");
			this.style = mode == BrushGradientMode.Solid ? BrushStyle.Solid : BrushStyle.Gradient;
			this.gradientMode = mode;
			this.rectangle = rect;
			this.colors = (Color[])colors.Clone();
		}

		/// <summary>A gradient of the listed colors shaped by a bell curve or a triangular blend.</summary>
		public BrushEx(BrushGradientMode mode, BrushColorList colors, bool applyBellShape, float bellShapeFocus, float bellShapeScale, bool applyTriangularBlend, float triangularBlendFocus, float triangularBlendScale)
			: this(mode, DefaultRectangle, colors.ToArray(), applyBellShape, bellShapeFocus, bellShapeScale, applyTriangularBlend, triangularBlendFocus, triangularBlendScale)
		{
		}

		/// <summary>A gradient of the given colors shaped by a bell curve or a triangular blend.</summary>
		public BrushEx(BrushGradientMode mode, Color[] colors, bool applyBellShape, float bellShapeFocus, float bellShapeScale, bool applyTriangularBlend, float triangularBlendFocus, float triangularBlendScale)
			: this(mode, DefaultRectangle, colors, applyBellShape, bellShapeFocus, bellShapeScale, applyTriangularBlend, triangularBlendFocus, triangularBlendScale)
		{
		}

		/// <summary>A gradient of the given colors over <paramref name="rect"/>, shaped by a bell
		/// curve or a triangular blend.</summary>
		public BrushEx(BrushGradientMode mode, Rectangle rect, Color[] colors, bool applyBellShape, float bellShapeFocus, float bellShapeScale, bool applyTriangularBlend, float triangularBlendFocus, float triangularBlendScale)
			: this(mode, rect, colors)
		{
			this.applyBellShape = applyBellShape;
			this.bellShapeFocus = bellShapeFocus;
			this.bellShapeScale = bellShapeScale;
			this.applyTriangularBlend = applyTriangularBlend;
			this.triangularBlendFocus = triangularBlendFocus;
			this.triangularBlendScale = triangularBlendScale;
		}
		#endregion

		#region Properties
		/// <summary>Solid, gradient or hatch.</summary>
		[Browsable(false)]
		public BrushStyle Style
		{
			get { return style; }
		}

		/// <summary>The solid color, the hatch's back color or the gradient's first color.</summary>
		[Browsable(false)]
		public Color BackColor
		{
			get { return style == BrushStyle.Hatch ? colors[1] : colors[0]; }
		}

		/// <summary>How the colors spread over the painted area.</summary>
		public BrushGradientMode GradientMode
		{
			get { return gradientMode; }
			set
			{
				if (gradientMode == value) return;
				gradientMode = value;
				if (style != BrushStyle.Hatch)
					style = value == BrushGradientMode.Solid ? BrushStyle.Solid : BrushStyle.Gradient;
				OnChanged();
			}
		}

		/// <summary>Whether the gradient follows a bell curve.</summary>
		[DefaultValue(false)]
		public bool ApplyBellShape
		{
			get { return applyBellShape; }
			set { applyBellShape = value; OnChanged(); }
		}

		/// <summary>Where the bell curve peaks, 0 to 1.</summary>
		[DefaultValue(0.5f), TypeConverter(typeof(FractionConverter))]
		public float BellShapeFocus
		{
			get { return bellShapeFocus; }
			set { bellShapeFocus = Fraction(value); OnChanged(); }
		}

		/// <summary>How much of the last color the bell curve reaches at its peak, 0 to 1.</summary>
		[DefaultValue(1.0f), TypeConverter(typeof(FractionConverter))]
		public float BellShapeScale
		{
			get { return bellShapeScale; }
			set { bellShapeScale = Fraction(value); OnChanged(); }
		}

		/// <summary>Whether the gradient rises and falls linearly around a focus.</summary>
		[DefaultValue(false)]
		public bool ApplyTriangularBlend
		{
			get { return applyTriangularBlend; }
			set { applyTriangularBlend = value; OnChanged(); }
		}

		/// <summary>Where the triangular blend peaks, 0 to 1.</summary>
		[DefaultValue(0.5f), TypeConverter(typeof(FractionConverter))]
		public float TriangularBlendFocus
		{
			get { return triangularBlendFocus; }
			set { triangularBlendFocus = Fraction(value); OnChanged(); }
		}

		/// <summary>How much of the last color the triangular blend reaches at its peak, 0 to 1.</summary>
		[DefaultValue(1.0f), TypeConverter(typeof(FractionConverter))]
		public float TriangularBlendScale
		{
			get { return triangularBlendScale; }
			set { triangularBlendScale = Fraction(value); OnChanged(); }
		}

		/// <summary>The owner told of every change.</summary>
		[Browsable(false)]
		public IBrushNotify NotifyItem
		{
			get { return notifyItem; }
			set { notifyItem = value; }
		}

		/// <summary>The brush for the area given at construction.</summary>
		[Browsable(false)]
		public Brush Brush
		{
			get { return GetBrush(rectangle); }
		}

		// The bell and triangle settings take 0 to 1; GDI+ refuses other values while painting.
		private static float Fraction(float value)
		{
			if (value < 0 || value > 1) throw new ArgumentOutOfRangeException("value", value, "The value must be from 0 to 1.");
			return value;
		}

		// Refuses a typed number outside 0 to 1 as the grid reads it: Mono's PropertyGrid shows the
		// converter's message, while it drops a setter's exception without a word.
		private sealed class FractionConverter : SingleConverter
		{
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				return Fraction((float)base.ConvertFrom(context, culture, value));
			}
		}
		#endregion

		#region Brushes
		/// <summary>The brush that paints <paramref name="r"/>.</summary>
		public Brush GetBrush(Rectangle r)
		{
			return GetBrush((RectangleF)r);
		}

		/// <summary>The brush that paints <paramref name="r"/>. It stays valid until the next
		/// call with another rectangle or a change of this object.</summary>
		public Brush GetBrush(RectangleF r)
		{
			if (r.Width < 1) r.Width = 1;
			if (r.Height < 1) r.Height = 1;
			// Solid and hatch brushes fit every rectangle.
			if (cachedBrush != null && (style != BrushStyle.Gradient || cachedRectangle == r))
				return cachedBrush;
			ReleaseBrush();
			cachedBrush = CreateBrush(r);
			cachedRectangle = r;
			return cachedBrush;
		}

		private Brush CreateBrush(RectangleF r)
		{
			if (style == BrushStyle.Hatch)
				return new HatchBrush(hatchStyle, colors[0], colors[1]);
			if (style == BrushStyle.Solid || colors.Length == 1)
				return new SolidBrush(colors[0]);

			switch (gradientMode)
			{
				case BrushGradientMode.Radial:
					return CreatePathBrush(EllipsePath(r), new PointF(r.X + r.Width / 2, r.Y + r.Height / 2));
				case BrushGradientMode.Floating:
					return CreatePathBrush(EllipsePath(r), new PointF(r.X + r.Width / 3, r.Y + r.Height / 3));
				case BrushGradientMode.Centered:
				{
					GraphicsPath path = new GraphicsPath();
					path.AddRectangle(r);
					return CreatePathBrush(path, new PointF(r.X + r.Width / 2, r.Y + r.Height / 2));
				}
				case BrushGradientMode.VerticalCenter:
				{
					// The colors run to the middle and back again.
					Color[] mirrored = new Color[colors.Length * 2 - 1];
					for (int i = 0; i < colors.Length; i++)
					{
						mirrored[i] = colors[i];
						mirrored[mirrored.Length - 1 - i] = colors[i];
					}
					return CreateLinearBrush(r, mirrored, LinearGradientMode.Vertical);
				}
				case BrushGradientMode.Vertical:
				case BrushGradientMode.TopDown:
				case BrushGradientMode.TopToBottom:
					return CreateLinearBrush(r, colors, LinearGradientMode.Vertical);
				case BrushGradientMode.BottomUp:
					return CreateLinearBrush(r, Reversed(colors), LinearGradientMode.Vertical);
				case BrushGradientMode.ForwardDiagonal:
				case BrushGradientMode.ShapeForwardDiagonal:
					return CreateLinearBrush(r, colors, LinearGradientMode.ForwardDiagonal);
				case BrushGradientMode.ShapeBackwardDiagonal:
					return CreateLinearBrush(r, colors, LinearGradientMode.BackwardDiagonal);
				case BrushGradientMode.Diagonal:
				case BrushGradientMode.Diagonal0:
				{
					LinearGradientBrush brush = new LinearGradientBrush(Inflated(r), colors[0], colors[colors.Length - 1], 45f, false);
					ApplyColorsAndBlend(brush, colors);
					return brush;
				}
				default:
					return CreateLinearBrush(r, colors, LinearGradientMode.Horizontal);
			}
		}

		private LinearGradientBrush CreateLinearBrush(RectangleF r, Color[] gradient, LinearGradientMode mode)
		{
			LinearGradientBrush brush = new LinearGradientBrush(Inflated(r), gradient[0], gradient[gradient.Length - 1], mode);
			ApplyColorsAndBlend(brush, gradient);
			return brush;
		}

		// GDI+ wraps a gradient at its exact bounds, which paints a line of the last color along
		// the first edge; one pixel more on each side keeps the edges in their own color.
		private static RectangleF Inflated(RectangleF r)
		{
			r.Inflate(1, 1);
			return r;
		}

		private void ApplyColorsAndBlend(LinearGradientBrush brush, Color[] gradient)
		{
			if (gradient.Length > 2)
				brush.InterpolationColors = Spread(gradient);
			else if (applyBellShape)
				brush.SetSigmaBellShape(bellShapeFocus, bellShapeScale);
			else if (applyTriangularBlend)
				brush.SetBlendTriangularShape(triangularBlendFocus, triangularBlendScale);
		}

		private Brush CreatePathBrush(GraphicsPath path, PointF center)
		{
			// The path brush runs from the center (first color) to its outline (last color).
			PathGradientBrush brush = new PathGradientBrush(path);
			brush.CenterPoint = center;
			brush.CenterColor = colors[0];
			brush.SurroundColors = new Color[] {colors[colors.Length - 1]};
			if (colors.Length > 2)
				brush.InterpolationColors = Spread(Reversed(colors));
			else if (applyBellShape)
				brush.SetSigmaBellShape(bellShapeFocus, bellShapeScale);
			else if (applyTriangularBlend)
				brush.SetBlendTriangularShape(triangularBlendFocus, triangularBlendScale);
			path.Dispose();
			return brush;
		}

		// An ellipse through the rectangle's corners, so the whole rectangle is covered.
		private static GraphicsPath EllipsePath(RectangleF r)
		{
			GraphicsPath path = new GraphicsPath();
			float dx = r.Width * 0.21f + 1;
			float dy = r.Height * 0.21f + 1;
			path.AddEllipse(r.X - dx, r.Y - dy, r.Width + 2 * dx, r.Height + 2 * dy);
			return path;
		}

		/// <summary>The colors at even steps from 0 to 1; at least two.</summary>
		internal static ColorBlend Spread(Color[] gradient)
		{
			ColorBlend blend = new ColorBlend(gradient.Length);
			float[] positions = new float[gradient.Length];
			for (int i = 0; i < gradient.Length; i++)
				positions[i] = (float)i / (gradient.Length - 1);
			blend.Colors = (Color[])gradient.Clone();
			blend.Positions = positions;
			return blend;
		}

		private static Color[] Reversed(Color[] source)
		{
			Color[] result = (Color[])source.Clone();
			Array.Reverse(result);
			return result;
		}

		private void ReleaseBrush()
		{
			if (cachedBrush != null)
			{
				cachedBrush.Dispose();
				cachedBrush = null;
			}
		}

		private void OnChanged()
		{
			ReleaseBrush();
			if (notifyItem != null)
				notifyItem.OnBrushChanged(this);
		}
		#endregion

		#region Clone, equality, text
		/// <summary>An independent copy, without the owner.</summary>
		public BrushEx Clone()
		{
			return new BrushEx(this);
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>Whether both brushes paint the same.</summary>
		public bool Equals(BrushEx other)
		{
			if (ReferenceEquals(other, null)) return false;
			if (ReferenceEquals(other, this)) return true;
			if (style != other.style || gradientMode != other.gradientMode || hatchStyle != other.hatchStyle
				|| rectangle != other.rectangle || colors.Length != other.colors.Length
				|| applyBellShape != other.applyBellShape || bellShapeFocus != other.bellShapeFocus || bellShapeScale != other.bellShapeScale
				|| applyTriangularBlend != other.applyTriangularBlend || triangularBlendFocus != other.triangularBlendFocus || triangularBlendScale != other.triangularBlendScale)
				return false;
			for (int i = 0; i < colors.Length; i++)
				if (colors[i].ToArgb() != other.colors[i].ToArgb()) return false;
			return true;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as BrushEx);
		}

		public override int GetHashCode()
		{
			int hash = (int)style * 31 + (int)gradientMode;
			for (int i = 0; i < colors.Length; i++)
				hash = hash * 31 + colors[i].ToArgb();
			return hash;
		}

		/// <summary>The brush as text, numbers written in the given culture.</summary>
		public string ToString(CultureInfo culture)
		{
			StringBuilder text = new StringBuilder("[");
			text.Append(style.ToString());
			if (style == BrushStyle.Hatch) text.Append(",").Append(hatchStyle.ToString());
			if (style == BrushStyle.Gradient) text.Append(",").Append(gradientMode.ToString());
			for (int i = 0; i < colors.Length; i++)
				text.Append(",").Append(colors[i].ToArgb().ToString("X8", culture));
			if (applyBellShape)
				text.Append(",Bell ").Append(bellShapeFocus.ToString(culture)).Append(" ").Append(bellShapeScale.ToString(culture));
			if (applyTriangularBlend)
				text.Append(",Triangular ").Append(triangularBlendFocus.ToString(culture)).Append(" ").Append(triangularBlendScale.ToString(culture));
			return text.Append("]").ToString();
		}

		public override string ToString()
		{
			return ToString(CultureInfo.CurrentCulture);
		}
		#endregion

		/// <summary>Releases the last brush made.</summary>
		public void Dispose()
		{
			ReleaseBrush();
		}
	}
}
