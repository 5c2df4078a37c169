/*
 * Keeps AutoHideCaption objects in an ordered list, wrapping CollectionBase's untyped storage with
 * typed add, insert, remove, search, copy and index operations.
 */
using System;
using Pelmero.Windows.Forms.Docking;
using System.Xml.Serialization;
using System.Collections;


namespace Pelmero.Collections
{
    
	
    public class AutoHideCaptionCollection : CollectionBase
    {
		/// <summary>
		/// Initializes a new instance of the AutoHideCaptionCollection
		/// </summary>
		public AutoHideCaptionCollection()
		{
		}



		public void		CopyTo(AutoHideCaption[] array, int index)
		{
			InnerList.CopyTo(array, index);
		}


		public bool		Contains(AutoHideCaption value)
		{
			return InnerList.Contains(value);
		}

		public int		Add(AutoHideCaption caption)
		{
			// Writes straight to InnerList, so no CollectionBase hooks run; returns the new item's
			// zero-based position.
			return InnerList.Add(caption);
		}


		/// <summary>
		/// Goes through IList, so CollectionBase's OnValidate and OnInsert hooks run, unlike the
		/// other members.
		/// </summary>
		public void		Insert(int index, AutoHideCaption value)
		{
			((IList)this).Insert(index, value);
		}


		public void		Remove(AutoHideCaption panel)
		{
			InnerList.Remove(panel);
		}

        
		public int		IndexOf(AutoHideCaption panel)
		{
			return InnerList.IndexOf(panel);
		}

		public AutoHideCaption this[int index]
		{
			get { return(AutoHideCaption) InnerList[index]; }
			set { InnerList[index] = value; }
		}

    
	}
}
