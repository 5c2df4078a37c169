using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// An Outlook-style bar: page headers stacked above and below the current page, whose items
	/// (a caption under an optional large image) fill the space between. Clicking a header makes its
	/// page current, clicking an item raises <see cref="ItemClick"/>. As <see cref="Policy"/> allows,
	/// the user drags headers to reorder the pages and adds, removes and renames pages through the
	/// bar's context menu.
	/// </summary>
	public class PlusShortcutBar : Control
	{
		#region Constants
		private const int DefaultHeaderHeight = 22;
		private const int DefaultHeaderVerticalSpacing = 1;
		private const int DefaultItemSpace = 4;
		private const int DefaultItemVerticalSpacing = 6;
		private const int ArrowSize = 16;
		private static readonly Size DefaultLargeImageSize = new Size(32, 32);
		#endregion

		#region Fields
		private BarPageCollection pages = new BarPageCollection();
		private BarPage currentPage;
		private ControlStyle controlStyle = ControlStyle.Normal;
		private VisualStyle headerNormalStyle;
		private VisualStyle headerHoverStyle;
		private VisualStyle headerPressedStyle;
		private VisualStyle normalStyle;
		private VisualStyle hoverStyle;
		private VisualStyle selectedStyle;
		private Size preferredLargeImageSize;
		private Size preferredSmallImageSize;
		private int preferredHeaderHeight;
		private int headerHorizontalSpacing;
		private int headerVerticalSpacing;
		private int itemLeftSpace;
		private int itemRightSpace;
		private int itemVerticalSpacing;
		private BarPageScrollStyle scrollStyle;
		private PlusShortcutBarPolicy policy = PlusShortcutBarPolicy.All;

		// Mouse state: the header or item under the mouse, the one pressed, the selected item.
		private BarPage hotHeader;
		private BarPage pressedHeader;
		private BarPageItem hotItem;
		private BarPageItem pressedItem;
		private BarPageItem selectedItem;
		private bool dragging;
		private Point pressPoint;
		private TextBox captionEditor;
		private BarPage editedPage;
		// The page the last menu was opened for.
		private BarPage menuPage;
		#endregion

		#region Events
		/// <summary>Raised when an item is clicked.</summary>
		public event BarPageItemEventHandler ItemClick;
		/// <summary>Raised when another page becomes current.</summary>
		public event BarPageEventHandler CurrentPageChanged;
		/// <summary>Raised when a page is added.</summary>
		public event BarPageEventHandler PageAdded;
		/// <summary>Raised when a page is removed.</summary>
		public event BarPageEventHandler PageRemoved;
		#endregion

		public PlusShortcutBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			ResetAll();
		}

		#region Properties
		/// <summary>The look of the item area.</summary>
		[Category("Appearance")]
		public ControlStyle ControlStyle
		{
			get { return controlStyle; }
			set { controlStyle = value; Invalidate(); }
		}

		/// <summary>The idle look of the page headers.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VisualStyle HeaderNormalStyle { get { return headerNormalStyle; } }
		/// <summary>The look of a page header under the mouse.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VisualStyle HeaderHoverStyle { get { return headerHoverStyle; } }
		/// <summary>The look of a pressed page header.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VisualStyle HeaderPressedStyle { get { return headerPressedStyle; } }
		/// <summary>The look of the item area and its idle items.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VisualStyle NormalStyle { get { return normalStyle; } }
		/// <summary>The look of an item under the mouse.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VisualStyle HoverStyle { get { return hoverStyle; } }
		/// <summary>The look of the selected or pressed item.</summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public VisualStyle SelectedStyle { get { return selectedStyle; } }

		/// <summary>The size large images are drawn at; empty draws them at their own size.</summary>
		public Size PreferredLargeImageSize
		{
			get { return preferredLargeImageSize; }
			set { preferredLargeImageSize = value; Relayout(); }
		}

		/// <summary>The size for small images, kept for the designer: the bar's items show large images only.</summary>
		public Size PreferredSmallImageSize
		{
			get { return preferredSmallImageSize; }
			set { preferredSmallImageSize = value; }
		}

		/// <summary>The height of the headers of pages that set none.</summary>
		public int PreferredHeaderHeight
		{
			get { return preferredHeaderHeight; }
			set { preferredHeaderHeight = Math.Max(0, value); Relayout(); }
		}

		/// <summary>The space left and right of each header.</summary>
		public int HeaderHorizontalSpacing
		{
			get { return headerHorizontalSpacing; }
			set { headerHorizontalSpacing = Math.Max(0, value); Relayout(); }
		}

		/// <summary>The space between two headers.</summary>
		public int HeaderVerticalSpacing
		{
			get { return headerVerticalSpacing; }
			set { headerVerticalSpacing = Math.Max(0, value); Relayout(); }
		}

		/// <summary>The space left of the items.</summary>
		public int ItemLeftSpace
		{
			get { return itemLeftSpace; }
			set { itemLeftSpace = Math.Max(0, value); Relayout(); }
		}

		/// <summary>The space right of the items.</summary>
		public int ItemRightSpace
		{
			get { return itemRightSpace; }
			set { itemRightSpace = Math.Max(0, value); Relayout(); }
		}

		/// <summary>The space between two items.</summary>
		public int ItemVerticalSpacing
		{
			get { return itemVerticalSpacing; }
			set { itemVerticalSpacing = Math.Max(0, value); Relayout(); }
		}

		/// <summary>Where the arrows that scroll the items stand.</summary>
		public BarPageScrollStyle ScrollStyle
		{
			get { return scrollStyle; }
			set { scrollStyle = value; Invalidate(); }
		}

		/// <summary>What the user may change through the bar itself.</summary>
		[DefaultValue(PlusShortcutBarPolicy.All)]
		public PlusShortcutBarPolicy Policy
		{
			get { return policy; }
			set { policy = value; }
		}

		/// <summary>The pages, top to bottom.</summary>
		[Browsable(false)]
		public BarPageCollection Pages
		{
			get { return pages; }
		}
		#endregion

		#region Pages
		/// <summary>Appends a page; the first page of an empty bar becomes current.</summary>
		public BarPage AddPage(string caption)
		{
			BarPage page = new BarPage(caption);
			page.bar = this;
			pages.Add(page);
			if (PageAdded != null) PageAdded(this, new BarPageEventArgs(page));
			if (currentPage == null) SetCurrentPage(page);
			Relayout();
			return page;
		}

		/// <summary>Removes a page; when it was current, its neighbour becomes current.</summary>
		public void RemovePage(BarPage page)
		{
			int index = pages.IndexOf(page);
			if (index < 0) return;
			pages.Remove(page);
			page.bar = null;
			if (PageRemoved != null) PageRemoved(this, new BarPageEventArgs(page));
			if (page == currentPage)
			{
				currentPage = null;
				if (pages.Count > 0) SetCurrentPage(pages[Math.Min(index, pages.Count - 1)]);
			}
			Relayout();
		}

		/// <summary>Removes every page, last first.</summary>
		public void ClearPages()
		{
			EndCaptionEdit(false);
			while (pages.Count > 0)
			{
				BarPage page = pages[pages.Count - 1];
				pages.Remove(page);
				page.bar = null;
				if (PageRemoved != null) PageRemoved(this, new BarPageEventArgs(page));
			}
			currentPage = null;
			hotHeader = pressedHeader = null;
			hotItem = pressedItem = selectedItem = null;
			Relayout();
		}

		/// <summary>The page whose items are shown, or null when the bar has none.</summary>
		public BarPage GetCurrentPage()
		{
			return currentPage;
		}

		/// <summary>Makes a page of this bar current.</summary>
		public void SetCurrentPage(BarPage page)
		{
			if (page == currentPage || pages.IndexOf(page) < 0) return;
			currentPage = page;
			selectedItem = null;
			if (CurrentPageChanged != null) CurrentPageChanged(this, new BarPageEventArgs(page));
			Relayout();
		}

		/// <summary>Moves a page to another place.</summary>
		private void MovePage(BarPage page, int index)
		{
			if (pages.IndexOf(page) < 0) return;
			pages.Remove(page);
			pages.Insert(Math.Max(0, Math.Min(index, pages.Count)), page);
			Relayout();
		}
		#endregion

		#region Reset
		/// <summary>Restores the default ControlStyle of the item area.</summary>
		public void ResetControlStyle()
		{
			ControlStyle = ControlStyle.Normal;
		}

		/// <summary>Restores the default styles, spacings, image sizes and scroll style.</summary>
		public void ResetAll()
		{
			headerNormalStyle = NewStyle(Border3DStyle.Raised, SystemColors.Control, SystemColors.ControlText);
			headerHoverStyle = NewStyle(Border3DStyle.Raised, SystemColors.ControlLight, SystemColors.ControlText);
			headerPressedStyle = NewStyle(Border3DStyle.Sunken, SystemColors.Control, SystemColors.ControlText);
			normalStyle = NewStyle(Border3DStyle.Flat, SystemColors.ControlDark, SystemColors.Window);
			hoverStyle = NewStyle(Border3DStyle.Raised, SystemColors.ControlLight, SystemColors.ControlText);
			selectedStyle = NewStyle(Border3DStyle.Sunken, SystemColors.ControlLight, SystemColors.ControlText);
			preferredLargeImageSize = Size.Empty;
			preferredSmallImageSize = Size.Empty;
			preferredHeaderHeight = DefaultHeaderHeight;
			headerHorizontalSpacing = 0;
			headerVerticalSpacing = DefaultHeaderVerticalSpacing;
			itemLeftSpace = DefaultItemSpace;
			itemRightSpace = DefaultItemSpace;
			itemVerticalSpacing = DefaultItemVerticalSpacing;
			scrollStyle = BarPageScrollStyle.BothBottom;
			Relayout();
		}

		private VisualStyle NewStyle(Border3DStyle outerBorder, Color backColor, Color foreColor)
		{
			VisualStyle style = new VisualStyle();
			style.OuterBorder3DStyle = outerBorder;
			style.BackColor = backColor;
			style.ForeColor = foreColor;
			style.Changed += new EventHandler(Style_Changed);
			return style;
		}

		private void Style_Changed(object sender, EventArgs e)
		{
			Relayout();
		}
		#endregion

		#region Layout
		/// <summary>Follows a change of the pages, items or settings: moves the caption editor and repaints.</summary>
		internal void Relayout()
		{
			if (captionEditor != null && editedPage != null)
				captionEditor.Bounds = GetHeaderBounds(editedPage);
			Invalidate();
		}

		private int HeaderHeightOf(BarPage page)
		{
			return page.HeaderHeight > 0 ? page.HeaderHeight : preferredHeaderHeight;
		}

		/// <summary>Where a page's header stands: the current page and those above it at the top,
		/// the pages below it at the bottom.</summary>
		internal Rectangle GetHeaderBounds(BarPage page)
		{
			int index = pages.IndexOf(page);
			int current = currentPage == null ? pages.Count - 1 : pages.IndexOf(currentPage);
			int width = Math.Max(0, ClientSize.Width - 2 * headerHorizontalSpacing);
			if (index <= current)
			{
				int y = 0;
				for (int i = 0; i < index; i++) y += HeaderHeightOf(pages[i]) + headerVerticalSpacing;
				return new Rectangle(headerHorizontalSpacing, y, width, HeaderHeightOf(page));
			}
			int bottom = ClientSize.Height;
			for (int i = pages.Count - 1; i > index; i--) bottom -= HeaderHeightOf(pages[i]) + headerVerticalSpacing;
			int height = HeaderHeightOf(page);
			return new Rectangle(headerHorizontalSpacing, bottom - height, width, height);
		}

		/// <summary>The area between the headers where the current page's items are shown.</summary>
		internal Rectangle GetItemArea()
		{
			if (currentPage == null) return ClientRectangle;
			Rectangle header = GetHeaderBounds(currentPage);
			int top = header.Bottom + headerVerticalSpacing;
			int index = pages.IndexOf(currentPage);
			int bottom = index + 1 < pages.Count ? GetHeaderBounds(pages[index + 1]).Top - headerVerticalSpacing : ClientSize.Height;
			return new Rectangle(0, top, ClientSize.Width, Math.Max(0, bottom - top));
		}

		private Size ImageSizeOf(BarPageItem item)
		{
			if (item.LargeImage == null) return Size.Empty;
			if (!preferredLargeImageSize.IsEmpty) return preferredLargeImageSize;
			return item.LargeImage.Size.IsEmpty ? DefaultLargeImageSize : item.LargeImage.Size;
		}

		private int ItemHeightOf(BarPageItem item)
		{
			Size image = ImageSizeOf(item);
			return 4 + (image.IsEmpty ? 0 : image.Height + 2) + normalStyle.Font.Height + 4;
		}

		/// <summary>Where an item of the current page stands; empty when it is scrolled out.</summary>
		internal Rectangle GetItemBounds(BarPageItem item)
		{
			if (currentPage == null) return Rectangle.Empty;
			Rectangle area = GetItemArea();
			int y = area.Top + itemVerticalSpacing;
			for (int i = currentPage.firstVisibleItem; i < currentPage.Items.Count; i++)
			{
				BarPageItem each = currentPage.Items[i];
				int height = ItemHeightOf(each);
				if (each == item)
					return new Rectangle(area.Left + itemLeftSpace, y, Math.Max(0, area.Width - itemLeftSpace - itemRightSpace), height);
				y += height + itemVerticalSpacing;
			}
			return Rectangle.Empty;
		}

		private bool CanScrollUp
		{
			get { return currentPage != null && currentPage.firstVisibleItem > 0; }
		}

		private bool CanScrollDown
		{
			get
			{
				if (currentPage == null || currentPage.Items.Count == 0) return false;
				Rectangle last = GetItemBounds(currentPage.Items[currentPage.Items.Count - 1]);
				return last.IsEmpty || last.Bottom > GetItemArea().Bottom;
			}
		}

		/// <summary>Where the up (or down) arrow stands for the ScrollStyle; empty when not shown.</summary>
		internal Rectangle GetArrowBounds(bool up)
		{
			if (up ? !CanScrollUp : !CanScrollDown) return Rectangle.Empty;
			Rectangle area = GetItemArea();
			int x = area.Right - ArrowSize - 2;
			switch (scrollStyle)
			{
				case BarPageScrollStyle.BothTop:
					return new Rectangle(x, area.Top + 2 + (up ? 0 : ArrowSize + 2), ArrowSize, ArrowSize);
				case BarPageScrollStyle.BothBottom:
					return new Rectangle(x, area.Bottom - (up ? 2 * ArrowSize + 4 : ArrowSize + 2), ArrowSize, ArrowSize);
				case BarPageScrollStyle.Spread:
					return new Rectangle(x, up ? area.Top + 2 : area.Bottom - ArrowSize - 2, ArrowSize, ArrowSize);
				case BarPageScrollStyle.UseHeaders:
				{
					// Up in the current header, down in the header below (or the bar's bottom).
					int index = pages.IndexOf(currentPage);
					Rectangle header = up ? GetHeaderBounds(currentPage)
						: index + 1 < pages.Count ? GetHeaderBounds(pages[index + 1]) : new Rectangle(area.Left, area.Bottom - ArrowSize - 4, area.Width, ArrowSize + 4);
					return new Rectangle(header.Right - ArrowSize - 2, header.Top + (header.Height - ArrowSize) / 2, ArrowSize, ArrowSize);
				}
			}
			return Rectangle.Empty;
		}

		/// <summary>Scrolls the current page's items by whole items.</summary>
		private void ScrollItems(int delta)
		{
			if (currentPage == null) return;
			while (delta < 0 && CanScrollUp)
			{
				currentPage.firstVisibleItem--;
				delta++;
			}
			while (delta > 0 && CanScrollDown)
			{
				currentPage.firstVisibleItem++;
				delta--;
			}
			Invalidate();
		}

		private BarPage HeaderAt(Point p)
		{
			for (int i = 0; i < pages.Count; i++)
				if (GetHeaderBounds(pages[i]).Contains(p)) return pages[i];
			return null;
		}

		private BarPageItem ItemAt(Point p)
		{
			if (currentPage == null || !GetItemArea().Contains(p)) return null;
			for (int i = currentPage.firstVisibleItem; i < currentPage.Items.Count; i++)
				if (GetItemBounds(currentPage.Items[i]).Contains(p)) return currentPage.Items[i];
			return null;
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle area = GetItemArea();
			ControlStylePaint.FillBackground(g, ClientRectangle, controlStyle, ControlState.Normal, normalStyle.BackColor);
			if (BackgroundImage != null) g.DrawImage(BackgroundImage, area);
			else if (controlStyle == ControlStyle.Normal) ControlStylePaint.DrawVisualStyle(g, area, normalStyle, ControlState.Normal);

			if (currentPage != null)
			{
				Region clip = g.Clip;
				g.SetClip(area);
				for (int i = currentPage.firstVisibleItem; i < currentPage.Items.Count; i++)
				{
					BarPageItem item = currentPage.Items[i];
					Rectangle r = GetItemBounds(item);
					if (r.Top >= area.Bottom) break;
					PaintItem(g, item, r);
				}
				g.Clip = clip;
			}

			for (int i = 0; i < pages.Count; i++)
				PaintHeader(g, pages[i]);

			PaintArrow(g, true);
			PaintArrow(g, false);
			base.OnPaint(e);
		}

		private void PaintHeader(Graphics g, BarPage page)
		{
			ControlState state = !Enabled ? ControlState.Disabled : page == pressedHeader ? ControlState.Pressed : page == hotHeader ? ControlState.Hot : ControlState.Normal;
			VisualStyle style = page.GetHeaderStyle(state == ControlState.Disabled ? ControlState.Normal : state);
			Rectangle r = GetHeaderBounds(page);
			Rectangle content = ControlStylePaint.DrawVisualStyle(g, r, style, state);
			using (StringFormat format = new StringFormat())
			using (SolidBrush brush = new SolidBrush(ControlStylePaint.GetForeColor(style.ControlStyle, state, style.ForeColor)))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				format.FormatFlags = StringFormatFlags.NoWrap;
				g.DrawString(page.Caption, style.Font, brush, content, format);
			}
		}

		private void PaintItem(Graphics g, BarPageItem item, Rectangle r)
		{
			VisualStyle style = normalStyle;
			ControlState state = ControlState.Normal;
			if (item == pressedItem || (item == selectedItem && item != hotItem))
			{
				style = selectedStyle;
				state = ControlState.Pressed;
			}
			else if (item == hotItem)
			{
				style = hoverStyle;
				state = ControlState.Hot;
			}
			if (state != ControlState.Normal) ControlStylePaint.DrawVisualStyle(g, r, style, state);

			Size image = ImageSizeOf(item);
			Rectangle text = r;
			if (!image.IsEmpty)
			{
				g.DrawImage(item.LargeImage, new Rectangle(r.Left + (r.Width - image.Width) / 2, r.Top + 4, image.Width, image.Height));
				text = new Rectangle(r.Left, r.Top + 4 + image.Height + 2, r.Width, r.Height - image.Height - 6);
			}
			using (StringFormat format = new StringFormat())
			using (SolidBrush brush = new SolidBrush(ControlStylePaint.GetForeColor(style.ControlStyle, Enabled ? state : ControlState.Disabled, style.ForeColor)))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				g.DrawString(item.Text, normalStyle.Font, brush, text, format);
			}
		}

		private void PaintArrow(Graphics g, bool up)
		{
			Rectangle r = GetArrowBounds(up);
			if (r.IsEmpty) return;
			ControlStylePaint.FillBackground(g, r, ControlStyle.Standard, ControlState.Normal, SystemColors.Control);
			ControlStylePaint.DrawFrame(g, r, ControlStyle.Standard, ControlState.Normal);
			ControlStylePaint.DrawArrow(g, Rectangle.Inflate(r, -4, -4), up ? ArrowDirection.Up : ArrowDirection.Down, SystemColors.ControlText);
		}
		#endregion

		#region Mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			EndCaptionEdit(true);
			if (e.Button != MouseButtons.Left) return;
			pressPoint = new Point(e.X, e.Y);
			Point p = pressPoint;
			if (GetArrowBounds(true).Contains(p))
			{
				ScrollItems(-1);
				return;
			}
			if (GetArrowBounds(false).Contains(p))
			{
				ScrollItems(1);
				return;
			}
			pressedHeader = HeaderAt(p);
			pressedItem = pressedHeader == null ? ItemAt(p) : null;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Point p = new Point(e.X, e.Y);
			if (pressedHeader != null && (policy & PlusShortcutBarPolicy.CanChangePageOrder) != 0
				&& (Math.Abs(p.Y - pressPoint.Y) > SystemInformation.DragSize.Height || dragging))
			{
				dragging = true;
				Cursor = Cursors.SizeNS;
			}
			BarPage header = HeaderAt(p);
			BarPageItem item = header == null ? ItemAt(p) : null;
			if (header != hotHeader || item != hotItem)
			{
				hotHeader = header;
				hotItem = item;
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Point p = new Point(e.X, e.Y);
			BarPage header = pressedHeader;
			BarPageItem item = pressedItem;
			bool dropped = dragging;
			pressedHeader = null;
			pressedItem = null;
			dragging = false;
			Cursor = Cursors.Default;

			if (header != null)
			{
				BarPage target = HeaderAt(p);
				if (dropped)
				{
					if (target != null && target != header) MovePage(header, pages.IndexOf(target));
				}
				else if (target == header)
					SetCurrentPage(header);
			}
			else if (item != null && ItemAt(p) == item)
			{
				selectedItem = item;
				if (ItemClick != null) ItemClick(this, new BarPageItemEventArgs(item));
			}
			else if (e.Button == MouseButtons.Right)
				ShowPageMenu(p);
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			hotHeader = null;
			hotItem = null;
			Invalidate();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			ScrollItems(e.Delta > 0 ? -1 : 1);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			Relayout();
		}
		#endregion

		#region Page editing by the user
		/// <summary>The bar's own menu for the page at a point (or none): add, remove and rename,
		/// each enabled as <see cref="Policy"/> allows.</summary>
		internal ContextMenu CreatePageMenu(BarPage page)
		{
			ContextMenu menu = new ContextMenu();
			MenuItem add = new MenuItem("Add Page", new EventHandler(AddPage_Click));
			add.Enabled = (policy & PlusShortcutBarPolicy.CanAddPages) != 0;
			MenuItem remove = new MenuItem("Remove Page", new EventHandler(RemovePage_Click));
			remove.Enabled = page != null && (policy & PlusShortcutBarPolicy.CanRemovePages) != 0;
			MenuItem rename = new MenuItem("Rename Page", new EventHandler(RenamePage_Click));
			rename.Enabled = page != null && (policy & PlusShortcutBarPolicy.CanChangePageCaption) != 0;
			menu.MenuItems.AddRange(new MenuItem[] {add, remove, rename});
			menuPage = page;
			return menu;
		}

		private void ShowPageMenu(Point p)
		{
			BarPage page = HeaderAt(p);
			if (page == null && GetItemArea().Contains(p)) page = currentPage;
			CreatePageMenu(page).Show(this, p);
		}

		private void AddPage_Click(object sender, EventArgs e)
		{
			if ((policy & PlusShortcutBarPolicy.CanAddPages) == 0) return;
			BarPage page = AddPage("New Page");
			SetCurrentPage(page);
			if ((policy & PlusShortcutBarPolicy.CanChangePageCaption) != 0) BeginCaptionEdit(page);
		}

		private void RemovePage_Click(object sender, EventArgs e)
		{
			if (menuPage != null && (policy & PlusShortcutBarPolicy.CanRemovePages) != 0) RemovePage(menuPage);
		}

		private void RenamePage_Click(object sender, EventArgs e)
		{
			if (menuPage != null) BeginCaptionEdit(menuPage);
		}

		/// <summary>Opens an edit box over a page's header when Policy allows renaming.</summary>
		internal void BeginCaptionEdit(BarPage page)
		{
			if ((policy & PlusShortcutBarPolicy.CanChangePageCaption) == 0 || pages.IndexOf(page) < 0) return;
			EndCaptionEdit(false);
			editedPage = page;
			captionEditor = new TextBox();
			captionEditor.Text = page.Caption;
			captionEditor.Bounds = GetHeaderBounds(page);
			captionEditor.KeyDown += new KeyEventHandler(CaptionEditor_KeyDown);
			captionEditor.PreviewKeyDown += new PreviewKeyDownEventHandler(CaptionEditor_PreviewKeyDown);
			captionEditor.LostFocus += new EventHandler(CaptionEditor_LostFocus);
			Controls.Add(captionEditor);
			captionEditor.Focus();
			captionEditor.SelectAll();
		}

		/// <summary>Closes the edit box, keeping its text as the caption when <paramref name="accept"/>.</summary>
		internal void EndCaptionEdit(bool accept)
		{
			if (captionEditor == null) return;
			TextBox editor = captionEditor;
			BarPage page = editedPage;
			captionEditor = null;
			editedPage = null;
			if (accept && editor.Text.Length > 0) page.Caption = editor.Text;
			Controls.Remove(editor);
			editor.Dispose();
		}

		/// <summary>Escape and Enter go to the editor, before the form's CancelButton or AcceptButton.</summary>
		private void CaptionEditor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			e.IsInputKey = e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter;
		}

		private void CaptionEditor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) EndCaptionEdit(true);
			else if (e.KeyCode == Keys.Escape) EndCaptionEdit(false);
		}

		private void CaptionEditor_LostFocus(object sender, EventArgs e)
		{
			EndCaptionEdit(true);
		}
		#endregion
	}
}
