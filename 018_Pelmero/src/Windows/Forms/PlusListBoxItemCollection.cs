/*
 * Serves as the item collection of either a list or a radio group, fixed by the constructor used.
 * The CollectionBase hooks keep each item's back-reference to its list or group in step with
 * membership. Adding an item to a list first takes it out of any other list, and the same holds
 * for groups. Removal clears the link only when it points to this owner, and Clear detaches every
 * item before telling the list once.
 */
using System.Collections;

namespace Pelmero.Windows.Forms
{
	/// <summary>The items of a <c>PlusListBox</c>, or of one of its radio groups.</summary>
	public class PlusListBoxItemCollection : CollectionBase
	{
		/// <summary>
		/// Exactly one of these two fields is set, and Attach and Detach pick their branch by
		/// whether list is null.
		/// </summary>
		private PlusListBox list;
		private PlusListBoxRadioGroup group;

		internal PlusListBoxItemCollection(PlusListBox list)
		{
			this.list = list;
		}

		internal PlusListBoxItemCollection(PlusListBoxRadioGroup group)
		{
			this.group = group;
		}

		public PlusListBoxItem this[int index]
		{
			get { return (PlusListBoxItem)List[index]; }
		}

		public int Add(PlusListBoxItem item)
		{
			return List.Add(item);
		}

		public void AddRange(PlusListBoxItem[] items)
		{
			foreach (PlusListBoxItem item in items)
				List.Add(item);
		}

		/// <summary>Adds the items of another collection, e.g. all items of a list to a radio group.</summary>
		public void AddRange(PlusListBoxItemCollection items)
		{
			foreach (PlusListBoxItem item in items)
				List.Add(item);
		}

		public int IndexOf(PlusListBoxItem item)
		{
			return List.IndexOf(item);
		}

		public void Remove(PlusListBoxItem item)
		{
			List.Remove(item);
		}

		internal void Sort(IComparer comparer)
		{
			// Sorts InnerList directly, so no insert or remove hooks run and every item keeps its
			// owner.
			InnerList.Sort(comparer);
		}

		#region Ownership
		protected override void OnInsertComplete(int index, object value)
		{
			Attach((PlusListBoxItem)value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			Detach((PlusListBoxItem)value);
		}

		protected override void OnClear()
		{
			foreach (PlusListBoxItem item in InnerList)
				Detach(item);
		}

		protected override void OnClearComplete()
		{
			// Each Detach during OnClear has already called ItemRemoved; this single call follows
			// once the collection is empty.
			if (list != null) list.ItemsChanged();
		}

		private void Attach(PlusListBoxItem item)
		{
			if (list != null)
			{
				// Taking the item out of its old list keeps it in at most one list; that Remove
				// runs the old collection's Detach.
				if (item.listBox != null && item.listBox != list) item.listBox.Items.Remove(item);
				item.listBox = list;
				list.ItemAdded();
			}
			else
			{
				if (item.radioGroup != null && item.radioGroup != group) item.radioGroup.GroupItems.Remove(item);
				item.radioGroup = group;
				// A group keeps at most one item checked.
				if (item.Checked) group.UncheckOthers(item);
				item.Invalidate();
			}
		}

		private void Detach(PlusListBoxItem item)
		{
			if (list != null)
			{
				// An item already linked to another list is left alone, so this list is not told
				// of a removal that isn't its own.
				if (item.listBox != list) return;
				item.listBox = null;
				list.ItemRemoved(item);
			}
			else if (item.radioGroup == group)
			{
				item.radioGroup = null;
				item.Invalidate();
			}
		}
		#endregion
	}
}
