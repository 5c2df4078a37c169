/*
 * Keeps DockDocumentVisibleSelector items in the untyped list inherited from CollectionBase and
 * gives typed Add and Contains; the constructor keeps the header it is given.
 */
using System;
using System.Collections;
using Pelmero.Windows.Forms.Docking;


namespace Pelmero.Collections
{

	
	internal class DockDocumentVisibleSelectorCollection : System.Collections.CollectionBase
	{
		private DockPanelDocumentHeader header;
		
		public DockDocumentVisibleSelectorCollection(DockPanelDocumentHeader header)
		{
			this.header = header;
		}
		
		

		/// <summary>
		/// Returns the zero-based index where the selector was appended.
		/// </summary>
		public int Add(DockDocumentVisibleSelector selector)
		{
			return this.InnerList.Add(selector);
		}

		public bool Contains(DockDocumentVisibleSelector selector)
		{
			return this.InnerList.Contains(selector);
		}
	}
}
