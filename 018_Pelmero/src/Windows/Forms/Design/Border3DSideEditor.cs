using System.Reflection;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Design
{
	/// <summary>
	/// Picks the sides of a 3-D border with check boxes. Border3DSide is not ours to mark, so its
	/// All combination is left out here.
	/// </summary>
	public class Border3DSideEditor : FlagsEditor
	{
		/// <summary>Leaves out the All combination.</summary>
		protected override bool Skip(FieldInfo field)
		{
			return field.Name == Border3DSide.All.ToString() || base.Skip(field);
		}
	}
}
