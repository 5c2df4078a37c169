using System;
using System.ComponentModel;
using System.Globalization;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// DockToolWindowSelectorConverter for the PropertyBrowser.
	/// </summary>
	internal sealed class DockToolWindowSelectorConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// String conversion is always allowed so the PropertyBrowser can show a summary text.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the DockToolWindowSelector to a String; null or other values fall back to the
		/// base conversion.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				DockToolWindowSelector sel = value as DockToolWindowSelector;
				if (sel != null)
				{
					if (sel.IsThemed)
						return "Tool Window Selector (Themed)";
					else
						return "Tool Window Selector";
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
