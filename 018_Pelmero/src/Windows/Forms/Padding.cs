using System;
using System.ComponentModel;

namespace Pelmero.Windows.Forms
{
	/// <summary>The space inside a control's edges, in pixels.</summary>
	[Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
	public struct Padding
	{
		private int left;
		private int top;
		private int right;
		private int bottom;

		/// <summary>Room of the given size at each edge.</summary>
		public Padding(int left, int top, int right, int bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		/// <summary>The room at the left edge.</summary>
		public int Left { get { return left; } set { left = value; } }
		/// <summary>The room at the top edge.</summary>
		public int Top { get { return top; } set { top = value; } }
		/// <summary>The room at the right edge.</summary>
		public int Right { get { return right; } set { right = value; } }
		/// <summary>The room at the bottom edge.</summary>
		public int Bottom { get { return bottom; } set { bottom = value; } }

		public override string ToString()
		{
			return left + ", " + top + ", " + right + ", " + bottom;
		}
	}
}
