/*
 * Holds a read-only reference to one DockDocumentSelector, given at construction.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
	public class DockDocumentVisibleSelector 
	{
		private DockDocumentSelector sel;

		public DockDocumentVisibleSelector(DockDocumentSelector sel)
		{
			this.sel = sel;
		}

		public DockDocumentSelector Selector
		{
			get
			{
				return sel;
			}
		}

	}
}
