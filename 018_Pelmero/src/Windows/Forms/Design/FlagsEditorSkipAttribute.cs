using System;

namespace Pelmero.Windows.Forms.Design
{
	/// <summary>
	/// Leaves a member of a [Flags] enumeration out of the <see cref="FlagsEditor"/> list, as the
	/// None and All combinations are.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class FlagsEditorSkipAttribute : Attribute
	{
	}
}
