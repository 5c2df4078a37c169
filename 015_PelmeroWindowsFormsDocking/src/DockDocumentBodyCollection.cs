/*
 * Typed list of DockPanelDocumentBody items for one DockPanelDocument, built on CollectionBase.
 * Each member forwards straight to the inner list with no null or duplicate checks.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	public class DockDocumentBodyCollection : System.Collections.CollectionBase
	{
		private DockPanelDocument document;

		public DockDocumentBodyCollection(DockPanelDocument document)
		{
			this.document = document;
		}

		public int Add(DockPanelDocumentBody body)
		{
			return InnerList.Add(body);
		}

		public void Remove(DockPanelDocumentBody body)
		{
			InnerList.Remove(body);
		}

		public void Insert(int index, DockPanelDocumentBody body)
		{
			InnerList.Insert(index, body);
		}

		public int IndexOf(DockPanelDocumentBody body)
		{
			return InnerList.IndexOf(body);
		}

		public DockPanelDocument Document
		{
			get { return document; }
		}

		/// <summary>
		/// The setter writes through InnerList, so CollectionBase's OnSet hooks do not run.
		/// </summary>
		public DockPanelDocumentBody this[int index]
		{
			get { return (DockPanelDocumentBody)InnerList[index]; }
			set { InnerList[index] = value; }
		}

	}
}
