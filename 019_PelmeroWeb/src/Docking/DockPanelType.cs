/*
 * Tells a document panel apart from a tool-window panel.
 */
namespace Pelmero.Web.Docking
{
	public enum DockPanelType
	{
		Document,
		ToolWindow
	}
}
