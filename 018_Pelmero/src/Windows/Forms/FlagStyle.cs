namespace Pelmero.Windows.Forms
{
	/// <summary>The mark a <c>PlusTreeNode</c> shows at the right edge of its row, in its
	/// FlagColor: seven shapes, each filled or outlined.</summary>
	public enum FlagStyle
	{
		/// <summary>No flag.</summary>
		None,
		/// <summary>A pennant on a pole, filled.</summary>
		Flag,
		/// <summary>A pennant on a pole, outlined.</summary>
		FlagOutline,
		/// <summary>A square, filled.</summary>
		Square,
		/// <summary>A square, outlined.</summary>
		SquareOutline,
		/// <summary>A circle, filled.</summary>
		Circle,
		/// <summary>A circle, outlined.</summary>
		CircleOutline,
		/// <summary>A triangle, filled.</summary>
		Triangle,
		/// <summary>A triangle, outlined.</summary>
		TriangleOutline,
		/// <summary>A diamond, filled.</summary>
		Diamond,
		/// <summary>A diamond, outlined.</summary>
		DiamondOutline,
		/// <summary>An arrow pointing right, filled.</summary>
		Arrow,
		/// <summary>An arrow pointing right, outlined.</summary>
		ArrowOutline,
		/// <summary>A five-pointed star, filled.</summary>
		Star,
		/// <summary>A five-pointed star, outlined.</summary>
		StarOutline
	}
}
