using System;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// A source of a docking drag; the drag handler reports each mouse move and the end of the
	/// drag to it.
	/// </summary>
	public interface IDragDrop
	{
		/// <summary>
		/// Called on each mouse move while the drag lasts.
		/// </summary>
		void OnDrag();

		/// <summary>
		/// Called when the drag ends.
		/// </summary>
		/// <param name="abort">True if the drag was cancelled; false if it was dropped.</param>
		void OnEndDrag(bool abort);
	}
}
