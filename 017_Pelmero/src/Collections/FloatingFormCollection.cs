using System;
using System.Collections;

using Pelmero.Windows.Forms.Docking;

namespace Pelmero.Collections
{
	/// <summary>
	/// The floating forms a <see cref="DockModel"/> has open.
	/// </summary>
	public class FloatingFormCollection : CollectionBase
	{
		public int Add(FloatingForm form)
		{
			return this.InnerList.Add(form);
		}

		public void Remove(FloatingForm form)
		{
			// An absent form is ignored without error.
			this.InnerList.Remove(form);
		}

		public bool Contains(FloatingForm form)
		{
			return this.InnerList.Contains(form);
		}

		public void CopyTo(FloatingForm[] array, int index)
		{
			((ICollection)this).CopyTo(array, index);
		}

		public FloatingForm this[int index]
		{
			get { return (FloatingForm)this.InnerList[index]; }
		}
	}
}
