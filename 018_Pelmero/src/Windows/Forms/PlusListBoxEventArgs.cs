using System;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>Handles an event of a <see cref="PlusListBoxItem"/>; the sender is the item.</summary>
	public delegate void PlusListBoxEventHandler(object sender, PlusListBoxEventArgs e);

	/// <summary>Handles a mouse event of a <see cref="PlusListBoxItem"/>; the sender is the item.</summary>
	public delegate void PlusListBoxMouseEventHandler(object sender, PlusListBoxMouseEventArgs e);

	/// <summary>The item an event is about.</summary>
	public class PlusListBoxEventArgs : EventArgs
	{
		private PlusListBoxItem item;

		public PlusListBoxEventArgs(PlusListBoxItem item)
		{
			this.item = item;
		}

		/// <summary>The item the event is about.</summary>
		public PlusListBoxItem Item
		{
			get { return item; }
		}
	}

	/// <summary>A mouse event over an item.</summary>
	public class PlusListBoxMouseEventArgs : MouseEventArgs
	{
		private PlusListBoxItem item;

		public PlusListBoxMouseEventArgs(PlusListBoxItem item, MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			this.item = item;
		}

		/// <summary>The item under the mouse.</summary>
		public PlusListBoxItem Item
		{
			get { return item; }
		}
	}
}
