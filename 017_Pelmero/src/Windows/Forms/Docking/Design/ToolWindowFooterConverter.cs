using System;
using System.ComponentModel;
using System.Globalization;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// Shows the footer of a tool window in the property grid with a summary text and only its
	/// appearance properties.
	/// </summary>
	internal sealed class ToolWindowFooterConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// The appearance properties of the footer the property grid shows, in this order.
		/// </summary>
		private static readonly string[] names = new string[] {"BackBrush", "ForeBrush", "FooterStyle", "TabBackBrush", "TabForeBrush", "TabSelectedBackBrush", "TabSelectedForeBrush", "TabDisabledBackBrush", "TabDisabledForeBrush", "TabFlatBorderColor", "TabSelectedFlatBorderColor"};

		/// <summary>
		/// String conversion is always allowed so the property grid can show a summary text.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// A value that is not a footer falls through to the base conversion.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				DockPanelToolWindowFooter footer = value as DockPanelToolWindowFooter;
				if (footer != null)
				{
					if (footer.IsThemed)
						return "Footer (Themed)";
					else
						return "Footer []";
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			return ToolWindowHeaderConverter.FilterProperties(TypeDescriptor.GetProperties(value, attributes), names);
		}
	}
}
