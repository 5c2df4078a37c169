using System.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>Places glyphs, images and text inside a control by a <see cref="ContentAlignment"/>.</summary>
	internal sealed class ContentLayout
	{
		private const ContentAlignment AnyLeft = ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft;
		private const ContentAlignment AnyRight = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
		private const ContentAlignment AnyTop = ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight;
		private const ContentAlignment AnyBottom = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;

		private ContentLayout()
		{
		}

		/// <summary>A rectangle of <paramref name="size"/> placed in <paramref name="area"/>.</summary>
		public static Rectangle Align(Size size, Rectangle area, ContentAlignment alignment)
		{
			int x = area.X + (area.Width - size.Width) / 2;
			int y = area.Y + (area.Height - size.Height) / 2;
			if ((alignment & AnyLeft) != 0) x = area.X;
			else if ((alignment & AnyRight) != 0) x = area.Right - size.Width;
			if ((alignment & AnyTop) != 0) y = area.Y;
			else if ((alignment & AnyBottom) != 0) y = area.Bottom - size.Height;
			return new Rectangle(x, y, size.Width, size.Height);
		}

		/// <summary>What is left of <paramref name="area"/> beside <paramref name="part"/>, which was
		/// placed in it at <paramref name="alignment"/>, with <paramref name="gap"/> pixels between.
		/// A centered part leaves the whole area.</summary>
		public static Rectangle Beside(Rectangle area, Rectangle part, ContentAlignment alignment, int gap)
		{
			if ((alignment & AnyLeft) != 0) return Rectangle.FromLTRB(part.Right + gap, area.Top, area.Right, area.Bottom);
			if ((alignment & AnyRight) != 0) return Rectangle.FromLTRB(area.Left, area.Top, part.Left - gap, area.Bottom);
			if (alignment == ContentAlignment.TopCenter) return Rectangle.FromLTRB(area.Left, part.Bottom + gap, area.Right, area.Bottom);
			if (alignment == ContentAlignment.BottomCenter) return Rectangle.FromLTRB(area.Left, area.Top, area.Right, part.Top - gap);
			return area;
		}

		/// <summary>A format that draws text at <paramref name="alignment"/>, '&amp;' underlining the
		/// next letter.</summary>
		public static StringFormat TextFormat(ContentAlignment alignment)
		{
			StringFormat format = new StringFormat();
			format.Alignment = (alignment & AnyLeft) != 0 ? StringAlignment.Near : (alignment & AnyRight) != 0 ? StringAlignment.Far : StringAlignment.Center;
			format.LineAlignment = (alignment & AnyTop) != 0 ? StringAlignment.Near : (alignment & AnyBottom) != 0 ? StringAlignment.Far : StringAlignment.Center;
			format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			return format;
		}
	}
}
