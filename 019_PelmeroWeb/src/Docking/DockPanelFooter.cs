/*
 * Panel-based footers for the docking panel. The document footer takes its height from an
 * overridable default of 25 pixels.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Pelmero.Web.Docking
{
	[ToolboxItem(false)]
	public abstract class DockPanelFooter : Panel
	{
		protected DockPanelFooter():base()	{}
	}

	[ToolboxItem(false)]
	public class DockPanelDocumentFooter : DockPanelFooter
	{
		public DockPanelDocumentFooter():base()
		{
			this.Height = DefaultHeight;
		}

		protected virtual int DefaultHeight
		{
			get { return 25; }
		}
	}

}
