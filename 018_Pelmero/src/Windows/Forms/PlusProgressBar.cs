using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A progress bar, horizontal or vertical, whose done part is a gradient, a solid color or an
	/// image, in blocks or in one band, inside a line or 3-D frame. <see cref="Value"/> never
	/// leaves <see cref="Minimum"/>..<see cref="Maximum"/>.
	/// </summary>
	public class PlusProgressBar : Control
	{
		#region Fields
		private static readonly Color[] XPColors = { Color.FromArgb(170, 240, 165), Color.FromArgb(41, 180, 41), Color.FromArgb(170, 240, 165) };
		private static readonly Color XPBorderColor = Color.FromArgb(104, 104, 104);

		private int value;
		private int minimum;
		private int maximum = 100;
		private int step = 10;
		private Orientation orientation = Orientation.Horizontal;
		private BorderStyle borderStyle = BorderStyle.FixedSingle;
		private Color borderColor = SystemColors.ControlDark;
		private ProgressBarBlockMode blockMode = ProgressBarBlockMode.Blocks;
		private Size blockSize = new Size(10, 10);
		private int blockSpacing = 2;
		private bool blockAutoSize = true;
		private Border3DStyle blockBorder3D = Border3DStyle.Adjust;
		private Color blockBorderColor = Color.Empty;
		private BlockAlignment blockAlign = BlockAlignment.WholeBlocks;
		private ProgressBarFillMode fillMode = ProgressBarFillMode.Gradient;
		private Color[] interpolationColors = { Color.White, Color.LightGreen, Color.White };
		private LinearGradientMode gradientDirection = LinearGradientMode.Vertical;
		private ProgressGradientMode gradientMode = ProgressGradientMode.Band;
		private Image bandImage;
		private ProgressImageMode imageMode = ProgressImageMode.Stretch;
		private int topGap = 2;
		private int bottomGap = 2;
		private int leftGap = 2;
		private int rightGap = 2;
		private bool useXPTheme;
		#endregion

		public PlusProgressBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, false);
		}

		protected override Size DefaultSize
		{
			get { return new Size(100, 23); }
		}

		#region Range
		/// <summary>The progress; a value outside Minimum..Maximum is taken as the nearer end.</summary>
		[Category("Behavior"), DefaultValue(0)]
		public int Value
		{
			get { return value; }
			set
			{
				value = Math.Max(minimum, Math.Min(maximum, value));
				if (this.value == value) return;
				this.value = value;
				Invalidate();
			}
		}

		/// <summary>The start of the range; a Maximum below it rises to it.</summary>
		[Category("Behavior"), DefaultValue(0)]
		public int Minimum
		{
			get { return minimum; }
			set
			{
				minimum = value;
				if (maximum < minimum) maximum = minimum;
				Value = this.value;
				Invalidate();
			}
		}

		/// <summary>The end of the range; a Minimum above it falls to it.</summary>
		[Category("Behavior"), DefaultValue(100)]
		public int Maximum
		{
			get { return maximum; }
			set
			{
				maximum = value;
				if (minimum > maximum) minimum = maximum;
				Value = this.value;
				Invalidate();
			}
		}

		/// <summary>The amount a caller steps the value by.</summary>
		[Category("Behavior"), DefaultValue(10)]
		public int Step
		{
			get { return step; }
			set { step = value; }
		}
		#endregion

		#region Appearance
		/// <summary>Horizontal fills from the left, Vertical from the bottom.</summary>
		[Category("Appearance"), DefaultValue(Orientation.Horizontal)]
		public Orientation Orientation
		{
			get { return orientation; }
			set { orientation = value; Invalidate(); }
		}

		/// <summary>The frame: a line in BorderColor, a sunken 3-D edge or none.</summary>
		[Category("Appearance"), DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

		/// <summary>The color of the FixedSingle frame.</summary>
		[Category("Appearance")]
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		/// <summary>Blocks or one band.</summary>
		[Category("Appearance"), DefaultValue(ProgressBarBlockMode.Blocks)]
		public ProgressBarBlockMode BlockMode
		{
			get { return blockMode; }
			set { blockMode = value; Invalidate(); }
		}

		/// <summary>The size of a block when BlockAutoSize is off: Width along a horizontal bar,
		/// Height along a vertical one; a block always spans the bar's thickness.</summary>
		[Category("Appearance")]
		public Size BlockSize
		{
			get { return blockSize; }
			set { blockSize = value; Invalidate(); }
		}

		/// <summary>The space between two blocks.</summary>
		[Category("Appearance"), DefaultValue(2)]
		public int BlockSpacing
		{
			get { return blockSpacing; }
			set { blockSpacing = Math.Max(0, value); Invalidate(); }
		}

		/// <summary>Whether a block is two thirds as long as the bar is thick.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool BlockAutoSize
		{
			get { return blockAutoSize; }
			set { blockAutoSize = value; Invalidate(); }
		}

		/// <summary>The 3-D frame of each block (of the band without blocks); Adjust draws none.</summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.Adjust)]
		public Border3DStyle BlockBorder3D
		{
			get { return blockBorder3D; }
			set { blockBorder3D = value; Invalidate(); }
		}

		/// <summary>A line around each block, in place of BlockBorder3D; Empty draws none.</summary>
		[Category("Appearance")]
		public Color BlockBorderColor
		{
			get { return blockBorderColor; }
			set { blockBorderColor = value; Invalidate(); }
		}

		/// <summary>Whether the last block is cut or shows only when whole.</summary>
		[Category("Appearance"), DefaultValue(BlockAlignment.WholeBlocks)]
		public BlockAlignment BlockAlign
		{
			get { return blockAlign; }
			set { blockAlign = value; Invalidate(); }
		}

		/// <summary>Gradient, ForeColor or BandImage.</summary>
		[Category("Appearance"), DefaultValue(ProgressBarFillMode.Gradient)]
		public ProgressBarFillMode FillMode
		{
			get { return fillMode; }
			set { fillMode = value; Invalidate(); }
		}

		/// <summary>The colors of the gradient, first to last, evenly spaced.</summary>
		[Category("Appearance")]
		public Color[] InterpolationColors
		{
			get { return interpolationColors; }
			set { interpolationColors = value == null || value.Length == 0 ? new Color[] { ForeColor } : value; Invalidate(); }
		}

		/// <summary>The way of the gradient on a horizontal bar; a vertical bar turns Horizontal and
		/// Vertical a quarter.</summary>
		[Category("Appearance"), DefaultValue(LinearGradientMode.Vertical)]
		public LinearGradientMode GradientDirection
		{
			get { return gradientDirection; }
			set { gradientDirection = value; Invalidate(); }
		}

		/// <summary>Whether the gradient lies over the whole band or over the done part.</summary>
		[Category("Appearance"), DefaultValue(ProgressGradientMode.Band)]
		public ProgressGradientMode GradientMode
		{
			get { return gradientMode; }
			set { gradientMode = value; Invalidate(); }
		}

		/// <summary>The image of the Image fill mode.</summary>
		[Category("Appearance"), DefaultValue(null)]
		public Image BandImage
		{
			get { return bandImage; }
			set { bandImage = value; Invalidate(); }
		}

		/// <summary>How the BandImage covers a block or the band.</summary>
		[Category("Appearance"), DefaultValue(ProgressImageMode.Stretch)]
		public ProgressImageMode ImageMode
		{
			get { return imageMode; }
			set { imageMode = value; Invalidate(); }
		}

		/// <summary>The space between the frame and the top of the band.</summary>
		[Category("Layout"), DefaultValue(2)]
		public int TopGap
		{
			get { return topGap; }
			set { topGap = Math.Max(0, value); Invalidate(); }
		}

		/// <summary>The space between the frame and the bottom of the band.</summary>
		[Category("Layout"), DefaultValue(2)]
		public int BottomGap
		{
			get { return bottomGap; }
			set { bottomGap = Math.Max(0, value); Invalidate(); }
		}

		/// <summary>The space between the frame and the left of the band.</summary>
		[Category("Layout"), DefaultValue(2)]
		public int LeftGap
		{
			get { return leftGap; }
			set { leftGap = Math.Max(0, value); Invalidate(); }
		}

		/// <summary>The space between the frame and the right of the band.</summary>
		[Category("Layout"), DefaultValue(2)]
		public int RightGap
		{
			get { return rightGap; }
			set { rightGap = Math.Max(0, value); Invalidate(); }
		}

		/// <summary>Whether the bar takes the drawn XP look: green gradient blocks on white in a
		/// gray line.</summary>
		[Category("Appearance"), DefaultValue(false)]
		public bool UseXPTheme
		{
			get { return useXPTheme; }
			set { useXPTheme = value; Invalidate(); }
		}
		#endregion

		#region Painting
		/// <summary>The band inside the frame and the gaps.</summary>
		private Rectangle BandRectangle
		{
			get
			{
				int frame = useXPTheme || borderStyle == BorderStyle.FixedSingle ? 1 : borderStyle == BorderStyle.Fixed3D ? 2 : 0;
				Rectangle r = ClientRectangle;
				return Rectangle.FromLTRB(r.Left + frame + leftGap, r.Top + frame + topGap, r.Right - frame - rightGap, r.Bottom - frame - bottomGap);
			}
		}

		/// <summary>The done part of the band.</summary>
		internal Rectangle DoneRectangle
		{
			get
			{
				Rectangle band = BandRectangle;
				double done = maximum > minimum ? (double)(value - minimum) / (maximum - minimum) : 0;
				if (orientation == Orientation.Horizontal)
					return new Rectangle(band.X, band.Y, (int)(band.Width * done), band.Height);
				int height = (int)(band.Height * done);
				return new Rectangle(band.X, band.Bottom - height, band.Width, height);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (useXPTheme)
				using (SolidBrush white = new SolidBrush(Color.White))
					e.Graphics.FillRectangle(white, ClientRectangle);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;
			if (useXPTheme) ControlStylePaint.DrawBorder(g, r, Border3DStyle.Flat, XPBorderColor, 1);
			else if (borderStyle == BorderStyle.FixedSingle) ControlStylePaint.DrawBorder(g, r, Border3DStyle.Flat, borderColor, 1);
			else if (borderStyle == BorderStyle.Fixed3D) ControlStylePaint.DrawBorder(g, r, Border3DStyle.Sunken, Color.Empty, 0);

			Rectangle band = BandRectangle;
			Rectangle done = DoneRectangle;
			if (band.Width <= 0 || band.Height <= 0 || done.Width <= 0 || done.Height <= 0) return;
			Rectangle gradientArea = gradientMode == ProgressGradientMode.Corner ? done : band;

			if (blockMode == ProgressBarBlockMode.None && !useXPTheme)
			{
				PaintPart(g, done, gradientArea);
				return;
			}

			bool horizontal = orientation == Orientation.Horizontal;
			int thickness = horizontal ? band.Height : band.Width;
			int length = useXPTheme || blockAutoSize ? Math.Max(2, thickness * 2 / 3) : Math.Max(1, horizontal ? blockSize.Width : blockSize.Height);
			int spacing = useXPTheme ? 2 : blockSpacing;
			int doneLength = horizontal ? done.Width : done.Height;
			for (int start = 0; start < doneLength; start += length + spacing)
			{
				int part = Math.Min(length, doneLength - start);
				if (part < length && blockAlign == BlockAlignment.WholeBlocks) break;
				Rectangle block = horizontal ? new Rectangle(band.X + start, band.Y, part, band.Height) : new Rectangle(band.X, band.Bottom - start - part, band.Width, part);
				PaintPart(g, block, gradientArea);
			}
		}

		// Fills a block (or the band) and frames it.
		private void PaintPart(Graphics g, Rectangle part, Rectangle gradientArea)
		{
			if (useXPTheme) FillGradient(g, part, gradientArea, XPColors);
			else if (fillMode == ProgressBarFillMode.Solid)
				using (SolidBrush brush = new SolidBrush(ForeColor))
					g.FillRectangle(brush, part);
			else if (fillMode == ProgressBarFillMode.Image)
			{
				if (bandImage != null && imageMode == ProgressImageMode.NineSlices) DrawNineSlices(g, bandImage, part);
				else if (bandImage != null) g.DrawImage(bandImage, part);
			}
			else FillGradient(g, part, gradientArea, interpolationColors);

			if (useXPTheme) return;
			if (!blockBorderColor.IsEmpty) ControlStylePaint.DrawBorder(g, part, Border3DStyle.Flat, blockBorderColor, 1);
			else ControlStylePaint.DrawBorder(g, part, blockBorder3D, Color.Empty, 0);
		}

		private void FillGradient(Graphics g, Rectangle part, Rectangle area, Color[] colors)
		{
			if (colors.Length == 1)
			{
				using (SolidBrush brush = new SolidBrush(colors[0]))
					g.FillRectangle(brush, part);
				return;
			}
			LinearGradientMode direction = gradientDirection;
			if (orientation == Orientation.Vertical && direction == LinearGradientMode.Vertical) direction = LinearGradientMode.Horizontal;
			else if (orientation == Orientation.Vertical && direction == LinearGradientMode.Horizontal) direction = LinearGradientMode.Vertical;
			using (LinearGradientBrush brush = new LinearGradientBrush(area, colors[0], colors[colors.Length - 1], direction))
			{
				brush.InterpolationColors = BrushEx.Spread(colors);
				g.FillRectangle(brush, part);
			}
		}

		// The corners keep their size; the edges stretch one way, the middle both ways.
		private static void DrawNineSlices(Graphics g, Image image, Rectangle r)
		{
			int cw = Math.Min(image.Width / 3, r.Width / 2), ch = Math.Min(image.Height / 3, r.Height / 2);
			int[] sx = { 0, cw, image.Width - cw, image.Width }, sy = { 0, ch, image.Height - ch, image.Height };
			int[] dx = { r.Left, r.Left + cw, r.Right - cw, r.Right }, dy = { r.Top, r.Top + ch, r.Bottom - ch, r.Bottom };
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
				{
					Rectangle dest = Rectangle.FromLTRB(dx[i], dy[j], dx[i + 1], dy[j + 1]);
					Rectangle source = Rectangle.FromLTRB(sx[i], sy[j], sx[i + 1], sy[j + 1]);
					if (dest.Width > 0 && dest.Height > 0 && source.Width > 0 && source.Height > 0)
						g.DrawImage(image, dest, source, GraphicsUnit.Pixel);
				}
		}
		#endregion
	}
}
