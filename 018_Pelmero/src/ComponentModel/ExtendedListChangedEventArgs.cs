using System;
using System.ComponentModel;

namespace Pelmero.ComponentModel
{
	/// <summary>
	/// Tells what changed in an object or list: the kind of change and the name of the property.
	/// </summary>
	public class ExtendedListChangedEventArgs : EventArgs
	{
		private ListChangedType listChangedType;
		private string propertyName;

		/// <summary>A change of the named property of an item.</summary>
		public ExtendedListChangedEventArgs(string propertyName) : this(ListChangedType.ItemChanged, propertyName)
		{
		}

		/// <summary>A change of the given kind; propertyName may be null.</summary>
		public ExtendedListChangedEventArgs(ListChangedType listChangedType, string propertyName)
		{
			this.listChangedType = listChangedType;
			this.propertyName = propertyName;
		}

		/// <summary>The kind of change.</summary>
		public ListChangedType ListChangedType
		{
			get { return listChangedType; }
		}

		/// <summary>The name of the changed property, or null.</summary>
		public string PropertyName
		{
			get { return propertyName; }
		}
	}
}
