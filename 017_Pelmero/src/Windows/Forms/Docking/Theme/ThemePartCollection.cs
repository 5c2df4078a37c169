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
		/// Gets the part at the given index.
		/// </summary>
		public ThemePart this[int index]
		{
			get
			{
				return (ThemePart)List[index];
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
	}
}
