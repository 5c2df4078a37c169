using System;
using System.Drawing;

namespace Pelmero.Drawing
{
	/// <summary>The colors of a gradient <see cref="BrushEx"/>, first to last.</summary>
	[Serializable]
	public class BrushColorList
	{
		private Color[] colors;

		/// <summary>A list of the given colors.</summary>
		public BrushColorList(Color[] colors)
		{
			if (colors == null || colors.Length == 0) throw new ArgumentException("A brush needs at least one color.", "colors");
			this.colors = (Color[])colors.Clone();
		}

		/// <summary>A copy of the colors.</summary>
		public Color[] ToArray()
		{
			return (Color[])colors.Clone();
		}
	}
}
