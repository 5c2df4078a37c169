/*
 * Abstract Panel base for panel bodies, such as document bodies.
 */
namespace Pelmero.Windows.Forms.Docking
	{
	public abstract class DockPanelBody : System.Windows.Forms.Panel
		{
		protected DockPanelBody()
			{
			}
		}
	}
