/*
 * Sizes and paints the menu item through its own MeasureItem and DrawItem handlers. Measuring
 * returns a fixed size for a separator. For any other item it adds the text width, the shortcut
 * width, a 15-pixel margin and the image column. Drawing fills a 22-pixel image column and the
 * text area beside it, adds a check box, then draws the separator line or the text, the shortcut
 * and the image. Measuring and drawing share the IsSeparator and HasShortcut tests, so the size
 * they reserve and the parts they paint stay consistent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// Menu item that draws itself, with an image column, its shortcut text, separators and the
	/// checked and disabled states, once OwnerDraw is set.
	/// </summary>
	[ToolboxItem(false)]
	public class PlusMenuItem : MenuItem
	{
		#region Fields

		/// <summary>Width reserved for the image column when the item is measured.</summary>
		private const int IMAGE_WIDTH = 27;

		private Image image;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an empty item; the text "-" makes it a separator.
		/// </summary>
		public PlusMenuItem()
		{
			this.MeasureItem += new MeasureItemEventHandler(this.OnMeasureItem);
			this.DrawItem += new DrawItemEventHandler(this.OnDrawItem);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Image drawn in the item's left column, 13 pixels square.
		/// </summary>
		[DefaultValue(null), Category("Appearance")]
		public Image Image
		{
			get
			{
				return this.image;
			}
			set
			{
				this.image = value;
			}
		}

		private bool IsSeparator
		{
			get
			{
				return this.Text == "-";
			}
		}

		private bool HasShortcut
		{
			get
			{
				// IsParent is true for an item with child items, so a submenu header neither
				// reserves nor draws shortcut text.
				return this.ShowShortcut && this.Shortcut != Shortcut.None && !this.IsParent;
			}
		}

		#endregion

		#region Drawing

		private void OnMeasureItem(object sender, MeasureItemEventArgs e)
		{
			if (this.IsSeparator)
			{
				// A separator is 4 pixels high, so the line drawn at Y + 2 falls in its middle.
				e.ItemWidth = 82;
				e.ItemHeight = 4;
				return;
			}

			Font menuFont = SystemInformation.MenuFont;
			Size textSize = e.Graphics.MeasureString(this.Text, menuFont).ToSize();
			int shortcutWidth = 0;
			if (this.HasShortcut)
				shortcutWidth = (int)e.Graphics.MeasureString(ShortcutToString(this.Shortcut), menuFont).Width;

			// The height is at least 22: text 13 pixels high gives Max(13, 18) + 4 = 22.
			e.ItemHeight = Math.Max(textSize.Height, 18) + 4;
			// Example: text 60 wide and shortcut 40 wide give 60 + 15 + 40 + 27 = 142. The 15
			// matches the right margin left beside the shortcut when drawing.
			e.ItemWidth = textSize.Width + 15 + shortcutWidth + IMAGE_WIDTH;
		}

		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle dest = e.Bounds;
			Rectangle imageBounds = dest;
			// The drawn image column is 22 wide, and the text starts 5 pixels into textBounds,
			// which together use the 27 pixels reserved by IMAGE_WIDTH.
			imageBounds.Width = 22;
			Rectangle textBounds = dest;
			textBounds.Width -= imageBounds.Width;
			textBounds.Offset(imageBounds.Width, 0);
			// DrawRectangle draws one pixel past its size; the selection frame stays inside.
			dest.Width -= 1;
			dest.Height -= 1;

			// Disabled items and separators never take the selected look.
			bool selected = this.Enabled && (e.State & DrawItemState.Selected) == DrawItemState.Selected && !this.IsSeparator;
			if (selected)
			{
				using (SolidBrush back = new SolidBrush(Colors.WeightedColor(SystemColors.Window, 75, SystemColors.Highlight)))
				{
					g.FillRectangle(back, dest);
				}
				g.DrawRectangle(SystemPens.Highlight, dest);
			}
			else
			{
				Color backColor = this.Enabled ? Colors.WeightedColor(e.BackColor, 85, SystemColors.Control)
					: Colors.WeightedColor(SystemColors.Window, 85, SystemColors.Control);
				g.FillRectangle(SystemBrushes.Control, imageBounds);
				using (SolidBrush back = new SolidBrush(backColor))
				{
					g.FillRectangle(back, textBounds);
				}
			}
			// The check is drawn before the image, so an item with both shows its image over the
			// check box.
			if (this.Checked)
				DrawCheck(g, imageBounds, selected);

			if (this.IsSeparator)
			{
				g.DrawLine(SystemPens.ControlDark, textBounds.X + 5, textBounds.Y + 2, textBounds.Right, textBounds.Y + 2);
				return;
			}

			using (StringFormat format = new StringFormat())
			{
				format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				Brush textBrush = this.Enabled ? SystemBrushes.ControlText : SystemBrushes.ControlDark;
				Size textSize = g.MeasureString(this.Text, e.Font).ToSize();
				// Centers the text vertically: a 22-high item with 13-high text gives top = Top +
				// 4 after integer division.
				int top = textBounds.Top + (textBounds.Height - textSize.Height) / 2;
				g.DrawString(this.Text, e.Font, textBrush, textBounds.Left + 5, top, format);
				if (this.HasShortcut)
				{
					string shortcut = ShortcutToString(this.Shortcut);
					int shortcutWidth = (int)g.MeasureString(shortcut, e.Font).Width;
					// Right-aligns the shortcut, 15 pixels in from the right edge.
					g.DrawString(shortcut, e.Font, textBrush, textBounds.Right - 15 - shortcutWidth, top, format);
				}
			}

			if (this.image != null)
			{
				// Centers a 13-pixel square in the 22-wide column, shifted one pixel: (22 - 13) /
				// 2 + 1 = 5.
				Rectangle imageRect = new Rectangle(imageBounds.X + (imageBounds.Width - 13) / 2 + 1,
					imageBounds.Y + (imageBounds.Height - 13) / 2 + 1, 13, 13);
				if (this.Enabled)
					g.DrawImage(this.image, imageRect);
				else
					ControlPaint.DrawImageDisabled(g, this.image, imageRect.X, imageRect.Y, SystemColors.Control);
			}
		}

		/// <summary>
		/// Framed box with a tick in the image column.
		/// </summary>
		private static void DrawCheck(Graphics g, Rectangle rect, bool selected)
		{
			Rectangle box = rect;
			// Shrinks the 22-wide column to an 18-wide box.
			box.Inflate(-2, -2);
			using (SolidBrush fill = new SolidBrush(Colors.WeightedColor(SystemColors.Window, selected ? 35 : 75, SystemColors.Highlight)))
			{
				g.FillRectangle(fill, box);
			}
			// Width - 1 and Height - 1 keep the outline on the filled box's last pixel row and
			// column.
			g.DrawRectangle(SystemPens.Highlight, box.X, box.Y, box.Width - 1, box.Height - 1);

			int centerX = box.X + box.Width / 2;
			int centerY = box.Y + box.Height / 2;
			// The Graphics belongs to the draw event, so its smoothing mode is restored after the
			// tick.
			SmoothingMode smoothing = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (GraphicsPath tick = new GraphicsPath())
			using (Pen pen = new Pen(SystemColors.ControlText, 1.6f))
			{
				// The tick runs from (cx-4, cy) down to (cx-2, cy+4), then up to (cx+3, cy-5).
				tick.AddLine(centerX - 4, centerY, centerX - 2, centerY + 4);
				tick.AddLine(centerX - 2, centerY + 4, centerX + 3, centerY - 5);
				g.DrawPath(pen, tick);
			}
			g.SmoothingMode = smoothing;
		}

		/// <summary>
		/// "CtrlShiftA" becomes "Ctrl+Shift+A"; "F1" stays as it is.
		/// </summary>
		private static string ShortcutToString(Shortcut s)
		{
			// Prefixes are stripped at most once each and only in the order Ctrl, Alt, Shift;
			// whatever follows them in the enum name is returned unchanged.
			string txt = s.ToString();
			string ret = "";
			if (txt.StartsWith("Ctrl"))
			{
				ret = "Ctrl+";
				txt = txt.Substring(4);
			}
			if (txt.StartsWith("Alt"))
			{
				ret += "Alt+";
				txt = txt.Substring(3);
			}
			if (txt.StartsWith("Shift"))
			{
				ret += "Shift+";
				txt = txt.Substring(5);
			}
			return ret + txt;
		}

		#endregion
	}
}
