using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking.Utils
{
	/// <summary>Painting of grippers, mouse capture and the reading of hidden resource entries.</summary>
	internal sealed class Tools
	{
		private Tools()
		{
		}

		/// <summary>
		/// Reads an entry the resources keep encrypted. The key to these entries is not part of this
		/// build: nothing is decoded, and every entry, present or absent, gives null.
		/// </summary>
		public static string DecryptResourceString(string value)
		{
			return null;
		}

		/// <summary>
		/// The room a gripper of the style takes at the left of a caption: its width, with the
		/// height left to the caller.
		/// </summary>
		public static Rectangle GetGripperRectangle(GripperStyle style)
		{
			switch (style)
			{
				case GripperStyle.Square:
					return new Rectangle(0, 0, 4, 4);
				case GripperStyle.ThreeDots:
				case GripperStyle.FourDots:
				case GripperStyle.VerticalSingle:
					return new Rectangle(0, 0, 3, 3);
				case GripperStyle.SmallGrid:
				case GripperStyle.VerticalDouble:
					return new Rectangle(0, 0, 5, 5);
			}
			return Rectangle.Empty;
		}

		/// <summary>
		/// Paints a gripper of the style, centred in the rectangle, which has the width from
		/// GetGripperRectangle plus the caption's height.
		/// </summary>
		public static void DrawGripper(Graphics g, GripperStyle style, Rectangle r, Color c)
		{
			Rectangle grip = GetGripperRectangle(style);
			if (grip.IsEmpty || r.Height < 3)
				return;
			int x = r.X + (r.Width - grip.Width) / 2;
			int top = r.Y + 2;
			int height = r.Height - 4;
			using (SolidBrush brush = new SolidBrush(c))
			{
				switch (style)
				{
					case GripperStyle.Square:
						g.FillRectangle(brush, x, top, grip.Width, height);
						break;
					case GripperStyle.ThreeDots:
					case GripperStyle.FourDots:
						// The dots, two pixels each on a four-pixel pitch, sit in the middle.
						int dots = style == GripperStyle.ThreeDots ? 3 : 4;
						int y = r.Y + (r.Height - (dots * 4 - 2)) / 2;
						for (int i = 0; i < dots; i++)
							g.FillRectangle(brush, x, y + i * 4, 2, 2);
						break;
					case GripperStyle.SmallGrid:
						for (int gy = top; gy < top + height; gy += 2)
							for (int gx = x + (gy - top) / 2 % 2; gx < x + grip.Width; gx += 2)
								g.FillRectangle(brush, gx, gy, 1, 1);
						break;
					case GripperStyle.VerticalDouble:
						g.FillRectangle(brush, x, top, 1, height);
						g.FillRectangle(brush, x + 3, top, 1, height);
						break;
					case GripperStyle.VerticalSingle:
						g.FillRectangle(brush, x + 1, top, 1, height);
						break;
				}
			}
		}

		/// <summary>Sends the mouse input to the control until RestoreCapture.</summary>
		public static void SetCapture(Control c)
		{
			c.Capture = true;
		}

		/// <summary>Gives the mouse input back after SetCapture.</summary>
		public static void RestoreCapture(Control c)
		{
			c.Capture = false;
		}
	}
}
