using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Pelmero.Drawing;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// The action menu the designers open on the design surface: a small popup window with a
	/// caption and groups of commands that fold up under their headers.
	/// </summary>
	/// <remarks>
	/// The popup is a borderless top-most form made by Show and disposed by Hide.
	/// </remarks>
	public class FloatingMenu : NativeWindow
	{
		#region Fields
		private const int RowHeight = 18;
		private const int SeparatorHeight = 5;
		private const int TextIndent = 22;
		private const int MinimumWidth = 150;

		private string name;
		private FloatingMenuGroupCollection groups;
		private MenuWindow window;
		// Each row as laid out: a FloatingMenuGroup, a FloatingMenuItem or null for the caption.
		private ArrayList rows = new ArrayList();
		private ArrayList rowBounds = new ArrayList();
		private object hotRow;
		#endregion

		#region Events
		/// <summary>
		/// Occurs when an item is clicked; the sender is the <see cref="FloatingMenuItem"/>.
		/// </summary>
		public event EventHandler ItemClick;

		/// <summary>
		/// Occurs as the menu is about to show, so that handlers can enable or disable items.
		/// </summary>
		public event EventHandler ShowStart;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a menu with the caption and the groups given.
		/// </summary>
		public FloatingMenu(string name, FloatingMenuGroupCollection groups)
		{
			this.name = name;
			this.groups = groups;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The groups of the menu.
		/// </summary>
		public FloatingMenuGroupCollection Groups
		{
			get { return groups; }
		}

		/// <summary>
		/// Whether the menu is shown.
		/// </summary>
		public bool Visible
		{
			get { return window != null && window.Visible; }
		}
		#endregion

		#region Show and hide
		/// <summary>
		/// Shows the menu with its top left corner at the given point of the screen.
		/// </summary>
		/// <param name="x">Screen x.</param>
		/// <param name="y">Screen y.</param>
		/// <param name="alpha">Opacity from 0 to 255; 255 is opaque.</param>
		public void Show(int x, int y, int alpha)
		{
			if (ShowStart != null)
				ShowStart(this, EventArgs.Empty);

			if (window == null)
				window = new MenuWindow(this);
			hotRow = null;
			window.Bounds = new Rectangle(new Point(x, y), Layout());
			window.Opacity = alpha / 255.0;
			window.Show();
			window.Invalidate();
		}

		/// <summary>
		/// Closes the menu.
		/// </summary>
		public void Hide()
		{
			hotRow = null;
			if (window != null)
			{
				window.Dispose();
				window = null;
			}
		}
		#endregion

		#region Layout and painting
		/// <summary>
		/// Lays out the rows below each other and returns the size of the window.
		/// </summary>
		private Size Layout()
		{
			rows.Clear();
			rowBounds.Clear();

			int width = MinimumWidth;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			using (Font bold = new Font(Control.DefaultFont, FontStyle.Bold))
			{
				width = Math.Max(width, (int)g.MeasureString(name, bold).Width + 2 * TextIndent);
				foreach (FloatingMenuGroup group in groups)
				{
					width = Math.Max(width, (int)g.MeasureString(group.Text, bold).Width + 2 * TextIndent);
					foreach (FloatingMenuItem item in group.Items)
						width = Math.Max(width, (int)g.MeasureString(item.Text, Control.DefaultFont).Width + 2 * TextIndent);
				}
			}

			int y = 1;
			AddRow(null, new Rectangle(1, y, width - 2, RowHeight));
			y += RowHeight;
			foreach (FloatingMenuGroup group in groups)
			{
				AddRow(group, new Rectangle(1, y, width - 2, RowHeight));
				y += RowHeight;
				if (group.Collapsed)
					continue;
				foreach (FloatingMenuItem item in group.Items)
				{
					int height = item.IsSeparator ? SeparatorHeight : RowHeight;
					AddRow(item, new Rectangle(1, y, width - 2, height));
					y += height;
				}
			}
			return new Size(width, y + 1);
		}

		private void AddRow(object row, Rectangle bounds)
		{
			rows.Add(row);
			rowBounds.Add(bounds);
		}

		private void Paint(Graphics g, Rectangle client)
		{
			using (Font bold = new Font(Control.DefaultFont, FontStyle.Bold))
			{
				g.FillRectangle(SystemBrushes.Window, client);
				for (int i = 0; i < rows.Count; i++)
					PaintRow(g, rows[i], (Rectangle)rowBounds[i], bold);
				g.DrawRectangle(SystemPens.ControlDark, 0, 0, client.Width - 1, client.Height - 1);
			}
		}

		private void PaintRow(Graphics g, object row, Rectangle r, Font bold)
		{
			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			sf.FormatFlags |= StringFormatFlags.NoWrap;
			Rectangle text = new Rectangle(r.X + TextIndent, r.Y, r.Width - TextIndent, r.Height);

			if (row == null)
			{
				g.FillRectangle(SystemBrushes.ControlDark, r);
				g.DrawString(name, bold, SystemBrushes.ControlLightLight, new Rectangle(r.X + 4, r.Y, r.Width - 4, r.Height), sf);
			}
			else if (row is FloatingMenuGroup)
			{
				FloatingMenuGroup group = (FloatingMenuGroup)row;
				g.FillRectangle(SystemBrushes.Control, r);
				// A box with a plus for a folded group, a minus for an open one.
				Rectangle box = new Rectangle(r.X + 6, r.Y + (r.Height - 9) / 2, 8, 8);
				g.FillRectangle(SystemBrushes.Window, box);
				g.DrawRectangle(SystemPens.ControlDark, box);
				g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
				if (group.Collapsed)
					g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
				g.DrawString(group.Text, bold, SystemBrushes.ControlText, text, sf);
			}
			else
			{
				FloatingMenuItem item = (FloatingMenuItem)row;
				if (item.IsSeparator)
				{
					g.DrawLine(SystemPens.ControlDark, text.X, r.Y + r.Height / 2, r.Right - 4, r.Y + r.Height / 2);
				}
				else
				{
					if (row == hotRow)
					{
						using (SolidBrush tint = new SolidBrush(Colors.WeightedColor(SystemColors.Highlight, 25, SystemColors.Window)))
						{
							g.FillRectangle(tint, r);
						}
						g.DrawRectangle(SystemPens.Highlight, r.X, r.Y, r.Width - 1, r.Height - 1);
					}
					g.DrawString(item.Text, Control.DefaultFont, item.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, text, sf);
				}
			}
			sf.Dispose();
		}

		private object RowAt(int x, int y)
		{
			for (int i = 0; i < rowBounds.Count; i++)
			{
				if (((Rectangle)rowBounds[i]).Contains(x, y))
					return rows[i];
			}
			return null;
		}

		/// <summary>
		/// Only items that can be clicked light up.
		/// </summary>
		private static bool IsActive(object row)
		{
			FloatingMenuItem item = row as FloatingMenuItem;
			return row is FloatingMenuGroup || (item != null && item.Enabled && !item.IsSeparator);
		}
		#endregion

		#region Mouse
		private void OnMouseMove(int x, int y)
		{
			object row = RowAt(x, y);
			object hot = (row is FloatingMenuItem && IsActive(row)) ? row : null;
			if (hot != hotRow)
			{
				hotRow = hot;
				window.Invalidate();
			}
		}

		private void OnMouseUp(int x, int y)
		{
			object row = RowAt(x, y);
			if (!IsActive(row))
				return;
			FloatingMenuGroup group = row as FloatingMenuGroup;
			if (group != null)
			{
				// Folding changes the height of the menu.
				group.Collapsed = !group.Collapsed;
				window.Size = Layout();
				window.Invalidate();
				return;
			}
			// The handlers usually hide the menu, which disposes the window.
			if (ItemClick != null)
				ItemClick(row, EventArgs.Empty);
		}

		/// <summary>
		/// The popup: it paints the menu and hands it the mouse, without taking the focus from
		/// the designer.
		/// </summary>
		private class MenuWindow : Form
		{
			private FloatingMenu menu;

			public MenuWindow(FloatingMenu menu)
			{
				this.menu = menu;
				Text = menu.name;
				FormBorderStyle = FormBorderStyle.None;
				StartPosition = FormStartPosition.Manual;
				ShowInTaskbar = false;
				TopMost = true;
				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				menu.Paint(e.Graphics, ClientRectangle);
			}

			protected override void OnMouseMove(MouseEventArgs e)
			{
				base.OnMouseMove(e);
				menu.OnMouseMove(e.X, e.Y);
			}

			protected override void OnMouseLeave(EventArgs e)
			{
				base.OnMouseLeave(e);
				menu.OnMouseMove(-1, -1);
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
				base.OnMouseUp(e);
				if (e.Button == MouseButtons.Left)
					menu.OnMouseUp(e.X, e.Y);
			}
		}
		#endregion

		#region Nested types
		/// <summary>
		/// A command of the menu; the text "-" makes a separator line.
		/// </summary>
		public class FloatingMenuItem
		{
			private string text;
			private bool enabled = true;

			/// <summary>
			/// Creates an item with the given text.
			/// </summary>
			public FloatingMenuItem(string text) : this(text, null, null)
			{
			}

			/// <summary>
			/// Creates an item with the given text; the designers pass no image and no tag, and
			/// the menu draws text only.
			/// </summary>
			public FloatingMenuItem(string text, Image image, object tag)
			{
				this.text = text;
			}

			/// <summary>
			/// The text of the item; the designers tell the commands apart by it.
			/// </summary>
			public string Text
			{
				get { return text; }
			}

			/// <summary>
			/// Whether the item can be clicked; a disabled item is drawn grey.
			/// </summary>
			public bool Enabled
			{
				get { return enabled; }
				set { enabled = value; }
			}

			/// <summary>
			/// Whether the item is a separator line.
			/// </summary>
			public bool IsSeparator
			{
				get { return text == "-"; }
			}
		}

		/// <summary>
		/// A group of items under a header that folds and unfolds them.
		/// </summary>
		public class FloatingMenuGroup
		{
			private string text;
			private FloatingMenuItemCollection items;
			private bool collapsed;

			/// <summary>
			/// Creates a group with the given header text and items.
			/// </summary>
			public FloatingMenuGroup(string text, FloatingMenuItemCollection items)
			{
				this.text = text;
				this.items = items;
			}

			/// <summary>
			/// The header text.
			/// </summary>
			public string Text
			{
				get { return text; }
			}

			/// <summary>
			/// The items of the group.
			/// </summary>
			public FloatingMenuItemCollection Items
			{
				get { return items; }
			}

			/// <summary>
			/// Whether the items are folded away under the header.
			/// </summary>
			public bool Collapsed
			{
				get { return collapsed; }
				set { collapsed = value; }
			}
		}

		/// <summary>
		/// The groups of a menu.
		/// </summary>
		public class FloatingMenuGroupCollection : CollectionBase
		{
			/// <summary>
			/// The group at the given index.
			/// </summary>
			public FloatingMenuGroup this[int index]
			{
				get { return (FloatingMenuGroup)List[index]; }
			}

			/// <summary>
			/// Adds a group at the end.
			/// </summary>
			public void Add(FloatingMenuGroup group)
			{
				List.Add(group);
			}
		}

		/// <summary>
		/// The items of a group.
		/// </summary>
		public class FloatingMenuItemCollection : CollectionBase
		{
			/// <summary>
			/// The item at the given index.
			/// </summary>
			public FloatingMenuItem this[int index]
			{
				get { return (FloatingMenuItem)List[index]; }
			}

			/// <summary>
			/// Adds an item at the end.
			/// </summary>
			public void Add(FloatingMenuItem item)
			{
				List.Add(item);
			}
		}
		#endregion
	}
}
