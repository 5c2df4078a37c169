using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>MainMenu equivalent component.</summary>
	internal class PlusMainMenu : MainMenu
	{

	}
}
