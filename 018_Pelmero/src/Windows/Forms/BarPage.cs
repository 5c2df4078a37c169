using System;
using System.Collections;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A page of a <see cref="PlusShortcutBar"/>: a header with a caption and a list of items. The
	/// header is drawn in the bar's header styles until one of the page's own styles is edited or set.
	/// </summary>
	public class BarPage
	{
		#region Fields
		private string caption;
		private int headerHeight;
		private BarPageItemCollection items;
		private VisualStyle headerNormalStyle;
		private VisualStyle headerHoverStyle;
		private VisualStyle headerPressedStyle;
		// The page's own styles count only once something was written to them: until then the
		// header follows the bar's styles, including later changes to those.
		private ArrayList customStyles = new ArrayList();
		internal PlusShortcutBar bar;
		// The first item shown in the item area.
		internal int firstVisibleItem;
		#endregion

		public BarPage(string caption)
		{
			this.caption = caption;
			items = new BarPageItemCollection(this);
		}

		#region Properties
		/// <summary>The header's text.</summary>
		public string Caption
		{
			get { return caption; }
			set { caption = value; Changed(); }
		}

		/// <summary>The header's height; 0 takes the bar's PreferredHeaderHeight.</summary>
		public int HeaderHeight
		{
			get { return headerHeight; }
			set { headerHeight = Math.Max(0, value); Changed(); }
		}

		/// <summary>The items, in display order.</summary>
		public BarPageItemCollection Items
		{
			get { return items; }
		}

		/// <summary>The item at the given position.</summary>
		public BarPageItem this[int index]
		{
			get { return items[index]; }
		}

		/// <summary>The header's idle look; a copy of the bar's until set or edited.</summary>
		public VisualStyle HeaderNormalStyle
		{
			get { return OwnStyle(ref headerNormalStyle, bar == null ? null : bar.HeaderNormalStyle); }
			set { SetStyle(ref headerNormalStyle, value); }
		}

		/// <summary>The header's look under the mouse; a copy of the bar's until set or edited.</summary>
		public VisualStyle HeaderHoverStyle
		{
			get { return OwnStyle(ref headerHoverStyle, bar == null ? null : bar.HeaderHoverStyle); }
			set { SetStyle(ref headerHoverStyle, value); }
		}

		/// <summary>The header's look while pressed; a copy of the bar's until set or edited.</summary>
		public VisualStyle HeaderPressedStyle
		{
			get { return OwnStyle(ref headerPressedStyle, bar == null ? null : bar.HeaderPressedStyle); }
			set { SetStyle(ref headerPressedStyle, value); }
		}
		#endregion

		/// <summary>Appends an item with the given caption.</summary>
		public BarPageItem AddItem(string text)
		{
			BarPageItem item = new BarPageItem(text);
			items.Add(item);
			return item;
		}

		#region Styles
		private VisualStyle OwnStyle(ref VisualStyle style, VisualStyle barStyle)
		{
			// Not yet edited: the copy is made again from the bar's style before it is handed out.
			if (style == null || (!customStyles.Contains(style) && barStyle != null))
			{
				if (style != null) style.Changed -= new EventHandler(Style_Changed);
				style = barStyle == null ? new VisualStyle() : new VisualStyle(barStyle, false);
				style.Changed += new EventHandler(Style_Changed);
			}
			return style;
		}

		private void SetStyle(ref VisualStyle style, VisualStyle value)
		{
			if (style != null) style.Changed -= new EventHandler(Style_Changed);
			style = value;
			if (style != null)
			{
				style.Changed += new EventHandler(Style_Changed);
				customStyles.Add(style);
			}
			Changed();
		}

		private void Style_Changed(object sender, EventArgs e)
		{
			if (!customStyles.Contains(sender)) customStyles.Add(sender);
			Changed();
		}

		/// <summary>The style the header is drawn in, for a header state.</summary>
		internal VisualStyle GetHeaderStyle(ControlState state)
		{
			VisualStyle own = state == ControlState.Pressed ? headerPressedStyle : state == ControlState.Hot ? headerHoverStyle : headerNormalStyle;
			if (own != null && customStyles.Contains(own)) return own;
			return state == ControlState.Pressed ? bar.HeaderPressedStyle : state == ControlState.Hot ? bar.HeaderHoverStyle : bar.HeaderNormalStyle;
		}
		#endregion

		internal void Changed()
		{
			if (bar != null) bar.Relayout();
		}
	}

	/// <summary>The pages of a <see cref="PlusShortcutBar"/>, top to bottom.</summary>
	public class BarPageCollection : CollectionBase
	{
		public BarPage this[int index]
		{
			get { return (BarPage)List[index]; }
		}

		public int IndexOf(BarPage page)
		{
			return List.IndexOf(page);
		}

		internal void Add(BarPage page)
		{
			List.Add(page);
		}

		internal void Insert(int index, BarPage page)
		{
			List.Insert(index, page);
		}

		internal void Remove(BarPage page)
		{
			List.Remove(page);
		}
	}
}
