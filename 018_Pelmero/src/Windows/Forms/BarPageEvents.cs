using System;

namespace Pelmero.Windows.Forms
{
	/// <summary>Data of the page events of a <see cref="PlusShortcutBar"/>.</summary>
	public class BarPageEventArgs : EventArgs
	{
		private BarPage page;

		public BarPageEventArgs(BarPage page)
		{
			this.page = page;
		}

		/// <summary>The page the event is about.</summary>
		public BarPage Page
		{
			get { return page; }
		}
	}

	/// <summary>Data of the item events of a <see cref="PlusShortcutBar"/>.</summary>
	public class BarPageItemEventArgs : EventArgs
	{
		private BarPageItem item;

		public BarPageItemEventArgs(BarPageItem item)
		{
			this.item = item;
		}

		/// <summary>The item the event is about.</summary>
		public BarPageItem Item
		{
			get { return item; }
		}
	}

	/// <summary>Handles a page event of a <see cref="PlusShortcutBar"/>.</summary>
	public delegate void BarPageEventHandler(object source, BarPageEventArgs e);

	/// <summary>Handles an item event of a <see cref="PlusShortcutBar"/>.</summary>
	public delegate void BarPageItemEventHandler(object source, BarPageItemEventArgs e);
}
