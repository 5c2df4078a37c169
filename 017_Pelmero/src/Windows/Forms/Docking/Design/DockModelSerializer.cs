/*
 * Generates designer code for a DockModel. The serializer registered for DockModel's base type
 * writes the ordinary members first. Serialize then appends an assignment for ThemeTemplate,
 * assignments for each theme part that differs from the predefined theme matching that template,
 * and finally an assignment for RootNode. Serialize stores the manager in a field that
 * SerializeDeepObject reads, so SerializeDeepObject must only run from inside Serialize.
 * SerializeDeepObject turns one theme part into property assignments. Image values go into
 * resources and are loaded through a ResourceManager local that one serializer instance declares
 * at most once. Deserialize only forwards to the base-type serializer.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Reflection;
using System.Resources;
using Pelmero.Drawing;
using Pelmero.Windows.Forms.Docking.Theme;

namespace Pelmero.Windows.Forms.Docking.Design {
	internal sealed class DockModelSerializer : CodeDomSerializer {
        /// <summary>
        /// Manager from the most recent Serialize call. SerializeDeepObject uses it instead of
        /// taking a manager parameter.
        /// </summary>
        private IDesignerSerializationManager mymanager;
        /// <summary>
        /// Expression naming the model being serialized. It is the root of every Theme and
        /// ThemeTemplate reference appended by Serialize.
        /// </summary>
        private CodeExpression mainObject;
        /// <summary>
        /// Theme of the model currently being serialized. It is reassigned on each Serialize call
        /// that gets a statement collection back from the base serializer.
        /// </summary>
        private DockTheme theme;
        /// <summary>
        /// Becomes true once the dockResources declaration has been emitted, and is never reset.
        /// Later image properties handled by the same serializer instance reuse that local instead
        /// of declaring it again.
        /// </summary>
        private bool added;

		/// <summary>
		/// Adds no logic of its own when reading code back. Everything is handled by the serializer
		/// registered for DockModel's base type.
		/// </summary>
		public override object Deserialize(IDesignerSerializationManager manager, object value) {
			// Looks up the serializer for the base type rather than for DockModel, so standard
			// member serialization runs instead of this class.
			CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(DockModel).BaseType, typeof(CodeDomSerializer));
			object codeObject = baseSerializer.Deserialize(manager, value);
			return codeObject;
		}

		/// <summary>
		/// Emits the base-type statements, then appends the model-specific assignments in a fixed
		/// order: ThemeTemplate, then the non-default theme parts, then RootNode.
		/// </summary>
		public override object Serialize(IDesignerSerializationManager manager, object value) {
            // Saved for SerializeDeepObject and for the scalar document-window assignments below,
            // which pass mymanager rather than manager.
            mymanager = manager;
			CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(DockModel).BaseType, typeof(CodeDomSerializer));
			// The base serializer writes the standard members. The statements added below are
			// appended after its output.
			object codeObject = baseSerializer.Serialize(manager, value);		
			IReferenceService service = (IReferenceService)manager.GetService(typeof(IReferenceService));
			DockModel model = (DockModel)value;
            // Expression the generated code uses to refer to the model. Every appended assignment
            // targets a property reached through it.
            CodeExpression main = SerializeToExpression(manager, value);
            mainObject = main;
            // If the base serializer returned anything other than a statement collection, nothing
            // is appended and its result is returned unchanged.
            if (codeObject is CodeStatementCollection && model != null) {
				CodeStatementCollection statements = (CodeStatementCollection)codeObject;

                // The template assignment is appended before any theme-part statements. In the
                // generated code, the part overrides therefore come after the template is set.
                if (model.ShouldSerializeThemeTemplate()) {
                    statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(mainObject, "ThemeTemplate"), SerializeToExpression(manager, model.ThemeTemplate)));
                } 
                
                // Only a theme whose Model is this same model instance is written. The object
                // casts force a reference comparison. A null theme, or one belonging to another
                // model, produces no theme statements.
                theme = model.Theme;
                if (theme != null && (object)theme.Model == (object)model) {
                    // At most one of the three template flags can be true. If the template is none
                    // of the three, isDefault stays false. Every per-part comparison below then
                    // also evaluates to false, so no theme part is written.
                    bool isDefault = false;
                    bool isOffice2003 = theme.Model.ThemeTemplate == ThemeTemplate.Office2003;
                    bool isVsIde = theme.Model.ThemeTemplate == ThemeTemplate.VisualStudioIde;
                    bool isWhidbey = theme.Model.ThemeTemplate == ThemeTemplate.Whidbey;
                    // A theme equal to the predefined theme for its template is skipped as a
                    // whole, and only ThemeTemplate and RootNode are written.
                    if (isOffice2003 && theme.Equals(PredefinedThemes.Office2003)) {
                        isDefault = true;
                    }
                    else if (isVsIde && theme.Equals(PredefinedThemes.VisualStudioIde)) {
                        isDefault = true;
                    }
                    else if (isWhidbey && theme.Equals(PredefinedThemes.Whidbey)) {
                        isDefault = true;
                    }

                    // Each part needs two conditions to be written: its ShouldSerialize method
                    // must return true, and it must differ from the same part of the predefined
                    // theme for the current template. For example, with the Whidbey template and a
                    // ContainerTheme equal to PredefinedThemes.Whidbey.ContainerTheme, nothing is
                    // emitted for that part even if ShouldSerializeContainerTheme returns true.
                    if (!isDefault) {
                        // Expression for model.Theme. Every part assignment is built relative to
                        // it.
                        CodePropertyReferenceExpression themeReference = new CodePropertyReferenceExpression(mainObject, "Theme");
                        if (theme.ShouldSerializeAutoHidePanelTheme()
                            && (isOffice2003 && !theme.AutoHidePanelTheme.Equals(PredefinedThemes.Office2003.AutoHidePanelTheme)
                            || isVsIde && !theme.AutoHidePanelTheme.Equals(PredefinedThemes.VisualStudioIde.AutoHidePanelTheme)
                            || isWhidbey && !theme.AutoHidePanelTheme.Equals(PredefinedThemes.Whidbey.AutoHidePanelTheme))) {
                            // Produces assignments of the form model.Theme.AutoHidePanelTheme.X =
                            // value, one for each qualifying property of the part.
                            statements.AddRange(SerializeDeepObject(themeReference, theme.AutoHidePanelTheme, "AutoHidePanelTheme"));
                        }
                        if (theme.ShouldSerializeContainerTheme()
                            && (isOffice2003 && !theme.ContainerTheme.Equals(PredefinedThemes.Office2003.ContainerTheme)
                            || isVsIde && !theme.ContainerTheme.Equals(PredefinedThemes.VisualStudioIde.ContainerTheme)
                            || isWhidbey && !theme.ContainerTheme.Equals(PredefinedThemes.Whidbey.ContainerTheme))) {
                            statements.AddRange(SerializeDeepObject(themeReference, theme.ContainerTheme, "ContainerTheme"));
                        }
                        if (theme.ShouldSerializeHorizontalSplitterTheme()
                            && (isOffice2003 && !theme.HorizontalSplitterTheme.Equals(PredefinedThemes.Office2003.HorizontalSplitterTheme)
                            || isVsIde && !theme.HorizontalSplitterTheme.Equals(PredefinedThemes.VisualStudioIde.HorizontalSplitterTheme)
                            || isWhidbey && !theme.HorizontalSplitterTheme.Equals(PredefinedThemes.Whidbey.HorizontalSplitterTheme))) {
                            statements.AddRange(SerializeDeepObject(themeReference, theme.HorizontalSplitterTheme, "HorizontalSplitterTheme"));
                        }
                        if (theme.ShouldSerializeVerticalSplitterTheme()
                            && (isOffice2003 && !theme.VerticalSplitterTheme.Equals(PredefinedThemes.Office2003.VerticalSplitterTheme)
                            || isVsIde && !theme.VerticalSplitterTheme.Equals(PredefinedThemes.VisualStudioIde.VerticalSplitterTheme)
                            || isWhidbey && !theme.VerticalSplitterTheme.Equals(PredefinedThemes.Whidbey.VerticalSplitterTheme))) {
                            statements.AddRange(SerializeDeepObject(themeReference, theme.VerticalSplitterTheme, "VerticalSplitterTheme"));
                        }
                        if (theme.ShouldSerializePlaceholderTheme()
                            && (isOffice2003 && !theme.PlaceholderTheme.Equals(PredefinedThemes.Office2003.PlaceholderTheme)
                            || isVsIde && !theme.PlaceholderTheme.Equals(PredefinedThemes.VisualStudioIde.PlaceholderTheme)
                            || isWhidbey && !theme.PlaceholderTheme.Equals(PredefinedThemes.Whidbey.PlaceholderTheme))) {
                            statements.AddRange(SerializeDeepObject(themeReference, theme.PlaceholderTheme, "PlaceholderTheme"));
                        }
                        // The tool window part is not passed to SerializeDeepObject as a whole.
                        // Once it differs, its header, footer and body subparts are each checked
                        // against the predefined ones and emitted separately.
                        if (theme.ShouldSerializeToolWindowTheme()
                            && (isOffice2003 && !theme.ToolWindowTheme.Equals(PredefinedThemes.Office2003.ToolWindowTheme)
                            || isVsIde && !theme.ToolWindowTheme.Equals(PredefinedThemes.VisualStudioIde.ToolWindowTheme)
                            || isWhidbey && !theme.ToolWindowTheme.Equals(PredefinedThemes.Whidbey.ToolWindowTheme))) {
                            if (theme.ToolWindowTheme.ShouldSerializeHeaderTheme()
                                && (isOffice2003 && !theme.ToolWindowTheme.HeaderTheme.Equals(PredefinedThemes.Office2003.ToolWindowTheme.HeaderTheme)
                                || isVsIde && !theme.ToolWindowTheme.HeaderTheme.Equals(PredefinedThemes.VisualStudioIde.ToolWindowTheme.HeaderTheme)
                                || isWhidbey && !theme.ToolWindowTheme.HeaderTheme.Equals(PredefinedThemes.Whidbey.ToolWindowTheme.HeaderTheme))) {
                                // The target becomes model.Theme.ToolWindowTheme, so the generated
                                // lines read model.Theme.ToolWindowTheme.HeaderTheme.X = value.
                                statements.AddRange(SerializeDeepObject(new CodePropertyReferenceExpression(themeReference, "ToolWindowTheme"), theme.ToolWindowTheme.HeaderTheme, "HeaderTheme"));
                            }
                            if (theme.ToolWindowTheme.ShouldSerializeFooterTheme()
                                && (isOffice2003 && !theme.ToolWindowTheme.FooterTheme.Equals(PredefinedThemes.Office2003.ToolWindowTheme.FooterTheme)
                                || isVsIde && !theme.ToolWindowTheme.FooterTheme.Equals(PredefinedThemes.VisualStudioIde.ToolWindowTheme.FooterTheme)
                                || isWhidbey && !theme.ToolWindowTheme.FooterTheme.Equals(PredefinedThemes.Whidbey.ToolWindowTheme.FooterTheme))) {
                                statements.AddRange(SerializeDeepObject(new CodePropertyReferenceExpression(themeReference, "ToolWindowTheme"), theme.ToolWindowTheme.FooterTheme, "FooterTheme"));
                            }
                            if (theme.ToolWindowTheme.ShouldSerializeBodyTheme()
                                && (isOffice2003 && !theme.ToolWindowTheme.BodyTheme.Equals(PredefinedThemes.Office2003.ToolWindowTheme.BodyTheme)
                                || isVsIde && !theme.ToolWindowTheme.BodyTheme.Equals(PredefinedThemes.VisualStudioIde.ToolWindowTheme.BodyTheme)
                                || isWhidbey && !theme.ToolWindowTheme.BodyTheme.Equals(PredefinedThemes.Whidbey.ToolWindowTheme.BodyTheme))) {
                                statements.AddRange(SerializeDeepObject(new CodePropertyReferenceExpression(themeReference, "ToolWindowTheme"), theme.ToolWindowTheme.BodyTheme, "BodyTheme"));
                            }
                        }
                        // Handled like the tool window part: the header, footer and body subparts
                        // are compared separately. Three scalar border settings are also compared
                        // and written directly.
                        if (theme.ShouldSerializeDocumentWindowTheme()
                            && (isOffice2003 && !theme.DocumentWindowTheme.Equals(PredefinedThemes.Office2003.DocumentWindowTheme)
                            || isVsIde && !theme.DocumentWindowTheme.Equals(PredefinedThemes.VisualStudioIde.DocumentWindowTheme)
                            || isWhidbey && !theme.DocumentWindowTheme.Equals(PredefinedThemes.Whidbey.DocumentWindowTheme))) {
                            if (theme.DocumentWindowTheme.ShouldSerializeHeaderTheme()
                                && (isOffice2003 && !theme.DocumentWindowTheme.HeaderTheme.Equals(PredefinedThemes.Office2003.DocumentWindowTheme.HeaderTheme)
                                || isVsIde && !theme.DocumentWindowTheme.HeaderTheme.Equals(PredefinedThemes.VisualStudioIde.DocumentWindowTheme.HeaderTheme)
                                || isWhidbey && !theme.DocumentWindowTheme.HeaderTheme.Equals(PredefinedThemes.Whidbey.DocumentWindowTheme.HeaderTheme))) {
                                statements.AddRange(SerializeDeepObject(new CodePropertyReferenceExpression(themeReference, "DocumentWindowTheme"), theme.DocumentWindowTheme.HeaderTheme, "HeaderTheme"));
                            }
                            if (theme.DocumentWindowTheme.ShouldSerializeFooterTheme()
                                && (isOffice2003 && !theme.DocumentWindowTheme.FooterTheme.Equals(PredefinedThemes.Office2003.DocumentWindowTheme.FooterTheme)
                                || isVsIde && !theme.DocumentWindowTheme.FooterTheme.Equals(PredefinedThemes.VisualStudioIde.DocumentWindowTheme.FooterTheme)
                                || isWhidbey && !theme.DocumentWindowTheme.FooterTheme.Equals(PredefinedThemes.Whidbey.DocumentWindowTheme.FooterTheme))) {
                                statements.AddRange(SerializeDeepObject(new CodePropertyReferenceExpression(themeReference, "DocumentWindowTheme"), theme.DocumentWindowTheme.FooterTheme, "FooterTheme"));
                            }
                            if (theme.DocumentWindowTheme.ShouldSerializeBodyTheme()
                                && (isOffice2003 && !theme.DocumentWindowTheme.BodyTheme.Equals(PredefinedThemes.Office2003.DocumentWindowTheme.BodyTheme)
                                || isVsIde && !theme.DocumentWindowTheme.BodyTheme.Equals(PredefinedThemes.VisualStudioIde.DocumentWindowTheme.BodyTheme)
                                || isWhidbey && !theme.DocumentWindowTheme.BodyTheme.Equals(PredefinedThemes.Whidbey.DocumentWindowTheme.BodyTheme))) {
                                statements.AddRange(SerializeDeepObject(new CodePropertyReferenceExpression(themeReference, "DocumentWindowTheme"), theme.DocumentWindowTheme.BodyTheme, "BodyTheme"));
                            }
                            // Scalar values are compared with != rather than Equals and become a
                            // single assignment. There is no property-by-property walk as in
                            // SerializeDeepObject.
                            if (theme.DocumentWindowTheme.ShouldSerializeBorder3DSide()
                                && (isOffice2003 && theme.DocumentWindowTheme.Border3DSide != PredefinedThemes.Office2003.DocumentWindowTheme.Border3DSide
                                || isVsIde && theme.DocumentWindowTheme.Border3DSide != PredefinedThemes.VisualStudioIde.DocumentWindowTheme.Border3DSide
                                || isWhidbey && theme.DocumentWindowTheme.Border3DSide != PredefinedThemes.Whidbey.DocumentWindowTheme.Border3DSide)) {
                                statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodePropertyReferenceExpression(themeReference, "DocumentWindowTheme"), "Border3DSide"), SerializeToExpression(mymanager, theme.DocumentWindowTheme.Border3DSide)));
                            }
                            if (theme.DocumentWindowTheme.ShouldSerializeBorder3DStyle()
                                && (isOffice2003 && theme.DocumentWindowTheme.Border3DStyle != PredefinedThemes.Office2003.DocumentWindowTheme.Border3DStyle
                                || isVsIde && theme.DocumentWindowTheme.Border3DStyle != PredefinedThemes.VisualStudioIde.DocumentWindowTheme.Border3DStyle
                                || isWhidbey && theme.DocumentWindowTheme.Border3DStyle != PredefinedThemes.Whidbey.DocumentWindowTheme.Border3DStyle)) {
                                statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodePropertyReferenceExpression(themeReference, "DocumentWindowTheme"), "Border3DStyle"), SerializeToExpression(mymanager, theme.DocumentWindowTheme.Border3DStyle)));
                            }
                            // Same pattern for the flat border colour. It is written only when it
                            // differs from the predefined document-window colour for the current
                            // template.
                            if (theme.DocumentWindowTheme.ShouldSerializeFlatBorderColor() 
                                && (isOffice2003 && theme.DocumentWindowTheme.FlatBorderColor != PredefinedThemes.Office2003.DocumentWindowTheme.FlatBorderColor
                                || isVsIde && theme.DocumentWindowTheme.FlatBorderColor != PredefinedThemes.VisualStudioIde.DocumentWindowTheme.FlatBorderColor
                                || isWhidbey && theme.DocumentWindowTheme.FlatBorderColor != PredefinedThemes.Whidbey.DocumentWindowTheme.FlatBorderColor)) {
                                statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodePropertyReferenceExpression(themeReference, "DocumentWindowTheme"), "FlatBorderColor"), SerializeToExpression(mymanager, theme.DocumentWindowTheme.FlatBorderColor)));
                            }
                        }
                    }
                }

                // RootNode is assigned last. It is written whenever the base result is a statement
                // collection, whatever happened with the theme.
                CodeExpression r = new CodePropertyReferenceExpression(main, "RootNode");
                statements.Add(new CodeAssignStatement(r, SerializeToExpression(manager, (object)model.RootNode)));
			}

			// Returns the base serializer's object, extended in place when it was a statement
			// collection.
			return codeObject;
		}

        /// <summary>
        /// Name of the ResourceManager local once it has been declared. While it is empty, an image
        /// value is still passed to SerializeResourceInvariant, but no assignment reading it back
        /// is generated.
        /// </summary>
        private string resource = string.Empty;

        /// <summary>
        /// Builds a new collection with one assignment, target.baseprop.Name = value, for each
        /// property of value that is not DesignOnly, should be serialized, and has Content or
        /// Visible serialization visibility. Image properties are loaded from resources instead of
        /// being written inline.
        /// </summary>
        private CodeStatementCollection SerializeDeepObject(CodeExpression target, object value, string baseprop) {
            CodeStatementCollection statements = new CodeStatementCollection();
            // Properties are enumerated through TypeDescriptor, so the set follows the component
            // model's view of the type rather than raw reflection.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value);

            foreach (PropertyDescriptor prop in props) {
                // The try is per property. An exception of one of the four caught types drops only
                // that property's assignment and the loop continues. Other exception types
                // propagate to the caller.
                try {
                    // Hidden properties are excluded. Both Content and Visible are treated alike
                    // here, and both lead to a plain assignment of the value.
                    bool iscontent = prop.SerializationVisibility == DesignerSerializationVisibility.Content || prop.SerializationVisibility == DesignerSerializationVisibility.Visible;
                    DesignerSerializationVisibility visibility = prop.SerializationVisibility;

                    bool shouldser;
                    // A ShouldSerializeName method on the value's type, public or non-public,
                    // takes precedence. Without one, the property descriptor decides. If the
                    // method does not return a bool, the cast throws InvalidCastException and the
                    // property is skipped.
                    MethodInfo met = value.GetType().GetMethod("ShouldSerialize" + prop.Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                    
                    if (met != null) {
                        shouldser = (bool)met.Invoke(value, null);
                    }
                    else {
                        shouldser = prop.ShouldSerializeValue(value);
                    }

                    // Properties marked DesignOnly(true) never reach the generated code.
                    bool isdesignonly = prop.Attributes.Contains(DesignOnlyAttribute.Yes);
                    bool uddesignonly = false;

                    if (!isdesignonly) {
                        if (shouldser) {
                            if (iscontent) {
                                if (!uddesignonly) {
                                    string name = prop.Name;
                                    if (name.Length > 0) {
                                        // Image values are stored as invariant resources, and the
                                        // generated code loads them back. They are not expressed
                                        // inline.
                                        if (prop.PropertyType == typeof(System.Drawing.Image)) {
                                            // The resource key is Namespace.TypeName.PropertyName
                                            // joined with Type.Delimiter. For a type Foo.Bar with
                                            // a property Picture, it is "Foo.Bar.Picture". The key
                                            // depends only on the type and property name, not on
                                            // the instance.
                                            string key = value.GetType().Namespace + Type.Delimiter + value.GetType().Name + Type.Delimiter + prop.Name;
                                            SerializeResourceInvariant(mymanager, key, prop.GetValue(value));
                                            // Only the first image property handled by this
                                            // serializer instance declares the local.
                                            if (!added) {
                                                IDesignerHost host = (IDesignerHost)mymanager.GetService(typeof(IDesignerHost));
                                                // Without a designer host, nothing is declared and
                                                // added stays false, so the next image property
                                                // tries again. In the meantime resource stays empty
                                                // and this image gets no assignment.
                                                if (host != null) {
                                                    added = true;

                                                    // The root component's name from the manager is used
                                                    // as the type name in typeof. The generated line is:
                                                    // ResourceManager dockResources = new
                                                    // ResourceManager(typeof(rootName)).
                                                    string dockname = mymanager.GetName(host.RootComponent);
                                                    CodeExpression[] constructorparams = new CodeExpression[] { new CodeTypeOfExpression(dockname) };
                                                    CodeExpression resourcemanagerdeclarationexp = new CodeObjectCreateExpression(typeof(ResourceManager), constructorparams);
                                                    statements.Add(new CodeVariableDeclarationStatement(typeof(ResourceManager), "dockResources", resourcemanagerdeclarationexp));
                                                    resource = "dockResources";
                                                }
                                            }

                                            // Generates target.baseprop.Name =
                                            // (PropertyType)dockResources.GetObject(key). The cast
                                            // uses the property's declared type.
                                            if (resource.Length > 0) {
                                                CodeMethodInvokeExpression invokeexp = new CodeMethodInvokeExpression();
                                                Type proptype = prop.PropertyType;
                                                string methodInvoke = "GetObject";
                                                invokeexp.Method = new CodeMethodReferenceExpression(new CodeVariableReferenceExpression("dockResources"), methodInvoke);
                                                invokeexp.Parameters.Add(new CodePrimitiveExpression(key));
                                                CodeExpression resoureobject = new CodeCastExpression(proptype, invokeexp);
                                                statements.Add(new CodeAssignStatement(CreateRef(target, baseprop, name), resoureobject));
                                            }
                                        }
                                        else if (prop.PropertyType == typeof(BrushEx) && prop.GetValue(value) == null) {
                                        }
                                        else {
                                            // A null BrushEx value produces no statement through
                                            // the empty branch above. Every other value is
                                            // converted by SerializeToExpression using the stored
                                            // manager.
                                            statements.Add(new CodeAssignStatement(CreateRef(target, baseprop, name), SerializeToExpression(mymanager, prop.GetValue(value))));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (InvalidCastException) { }
                catch (ArgumentException) { }
                catch (InvalidOperationException) { }
                catch (CodeDomSerializerException) { }
            }

            // May be empty when no property qualifies. AddRange in Serialize then appends nothing.
            return statements;
        }

        /// <summary>
        /// Builds target.prop.subprop. For example, model.Theme with "ContainerTheme" and "X" gives
        /// model.Theme.ContainerTheme.X.
        /// </summary>
        private CodePropertyReferenceExpression CreateRef(CodeExpression target, string prop, string subprop) {
            return new CodePropertyReferenceExpression(new CodePropertyReferenceExpression(target, prop), subprop);
        }
    }
}
