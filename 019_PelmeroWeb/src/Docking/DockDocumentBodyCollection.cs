/*
 * Keeps a typed list of document bodies on top of CollectionBase and holds a reference to the
 * owning document. Every method goes straight to InnerList, which skips the CollectionBase
 * validation hooks.
 */
using System;
using System.Collections;

namespace Pelmero.Web.Docking
{
	public class DockDocumentBodyCollection : CollectionBase
	{
		private DockPanelDocument document;
		public DockDocumentBodyCollection(DockPanelDocument document) : base()
		{
			this.document = document;
		}

		public int Add(DockPanelDocumentBody body)
		{
			return this.InnerList.Add(body);
		}

		public void Remove(DockPanelDocumentBody body)
		{
			this.InnerList.Remove(body);
		}

		public void Insert(int index, DockPanelDocumentBody body)
		{
			this.InnerList.Insert(index, body);
		}

		public int IndexOf(DockPanelDocumentBody body)
		{
			return this.InnerList.IndexOf(body);
		}

		public DockPanelDocument Document
		{
			get { return document; }
		}

		public DockPanelDocumentBody this [int index]
		{
			get
			{
				// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the inner
				// list.
				return (DockPanelDocumentBody)this.InnerList[index];
			}
			set
			{
				this.InnerList[index] = value;
			}
		}
	}
}
