namespace Pelmero.Drawing
{
	/// <summary>How a <see cref="BrushEx"/> spreads its colors over the painted rectangle.</summary>
	public enum BrushGradientMode
	{
		/// <summary>One color, no gradient.</summary>
		Solid,
		/// <summary>From the left edge to the right edge.</summary>
		Horizontal,
		/// <summary>From the top edge to the bottom edge.</summary>
		Vertical,
		/// <summary>From the top edge to the bottom edge.</summary>
		TopDown,
		/// <summary>From the bottom edge to the top edge.</summary>
		BottomUp,
		/// <summary>From the upper-left corner to the lower-right corner of the rectangle.</summary>
		ForwardDiagonal,
		/// <summary>Along a fixed 45 degree line, whatever the rectangle's proportions.</summary>
		Diagonal,
		/// <summary>Along a fixed 45 degree line, whatever the rectangle's proportions.</summary>
		Diagonal0,
		/// <summary>From an ellipse around the rectangle to its center.</summary>
		Radial,
		/// <summary>From the rectangle's edges to its center.</summary>
		Centered,
		/// <summary>From an ellipse around the rectangle to a center in its upper-left third.</summary>
		Floating,
		/// <summary>From the left edge to the right edge.</summary>
		LeftToRight,
		/// <summary>From the top edge to the bottom edge.</summary>
		TopToBottom,
		/// <summary>From both the top and the bottom edge to the middle.</summary>
		VerticalCenter,
		/// <summary>From the upper-left corner to the lower-right corner of the shape.</summary>
		ShapeForwardDiagonal,
		/// <summary>From the upper-right corner to the lower-left corner of the shape.</summary>
		ShapeBackwardDiagonal
	}

	/// <summary>The kind of brush a <see cref="BrushEx"/> paints with.</summary>
	public enum BrushStyle
	{
		/// <summary>One color.</summary>
		Solid,
		/// <summary>A gradient of two or more colors.</summary>
		Gradient,
		/// <summary>A hatch pattern in a fore and a back color.</summary>
		Hatch
	}
}
