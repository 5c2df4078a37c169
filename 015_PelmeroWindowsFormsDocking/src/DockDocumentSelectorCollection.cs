/*
 * Typed list of the DockDocumentSelector tabs for one DockPanelDocumentHeader, built on
 * CollectionBase, with lookup by index or by name.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Pelmero.Windows.Forms.Docking
{
	public class DockDocumentSelectorCollection : System.Collections.CollectionBase
	{
		private DockPanelDocumentHeader header;

		public DockDocumentSelectorCollection(DockPanelDocumentHeader header)
		{
			this.header = header;
		}

		public int Add(DockDocumentSelector selector)
		{
			return InnerList.Add(selector);
		}

		public void Remove(DockDocumentSelector selector)
		{
			InnerList.Remove(selector);
		}

		public void Insert(int index, DockDocumentSelector selector)
		{
			InnerList.Insert(index, selector);
		}

		public int IndexOf(DockDocumentSelector selector)
		{
			return InnerList.IndexOf(selector);
		}


		public DockPanelDocumentHeader Header
		{
			get { return header; }
		}

		public bool Contains(DockDocumentSelector selector)
		{
			return InnerList.Contains(selector);
		}

		public DockDocumentSelector this[int index]
		{
			get { return (DockDocumentSelector)InnerList[index]; }
			// The setter writes through InnerList, so CollectionBase's OnSet hooks do not run.
			set { InnerList[index] = value; }
		}

		public DockDocumentSelector this[string name]
		{
			get 
			{
				// Linear search that returns the first selector whose Name matches exactly, or
				// null if none does; a duplicate name hides the later entries.
				foreach(DockDocumentSelector sel in List)
					if(sel.Name == name)
						return sel;
				return null;
			}
		}

	}
}
