/*
 * Type converter for DockPanelDocumentHeader in a property grid: it shows a header as a short
 * string marked by whether it is themed, and expands it into nine brush, font and alignment
 * properties sorted in a fixed order. GetProperties builds its descriptors from the header type
 * itself, not from the passed value.
 */
#pragma warning restore 1591
using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;

namespace Pelmero.Windows.Forms.Docking.Design
{
#pragma warning disable 1591
	/// <summary>
	/// Summary description for DocumentHeaderConverter.
	/// </summary>
	internal sealed class DocumentHeaderConverter : ExpandableObjectConverter
	{
		public DocumentHeaderConverter()
		{
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;

			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				DockPanelDocumentHeader header = value as DockPanelDocumentHeader;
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
			PropertyDescriptorCollection propertyDescriptors = TypeDescriptor.GetProperties(typeof(DockPanelDocumentHeader), attributes);
			// These names set the sort order for both collections returned below.
			string[] sorts = new string[]{"BackBrush", "ForeBrush", "TabBackBrush", "TabForeBrush", "TabSelectedBackBrush", "TabSelectedForeBrush","TabFont","TabSelectedFont","TabTextAlignment"};
			
			// With no context the type's full descriptor set is returned, sorted; with a context,
			// only the nine named properties are returned.
			if (context == null)
			{
				return propertyDescriptors.Sort(sorts);
			}

			PropertyDescriptor[] properties = null;

			properties = new PropertyDescriptor[]
				{
					propertyDescriptors.Find("BackBrush", false),
					propertyDescriptors.Find("ForeBrush", false),
					propertyDescriptors.Find("TabBackBrush", false),
					propertyDescriptors.Find("TabForeBrush", false),
					propertyDescriptors.Find("TabSelectedBackBrush", false),
					propertyDescriptors.Find("TabSelectedForeBrush", false),
					propertyDescriptors.Find("TabFont", false),
					propertyDescriptors.Find("TabSelectedFont", false),
					propertyDescriptors.Find("TabTextAlignment", false)
				};
			
			// Sort puts the named properties in the order of the sorts array.
			return new PropertyDescriptorCollection(properties).Sort(sorts);
		}
	}
#pragma warning restore 1591
}
