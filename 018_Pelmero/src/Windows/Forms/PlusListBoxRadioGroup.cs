using System.Collections;
using System.ComponentModel;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// Items of a <c>PlusListBox</c> that act as one set of radio buttons: checking one unchecks
	/// the others. Its items show a radio button where they would show a check box.
	/// </summary>
	public class PlusListBoxRadioGroup
	{
		private PlusListBoxItemCollection groupItems;

		public PlusListBoxRadioGroup()
		{
			groupItems = new PlusListBoxItemCollection(this);
		}

		/// <summary>The items of the group.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PlusListBoxItemCollection GroupItems
		{
			get { return groupItems; }
		}

		/// <summary>Unchecks every item of the group but <paramref name="item"/>.</summary>
		internal void UncheckOthers(PlusListBoxItem item)
		{
			foreach (PlusListBoxItem other in groupItems)
				if (other != item) other.Checked = false;
		}
	}

	/// <summary>The radio groups of a <c>PlusListBox</c>.</summary>
	public class PlusListBoxRadioGroupCollection : CollectionBase
	{
		public PlusListBoxRadioGroup this[int index]
		{
			get { return (PlusListBoxRadioGroup)List[index]; }
		}

		public int Add(PlusListBoxRadioGroup group)
		{
			return List.Add(group);
		}
	}
}
