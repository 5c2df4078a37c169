using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// An owner-drawn list of <see cref="PlusListBoxItem"/>s: per-item fonts, colors, images,
	/// indents, check boxes and radio groups, several columns, data binding, ready-made font and
	/// color lists, sorting and search. Items raise their own events; the sender is the item.
	/// </summary>
	public class PlusListBox : ScrollableControl
	{
		#region Fields
		private const int GlyphSize = 13;
		private const int GlyphSlot = 16;
		private static readonly Bitmap measureBitmap = new Bitmap(1, 1);

		private PlusListBoxItemCollection items;
		private PlusListBoxColumnCollection columns;
		private PlusListBoxRadioGroupCollection radioGroups = new PlusListBoxRadioGroupCollection();
		private PlusListBoxColumn defaultColumn = new PlusListBoxColumn();

		private object dataSource;
		private string displayMember = "";
		private string valueMember = "";
		private bool useXPTheme = true;
		private bool allowHorizontalScroll;
		private Image itemImage;
		private Image itemSelectedImage;
		private bool showCheckBox;
		private HighlightMode highlightMode = HighlightMode.Default;
		private Font itemSelectedFont;
		private bool hotTrackItems;
		private Color itemSelectedBackColor = SystemColors.Highlight;
		private Color itemSelectedForeColor = SystemColors.HighlightText;
		private bool autoHeight = true;
		private int preferredItemHeight = 16;
		private SpecialListBoxItems specialList = SpecialListBoxItems.None;
		private SortDirection sortDirection = SortDirection.None;

		private bool layoutDirty = true;
		private int headerHeight;
		private Point paintedScroll;
		private int contentWidth;
		private int lastSelectedIndex = -1;
		private PlusListBoxItem hotItem;
		private PlusListBoxItem pressedItem;
		#endregion

		#region Events
		/// <summary>Raised when the index of the first selected item changes.</summary>
		public event EventHandler SelectedIndexChanged;
		/// <summary>Raised when an item is clicked.</summary>
		public event PlusListBoxEventHandler ItemClick;
		/// <summary>Raised when an item is double-clicked.</summary>
		public event PlusListBoxEventHandler ItemDoubleClick;
		/// <summary>Raised when the mouse comes over an item.</summary>
		public event PlusListBoxEventHandler ItemMouseEnter;
		/// <summary>Raised when the mouse leaves an item.</summary>
		public event PlusListBoxEventHandler ItemMouseLeave;
		/// <summary>Raised when an item becomes selected.</summary>
		public event PlusListBoxEventHandler ItemSelect;
		/// <summary>Raised when an item stops being selected.</summary>
		public event PlusListBoxEventHandler ItemUnselect;
		/// <summary>Raised when a mouse button goes down over an item.</summary>
		public event PlusListBoxMouseEventHandler ItemMouseDown;
		/// <summary>Raised when the mouse moves over an item.</summary>
		public event PlusListBoxMouseEventHandler ItemMouseMove;
		/// <summary>Raised when a mouse button comes up over an item.</summary>
		public event PlusListBoxMouseEventHandler ItemMouseUp;
		/// <summary>Raised when the check box or radio button of an item changes.</summary>
		public event EventHandler ItemCheckedChanged;
		#endregion

		public PlusListBox()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
			items = new PlusListBoxItemCollection(this);
			columns = new PlusListBoxColumnCollection(this);
			columns.Add(new PlusListBoxColumn());
			BackColor = SystemColors.Window;
			AutoScroll = true;
			TabStop = true;
		}

		#region Items
		/// <summary>The items of the list.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
		public PlusListBoxItemCollection Items
		{
			get { return items; }
		}

		/// <summary>The item at <paramref name="index"/>.</summary>
		public PlusListBoxItem this[int index]
		{
			get { return items[index]; }
		}

		/// <summary>The columns shown; a new list has one that shows the item text.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PlusListBoxColumnCollection Columns
		{
			get { return columns; }
		}

		/// <summary>The radio groups of the list's items.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PlusListBoxRadioGroupCollection RadioGroups
		{
			get { return radioGroups; }
		}

		/// <summary>Appends an item with the list's image and check box settings; it is then the
		/// last item unless the list is sorted.</summary>
		public PlusListBoxItem AddItem(string text)
		{
			PlusListBoxItem item = new PlusListBoxItem(text);
			item.Image = itemImage;
			item.SelectedImage = itemSelectedImage;
			item.ShowCheckBox = showCheckBox;
			items.Add(item);
			return item;
		}
		#endregion

		#region Data binding
		/// <summary>A DataTable, DataView or other list; each of its rows becomes an item.</summary>
		[DefaultValue(null), AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				if (dataSource == value) return;
				dataSource = value;
				Bind();
			}
		}

		/// <summary>The field of a row shown as the item text.</summary>
		[DefaultValue("")]
		public string DisplayMember
		{
			get { return displayMember; }
			set
			{
				displayMember = value == null ? "" : value;
				if (dataSource != null) Bind();
			}
		}

		/// <summary>The field of a row kept as the item value.</summary>
		[DefaultValue("")]
		public string ValueMember
		{
			get { return valueMember; }
			set
			{
				valueMember = value == null ? "" : value;
				if (dataSource != null) Bind();
			}
		}

		private void Bind()
		{
			items.Clear();
			if (dataSource == null) return;
			IListSource source = dataSource as IListSource;
			IList list = source != null ? source.GetList() : dataSource as IList;
			if (list == null) return;
			foreach (object row in list)
			{
				PlusListBoxItem item = AddItem(GetMemberText(row, displayMember));
				item.dataItem = row;
				item.Value = GetMemberValue(row, valueMember);
			}
		}

		internal static string GetMemberText(object row, string member)
		{
			object value = GetMemberValue(row, member);
			return value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		private static object GetMemberValue(object row, string member)
		{
			if (member.Length == 0) return row;
			PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
			return property == null ? null : property.GetValue(row);
		}
		#endregion

		#region Appearance
		/// <summary>True draws the list in the theme's look: its background and highlight, no
		/// item colors and no background image.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool UseXPTheme
		{
			get { return useXPTheme; }
			set { useXPTheme = value; Invalidate(); }
		}

		/// <summary>Lets the columns grow wider than the list and scroll sideways.</summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool AllowHorizontalScroll
		{
			get { return allowHorizontalScroll; }
			set { allowHorizontalScroll = value; ItemsChanged(); }
		}

		/// <summary>The image of every item; items added later get it too.</summary>
		[Category("Appearance"), DefaultValue(null)]
		public Image ItemImage
		{
			get { return itemImage; }
			set
			{
				itemImage = value;
				foreach (PlusListBoxItem item in items) item.Image = value;
			}
		}

		/// <summary>The image of every item while selected; items added later get it too.</summary>
		[Category("Appearance"), DefaultValue(null)]
		public Image ItemSelectedImage
		{
			get { return itemSelectedImage; }
			set
			{
				itemSelectedImage = value;
				foreach (PlusListBoxItem item in items) item.SelectedImage = value;
			}
		}

		/// <summary>Shows a check box on every item; items added later get it too.</summary>
		[Category("Appearance"), DefaultValue(false)]
		public bool ShowCheckBox
		{
			get { return showCheckBox; }
			set
			{
				showCheckBox = value;
				foreach (PlusListBoxItem item in items) item.ShowCheckBox = value;
			}
		}

		/// <summary>How selected and hot items are drawn.</summary>
		[Category("Appearance"), DefaultValue(HighlightMode.Default)]
		public HighlightMode PreferredHighlightMode
		{
			get { return highlightMode; }
			set { highlightMode = value; Invalidate(); }
		}

		/// <summary>The font of selected items that have no SelectedFont; null keeps their font.</summary>
		[Category("Appearance"), DefaultValue(null)]
		public Font ItemSelectedFont
		{
			get { return itemSelectedFont; }
			set { itemSelectedFont = value; ItemsChanged(); }
		}

		/// <summary>Highlights the item under the mouse.</summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool HotTrackItems
		{
			get { return hotTrackItems; }
			set { hotTrackItems = value; Invalidate(); }
		}

		/// <summary>The color behind selected items, alpha included, where the custom colors apply.</summary>
		[Category("Appearance")]
		public Color ItemSelectedBackColor
		{
			get { return itemSelectedBackColor; }
			set { itemSelectedBackColor = value; Invalidate(); }
		}

		private bool ShouldSerializeItemSelectedBackColor()
		{
			return itemSelectedBackColor != SystemColors.Highlight;
		}

		/// <summary>The text color of selected items where the custom colors apply.</summary>
		[Category("Appearance")]
		public Color ItemSelectedForeColor
		{
			get { return itemSelectedForeColor; }
			set { itemSelectedForeColor = value; Invalidate(); }
		}

		private bool ShouldSerializeItemSelectedForeColor()
		{
			return itemSelectedForeColor != SystemColors.HighlightText;
		}

		/// <summary>True fits each item's height to its font, image and check box; false gives
		/// every item <see cref="PreferredItemHeight"/>.</summary>
		[Category("Layout"), DefaultValue(true)]
		public bool AutoHeight
		{
			get { return autoHeight; }
			set { autoHeight = value; ItemsChanged(); }
		}

		/// <summary>The height of the items while <see cref="AutoHeight"/> is false.</summary>
		[Category("Layout"), DefaultValue(16)]
		public int PreferredItemHeight
		{
			get { return preferredItemHeight; }
			set { preferredItemHeight = Math.Max(1, value); ItemsChanged(); }
		}

		/// <summary>Fills the list with the installed fonts or the named colors.</summary>
		[Category("Behavior"), DefaultValue(SpecialListBoxItems.None)]
		public SpecialListBoxItems SpecialList
		{
			get { return specialList; }
			set
			{
				specialList = value;
				if (value == SpecialListBoxItems.None) return;
				items.Clear();
				if (value == SpecialListBoxItems.Fonts)
				{
					// A family can be listed once per font file.
					Hashtable names = new Hashtable();
					foreach (FontFamily family in FontFamily.Families)
					{
						Font sample = names.Contains(family.Name) ? null : SampleFont(family);
						if (sample != null) AddItem(family.Name).sample = sample;
						names[family.Name] = family;
					}
				}
				else
				{
					foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
					{
						Color color = Color.FromKnownColor(known);
						if (!color.IsSystemColor && color.A > 0) AddItem(color.Name).sample = color;
					}
				}
				foreach (PlusListBoxItem item in items) item.Value = item.sample;
			}
		}

		private Font SampleFont(FontFamily family)
		{
			FontStyle[] styles = new FontStyle[] {FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Bold | FontStyle.Italic};
			foreach (FontStyle style in styles)
				if (family.IsStyleAvailable(style)) return new Font(family, Font.Size, style);
			return null;
		}
		#endregion

		#region Sorting and search
		/// <summary>The order the items are kept in; new items take their place in it.</summary>
		[Category("Behavior"), DefaultValue(SortDirection.None)]
		public SortDirection SortDirection
		{
			get { return sortDirection; }
			set { sortDirection = value; Sort(); }
		}

		private void Sort()
		{
			if (sortDirection == SortDirection.None) return;
			items.Sort(new ItemComparer(sortDirection == SortDirection.Descending));
			ItemsChanged();
		}

		private class ItemComparer : IComparer
		{
			private bool descending;

			public ItemComparer(bool descending)
			{
				this.descending = descending;
			}

			public int Compare(object x, object y)
			{
				int result = String.Compare(((PlusListBoxItem)x).GetText(), ((PlusListBoxItem)y).GetText(), true, CultureInfo.CurrentCulture);
				return descending ? -result : result;
			}
		}

		/// <summary>The index of the first item whose text starts with <paramref name="text"/>,
		/// ignoring case; -1 when there is none.</summary>
		public int FindString(string text)
		{
			for (int i = 0; i < items.Count; i++)
			{
				string itemText = items[i].GetText();
				if (itemText.Length >= text.Length && String.Compare(itemText, 0, text, 0, text.Length, true, CultureInfo.CurrentCulture) == 0)
					return i;
			}
			return -1;
		}

		/// <summary>Scrolls the list so that the item at <paramref name="index"/> is shown whole.</summary>
		public void BringItemIntoView(int index)
		{
			EnsureLayout();
			PlusListBoxItem item = items[index];
			if (!item.Visible) return;
			Point scroll = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			if (item.top - headerHeight < scroll.Y)
				scroll.Y = item.top - headerHeight;
			else if (item.top + item.rowHeight > scroll.Y + ViewSize.Height)
				scroll.Y = item.top + item.rowHeight - ViewSize.Height;
			AutoScrollPosition = scroll;
		}
		#endregion

		#region Selection
		/// <summary>The index of the first selected item; -1 when none is.</summary>
		[Browsable(false)]
		public int SelectedIndex
		{
			get
			{
				for (int i = 0; i < items.Count; i++)
					if (items[i].selected) return i;
				return -1;
			}
		}

		/// <summary>Selects the item at <paramref name="index"/>, keeping the others selected.</summary>
		public void SelectItem(int index)
		{
			SetSelected(items[index], true);
		}

		/// <summary>Unselects every item.</summary>
		public void UnselectAll()
		{
			foreach (PlusListBoxItem item in items)
				SetSelected(item, false);
		}

		private void SelectOnly(PlusListBoxItem item)
		{
			foreach (PlusListBoxItem other in items)
				if (other != item) SetSelected(other, false);
			SetSelected(item, true);
		}

		internal void SetSelected(PlusListBoxItem item, bool value)
		{
			if (item.selected == value || (value && !item.CanBeSelected)) return;
			item.selected = value;
			Raise(value ? ItemSelect : ItemUnselect, item);
			Invalidate();
			CheckSelectedIndex();
		}

		private void CheckSelectedIndex()
		{
			int index = SelectedIndex;
			if (index == lastSelectedIndex) return;
			lastSelectedIndex = index;
			OnSelectedIndexChanged(EventArgs.Empty);
		}

		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
		}
		#endregion

		#region Item notifications
		internal void ItemAdded()
		{
			if (sortDirection != SortDirection.None) Sort();
			ItemsChanged();
		}

		internal void ItemRemoved(PlusListBoxItem item)
		{
			item.selected = false;
			if (hotItem == item) hotItem = null;
			if (pressedItem == item) pressedItem = null;
			ItemsChanged();
		}

		/// <summary>Lays the items out again before the next paint.</summary>
		internal void ItemsChanged()
		{
			layoutDirty = true;
			Invalidate();
			CheckSelectedIndex();
		}

		internal void OnItemCheckedChanged(PlusListBoxItem item)
		{
			if (ItemCheckedChanged != null) ItemCheckedChanged(item, EventArgs.Empty);
		}

		private static void Raise(PlusListBoxEventHandler handler, PlusListBoxItem item)
		{
			if (handler != null) handler(item, new PlusListBoxEventArgs(item));
		}

		private static void Raise(PlusListBoxMouseEventHandler handler, PlusListBoxItem item, MouseEventArgs e)
		{
			if (handler != null) handler(item, new PlusListBoxMouseEventArgs(item, e));
		}
		#endregion

		#region Layout
		private PlusListBoxColumn[] ShownColumns()
		{
			if (columns.Count == 0) return new PlusListBoxColumn[] {defaultColumn};
			PlusListBoxColumn[] shown = new PlusListBoxColumn[columns.Count];
			((ICollection)columns).CopyTo(shown, 0);
			return shown;
		}

		private Font ItemFont(PlusListBoxItem item, bool selected)
		{
			Font font = item.Font != null ? item.Font : Font;
			if (!selected) return font;
			if (item.SelectedFont != null) return item.SelectedFont;
			return itemSelectedFont != null ? itemSelectedFont : font;
		}

		/// <summary>The space before the first column's text: indent, check box, swatch, image.</summary>
		private int TextOffset(PlusListBoxItem item)
		{
			int x = item.LeftMargin + 2;
			if (item.ShowCheckBox) x += GlyphSlot;
			if (item.sample is Color) x += 24;
			int imageWidth = Math.Max(item.Image == null ? 0 : item.Image.Width, item.SelectedImage == null ? 0 : item.SelectedImage.Width);
			if (imageWidth > 0) x += imageWidth + 3;
			return x;
		}

		private int ItemHeight(PlusListBoxItem item)
		{
			if (!item.AutoHeight) return item.Height;
			if (!autoHeight) return preferredItemHeight;
			int height = Math.Max(ItemFont(item, false).Height, ItemFont(item, true).Height);
			if (item.sample is Font) height = Math.Max(height, ((Font)item.sample).Height);
			height += 4;
			if (item.Image != null) height = Math.Max(height, item.Image.Height + 2);
			if (item.SelectedImage != null) height = Math.Max(height, item.SelectedImage.Height + 2);
			if (item.ShowCheckBox) height = Math.Max(height, GlyphSlot + 1);
			return height;
		}

		private bool HasHeader(PlusListBoxColumn[] shown)
		{
			foreach (PlusListBoxColumn column in shown)
				if (column.Header.Length > 0) return true;
			return false;
		}

		private void EnsureLayout()
		{
			if (!layoutDirty) return;
			layoutDirty = false;
			PlusListBoxColumn[] shown = ShownColumns();
			headerHeight = HasHeader(shown) ? Font.Height + 6 : 0;
			using (Graphics g = Graphics.FromImage(measureBitmap))
			{
				for (int j = 0; j < shown.Length; j++)
					shown[j].width = headerHeight > 0 ? (int)g.MeasureString(shown[j].Header, Font).Width + 8 : 0;
				int y = headerHeight;
				foreach (PlusListBoxItem item in items)
				{
					item.top = y;
					item.rowHeight = item.Visible ? ItemHeight(item) : 0;
					if (!item.Visible) continue;
					y += item.rowHeight;
					Font font = ItemFont(item, item.selected);
					for (int j = 0; j < shown.Length; j++)
					{
						int width = (int)g.MeasureString(item.GetText(shown[j], j == 0), font).Width + 8;
						if (j == 0) width += TextOffset(item);
						shown[j].width = Math.Max(shown[j].width, width);
					}
				}
				contentWidth = 0;
				foreach (PlusListBoxColumn column in shown)
					contentWidth += column.width;
				AutoScrollMinSize = new Size(allowHorizontalScroll ? contentWidth : 0, y);
			}
		}

		private Size ViewSize
		{
			get { return GetViewSize(this); }
		}

		/// <summary>The client area of a scrolling list or tree less its scroll bars, which Mono
		/// keeps inside it.</summary>
		internal static Size GetViewSize(ScrollableControl control)
		{
			Size size = control.ClientSize;
			if (control.VerticalScroll.Visible && size.Width == control.Width) size.Width -= SystemInformation.VerticalScrollBarWidth;
			if (control.HorizontalScroll.Visible && size.Height == control.Height) size.Height -= SystemInformation.HorizontalScrollBarHeight;
			return size;
		}

		/// <summary>A scroll moves the painted pixels of a list or tree, its fixed header and border
		/// with them: after one the whole view is painted again. Returns the position now painted.</summary>
		internal static Point RepaintAfterScroll(ScrollableControl control, Point painted)
		{
			if (control.AutoScrollPosition != painted) control.Invalidate();
			return control.AutoScrollPosition;
		}

		internal Rectangle GetItemRectangle(PlusListBoxItem item)
		{
			EnsureLayout();
			Point scroll = AutoScrollPosition;
			int width = allowHorizontalScroll ? Math.Max(contentWidth, ViewSize.Width) : ViewSize.Width;
			return new Rectangle(item.LeftMargin + scroll.X, item.top + scroll.Y, width - item.LeftMargin, item.rowHeight);
		}

		/// <summary>The shown item in the row at <paramref name="p"/>, in client coordinates.</summary>
		private PlusListBoxItem GetItemAt(Point p)
		{
			EnsureLayout();
			if (p.Y < headerHeight) return null;
			int y = p.Y - AutoScrollPosition.Y;
			foreach (PlusListBoxItem item in items)
				if (item.Visible && y >= item.top && y < item.top + item.rowHeight) return item;
			return null;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			ItemsChanged();
		}
		#endregion

		#region Mouse and keyboard
		private void SetHotItem(PlusListBoxItem item)
		{
			if (item == hotItem) return;
			PlusListBoxItem old = hotItem;
			hotItem = item;
			if (old != null) Raise(ItemMouseLeave, old);
			if (item != null) Raise(ItemMouseEnter, item);
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			PlusListBoxItem item = GetItemAt(new Point(e.X, e.Y));
			SetHotItem(item);
			if (item != null) Raise(ItemMouseMove, item, e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetHotItem(null);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			PlusListBoxItem item = GetItemAt(new Point(e.X, e.Y));
			pressedItem = item;
			if (item == null) return;
			Raise(ItemMouseDown, item, e);
			if (e.Button != MouseButtons.Left) return;
			Rectangle r = GetItemRectangle(item);
			if (item.ShowCheckBox && e.X >= r.X && e.X < r.X + 2 + GlyphSlot)
				ToggleCheck(item);
			else if (item.CanBeSelected)
				SelectOnly(item);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			PlusListBoxItem item = GetItemAt(new Point(e.X, e.Y));
			if (item == null) return;
			Raise(ItemMouseUp, item, e);
			if (item == pressedItem && e.Button == MouseButtons.Left)
			{
				Raise(ItemClick, item);
				item.OnClick();
			}
			pressedItem = null;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			PlusListBoxItem item = GetItemAt(PointToClient(Control.MousePosition));
			if (item != null) Raise(ItemDoubleClick, item);
		}

		/// <summary>A radio button only turns on; a check box toggles.</summary>
		private static void ToggleCheck(PlusListBoxItem item)
		{
			item.Checked = item.radioGroup != null || !item.Checked;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			if (key == Keys.Up || key == Keys.Down) return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			int index = SelectedIndex;
			if (e.KeyCode == Keys.Space && index >= 0 && items[index].ShowCheckBox)
				ToggleCheck(items[index]);
			if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
			int step = e.KeyCode == Keys.Up ? -1 : 1;
			for (int i = index + step; i >= 0 && i < items.Count; i += step)
			{
				if (items[i].Visible && items[i].CanBeSelected)
				{
					SelectOnly(items[i]);
					BringItemIntoView(i);
					break;
				}
			}
			e.Handled = true;
		}
		#endregion

		#region Painting
		/// <summary>Called after an item's background is drawn; returning true stops further
		/// painting of the item. <see cref="PostPaintListBoxItem"/> runs either way.</summary>
		protected virtual bool PrePaintListBoxItem(Graphics g, PlusListBoxItem item, int index)
		{
			return false;
		}

		/// <summary>Called after an item is painted, to draw over it.</summary>
		protected virtual void PostPaintListBoxItem(Graphics g, PlusListBoxItem item, int index)
		{
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (useXPTheme)
				e.Graphics.FillRectangle(SystemBrushes.Window, ClientRectangle);
			else
				base.OnPaintBackground(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			EnsureLayout();
			paintedScroll = RepaintAfterScroll(this, paintedScroll);
			Graphics g = e.Graphics;
			PlusListBoxColumn[] shown = ShownColumns();
			g.SetClip(new Rectangle(0, headerHeight, ViewSize.Width, ViewSize.Height - headerHeight), System.Drawing.Drawing2D.CombineMode.Intersect);
			for (int i = 0; i < items.Count; i++)
			{
				PlusListBoxItem item = items[i];
				if (!item.Visible) continue;
				Rectangle r = GetItemRectangle(item);
				if (r.IntersectsWith(e.ClipRectangle)) PaintItem(g, item, i, r, shown);
			}
			g.ResetClip();
			if (headerHeight > 0) PaintHeader(g, shown);
			base.OnPaint(e);
		}

		private void PaintItem(Graphics g, PlusListBoxItem item, int index, Rectangle r, PlusListBoxColumn[] shown)
		{
			bool custom = !useXPTheme || highlightMode == HighlightMode.CustomThroughTheme;
			bool hot = hotTrackItems && item == hotItem && !item.selected;
			if (!useXPTheme && !item.BackColor.IsEmpty)
				using (SolidBrush back = new SolidBrush(item.BackColor))
					g.FillRectangle(back, r);
			if (item.selected || hot)
			{
				if (custom)
				{
					Color back = hot ? Color.FromArgb(itemSelectedBackColor.A / 3, itemSelectedBackColor) : itemSelectedBackColor;
					using (SolidBrush brush = new SolidBrush(back))
						g.FillRectangle(brush, r);
				}
				else
					PaintThemedHighlight(g, r, item.selected);
			}

			if (!PrePaintListBoxItem(g, item, index))
				PaintItemContent(g, item, r, shown, item.selected && custom ? itemSelectedForeColor : ForeColor);
			PostPaintListBoxItem(g, item, index);
		}

		private static void PaintThemedHighlight(Graphics g, Rectangle r, bool selected)
		{
			using (SolidBrush back = new SolidBrush(Colors.WeightedColor(SystemColors.Highlight, selected ? 30 : 12, SystemColors.Window)))
				g.FillRectangle(back, r);
			if (selected) ControlStylePaint.DrawBorder(g, r, Border3DStyle.Flat, Colors.WeightedColor(SystemColors.Highlight, 60, SystemColors.Window), 1);
		}

		private void PaintItemContent(Graphics g, PlusListBoxItem item, Rectangle r, PlusListBoxColumn[] shown, Color fore)
		{
			int x = r.X + 2;
			if (item.ShowCheckBox)
			{
				Rectangle box = new Rectangle(x, r.Y + (r.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
				ControlStyle style = useXPTheme ? ControlStyle.WinXP : ControlStyle.Standard;
				ControlState state = item == hotItem ? ControlState.Hot : ControlState.Normal;
				if (item.radioGroup != null)
					ControlStylePaint.DrawRadioButton(g, box, style, state, item.Checked);
				else
					ControlStylePaint.DrawCheckBox(g, box, style, state, item.Checked ? CheckState.Checked : CheckState.Unchecked);
				x += GlyphSlot;
			}
			if (item.sample is Color)
			{
				Rectangle swatch = new Rectangle(x, r.Y + 3, 20, r.Height - 7);
				using (SolidBrush brush = new SolidBrush((Color)item.sample))
					g.FillRectangle(brush, swatch);
				g.DrawRectangle(Pens.Black, swatch);
			}
			Image image = item.selected && item.SelectedImage != null ? item.SelectedImage : item.Image;
			if (image != null)
				g.DrawImage(image, r.X + TextOffset(item) - item.LeftMargin - 3 - image.Width, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);

			Font font = ItemFont(item, item.selected);
			using (SolidBrush brush = new SolidBrush(fore))
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
			{
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				int columnX = AutoScrollPosition.X;
				for (int j = 0; j < shown.Length; j++)
				{
					int left = j == 0 ? r.X + TextOffset(item) - item.LeftMargin : columnX;
					int right = j == shown.Length - 1 ? Math.Max(r.Right, columnX + shown[j].width) : columnX + shown[j].width;
					g.DrawString(item.GetText(shown[j], j == 0), font, brush, new RectangleF(left, r.Y, right - left, r.Height), format);
					columnX += shown[j].width;
				}
				if (item.sample is Font)
				{
					format.Alignment = StringAlignment.Far;
					g.DrawString("abc", (Font)item.sample, brush, new RectangleF(r.X, r.Y, r.Width - 4, r.Height), format);
				}
			}
		}

		private void PaintHeader(Graphics g, PlusListBoxColumn[] shown)
		{
			ControlStyle style = useXPTheme ? ControlStyle.WinXP : ControlStyle.Standard;
			g.FillRectangle(SystemBrushes.Control, 0, 0, ViewSize.Width, headerHeight);
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
			{
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				int x = AutoScrollPosition.X;
				for (int j = 0; j < shown.Length; j++)
				{
					int width = j == shown.Length - 1 ? Math.Max(shown[j].width, ViewSize.Width - x) : shown[j].width;
					Rectangle cell = new Rectangle(x, 0, width, headerHeight);
					ControlStylePaint.FillBackground(g, cell, style, ControlState.Normal, SystemColors.Control);
					ControlStylePaint.DrawFrame(g, cell, style, ControlState.Normal);
					g.DrawString(shown[j].Header, Font, SystemBrushes.ControlText, Rectangle.Inflate(cell, -4, 0), format);
					x += width;
				}
			}
		}
		#endregion
	}
}
