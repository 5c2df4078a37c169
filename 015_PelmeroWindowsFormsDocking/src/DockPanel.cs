/*
 * Abstract Panel base for the docking panels; it adds no behaviour.
 */
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking	
	{
	public abstract class DockPanel : System.Windows.Forms.Panel 
    {
		protected DockPanel()
        {
        }
    }
}
