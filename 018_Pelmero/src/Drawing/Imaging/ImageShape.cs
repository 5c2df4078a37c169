using System;
using System.Drawing;

namespace Pelmero.Drawing.Imaging
{
	/// <summary>
	/// The outline of a picture as a region: every pixel that is not the transparent color, so a
	/// window shaped with it shows the picture without its background.
	/// </summary>
	public class ImageShape : IDisposable
	{
		private Region region;

		/// <summary>
		/// Scans the bitmap row by row. Where minimumSize reaches past the bitmap the area outside
		/// it belongs to the shape, so a window held at its minimum size keeps that area.
		/// </summary>
		public ImageShape(Bitmap bitmap, Color transparent, Size minimumSize)
		{
			region = new Region(Rectangle.Empty);
			int key = transparent.ToArgb();
			for (int y = 0; y < bitmap.Height; y++)
			{
				int x = 0;
				while (x < bitmap.Width)
				{
					while (x < bitmap.Width && bitmap.GetPixel(x, y).ToArgb() == key)
						x++;
					int start = x;
					while (x < bitmap.Width && bitmap.GetPixel(x, y).ToArgb() != key)
						x++;
					if (x > start)
						region.Union(new Rectangle(start, y, x - start, 1));
				}
			}
			if (minimumSize.Width > bitmap.Width)
				region.Union(new Rectangle(bitmap.Width, 0, minimumSize.Width - bitmap.Width, Math.Max(minimumSize.Height, bitmap.Height)));
			if (minimumSize.Height > bitmap.Height)
				region.Union(new Rectangle(0, bitmap.Height, Math.Max(minimumSize.Width, bitmap.Width), minimumSize.Height - bitmap.Height));
		}

		/// <summary>The shape; it belongs to this object and goes with Dispose.</summary>
		public Region Region
		{
			get { return region; }
		}

		/// <summary>Releases the region.</summary>
		public void Dispose()
		{
			if (region != null)
			{
				region.Dispose();
				region = null;
			}
		}
	}
}
