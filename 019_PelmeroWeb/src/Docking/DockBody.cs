/*
 * Two panel types for document bodies: an abstract base and a concrete body that keeps the header
 * selector it was created for, so each body can be matched to its tab.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelmero.Web.Docking
{
	[ToolboxItem(false)]
	public abstract class DockPanelBody : Panel
	{
		protected DockPanelBody()
		{
				
		}
	}

    [ToolboxItem(false)]
    public class DockPanelDocumentBody : DockPanelBody
    {
        private DockDocumentSelector selector;

        public DockPanelDocumentBody(DockDocumentSelector selector)
        {
            this.selector = selector;
        }

        public DockDocumentSelector Selector { get { return selector; } }
    }
}
