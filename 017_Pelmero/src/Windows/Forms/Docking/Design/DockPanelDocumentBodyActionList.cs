/*
 * Supplies the smart-tag panel for a document body. It offers two Appearance toggles that read and
 * write the header and footer visibility of the body's parent document. It also offers three
 * Selection commands that move the designer selection to the page holding the body, to the parent
 * document, or to the whole model. Services are looked up once in the constructor and reused by
 * every member. Each setter wraps its change in the document designer's changing and changed
 * notifications, then refreshes the panel.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// Provides a designer action list for the <see cref="DockPanelDocumentBody"/> class.
	/// </summary>
	internal sealed class DockPanelDocumentBodyActionList : DesignerActionList
	{
		/// <summary>
		/// Used to refresh the panel after a toggle and to hide it before a selection command runs.
		/// </summary>
		private DesignerActionUIService designerActionUISvc = null;
        private DockPanelDocumentBody body;
        private IDesignerHost designerHost;
        private ISelectionService selectionService;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="component"></param>
		public DockPanelDocumentBodyActionList(IComponent component) : base(component)
		{
            // The cast yields null for any other component type; the two getters check for that
            // and report false.
            this.body = component as DockPanelDocumentBody;
			designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
            designerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;
            selectionService = GetService(typeof(ISelectionService)) as ISelectionService;
        }

		/// <summary>
		/// Gets or sets a value indicating whether the header is visible.
		/// </summary>
		public bool ShowHeader
		{
			get
			{
				// With no body or no parent document, the panel shows the option as unchecked
				// instead of failing.
				if (body == null || body.ParentDocument == null) 
					return false;

				return body.ParentDocument.HeaderVisible;
			}
			set
			{
                // The document designer's changing and changed notifications bracket the change.
                // If the host has no DockPanelDocumentDesigner for the document, the property is
                // still set, just without the notifications.
                DockPanelDocument doc = body.ParentDocument;
                DockPanelDocumentDesigner designer = designerHost.GetDesigner(doc) as DockPanelDocumentDesigner;
                if (designer != null)
                    designer.RaisePropertyChanging(doc, "HeaderVisible");
				doc.HeaderVisible = value;

                if (designer != null)
                    designer.RaisePropertyChanged(doc, "HeaderVisible");
				// Refreshing rebuilds the panel, so the checkbox reflects the value that was just
				// written.
				designerActionUISvc.Refresh(Component);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the footer is visible.
		/// </summary>
		public bool ShowFooter
		{
			get
			{
				if (body == null || body.ParentDocument == null) 
					return false;

				return body.ParentDocument.FooterVisible;
			}
			set
			{
                // Same sequence as ShowHeader, applied to FooterVisible with its own
                // notifications.
                DockPanelDocument doc = body.ParentDocument;
                DockPanelDocumentDesigner designer = designerHost.GetDesigner(doc) as DockPanelDocumentDesigner;
                if (designer != null)
                    designer.RaisePropertyChanging(doc, "FooterVisible");
				doc.FooterVisible = value;

                if (designer != null)
                    designer.RaisePropertyChanged(doc, "FooterVisible");
				designerActionUISvc.Refresh(Component);
			}
		}

        /// <summary>
        /// Hides the panel first, then selects the page whose body is this one. Nothing is selected
        /// if no page matches or the selection service was unavailable.
        /// </summary>
        public void SelectPage()
        {
            designerActionUISvc.HideUI(Component);

            DockPanelDocumentPage page = body.ParentDocument.Pages.GetPageByBody(body);
            if (page != null && selectionService != null) selectionService.SetSelectedComponents(new Component[]{page});
        }

        /// <summary>
        /// Selects the parent document; a null document or a missing selection service leaves the
        /// selection unchanged.
        /// </summary>
        public void SelectDocument()
        {
            designerActionUISvc.HideUI(Component);

            DockPanelDocument doc = body.ParentDocument;
            if (doc != null && selectionService != null) selectionService.SetSelectedComponents(new Component[]{doc});
        }

        /// <summary>
        /// Selects the model that owns the parent document, skipping the change when the model is
        /// null.
        /// </summary>
        public void SelectModel()
        {
            designerActionUISvc.HideUI(Component);

            DockModel model = body.ParentDocument.Model;
            if (model != null && selectionService != null) selectionService.SetSelectedComponents(new Component[]{model});
        }

		/// <summary>
		/// Returns the collection of <see cref="DesignerActionItem"/> objects contained in the list.
		/// </summary>
		/// <returns>A <see cref="DesignerActionItemCollection"/> containing the <see cref="DesignerActionItem"/> objects contained in the list.</returns>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			// The property and method names passed below must match members of this class exactly,
			// because the panel binds to them by name. The category strings place each item under
			// the header with the same text. The final true lists each command as a designer verb
			// as well.
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(new DesignerActionHeaderItem("Appearance"));
			items.Add(new DesignerActionHeaderItem("Selection"));
			items.Add(new DesignerActionPropertyItem("ShowHeader", "Show Header", "Appearance", "Specifies if the header is visible."));
			items.Add(new DesignerActionPropertyItem("ShowFooter", "Show Footer", "Appearance", "Specifies if the footer is visible."));
            items.Add(new DesignerActionMethodItem(this, "SelectPage", "Select Page", "Selection", "Selects the associated page.", true));
            items.Add(new DesignerActionMethodItem(this, "SelectDocument", "Select Document", "Selection", "Selects the parent document.", true));
            items.Add(new DesignerActionMethodItem(this, "SelectModel", "Select Model", "Selection", "Selects the entire model.", true));
			return items;
		}
	}
}
