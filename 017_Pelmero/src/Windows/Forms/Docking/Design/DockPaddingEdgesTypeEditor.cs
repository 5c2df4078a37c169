/*
 * Design-time drop-down editor for DockPaddingEdges values. EditValue opens a DockPaddingEditor
 * seeded with the current edges and reads the edited edges back once the drop-down closes. When
 * the edited object is a DockPanelToolWindowCaption, it also applies the edges to the caption
 * directly, between change notifications sent through the parent window's designer.
 */
using System;
using System.ComponentModel;
using Designer=System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace Pelmero.Windows.Forms.Docking.Design
{
	internal sealed class DockPaddingEdgesTypeEditor : UITypeEditor
	{
		#region Members
		private DockPaddingEditor editor;
		#endregion

		public DockPaddingEdgesTypeEditor()
		{
		}

		#region Public members

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (provider != null)
			{
				IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)
					provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					if (context.Instance != null)
					{
						DockPaddingEdges edges = value as DockPaddingEdges;
						if (edges != null)
						{
							editor = new DockPaddingEditor();
							editor.Initialize(edges);

							// DropDownControl blocks until the drop-down closes, so the Edges read
							// on the next line hold the user's result.
							edSvc.DropDownControl(editor);

							edges = editor.Edges;

							object o = context.Instance;
							IDesignerHost host = (IDesignerHost)provider.GetService(typeof(IDesignerHost));

							DockPanelToolWindowCaption caption = o as DockPanelToolWindowCaption;
							// Check to see if we have a DockPanelToolWindowCaption instance
							if (caption != null && host != null)
							{
								// Get the designer of the DockPanelToolWindowCaption
								DockPanelToolWindowDesigner designer = host.GetDesigner(caption.ParentWindow)
									as DockPanelToolWindowDesigner;

								// Let the designer know we are about to change the caption
								if (designer != null)
								{
									// The notifications name the parent window's Header property
									// rather than the caption, so the designer records the change
									// against the window.
									designer.RaisePropertyChanging(caption.ParentWindow, "Header");
								}

								caption.CaptionPadding = edges;

								// Force a refresh
								caption.Refresh();

								// Notify the designer we changed the value of caption property
								if (designer != null)
								{
									designer.RaisePropertyChanged(caption.ParentWindow, "Header");
								}
							}

							// Returns a fresh instance built from the edited values, passed in the
							// constructor order top, left, bottom, right.
							return new DockPaddingEdges(edges.Top, edges.Left, edges.Bottom, edges.Right);
						}
					}
				}		
			}
			// Reached when there is no provider, editor service, instance or DockPaddingEdges
			// value; the base editor then handles the value.
			return base.EditValue(context, provider, value);
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		#endregion
	}
}
