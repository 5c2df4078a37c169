/*
 * Context menu that carries an arbitrary tag object and a DockModel reference; it only stores them
 * and adds no behavior of its own.
 */
namespace Pelmero.Windows.Forms.Docking
{
	using System.Windows.Forms;
	using System.ComponentModel;

	[ToolboxItem(false)]
	public class PlusContextMenu : ContextMenu
	{
		private object	tag;
		private DockModel model;

		public PlusContextMenu()
		{
		}

		public object Tag { get { return tag; } set { tag = value; } }
		public DockModel Model { get { return model; } set { model = value; } }
	}
}
