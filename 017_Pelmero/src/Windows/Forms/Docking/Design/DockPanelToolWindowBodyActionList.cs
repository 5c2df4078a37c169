/*
 * Supplies the smart-tag panel for a tool window body on the design surface. Two check options
 * toggle the header and footer of the body's parent tool window. Three commands move the designer
 * selection to the body's page, to its parent window or to the whole model. Services are fetched
 * once in the constructor and reused by every action. Each setter and command works through
 * body.ParentWindow, so the panel acts on the window that hosts the body rather than on the body
 * itself.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Windows.Forms.Design;


namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// Summary description for DockPanelToolWindowBodyActionList.
	/// </summary>
	internal sealed class DockPanelToolWindowBodyActionList : DesignerActionList
	{
		/// <summary>
		/// Used to refresh or hide the smart-tag panel after an action; fetched through the
		/// component's site in the constructor.
		/// </summary>
		private DesignerActionUIService designerActionUISvc = null;
        private DockPanelToolWindowBody body;
        private IDesignerHost designerHost;
        private ISelectionService selectionService;

        public DockPanelToolWindowBodyActionList(IComponent component) : base(component)
        {
            // Null when the component is not a tool window body; the getters below then report
            // false.
            body = component as DockPanelToolWindowBody;

            designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
            designerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;
            selectionService = GetService(typeof(ISelectionService)) as ISelectionService;
		}
    
        public bool ShowHeader 
        {
            // Reports false rather than throwing while the body has no parent window.
            get {if (body == null || body.ParentWindow == null) return false;
                 return body.ParentWindow.HeaderVisible;
                }
            set {DockPanelToolWindow parentWindow = body.ParentWindow;
                 // When the parent window's designer is found, it raises the changing and changed
                 // notifications around the assignment so the host sees the HeaderVisible edit on
                 // the window; without that designer the value is still set.
                 DockPanelToolWindowDesigner	parentWindowDesigner = designerHost.GetDesigner(parentWindow) as DockPanelToolWindowDesigner;
                 if (parentWindowDesigner != null)
                    parentWindowDesigner.RaisePropertyChanging(parentWindow, "HeaderVisible");
                 parentWindow.HeaderVisible = value;
                 if (parentWindowDesigner != null)
                    parentWindowDesigner.RaisePropertyChanged(parentWindow, "HeaderVisible");
                 // Refreshes the panel so its check box shows the new state.
                 designerActionUISvc.Refresh(Component);
                }
		}

		public bool ShowFooter 
        {
            get {if (body == null || body.ParentWindow == null) return false;
                 return body.ParentWindow.FooterVisible;
                }
            // Same sequence as ShowHeader, applied to FooterVisible on the parent window.
            set {DockPanelToolWindow parentWindow = body.ParentWindow;
                 DockPanelToolWindowDesigner	parentWindowDesigner = designerHost.GetDesigner(parentWindow) as DockPanelToolWindowDesigner;
                 if (parentWindowDesigner != null)
                    parentWindowDesigner.RaisePropertyChanging(parentWindow, "FooterVisible");
                 parentWindow.FooterVisible = value;
                 if (parentWindowDesigner != null)
                    parentWindowDesigner.RaisePropertyChanged(parentWindow, "FooterVisible");
                 designerActionUISvc.Refresh(Component);
                }
		}

		//
		// Methods.
		//

		public void SelectPage() 
        {
            // The smart-tag panel is closed first so it does not stay open over the newly selected
            // component.
            designerActionUISvc.HideUI(this.Component);

            // Looks up the page that owns this body; nothing is selected when no page matches.
            DockPanelToolWindowPage page = body.ParentWindow.Pages.GetPageByBody(body);
            if (page != null && selectionService != null)
                selectionService.SetSelectedComponents(new IComponent[] {page});
		}

		public void SelectToolWindow() 
        {
            designerActionUISvc.HideUI(this.Component);

            DockPanelToolWindow window = body.ParentWindow;
            if (window != null && selectionService != null)
                selectionService.SetSelectedComponents(new IComponent[] {window});
		}

		public void SelectModel() 
        {
            designerActionUISvc.HideUI(this.Component);

            DockModel model = body.ParentWindow.Model;
            if (model != null && selectionService != null)
                selectionService.SetSelectedComponents(new IComponent[] {model});
		}

		public override DesignerActionItemCollection GetSortedActionItems() 
        {
			// Property and method items are bound by member name, so ShowHeader, ShowFooter,
			// SelectPage, SelectToolWindow and SelectModel must match the members above; the
			// category strings place each item under one of the two headers.
			DesignerActionItemCollection actionItems = new DesignerActionItemCollection();

			actionItems.Add(new DesignerActionHeaderItem("Appearance" ));
			actionItems.Add(new DesignerActionHeaderItem( "Selection" ));

			actionItems.Add(new DesignerActionPropertyItem(
								"ShowHeader",
								"Show Header",
								"Appearance",
								"Specifies if the header is visible."));

			actionItems.Add(new DesignerActionPropertyItem(
								"ShowFooter",
								"Show Footer",
								"Appearance",
								"Specifies if the footer is visible."));

			// The final true also lists the command as a designer verb.
			actionItems.Add(new DesignerActionMethodItem(
								this,
								"SelectPage",
								"Select Page",
								"Selection",
								"Selects the associated page.",
								true));
			actionItems.Add(new DesignerActionMethodItem(
								this,
								"SelectToolWindow",
								"Select Toolwindow",
								"Selection",
								"Selects the parent toolwindow.",
								true));
			actionItems.Add(new DesignerActionMethodItem(
								this,
								"SelectModel",
								"Select Model",
								"Selection",
								"Selects the entire model.",
								true));
			return actionItems;
		}
	}
}
