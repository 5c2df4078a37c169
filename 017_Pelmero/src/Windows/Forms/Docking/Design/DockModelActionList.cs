using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// Defines the actions available for the DockModel designer.
	/// </summary>
	internal sealed class DockModelActionList : DesignerActionList
	{
		#region Data

		/// <summary>
		/// Set in the constructor and used without a null check by every action, so the action list
		/// assumes the host provides this service.
		/// </summary>
		private DesignerActionUIService designerActionUISvc;

		/// <summary>
		/// Null when the component is not a DockModel; GetSortedActionItems checks for that, the
		/// action handlers do not.
		/// </summary>
		private DockModel model;
		private IDesignerHost designerHost;
		private ISelectionService selectionService;

		#endregion

		#region Construction

		/// <summary>
		/// Services are fetched once here, so a host that adds them later is never seen by this
		/// instance.
		/// </summary>
		public DockModelActionList(IComponent component) : base(component)
		{
			model = component as DockModel;
			designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
			designerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;
			selectionService = GetService(typeof(ISelectionService)) as ISelectionService;
		}

		#endregion

		#region Methods

			#region Internal

		// called by actions defined in the "action" list that saves the
		// current layout to an XML file.
		internal void OnSaveLayout()
		{
			// The smart-tag panel is hidden first so the modal file dialog is not shown on top of
			// it.
			designerActionUISvc.HideUI(Component);
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.AddExtension = true;
			dialog.CheckPathExists = true;
			dialog.DefaultExt = "xml";
			dialog.Filter = "Xml Files (.xml)|*.xml";
			dialog.OverwritePrompt = true;
			dialog.Title = "Select the destination file:";
			dialog.ValidateNames = true;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Only cast, argument and invalid-operation failures are turned into a
					// message; any other exception from saving propagates to the designer.
					model.SaveLayout(dialog.FileName);
				}
				catch (InvalidCastException) 
				{
					MessageBox.Show(SR.GetString("designerMessage5"));
				}
				catch (ArgumentException) 
				{
					MessageBox.Show(SR.GetString("designerMessage5"));
				}
				catch (InvalidOperationException) 
				{
					MessageBox.Show(SR.GetString("designerMessage5"));
				}
			}
		}

		// called by actions defined in the "action" list that restores the
		// current layout from an XML file.
		internal void OnRestoreLayout()
		{
			// get the designer object, already instantiated
			// because this code is never called if there is no designer
			// associated with the object
			DockModelDesigner designer = designerHost.GetDesigner(model) as DockModelDesigner;

			// Hidden before the dialog opens, as in OnSaveLayout.
			designerActionUISvc.HideUI(Component);
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.AddExtension = true;
			dialog.CheckFileExists = true;
			dialog.CheckPathExists = true;
			dialog.DefaultExt = "xml";
			dialog.Filter = "Xml Files (.xml)|*.xml";
			dialog.Title = "Select the file:";
			dialog.ValidateNames = true;
			
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// Stays null if CreateTransaction throws, which is why both the cancel and the
				// commit paths test it.
				DesignerTransaction dt = null;

				// changed the "RootNode" property of the site's model control
				// prepare
				PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(model);
				PropertyDescriptor desc = coll["RootNode"];
				if (designerHost != null)
				{
					try
					{
						try
						{
							string name = Component.Site.Name;
							// The transaction name is the site name plus an action suffix, so the
							// undo entry reads like "dockModel1-Restore".
							dt = designerHost.CreateTransaction(name + "-Restore");

							if (designer != null)
								designer.RaisePropertyChanging(model, "RootNode");
						}
						catch (CheckoutException)
						{
							if (dt != null)
								dt.Cancel();
							// A refused checkout cancels the transaction and rethrows, so nothing
							// below runs except the outer finally.
							throw;
						}

						try
						{
							// Load errors are reported and swallowed, so the changed notification
							// and the commit still happen even when the file was unusable.
							model.RestoreDesignTimeLayout(designer, dialog.FileName);
						}
						catch (InvalidCastException) 
						{
							MessageBox.Show(SR.GetString("designerMessage1"));
						}
						catch (ArgumentException) 
						{
							MessageBox.Show(SR.GetString("designerMessage1"));
						}
						catch (InvalidOperationException) 
						{
							MessageBox.Show(SR.GetString("designerMessage1"));
						}

						if (designer != null)
							designer.RaisePropertyChanged(model, "RootNode");
					}
					finally
					{
						// Commit runs even after a failed load; the layout is then rebuilt from
						// whatever RootNode holds.
						if (dt != null)
							dt.Commit();

						// recreate layout in case of failure when trying to load the layout
						model.RecreateLayout();
					
						model.Refresh(true);

						// Reselecting the model makes the property grid show the restored state.
						selectionService.SetSelectedComponents(new IComponent[] { model }, SelectionTypes.Auto);
					}
				}
			}
		}

		// called by actions defined in the "action" list that adds
		// a new tool window
		internal void OnAddToolWindow()
		{
			// get the designer object, already instantiated
			// because this code is never called if there is no designer
			// associated with the object
			DockModelDesigner designer = designerHost.GetDesigner(model) as DockModelDesigner;

			DockPanelToolWindow win = null;
			DesignerTransaction dt = null;

			// changed the "RootNode" property of the site's model control
			// prepare
			PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(model);
			PropertyDescriptor desc = coll["RootNode"];
			if (designerHost != null)
			{
				try
				{
					try
					{
						string name = Component.Site.Name;
						// Everything up to the commit becomes one undo unit named
						// "<site>-ToolWindow".
						dt = designerHost.CreateTransaction(name + "-ToolWindow");

						if (designer != null)
							designer.RaisePropertyChanging(model, "RootNode");
					}
					catch (CheckoutException)
					{
						if (dt != null)
							dt.Cancel();
						throw;
					}

					// The host creates the component so that it is sited, named and serialized
					// into the form's code.
					win = 
						designerHost.CreateComponent(typeof(DockPanelToolWindow),
						DockModelDesigner.GenerateNewName(DesignedPart.ToolWindow, designerHost)) as
						DockPanelToolWindow;

					string panelName = null;

					// The name comes from the property descriptor because the host assigns it
					// during CreateComponent; it is copied into WindowName only when it is a
					// string.
					PropertyDescriptor descr = TypeDescriptor.GetProperties(win)["Name"];
					if (descr != null)
					{
						if ((descr.PropertyType == typeof(string)))
						{
							panelName = (string)(descr.GetValue(win));
						}
					}

					if ((panelName != null))
					{
						win.WindowName = panelName;
					}

					// New content always enters on the left; OnAddDocument and OnAddPlaceholder do
					// the same.
					model.InsertContent(win, DockEntryMode.Left);

					if (designer != null)
						designer.RaisePropertyChanged(model, "RootNode");
				}
				finally
				{
					if (dt != null)
						dt.Commit();

					// win is still null if creation failed, so repainting is skipped then.
					if (win != null)
						win.InvalidateWindow();

					selectionService.SetSelectedComponents(new IComponent[] { model }, SelectionTypes.Auto);
				}
			}				// else no designer
		}			// end OnAddToolWindow

		internal void OnAddDocument()
		{
			// get the designer object, already instantiated
			// because this code is never called if there is no designer
			// associated with the object
			DockModelDesigner designer = designerHost.GetDesigner(model) as DockModelDesigner;

			DockPanelDocument win = null;
			DesignerTransaction dt = null;

			// changed the "RootNode" property of the site's model control
			// prepare
			PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(model);
			PropertyDescriptor desc = coll["RootNode"];
			if (designerHost != null)
			{
				try
				{
					try
					{
						string name = Component.Site.Name;
						dt = designerHost.CreateTransaction(name + "-Document");

						if (designer != null)
							designer.RaisePropertyChanging(model, "RootNode");
					}
					catch (CheckoutException)
					{
						if (dt != null)
							dt.Cancel();
						throw;
					}

					win =
						designerHost.CreateComponent(typeof(DockPanelDocument),
						DockModelDesigner.GenerateNewName(DesignedPart.DocumentWindow, designerHost)) as
						DockPanelDocument;

					model.InsertContent(win, DockEntryMode.Left);

					if (designer != null)
						designer.RaisePropertyChanged(model, "RootNode");
				}
				finally
				{
					// Unlike OnAddToolWindow, selection changes only when a transaction was
					// opened.
					if (dt != null)
					{
						dt.Commit();
						selectionService.SetSelectedComponents(new IComponent[] { model }, SelectionTypes.Auto);
					}
				}
			}				// else no designer
		}

		internal void OnAddPlaceholder()
		{
			// get the designer object, already instantiated
			// because this code is never called if there is no designer
			// associated with the object
			DockModelDesigner designer = designerHost.GetDesigner(model) as DockModelDesigner;

			DockPanelPlaceholder win = null;
			DesignerTransaction dt = null;

			// changed the "RootNode" property of the site's model control
			// prepare
			PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(model);
			PropertyDescriptor desc = coll["RootNode"];
			if (designerHost != null)
			{
				try
				{
					try
					{
						string name = Component.Site.Name;
						dt = designerHost.CreateTransaction(name + "-Placeholder");

						if (designer != null)
							designer.RaisePropertyChanging(model, "RootNode");
					}
					catch (CheckoutException)
					{
						if (dt != null)
							dt.Cancel();
						throw;
					}

					win =
						designerHost.CreateComponent(typeof(DockPanelPlaceholder),
						DockModelDesigner.GenerateNewName(DesignedPart.Placeholder, designerHost)) as
						DockPanelPlaceholder;

					model.InsertContent(win, DockEntryMode.Left);

					if (designer != null)
						designer.RaisePropertyChanged(model, "RootNode");
				}
				finally
				{
					if (dt != null)
					{
						dt.Commit();
						selectionService.SetSelectedComponents(new IComponent[] { model }, SelectionTypes.Auto);
					}
				}
			}				// else no designer
		}

		/// <summary>
		/// Destroys every panel component and replaces RootNode with an empty tree inside one
		/// transaction.
		/// </summary>
		internal void OnClear()
		{
			// get the designer object, already instantiated
			// because this code is never called if there is no designer
			// associated with the object
			DockModelDesigner designer = designerHost.GetDesigner(model) as DockModelDesigner;

			DesignerTransaction dt = null;

			// changed the "RootNode" property of the site's model control
			// prepare
			PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(model);
			PropertyDescriptor desc = coll["RootNode"];
			if (designerHost != null)
			{
				try
				{
					try
					{
						string name = Component.Site.Name;
						dt = designerHost.CreateTransaction(name + "-Clear");

						if (designer != null)
							designer.RaisePropertyChanging(model, "RootNode");
					}
					catch (CheckoutException)
					{
						if (dt != null)
							dt.Cancel();
						throw;
					}

					// remove all page controls from window DockPanelToolWindow and DockPanelDocument controls
					// remove window, DockPanelToolWindow and DockPanelDocument and DockPanelPlaceholder controls
					// dispose ToolBars (child controls of window controls)
					// create a new-RootModelNode
					// update tree
					// let's begin

					// suspend the layout of the root container
					model.RootContainer.SuspendLayout();

					// remove all page controls from window DockPanelToolWindow and DockPanelDocument controls
					// remove window, DockPanelToolWindow and DockPanelDocument and DockPanelPlaceholder controls
					// dispose ToolBars (child controls of window controls)
					object[] panels = model.AllPanels.ToArray();
					for (int i = 0; i < panels.Length; i++)
					{
						if (panels[i] is DockPanelToolWindow)
						{
							DockPanelToolWindow win = panels[i] as DockPanelToolWindow;

							// remove and dispose all toolbars
							win.Pages.Clear();

							// Failures are ignored so one panel that cannot be destroyed does not
							// stop the others from being cleared.
							try { designerHost.DestroyComponent(win); }
							catch (InvalidCastException) { }
							catch (ArgumentException) { }
							catch (InvalidOperationException) { }
						}

						if (panels[i] is DockPanelDocument)
						{
							DockPanelDocument doc = panels[i] as DockPanelDocument;

							// remove and dispose all toolbars
							doc.Pages.Clear();

							try { designerHost.DestroyComponent(doc); }
							catch (InvalidCastException) { }
							catch (ArgumentException) { }
							catch (InvalidOperationException) { }
						}

						if (panels[i] is DockPanelPlaceholder)
						{
							DockPanelPlaceholder ph = panels[i] as DockPanelPlaceholder;

							try { designerHost.DestroyComponent(ph); }
							catch (InvalidCastException) { }
							catch (ArgumentException) { }
							catch (InvalidOperationException) { }
						}
					}
					// Child controls are removed again after ResumeLayout, so both calls come
					// before the refresh.
					ControlManager.RemoveAll(model.RootContainer);

					// create a new-RootModelNode
					model.RootNode = new DockModelTreeNode();

					// resume the layout of the root container
					model.RootContainer.ResumeLayout();
					ControlManager.RemoveAll(model.RootContainer);
					
					// update tree
					// this is not being called without de/reenabling the control
					model.Refresh();
					// Toggling Enabled forces the repaint that Refresh alone does not trigger
					// here.
					model.Enabled = false;
					model.Enabled = true;

					if (designer != null)
						designer.RaisePropertyChanged(model, "RootNode");
				}
				finally
				{
					if (dt != null)
						dt.Commit();

					selectionService.SetSelectedComponents(new Component[] { model }, SelectionTypes.Auto);
				}
			}				// else no designer
			// The item list is rebuilt so "Clear panels" disappears once AllPanels is empty.
			designerActionUISvc.Refresh(Component);
		}
		#endregion
		
			#region Overriden

		/// <summary>
		/// Headers are added in display order; each method item names the header it belongs to.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();

			items.Add(new DesignerActionHeaderItem("Panel Management"));
			items.Add(new DesignerActionHeaderItem("Layout"));
			items.Add(new DesignerActionMethodItem(this, "OnSaveLayout", 
				"Save Layout", "Layout", "Saves the layout to an Xml file.", false));
			items.Add(new DesignerActionMethodItem(this, "OnRestoreLayout", 
				"Restore Layout", "Layout", "Restores the layout from an Xml file.", false));		
			items.Add(new DesignerActionMethodItem(this, "OnAddToolWindow", 
				"Add ToolWindow", "Panel Management", "Adds a new tool window to the model.", false));
			items.Add(new DesignerActionMethodItem(this, "OnAddDocument", 
				"Add Document", "Panel Management", "Adds a new document to the model.", false)); 
			items.Add(new DesignerActionMethodItem(this, "OnAddPlaceholder", 
				"Add Placeholder", "Panel Management", "Adds a new placeholder to the model.", false)); 
			// "Clear panels" is offered only when the model has at least one panel.
			if ((model != null) &&
				(model.AllPanels.Count > 0))
				items.Add(new DesignerActionMethodItem(this, "OnClear", 
					"Clear panels", "Panel Management", "Removes all panels from the model.", false)); 

			return items;
		}

			#endregion

		#endregion
	}
}
