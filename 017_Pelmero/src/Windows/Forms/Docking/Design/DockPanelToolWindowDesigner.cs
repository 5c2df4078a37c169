/*
 * Provides design-time support for a dock tool window. It refuses toolbox drops and lasso
 * selection, keeps each page and its body component paired with the designer host, and adds,
 * removes or moves pages inside designer transactions so that undo and serialization record each
 * change. Initialize subscribes to selection and component-change events and builds a floating
 * action menu. WndProc intercepts mouse messages to select tabs and to arm header or tab drags. A
 * drag starts once the pointer leaves the double-click rectangle, and on button-up the drop is
 * handed to the dock manager. The drag flags and oldPoint form state shared across successive
 * mouse messages; the menu, verb and smart-tag entries reuse OnAddPage, OnRemovePage and
 * OnClearPages, and model-level actions go to the DockModelDesigner.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms.Docking.Design {
	/// <summary>
	/// Designer for <see cref="Pelmero.Windows.Forms.Docking.DockPanelToolWindow"/>. Provides intelligent
	/// design-time support allowing a seamless work-flow with the designers provided. Both the 
	/// <see cref="Pelmero.Windows.Forms.Docking.Design.DockModelDesigner"/> (root) designer and the lower-level page designer are designer-aware.
	/// </summary>
	internal sealed class DockPanelToolWindowDesigner : ParentControlDesigner {

		/// <summary>
		/// Creates a new instance of the control designer.
		/// </summary>
		public DockPanelToolWindowDesigner() : base() { }

		/// <summary>
		/// Built lazily on the first read of ActionLists and returned unchanged afterwards.
		/// </summary>
		private DesignerActionListCollection actionLists;
		
		/// <summary>
		/// Rebuilt on every read of Verbs so that the Enabled states match the current page count
		/// and selection.
		/// </summary>
		private DesignerVerbCollection verbs;
		/// <summary>
		/// The designed control, assigned only in Initialize for a non-inherited component. While
		/// it is null, Verbs and WndProc fall back to the base designer's behaviour.
		/// </summary>
		private DockPanelToolWindow toolWindow;
		private IDesignerHost designerHost;
		private ISelectionService selectionService;
		private IComponentChangeService componentChange;
		/// <summary>
		/// True only while OnPaintAdornments runs, so that DrawGrid reports false for that paint
		/// and the grid is not drawn over the tool window.
		/// </summary>
		private bool disableDrawGrid;
		private DesignerVerb clearVerb;
		/// <summary>
		/// Built in Initialize. It stays null if one of the exceptions caught there is thrown, and
		/// OnContextMenu then shows the base designer's context menu.
		/// </summary>
		private FloatingMenu commandMenu;
		private IUIService uiService;
		private IMenuCommandService menuService;

		/// <summary>
		/// Standard commands looked up once in Initialize. The floating menu invokes the Copy,
		/// Paste and Delete commands directly, so those lookups must have succeeded before the menu
		/// is used.
		/// </summary>
		private MenuCommand mcOldAlignGrid;
		private MenuCommand mcOldBringFront;
		private MenuCommand mcOldCmdCopy;
		private MenuCommand mcOldCmdCut;
		private MenuCommand mcOldCmdPaste;
		private MenuCommand mcOldDelete;
		private MenuCommand mcOldLockControls;
		private MenuCommand mcOldSendBack;

		/// <summary>
		/// The page whose selector was last marked as designer-selected. OnSelectionChanged clears
		/// the mark and repaints only that selector when the primary selection moves elsewhere.
		/// </summary>
		private DockPanelToolWindowPage oldSelectedPage;
		/// <summary>
		/// Mouse position recorded when a drag is armed. Point.Empty means nothing is armed, and
		/// the mouse-move handling checks for this before comparing distances.
		/// </summary>
		private Point oldPoint = Point.Empty;
		/// <summary>
		/// Set while OnComponentRemoved destroys a page and its body, so that the nested
		/// ComponentRemoved events raised by those destroys return at once.
		/// </summary>
		private bool preventReentry;
		/// <summary>
		/// True while this tool window is the primary selection. It lets OnSelectionChanged refresh
		/// the control once when the selection leaves, which erases the header hatch.
		/// </summary>
		private bool meselected;
		/// <summary>
		/// startDrag and startTabDrag are armed on button-down over the header or the selected tab.
		/// dragging and draggingTab become true on mouse-move only when the pointer has moved far
		/// enough with the left button held, and button-up clears them.
		/// </summary>
		private bool startDrag;
		private bool startTabDrag;
		private bool dragging;
		private bool draggingTab;

		/// <summary>
		/// Overrides <see langword="ParentControlDesigner"/>.
		/// </summary>
		public override bool CanParent(Control control) {
			// Only another tool window is accepted as a child; every other control is refused.
			return control is DockPanelToolWindow;
		}

		/// <summary>
		/// Initializes the designer.
		/// </summary>
		/// <param name="component">The component associated with this designer.</param>
		public override void Initialize(IComponent component) {
			// Must run first so that Control, the site and GetService are usable below.
			base.Initialize(component);
			// An inherited component skips all setup: no events are subscribed, no menu is built
			// and toolWindow stays null.
			if (!this.Inherited) {
				// Any other control type is rejected with an ArgumentException naming the
				// component parameter.
				if (!(base.Control is DockPanelToolWindow))
					throw new ArgumentException(SR.GetString("invalidControl"), "component");
				this.disableDrawGrid = false;
				this.designerHost = null;
				this.selectionService = null;
				this.componentChange = null;
				
				toolWindow = base.Control as DockPanelToolWindow;
				// Seeds the shadow property from the control. The lines just below then overwrite
				// it with either the serialized value or true.
				this.IsCaptionCurrentTab = toolWindow.IsCaptionCurrentTab;

				toolWindow.SelectedIndexChanged += new EventHandler(toolWindow_SelectedIndexChanged);
				// The shadow property takes the component's value only when that value would be
				// serialized. Otherwise it falls back to true, which matches the DefaultValue on
				// the designer's IsCaptionCurrentTab.
				PropertyDescriptor pd = TypeDescriptor.GetProperties(component.GetType())["IsCaptionCurrentTab"];
				if (pd != null && pd.PropertyType == typeof(bool) && pd.ShouldSerializeValue(component))
					IsCaptionCurrentTab = (bool) pd.GetValue(component);
				else IsCaptionCurrentTab = true;

				// Any of these services may be absent; each is checked for null before its events
				// are subscribed.
				this.componentChange = (IComponentChangeService) this.GetService(typeof(IComponentChangeService));
				this.designerHost = (IDesignerHost) this.GetService(typeof(IDesignerHost));
				this.selectionService = (ISelectionService) this.GetService(typeof(ISelectionService));
				
				if (this.selectionService != null) {
					this.selectionService.SelectionChanged += new EventHandler(this.OnSelectionChanged);
				}
				if (this.componentChange != null) {
					this.componentChange.ComponentRemoving += new ComponentEventHandler(this.OnComponentRemoving);
					this.componentChange.ComponentRemoved += new ComponentEventHandler(this.OnComponentRemoved);
					this.componentChange.ComponentChanged += new ComponentChangedEventHandler(this.OnComponentChanged);
				}

				// Command lookup and menu construction share one try block. If one of the three
				// caught exception types is thrown, commandMenu stays null.
				try {
					this.uiService = (IUIService) this.GetService(typeof(IUIService));
					this.menuService = (IMenuCommandService) this.GetService(typeof(IMenuCommandService));

					this.mcOldCmdCopy = this.menuService.FindCommand(StandardCommands.Copy);
					this.mcOldCmdPaste = this.menuService.FindCommand(StandardCommands.Paste);
					this.mcOldCmdCut = this.menuService.FindCommand(StandardCommands.Cut);
					this.mcOldBringFront = this.menuService.FindCommand(StandardCommands.BringToFront);
					this.mcOldSendBack = this.menuService.FindCommand(StandardCommands.SendToBack);
					this.mcOldAlignGrid = this.menuService.FindCommand(StandardCommands.AlignToGrid);
					this.mcOldLockControls = this.menuService.FindCommand(StandardCommands.LockControls);
					this.mcOldDelete = this.menuService.FindCommand(StandardCommands.Delete);

					// Builds two groups. Group 0 acts on this window, and group 1 is forwarded to
					// the model designer.
					FloatingMenu.FloatingMenuGroupCollection fmgc = new FloatingMenu.FloatingMenuGroupCollection();
					FloatingMenu.FloatingMenuItemCollection fmic = new FloatingMenu.FloatingMenuItemCollection();
					// Item texts must match the string comparisons in commandMenu_ItemClick.
					// Position 1 of group 0 is toggled by commandMenu_ShowStart, so reordering
					// these items changes which entry gets enabled or disabled.
					fmic.Add(new FloatingMenu.FloatingMenuItem("Add Page"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("Remove Current Page"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("-"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("Clear Content"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("Delete Window"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("-"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("Copy"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("Paste"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("-"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("Properties"));
					fmic.Add(new FloatingMenu.FloatingMenuItem("About PlusDock..."));
					FloatingMenu.FloatingMenuGroup fmg1 = new FloatingMenu.FloatingMenuGroup("Window", fmic);

					FloatingMenu.FloatingMenuItemCollection fmic2 = new FloatingMenu.FloatingMenuItemCollection();
					fmic2.Add(new FloatingMenu.FloatingMenuItem("Add ToolWindow"));
					fmic2.Add(new FloatingMenu.FloatingMenuItem("Add DocumentWindow"));
					fmic2.Add(new FloatingMenu.FloatingMenuItem("Add PlaceHolder"));
					fmic2.Add(new FloatingMenu.FloatingMenuItem("-"));
					fmic2.Add(new FloatingMenu.FloatingMenuItem("Save Layout..."));
					fmic2.Add(new FloatingMenu.FloatingMenuItem("Restore Layout..."));
					fmic2.Add(new FloatingMenu.FloatingMenuItem("-"));
					fmic2.Add(new FloatingMenu.FloatingMenuItem("Clear Model"));
					fmic2.Add(new FloatingMenu.FloatingMenuItem("Delete DockModel"));
					FloatingMenu.FloatingMenuGroup fmg2 = new FloatingMenu.FloatingMenuGroup("DockModel", fmic2);

					fmgc.Add(fmg1);
					fmgc.Add(fmg2);
					this.commandMenu = new FloatingMenu("Window Action Menu", fmgc);

					this.commandMenu.ItemClick += new EventHandler(this.commandMenu_ItemClick);
					this.commandMenu.ShowStart += new EventHandler(this.commandMenu_ShowStart);
				}
				catch(InvalidOperationException) { }
				catch(ArithmeticException) { }
				catch(OutOfMemoryException) { }

				// Try to set the selection
				if (this.selectionService != null) {
					// Makes the newly initialized tool window the current selection.
					IComponent[] selectionComponents = new IComponent[] {component};
					this.selectionService.SetSelectedComponents((ICollection) selectionComponents);
				}
			}
		}

		/// <summary>
		/// Overrides <see langword="ParentControlDesigner"/>.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Detaches exactly the handlers added in Initialize. Each source is null-checked, so
			// an inherited component with nothing attached passes straight through to
			// base.Dispose.
			if (disposing) {
				if (toolWindow != null) {
					toolWindow.SelectedIndexChanged -= new EventHandler(toolWindow_SelectedIndexChanged);
				}
				if (selectionService != null) {
					selectionService.SelectionChanged -= new EventHandler(this.OnSelectionChanged);
				}
				if (componentChange != null) {
					componentChange.ComponentRemoving -= new ComponentEventHandler(this.OnComponentRemoving);
					componentChange.ComponentRemoved -= new ComponentEventHandler(this.OnComponentRemoved);
					componentChange.ComponentChanged -= new ComponentChangedEventHandler(this.OnComponentChanged);
				}
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Overrides OnComponentRemoving.
		/// </summary>
		/// <param name="source">The source of the removal.</param>
		/// <param name="e">The event's arguments.</param>
		private void OnComponentRemoving(object source, ComponentEventArgs e) {
			// Acts only when this tool window itself is being removed and its panel is found in
			// the model's tree. Removals of other components are ignored here.
			if (e.Component == toolWindow && !toolWindow.IsDisposed && toolWindow.Model != null && toolWindow.Model.RootNode.SearchContent(toolWindow.Model.RootNode, e.Component as DockPanel) != null) {
				// One transaction groups destroying the pages and taking the panel out of the
				// model. The RootNode changing/changed notifications bracket it as a single
				// undoable step.
				DesignerTransaction t = null;
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(toolWindow.Model)["RootNode"];
				if (this.designerHost != null) {
					try {
						try {
							string name = e.Component.Site.Name;
							t = this.designerHost.CreateTransaction(name + "-ToolWindow");
							RaiseComponentChanging(propDesc);
						}
						catch (CheckoutException) {
							t.Cancel();
							throw;
						}

						DockPanelToolWindow dptw = e.Component as DockPanelToolWindow;
						// Pages are destroyed from the last index down. Count shrinks because
						// OnComponentRemoved takes each destroyed page out of Pages.
						if (dptw != null && dptw.Pages.Count > 0) {
							while (dptw.Pages.Count > 0) {
								int i = dptw.Pages.Count-1;
								try { designerHost.DestroyComponent(dptw.Pages[i] as IComponent); } 
								catch (InvalidCastException) {}
								catch (ArgumentException) {}
								catch (InvalidOperationException) {}
							}
						}

						// The panel is detached from the dock model only after all of its pages
						// are gone.
						try { toolWindow.Model.RemoveContent(e.Component as DockPanel); } catch (InvalidCastException) {} catch (ArgumentException) {} catch (InvalidOperationException) {}

						RaiseComponentChanged(propDesc, null, null);
					}
					finally {
						if (t != null)
							t.Commit();
					}
				}
			}
		}

		/// <summary>
		/// On Component Removed
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void OnComponentRemoved(object source, ComponentEventArgs e) {
			// Handles the removal of either a page or a body that belongs to this window. It
			// resolves the other half of the pair so that both are destroyed together.
			bool pageDeleted = false;
			DockPanelToolWindowPage page = null;
			DockPanelToolWindowBody body = null;
			// Nested removals triggered by the destroys further down arrive here and return
			// immediately.
			if (preventReentry)
				return;
			try {
				if (toolWindow != null && !toolWindow.IsDisposed) {
					if (e.Component is DockPanelToolWindowPage) {
						pageDeleted = true;
						page = e.Component as DockPanelToolWindowPage;
						// Pages and bodies that belong to other tool windows are left to their own
						// designers.
						if (page.Parent != toolWindow)
							return;
						body = page.Body;
					}
					else if (e.Component is DockPanelToolWindowBody) {
						body = e.Component as DockPanelToolWindowBody;
						if (body.ParentWindow != toolWindow)
							return;
						// Maps a body back to its page through this window's pages. The result is
						// null when no page holds the body.
						page = toolWindow.Pages.GetPageByBody(body);
					}
					if (page != null)
						preventReentry = true;

					// The Contains test skips a page that is already out of Pages. For example,
					// OnRemovePage removes a page before destroying its body, so the body's
					// removal event does nothing further here.
					if (page != null && toolWindow.Pages.Contains(page)) {
						DesignerTransaction t = null;
						PropertyDescriptor propDesc = TypeDescriptor.GetProperties(toolWindow)["Pages"];
						if (this.designerHost != null) {
							try {
								try {
									string name = this.Component.Site.Name;
									t = this.designerHost.CreateTransaction(name + "-ToolWindowPageRemove");
									RaiseComponentChanging(propDesc);
								}
								catch (CheckoutException) {
									t.Cancel();
									throw;
								}

								// Checked again because the changing notification may have run
								// other handlers.
								if (toolWindow.Pages.Contains(page))
									toolWindow.RemovePage(page);

								// The body is destroyed before the page. Each destroy raises
								// ComponentRemoved again, and that call returns early because
								// preventReentry is set.
								try { if (page.Body != null) designerHost.DestroyComponent(page.Body); } catch (InvalidCastException) {} catch (ArgumentException) {} catch (InvalidOperationException) {}
								try { designerHost.DestroyComponent(page); } catch (InvalidCastException) {} catch (ArgumentException) {} catch (InvalidOperationException) {}

								// Cleared before the changed notification; the outer finally
								// clears it again on every path.
								preventReentry = false;

								RaiseComponentChanged(propDesc, null, null);
							}
							finally {
								if (t != null)
									t.Commit();

								// Only the removal of a page component, not of a body, makes the
								// designer loader reload the design surface.
								if (pageDeleted) {
									IDesignerLoaderService ls = (IDesignerLoaderService)this.GetService(typeof(IDesignerLoaderService));
									if (ls != null)
										ls.Reload();
								}
							}

							// Selection moves to the page that is now selected, or to the tool
							// window when no page remains selected.
							if (toolWindow.SelectedPage != null)
								this.selectionService.SetSelectedComponents(new IComponent[] {toolWindow.SelectedPage}, SelectionTypes.Auto);
							else 
								this.selectionService.SetSelectedComponents(new Component[] {toolWindow}, SelectionTypes.Auto);
						}
					}
				}
			}
			catch (InvalidCastException) {}
			catch (ArgumentException) {}
			catch (InvalidOperationException) {}
			finally {
				// Reset even when one of the caught exceptions ended the handler early.
				preventReentry = false;
			}
		}

		/// <summary>
		/// On Component Changed
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void OnComponentChanged(object source, ComponentChangedEventArgs e) {
			// After a change to this window's Pages, any page whose selector has no parent panel
			// is completed. It gets a new body component, is parented to this window, joins the
			// footer and is activated.
			if (e.Component == this.toolWindow && e.Member.Name == "Pages") {
				foreach(DockPanelToolWindowPage page in this.toolWindow.Pages) {
					if (page.Selector.ParentDockPanel == null) {
						// The body's name comes from the model designer's name generator, so it
						// cannot clash with existing components.
						DockPanelToolWindowBody tooltip = (DockPanelToolWindowBody)this.designerHost.CreateComponent(typeof(DockPanelToolWindowBody),
							DockModelDesigner.GenerateNewName(DesignedPart.ToolWindowPageBody, this.designerHost));
						PropertyDescriptor propDesc = TypeDescriptor.GetProperties((DockPanelToolWindowPage)page)["Body"];
						// The body assignment is bracketed by changing/changed notifications on
						// the page's Body property so the serializer records it.
						this.RaiseComponentChanging(propDesc);
						page.Body = tooltip;
						page.Parent = toolWindow;
						page.Selector.SetFooter(toolWindow.Footer);
						page.Parent = toolWindow;
						this.RaiseComponentChanged(propDesc, null, null);
						this.toolWindow.Footer.RefreshLayout();
						this.toolWindow.ActivatePage(page);
					}
				}
			}
		}

		/// <summary>
		/// On Selection Changed
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		private void OnSelectionChanged(object source, EventArgs e) {
			// Any selection change closes the floating menu if it is open.
			if (commandMenu.Visible)
				commandMenu.Hide();

			// Records whether this window is now the primary selection. When the selection has
			// just left it, the control is refreshed once to remove the header hatch.
			if (selectionService.PrimarySelection == this.Component)
				meselected = true;
			else if (meselected) {
				Control.Refresh();
				meselected = false;
			}

			// The previously marked page loses its designer-selected flag, and only its selector
			// rectangle is invalidated rather than the whole footer.
			if (oldSelectedPage != null) {
				if (oldSelectedPage != selectionService.PrimarySelection) {
					oldSelectedPage.Selector.isDesignerSelected = false;
					if (oldSelectedPage.Selector.ParentDockPanel != null)
						oldSelectedPage.Selector.ParentDockPanel.Footer.Invalidate(oldSelectedPage.Selector.Bounds);
					oldSelectedPage = null;
				}
			}

			// Selecting a tool window, or one of its pages, makes that window active. A newly
			// selected page's selector is flagged and repainted so the tab shows as
			// designer-selected.
			if (selectionService.PrimarySelection is DockPanelToolWindow)
				(selectionService.PrimarySelection as DockPanelToolWindow).Active = true;
			else if (selectionService.PrimarySelection is DockPanelToolWindowPage) {
				if (oldSelectedPage != selectionService.PrimarySelection) {
					(selectionService.PrimarySelection as DockPanelToolWindowPage).Parent.Active = true;
					oldSelectedPage = selectionService.PrimarySelection as DockPanelToolWindowPage;
					oldSelectedPage.Selector.isDesignerSelected = true;
					oldSelectedPage.Selector.ParentDockPanel.Footer.Invalidate(oldSelectedPage.Selector.Bounds);
				}
			}

			// Repaints while this window is selected so that OnPaintAdornments draws the header
			// hatch.
			if (meselected)
				Control.Refresh();

		}
		/// <summary>
		/// Method raised when a Page should be added.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void OnAddPage(object sender, EventArgs e) {
			// Adds one page in a single transaction. It creates a body and a page component, takes
			// the tab text from the page's generated Name, binds the body to the page and appends
			// the page to this window.
			DesignerTransaction t = null;
			PropertyDescriptor propDesc = TypeDescriptor.GetProperties(toolWindow)["Pages"];
			if (this.designerHost != null) {
				try {
					try {
						string name = this.Component.Site.Name;
						t = this.designerHost.CreateTransaction(name + "-ToolWindowPage");
						RaiseComponentChanging(propDesc);
					}
					catch (CheckoutException) {
						t.Cancel();
						throw;
					}

					DockPanelToolWindowBody mainWindow = (DockPanelToolWindowBody)this.designerHost.CreateComponent(typeof(DockPanelToolWindowBody),
						DockModelDesigner.GenerateNewName(DesignedPart.ToolWindowPageBody, this.designerHost));

					DockPanelToolWindowPage tab = (DockPanelToolWindowPage)this.designerHost.CreateComponent(typeof(DockPanelToolWindowPage),
						DockModelDesigner.GenerateNewName(DesignedPart.ToolWindowPage, this.designerHost));

					string pageName = null;
					PropertyDescriptor pn = TypeDescriptor.GetProperties((DockPanelToolWindowPage) tab)["Name"];
					if (pn != null && (pn.PropertyType == typeof(string))) 
						pageName = (string) pn.GetValue(tab);

					if (pageName != null) {
						// A generated name such as "dockPanelToolWindowPage1" starts with the
						// prefix and becomes the tab text "toolWindowPage1". Names without the
						// prefix are used as they are.
						if (pageName.StartsWith("dockPanelToolWindowPage")) pageName = pageName.Replace("dockPanelToolWindowPage", "toolWindowPage");
						tab.Text = pageName;
					}

					PropertyDescriptor bodyDesc = TypeDescriptor.GetProperties(tab)["Body"];
					// The Body assignment is announced on the page's Body property, separately
					// from the Pages change on the window.
					this.RaiseComponentChanging(bodyDesc);
					tab.Body = mainWindow;
					this.RaiseComponentChanged(bodyDesc, null, null);
					tab.Parent = toolWindow;
					toolWindow.Pages.Add(tab);
					
					this.RaiseComponentChanged(propDesc, null, null);
					// Selection goes to the model here. After the commit it returns to this
					// window, so the window ends up selected only when a transaction was actually
					// created.
					selectionService.SetSelectedComponents(new IComponent[] {toolWindow.Model});
				}
				finally {
					if (t != null) {
						t.Commit();
						selectionService.SetSelectedComponents(new IComponent[] {toolWindow});
					}
				}
			}
		}
		/// <summary>
		/// Method raised when a Page should be removed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void OnRemovePage(object sender, EventArgs e) {
			// Removes the page at SelectedIndex. With no selected page (index -1), it returns
			// before any transaction is opened.
			DesignerTransaction t = null;
			PropertyDescriptor propDesc = TypeDescriptor.GetProperties(toolWindow)["Pages"];
			if (toolWindow.SelectedIndex == -1) return;
			DockPanelToolWindowPage page = toolWindow.Pages[toolWindow.SelectedIndex];
			if (page == null ) return;
			if (this.designerHost != null) {
				try {
					try {
						string name = this.Component.Site.Name;
						t = this.designerHost.CreateTransaction(name + "-ToolWindowPageRemove");
						RaiseComponentChanging(propDesc);
					}
					catch (CheckoutException) {
						t.Cancel();
						throw;
					}

					// The page leaves Pages before its body is destroyed. The body's
					// ComponentRemoved event then finds no page in Pages and does not try to
					// remove it again.
					try { toolWindow.RemovePage(page); } catch (InvalidCastException) {} catch (ArgumentException) {} catch (InvalidOperationException) {}
					DockPanelToolWindowBody body = page.Body;
					PropertyDescriptor bodyDesc = TypeDescriptor.GetProperties(page)["Body"];
					this.RaiseComponentChanging(bodyDesc);
					// The body is destroyed first and then the page, each inside its own change
					// notification.
					try { designerHost.DestroyComponent(body); } catch (InvalidCastException) {} catch (ArgumentException) {} catch (InvalidOperationException) {}
					this.RaiseComponentChanged(bodyDesc, null, null);
					try { designerHost.DestroyComponent(page); } catch (InvalidCastException) {} catch (ArgumentException) {} catch (InvalidOperationException) {}
					this.RaiseComponentChanged(propDesc, null, null);
					// When the last page has gone, the model is selected first. After the commit
					// the selection returns to this window.
					if (toolWindow.Pages.Count == 0)
						this.selectionService.SetSelectedComponents(new IComponent[] {toolWindow.Model});
				}
				finally {
					if (t != null) {
						t.Commit();
						this.selectionService.SetSelectedComponents(new IComponent[] {toolWindow});
					}
				}
			}
		}
		/// <summary>
		/// Method to clear the pages.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void OnClearPages(object sender, EventArgs e) {
			// Each pass selects index 0 and removes it through OnRemovePage, so every page is
			// removed in its own transaction. Three pages therefore take three passes and three
			// commits.
			while (toolWindow.Pages.Count > 0) {
				toolWindow.SelectedIndex = 0;
				OnRemovePage(sender, e);
			}
		}
		/// <summary>
		/// Method to select the current model.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSelectModel(object sender, System.EventArgs e) {
			// Does nothing when the window has no model or no selection service is available.
			if (toolWindow.Model != null && selectionService != null)
				this.selectionService.SetSelectedComponents(new IComponent[] {toolWindow.Model});
		}
		/// <summary>
		/// Method to raise property changing.
		/// </summary>
		/// <param name="dptw"></param>
		/// <param name="propertyName"></param>
		internal void RaisePropertyChanging(DockPanelToolWindow dptw, string propertyName) {
			// Lets callers outside the designer announce a change to a property of the tool
			// window, identified by name. RaisePropertyChanged below is its matching half.
			PropertyDescriptor propDesc = TypeDescriptor.GetProperties(dptw)[propertyName];
			this.RaiseComponentChanging(propDesc);
		}
		/// <summary>
		/// Method to raise property changed.
		/// </summary>
		/// <param name="dptw"></param>
		/// <param name="propertyName"></param>
		internal void RaisePropertyChanged(DockPanelToolWindow dptw, string propertyName) {
			PropertyDescriptor propDesc = TypeDescriptor.GetProperties(dptw)[propertyName];
			this.RaiseComponentChanged(propDesc, null, null);
		}

		/// <summary>
		/// Overrides <see langword="ParentControlDesigner.CanBeParentedTo"/>.
		/// </summary>
		public override bool CanBeParentedTo(IDesigner parentDesigner) {
				// The tool window can be placed only under a component whose designer is a
				// DockModelDesigner.
				return ((parentDesigner as DockModelDesigner) != null);
		}

		/// <summary>
		/// Overrides <see langword="ParentControlDesigner.OnPaintAdornments"/>.
		/// </summary>
		protected override void OnPaintAdornments(PaintEventArgs pe) {
			// The grid is suppressed while the base adornments paint; the finally block re-enables
			// it even if painting throws.
			try {
				disableDrawGrid = true;
				base.OnPaintAdornments(pe);
				// With no pages, a centred hint is drawn inside the client area shrunk by 10
				// pixels on each side. On a 200x100 client this gives the rectangle (10,10) with
				// size 180x80.
				if (toolWindow.Pages.Count == 0) {
					Font font = new Font("Tahoma", (float) 8);
					Rectangle bounds = toolWindow.ClientRectangle;
					bounds.Inflate(-10, -10);
					StringFormat format = new StringFormat(StringFormat.GenericDefault);
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					pe.Graphics.DrawString("To add or remove pages, right click for the page action menu or use the commands available under the property grid." + System.Environment.NewLine + "You can also interact with the DockModel through the action menu.", font, SystemBrushes.ControlText, new RectangleF(bounds.Location, bounds.Size), format);
					format.Dispose();
					font.Dispose();
				}

				// When the window itself is the primary selection, the header strip (full client
				// width and header height) is overlaid with a 20% black hatch.
				if (selectionService.PrimarySelection == this.toolWindow) {
					Rectangle cl = toolWindow.ClientRectangle;
					cl.Height = toolWindow.Header.Height;
					using (HatchBrush br = new HatchBrush(HatchStyle.Percent20, Color.Black, Color.Transparent))
						pe.Graphics.FillRectangle(br, cl);
				}
			}
			finally {
				disableDrawGrid = false;
			}
		}

		/// <summary>
		/// Overrides <see langword="ParentControlDesigner.DrawGrid"/>.
		/// </summary>
		protected override bool DrawGrid {
			// Reports no grid while OnPaintAdornments is running; otherwise it defers to the base
			// setting.
			get {
				if (disableDrawGrid)
					return false;
				return base.DrawGrid;
			}
		}
		/// <summary>
		/// Overrides <see langword="ParentControlDesigner.Verbs"/>.
		/// </summary>
		public override DesignerVerbCollection Verbs {
			get {
				if (toolWindow == null)
					return base.Verbs;
				// A fresh collection is built on every read, so each verb's Enabled state is
				// computed from the current state.
				verbs = new DesignerVerbCollection();
				verbs.Add(new DesignerVerb("Add Page", new EventHandler(this.OnAddPage)));
				DesignerVerb removeVerb = new DesignerVerb("Remove Current Page", new EventHandler(this.OnRemovePage));
				// Remove is enabled only while a page is selected, and Clear only while at least
				// one page exists.
				removeVerb.Enabled = (toolWindow.SelectedPage != null);
				verbs.Add(removeVerb);
				clearVerb = new DesignerVerb("Clear All Pages", new EventHandler(this.OnClearPages));
				clearVerb.Enabled = (toolWindow.Pages.Count > 0);
				verbs.Add(clearVerb);
				verbs.Add(new DesignerVerb("Select Model", new EventHandler(this.OnSelectModel)));
				return verbs;
			}
		}
		/// <summary>
		/// Overrides <see langword="ParentControlDesigner.AssociatedComponents"/>.
		/// </summary>
		public override ICollection AssociatedComponents {
			get {
				// Pages are reported as associated components so that host operations such as copy
				// include them with the window.
				return this.toolWindow.Pages;
			}
		}

		private void toolWindow_SelectedIndexChanged(object sender, System.EventArgs e) {
		}
	
		/// <summary>
		/// On Mouse Down
		/// </summary>
		/// <param name="manager"></param>
		private void NotifyToolSelectorMouseDownEnd(DockManager manager) {
			// Completes a tab drag using where the manager says the drop landed. A footer drop
			// moves the selected page into that footer's window; a different window takes the
			// page; a model node gets a new window docked on the given side.
			manager.DoDesignTimePreCleanUp();
			DockPanelToolWindowFooter dest = manager.GetDesignTimeDestFooter();
			DockPanelToolWindow destTW = manager.GetDesignTimeExpectedToolWindow();
			DockModelTreeNode node = manager.GetDesignTimeExpectedNode();
			Alignment al = manager.GetDesignTimeExpectedAlignment();
			
			DockModelTreeNode nodeAfter = null;
			DockEntryMode entryMode = DockEntryMode.Left;

			DockToolWindowSelector sel = null;
			if (this.toolWindow.SelectedPage != null) sel = this.toolWindow.SelectedPage.Selector;
			DockPanelToolWindow tw = this.toolWindow;

			if (dest != null) {
				DockToolWindowSelector s2 = dest.beforeSelector;
				int n1,n2;
				// Insertion index: the page count (append) when no selector precedes the drop
				// point, otherwise that selector's index, clamped to 0 when the selector is not
				// found.
				if (s2 == null) n1 = dest.ParentWindow.Pages.Count;
				else n1 = dest.ParentWindow.Pages.GetIndexBySelector(s2);
				if (n1 == -1) n1 = 0;

				// The footer's parent must be a tool window; otherwise nothing is transferred.
				DockPanelToolWindow par = dest.Parent as DockPanelToolWindow;
				if (par != null) {
					DesignerTransaction t = null;
					PropertyDescriptor propDesc = TypeDescriptor.GetProperties(par)["Pages"];
					PropertyDescriptor propDesc2 = TypeDescriptor.GetProperties(tw)["Pages"];
					if (this.designerHost != null) {
						try {
							try {
								string name = this.Component.Site.Name;
								t = this.designerHost.CreateTransaction(name + "-PagesTransfer");
								RaiseComponentChanging(propDesc);
								// Both windows' Pages are announced as changing, because the page
								// leaves one collection and joins the other.
								RaiseComponentChanging(propDesc2);
							}
							catch (CheckoutException) {
								t.Cancel();
								throw;
							}

							try {
								// TransferPage returns the moved page's index in the destination
								// window, and that page is then activated.
								n2 = par.TransferPage(tw, sel);
								dest.NotifySelectorDropEnd();
								par.ActivatePage(n2);
							}
							catch (InvalidCastException) {}
							catch (ArgumentException) {}
							catch (InvalidOperationException) {}

							RaiseComponentChanged(propDesc, null, null);
							RaiseComponentChanged(propDesc2, null, null);
						}
						finally {
							if (t != null) {
								t.Commit();
								// The destination is laid out again only after the transaction has
								// been committed.
								par.RefreshLayout();
							}
						}
					}
				}
			}
			else if (destTW != null && sel != null && tw != null && destTW != tw) {
				DesignerTransaction t = null;
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(destTW)["Pages"];
				PropertyDescriptor propDesc2 = TypeDescriptor.GetProperties(tw)["Pages"];
				if (this.designerHost != null) {
					try {
						try {
							string name = this.Component.Site.Name;
							t = this.designerHost.CreateTransaction(name + "-PagesTransfer");
							RaiseComponentChanging(propDesc);
							RaiseComponentChanging(propDesc2);
						}
						catch (CheckoutException) {
							t.Cancel();
							throw;
						}

						try {
							int n2 = destTW.TransferPage(tw, sel);
							destTW.ActivatePage(n2);
						}
						catch (InvalidCastException) {}
						catch (ArgumentException) {}
						catch (InvalidOperationException) {}

						RaiseComponentChanged(propDesc, null, null);
						RaiseComponentChanged(propDesc2, null, null);
					}
					finally {
						if (t != null)
							t.Commit();
					}
				}
			}
			else if (node != null && sel != null && tw != null) {
				// Maps the dock alignment to an entry mode; any alignment not listed keeps the
				// Left default.
				if (al == Alignment.Top) entryMode = DockEntryMode.Top;
				else if (al == Alignment.Left) entryMode = DockEntryMode.Left;
				else if (al == Alignment.Bottom) entryMode = DockEntryMode.Bottom;
				else if (al == Alignment.Right) entryMode = DockEntryMode.Right;

				nodeAfter = node;

				DesignerTransaction t = null;
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(tw)["Pages"];
				if (this.designerHost != null) {
					try {
						try {
							string name = this.Component.Site.Name;
							t = this.designerHost.CreateTransaction(name + "-PagesTransfer");
							RaiseComponentChanging(propDesc);
						}
						catch (CheckoutException) {
							t.Cancel();
							throw;
						}

						try {
							// Layout is suspended while the new window is inserted and filled,
							// then resumed with a full layout pass.
							manager.Model.RootContainer.SuspendLayout();

							DockPanelToolWindow destDptw = (DockPanelToolWindow)this.designerHost.CreateComponent(typeof(DockPanelToolWindow), 
								DockModelDesigner.GenerateNewName(DesignedPart.ToolWindow, this.designerHost));
							// The new window takes the selector's Name as its WindowName and
							// copies the source window's auto-hide and float settings.
							destDptw.WindowName = sel.Name;
							manager.Model.InsertContent(destDptw, nodeAfter, entryMode);
							destDptw.IsFloating = false;
							int j = destDptw.TransferPage(tw, sel);
							destDptw.ActivatePage(j);
							destDptw.CanAutoHide = tw.CanAutoHide;
							destDptw.CanFloat = tw.CanFloat;
							if (tw.CaptionImage != null)
								destDptw.CaptionImage = new Bitmap(tw.CaptionImage);
							manager.Model.RootNode.RefreshTree();
							manager.Model.RootContainer.ResumeLayout(true);
						}
						catch (InvalidCastException) {}
						catch (ArgumentException) {}
						catch (InvalidOperationException) {}

						RaiseComponentChanged(propDesc, null, null);
					}
					finally {
						if (t != null)
							t.Commit();
					}
				}
			}

			// Lets the manager finish its design-time drag cleanup after whichever branch ran.
			manager.DoDesignTimePostCleanUp();
		}

		/// <summary>
		/// On Context Menu.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		protected override void OnContextMenu(int x, int y) {
			// A menu that is already open is closed and reopened at the new position, offset 10
			// pixels up and left of the given point.
			if (this.commandMenu != null) {
				if (this.commandMenu.Visible)
					this.commandMenu.Hide();

				this.commandMenu.Show(x-10, y-10, 255);
			}
			else
				base.OnContextMenu(x, y); // Let the ParentControlDesigner use the default context menu.
		}
		
		
		/// <summary>
		/// Overrides <see langword="ParentControlDesigner.WndProc"/>.
		/// </summary>
		protected override void WndProc(ref Message m) {
			// Set when a button-up removed a page through the close button or finished a tab drag.
			// After base processing, the window is destroyed if that left it with no pages.
			bool bFlag = false;
			if (toolWindow == null) {
				base.WndProc(ref m);
				return;
			}
			Point p1 = Point.Empty;
			Point p2 = Point.Empty;
			DockToolWindowSelector sel = null;

			if (m.Msg == NativeMethods.WM_LBUTTONDOWN && commandMenu != null) {
				if (commandMenu.Visible)
					commandMenu.Hide();
			}

			// For the four mouse messages, the pointer is converted into footer and header client
			// coordinates. sel is the tab selector under the pointer, if there is one.
			if (m.Msg == 0x203 /* WM_LBUTTONDBLCLK = 0x203 */ || m.Msg == NativeMethods.WM_LBUTTONDOWN || m.Msg == NativeMethods.WM_LBUTTONUP || m.Msg == NativeMethods.WM_MOUSEMOVE) {
				p1 = toolWindow.Footer.PointToClient(Control.MousePosition);
				p2 = toolWindow.Header.PointToClient(Control.MousePosition);
				sel = toolWindow.Footer.GetSelectorAtXY(p1.X, p1.Y);
			}

			// Double-clicking a tab hands this designer to the selector's edit mode.
			if (m.Msg == 0x203 /* WM_LBUTTONDBLCLK = 0x203 */ && sel != null) 
				sel.EnterDesignEditMode(this);
			
			if (m.Msg == NativeMethods.WM_LBUTTONDOWN) {
				bool diffMouse = true;
				bool notification = false;
				// A press on the close button sets its hot state. diffMouse is cleared so that
				// none of the drag-arming checks below run.
				if (toolWindow.Pages.Count > 0 && toolWindow.Header.CloseButtonRect.Contains(p2)) {
					toolWindow.Header.SetCloseHotStatus(true);
					diffMouse = false;
				}
				if (sel != null) {
					// A click on a tab activates its page. If the page was not yet selected, it is
					// selected, the message is marked handled, and a tab drag may be armed before
					// returning without base processing.
					DockPanelToolWindowPage page = toolWindow.Pages.GetPageBySelector(sel);
					if (page != null && selectionService != null) {
						if (toolWindow.SelectedPage != page)
							toolWindow.ActivatePage(page);
						if (selectionService.PrimarySelection != page) {
							this.selectionService.SetSelectedComponents(new DockPanelToolWindowPage[] {page},	SelectionTypes.Auto);
							m.Result = new IntPtr(1);
							Rectangle bds = toolWindow.SelectedPage.Selector.Bounds;
							if (bds.Contains(p1)) {
								this.startTabDrag = true;
								oldPoint = p1;
							}
							return;
						}
						else notification = true;
					}
				}
				// A header click while the window is not selected selects it and arms a header
				// drag. The next block arms the drag when the window is already selected.
				if (diffMouse && !this.startDrag && selectionService != null && this.selectionService.PrimarySelection != this.toolWindow) {
					Rectangle hdr = toolWindow.Header.ClientRectangle;
					if (hdr.Contains(p2)) {
						selectionService.SetSelectedComponents(new IComponent[] {toolWindow}, SelectionTypes.Auto);
						this.startDrag = true;
						oldPoint = p2;
						return;
					} // if contains mouse
				} // if not startdrag
				if (diffMouse && !this.startDrag && selectionService != null && this.selectionService.PrimarySelection == this.toolWindow) {
					Rectangle hdr = toolWindow.Header.ClientRectangle;
					if (hdr.Contains(p2)) {
						this.startDrag = true;
						oldPoint = p2;
						return;
					} // if contains mouse
				} // if not startdrag

				// A press on the selected page's own tab, while that page is the primary
				// selection, arms a tab drag.
				if (diffMouse && !this.startTabDrag && selectionService != null && this.toolWindow.SelectedPage != null && this.selectionService.PrimarySelection == this.toolWindow.SelectedPage) {
					Rectangle bds = toolWindow.SelectedPage.Selector.Bounds;
					if (bds.Contains(p1)) {
						this.startTabDrag = true;
						oldPoint = p1;
						return;
					} // if contains mouse
				} // if not startTabDrag

				if (notification)
					return;
			}
			else if (m.Msg == NativeMethods.WM_LBUTTONUP) {
				// A release without any drag in progress over the close button removes the current
				// page. A release over a tab returns before base processing.
				bool diffMouse = true;
				if (!this.dragging && !this.draggingTab) {
					if (toolWindow.Pages.Count > 0) {
						if (toolWindow.Header.CloseButtonRect.Contains(p2)) {
							toolWindow.Header.SetCloseHotStatus(false);
							OnRemovePage(this, EventArgs.Empty);
							bFlag = true;
							diffMouse = false;
						}
					}
					if (sel != null) {
						DockPanelToolWindowPage page = toolWindow.Pages.GetPageBySelector(sel);
						if (page != null) 
							return;
					}
				}
				if (diffMouse) {
					// The drag was armed but the pointer never moved past the threshold, so the
					// armed flags and oldPoint are reset.
					if (this.startDrag && !this.dragging || this.startTabDrag  && !this.draggingTab) {
						startDrag = false;
						this.startTabDrag = false;
						oldPoint = Point.Empty;
					}
				}
				// Finishes a tab drag inside a transaction on the model's RootNode.
				// NotifyToolSelectorMouseDownEnd performs the move, and mouse capture is then
				// restored to the tool window.
				if (diffMouse && this.draggingTab) {
					this.startTabDrag = false;
					oldPoint = Point.Empty;
					DockManager manager = toolWindow.Manager;
					DockModel model = toolWindow.Model;
					if (manager != null) {
						DesignerTransaction t = null;
						PropertyDescriptor propDesc = TypeDescriptor.GetProperties(model)["RootNode"];
						if (this.designerHost != null) {
							try {
								try {
									string name = this.Component.Site.Name;
									t = this.designerHost.CreateTransaction(name + "-RootNodeRefresh");
									RaiseComponentChanging(propDesc);
								}
								catch (CheckoutException) {
									t.Cancel();
									throw;
								}

								try {
									NotifyToolSelectorMouseDownEnd(manager);
									this.startTabDrag = false;
									oldPoint = Point.Empty;
									this.draggingTab = false;
									Tools.RestoreCapture(toolWindow);
									bFlag = true;
								}
								catch (InvalidCastException) {}
								catch (ArgumentException) {}
								catch (InvalidOperationException) {}

								RaiseComponentChanged(propDesc, null, null);
							}
							finally {
								if (t != null)
									t.Commit();
							}
						}
					}
				}
				// Finishes a header drag the same way, except that the manager releases the window
				// it captured when the drag began.
				if (diffMouse && this.dragging) {
					startDrag = false;
					oldPoint = Point.Empty;
					DockManager manager = toolWindow.Manager;
					DockModel model = toolWindow.Model;
					if (manager != null) {
						DesignerTransaction t = null;
						PropertyDescriptor propDesc = TypeDescriptor.GetProperties(model)["RootNode"];
						if (this.designerHost != null) {
							try {
								try {
									string name = this.Component.Site.Name;
									t = this.designerHost.CreateTransaction(name + "-RootNodeRefresh");
									RaiseComponentChanging(propDesc);
								}
								catch (CheckoutException) {
									t.Cancel();
									throw;
								}

								try {
									manager.ReleaseCapturedWindow();
									startDrag = false;
									oldPoint = Point.Empty;
									this.dragging = false;
									Tools.RestoreCapture(toolWindow);
								}
								catch (InvalidCastException) {}
								catch (ArgumentException) {}
								catch (InvalidOperationException) {}

								RaiseComponentChanged(propDesc, null, null);
							}
							finally {
								if (t != null)
									t.Commit();
							}
						}
					}
				}
			}
			else if (m.Msg == NativeMethods.WM_MOUSEMOVE) {
				// A drag starts when movement along either axis exceeds the system double-click
				// size. With a 4x4 size, moving from (10,10) to (15,10) gives 5 > 4 on X, so the
				// drag starts.
				if (startDrag && !oldPoint.IsEmpty && !this.dragging && !this.draggingTab) {
					if (Math.Abs(p1.X-oldPoint.X) > SystemInformation.DoubleClickSize.Width
						|| Math.Abs(p1.Y-oldPoint.Y) > SystemInformation.DoubleClickSize.Height) {
						DockManager manager = toolWindow.Manager;
						if (manager != null) {
							// The drag begins only if the left button is still down. The mouse is
							// captured to the tool window, and the manager then tracks the window.
							if (Control.MouseButtons == MouseButtons.Left) {
								this.dragging = true;
								Tools.SetCapture(toolWindow);
								manager.SetCapturedWindowLowLevel(toolWindow);
							}
							else this.dragging = false;
						}
					}
				}
				if (this.startTabDrag && !oldPoint.IsEmpty && !this.draggingTab && !this.dragging) {
					if (Math.Abs(p1.X-oldPoint.X) > SystemInformation.DoubleClickSize.Width
						|| Math.Abs(p1.Y-oldPoint.Y) > SystemInformation.DoubleClickSize.Height) {
						DockManager manager = toolWindow.Manager;
						if (manager != null) {
							if (Control.MouseButtons == MouseButtons.Left) {
								this.draggingTab = true;
								Tools.SetCapture(toolWindow);
								// For a tab drag, the manager starts tracking the selected page's
								// selector instead of the whole window.
								manager.NotifyToolSelectorMouseDownStartLowLevel(toolWindow, toolWindow.SelectedPage.Selector);
							}
							else this.dragging = false;
						}
					}
				}
			}
			// Base processing runs after the handling above. The empty-window check comes last so
			// that the window is not destroyed while its own message is still being processed.
			base.WndProc(ref m);
			if (bFlag)
				if (toolWindow.Pages.Count == 0)
					designerHost.DestroyComponent(toolWindow);
		}

		/// <summary>
		/// Overrides DockPanelToolWindow.NotifySelectorNameChanged.
		/// </summary>
		/// <param name="sel"></param>
		/// <param name="s"></param>
		internal void NotifySelectorNameChanged(DockToolWindowSelector sel, string s) {
			// Records a new tab text on the page that owns the selector, inside a transaction. It
			// does nothing when the selector matches no page of this window.
			DesignerTransaction t = null;
			DockPanelToolWindowPage page = toolWindow.Pages.GetPageBySelector(sel);
			if (page != null) {
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(page)["Text"];
				try {
					try {
						string name = this.Component.Site.Name;
						t = this.designerHost.CreateTransaction(name + "-ToolWindowPageName");
						RaiseComponentChanging(propDesc);
					}
					catch (CheckoutException) {
						t.Cancel();
						throw;
					}

					page.Text = s;

					RaiseComponentChanged(propDesc, null, null);
				}
				finally {
					if (t != null)
						t.Commit();
				}
			}
		}

        /// <summary>
        /// Overrides <see langword="ControlDesigner"/>.
        /// </summary>
        public override SelectionRules SelectionRules {
            get {
                // Locked: the tool window shows no grab handles and cannot be moved or resized on
                // the design surface.
                return SelectionRules.Locked;
            }
        }

        /// <summary>
        /// Gets or sets a value to display the caption in the ToolWindow header or in the tab page.
        /// </summary>
        [Browsable(true), Category("Behavior"), DefaultValue(typeof(bool), "true")]
        public bool IsCaptionCurrentTab {
            get {
                // Kept in ShadowProperties so the designer can hold its own value. Initialize sets
                // it before the first read.
                return (bool) this.ShadowProperties["IsCaptionCurrentTab"];
            }
            set {
                this.ShadowProperties["IsCaptionCurrentTab"] = value;
            }
        }
        /// <summary>
        /// Overrides <see langword="ParentControlDesigner.OnDragOver"/>; drops are not accepted.
        /// </summary>
        protected override void OnDragOver(DragEventArgs de) {
            // Every drag over the window is shown as refused.
            de.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Overrides <see langword="ParentControlDesigner.OnDragDrop"/>; drops are not accepted.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs de) {
            de.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Refuses to create a tool on the tool window and informs the user.
        /// </summary>
        /// <param name="tool">The toolbox item</param>
        /// <param name="x">The left coordinate of the control to be created.</param>
        /// <param name="y">The top coordinate of the control to be created.</param>
        /// <param name="width">The width of the control to be created.</param>
        /// <param name="height">The height of the control to be created.</param>
        /// <param name="hasLocation">True if the location is defined, false otherwise.</param>
        /// <param name="hasSize">True if the size is defined, false otherwise.</param>
        protected override IComponent[] CreateToolCore(ToolboxItem tool, int x, int y, int width, int height, bool hasLocation, bool hasSize) {
            // Informs the user, and returns null so that no component is created from the toolbox
            // item.
            System.Windows.Forms.MessageBox.Show(SR.GetString("designerMessage2"));
            return null;
        }

        private void commandMenu_ItemClick(object sender, EventArgs e) {

            // The model designer is looked up on each click; it is null when the model has no
            // DockModelDesigner.
            DockModelDesigner mdes = this.designerHost.GetDesigner(toolWindow.Model) as DockModelDesigner;

            // The menu is closed before the action runs, so dialogs or selection changes appear
            // without it on screen.
            commandMenu.Hide();
            FloatingMenu.FloatingMenuItem fmi = (sender as FloatingMenu.FloatingMenuItem);

            // Dispatches on the item's text, which must match the texts given in Initialize. The
            // model-level items return early when the window has no model.
            if (sender != null) {
                if (fmi.Text == "Add Page") 
                    OnAddPage(this, EventArgs.Empty);
                else if (fmi.Text == "Remove Current Page") 
                    OnRemovePage(this, EventArgs.Empty);
                else if (fmi.Text == "Delete Window") {
                    // The window is selected and the host's standard Delete command is run, so the
                    // deletion raises ComponentRemoving, which OnComponentRemoving handles.
                    selectionService.SetSelectedComponents(new Component[] {toolWindow});
                    this.mcOldDelete.Invoke();
                }
                else if (fmi.Text == "Clear Content") {
                    // Removing every page requires a Yes in the confirmation box.
                    if (System.Windows.Forms.MessageBox.Show(SR.GetString("areYouSurePages"), "Confirm", 
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes) {
                        OnClearPages(this, EventArgs.Empty);
                    }
                }
                else if (fmi.Text == "About PlusDock...") {
                    About ab = new About();
                    ab.ShowDialog();
                }
                else if (fmi.Text == "Properties") {
                    if (uiService != null)
                        uiService.ShowToolWindow(StandardToolWindows.PropertyBrowser);
                }
                else if (fmi.Text == "Copy") 
                    this.mcOldCmdCopy.Invoke();
                else if (fmi.Text == "Paste")
                    this.mcOldCmdPaste.Invoke();
                else if (fmi.Text == "Add ToolWindow") {
                    if (toolWindow.Model == null) return;
                    if (mdes != null)
                        mdes.OnAddToolWindow(this, EventArgs.Empty);
                }
                else if (fmi.Text == "Add DocumentWindow") {
                    if (toolWindow.Model == null) return;
                    if (mdes != null)
                        mdes.OnAddDocument(this, EventArgs.Empty);
                }
                else if (fmi.Text == "Add PlaceHolder") {
                    if (toolWindow.Model == null) return;
                    if (mdes != null)
                        mdes.OnAddPlaceholder(this, EventArgs.Empty);
                }
                else if (fmi.Text == "Clear Model") {
                    if (toolWindow.Model == null) return;
                    if (mdes != null)
                        mdes.OnClear(this, EventArgs.Empty);
                }
                else if (fmi.Text == "Restore Layout...") {
                    mdes.OnRestoreLayout(this, EventArgs.Empty);
                }
                else if (fmi.Text == "Save Layout...") {
                    mdes.OnSaveLayout(this, EventArgs.Empty);
                }
            }
        }

        private void commandMenu_ShowStart(object sender, EventArgs e) {
            
            // "Remove Current Page" is disabled when there are no pages or none is selected, each
            // time the menu is about to show.
            if (toolWindow.Pages.Count == 0 || toolWindow.SelectedIndex == -1) {
                commandMenu.Groups[0].Items[1].Enabled = false;
            } else {
                commandMenu.Groups[0].Items[1].Enabled = true;
            }
        }

		/// <summary>
		/// This and the following overrides turn off the generic drag box, lasso selection, child
		/// reordering on drop, the drag rectangle and snap lines, so the base designer does not
		/// treat the window as a free-form container.
		/// </summary>
		protected override bool AllowGenericDragBox {
			get {
				return false;
			}
		}

		protected override bool AllowControlLasso {
			get {
				return false;
			}
		}

		protected override bool AllowSetChildIndexOnDrop {
			get {
				return false;
			}
		}

		protected override bool EnableDragRect {
			get {
				return false;
			}
		}

		public override bool ParticipatesWithSnapLines {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets the collection of designer action lists.
		/// </summary>
		public override DesignerActionListCollection ActionLists {
			// Created once with a single action list for this component and reused on every later
			// read.
			get {
				if (this.actionLists == null) {
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new DockPanelToolWindowActionList(this.Component));
				}
				return this.actionLists;
			}
		}
	}
}
