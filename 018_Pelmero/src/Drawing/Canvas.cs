using System.Drawing;

namespace Pelmero.Drawing
{
	/// <summary>
	/// An off-screen painting board you can paint to with GDI and then copy to the target Graphics object.
	/// </summary>
	internal class Canvas 
	{
		/// <summary>
		/// Assign 'false' to prevent off-screen painting.
		/// This can be useful for debug.
		/// </summary>
		public static bool Enable = true;
		public Graphics Graphics;
		public bool Empty;
		Graphics Target;
		Rectangle ClipRectangle;
		Bitmap Bitmap;
		public void Flush()
		{
			// Nothing is copied or released when painting is off, marked empty, or has no target
			// or bitmap; the caller then keeps ownership of both.
			if (!Enable || Empty || Target == null || Bitmap == null) return;
			Graphics.Dispose();
			// The off-screen Graphics must be released before the bitmap is copied, so the picture
			// lands at the clip origin unscaled.
			Target.DrawImageUnscaled(Bitmap , ClipRectangle.X , ClipRectangle.Y);
			Bitmap.Dispose();
		}
	}
}
