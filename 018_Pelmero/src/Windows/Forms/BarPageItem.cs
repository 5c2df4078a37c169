using System.Collections;
using System.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>An entry of a <see cref="BarPage"/>: a caption under an optional large image.</summary>
	public class BarPageItem
	{
		private string text;
		private Image largeImage;
		internal BarPage page;

		public BarPageItem(string text)
		{
			this.text = text;
		}

		/// <summary>The caption.</summary>
		public string Text
		{
			get { return text; }
			set { text = value; Changed(); }
		}

		/// <summary>The image shown above the caption.</summary>
		public Image LargeImage
		{
			get { return largeImage; }
			set { largeImage = value; Changed(); }
		}

		private void Changed()
		{
			if (page != null) page.Changed();
		}
	}

	/// <summary>The items of a <see cref="BarPage"/>, in display order.</summary>
	public class BarPageItemCollection : CollectionBase
	{
		private BarPage page;

		internal BarPageItemCollection(BarPage page)
		{
			this.page = page;
		}

		public BarPageItem this[int index]
		{
			get { return (BarPageItem)List[index]; }
		}

		public int Add(BarPageItem item)
		{
			return List.Add(item);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((BarPageItem)value).page = page;
			page.Changed();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((BarPageItem)value).page = null;
			page.Changed();
		}

		protected override void OnClearComplete()
		{
			page.Changed();
		}
	}
}
