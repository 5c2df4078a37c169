using System;
using System.ComponentModel;
using System.Globalization;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// Shows the header of a tool window in the property grid with a summary text and only its
	/// appearance properties.
	/// </summary>
	internal sealed class ToolWindowHeaderConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// The appearance properties of the header the property grid shows, in this order.
		/// </summary>
		private static readonly string[] names = new string[] {"BackBrush", "ForeBrush", "CaptionBackBrush", "CaptionForeBrush", "CaptionSelectedBackBrush", "CaptionSelectedForeBrush", "CaptionBorder3DStyle", "CaptionBorder3DSide", "CaptionPadding", "Border3DStyle", "Border3DSide", "FlatBorderColor"};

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
		/// A value that is not a header falls through to the base conversion.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				DockPanelToolWindowCaption header = value as DockPanelToolWindowCaption;
				if (header != null)
				{
					if (header.IsThemed)
						return "Header (Themed)";
					else
						return "Header []";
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
			return FilterProperties(TypeDescriptor.GetProperties(value, attributes), names);
		}

		/// <summary>
		/// The named properties of the collection, in the given order; a name the collection does
		/// not hold (one hidden by the attributes) is left out.
		/// </summary>
		internal static PropertyDescriptorCollection FilterProperties(PropertyDescriptorCollection properties, string[] names)
		{
			PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
			foreach (string name in names)
			{
				PropertyDescriptor property = properties.Find(name, false);
				if (property != null)
					result.Add(property);
			}
			return result;
		}
	}
}
