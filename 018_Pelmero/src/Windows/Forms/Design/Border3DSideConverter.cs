using System.ComponentModel;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Design
{
	/// <summary>
	/// Converts border sides to and from text such as "Left, Top". Combinations are picked in
	/// <see cref="Border3DSideEditor"/>, so no list of single values is offered.
	/// </summary>
	public class Border3DSideConverter : EnumConverter
	{
		/// <summary>A converter for <see cref="Border3DSide"/>.</summary>
		public Border3DSideConverter() : base(typeof(Border3DSide))
		{
		}

		/// <summary>No list of values: the editor's check boxes take its place.</summary>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return false;
		}
	}
}
