using System;

namespace Pelmero.ComponentModel
{
	/// <summary>
	/// Tells which property of an object changed.
	/// </summary>
	public class ExtendedListChangedEventArgs : EventArgs
	{
		private string propertyName;

		/// <summary>A change of the named property.</summary>
		public ExtendedListChangedEventArgs(string propertyName)
		{
			this.propertyName = propertyName;
		}

		/// <summary>The name of the changed property.</summary>
		public string PropertyName
		{
			get { return propertyName; }
		}
	}
}
