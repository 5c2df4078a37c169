/*
 * Lets a property grid show a dock theme as one descriptive label while its members stay
 * expandable below it. ConvertTo reads the theme's model and compares the model's current theme
 * with the predefined theme of the model's chosen template. Any destination other than string, and
 * any value that is not a DockTheme, goes to the base converter.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Theme;

namespace Pelmero.Windows.Forms.Docking.Design
{    
	/// <summary>
    ///  Used to format the display of a DockTheme.
    /// </summary>
    internal sealed class DockThemeConverter : ExpandableObjectConverter
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the DockThemeConverter class.
        /// </summary>
        public DockThemeConverter()
        {
        }
        #endregion
        
        /// <summary>
        ///  Gets a value indicating whether this converter can
        ///  convert an object in the given source type to a string using the context.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only conversion to string is added; all other targets defer to the base converter.
            if (destinationType == typeof(string))
            {
                return true;
            }
            else return base.CanConvertTo(context, destinationType);
        }
        
        /// <summary>
        /// Converts the given value to the specified type, using the specified context and culture information.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type  destinationType)
        {
            if (destinationType == typeof(string)) 
            {
                // A null or non-theme value skips to the base conversion at the end.
                DockTheme therTheme = (value as DockTheme);
                if (therTheme != null)
                {                    
                    DockModel	model = therTheme.Model;
                    // Without a model or a model theme the label is plain DockTheme.
                    if(model != null && model.Theme != null )
                    {
                        // For each of four known templates the label is the template name followed
                        // by Base Template when the theme equals that template's predefined theme,
                        // and Customized otherwise; for example, a model on one of these templates
                        // whose theme equals the predefined one gets the Base Template label.
                        if( model.ThemeTemplate == ThemeTemplate.Office2003 )
                        {
                            if( model.Theme.Equals( PredefinedThemes.Office2003 ) )
                                return "Office2003 Base Template";
                            else return "Office2003 Customized";
                        }
    
                        if( model.ThemeTemplate == ThemeTemplate.VisualStudioIde )
                        {    
                            if( model.Theme.Equals( PredefinedThemes.VisualStudioIde ) )
                                return "VisualStudio Base Template";
                            else return "VisualStudio Customized";
                        }

                        if( model.ThemeTemplate == ThemeTemplate.Whidbey )
                        {    
                            if( model.Theme.Equals( PredefinedThemes.Whidbey ) )
                                return "Whidbey Base Template";
                            else return "Whidbey Customized";
                        }        

                        if( model.ThemeTemplate == ThemeTemplate.XPTabs )
                        {    
                            if( model.Theme.Equals( PredefinedThemes.XPTabs ) )
                                return "XPTabs Base Template";
                            else return "XPTabs Customized";
                        }                        
                        // A template outside the four checked above is labelled as a custom theme.
                        return "Custom DockTheme";
                     }    
                     return "DockTheme";
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
