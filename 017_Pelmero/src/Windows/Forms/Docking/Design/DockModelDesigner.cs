/*
 * Windows Forms design-time support for the DockModel control. Initialize checks that the control
 * is a DockModel, subscribes to the selection and component-change services, captures the host's
 * standard menu commands and builds a floating action menu. That menu, the designer verbs and the
 * action list all lead into the Actions methods. The add, clear and restore actions wrap their
 * edits of the model's RootNode in a designer transaction between RaiseComponentChanging and
 * RaiseComponentChanged, so the host can record and serialize them. GenerateNewName supplies
 * unique site names for every created part. Painting hides the grid, draws a dashed border and
 * shows a hint while the model is empty.
 */
namespace Pelmero.Windows.Forms.Docking.Design
{
	#region Using directives

	using System;
	using System.Text;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Printing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Xml;

	using Pelmero.Windows.Forms.Docking.Utils;
	using Pelmero.Runtime.InteropServices;
	#endregion

	/// <summary>
	/// designer for dock model
	/// </summary>
	/// <exclude/>
	internal sealed class DockModelDesigner : ParentControlDesigner
	{
		public DockModelDesigner()
			: base()
		{
		}

		/// <summary>
		/// Built once, on the first ActionLists get. The verbs collection, by contrast, is rebuilt
		/// on every Verbs get.
		/// </summary>
		DesignerActionListCollection			actionLists;
		DesignerVerbCollection					verbs;

		/// <summary>
		/// The designed control, cast in Initialize. It stays null for inherited components,
		/// because Initialize skips all setup for them.
		/// </summary>
		DockModel								model;

		/// <summary>
		/// Fetched from the site in Initialize and possibly null. The add, clear and restore
		/// actions do nothing when designerHost is null.
		/// </summary>
		IDesignerHost							designerHost;
		ISelectionService						selectionService;
		IComponentChangeService					componentChange;

		/// <summary>
		/// True only while OnPaintAdornments runs the base painting, so that DrawGrid reports false
		/// for that call.
		/// </summary>
		bool									disableDrawGrid = false;

		/// <summary>
		/// Built in Initialize. It stays null if one of the caught exceptions is thrown first, and
		/// then OnContextMenu falls back to the base context menu.
		/// </summary>
		FloatingMenu							commandMenu;

		IUIService								uiService;
		IMenuCommandService						menuService;

		/// <summary>
		/// Standard commands captured from the menu service, so that items of the floating menu can
		/// invoke the host's own Copy, Paste, Delete and layout commands.
		/// </summary>
		MenuCommand								mcOldAlignGrid;
		MenuCommand								mcOldBringFront;
		MenuCommand								mcOldCmdCopy;
		MenuCommand								mcOldCmdCut;
		MenuCommand								mcOldCmdPaste;
		MenuCommand								mcOldDelete;
		MenuCommand								mcOldLockControls;
		MenuCommand								mcOldSendBack;

		/// <summary>
		/// Whether the model was the primary selection at the last SelectionChanged. It lets the
		/// designer repaint once when the selection moves away from the model.
		/// </summary>
		bool meselected = false;

