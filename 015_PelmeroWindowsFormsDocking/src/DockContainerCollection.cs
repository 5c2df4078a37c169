/*
 * Typed list of DockContainer references built on CollectionBase that remembers the container
 * owning it. Each method forwards straight to the inner list with no checks, so null and duplicate
 * entries are accepted.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	public class DockContainerCollection : System.Collections.CollectionBase
	{
		private DockContainer parent;

		public DockContainerCollection(DockContainer parent)
		{
			this.parent = parent;
		}

		public int Add(DockContainer selector)
		{
			return InnerList.Add(selector);
		}

		public void Remove(DockContainer selector)
		{
			InnerList.Remove(selector);
		}

		public void Insert(int index, DockContainer selector)
		{
			InnerList.Insert(index, selector);
		}

		public int IndexOf(DockContainer selector)
		{
			return InnerList.IndexOf(selector);
		}


		public DockContainer Parent
		{
			get { return parent; }
		}

		public bool Contains(DockContainer selector)
		{
			return InnerList.Contains(selector);
		}

		/// <summary>
		/// The getter casts each stored item; an index out of range throws from the inner list.
		/// </summary>
		public DockContainer this[int index]
		{
			get { return (DockContainer)InnerList[index]; }
			set { InnerList[index] = value; }
		}

	}
}
