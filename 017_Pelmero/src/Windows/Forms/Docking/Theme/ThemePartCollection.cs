using System;
using System.Collections;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// A list of theme parts; a <see cref="DockModel"/> keeps the values of the parts listed in
	/// its RefreshProtectedProperties when its theme template changes.
	/// </summary>
	[Serializable]
	public class ThemePartCollection : CollectionBase
	{
		/// <summary>
		/// Gets or sets the part at the given index.
		/// </summary>
		public ThemePart this[int index]
		{
			get
			{
				return (ThemePart)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Adds a part to the list.
		/// </summary>
		/// <returns>The index of the part.</returns>
		public int Add(ThemePart part)
		{
			return List.Add(part);
		}

		/// <summary>
		/// Determines whether the list holds the given part.
		/// </summary>
		public bool Contains(ThemePart part)
		{
			return List.Contains(part);
		}

		/// <summary>
		/// Removes a part from the list.
		/// </summary>
		public void Remove(ThemePart part)
		{
			List.Remove(part);
		}
	}
}
