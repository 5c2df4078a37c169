using System.Collections;
using System.ComponentModel;

namespace Pelmero.Windows.Forms
{
	/// <summary>A column of a <c>PlusListBox</c>: the data member it shows and its header.</summary>
	public class PlusListBoxColumn
	{
		private string member = "";
		private string header = "";
		internal PlusListBox owner;
		// Set by the list's layout: the widest text of the column.
		internal int width;

		public PlusListBoxColumn()
		{
		}

		/// <param name="member">The field of the data source shown; empty shows the item text.</param>
		/// <param name="header">The column's caption.</param>
		public PlusListBoxColumn(string member, string header)
		{
			Member = member;
			Header = header;
		}

		/// <summary>The field of the bound row shown in this column; empty shows the item text.</summary>
		[DefaultValue("")]
		public string Member
		{
			get { return member; }
			set { member = value == null ? "" : value; Changed(); }
		}

		/// <summary>The caption shown above the column.</summary>
		[DefaultValue("")]
		public string Header
		{
			get { return header; }
			set { header = value == null ? "" : value; Changed(); }
		}

		private void Changed()
		{
			if (owner != null) owner.ItemsChanged();
		}

		public override string ToString()
		{
			return header.Length > 0 ? header : member;
		}
	}

	/// <summary>The columns of a <c>PlusListBox</c>.</summary>
	public class PlusListBoxColumnCollection : CollectionBase
	{
		private PlusListBox owner;

		internal PlusListBoxColumnCollection(PlusListBox owner)
		{
			this.owner = owner;
		}

		public PlusListBoxColumn this[int index]
		{
			get { return (PlusListBoxColumn)List[index]; }
		}

		public int Add(PlusListBoxColumn column)
		{
			return List.Add(column);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((PlusListBoxColumn)value).owner = owner;
			owner.ItemsChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((PlusListBoxColumn)value).owner = null;
			owner.ItemsChanged();
		}

		protected override void OnClear()
		{
			foreach (PlusListBoxColumn column in InnerList)
				column.owner = null;
		}

		protected override void OnClearComplete()
		{
			owner.ItemsChanged();
		}
	}
}
