using System.Drawing.Design;

namespace Pelmero.Windows.Forms.Design
{
	/// <summary>
	/// The color picker of the suite's properties in the property grid: custom, web and system
	/// colors on tabs of a drop-down, with a swatch of the value.
	/// </summary>
	public class PlusColorEditor : ColorEditor
	{
	}
}
