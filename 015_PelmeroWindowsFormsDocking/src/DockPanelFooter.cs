/*
 * Abstract Panel base for footers, such as the document footer.
 */
namespace Pelmero.Windows.Forms.Docking	
	{
	public abstract class DockPanelFooter : System.Windows.Forms.Panel
		{
		protected DockPanelFooter()
			{
			}
		}
	}
