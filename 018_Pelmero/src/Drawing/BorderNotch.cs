using System;

namespace Pelmero.Drawing
{
	/// <summary>The corners of a rectangle that are cut off diagonally.</summary>
	[Flags]
	public enum BorderNotch
	{
		None = 0,
		TopLeft = 1,
		TopRight = 2,
		BottomLeft = 4,
		BottomRight = 8
	}
}
