/*
 * Abstract Panel base for headers, such as the document header.
 */
namespace Pelmero.Windows.Forms.Docking	
	{
	public abstract class DockPanelHeader : System.Windows.Forms.Panel
		{
		protected DockPanelHeader()
			{
			}
		}
	}
