/*
 * Two list wrappers over CollectionBase hold the document header's selectors: one holds
 * DockDocumentSelector items and the other holds DockDocumentVisibleSelector items, each of which
 * points at a selector. Both keep the header they were built with and only expose it again. Every
 * member works directly on InnerList. Lookups by selector or by name scan the list in order and
 * stop at the first match.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Pelmero.Web.Docking
{
	/// <summary>
	/// Lets a caller go from a selector to its visible counterpart, or ask whether a selector has
	/// one, by comparing each entry's Selector.
	/// </summary>
	public class DockDocumentVisibleSelectorCollection : CollectionBase
	{
		private DockPanelDocumentHeader header;

		public DockDocumentVisibleSelectorCollection(DockPanelDocumentHeader header):base()
		{
			this.header = header;
		}

		/// <summary>
		/// InnerList skips CollectionBase's OnInsert and OnValidate hooks. Duplicates are accepted,
		/// Remove drops only the first equal entry, and IndexOf gives -1 when the item is absent.
		/// </summary>
		public int Add (DockDocumentVisibleSelector selector)
		{
			return this.InnerList.Add(selector);
		}

		public void Remove(DockDocumentVisibleSelector selector)
		{
			this.InnerList.Remove(selector);
		}

		public void Insert(int index,DockDocumentVisibleSelector selector)
		{
			this.InnerList.Insert(index,selector);
		}

		public int IndexOf(DockDocumentVisibleSelector selector)
		{
			return this.InnerList.IndexOf(selector);
		}

		public DockPanelDocumentHeader Header
		{
			get { return this.header; }
		}

		/// <summary>
		/// Returns the first visible entry whose Selector is the given selector, or null when none
		/// matches.
		/// </summary>
		public DockDocumentVisibleSelector GetVisualSelectorFromSelector(DockDocumentSelector selector)
		{
			foreach (DockDocumentVisibleSelector selectorInternal in this.InnerList)
			{
				if (selectorInternal.Selector == selector)
				{
					return selectorInternal;
				}
			}

			return null;
		}

		public bool	Contains(DockDocumentVisibleSelector selector)
		{
			return this.InnerList.Contains(selector);
		}

		public bool	Contains(DockDocumentSelector selector)
		{
			foreach (DockDocumentVisibleSelector selectorInternal in this.InnerList)
			{
				if (selectorInternal.Selector == selector)
				{
					return true;
				}
			}

			return false;
		}

		public DockDocumentVisibleSelector this[int index]
		{
			get { return (DockDocumentVisibleSelector)this.InnerList[index];}
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Matches on the wrapped selector's Name with case-sensitive string equality and returns
		/// the first hit, or null.
		/// </summary>
		public DockDocumentVisibleSelector this[string name]
		{
			get
			{
				foreach (DockDocumentVisibleSelector selector in this.InnerList)
				{
					if (selector.Selector.Name == name)
					{
						return selector;
					}
				}

				return null;
			}
		}

	}

	/// <summary>
	/// Holds the same operations for plain selectors, with name lookup done on the selector itself.
	/// </summary>
	public class DockDocumentSelectorCollection : CollectionBase
	{
		private DockPanelDocumentHeader header;

		public DockDocumentSelectorCollection(DockPanelDocumentHeader header):base()
		{
			this.header = header;
		}

		public int Add (DockDocumentSelector selector)
		{
			return this.InnerList.Add(selector);
		}

		public void Remove(DockDocumentSelector selector)
		{
			this.InnerList.Remove(selector);
		}

		public void Insert(int index,DockDocumentSelector selector)
		{
			this.InnerList.Insert(index,selector);
		}

		public int IndexOf(DockDocumentSelector selector)
		{
			return this.InnerList.IndexOf(selector);
		}

		public DockPanelDocumentHeader Header
		{
			get { return this.header; }
		}

		public bool	Contains(DockDocumentSelector selector)
		{
			return this.InnerList.Contains(selector);
		}

		public DockDocumentSelector this[int index]
		{
			get { return (DockDocumentSelector)this.InnerList[index];}
			set { this.InnerList[index] = value; }
		}

		public DockDocumentSelector this[string name]
		{
			get
			{
				foreach (DockDocumentSelector selector in this.InnerList)
				{
					if (selector.Name == name)
					{
						return selector;
					}
				}

				return null;
			}
		}
	}
}
