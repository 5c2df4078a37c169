using System;
using System.Collections;

using Pelmero.Windows.Forms.Docking;

namespace Pelmero.Collections
{
	/// <summary>
	/// <para>
	/// Strongly typed collection of AutoHideCaptionGroup items.
	/// </para>
	/// </summary>
	public class AutoHideCaptionGroupCollection : CollectionBase
	{
		/// <summary>
		/// <para>
		/// Initializes a new instance of the <see cref="AutoHideCaptionGroupCollection" /> class.
		/// </para>
		/// </summary>
		public AutoHideCaptionGroupCollection()
		{
		}


		/// <summary>
		/// <para>
		/// Copies the elements of the collection to an array, starting at a particular array index.
		/// </para>
		/// </summary>
		/// <param name="array">A <see cref="AutoHideCaptionGroup" />[].</param>
		/// <param name="index">An <see cref="System.Int32" />.</param>
		public void CopyTo(AutoHideCaptionGroup[] array, int index)
		{
			((ICollection)this).CopyTo((Array)array, index);
		}


		#region Collection Operations

		/// <summary>
		/// <para>
		/// Determines whether a value belongs to the collection.
		/// </para>
		/// </summary>
		/// <param name="value">An <see cref="AutoHideCaptionGroup" />.</param>
		/// <returns>A <see cref="System.Boolean" /> value.</returns>
		public Boolean Contains(AutoHideCaptionGroup value)
		{
			// Matching uses the group's Equals, so an overridden Equals decides membership.
			return ((IList)this).Contains((object)value);
		}
		/// <summary>
		/// <para>
		/// Adds an AutoHideCaptionGroup value to the collection.
		/// </para>
		/// </summary>
		/// <param name="group">An <see cref="AutoHideCaptionGroup" />.</param>
		/// <returns>A zero-based index value that represents the position at which the AutoHideCaptionGroup value was added.</returns>
		public Int32 Add(AutoHideCaptionGroup group)
		{
			// Going through InnerList skips the CollectionBase OnValidate, OnInsert and
			// OnInsertComplete hooks, so null and duplicate groups are accepted and added at the
			// end.
			return InnerList.Add((object)group);
		}

		/// <summary>
		/// <para>
		/// Removes the first occurrence of a specific AutoHideCaptionGroup value from the collection.
		/// </para>
		/// </summary>
		public void Remove(AutoHideCaptionGroup group)
		{
			// A group that is not in the list is ignored without an exception; the IList.Remove
			// path of CollectionBase would throw ArgumentException instead.
			InnerList.Remove((object)group);
		}

		/// <summary>
		/// <para>
		/// Inserts an item into a specific position within the collection.
		/// </para>
		/// </summary>
		/// <param name="index">The zero-based position within the collection into which to insert the item.</param>
		/// <param name="group">The item to insert into the collection.</param>
		public void Insert(int index, AutoHideCaptionGroup group)
		{
			// The index may equal Count to append; anything outside 0 to Count throws
			// ArgumentOutOfRangeException.
			InnerList.Insert(index, (object)group);
		}

		/// <summary>
		/// <para>
		/// Returns the zero-based index of the first occurrence of a specific <see cref="AutoHideCaptionGroup" /> object.
		/// </para>
		/// </summary>
		/// <param name="group">The AutoHideCaptionGroup object to locate in the collection.</param>
		public int IndexOf(AutoHideCaptionGroup group)
		{
			// Returns -1 when the group is absent.
			return InnerList.IndexOf((object)group);
		}

		/// <summary>
		/// <para>
		/// Gets or sets a AutoHideCaptionGroup object at the specified indexed location in the collection.
		/// </para>
		/// </summary>
		public AutoHideCaptionGroup this[int index]
		{
			// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
			get { return (AutoHideCaptionGroup)InnerList[index]; }
			set { InnerList[index] = (object)value; }
		}

		#endregion

	}
}
