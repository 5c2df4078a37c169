using System.Windows.Forms;
using System.ComponentModel;

namespace Pelmero.Windows.Forms
{
	/// <summary>Toolbox hidden ContextMenu equivalent component.</summary>
	[ToolboxItem(false)] public class PlusContextMenu : ContextMenu
	{
	}
}
