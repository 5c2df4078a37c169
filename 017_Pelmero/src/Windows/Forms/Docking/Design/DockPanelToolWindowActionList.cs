/*
 * Supplies the designer smart-tag actions for a DockPanelToolWindow: selecting its model, adding a
 * page, removing the selected page and removing all pages. The constructor looks up the designer
 * action UI, designer host and selection services once, and the actions share them. Adding and
 * removing run inside a designer transaction and announce the Pages change to the window's
 * designer before and after. Each of these actions refreshes the action panel at the end, so the
 * offered items match the new page count. GetSortedActionItems decides which actions to show from
 * the current pages and selection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace Pelmero.Windows.Forms.Docking.Design
{
	internal sealed class DockPanelToolWindowActionList : DesignerActionList
	{
		private DesignerActionUIService designerActionUISvc;
		private DockPanelToolWindow dptw;
		private IDesignerHost designerHost;
		private ISelectionService selectionService;

		public DockPanelToolWindowActionList (IComponent component) : base (component)
		{
			dptw = component as DockPanelToolWindow;
			designerActionUISvc = GetService (typeof(DesignerActionUIService)) as DesignerActionUIService;
			designerHost = GetService (typeof(IDesignerHost)) as IDesignerHost;
			selectionService = GetService (typeof(ISelectionService)) as ISelectionService;
		}

		public void SelectModel()
		{
			// Hides the smart-tag panel before the selection moves from the tool window to its
			// model.
			designerActionUISvc.HideUI (Component);	
			DockModel model = dptw.Model;

			if (model != null && selectionService != null)
			{
				selectionService.SetSelectedComponents (new IComponent[]{model});
			}
		}

		internal void OnAddPage ()
		{
			DockPanelToolWindowDesigner designer = designerHost.GetDesigner (dptw) as DockPanelToolWindowDesigner;
			DesignerTransaction transaction = null;

			if (designerHost != null)
			{
				try
				{
					try
					{
						System.String temp = Component.Site.Name;
						// The transaction is named after the component's site name plus a suffix,
						// so a window sited as toolWindow1 gives toolWindow1-ToolWindowPage.
						transaction = designerHost.CreateTransaction (temp + "-ToolWindowPage");

						if (designer != null)
							designer.RaisePropertyChanging (dptw, "Pages");
					}

					catch (System.ComponentModel.Design.CheckoutException)
					{	
						// If checkout fails, any transaction already opened is cancelled and the
						// exception is rethrown, so no body or page is created.
						if (transaction != null)
							transaction.Cancel();

						throw;
					}

					// The body and the page are created through the host, which sites them under
					// generated names rather than plain constructed objects.
					DockPanelToolWindowBody page = (DockPanelToolWindowBody)designerHost.CreateComponent (
						typeof (DockPanelToolWindowBody), DockModelDesigner.GenerateNewName (DesignedPart.ToolWindowPageBody, designerHost));
				
					DockPanelToolWindowPage dptwPage = (DockPanelToolWindowPage)designerHost.CreateComponent (
						typeof (DockPanelToolWindowPage), DockModelDesigner.GenerateNewName (DesignedPart.ToolWindowPage, designerHost));

					string textToSet = null;
					PropertyDescriptor pd = TypeDescriptor.GetProperties (dptwPage)["Name"];

					if (pd != null)
						if (pd.PropertyType == typeof(string))
							textToSet = (string)pd.GetValue (dptwPage);

					if (textToSet != null)
					{
						// Builds the page caption from its generated name: for example,
						// dockPanelToolWindowPage2 becomes toolWindowPage2.
						if (textToSet.StartsWith ("dockPanelToolWindowPage"))    
							textToSet = textToSet.Replace ("dockPanelToolWindowPage", "toolWindowPage");

						dptwPage.Text = textToSet;
					}

					dptwPage.Body = page;

					dptwPage.Parent = dptw;
					dptw.Pages.Add (dptwPage);
						
					if (designer != null)
						designer.RaisePropertyChanged (dptw, "Pages");

					selectionService.SetSelectedComponents (new IComponent[]{dptw.Model});
				}
				finally
				{
					// The commit runs even when creating the page throws. Afterwards the window
					// itself is selected, replacing the model selection made above.
					if (transaction != null) 
					{
						transaction.Commit() ;
						selectionService.SetSelectedComponents (new IComponent[]{dptw});
					}
				}
			}

			designerActionUISvc.Refresh(Component);
		}

		internal void OnRemovePage ()
		{
			DockPanelToolWindowDesigner designer = designerHost.GetDesigner (dptw) as DockPanelToolWindowDesigner;
			DesignerTransaction transaction = null;

			// With no selected page there is nothing to remove, so no transaction is opened.
			if (dptw.SelectedIndex == -1)
				return;

			DockPanelToolWindowPage dptwpage = dptw.Pages [dptw.SelectedIndex];

			if (dptwpage == null)
				return;

			if (designerHost != null)
			{
				try
				{
					try
					{
						System.String temp = Component.Site.Name;
						transaction = designerHost.CreateTransaction (temp + "-ToolWindowPageRemove");

						if (designer != null)
							designer.RaisePropertyChanging (dptw, "Pages");
					}

					catch (System.ComponentModel.Design.CheckoutException)
					{	
						if (transaction != null)
							transaction.Cancel();

						throw;
					}

					// Errors from detaching and destroying are swallowed, so the later steps, the
					// PropertyChanged notice and the commit still run.
					try
					{
						dptw.RemovePage (dptwpage);
					}

					catch (System.InvalidCastException)
					{
					}

					catch (System.ArgumentException)
					{
					}

					catch (System.InvalidOperationException)
					{
					}

					// The body is read from the page after detaching, and it is destroyed before
					// the page that refers to it.
					DockPanelToolWindowBody dptwbody = dptwpage.Body;

					try
					{
						designerHost.DestroyComponent (dptwbody);
					}

					catch (System.InvalidCastException)
					{
					}

					catch (System.ArgumentException)
					{
					}

					catch (System.InvalidOperationException)
					{
					}

					try
					{
						designerHost.DestroyComponent (dptwpage);
					}

					catch (System.InvalidCastException)
					{
					}

					catch (System.ArgumentException)
					{
					}

					catch (System.InvalidOperationException)
					{
					}

					if (designer != null)
						designer.RaisePropertyChanged (dptw, "Pages");

					// The model is selected once the last page is gone; when a transaction
					// commits, the finally block then selects the window instead.
					if (dptw.Pages.Count == 0)
						selectionService.SetSelectedComponents (new IComponent[]{dptw.Model});
				}
				finally
				{
					if (transaction != null) 
					{
						transaction.Commit() ;
						selectionService.SetSelectedComponents (new IComponent[]{dptw});
					}
				}
			}

			designerActionUISvc.Refresh(Component);
		}

		internal void OnClearPages ()
		{
			while (dptw.Pages.Count > 0)
			{
				// Each pass selects the first page so that OnRemovePage removes it. The loop ends
				// when the window reports no pages left.
				dptw.SelectedIndex = 0;
				OnRemovePage();
			}

			designerActionUISvc.Refresh (Component);
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection actionItems = new DesignerActionItemCollection();

			// Both headers are added first, and the method items below join them through the
			// matching category names.
			actionItems.Add (new DesignerActionHeaderItem ("Page Management"));	
			actionItems.Add (new DesignerActionHeaderItem ("Selection"));

			actionItems.Add (new DesignerActionMethodItem(this,
				"SelectModel", "Select Model", "Selection",
				"Selects the entire model.", false));

			actionItems.Add (new DesignerActionMethodItem(this,
				"OnAddPage", "Add Toolwindow Page", "Page Management",
				"Ads a page to the toolwindow.", false));

			// Remove Current Page is offered only when a page is selected; Remove All Pages is
			// offered whenever any page exists.
			if (dptw.Pages.Count > 0 && dptw.SelectedPage != null)
			{
				actionItems.Add (new DesignerActionMethodItem(this,
					"OnRemovePage", "Remove Current Page", "Page Management",
					"Removes the current page from the toolwindow.", false));
			}
			
			if (dptw.Pages.Count > 0)
			{
				actionItems.Add (new DesignerActionMethodItem(this,
					"OnClearPages", "Remove All Pages", "Page Management",
					"Removes all pages.", false));
			}

			return actionItems;
		}
	}
}
