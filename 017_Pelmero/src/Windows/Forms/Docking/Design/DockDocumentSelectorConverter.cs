using System;
using System.ComponentModel;
using System.Globalization;


namespace Pelmero.Windows.Forms.Docking.Design {
	/// <summary>
	/// DockDocumentSelectorConverter for the PropertyBrowser.
	/// </summary>
	internal sealed class DockDocumentSelectorConverter : ExpandableObjectConverter	{

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DockDocumentSelectorConverter(){
		}

		/// <summary>
		/// Returns a string representaton of the DockDocumentSelector.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(string)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the DockDocumentSelector to a String.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext	context,
			CultureInfo                                         culture,
			object                                              value,
			Type                                                destinationType){
	
			if(destinationType == typeof(string)){
				DockDocumentSelector sel = value as DockDocumentSelector;
				if (sel != null) {
					if (sel.IsThemed) {
						// The text shown in the PropertyBrowser tells themed selectors apart from
						// plain ones.
						return "Document Selector (Themed)";
					} else {
						return "Document Selector";
					}
				}
			}
			
			// Null or other values fall back to the base conversion.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
