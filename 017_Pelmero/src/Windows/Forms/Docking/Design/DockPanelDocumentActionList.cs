/*
 * Supplies the designer smart-tag actions for a DockPanelDocument: selecting its model, adding a
 * page, removing the current page and removing all pages. The constructor fetches the UI, host and
 * selection services once, and every action uses them. Adding and removing run inside a host
 * transaction named after the site name, between RaisePropertyChanging and RaisePropertyChanged
 * for "Pages". GetSortedActionItems binds the items to these methods by name string, so renaming a
 * method breaks its item.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// Provides a list of actions for the smart-tags of a dock panel document.
	/// </summary>
	internal sealed class DockPanelDocumentActionList : System.ComponentModel.Design.DesignerActionList
	{
		private DesignerActionUIService designerActionUISvc = null;
		private DockPanelDocument doc = null;
		private IDesignerHost	designerHost = null;
		private ISelectionService selectionService = null;
		
		public DockPanelDocumentActionList( IComponent component ) : base( component )
		{
			doc = component as DockPanelDocument;
			designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
			designerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;
			selectionService = GetService( typeof(ISelectionService) ) as ISelectionService;
		}

		public void SelectModel()
		{
			// The smart-tag panel is closed before the selection moves away from the document.
			designerActionUISvc.HideUI( Component );
			DockModel model = doc.Model;
			if( model != null && selectionService != null )
			{
				selectionService.SetSelectedComponents( new IComponent[]{model} );
			}
		}

		private void OnAddPage()
		{
			DockPanelDocumentDesigner designer = designerHost.GetDesigner( doc ) as DockPanelDocumentDesigner;
			DesignerTransaction transaction = null;
			PropertyDescriptor pro = TypeDescriptor.GetProperties( doc )["Pages"];

			if( designerHost != null )
			{
				try
				{
					string transactionName;
					try 
					{
						transactionName = this.Component.Site.Name;
						transaction = designerHost.CreateTransaction( transactionName + "-DocumentPage" );

						if( designer != null)
						{
							designer.RaisePropertyChanging( doc, "Pages");
						}
					}
					catch (CheckoutException)
					{
						if( transaction != null )
							transaction.Cancel();
						throw;
					}
				
					// The body is created before the page, both through the host, so each is sited
					// and gets a generated name.
					DockPanelDocumentBody body = (DockPanelDocumentBody)designerHost.CreateComponent( typeof(DockPanelDocumentBody), DockModelDesigner.GenerateNewName( DesignedPart.DocumentWindowPageBody, designerHost ) );
					DockPanelDocumentPage page = (DockPanelDocumentPage)designerHost.CreateComponent( typeof(DockPanelDocumentPage), DockModelDesigner.GenerateNewName( DesignedPart.DocumentWindowPage, designerHost ) );
					
					string name = null;

					// The page's tab text is set to the name the host assigned. If there is no
					// string Name property, Text keeps its default.
					PropertyDescriptor prop = TypeDescriptor.GetProperties( page )[ "Name" ];
					if( prop != null && prop.PropertyType == typeof( string ) )
					{
						name = (string)prop.GetValue( page );
					}

					if( name != null )
					{
						page.Text = name;
					}

					// The body and parent are set before the page is added to Pages.
					page.Body = body;
					page.Parent = doc;
					doc.Pages.Add( page );

					if( designer != null)
					{
						designer.RaisePropertyChanged( doc, "Pages" );
					}
					selectionService.SetSelectedComponents( new IComponent[]{doc.Model} );
				}
				finally 
				{
					// The commit sits in finally, so the transaction is committed even if page
					// creation throws. After a commit the document, not the model, ends up
					// selected.
					if ( transaction != null )
					{
						transaction.Commit();
						selectionService.SetSelectedComponents( new IComponent[]{doc} );
					}
				}
			}
			designerActionUISvc.Refresh( this.Component );
		}

		private void OnRemovePage()
		{
			DockPanelDocumentDesigner designer = designerHost.GetDesigner( doc ) as DockPanelDocumentDesigner;
			DesignerTransaction transaction = null;
			
			// SelectedIndex -1 means no page is selected, so there is nothing to remove.
			if( doc.SelectedIndex == -1 )
			{
				return;
			}
			DockPanelDocumentPage page = doc.Pages[ doc.SelectedIndex ] as DockPanelDocumentPage;
			if( page == null )
				return;
			
			transaction = null;
			PropertyDescriptor pro = TypeDescriptor.GetProperties( doc )[ "Pages" ];
			if( designerHost != null )
			{
				try
				{
					string transactionName;

					try 
					{
						transactionName = this.Component.Site.Name;
						transaction = designerHost.CreateTransaction( transactionName + "-DocumentPage" );

						if( designer != null )
						{
							designer.RaisePropertyChanging( doc, "Pages" );
						}
					}
					catch (CheckoutException)
					{
						if( transaction != null )
							transaction.Cancel();
						throw;
					}

					// Each of these three steps swallows the same three exception types, so a
					// failure in one still lets the later steps and the change notification run.
					try
					{
						doc.RemovePage( page );
					}
					catch( InvalidCastException )
					{
					}
					catch( ArgumentException )
					{
					}
					catch( InvalidOperationException )
					{
					}

					// The body is read from the page after the page leaves the document. It is
					// destroyed before the page itself.
					DockPanelDocumentBody body = page.Body;
					try
					{
						designerHost.DestroyComponent( body );
					}
					catch( InvalidCastException )
					{
					}
					catch( ArgumentException )
					{
					}
					catch( InvalidOperationException )
					{
					}

					try
					{
						designerHost.DestroyComponent( page );
					}
					catch( InvalidCastException )
					{
					}
					catch( ArgumentException )
					{
					}
					catch( InvalidOperationException )
					{
					}
					
					if( designer != null )
					{
						designer.RaisePropertyChanged( doc, "Pages" );
					}

					// When the last page has gone, the selection moves to the model. A committed
					// transaction then moves it to the document in finally.
					if( doc.Pages.Count == 0 )
					{
						selectionService.SetSelectedComponents( new IComponent[]{doc.Model} );
					}
				}
				finally
				{
					if ( transaction != null )
					{
						transaction.Commit();
						selectionService.SetSelectedComponents( new IComponent[]{doc} );
					}
				}
			}
			designerActionUISvc.Refresh( this.Component );
		}

		private void OnClearPages()
		{
			// Each pass selects the first page and removes it, each removal in its own
			// transaction. For example, three pages take three passes.
			while( doc.Pages.Count > 0 )
			{
				doc.SelectedIndex = 0;
				OnRemovePage();
			}
			designerActionUISvc.Refresh( this.Component );
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();

			items.Add( new DesignerActionHeaderItem( "Page Management" ) );
			items.Add( new DesignerActionHeaderItem( "Selection" ) );

			items.Add( new DesignerActionMethodItem( this, "SelectModel", "Select Model", "Selection", "Selects the entire model.", false ) );
			
			items.Add( new DesignerActionMethodItem( this, "OnAddPage", "Add Document Page", "Page Management", "Ads a page to the document.", false ) );
			
			// Remove is offered only when a page is selected. Remove All needs just one page to
			// exist.
			if( doc.Pages.Count > 0 && doc.SelectedPage != null )
			{
				items.Add( new DesignerActionMethodItem( this, "OnRemovePage", "Remove Current Page", "Page Management", "Removes the current page from the document.", false ) );
			}
			if( doc.Pages.Count > 0 )
			{
				items.Add( new DesignerActionMethodItem( this, "OnClearPages", "Remove All Pages", "Page Management", "Removes all pages.", false ) );
			}

			return items;
		}
	}
}
