using System.Drawing;
using System.Drawing.Drawing2D;

namespace Pelmero.Drawing.UI.XPThemes
{
	/// <summary>
	/// Paints parts in the look of the XP visual style, drawn with GDI+ so they look the same
	/// whether or not a visual style is active.
	/// </summary>
	public sealed class XPControlPaint
	{
		private static readonly Color TabBorder = Color.FromArgb(145, 155, 156);
		private static readonly Color TabTop = Color.FromArgb(255, 255, 255);
		private static readonly Color TabBottom = Color.FromArgb(236, 235, 230);
		private static readonly Color HotLine = Color.FromArgb(255, 200, 60);
		private static readonly Color SelectedLine = Color.FromArgb(230, 139, 44);

		private XPControlPaint()
		{
		}

		/// <summary>
		/// Paints a tab that opens downwards: a body with rounded top corners, white fading to the
		/// tab gray (a selected tab stays white, a disabled one is flat control color), and with
		/// highlightTop an orange line along the top of a hot or selected tab.
		/// </summary>
		public static void DrawTab(Graphics g, Rectangle r, bool selected, bool hot, bool disabled, bool highlightTop)
		{
			if (r.Width < 4 || r.Height < 4)
				return;

			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddLine(r.Left, r.Bottom, r.Left, r.Top + 2);
				path.AddLine(r.Left + 2, r.Top, r.Right - 3, r.Top);
				path.AddLine(r.Right - 1, r.Top + 2, r.Right - 1, r.Bottom);

				Brush fill;
				if (disabled)
					fill = new SolidBrush(SystemColors.Control);
				else if (selected)
					fill = new SolidBrush(Color.FromArgb(252, 252, 254));
				else
					fill = new LinearGradientBrush(r, TabTop, TabBottom, LinearGradientMode.Vertical);
				using (fill)
				{
					g.FillPath(fill, path);
				}
				using (Pen pen = new Pen(disabled ? SystemColors.ControlDark : TabBorder))
				{
					g.DrawPath(pen, path);
				}
			}

			if (highlightTop && !disabled && (hot || selected))
			{
				using (Pen pen = new Pen(selected ? SelectedLine : HotLine))
				{
					g.DrawLine(pen, r.Left + 2, r.Top, r.Right - 3, r.Top);
					g.DrawLine(pen, r.Left + 1, r.Top + 1, r.Right - 2, r.Top + 1);
				}
			}
		}
	}
}