		/// <summary>
		/// Only DockPanel and DockContainer controls may be parented by the model on the design
		/// surface; any other control is refused.
		/// </summary>
		public override bool CanParent(Control control)
		{
			if(control is DockPanel || control is DockContainer)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Binds the designer to a DockModel and wires up everything else it needs. For inherited
		/// components only the base initialization runs.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			if(!this.Inherited) 
			{

				if(!(this.Control is DockModel)) 
				{
					// The designer only supports DockModel, so any other control fails here before
					// any service is touched.
					throw new ArgumentException(SR.GetString("invalidControl"), "component");
				}

				disableDrawGrid = false;

				designerHost = null;
				selectionService = null;
				componentChange = null;

				model = this.Control as DockModel;
				// Marks the live control as being designed and forces single tabs to show. The
				// value the user sees and saves is kept separately, through the shadowed
				// ShowSingleTabs property.
				model.isDesigned = true;
				model.ShowSingleTabs = true;
				// Each resize refreshes the model without a full rebuild (see model_Resize).
				// Dispose detaches this handler.
				model.Resize += new EventHandler(model_Resize);

				componentChange = (IComponentChangeService)GetService(typeof(IComponentChangeService));
				designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
				selectionService = (ISelectionService)GetService(typeof(ISelectionService));

				if (selectionService != null) 
				{
					selectionService.SelectionChanged += new EventHandler(OnSelectionChanged);
				}

				if (componentChange != null) 
				{
					componentChange.ComponentRemoving += new ComponentEventHandler(OnComponentRemoving);
				}

				// The command lookups run before the menu is built. If one of the caught exception
				// types is thrown, commandMenu stays unset.
				try
				{				
					uiService							= (IUIService)GetService(typeof(IUIService));
					menuService							= (IMenuCommandService)GetService(typeof(IMenuCommandService));

					// These captured commands are replayed by commandMenu_ItemClick. A command the
					// host doesn't offer comes back as null here.
					mcOldCmdCopy						= menuService.FindCommand(StandardCommands.Copy);
					mcOldCmdPaste						= menuService.FindCommand(StandardCommands.Paste);
					mcOldCmdCut							= menuService.FindCommand(StandardCommands.Cut);
					mcOldBringFront						= menuService.FindCommand(StandardCommands.BringToFront);
					mcOldSendBack						= menuService.FindCommand(StandardCommands.SendToBack);
					mcOldAlignGrid						= menuService.FindCommand(StandardCommands.AlignToGrid);
					mcOldLockControls					= menuService.FindCommand(StandardCommands.LockControls);
					mcOldDelete							= menuService.FindCommand(StandardCommands.Delete);


					// create the commandMenu
					FloatingMenu.FloatingMenuGroupCollection groups = new FloatingMenu.FloatingMenuGroupCollection();
					FloatingMenu.FloatingMenuItemCollection itemsDockModel = new FloatingMenu.FloatingMenuItemCollection();

					// The item texts double as dispatch keys. commandMenu_ItemClick compares them
					// as literal strings, so renaming an item means changing the matching
					// comparison too.
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("Add ToolWindow", null, null));
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("Add DocumentWindow", null, null));
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("Add PlaceHolder", null, null));		
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("Clear Content", null, null));		
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("Delete DockModel", null, null));
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("Copy", null, null));		
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("Paste", null, null));		
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("Properties", null, null));	
					itemsDockModel.Add(new FloatingMenu.FloatingMenuItem("About PlusDock...", null, null));	
					FloatingMenu.FloatingMenuGroup commandGroupDockModel = new FloatingMenu.FloatingMenuGroup("DockModel", itemsDockModel);

					FloatingMenu.FloatingMenuItemCollection itemsDockModelPos = new FloatingMenu.FloatingMenuItemCollection();
					itemsDockModelPos.Add(new FloatingMenu.FloatingMenuItem("Restore Layout...", null, null));		
					itemsDockModelPos.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
					itemsDockModelPos.Add(new FloatingMenu.FloatingMenuItem("Bring to Front", null, null));		
					itemsDockModelPos.Add(new FloatingMenu.FloatingMenuItem("Send to Back", null, null));		
					itemsDockModelPos.Add(new FloatingMenu.FloatingMenuItem("Align to Grid", null, null));		
					itemsDockModelPos.Add(new FloatingMenu.FloatingMenuItem("Lock Controls", null, null));		
					FloatingMenu.FloatingMenuGroup commandGroupDockModelLayout = new FloatingMenu.FloatingMenuGroup("Layout", itemsDockModelPos);
					// The Layout group starts collapsed, so only the DockModel group is expanded
					// when the menu first opens.
					commandGroupDockModelLayout.Collapsed = true;
																						   
					groups.Add(commandGroupDockModel);
					groups.Add(commandGroupDockModelLayout);


					commandMenu = new FloatingMenu("PlusDock Action Menu", groups);
					commandMenu.ItemClick += new EventHandler(commandMenu_ItemClick);
					commandMenu.ShowStart += new EventHandler(commandMenu_ShowStart);
				}
				// Swallow exceptions here by design.  If either of these 
				// services is null or throws an exception, it will just
				// mean that the designer will still function, probably
				// at a slower rate. 
				catch (InvalidOperationException) {}
				catch (ArithmeticException) {}
				catch (OutOfMemoryException) {}

				if (selectionService != null) 
				{
					// Makes the newly initialized model the current selection.
					selectionService.SetSelectedComponents(new IComponent[] { component });				
				}
			}

		}

		/// <summary>
		/// Detaches the three handlers added in Initialize, so the services and the model no longer
		/// hold references to this designer. Each one is guarded because it may never have been
		/// attached.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (model != null)
				{
					model.Resize -= new EventHandler(model_Resize);
				}
				if (selectionService != null)
				{
					selectionService.SelectionChanged -= new EventHandler(OnSelectionChanged);
				}
				if (componentChange != null)
				{
					componentChange.ComponentRemoving -= new ComponentEventHandler(OnComponentRemoving);
				}

			} 

			base.Dispose(disposing);
		}

		/// <summary>
		/// Reacts when the host removes a component. If the removed component is this designer's
		/// own, undisposed model, every DockPanel in AllPanels is destroyed and RootNode is reset
		/// inside one transaction. Any other removal only reaches the layout check at the end.
		/// Invalid cast, argument and invalid operation errors are swallowed.
		/// </summary>
		private void OnComponentRemoving(object source, ComponentEventArgs e)
		{
			try
			{
				if(e.Component is DockModel)
				{
					DockModel dm = e.Component as DockModel;

					if(dm == model && !dm.IsDisposed)
					{
						DesignerTransaction t = null;

						try 
						{
							try 
							{
								// The transaction is named after the site, e.g. a site named
								// dockModel1 gives "dockModel1-ModelRemove".
								string						compName		= e.Component.Site.Name;
								t											= designerHost.CreateTransaction(compName + "-ModelRemove");
							}
							catch (CheckoutException) 
							{
								if (t != null)
									t.Cancel();
								// A CheckoutException is rethrown. The outer catch clauses don't
								// cover that type, so it propagates to the host.
								throw;
							}

							PropertyDescriptor pd			= TypeDescriptor.GetProperties(dm)["RootNode"];
							RaiseComponentChanging(pd);

							// Loops over an array copy, so the bound held in length stays fixed
							// while panels are destroyed.
							object[] o						= dm.AllPanels.ToArray();
							int length						= o.Length;
							for(int i = 0; i < length; i++)
							{
								if(o[i] is DockPanel)
								{
									DockPanel dp			= o[i] as DockPanel;
									designerHost.DestroyComponent(dp);
								}
							}

							// Once its panels are gone, the model gets an empty tree, and the
							// change is then reported for RootNode.
							dm.RootNode						= new DockModelTreeNode();
							RaiseComponentChanged( pd, null, null );
						}
						finally 
						{
							if (t != null)
							{
								// Committed in finally, so the transaction is closed even when
								// destroying a panel throws.
								t.Commit();
							}
						}
					}		
				}

			}
			catch(InvalidCastException)
			{}
			catch(ArgumentException)
			{}
			catch(InvalidOperationException)
			{}

			// this is neccessary, since if you now delete the container panel
			// the panels in the rootcontainer will be moved
			// to the rootcontainer control of the current model
			// BUT, the layout is wrong afterwards
			if(model.RootContainer.Controls.Count == 0)
			{
				model.RefreshLayout();
			}
		} 

		/// <summary>
		/// Keeps the floating menu and the repaints in step with the selection. The menu is hidden
		/// on any selection change. The model repaints while it is selected and once more right
		/// after it loses the selection. A single selected tool window becomes the manager's active
		/// window.
		/// </summary>
		private void OnSelectionChanged(object source, System.EventArgs e)
		{
			if ( commandMenu.Visible )
				commandMenu.Hide();

			if(this.selectionService.PrimarySelection == this.Component)
			{
				this.meselected = true;
			}
			else
			{
				// Repaints only on the transition away from the model. After that, meselected is
				// false, so later changes that don't involve the model cause no repaint.
				if(this.meselected)
					this.Control.Refresh();
				this.meselected = false;
			}

			// Activates the window only when exactly one component is selected and it is a
			// DockPanelToolWindow.
			if(this.selectionService.SelectionCount == 1 && this.selectionService.PrimarySelection is DockPanelToolWindow)
			{
				try
				{
					if(this.selectionService.PrimarySelection is DockPanelToolWindow)
					{
						model.Manager.SetActiveWindow(this.selectionService.PrimarySelection as DockPanel); 
					}
					else
						if(this.selectionService.PrimarySelection is DockPanelToolWindowBody)
					{
						model.Manager.SetActiveWindow((this.selectionService.PrimarySelection as DockPanelToolWindowBody).Selector.ParentDockPanel); 
					}
				}
				catch(InvalidCastException)
				{}
				catch(ArgumentException)
				{}
				catch(InvalidOperationException)
				{}
			}

			if(this.meselected)
				this.Control.Refresh();
		}


		#region Actions

		/// <summary>
		/// Writes the current layout to an XML file picked by the user. Nothing in the model
		/// changes, so no transaction is opened. Only invalid cast, argument and invalid operation
		/// errors are turned into a message box; others propagate.
		/// </summary>
		internal void OnSaveLayout(object source, System.EventArgs e)
		{
			SaveFileDialog fileDialog = new SaveFileDialog();
			fileDialog.AddExtension = true;
			fileDialog.CheckPathExists = true;
			fileDialog.DefaultExt = "xml";
			fileDialog.Filter = "Xml Files (.xml)|*.xml";
			fileDialog.OverwritePrompt = true;
			fileDialog.Title = "Select the destination file:";
			fileDialog.ValidateNames = true;

			if(fileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					model.SaveLayout(fileDialog.FileName);
				}
				catch(InvalidCastException)
				{
					System.Windows.Forms.MessageBox.Show(SR.GetString("designerMessage5"));
				}
				catch(ArgumentException)
				{
					System.Windows.Forms.MessageBox.Show(SR.GetString("designerMessage5"));
				}
				catch(InvalidOperationException)
				{
					System.Windows.Forms.MessageBox.Show(SR.GetString("designerMessage5"));
				}
			}
		}

		/// <summary>
		/// Replaces the layout with one read from an XML file. The change is recorded on RootNode
		/// inside a transaction. Nothing happens unless a file is chosen and designerHost is set.
		/// </summary>
		internal void OnRestoreLayout(object source, System.EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.AddExtension = true;
			fileDialog.CheckFileExists = true;
			fileDialog.CheckPathExists = true;
			fileDialog.DefaultExt = "xml";
			fileDialog.Filter = "Xml Files (.xml)|*.xml";
			fileDialog.Title = "Select the file:";
			fileDialog.ValidateNames = true;

			if(fileDialog.ShowDialog() == DialogResult.OK)
			{
				DesignerTransaction t				= null;
				PropertyDescriptor pd				= TypeDescriptor.GetProperties(model)["RootNode"];

				if (designerHost != null) 
				{
					try 
					{
						try 
						{
							string						compName		= this.Component.Site.Name;
							t											= designerHost.CreateTransaction(compName + "-Restore");

							RaiseComponentChanging(pd);

						}
						catch (CheckoutException) 
						{
							if (t != null)
								t.Cancel();
							throw;
						}

						try
						{
							// Passes this designer together with the file name. If restoring
							// throws one of the three caught types, a message is shown but
							// RaiseComponentChanged still runs, so the host still sees a RootNode
							// change.
							model.RestoreDesignTimeLayout(this, fileDialog.FileName);
						}
						catch(InvalidCastException)
						{
							System.Windows.Forms.MessageBox.Show(SR.GetString("designerMessage1"));
						}
						catch(ArgumentException)
						{
							System.Windows.Forms.MessageBox.Show(SR.GetString("designerMessage1"));
						}
						catch(InvalidOperationException)
						{
							System.Windows.Forms.MessageBox.Show(SR.GetString("designerMessage1"));
						}

						RaiseComponentChanged( pd, null, null );
					}
					finally 
					{
						if (t != null)
						{
							t.Commit();
						}

						// Runs in finally, so the model is rebuilt, refreshed and selected again
						// even when an exception escapes the restore.
						model.RecreateLayout();
						model.Refresh(true);
					
						selectionService.SetSelectedComponents(new object[] {model}, SelectionTypes.Auto);
					}
				}
			}
		}

		/// <summary>
		/// Creates a sited DockPanelToolWindow with a unique name and copies that name into
		/// WindowName. It then inserts the window on the left of the model, inside a transaction
		/// recorded as a RootNode change.
		/// </summary>
		internal void OnAddToolWindow(object source, System.EventArgs e)
		{
			DockPanelToolWindow toolWindow	= null;

			DesignerTransaction t			= null;

			PropertyDescriptor pd			= TypeDescriptor.GetProperties(model)["RootNode"];

			if (designerHost != null) 
			{
				try 
				{
					try 
					{
						string						compName		= this.Component.Site.Name;
						t											= designerHost.CreateTransaction(compName + "-ToolWindow");

						RaiseComponentChanging(pd);

					}
					catch (CheckoutException) 
					{
						if (t != null)
							t.Cancel();
						throw;
					}

					// GenerateNewName picks the first free name. For example, with toolWindow1
					// taken, the new window becomes toolWindow2.
					toolWindow				= (DockPanelToolWindow)designerHost.CreateComponent(typeof(DockPanelToolWindow), GenerateNewName( DesignedPart.ToolWindow, designerHost ));
			
					string name				= null;
					// Reads the Name back through the type descriptor. If it isn't exposed as a
					// string, WindowName keeps its own value.
					PropertyDescriptor pdName	= TypeDescriptor.GetProperties(toolWindow)["Name"];
					if (pdName != null && pdName.PropertyType == typeof(string)) 
					{
						name				= (string)pdName.GetValue(toolWindow);
					}
		                    	
					if (name != null)
					{
						toolWindow.WindowName = name;
					}

					model.InsertContent(toolWindow, DockEntryMode.Left);

					RaiseComponentChanged( pd, null, null );
				}
				finally 
				{
					if (t != null)
					{
						t.Commit();
					}

					// Invalidated after the commit, so the new window repaints once the whole
					// transaction is done.
					if(toolWindow != null)
						toolWindow.InvalidateWindow();

					selectionService.SetSelectedComponents(new Component[] {model}, SelectionTypes.Auto );
				}
			}
		}

		/// <summary>
		/// Same pattern as OnAddToolWindow for a DockPanelDocument, without the WindowName step.
		/// The model is reselected only when a transaction was created.
		/// </summary>
		internal void OnAddDocument(object source, System.EventArgs e)
		{
			DesignerTransaction t			= null;

			PropertyDescriptor pd			= TypeDescriptor.GetProperties(model)["RootNode"];

			if (designerHost != null) 
			{
				try 
				{
					try 
					{
						string						compName		= this.Component.Site.Name;
						t											= designerHost.CreateTransaction(compName + "-Document");

						RaiseComponentChanging(pd);

					}
					catch (CheckoutException) 
					{
						if (t != null)
							t.Cancel();
						throw;
					}

					DockPanelDocument document		= (DockPanelDocument)designerHost.CreateComponent(typeof(DockPanelDocument), GenerateNewName( DesignedPart.DocumentWindow, designerHost ));

					model.InsertContent( document, DockEntryMode.Left);

					RaiseComponentChanged( pd, null, null );
				}
				finally 
				{
					if (t != null)
					{
						t.Commit();

						selectionService.SetSelectedComponents(new Component[] {model}, SelectionTypes.Auto );
					}
				}
			}
		}

		/// <summary>
		/// Same pattern for a DockPanelPlaceholder, inserted on the left.
		/// </summary>
		internal void OnAddPlaceholder(object source, System.EventArgs e)
		{
			DockPanelPlaceholder placeholder	= null;
			DesignerTransaction t				= null;

			PropertyDescriptor pd				= TypeDescriptor.GetProperties(model)["RootNode"];

			if (designerHost != null) 
			{
				try 
				{
					try 
					{
						string						compName		= this.Component.Site.Name;
						t											= designerHost.CreateTransaction(compName + "-Placeholder");

						RaiseComponentChanging(pd);
					}
					catch (CheckoutException) 
					{
						if (t != null)
							t.Cancel();
						throw;
					}

					placeholder			= (DockPanelPlaceholder)designerHost.CreateComponent(typeof(DockPanelPlaceholder), GenerateNewName( DesignedPart.Placeholder, designerHost ));

					model.InsertContent( placeholder, DockEntryMode.Left);

					RaiseComponentChanged( pd, null, null );
				}
				finally 
				{
					if (t != null)
					{
						t.Commit();

						selectionService.SetSelectedComponents(new Component[] {model}, SelectionTypes.Auto );
					}
				}
			}
		}

		/// <summary>
		/// Destroys every panel of the model, including the pages and bodies inside tool windows
		/// and documents, and then resets RootNode. Each single destroy swallows invalid cast,
		/// argument and invalid operation errors, so one failure doesn't stop the rest. The whole
		/// change is one transaction on RootNode.
		/// </summary>
		internal void OnClear(object source, System.EventArgs e)
		{
			DesignerTransaction t				= null;

			PropertyDescriptor pd				= TypeDescriptor.GetProperties(model)["RootNode"];

			if (designerHost != null) 
			{
				try 
				{
					try 
					{
						string						compName		= this.Component.Site.Name;
						t											= designerHost.CreateTransaction(compName + "-Clear");

						RaiseComponentChanging(pd);

					}
					catch (CheckoutException) 
					{
						if (t != null)
							t.Cancel();
						throw;
					}

					// Layout of the root container stays suspended while panels are destroyed and
					// is resumed only after RootNode is reset.
					model.RootContainer.SuspendLayout();
					object[] o						= model.AllPanels.ToArray();
					int length						= o.Length;
					for(int i = 0; i < length; i++)
					{
						if(o[i] is DockPanelToolWindow)
						{
							DockPanelToolWindow toolWindow = o[i] as DockPanelToolWindow;

							// Pages are taken from the last index: the body first, then the page.
							// For example, with 3 pages, index 2 goes first, then 1, then 0.
							while (toolWindow.Pages.Count > 0) 
							{
								int idx = toolWindow.Pages.Count - 1;

								try 
								{
									if (toolWindow.Pages[idx].Body != null) 
									{
										designerHost.DestroyComponent(toolWindow.Pages[idx].Body);
									}
								}
								catch(InvalidCastException)
								{}
								catch(ArgumentException)
								{}
								catch(InvalidOperationException)
								{}

								try 
								{
									// Checks the index again in case destroying the body already
									// shrank Pages.
									if(idx < toolWindow.Pages.Count)
										designerHost.DestroyComponent(toolWindow.Pages[idx]);
								}
								catch(InvalidCastException)
								{}
								catch(ArgumentException)
								{}
								catch(InvalidOperationException)
								{}
							}

							toolWindow.Pages.Clear();

							try 
							{
								designerHost.DestroyComponent(toolWindow);
							}
							catch(InvalidCastException)
							{}
							catch(ArgumentException)
							{}
							catch(InvalidOperationException)
							{}
						}

						if(o[i] is DockPanelDocument)
						{
							DockPanelDocument document = o[i] as DockPanelDocument;

							// Documents are cleared the same way as tool windows: the last page
							// first, its body before the page.
							while (document.Pages.Count > 0) 
							{
								int idx = document.Pages.Count - 1;

								try 
								{
									designerHost.DestroyComponent(document.Pages[idx].Body);
								}
								catch(InvalidCastException)
								{}
								catch(ArgumentException)
								{}
								catch(InvalidOperationException)
								{}

								try 
								{
									if(idx < document.Pages.Count)
										designerHost.DestroyComponent(document.Pages[idx]);
								}
								catch(InvalidCastException)
								{}
								catch(ArgumentException)
								{}
								catch(InvalidOperationException)
								{}
							}

							document.Pages.Clear();

							try 
							{
								designerHost.DestroyComponent(document);
							}
							catch(InvalidCastException)
							{}
							catch(ArgumentException)
							{}
							catch(InvalidOperationException)
							{}
						}

						// Placeholders have no pages, so only the panel itself is destroyed.
						if(o[i] is DockPanelPlaceholder)
						{
							DockPanelPlaceholder placeholder = o[i] as DockPanelPlaceholder;

							try 
							{
								designerHost.DestroyComponent(placeholder);
							}
							catch(InvalidCastException)
							{}
							catch(ArgumentException)
							{}
							catch(InvalidOperationException)
							{}
						}
					}

					// The root container's controls are removed both before and after layout
					// resumes, around the reset to an empty RootNode.
					ControlManager.RemoveAll(model.RootContainer);
					model.RootNode						= new DockModelTreeNode();
					model.RootContainer.ResumeLayout();
					ControlManager.RemoveAll(model.RootContainer);
					model.Refresh();
					model.Enabled						= false;
					model.Enabled						= true;

					RaiseComponentChanged( pd, null, null );
				}
				finally 
				{
					if (t != null)
					{
						t.Commit();
					}
					// The model is selected again after any outcome that reaches finally, whether
					// or not a transaction was created.
					selectionService.SetSelectedComponents(new Component[] {model}, SelectionTypes.Auto);
				}
			}
		}

		/// <summary>
		/// Announces a coming change to the named property of the given model. The parameter hides
		/// the field of the same name.
		/// </summary>
		internal void RaisePropertyChanging(DockModel model, string propertyName)
		{
			PropertyDescriptor pd				= TypeDescriptor.GetProperties(model)[propertyName];
			RaiseComponentChanging(pd);
		}

		/// <summary>
		/// The matching after-change notice for RaisePropertyChanging, passing no old or new
		/// values.
		/// </summary>
		internal void RaisePropertyChanged(DockModel model, string propertyName)
		{
			PropertyDescriptor pd				= TypeDescriptor.GetProperties(model)[propertyName];
			RaiseComponentChanged(pd, null, null );
		}

		/// <summary>
		/// Creates a sited tool window. Its site name always comes from GenerateNewName.
		/// </summary>
		internal DockPanelToolWindow CreateToolWindow(string name)
		{
			return (DockPanelToolWindow)designerHost.CreateComponent(typeof(DockPanelToolWindow), GenerateNewName( DesignedPart.ToolWindow, designerHost ));
		}

		internal DockPanelDocument CreateDocument(string name)
		{
			return (DockPanelDocument)designerHost.CreateComponent(typeof(DockPanelDocument), GenerateNewName( DesignedPart.DocumentWindow, designerHost ));
		}

		internal DockPanelPlaceholder CreatePlaceholder(string name)
		{
			return (DockPanelPlaceholder)designerHost.CreateComponent(typeof(DockPanelPlaceholder), GenerateNewName( DesignedPart.Placeholder, designerHost ));
		}

		/// <summary>
		/// With non-empty text, creates a body and a page, sets the page's Text, assigns the body
		/// between change notices on the page's Body property, and then parents the page to the
		/// window and appends it to Pages. With empty text it returns a bare page that is neither
		/// attached nor given a body. The name must not be null, since its Length is read first.
		/// </summary>
		internal DockPanelToolWindowPage CreateToolWindowPage(DockPanelToolWindow toolWindow, string name)
		{
			if(name.Length > 0)
			{
				DockPanelToolWindowBody body	= (DockPanelToolWindowBody)designerHost.CreateComponent(typeof(DockPanelToolWindowBody), GenerateNewName( DesignedPart.ToolWindowPageBody, designerHost ));

				DockPanelToolWindowPage page	= (DockPanelToolWindowPage)designerHost.CreateComponent(typeof(DockPanelToolWindowPage), GenerateNewName( DesignedPart.ToolWindowPage, designerHost ));
				string nameToWrite				= null;
				PropertyDescriptor pd				= TypeDescriptor.GetProperties(page)["Name"];
				if (pd != null && pd.PropertyType == typeof(string)) 
				{
					nameToWrite					= (string)pd.GetValue(page);
				}
		                    	
				if (nameToWrite != null && nameToWrite.StartsWith("dockPanelToolWindowPage"))
					nameToWrite					= nameToWrite.Replace("dockPanelToolWindowPage", "toolWindowPage");

				page.Text						= name;

				PropertyDescriptor pdBody			= TypeDescriptor.GetProperties(page)["Body"];
				RaiseComponentChanging(pdBody);

				page.Body						= body;

				RaiseComponentChanged(pdBody, null, null );

				page.Parent						= toolWindow;

				toolWindow.Pages.Add(page);
	
				return page;
			}
			else
			{
				return (DockPanelToolWindowPage)designerHost.CreateComponent(typeof(DockPanelToolWindowPage), GenerateNewName( DesignedPart.ToolWindowPage, designerHost ));
			}
		}

		/// <summary>
		/// The document counterpart of CreateToolWindowPage, with the same two cases and the same
		/// order of steps.
		/// </summary>
		internal DockPanelDocumentPage CreateDocumentPage(DockPanelDocument document, string name)
		{
			if(name.Length > 0)
			{
				DockPanelDocumentBody body	= (DockPanelDocumentBody)designerHost.CreateComponent(typeof(DockPanelDocumentBody), GenerateNewName( DesignedPart.DocumentWindowPageBody, designerHost ));

				DockPanelDocumentPage page	= (DockPanelDocumentPage)designerHost.CreateComponent(typeof(DockPanelDocumentPage), GenerateNewName( DesignedPart.DocumentWindowPage, designerHost ));
				string nameToWrite				= null;
				PropertyDescriptor pd				= TypeDescriptor.GetProperties(page)["Name"];
				if (pd != null && pd.PropertyType == typeof(string)) 
				{
					nameToWrite					= (string)pd.GetValue(page);
				}
		                    	
				if (nameToWrite != null && nameToWrite.StartsWith("dockPanelDocumentPage"))
					nameToWrite					= nameToWrite.Replace("dockPanelDocumentPage", "documentPage");

				page.Text						= name;

				PropertyDescriptor pdBody			= TypeDescriptor.GetProperties(page)["Body"];
				RaiseComponentChanging(pdBody);

				page.Body						= body;

				RaiseComponentChanged(pdBody, null, null );

				page.Parent						= document;

				document.Pages.Add(page);
	
				return page;
			}
			else
			{
				return (DockPanelDocumentPage)designerHost.CreateComponent(typeof(DockPanelDocumentPage), GenerateNewName( DesignedPart.DocumentWindowPage, designerHost ));
			}
		}
		#endregion

		/// <summary>
		/// Sets disableDrawGrid around the base painting so the grid isn't drawn, and clears it in
		/// finally. It then adds the border and the hint on top.
		/// </summary>
		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			try
			{
				disableDrawGrid				= true;
				
				base.OnPaintAdornments(pe);

				if(model == null)
					return;

				if(model.BorderStyle == BorderStyle.FixedSingle)
				{
					// Drawn only for FixedSingle: a 2-pixel dashed pen aligned inset, so the line
					// stays inside the client rectangle.
					Pen borderPen = new Pen(SystemColors.ControlDarkDark, 2);
			
					try
					{
						borderPen.Alignment = PenAlignment.Inset;
						borderPen.DashStyle = DashStyle.Dash;

						Rectangle borderRect= model.ClientRectangle;

						pe.Graphics.DrawRectangle(borderPen, borderRect);
					}
					finally
					{
						if (borderPen != null)
							borderPen.Dispose();
					}
				}

				// The hint appears only while the root container has no controls. It is centred in
				// that area shrunk by 10 pixels on every side, e.g. 300x200 becomes 280x180 at
				// offset (10,10).
				if(model.RootContainer.Controls.Count == 0)
				{
					Font helpFont		= new Font("Tahoma", 8);
					Rectangle rect		= model.RootContainer.ClientRectangle;
					rect.Inflate(-10, -10);

					StringFormat helpSf	= new StringFormat(StringFormat.GenericDefault);
					helpSf.Alignment	= StringAlignment.Center;
					helpSf.LineAlignment= StringAlignment.Center;
		
					pe.Graphics.DrawString("To add panels, right click for the action menu or use the commands available under the property grid." + Environment.NewLine + "You can add Tool Windows, Document Windows and Placeholders", helpFont, SystemBrushes.ControlText, rect, helpSf);

					helpSf.Dispose();
					helpFont.Dispose();
				}
			}
			finally
			{
				disableDrawGrid				= false;
			}
		}

		/// <summary>
		/// Returns false during OnPaintAdornments so the base painting skips the grid; at all other
		/// times it defers to the base setting.
		/// </summary>
		protected override bool DrawGrid
		{
			get
			{
				if(disableDrawGrid)
					return false;
				else
					return base.DrawGrid;
			}
		}

		/// <summary>
		/// Rebuilt on every get. The six verbs call the same Actions methods as the floating menu,
		/// but Clear runs here without a confirmation prompt.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				verbs										= new DesignerVerbCollection();
				verbs.Add(new DesignerVerb("Add ToolWindow", new EventHandler(OnAddToolWindow)));
				verbs.Add(new DesignerVerb("Add Document", new EventHandler(OnAddDocument)));
				verbs.Add(new DesignerVerb("Add Placeholder", new EventHandler(OnAddPlaceholder)));
				verbs.Add(new DesignerVerb("Clear", new EventHandler(OnClear)));
				verbs.Add(new DesignerVerb("Save Layout", new EventHandler(OnSaveLayout)));
				verbs.Add(new DesignerVerb("Restore Layout", new EventHandler(OnRestoreLayout)));

				return verbs;
			}
		}

		/// <summary>
		/// Reports the model's panels as belonging to it, so host operations that follow associated
		/// components, such as copying, include them.
		/// </summary>
		public override ICollection AssociatedComponents
		{
			get
			{
				return model.AllPanels;
			}
		}

		/// <summary>
		/// Replaces the standard context menu with the floating menu, hiding it first if it is
		/// already open. It opens offset 10 pixels up and to the left of the click.
		/// </summary>
		protected override void OnContextMenu( int x, int y )
		{
			if ( commandMenu != null )
			{
				if ( commandMenu.Visible )
					commandMenu.Hide();
				commandMenu.Show( x - 10, y - 10, 255 );
			}
			else
				base.OnContextMenu( x, y );
		}

		protected override void WndProc(ref Message m)
		{
			switch ( m.Msg ) 
			{
				// Any left click on the model hides an open floating menu. The message still
				// reaches base.WndProc afterwards.
				case NativeMethods.WM_LBUTTONDOWN:
					// hide command menu when the left mouse button gets pressed
					if ( commandMenu != null )
						if ( commandMenu.Visible )
							commandMenu.Hide();
                    break;
			} 

			base.WndProc(ref m);
		}

		/// <summary>
		/// Reports no drop effect, so nothing can be dragged onto the model.
		/// </summary>
		protected override void OnDragOver(DragEventArgs de)
		{
			de.Effect						= DragDropEffects.None;
		}

		/// <summary>
		/// The drop is refused as well; the effect stays None.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs de)
		{
			de.Effect						= DragDropEffects.None;
		}

		/// <summary>
		/// Refuses toolbox items: it shows a message and returns null instead of creating
		/// components.
		/// </summary>
		protected override IComponent[] CreateToolCore(ToolboxItem tool, int x, int y, int width, int height, bool hasLocation, bool hasSize)
		{
			MessageBox.Show(SR.GetString("designerMessage4"));
			return null;
		}

		/// <summary>
		/// Replaces the ShowSingleTabs descriptor with one bound to this designer. The property
		/// grid and serializer then go through the shadow property below, while Initialize keeps
		/// the control's own value at true.
		/// </summary>
		protected override void PreFilterProperties( IDictionary properties ) 
		{ 
			base.PreFilterProperties( properties ); 

			string[] propsToShadow	= new string[] {"ShowSingleTabs"};

			Attribute[] prop		= new Attribute[] {};

			int i; 
			for ( i = 0; i < propsToShadow.Length; ++i ) 
			{ 
				PropertyDescriptor oldProp		= (PropertyDescriptor)properties[ propsToShadow[i] ];

				if ( oldProp != null ) 
				{ 
					properties[ propsToShadow[i] ]= TypeDescriptor.CreateProperty(typeof(DockModelDesigner), oldProp, prop); 
				} 
			} 
		}

		[Category("Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[SettingsBindable(true)]
		[TypeConverter(typeof(System.ComponentModel.BooleanConverter))]
		[Description("Gets or sets a value indicating whether the shadow property is shown always.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool ShowSingleTabs
		{
			// Reads the design-time value from ShadowProperties rather than from the control.
			get { return (bool)this.ShadowProperties["ShowSingleTabs"]; }
			set
			{ 
				this.ShadowProperties["ShowSingleTabs"]	= value;
			}
		}

		private bool DefaultShowSingleTabs
		{
			get 
			{ 
				return true; 
			}
		}

		/// <summary>
		/// Serialized only when it differs from the default of true, so only a false value is
		/// written.
		/// </summary>
		private bool ShouldSerializeShowSingleTabs()
		{ 
			bool serialize							= (this.ShowSingleTabs != this.DefaultShowSingleTabs); 

			return serialize; 
		}

		/// <summary>
		/// Restores the shadow value to true, the default.
		/// </summary>
		private void ResetShowSingleTabs()
		{
			this.ShowSingleTabs						= this.DefaultShowSingleTabs;
		}
		

		/// <summary>
		/// A resize refreshes the model with false, without a full rebuild.
		/// </summary>
		private void model_Resize(object sender, EventArgs e)
		{
			model.Refresh(false);
		}

		/// <summary>
		/// Picks a base name for the part and appends 1, 2, 3 and so on until the reference service
		/// finds no component with that name. For example, with docWindow1 and docWindow2 present,
		/// DocumentWindow yields docWindow3. A part with no case keeps the empty base, so its names
		/// are just "1", "2" and so on.
		/// </summary>
		internal static string GenerateNewName(DesignedPart part, IDesignerHost des)
		{
			int i								= 1;
			bool b;
			IReferenceService rs = des.GetService(typeof(IReferenceService)) as IReferenceService;

			string newName;

			string baseName						= "";
			switch(part)
			{
				case DesignedPart.DocumentWindow:
					baseName					= "docWindow";
					break;
				case DesignedPart.DocumentWindowPage:
					baseName					= "docWindowPage";
					break;
				case DesignedPart.DocumentWindowPageBody:
					baseName					= "docWindowBody";
					break;
				case DesignedPart.Model:
					baseName					= "dockModel";
					break;
				case DesignedPart.Placeholder:
					baseName					= "Placeholder";
					break;
				case DesignedPart.ToolWindow:
					baseName					= "toolWindow";
					break;
				case DesignedPart.ToolWindowPage:
					baseName					= "toolWindowPage";
					break;
				case DesignedPart.ToolWindowPageBody:
					baseName					= "toolWindowBody";
					break;
			}

			do
			{
				newName							= baseName + i.ToString();
				// i is incremented after the test, but newName keeps the number that was checked,
				// so the returned name is the free one.
				b = rs.GetReference(newName) != null;

				i++;
			}
			while (b);

			return newName;
		}

		/// <summary>
		/// Hides the menu and then dispatches on the clicked item's text. Each text must match the
		/// string used when the item was created in Initialize.
		/// </summary>
		private void commandMenu_ItemClick( object sender, EventArgs e )
		{
			commandMenu.Hide();

			FloatingMenu.FloatingMenuItem item = sender as FloatingMenu.FloatingMenuItem;

			if ( sender != null )
			{
				if ( item.Text == "Add ToolWindow" )
				{
					OnAddToolWindow( this, EventArgs.Empty );
				}
				else if ( item.Text == "Add DocumentWindow" )
				{
					OnAddDocument( this, EventArgs.Empty );
				}
				else if ( item.Text == "Add PlaceHolder" )
				{
					OnAddPlaceholder( this, EventArgs.Empty );
				}
				else if ( item.Text == "Delete DockModel" )
				{
					// Selects the model and runs the host's own Delete command. Removing the model
					// is then handled in OnComponentRemoving.
					Component[] cmps;
					cmps = new Component[] { model };
					selectionService.SetSelectedComponents( cmps );
					mcOldDelete.Invoke();
				}
				else if ( item.Text == "Clear Content" )
				{
					// Clear Content runs OnClear only after the user confirms with Yes.
					if (MessageBox.Show(SR.GetString("areYouSureWindows"), "Confirm", MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.Yes) 
					{
						OnClear( this, EventArgs.Empty );
					}
				}
				else if ( item.Text == "Properties" )
				{
					if ( uiService != null )
					{
						// Opens the property browser through the UI service, if the host supplied
						// one.
						uiService.ShowToolWindow(StandardToolWindows.PropertyBrowser);
					}
				}
				else if ( item.Text == "About PlusDock..." )
				{
					About sliceAbout			= new About();
					sliceAbout.ShowDialog();
				}
				else if ( item.Text == "Copy" )
				{
					mcOldCmdCopy.Invoke();
				}
				else if ( item.Text == "Paste" )
				{
					mcOldCmdPaste.Invoke();
				}
				else if ( item.Text == "Bring to Front" )
				{
					mcOldBringFront.Invoke();
				}
				else if ( item.Text == "Send to Back" )
				{
					mcOldSendBack.Invoke();
				}
				else if ( item.Text == "Align to Grid" )
				{
					mcOldAlignGrid.Invoke();
				}
				else if (item.Text == "Restore Layout...")
				{
					OnRestoreLayout(this, EventArgs.Empty);
				}
				
			}		
		}

		private void commandMenu_ShowStart( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Turns off the generic drag box, in line with the drag and drop handlers that refuse
		/// every drop.
		/// </summary>
		protected override bool AllowGenericDragBox
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Created on the first access and reused afterwards. It holds a single DockModelActionList
		/// for the model.
		/// </summary>
		public override DesignerActionListCollection ActionLists 
		{
			get 
			{
				if (actionLists == null) 
				{
					actionLists = new DesignerActionListCollection();
					actionLists.Add(new DockModelActionList(this.Component));
				}
				return actionLists;
			}
		}
	}
}
