using System;
using System.Collections;

using Pelmero.Windows.Forms.Docking;

namespace Pelmero.Collections
{
	/// <summary>
	/// A read-only snapshot of dock panels, taken when the collection is created.
	/// </summary>
	public class DockPanelCollection : ReadOnlyCollectionBase
	{
		/// <summary>
		/// Copies the panels of the list, so later changes of the list do not show here.
		/// </summary>
		public DockPanelCollection(ArrayList list)
		{
			if (list != null)
			{
				this.InnerList.AddRange(list);
			}
		}

		public DockPanel this[int index]
		{
			get { return (DockPanel)this.InnerList[index]; }
		}
	}
}
