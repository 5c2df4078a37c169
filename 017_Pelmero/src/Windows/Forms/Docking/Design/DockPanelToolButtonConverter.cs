/*
 * Gives a design-time type converter that shows every value as the fixed text "ToolButton" when
 * converted to a string, and leaves all other conversions to the base TypeConverter.
 */
#pragma warning restore 1591

using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Text;

namespace Pelmero.Windows.Forms.Docking.Design
{
#pragma warning disable 1591
	/// <summary>
	/// Summary description for DockPanelToolButtonConverter.
	/// </summary>
	internal sealed class DockPanelToolButtonConverter : TypeConverter
	{
		public DockPanelToolButtonConverter()
		{
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// The value is not looked at, so every instance shows the same text.
			if (destinationType == typeof(string))
			{
				return "ToolButton";
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
#pragma warning restore 1591
}
