/*
 * Keeps a typed list of DockContainer objects on top of CollectionBase, with an optional owning
 * container exposed through Parent. Every typed member forwards straight to InnerList, so the
 * CollectionBase OnInsert, OnRemove and OnSet hooks do not run for these calls.
 */
using System;
using System.Collections;

using Pelmero.Windows.Forms.Docking;

namespace Pelmero.Collections
{
	public class DockContainerCollection : CollectionBase
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used.
		/// </summary>
		private DockContainer parent = null;

		public DockContainerCollection(DockContainer parent)
		{
			this.parent = parent;
		}

		public DockContainerCollection()
		{

		}

		public void CopyTo(DockContainer[] array, int index)
		{
			((ICollection)this).CopyTo(array, index);
		}
		
		public int Add(DockContainer selector)
		{
			return this.InnerList.Add(selector);
		}
		
		public void Remove(DockContainer selector)
		{
			this.InnerList.Remove(selector);
		}
		
		public void Insert(int index, DockContainer selector)
		{
			this.InnerList.Insert(index, selector);
		}
		
		public int IndexOf(DockContainer selector)
		{
			return this.InnerList.IndexOf(selector);
		}

		public DockContainer Parent
		{
			get { return this.parent; }
		}

		public bool Contains(DockContainer selector)
		{
			return this.InnerList.Contains(selector);
		}

		public DockContainer this[int index]
		{
			get
			{
				// The cast fails if a non-DockContainer entry was added through the untyped IList
				// interface.
				return (DockContainer)this.InnerList[index];
			}
			set
			{
				this.InnerList[index] = value;
			}
		}
	}
}
