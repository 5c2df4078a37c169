/*
 * Gives a tabbed document panel its design-time behavior inside a dock model. It limits which
 * designers may parent it, offers verbs and menus to add, remove and clear pages, and wraps page
 * changes in designer transactions with changing/changed notifications. Initialize hooks selection
 * and component-change events, and Dispose unhooks them. OnComponentRemoved and the page-removal
 * paths share the preventReentry flag so that destroying a page's body and page does not recurse.
 * WndProc handles header mouse messages to select pages, press arrow and close buttons, and start
 * a drag; StopDraggingDocument then either moves the page to another document or shows the
 * tab-group menu that NewTabGroup serves.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using Pelmero.Runtime.InteropServices;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Windows.Forms;
using System.Windows.Forms.Design;

namespace Pelmero.Windows.Forms.Docking.Design
{
	/// <summary>
	/// Designer for DockPanelDocument. The ParentControlDesigner base provides child hosting, grid
	/// drawing and the ShadowProperties store used for CloseWhenEmpty and KeepPlaceOnClose.
	/// </summary>
	internal sealed class DockPanelDocumentDesigner : System.Windows.Forms.Design.ParentControlDesigner
	{
		/// <summary>
		/// Windows mouse message ids that WndProc checks. Only these four messages trigger the
		/// header hit-test, and some presses and releases over a tab are consumed here instead of
		/// reaching the base designer.
		/// </summary>
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_LBUTTONDBLCLK = 0x0203;

		/// <summary>
		/// Created lazily by the ActionLists getter and then reused.
		/// </summary>
		private DesignerActionListCollection actionLists;
		/// <summary>
		/// Floating command menu built in Initialize. If building it throws one of the caught
		/// exceptions it may stay null, and OnContextMenu then falls back to the base context menu.
		/// </summary>
		private FloatingMenu commandMenu;
		/// <summary>
		/// Looked up in Initialize; the Properties menu item uses it to show the property browser
		/// and skips that when it is null.
		/// </summary>
		private IUIService uiService = null;
		private IMenuCommandService menuService = null;
		/// <summary>
		/// The host's standard commands found at Initialize time. The Copy, Paste and Delete Window
		/// menu items forward to these stored commands.
		/// </summary>
		private MenuCommand mcOldAlignGrid = null;
		private MenuCommand mcOldBringFront = null;
		private MenuCommand mcOldCmdCopy = null;
		private MenuCommand mcOldCmdCut = null;
		private MenuCommand mcOldCmdPaste = null;
		private MenuCommand mcOldDelete = null;
		private MenuCommand mcOldLockControls = null;
		private MenuCommand mcOldSendBack = null;
		/// <summary>
		/// Replaced with a fresh collection on every Verbs read, so the Enabled flags always match
		/// the current page state.
		/// </summary>
		private DesignerVerbCollection verbs = null;
		private DockPanelDocument document = null;
		private IDesignerHost designerHost = null;
		private ISelectionService selectionService = null;
		private IComponentChangeService componentChange = null;
		/// <summary>
		/// True only while OnPaintAdornments runs, which makes DrawGrid report false while the base
		/// class paints adornments.
		/// </summary>
		private bool disableDrawGrid = false;
		/// <summary>
		/// Header-client point where the left button went down over a tab. Point.Empty means there
		/// is no pending drag origin, and the mouse-move threshold test is skipped.
		/// </summary>
		private Point oldPoint = Point.Empty;
		/// <summary>
		/// The page whose selector currently shows the designer-selected highlight, kept so the
		/// highlight can be removed when the selection moves on.
		/// </summary>
		private DockPanelDocumentPage oldSelectedPage = null;
		/// <summary>
		/// Context menu shown when a dragged page is dropped back on its own document. Its Tag
		/// carries the drop target to NewTabGroup.
		/// </summary>
		private PlusContextMenu contextMenu = null;
		private DesignerVerb clearVerb = null;
		/// <summary>
		/// Blocks OnComponentRemoved from running again while it destroys a body and page; those
		/// destroys raise ComponentRemoved again.
		/// </summary>
		private System.Boolean preventReentry = false;
		/// <summary>
		/// Whether this document was the primary selection at the last selection change. It decides
		/// when to refresh so the header hatch is drawn or erased.
		/// </summary>
		private bool meselected = false;
		/// <summary>
		/// startdrag is set by a left press over a tab; dragging becomes true only after the mouse
		/// moves past the system double-click rectangle.
		/// </summary>
		private bool startdrag = false;
		private bool dragging = false;


		public DockPanelDocumentDesigner()
			: base()
		{
		}

		/// <summary>
		/// Only DockPanelDocument controls are accepted as children of this designer.
		/// </summary>
		public override System.Boolean CanParent(System.Windows.Forms.Control control)
		{
			return (control is DockPanelDocument);
		}

		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize(component);
			// Inherited components skip all setup. document stays null, so Verbs,
			// AssociatedComponents and WndProc fall back to the base behavior.
			if (Inherited)
				return;
			if (!(Control is DockPanelDocument))
				throw new System.ArgumentException(SR.GetString("invalidControl"), "component");

			disableDrawGrid = false;
			designerHost = null;
			selectionService = null;
			componentChange = null;
			// The shadow copies start from the live document's values, but the property-descriptor
			// checks below overwrite both.
			document = Control as DockPanelDocument;
			this.CloseWhenEmpty = this.document.CloseWhenEmpty;
			this.KeepPlaceOnClose = this.document.KeepPlaceOnClose;

			// Icons for the two tab-group menu items are read from bitmaps embedded in this
			// assembly.
			System.Drawing.Bitmap vertIcon = new Bitmap(GetType().Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.VerticalGroup.bmp"));
			System.Drawing.Bitmap horzIcon = new Bitmap(GetType().Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.HorizontalGroup.bmp"));
			this.contextMenu = new PlusContextMenu();
			contextMenu.Model = document.Model;
			contextMenu.MenuItems.Add(new PlusMenuItem("New Horizontal Tab Group", horzIcon));
			contextMenu.MenuItems.Add(new PlusMenuItem("New Vertical Tab Group", vertIcon));
			PlusMenuItem splitter = new PlusMenuItem("-");
			splitter.Text = "-";
			contextMenu.MenuItems.Add(splitter);
			contextMenu.MenuItems.Add(new PlusMenuItem("Cancel"));

			// Only the first two items get Click handlers here; the separator and Cancel items get
			// none.
			contextMenu.MenuItems[0].Click += new EventHandler(NewHorizontalTabGroup);
			contextMenu.MenuItems[1].Click += new EventHandler(NewVerticalTabGroup);

			// A value that ShouldSerializeValue reports as serialized is copied into the shadow
			// property; otherwise the shadow defaults to true. For example, a document serialized
			// with KeepPlaceOnClose false keeps false in the shadow, while an unserialized one
			// gets true.
			PropertyDescriptor desc = TypeDescriptor.GetProperties(component.GetType())["KeepPlaceOnClose"];
			if (desc != null && desc.PropertyType == typeof(System.Boolean) && desc.ShouldSerializeValue(component))
				this.KeepPlaceOnClose = (System.Boolean)desc.GetValue(component);
			else
				this.KeepPlaceOnClose = true;

			desc = TypeDescriptor.GetProperties(component.GetType())["CloseWhenEmpty"];
			if (desc != null && desc.PropertyType == typeof(System.Boolean) && desc.ShouldSerializeValue(component))
				this.CloseWhenEmpty = (System.Boolean)desc.GetValue(component);
			else
				this.CloseWhenEmpty = true;

			// The live document is forced not to close when empty, so removing its last page in
			// the designer keeps it on screen. The value to serialize stays in the shadow
			// property.
			this.document.CloseWhenEmpty = false;

			// Any of these services may be missing; event handlers are attached only to the ones
			// that were found.
			componentChange = (IComponentChangeService)GetService(typeof(System.ComponentModel.Design.IComponentChangeService));
			designerHost = (IDesignerHost)GetService(typeof(System.ComponentModel.Design.IDesignerHost));
			selectionService = (ISelectionService)GetService(typeof(System.ComponentModel.Design.ISelectionService));
			if (selectionService != null)
				selectionService.SelectionChanged += new EventHandler(OnSelectionChanged);
			if (componentChange != null)
			{
				componentChange.ComponentRemoving += new ComponentEventHandler(OnComponentRemoving);
				componentChange.ComponentRemoved += new ComponentEventHandler(OnComponentRemoved);
			}

			// Menu setup is wrapped so that the three caught exception types leave the designer
			// usable, only without the floating menu.
			try
			{
				uiService = GetService(typeof(IUIService)) as IUIService;
				menuService = GetService(typeof(IMenuCommandService)) as IMenuCommandService;
				mcOldCmdCopy = menuService.FindCommand(StandardCommands.Copy);
				mcOldCmdPaste = menuService.FindCommand(StandardCommands.Paste);
				mcOldCmdCut = menuService.FindCommand(StandardCommands.Cut);
				mcOldBringFront = menuService.FindCommand(StandardCommands.BringToFront);
				mcOldSendBack = menuService.FindCommand(StandardCommands.SendToBack);
				mcOldAlignGrid = menuService.FindCommand(StandardCommands.AlignToGrid);
				mcOldLockControls = menuService.FindCommand(StandardCommands.LockControls);
				mcOldDelete = menuService.FindCommand(StandardCommands.Delete);
				// Item texts in both groups are matched literally in commandMenu_ItemClick, and
				// commandMenu_ShowStart toggles group 0 item 1 ("Remove Current Page"). Renaming
				// or reordering items must be mirrored there.
				FloatingMenu.FloatingMenuGroupCollection groups = new FloatingMenu.FloatingMenuGroupCollection();
				FloatingMenu.FloatingMenuItemCollection items0 = new FloatingMenu.FloatingMenuItemCollection();
				items0.Add(new FloatingMenu.FloatingMenuItem("Add Page", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("Remove Current Page", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("Clear Content", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("Delete Window", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("Copy", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("Paste", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("Properties", null, null));
				items0.Add(new FloatingMenu.FloatingMenuItem("About PlusDock...", null, null));
				FloatingMenu.FloatingMenuGroup group0 = new FloatingMenu.FloatingMenuGroup("Window", items0);
				FloatingMenu.FloatingMenuItemCollection items1 = new FloatingMenu.FloatingMenuItemCollection();
				items1.Add(new FloatingMenu.FloatingMenuItem("Add ToolWindow", null, null));
				items1.Add(new FloatingMenu.FloatingMenuItem("Add DocumentWindow", null, null));
				items1.Add(new FloatingMenu.FloatingMenuItem("Add PlaceHolder", null, null));
				items1.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
				items1.Add(new FloatingMenu.FloatingMenuItem("Save Layout...", null, null));
				items1.Add(new FloatingMenu.FloatingMenuItem("Restore Layout...", null, null));
				items1.Add(new FloatingMenu.FloatingMenuItem("-", null, null));
				items1.Add(new FloatingMenu.FloatingMenuItem("Clear Model", null, null));
				items1.Add(new FloatingMenu.FloatingMenuItem("Delete DockModel", null, null));
				FloatingMenu.FloatingMenuGroup group1 = new FloatingMenu.FloatingMenuGroup("DockModel", items1);
				groups.Add(group0);
				groups.Add(group1);
				commandMenu = new FloatingMenu("Window Action Menu", groups);
				commandMenu.ItemClick += new EventHandler(commandMenu_ItemClick);
				commandMenu.ShowStart += new EventHandler(commandMenu_ShowStart);
			}
			catch (InvalidOperationException exc) { }
			catch (ArithmeticException exc) { }
			catch (OutOfMemoryException exc) { }
			// Selects the new component so it is the primary selection right after it is added.
			if (selectionService != null)
				selectionService.SetSelectedComponents(new System.ComponentModel.IComponent[] { component });
		}

		/// <summary>
		/// Unsubscribing with new delegate instances works because delegates with the same target
		/// and method compare equal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (selectionService != null)
					selectionService.SelectionChanged -= new EventHandler(OnSelectionChanged);
				if (componentChange != null)
				{
					componentChange.ComponentRemoving -= new ComponentEventHandler(OnComponentRemoving);
					componentChange.ComponentRemoved -= new ComponentEventHandler(OnComponentRemoved);
				}

			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs before a component is destroyed. When it is this document and the document still
		/// sits in the model tree, destroying its pages and removing it from the model happen in
		/// one transaction reported as a RootNode change.
		/// </summary>
		private void OnComponentRemoving(System.Object source, ComponentEventArgs e)
		{
			if (e.Component == document)
			{
				if (!document.IsDisposed && this.document.Model != null)
				{
					if (this.document.Model.RootNode.SearchContent(this.document.Model.RootNode, e.Component as DockPanel) != null)
					{
						// this will reset our designerComponent [probably due to Dispose()]
						// we define a transaction
						DesignerTransaction trans = null;
						PropertyDescriptor memberDescriptor = TypeDescriptor.GetProperties(this.document.Model)["RootNode"];
						if (designerHost != null)
							try
							{
								string siteName;
								try
								{
									// We're changing model so define a transaction here
									siteName = e.Component.Site.Name;
									// The transaction name is the component's site name plus a
									// suffix, so the undo entry identifies which window it was.
									trans = designerHost.CreateTransaction(siteName + "-ToolWindow");

									// When object is removed we're modifying the model 
									this.RaiseComponentChanging(memberDescriptor);
								}
								catch (CheckoutException chk_exc)
								{
									trans.Cancel();
									throw;
								}
								// The check always succeeds here because e.Component equals
								// document; it only provides the typed reference.
								if (e.Component is DockPanelDocument)
								{
									DockPanelDocument dptw = e.Component as DockPanelDocument;
									if (dptw.Pages.Count > 0)
									{
										// do not use Clear, DestroyComponent handles a collection
										while (dptw.Pages.Count > 0)
										{
											// Pages are destroyed from the last one backwards. If
											// a destroy does not shrink the collection, the loop
											// breaks instead of spinning: with 3 pages, page_ix is
											// 2; a count that drops to 2 continues, while a count
											// still at 3 stops the loop.
											int page_ix = dptw.Pages.Count - 1;
											try
											{
												designerHost.DestroyComponent(dptw.Pages[page_ix]);
											}
											catch (InvalidCastException exc) { }
											catch (ArgumentException exc) { }
											catch (InvalidOperationException exc) { }
											if (dptw.Pages.Count > page_ix)
												break;
										}
									}
								}
								try
								{
									// The document is removed from the model only after its pages
									// are destroyed, so the model change and the page destruction
									// share one transaction.
									document.Model.RemoveContent(e.Component as DockPanel);
								}
								catch (InvalidCastException exc) { }
								catch (ArgumentException exc) { }
								catch (InvalidOperationException exc) { }

								this.RaiseComponentChanged(memberDescriptor, null, null);
							}
							finally
							{
								// Commit runs in finally, so the transaction is closed even when
								// an exception leaves the block.
								if (trans != null)
									trans.Commit();
							}
					}
				}
			}
		}

		/// <summary>
		/// Reacts after a page or page body owned by this document is removed by any path. It finds
		/// the matching page, removes its selector from the document, destroys the body and the
		/// page, then reselects.
		/// </summary>
		private void OnComponentRemoved(System.Object source, ComponentEventArgs e)
		{
			System.Boolean selectOwner = false;
			DockPanelDocumentPage dptp = null;
			DockPanelDocumentBody dptb = null;
			// A nested call raised by the DestroyComponent calls below returns immediately.
			if (this.preventReentry)
				return;
			try
			{
				if (document != null && !document.IsDisposed)
				{
					if (e.Component is DockPanelDocumentPage)
					{
						selectOwner = true;
						dptp = e.Component as DockPanelDocumentPage;
						// Pages and bodies that belong to another document are ignored.
						if (dptp.Parent != document)
							return;
						dptb = dptp.Body;
					}
					else if (e.Component is DockPanelDocumentBody)
					{
						dptb = e.Component as DockPanelDocumentBody;
						if (dptb.ParentDocument != document)
							return;
						// When a body was removed, its page is found through the document's body
						// lookup.
						dptp = document.Pages.GetPageByBody(dptb);
					}
					// Reentry is blocked as soon as a page is found. The flag is reset when this
					// handler finishes.
					if (dptp != null)
						preventReentry = true;
					// Only pages still in the collection are processed. Once a nested call has
					// taken a page out, Contains is false and nothing repeats.
					if (dptp != null && document.Pages.Contains(dptp))
					{
						// this will reset our document.Pages [the collection is being modified]
						// we define a transaction
						DesignerTransaction trans = null;
						PropertyDescriptor memberDescriptor = TypeDescriptor.GetProperties(document)["Pages"];
						if (designerHost != null)
						{
							try
							{
								string siteName;
								try
								{
									// We're changing pages so define a transaction here
									siteName = this.Component.Site.Name;
									trans = designerHost.CreateTransaction(siteName + "-DocumentPageRemove");

									// When objects are removed we're modifying document.Pages
									this.RaiseComponentChanging(memberDescriptor);
								}
								catch (CheckoutException chk_exc)
								{
									trans.Cancel();
									throw;
								}
								// Removing the selected page changes DockPanelDocument.SelectedIndex and
								// raises SelectedIndexChanged. Switching the active page may raise an
								// InvalidOperationException, so we insert a try/catch clause
								try
								{
									document.RemovePage(dptp.Selector);
								}
								catch (InvalidCastException exc) { }
								catch (ArgumentException exc) { }
								catch (InvalidOperationException exc) { }
								// Destroy selector and body now:
								// if we do this in ComponentRemoving event, we get an exception. 
								// DockPanelDocumentPage is also reformatting itself after deleting a body.
								// We've to prevent this!

								// Since we're removing DockPanelDocument.Pages only, we can set prevent reentry here!
								// If a call to DesignerHost.DestroyComponent raises this method recursively we block 
								// reentry first and enable second call:
								this.preventReentry = true;
								try
								{
									if (dptp.Body != null)
										designerHost.DestroyComponent(dptp.Body);
								}
								catch (InvalidCastException exc) { }
								catch (ArgumentException exc) { }
								catch (InvalidOperationException exc) { }

								try
								{
									designerHost.DestroyComponent(dptp);
								}
								catch (InvalidCastException exc) { }
								catch (ArgumentException exc) { }
								catch (InvalidOperationException exc) { }
								// Cleared here so the finally below and later removals start from
								// a known state; the outer finally clears it again on every exit
								// path.
								this.preventReentry = false;

								this.RaiseComponentChanged(memberDescriptor, null, null);
							}
							finally
							{
								if (trans != null)
									trans.Commit();
								// close pages collection editor:
								if (selectOwner)
								{
									// When a page itself was removed, the designer loader reloads
									// the design surface, which the original comment says closes
									// the pages collection editor.
									IDesignerLoaderService svc = (IDesignerLoaderService)GetService(typeof(IDesignerLoaderService));
									if (svc != null)
										svc.Reload();
								}
							}
							// After the removal the newly selected page is selected, or the
							// document when no page is selected.
							if (document.SelectedPage != null)
								selectionService.SetSelectedComponents(new System.ComponentModel.IComponent[] { document.SelectedPage }, SelectionTypes.Auto);
							else
								selectionService.SetSelectedComponents(new System.ComponentModel.Component[] { document }, SelectionTypes.Auto);
						}
					}
				}
			}
			catch (InvalidCastException exc) { }
			catch (ArgumentException exc) { }
			catch (InvalidOperationException exc) { }
			finally
			{
				this.preventReentry = false;
			}
		}

		private void OnSelectionChanged(System.Object source, EventArgs e)
		{
			// Any selection change closes the floating command menu.
			if (this.commandMenu.Visible)
				this.commandMenu.Hide();
			if (selectionService.PrimarySelection == Component)
			{
				this.meselected = true;
			}
			else
			{
				// Losing primary selection triggers a refresh so OnPaintAdornments redraws the
				// header without the hatch.
				if (this.meselected)
					this.Control.Refresh();
				this.meselected = false;
			}
			// Removes the designer-selected highlight from the previously selected page's tab and
			// repaints only that tab's bounds.
			if (this.oldSelectedPage != null && this.oldSelectedPage != selectionService.PrimarySelection)
			{
				this.oldSelectedPage.Selector.isDesignerSelected = false;
				this.oldSelectedPage.Selector.ParentDockPanel.Header.Invalidate(this.oldSelectedPage.Selector.Bounds);
				this.oldSelectedPage = null;
			}
			// Highlights the tab of a newly selected page and repaints only that tab area.
			if (selectionService.PrimarySelection is DockPanelDocumentPage && this.oldSelectedPage != selectionService.PrimarySelection)
			{
				this.oldSelectedPage = selectionService.PrimarySelection as DockPanelDocumentPage;
				this.oldSelectedPage.Selector.isDesignerSelected = true;
				this.oldSelectedPage.Selector.ParentDockPanel.Header.Invalidate(this.oldSelectedPage.Selector.Bounds);
			}
			if (this.meselected)
				this.Control.Refresh();
		}

		/// <summary>
		/// Adds a page by creating a body and a page through the designer host, so both get sites
		/// and generated names. It links them and appends the page to Pages inside one transaction.
		/// </summary>
		internal void OnAddPage(System.Object sender, EventArgs e)
		{
			DesignerTransaction trans = null;
			string siteName;
			PropertyDescriptor memberDescriptor = TypeDescriptor.GetProperties(this.document)["Pages"];
			if (designerHost != null)
				try
				{
					try
					{
						// We're changing pages so define a transaction here
						siteName = this.Component.Site.Name;
						trans = designerHost.CreateTransaction(siteName + "-DocumentPage");
						this.RaiseComponentChanging(memberDescriptor);
					}
					catch (CheckoutException chk_exc)
					{
						trans.Cancel();
						throw;
					}
					// add a new page into DockPanelDocument:
					DockPanelDocumentBody newBody = (DockPanelDocumentBody)designerHost.
						CreateComponent(typeof(DockPanelDocumentBody),
						DockModelDesigner.GenerateNewName(DesignedPart.DocumentWindowPageBody, designerHost));
					DockPanelDocumentPage newPage = (DockPanelDocumentPage)designerHost.
						CreateComponent(typeof(DockPanelDocumentPage),
						DockModelDesigner.GenerateNewName(DesignedPart.DocumentWindowPage, designerHost));
					// set copy Name to Text (not really necessary, but more like the Docking Application)
					string pageName = null;
					// The page's Text is copied from its generated Name when the Name property is
					// a string.
					PropertyDescriptor pdesc = TypeDescriptor.GetProperties(newPage)["Name"];
					if (pdesc != null && pdesc.PropertyType == typeof(String))
						pageName = (String)pdesc.GetValue(newPage);
					if (pageName != null)
						newPage.Text = pageName;
					// By setting Body we're modifying the page:
					PropertyDescriptor memberBodyDescriptor = TypeDescriptor.GetProperties(newPage)["Body"];
					this.RaiseComponentChanging(memberBodyDescriptor);
					newPage.Body = newBody;
					this.RaiseComponentChanged(memberBodyDescriptor, null, null);
					// The parent is set before the page is added to Pages.
					newPage.Parent = this.document;
					this.document.Pages.Add(newPage);
					this.RaiseComponentChanged(memberDescriptor, null, null);
					// The selection moves to the model and, after commit, back to the document, so
					// the document ends up selected again.
					selectionService.SetSelectedComponents(
						new System.ComponentModel.IComponent[] { this.document.Model });
				}
				finally
				{
					if (trans != null)
					{
						trans.Commit();
						selectionService.SetSelectedComponents(
							new System.ComponentModel.IComponent[] { this.document });
					}
				}
		}

		/// <summary>
		/// Removes the currently selected page: its selector leaves the document, then its body and
		/// the page are destroyed, all in one transaction.
		/// </summary>
		internal void OnRemovePage(System.Object sender, EventArgs e)
		{
			DesignerTransaction trans = null;
			PropertyDescriptor memberDescriptor;
			// With no selected page (index -1) nothing happens.
			if (document.SelectedIndex == -1)
				return;
			DockPanelDocumentPage page = document.Pages[document.SelectedIndex];
			if (page == null)
				return;
			trans = null;
			memberDescriptor = TypeDescriptor.GetProperties(this.document)["Pages"];
			if (designerHost != null)
				try
				{
					string siteName;
					try
					{
						// We're changing pages so define a transaction here
						siteName = this.Component.Site.Name;
						trans = designerHost.CreateTransaction(siteName + "-DocumentPage");

						// When objects are removed we're modifying DockPanelDocument.Pages
						this.RaiseComponentChanging(memberDescriptor);
					}
					catch (CheckoutException chk_exc)
					{
						trans.Cancel();
						throw;
					}
					// Remove selector from selector chain
					// Removing the selected page changes DockPanelDocument.SelectedIndex and
					// raises SelectedIndexChanged. Switching the active page may raise an
					// InvalidOperationException, so we insert a try/catch clause
					try
					{
						document.RemovePage(page);
					}
					catch (InvalidCastException exc) { }
					catch (ArgumentException exc) { }
					catch (InvalidOperationException exc) { }
					// Destroy selector and body now:
					// if we do this in ComponentRemoving event, we get an exception. 
					// DockPanelDocumentPage is also reformatting itself after deleting a body.
					// We've to prevent this!
					DockPanelDocumentBody dptb = page.Body;
					PropertyDescriptor memberDescriptorBody = TypeDescriptor.GetProperties(page)["Body"];
					this.RaiseComponentChanging(memberDescriptorBody);
					try
					{
						designerHost.DestroyComponent(dptb);
					}
					catch (InvalidCastException exc) { }
					catch (ArgumentException exc) { }
					catch (InvalidOperationException exc) { }
					this.RaiseComponentChanged(memberDescriptorBody, null, null);
					try
					{
						designerHost.DestroyComponent(page);
					}
					catch (InvalidCastException exc) { }
					catch (ArgumentException exc) { }
					catch (InvalidOperationException exc) { }
					this.RaiseComponentChanged(memberDescriptor, null, null);

					// When the last page is gone, the model is selected inside the transaction;
					// the finally still reselects the document after commit.
					if (document.Pages.Count == 0)
						selectionService.SetSelectedComponents(new System.ComponentModel.IComponent[] { this.document.Model });
				}
				finally
				{
					if (trans != null)
					{
						trans.Commit();
						selectionService.SetSelectedComponents(new System.ComponentModel.IComponent[] { this.document });
					}
				}
		}

		/// <summary>
		/// Clears all pages by repeatedly selecting index 0 and removing it. With 3 pages,
		/// OnRemovePage runs three times, each time on the current first page.
		/// </summary>
		internal void OnClearPages(System.Object sender, EventArgs e)
		{
			while (document.Pages.Count > 0)
			{
				document.SelectedIndex = 0;
				OnRemovePage(sender, e);
			}
		}

		private void OnSelectModel(System.Object sender, EventArgs e)
		{
			if (document.Model != null && selectionService != null)
				selectionService.SetSelectedComponents(new System.ComponentModel.IComponent[] { document.Model });
		}

		/// <summary>
		/// Lets callers report a change to a named property of a document. The descriptor is looked
		/// up on the given document, and the notification is raised through this designer's
		/// component.
		/// </summary>
		internal void RaisePropertyChanging(DockPanelDocument dptw, System.String propertyName)
		{
			PropertyDescriptor memberDescriptor = TypeDescriptor.GetProperties(dptw)[propertyName];
			this.RaiseComponentChanging(memberDescriptor);
		}

		internal void RaisePropertyChanged(DockPanelDocument dptw, System.String propertyName)
		{
			PropertyDescriptor memberDescriptor = TypeDescriptor.GetProperties(dptw)[propertyName];
			this.RaiseComponentChanged(memberDescriptor, null, null);
		}

		/// <summary>
		/// This document can be placed only under a component whose designer is a
		/// DockModelDesigner.
		/// </summary>
		public override System.Boolean CanBeParentedTo(System.ComponentModel.Design.IDesigner parentDesigner)
		{
			return (parentDesigner as DockModelDesigner != null);
		}

		/// <summary>
		/// The grid is suppressed while base adornments paint. When the document is the primary
		/// selection, its header strip is hatched: for a 400x300 client area with a 24-pixel
		/// header, the hatched rectangle is 400x24 at the top.
		/// </summary>
		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			try
			{
				this.disableDrawGrid = true;
				base.OnPaintAdornments(pe);
				if (this.selectionService != null && this.selectionService.PrimarySelection == this.document)
				{
					System.Drawing.Rectangle rect = this.document.ClientRectangle;
					rect.Height = this.document.Header.Height;
					using (System.Drawing.Drawing2D.HatchBrush hatchBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent20, Color.Black, Color.Transparent))
					{
						pe.Graphics.FillRectangle(hatchBrush, rect);
					}
				}
			}
			finally { this.disableDrawGrid = false; }
		}

		protected override bool DrawGrid
		{
			get
			{
				if (disableDrawGrid)
					return false;
				else
					return base.DrawGrid;
			}
		}

		/// <summary>
		/// Builds the verb list on each read. Remove is enabled only when a page is selected, and
		/// Clear only when at least one page exists.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				if (document == null)
					return base.Verbs;
				verbs = new DesignerVerbCollection();
				verbs.Add(new DesignerVerb("Add Page", new EventHandler(OnAddPage)));
				DesignerVerb removePage = new DesignerVerb("Remove Current Page", new EventHandler(OnRemovePage));
				removePage.Enabled = (this.document.SelectedPage != null);
				verbs.Add(removePage);
				this.clearVerb = new DesignerVerb("Clear All Pages", new EventHandler(OnClearPages));
				this.clearVerb.Enabled = (document.Pages.Count > 0);
				verbs.Add(this.clearVerb);
				verbs.Add(new DesignerVerb("Select Model", new EventHandler(OnSelectModel)));
				return verbs;
			}
		}

		/// <summary>
		/// Exposes the pages so operations on the document, such as copy, also include them.
		/// </summary>
		public override System.Collections.ICollection AssociatedComponents
		{
			get
			{
				if (document == null)
					return base.AssociatedComponents;
				return document.Pages;
			}

		}

		/// <summary>
		/// Finishes a tab drag. It ends the manager's design-time drag, finds the control under the
		/// cursor, and resolves it to a dock panel.
		/// </summary>
		private void StopDraggingDocument()
		{
			this.document.Manager.DoDesignTimeCleanUp();
			DockDocumentSelector sel = this.document.SelectedPage.Selector;
			System.Drawing.Point ptsc = Control.MousePosition;
			Control ctrl;
			IntPtr wndHandle;
			// WindowFromPoint returns the native window under the screen cursor. When no managed
			// control owns that handle, a managed parent is searched instead.
			wndHandle = new System.IntPtr(NativeMethods.WindowFromPoint(ptsc.X, ptsc.Y));
			ctrl = Control.FromHandle(wndHandle);
			if (ctrl == null)
				ctrl = Pelmero.Windows.Forms.Utils.GetParentControl(wndHandle);
			// Drops on a document's header or footer are ignored.
			if (ctrl != null && !(ctrl is DockPanelDocumentFooter) && !(ctrl is DockPanelDocumentHeader))
			{
				DockPanel panel = this.document.Manager.GetDockPanelParent(ctrl);
				if (panel != null)
				{
					DockPanelDocument destination = panel as DockPanelDocument;
					if (destination != null)
					{
						// Dropping on the same document opens the tab-group context menu at the
						// cursor in model coordinates. Its Tag records the destination for
						// NewTabGroup.
						if (destination == this.document)
						{
							// floating menu:
							this.contextMenu.Tag = destination;
							this.contextMenu.Show(this.document.Model, this.document.Model.PointToClient(Control.MousePosition));
						}
						else
						{
							DockDocumentSelector source = sel;
							if (source != null)
							{
								DesignerTransaction trans = null;
								// Moving a page to another document changes both documents' Pages,
								// so both are reported as changing and changed inside one
								// transaction.
								PropertyDescriptor memberDescriptor1 = TypeDescriptor.GetProperties(destination)["Pages"];
								PropertyDescriptor memberDescriptor2 = TypeDescriptor.GetProperties(this.document)["Pages"];
								if (designerHost != null)
									try
									{
										try
										{
											// We're changing pages so define a transaction here
											string siteName = this.Component.Site.Name;
											trans = designerHost.CreateTransaction(siteName + "-PagesTransfer");

											// When object is transferred we're modifying the pages of source and destination:
											this.RaiseComponentChanging(memberDescriptor1);
											this.RaiseComponentChanging(memberDescriptor2);
										}
										catch (CheckoutException chk_exc)
										{
											trans.Cancel();
											throw;
										}
										try
										{
											// The source index comes from the dragged selector,
											// and TransferBody moves that page into the
											// destination document.
											int sourceIx = this.document.Pages.GetIndexBySelector(source);
											this.document.TransferBody(sourceIx, destination);
										}
										catch (InvalidCastException exc) { }
										catch (ArgumentException exc) { }
										catch (InvalidOperationException exc) { }
										this.RaiseComponentChanged(memberDescriptor1, null, null);
										this.RaiseComponentChanged(memberDescriptor2, null, null);
									}
									finally
									{
										if (trans != null)
										{
											trans.Commit();
											// Layout is refreshed only after a successful commit.
											document.RefreshLayout();
										}
									}
							}
						}
					}
				}
			}
		}

		protected override void WndProc(ref Message m)
		{
			// Without an initialized document, all messages go to the base designer.
			if (this.document == null)
			{
				base.WndProc(ref m);
				return;
			}
			System.Drawing.Point p = System.Drawing.Point.Empty;
			DockDocumentSelector selector = null;
			// Any left-button press closes the floating command menu first.
			if (m.Msg == WM_LBUTTONDOWN)
				if (this.commandMenu != null)
					if (this.commandMenu.Visible)
						this.commandMenu.Hide();
			if (m.Msg == WM_LBUTTONDBLCLK ||
				m.Msg == WM_LBUTTONDOWN ||
				m.Msg == WM_LBUTTONUP ||
				m.Msg == WM_MOUSEMOVE)
			{
				// The screen cursor position is converted to header coordinates and hit-tested for
				// a tab selector. Only the four mouse messages use p and selector.
				p = this.document.Header.PointToClient(Control.MousePosition);
				selector = this.document.Header.GetSelectorAtXY(p.X, p.Y);
			}
			// Double-clicking a tab puts its selector into edit mode, and this designer is passed
			// to it.
			if (m.Msg == WM_LBUTTONDBLCLK)
				if (selector != null)
					selector.EnterDesignEditMode(this);
			if (m.Msg == WM_LBUTTONDOWN)
			{
				// Arrow and close buttons are only marked pressed on button-down; the click itself
				// is decided on release. The arrows must also be enabled.
				if (this.document.Header.LeftArrow.Enabled)
				{
					Rectangle la = this.document.Header.LeftArrow.Bounds;
					if (la.Contains(p))
						this.document.Header.LeftArrow.Pressed = true;
				}
				if (this.document.Header.RightArrow.Enabled)
				{
					Rectangle ra = this.document.Header.RightArrow.Bounds;
					if (ra.Contains(p))
						this.document.Header.RightArrow.Pressed = true;
				}
				Rectangle closeBtm = this.document.Header.CloseButton.Bounds;
				if (closeBtm.Contains(p))
					this.document.Header.CloseButton.Pressed = true;
				// A press on a tab activates and selects its page, records the drag origin, and
				// consumes the message by setting Result to 1 and returning without calling base,
				// so the base designer does not start its own selection or drag.
				if (selector != null)
				{
					DockPanelDocumentPage dptp = this.document.Pages.GetPageBySelector(selector);
					if (dptp != null)
						if (this.document.SelectedPage != dptp)
							this.document.ActivatePage(dptp);
					if (this.selectionService != null)
						if (this.selectionService.PrimarySelection != dptp)
							this.selectionService.SetSelectedComponents(new DockPanelDocumentPage[] { dptp }, System.ComponentModel.Design.SelectionTypes.Auto);
					this.startdrag = true;
					this.oldPoint = p;
					m.Result = new System.IntPtr(1);
					return;
				}
			}
			if (m.Msg == WM_LBUTTONUP)
			{
				// A release without a drag simply clears the pending drag.
				if (this.startdrag)
					if (!this.dragging)
					{
						this.startdrag = false;
						this.oldPoint = System.Drawing.Point.Empty;
					}
				// A release during a drag completes the drop, resets the drag state and restores
				// mouse capture that was taken when the drag started.
				if (this.dragging)
				{
					StopDraggingDocument();
					this.dragging = false;
					this.startdrag = false;
					this.oldPoint = System.Drawing.Point.Empty;
					Pelmero.Windows.Forms.Docking.Utils.Tools.RestoreCapture(this.document);
				}
				// The close button acts only if the release is still inside its bounds, and then
				// it removes the current page.
				if (this.document.Header.CloseButton.Pressed)
				{
					Rectangle closeBtm = this.document.Header.CloseButton.Bounds;
					this.document.Header.CloseButton.Pressed = false;
					if (closeBtm.Contains(p))
						this.OnRemovePage(this, EventArgs.Empty);
				}
				// For each arrow, a release outside the bounds cancels the press, and a release
				// inside it clears the press and invokes the arrow's click.
				if (this.document.Header.LeftArrow.Pressed)
				{
					Rectangle la = this.document.Header.LeftArrow.Bounds;
					if (!la.Contains(p))
                        this.document.Header.LeftArrow.Pressed = false;
				}
				if (this.document.Header.LeftArrow.Pressed)
				{
					Rectangle la = this.document.Header.LeftArrow.Bounds;
					if (la.Contains(p))
					{
						this.document.Header.LeftArrow.Pressed = false;
						this.document.Header.LeftArrow.InvokeClick();
					}
				}
				if (this.document.Header.RightArrow.Pressed)
				{
					Rectangle ra = this.document.Header.RightArrow.Bounds;
					if (!ra.Contains(p))
						this.document.Header.RightArrow.Pressed = false;
				}
				if (this.document.Header.RightArrow.Pressed)
				{
					Rectangle ra = this.document.Header.RightArrow.Bounds;

					if (ra.Contains(p))
					{
						this.document.Header.RightArrow.Pressed = false;
						this.document.Header.RightArrow.InvokeClick();
					}
				}
				// A release over a tab that maps to a page is consumed and not passed to base.
				if (selector != null)
				{
					DockPanelDocumentPage dptp = this.document.Pages.GetPageBySelector(selector);
					if (dptp != null)
						return;
				}
			}
			// A drag starts once the move from the press point exceeds the system double-click
			// size on either axis. With a 4x4 size and a press at (10,5), a move to (15,5) starts
			// the drag (5 > 4), while (13,7) does not.
			if (m.Msg == WM_MOUSEMOVE)
				if (this.startdrag)
					if (this.oldPoint != System.Drawing.Point.Empty)
						if (Math.Abs(p.X - this.oldPoint.X) > System.Windows.Forms.SystemInformation.DoubleClickSize.Width ||
							Math.Abs(p.Y - this.oldPoint.Y) > System.Windows.Forms.SystemInformation.DoubleClickSize.Height)
						{
							this.dragging = true;
							// The mouse is captured to the document so the release arrives here
							// even when it happens over another control.
							Pelmero.Windows.Forms.Docking.Utils.Tools.SetCapture(this.document);
							this.document.Manager.StartDraggingDocument(this.document, this.document.SelectedPage.Selector);
						}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Writes new tab text into the page's Text property inside a transaction, so the rename is
		/// undoable and serialized.
		/// </summary>
		internal void NotifySelectorNameChanged(DockDocumentSelector sel, string s)
		{
			// Now Name changes in Selector (and Page)
			DesignerTransaction trans = null;
			DockPanelDocumentPage page = this.document.Pages.GetPageBySelector(sel);
			if (page != null)
			{
				PropertyDescriptor memberDescriptor = TypeDescriptor.GetProperties(page)["Text"];
				try
				{
					string siteName;
					try
					{
						// We will change page's Name property  so define a transaction here
						siteName = this.Component.Site.Name;
						trans = designerHost.CreateTransaction(siteName + "-DocumentPageName");

						// We're changing Text only 
						this.RaiseComponentChanging(memberDescriptor);
					}
					catch (CheckoutException chk_exc)
					{
						trans.Cancel();
						throw;
					}
					page.Text = s;
					this.RaiseComponentChanged(memberDescriptor, null, null);
				}
				finally
				{
					if (trans != null)
						trans.Commit();
				}
			}
		}

		/// <summary>
		/// Replaces the descriptors for KeepPlaceOnClose and CloseWhenEmpty with ones bound to this
		/// designer type. The property grid then reads and writes the private shadow properties
		/// below, not the live control, whose CloseWhenEmpty is held false.
		/// </summary>
		protected override void PreFilterProperties(System.Collections.IDictionary properties)
		{
			base.PreFilterProperties(properties);
			// replace KeepPlaceOnClose and CloseWhenEmpty by shadow property (not initialized yet)
			System.String[] propNames = { "KeepPlaceOnClose", "CloseWhenEmpty" };
			PropertyDescriptor pdesc;
			Attribute[] attributes = new Attribute[0];
			for (int i = 0; i < propNames.Length; i++)
			{
				pdesc = (PropertyDescriptor)properties[propNames[i]];
				if (pdesc != null)
					properties[propNames[i]] = TypeDescriptor.CreateProperty(typeof(DockPanelDocumentDesigner), pdesc, attributes);
			}
		}

		/// <summary>
		/// Drags dropped onto the document are refused.
		/// </summary>
		protected override void OnDragOver(DragEventArgs de)
		{
			de.Effect = DragDropEffects.None;
		}

		protected override void OnDragDrop(DragEventArgs de)
		{
			de.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Toolbox items dropped on the document create nothing; a message is shown and null is
		/// returned.
		/// </summary>
		protected override System.ComponentModel.IComponent[] CreateToolCore(ToolboxItem tool, int x, int y, int width, int height, bool hasLocation, bool hasSize)
		{
			System.Windows.Forms.MessageBox.Show(SR.GetString("designerMessage3"));
			return null;
		}

		/// <summary>
		/// Backed by ShadowProperties. The cast requires a value to exist, which Initialize
		/// guarantees by assigning both properties first.
		/// </summary>
		private System.Boolean KeepPlaceOnClose
		{
			get
			{
				return (System.Boolean)ShadowProperties["KeepPlaceOnClose"];
			}
			set
			{
				ShadowProperties["KeepPlaceOnClose"] = value;
			}
		}

		private System.Boolean CloseWhenEmpty
		{
			get
			{
				return (System.Boolean)ShadowProperties["CloseWhenEmpty"];
			}
			set
			{
				ShadowProperties["CloseWhenEmpty"] = value;
			}
		}

		/// <summary>
		/// Both context-menu handlers pass the clicked item and their orientation to NewTabGroup.
		/// </summary>
		private void NewHorizontalTabGroup(object sender, EventArgs e)
		{
			PlusMenuItem item = sender as PlusMenuItem;
			NewTabGroup(item, Orientation.Horizontal);
		}

		private void NewVerticalTabGroup(object sender, EventArgs e)
		{
			PlusMenuItem item = sender as PlusMenuItem;
			NewTabGroup(item, Orientation.Vertical);
		}

		/// <summary>
		/// Creates a new document component, docks it next to the drop target's node in the model
		/// (Bottom for Horizontal, Right for Vertical), then moves this document's selected page
		/// into it. The manager's pending move state is cleared afterwards.
		/// </summary>
		private void NewTabGroup(PlusMenuItem item, Orientation orientation)
		{
			if (item != null)
			{
				PlusContextMenu menu = item.Parent as PlusContextMenu;
				if (menu != null)
				{
					DockPanelDocument destination = menu.Tag as DockPanelDocument;
					if (destination != null)
					{
						// The target must be found in the model tree; otherwise nothing is
						// created.
						DockModelTreeNode node = document.Model.RootNode.SearchContent(document.Model.RootNode, destination);
						if (node != null)
						{
							DesignerTransaction trans = null;
							PropertyDescriptor memberDescriptor1 = TypeDescriptor.GetProperties(destination)["Pages"];
							PropertyDescriptor memberDescriptor2 = TypeDescriptor.GetProperties(destination.Model)["RootNode"];
							if (designerHost != null)
								try
								{
									try
									{
										// We're changing pages so define a transaction here
										string siteName = this.Component.Site.Name;
										trans = designerHost.CreateTransaction(siteName + "-PagesTransfer");

										// When object is transferred we're modifying DockModel.RootNode of both parents
										this.RaiseComponentChanging(memberDescriptor1);
										this.RaiseComponentChanging(memberDescriptor2);
									}
									catch (CheckoutException chk_exc)
									{
										trans.Cancel();
										throw;
									}
									try
									{
										DockPanelDocument xferDoc = (DockPanelDocument)this.designerHost.
										CreateComponent(typeof(DockPanelDocument),
										DockModelDesigner.GenerateNewName(DesignedPart.DocumentWindow, designerHost));
										document.Model.InsertContent(xferDoc, node, (orientation == Orientation.Horizontal) ? DockEntryMode.Bottom : DockEntryMode.Right);
										DockDocumentSelector source = this.document.SelectedPage.Selector;
										DockPanelDocument destination2 = document;
										if (source != null && destination2 != null)
										{
											// The page is transferred only when its index is
											// valid, from 0 up to Count minus 1.
											int sourceIx = destination2.Pages.GetIndexBySelector(source);
											if (sourceIx != -1)
												if (sourceIx < destination2.Pages.Count)
													destination2.TransferBody(sourceIx, xferDoc);
											document.Manager.selectorToMove = null;
											document.Manager.sourceDoc = null;
										}
									}
									catch (InvalidCastException exc) { }
									catch (ArgumentException exc) { }
									catch (InvalidOperationException exc) { }
									this.RaiseComponentChanged(memberDescriptor1, null, null);
									this.RaiseComponentChanged(memberDescriptor2, null, null);
								}
								finally
								{
									if (trans != null)
										trans.Commit();
								}
						}
					}
				}
			}
		}

		/// <summary>
		/// The floating menu opens 10 pixels up and left of the click point and is closed first if
		/// it is already visible. Without the menu, the base context menu is used.
		/// </summary>
		protected override void OnContextMenu(int x, int y)
		{
			if (this.commandMenu != null)
			{
				if (this.commandMenu.Visible)
					this.commandMenu.Hide();
				this.commandMenu.Show(x - 10, y - 10, 255);
			}
			else
				base.OnContextMenu(x, y);
		}

		/// <summary>
		/// Dispatches menu clicks by matching item text against the strings set in Initialize. Page
		/// items are handled here, and model-level items are forwarded to the DockModelDesigner of
		/// the document's model.
		/// </summary>
		private void commandMenu_ItemClick(object sender, System.EventArgs e)
		{
			DockModelDesigner dockDesigner = this.designerHost.GetDesigner(this.document.Model) as DockModelDesigner;
			this.commandMenu.Hide();
			FloatingMenu.FloatingMenuItem item = sender as FloatingMenu.FloatingMenuItem;
			if (sender != null)
			{
				if (item.Text == "Add Page")
				{
					this.OnAddPage(this, EventArgs.Empty);
					return;
				}
				if (item.Text == "Remove Current Page")
				{
					this.OnRemovePage(this, EventArgs.Empty);
					return;
				}
				// Delete Window selects the document and then invokes the host's original Delete
				// command, so deletion goes through the normal designer path.
				if (item.Text == "Delete Window")
				{
					System.ComponentModel.Component[] arr1 = { document };
					this.selectionService.SetSelectedComponents(arr1);
					this.mcOldDelete.Invoke();
					return;
				}
				if (item.Text == "Clear Content")
				{
					// Clearing all pages asks for confirmation first and proceeds only on Yes.
					DialogResult ret = MessageBox.Show(SR.GetString("areYouSurePages"), "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (ret == DialogResult.Yes)
						this.OnClearPages(this, EventArgs.Empty);
					return;
				}
				if (item.Text == "About PlusDock...")
				{
					About myHelp = new About();
					myHelp.ShowDialog();
					return;
				}
				if (item.Text == "Properties")
				{
					if (this.uiService != null)
						this.uiService.ShowToolWindow(System.ComponentModel.Design.StandardToolWindows.PropertyBrowser);
					return;
				}
				if (item.Text == "Copy")
				{
					this.mcOldCmdCopy.Invoke();
				}
				if (item.Text == "Paste")
				{
					this.mcOldCmdPaste.Invoke();
				}
				if (item.Text == "Add ToolWindow")
				{
					// The Add ToolWindow, Add DocumentWindow, Add PlaceHolder and Clear Model
					// items do nothing when the document has no model.
					if (this.document.Model == null)
						return;
					if (dockDesigner != null)
						dockDesigner.OnAddToolWindow(this, EventArgs.Empty);
					return;
				}
				if (item.Text == "Add DocumentWindow")
				{
					if (this.document.Model == null)
						return;
					if (dockDesigner != null)
						dockDesigner.OnAddDocument(this, EventArgs.Empty);
					return;
				}
				if (item.Text == "Add PlaceHolder")
				{
					if (this.document.Model == null)
						return;
					if (dockDesigner != null)
						dockDesigner.OnAddPlaceholder(this, EventArgs.Empty);
					return;
				}
				if (item.Text == "Clear Model")
				{
					if (this.document.Model == null)
						return;
					if (dockDesigner != null)
						dockDesigner.OnClear(this, EventArgs.Empty);
					return;
				}
				if (item.Text == "Restore Layout...")
				{
					dockDesigner.OnRestoreLayout(this, EventArgs.Empty);
					return;
				}
				if (item.Text == "Save Layout...")
				{
					dockDesigner.OnSaveLayout(this, EventArgs.Empty);
					return;
				}
			}
		}

		/// <summary>
		/// Before the menu shows, "Remove Current Page" is disabled when there are no pages or no
		/// selected page. The non-short-circuit | evaluates both conditions.
		/// </summary>
		private void commandMenu_ShowStart(object sender, System.EventArgs e)
		{
			if (this.document.Pages.Count == 0 | this.document.SelectedIndex == -1)
				this.commandMenu.Groups[0].Items[1].Enabled = false;
			else
				this.commandMenu.Groups[0].Items[1].Enabled = true;
		}

		/// <summary>
		/// Generic drag boxes, lasso selection, child reordering on drop, drag rectangles and snap
		/// lines are all turned off; header mouse input is handled by WndProc instead.
		/// </summary>
		protected override bool AllowGenericDragBox
		{
			get { return false; }
		}

		protected override bool AllowControlLasso
		{
			get { return false; }
		}

		protected override bool AllowSetChildIndexOnDrop
		{
			get { return false; }
		}

		protected override bool EnableDragRect
		{
			get { return false; }
		}

		public override bool ParticipatesWithSnapLines
		{
			get { return false; }
		}

		/// <summary>
		/// The action list is created once for this component and cached.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new DockPanelDocumentActionList(this.Component));
				}
				return this.actionLists;
			}
		}
	}
}
