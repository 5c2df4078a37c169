/*
 * Supplies the design-time view of a DockPanelToolBar in a property grid. ConvertTo gives a
 * one-line summary with the button count. GetProperties lists only the BackBrush and ToolButtons
 * properties when the entry is expanded.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Pelmero.Windows.Forms.Docking.Design {
	internal sealed class DockPanelToolBarConverter : ExpandableObjectConverter {
		
		public DockPanelToolBarConverter() {
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) { 
			if (destinationType == typeof(string) && (value as DockPanelToolBar) != null) {
				DockPanelToolBar bar = value as DockPanelToolBar;
                // For a toolbar with three buttons this yields "ToolBar (3 buttons)".
                return "ToolBar (" + bar.ToolButtons.Count.ToString() + " buttons)";
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
		
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
			return true;
		}
		
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(DockPanelToolBar), attributes);
            string[] sort = new string[2] { "BackBrush", "ToolButtons" };
            // Without a context, all properties of the type are returned, only sorted.
            if (context == null)
                return properties.Sort(sort);

            PropertyDescriptor[] descriptors = null;
            
            // Only these two properties are shown when a context is present.
            descriptors = new PropertyDescriptor[2] {
				properties.Find("BackBrush", false), 
				properties.Find("ToolButtons", false)
			};


            // Requests a repaint of the control being edited.
            if (context.Instance is Control)
                (context.Instance as Control).Invalidate();

            return new PropertyDescriptorCollection(descriptors).Sort(sort);
		}
	}
}
