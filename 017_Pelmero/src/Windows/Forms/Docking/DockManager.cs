using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Pelmero.Runtime.InteropServices;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Carries out the user's docking actions for one <see cref="DockModel"/>: it keeps the
	/// active window and drives the drags of tool windows, tool window tabs, floating windows
	/// and document tabs. While a drag lasts the panel under the pointer records the drop
	/// target here (ExpectedNode, ExpectedAlignment, ExpectToolWindow, ExpectedFloating); the
	/// release carries it out.
	/// </summary>
	/// <remarks>
	/// The LowLevel variants track the mouse through a message filter (<see cref="HookMouse"/>)
	/// instead of a drag handler.
	/// </remarks>
	public class DockManager
	{
		#region Variables

		private DockModel model;
		private DockPanel activeWindow;
		private DockPanel capturedWindow;
		private FloatingForm capturedFloating;
		private bool documentDragging;

		private DockPanelToolWindow expectToolWindow;
		private Alignment expectedAlignment = Alignment.Top;
		private bool expectedFloating;
		private DockModelTreeNode expectedNode;

		private DockPanel signalPanel;
		private DockPanelToolWindowFooter destFooter;
		private Rectangle floatingRectangle = Rectangle.Empty;
		private Hashtable ratios = new Hashtable();
		private MouseFilter mouseFilter;

		/// <summary>
		/// The pointer's offset from the top left corner of the dragged item.
		/// </summary>
		public int deltaX;
		public int deltaY;

		/// <summary>
		/// The size of the floating window being dragged.
		/// </summary>
		public Size floatingSize;

		/// <summary>
		/// True while a tool window tab, rather than a whole window, is dragged.
		/// </summary>
		public bool floatingToolTab;

		/// <summary>
		/// The document tab being dragged, and its document; they stay set until a new tab
		/// group takes the page.
		/// </summary>
		public DockDocumentSelector selectorToMove;
		public DockPanelDocument sourceDoc;

		/// <summary>
		/// The tool window whose tab is dragged.
		/// </summary>
		public DockPanelToolWindow sourceTool;

		/// <summary>
		/// Set while a page is moved between document groups, so the emptied group is not
		/// closed as if its user had closed the last page.
		/// </summary>
		public bool specialRemoveFlag;

		/// <summary>
		/// Set while the model moves windows itself, so their pages are not told about every
		/// intermediate state.
		/// </summary>
		public bool suppressNotify;

		/// <summary>
		/// The tool window tab being dragged.
		/// </summary>
		public DockToolWindowSelector toolSelectorToMove;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the manager of a model.
		/// </summary>
		public DockManager(DockModel model)
		{
			if (model == null)
			{
				throw new ArgumentNullException("model");
			}
			this.model = model;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the model the manager works for.
		/// </summary>
		public DockModel Model
		{
			get { return model; }
		}

		/// <summary>
		/// Gets the active window of the model.
		/// </summary>
		public DockPanel ActiveWindow
		{
			get { return activeWindow; }
		}

		/// <summary>
		/// Gets the tool window being dragged by its caption, or the content of the floating
		/// window being dragged.
		/// </summary>
		public DockPanel CapturedWindow
		{
			get { return capturedWindow; }
		}

		/// <summary>
		/// Gets or sets the tool window the dragged window or tab joins as pages.
		/// </summary>
		public DockPanelToolWindow ExpectToolWindow
		{
			get { return expectToolWindow; }
			set { expectToolWindow = value; }
		}

		/// <summary>
		/// Gets or sets the side of <see cref="ExpectedNode"/> the drop docks on.
		/// </summary>
		public Alignment ExpectedAlignment
		{
			get { return expectedAlignment; }
			set { expectedAlignment = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the drop makes the dragged item float.
		/// </summary>
		public bool ExpectedFloating
		{
			get { return expectedFloating; }
			set { expectedFloating = value; }
		}

		/// <summary>
		/// Gets or sets the layout node the drop docks against.
		/// </summary>
		public DockModelTreeNode ExpectedNode
		{
			get { return expectedNode; }
			set { expectedNode = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the manager follows the mouse itself.
		/// </summary>
		public bool HookMouse
		{
			get { return mouseFilter != null; }
			set
			{
				if (value && mouseFilter == null)
				{
					mouseFilter = new MouseFilter(this);
					Application.AddMessageFilter(mouseFilter);
				}
				else if (!value && mouseFilter != null)
				{
					Application.RemoveMessageFilter(mouseFilter);
					mouseFilter = null;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether a floating window is dragged.
		/// </summary>
		public bool IsFloatingTracking
		{
			get { return capturedFloating != null; }
		}

		#endregion

		#region Active window

		/// <summary>
		/// Makes a window the active one; the window active before is deactivated. Null leaves
		/// no window active.
		/// </summary>
		public void SetActiveWindow(DockPanel p)
		{
			DockPanel old = activeWindow;
			if (old == p)
			{
				if (p != null && !p.Active)
				{
					p.Active = true;
				}
				return;
			}
			activeWindow = p;
			if (old != null)
			{
				old.Active = false;
			}
			if (p != null)
			{
				p.Active = true;
			}
			model.OnActiveWindowChanged(new ActiveWindowChangeEventArgs(old, p));
		}

		/// <summary>
		/// Records a window that has activated itself; the window active before is deactivated.
		/// </summary>
		public void InternalSetActiveWindow(DockPanel p)
		{
			DockPanel old = activeWindow;
			if (old == p)
			{
				return;
			}
			activeWindow = p;
			if (old != null && old.Active)
			{
				old.Active = false;
			}
			model.OnActiveWindowChanged(new ActiveWindowChangeEventArgs(old, p));
		}

		/// <summary>
		/// Finds the dock panel c lies in, c included.
		/// </summary>
		public DockPanel GetDockPanelParent(Control c)
		{
			while (c != null)
			{
				DockPanel panel = c as DockPanel;
				if (panel != null)
				{
					return panel;
				}
				c = c.Parent;
			}
			return null;
		}

		#endregion

		#region Floating

		/// <summary>
		/// Takes a docked tool window out of the layout into a floating window. Where it sat is
		/// remembered, so it can dock back there.
		/// </summary>
		public void CreateFloatingForm(DockPanelToolWindow w)
		{
			Float(w, Point.Empty);
		}

		/// <summary>
		/// Floats a docked tool window; a location that is not empty places the floating window.
		/// </summary>
		private void Float(DockPanelToolWindow w, Point location)
		{
			if (w == null || w.IsFloating)
			{
				return;
			}
			model.OnDockPanelFloating(new DockPanelEventArgs(DockPanelType.ToolWindow, w));

			if (model.SearchContent(w) != null)
			{
				model.RecordFloatingWindow(w);
				w.Memory.FillMemory(w, MemoryAction.Float);
				model.RemoveContent(w);
			}
			ApplyFloatingBounds(w);
			if (!location.IsEmpty)
			{
				w.PreviousFloatLocation = location;
			}
			ShowFloating(w, null);

			model.OnDockPanelFloat(new DockPanelEventArgs(DockPanelType.ToolWindow, w));
		}

		/// <summary>
		/// Takes one tab of a tool window into a floating window of its own. A window with a
		/// single tab floats as a whole.
		/// </summary>
		public void CreateFloatingTab(DockPanelToolWindow w, DockToolWindowSelector s)
		{
			if (w == null || s == null || w.Pages.GetIndexBySelector(s) == -1)
			{
				return;
			}
			if (w.Pages.Count == 1)
			{
				if (!w.IsFloating)
				{
					CreateFloatingForm(w);
				}
				return;
			}

			DockPanelToolWindow tab = new DockPanelToolWindow(s.Name);
			w.PassAmbientProperties(tab);
			w.PassNonAmbientProperties(tab);
			tab.ActivatePage(tab.TransferPage(w, s));

			if (!s.previousFloatLocation.IsEmpty)
			{
				tab.PreviousFloatLocation = s.previousFloatLocation;
			}
			if (!s.previousFloatSize.IsEmpty)
			{
				tab.PreviousFloatSize = s.previousFloatSize;
			}
			ShowFloating(tab, w);
		}

		/// <summary>
		/// Docks a floating window back where it came from; a floated tab goes back into its
		/// window.
		/// </summary>
		public void RestoreFloating(FloatingForm f)
		{
			if (f == null)
			{
				return;
			}
			DockPanelToolWindow content = f.Content;
			if (content == null)
			{
				model.FloatingForms.Remove(f);
				f.Destroy();
				return;
			}
			if (content.RememberFloatingBounds)
			{
				content.PreviousFloatLocation = f.DesktopLocation;
				content.PreviousFloatSize = f.Size;
			}

			DockPanelToolWindow tabParent = f.tabParent;
			if (tabParent != null && !tabParent.IsDisposed && (tabParent.IsFloating || model.SearchContent(tabParent) != null))
			{
				DockPanelToolWindowPage[] pages = new DockPanelToolWindowPage[content.Pages.Count];
				content.Pages.CopyTo(pages, 0);
				int index = -1;
				foreach (DockPanelToolWindowPage page in pages)
				{
					page.Selector.previousFloatLocation = f.DesktopLocation;
					page.Selector.previousFloatSize = f.Size;
					index = tabParent.TransferPage(content, page.Selector);
				}
				if (index != -1)
				{
					tabParent.ActivatePage(index);
				}
				model.FloatingForms.Remove(f);
				if (!f.IsDisposed)
				{
					f.Destroy();
				}
				SetActiveWindow(tabParent);
				return;
			}

			content.IsFloating = false;
			content.FloatingModel = null;
			content.Footer.SetAllSelectorsMenu(true, false, false, false);
			model.DiscardFloatingForm(f, true);
			f.Destroy();
		}

		/// <summary>
		/// Docks a floating window back and hides it at once.
		/// </summary>
		public void RestoreFloatingAndAutoHide(FloatingForm f)
		{
			if (f == null)
			{
				return;
			}
			DockPanelToolWindow content = f.Content;
			bool tab = f.tabParent != null;
			RestoreFloating(f);
			DockPanelToolWindow hidden = tab ? f.tabParent : content;
			if (hidden != null && !hidden.IsFloating && model.SearchContent(hidden) != null)
			{
				model.MakeAutoHide(hidden);
			}
		}

		/// <summary>
		/// Sends a floated tab back into its window and hides that window.
		/// </summary>
		public void RestoreFloatingTabAndAutoHide(FloatingForm f)
		{
			RestoreFloatingAndAutoHide(f);
		}

		/// <summary>
		/// Uses the preferred floating bounds where the window does not remember earlier ones.
		/// </summary>
		private static void ApplyFloatingBounds(DockPanelToolWindow w)
		{
			if (!w.RememberFloatingBounds || w.PreviousFloatLocation == Point.Empty)
			{
				w.PreviousFloatLocation = w.PreferredFloatingLocation;
			}
			if (!w.RememberFloatingBounds || w.PreviousFloatSize == Size.Empty)
			{
				w.PreviousFloatSize = w.PreferredFloatingSize;
			}
		}

		private void ShowFloating(DockPanelToolWindow w, DockPanelToolWindow tabParent)
		{
			FloatingForm f = model.CreateFloatingForm(w);
			f.tabParent = tabParent;
			w.Footer.SetAllSelectorsMenu(false, false, true, false);
			model.FloatingForms.Add(f);
			f.Show();
			SetActiveWindow(w);
		}

		#endregion

		#region Dragging tool windows and tabs

		/// <summary>
		/// Starts the drag of a docked tool window by its caption.
		/// </summary>
		public void SetCapturedWindow(DockPanelToolWindow w)
		{
			ResetDrag();
			capturedWindow = w;
			if (w != null)
			{
				Point p = Control.MousePosition;
				Point origin = w.PointToScreen(Point.Empty);
				deltaX = p.X - origin.X;
				deltaY = p.Y - origin.Y;
				w.initialPoint = p;
			}
		}

		/// <summary>
		/// Starts the drag of a docked tool window and follows the mouse itself.
		/// </summary>
		public void SetCapturedWindowLowLevel(DockPanelToolWindow w)
		{
			SetCapturedWindow(w);
			HookMouse = true;
		}

		/// <summary>
		/// Starts the drag of a tool window tab.
		/// </summary>
		public void NotifyToolSelectorMouseDownStart(DockPanelToolWindow w, DockToolWindowSelector s)
		{
			ResetDrag();
			floatingToolTab = true;
			sourceTool = w;
			toolSelectorToMove = s;
			if (w != null)
			{
				Point p = Control.MousePosition;
				Point origin = s != null && w.Footer != null ? w.Footer.PointToScreen(s.Bounds.Location) : w.PointToScreen(Point.Empty);
				deltaX = p.X - origin.X;
				deltaY = p.Y - origin.Y;
				w.initialPoint = p;
			}
		}

		/// <summary>
		/// Starts the drag of a tool window tab and follows the mouse itself.
		/// </summary>
		public void NotifyToolSelectorMouseDownStartLowLevel(DockPanelToolWindow w, DockToolWindowSelector s)
		{
			NotifyToolSelectorMouseDownStart(w, s);
			HookMouse = true;
		}

		/// <summary>
		/// Shows where a dragged tool window or tab would go at the pointer's position. A tab
		/// over another window's tab strip goes among its tabs.
		/// </summary>
		public void DragToolWindow()
		{
			if (capturedWindow == null && !floatingToolTab)
			{
				return;
			}
			Point p = Control.MousePosition;
			Control c = ControlAt(p, null);

			if (floatingToolTab && toolSelectorToMove != null)
			{
				DockPanelToolWindowFooter footer = FooterAt(c);
				if (footer != null && footer.ParentWindow != sourceTool && footer.ParentWindow.Model == model
					&& (footer.ParentWindow.CanAcceptExternalPages || toolSelectorToMove.ParentPage.legacyParent == footer.ParentWindow))
				{
					KillSignal();
					EraseFloatingRectangle();
					if (destFooter != footer)
					{
						EndFooterDrop();
						destFooter = footer;
						footer.NotifySelectorDropStart(toolSelectorToMove, p);
					}
					else
					{
						footer.NotifyRefreshDrop(p);
					}
					expectToolWindow = footer.ParentWindow;
					expectedNode = null;
					expectedFloating = false;
					Cursor.Current = CursorShapes.MoveObject;
					return;
				}
				EndFooterDrop();
			}
			Signal(p, c);
		}

		/// <summary>
		/// Drops the dragged tool window where <see cref="DragToolWindow"/> last showed.
		/// </summary>
		public void ReleaseCapturedWindow()
		{
			DockPanelToolWindow w = capturedWindow as DockPanelToolWindow;
			Point p = Control.MousePosition;
			DockModelTreeNode node = expectedNode;
			Alignment alignment = expectedAlignment;
			DockPanelToolWindow target = expectToolWindow;
			bool floating = expectedFloating;
			DoDesignTimePreCleanUp();
			DoDesignTimePostCleanUp();
			if (w == null)
			{
				return;
			}

			if (target != null)
			{
				if (target != w)
				{
					MoveIntoWindow(w, target);
				}
			}
			else if (node != null)
			{
				MoveWindow(w, node, alignment);
			}
			else if (floating && w.CanFloat && model.ToolWindowsCanFloat)
			{
				Float(w, new Point(p.X - deltaX, p.Y - deltaY));
			}
		}

		/// <summary>
		/// Drops the dragged tab: among the tabs of another window, into another window, into a
		/// new window docked at the target, or into a floating window of its own.
		/// </summary>
		public void NotifyToolSelectorMouseDownEnd()
		{
			DockPanelToolWindow w = sourceTool;
			DockToolWindowSelector s = toolSelectorToMove;
			bool tab = floatingToolTab;
			Point p = Control.MousePosition;
			DockPanelToolWindowFooter footer = destFooter;
			DockModelTreeNode node = expectedNode;
			Alignment alignment = expectedAlignment;
			DockPanelToolWindow target = expectToolWindow;
			bool floating = expectedFloating;
			DockToolWindowSelector before = footer != null ? footer.beforeSelector : null;
			DoDesignTimePreCleanUp();
			DoDesignTimePostCleanUp();
			if (!tab || w == null || s == null || w.Pages.GetIndexBySelector(s) == -1)
			{
				return;
			}

			if (target != null && target != w)
			{
				int index = target.TransferPage(w, s);
				if (footer != null && before != null)
				{
					index = MovePage(target, index, target.Pages.GetIndexBySelector(before));
				}
				target.ActivatePage(index);
				if (w.Pages.Count == 0 && !w.IsFloating)
				{
					model.RemoveContent(w);
				}
				SetActiveWindow(target);
			}
			else if (node != null)
			{
				if (w.Pages.Count == 1)
				{
					MoveWindow(w, node, alignment);
					return;
				}
				DockPanelToolWindow window = new DockPanelToolWindow(s.Name);
				w.PassAmbientProperties(window);
				w.PassNonAmbientProperties(window);
				model.InsertContent(window, node, EntryMode(alignment));
				window.ActivatePage(window.TransferPage(w, s));
				SetActiveWindow(window);
			}
			else if (floating && target == null && model.ToolWindowTabsCanFloat && w.CanPagesFloat)
			{
				s.previousFloatLocation = new Point(p.X - deltaX, p.Y - deltaY);
				CreateFloatingTab(w, s);
			}
		}

		/// <summary>
		/// Moves the page at index to the place of the page at before, and returns its new
		/// index.
		/// </summary>
		private static int MovePage(DockPanelToolWindow window, int index, int before)
		{
			if (before < 0 || before >= index)
			{
				return index;
			}
			window.Pages.SuspendEvents(true);
			for (int i = index; i > before; i--)
			{
				DockPanelToolWindowPage page = window.Pages[i];
				window.Pages[i] = window.Pages[i - 1];
				window.Pages[i - 1] = page;
			}
			window.Pages.SuspendEvents(false);
			window.Footer.RefreshLayout();
			return before;
		}

		/// <summary>
		/// Docks a tool window of the model on a side of node.
		/// </summary>
		private void MoveWindow(DockPanelToolWindow w, DockModelTreeNode node, Alignment alignment)
		{
			DockModelTreeNode own = model.RootNode.SearchContent(model.RootNode, w);
			if (own == node)
			{
				return;
			}
			// The sibling of the window moves up into their common parent when the window
			// leaves, so the parent becomes the target.
			if (own != null && node.Parent != null && node.Parent == own.Parent)
			{
				node = node.Parent;
			}
			FloatingForm form = null;
			if (own != null)
			{
				model.RemoveContent(w);
			}
			else if (w.IsFloating)
			{
				form = w.FindForm() as FloatingForm;
				w.IsFloating = false;
				w.FloatingModel = null;
				model.RemoveFromStore(w);
				w.Memory.ResetMemory();
				if (form != null)
				{
					model.FloatingForms.Remove(form);
				}
				w.Footer.SetAllSelectorsMenu(true, false, false, false);
			}
			model.InsertContent(w, node, EntryMode(alignment));
			if (form != null)
			{
				form.Destroy();
			}
			SetActiveWindow(w);
		}

		/// <summary>
		/// Moves all pages of a tool window into another one; the emptied window leaves the
		/// layout, and a floating one closes.
		/// </summary>
		private void MoveIntoWindow(DockPanelToolWindow w, DockPanelToolWindow target)
		{
			DockPanelToolWindowPage[] pages = new DockPanelToolWindowPage[w.Pages.Count];
			w.Pages.CopyTo(pages, 0);
			int index = -1;
			foreach (DockPanelToolWindowPage page in pages)
			{
				index = target.TransferPage(w, page.Selector);
			}
			if (index != -1)
			{
				target.ActivatePage(index);
			}
			if (w.Pages.Count == 0 && !w.IsFloating && model.SearchContent(w) != null)
			{
				model.RemoveContent(w);
			}
			SetActiveWindow(target);
		}

		private static DockEntryMode EntryMode(Alignment alignment)
		{
			switch (alignment)
			{
				case Alignment.Left:
					return DockEntryMode.Left;
				case Alignment.Right:
					return DockEntryMode.Right;
				case Alignment.Bottom:
					return DockEntryMode.Bottom;
				default:
					return DockEntryMode.Top;
			}
		}

		#endregion

		#region Dragging floating windows

		/// <summary>
		/// Starts the drag of a floating window; x and y are the pointer's offset from its top
		/// left corner.
		/// </summary>
		public void SetFloatingWindowCaptured(FloatingForm f, int x, int y)
		{
			ResetDrag();
			capturedFloating = f;
			if (f != null)
			{
				capturedWindow = f.Content;
				deltaX = x;
				deltaY = y;
				floatingSize = f.Size;
			}
		}

		/// <summary>
		/// Starts the drag of a floating window and follows the mouse itself.
		/// </summary>
		public void SetFloatingWindowCapturedLowLevel(FloatingForm f, int x, int y)
		{
			SetFloatingWindowCaptured(f, x, y);
			HookMouse = true;
		}

		/// <summary>
		/// Shows where the dragged floating window would go at the pointer's position; the
		/// window itself stays put until the drop.
		/// </summary>
		public void DragFloatingWindow()
		{
			if (capturedFloating == null)
			{
				return;
			}
			Point p = Control.MousePosition;
			Signal(p, ControlAt(p, capturedFloating));
		}

		/// <summary>
		/// Drops the dragged floating window: it docks at the target, joins another window as
		/// pages, or moves to the pointer.
		/// </summary>
		public void ReleaseFloatingWindowCaptured()
		{
			FloatingForm f = capturedFloating;
			Point p = Control.MousePosition;
			DockModelTreeNode node = expectedNode;
			Alignment alignment = expectedAlignment;
			DockPanelToolWindow target = expectToolWindow;
			bool floating = expectedFloating;
			DoDesignTimePreCleanUp();
			DoDesignTimePostCleanUp();
			if (f == null)
			{
				return;
			}
			DockPanelToolWindow w = f.Content;

			if (target != null && w != null)
			{
				if (target != w)
				{
					MoveIntoWindow(w, target);
				}
			}
			else if (node != null && w != null)
			{
				MoveWindow(w, node, alignment);
			}
			else
			{
				f.DesktopLocation = new Point(p.X - deltaX, p.Y - deltaY);
			}
		}

		#endregion

		#region Dragging document tabs

		/// <summary>
		/// Starts the drag of a document tab.
		/// </summary>
		public void StartDraggingDocument(DockPanelDocument d, DockDocumentSelector s)
		{
			sourceDoc = d;
			selectorToMove = s;
			documentDragging = true;
			Cursor.Current = CursorShapes.MoveDocument;
		}

		/// <summary>
		/// Starts the drag of a document tab and follows the mouse itself.
		/// </summary>
		public void StartDraggingDocumentLowLevel(DockPanelDocument d, DockDocumentSelector s)
		{
			StartDraggingDocument(d, s);
			HookMouse = true;
		}

		/// <summary>
		/// Shows by the cursor whether the document tab can be dropped at the pointer: only on
		/// a document window of the model.
		/// </summary>
		public void DragDocumentTab()
		{
			if (!documentDragging)
			{
				return;
			}
			DockPanelDocument target = GetDockPanelParent(ControlAt(Control.MousePosition, null)) as DockPanelDocument;
			Cursor.Current = target != null && target.Model == model ? CursorShapes.MoveDocument : CursorShapes.MoveDocumentNo;
		}

		/// <summary>
		/// Drops the dragged document tab. On another document window the page moves there; on
		/// its own window the model offers to start a new tab group. Drops on tab strips are
		/// left to the strips.
		/// </summary>
		public void StopDraggingDocument(DockPanelDocument d)
		{
			bool dragging = documentDragging;
			DoDesignTimeCleanUp();
			if (!dragging || sourceDoc == null || selectorToMove == null)
			{
				return;
			}
			Point p = Control.MousePosition;
			Control c = ControlAt(p, null);
			if (c == null || c is DockPanelDocumentHeader || c is DockPanelDocumentFooter)
			{
				return;
			}
			DockPanelDocument destination = GetDockPanelParent(c) as DockPanelDocument;
			if (destination == null || destination.Model != model)
			{
				return;
			}
			if (destination == sourceDoc)
			{
				model.contextMenu.Tag = destination;
				model.contextMenu.Show(model, model.PointToClient(p));
				return;
			}

			DockPanelDocument source = sourceDoc;
			int index = source.Pages.GetIndexBySelector(selectorToMove);
			selectorToMove = null;
			sourceDoc = null;
			if (index == -1)
			{
				return;
			}
			model.ResizeAdjustmentFrozen = true;
			specialRemoveFlag = true;
			try
			{
				source.TransferBody(index, destination);
				if (destination.SelectedPage != null)
				{
					destination.ActivatePage(destination.SelectedPage);
				}
				if (source.Pages.Count == 0)
				{
					model.RemoveContent(source);
				}
			}
			finally
			{
				specialRemoveFlag = false;
				model.ResizeAdjustmentFrozen = false;
			}
			SetActiveWindow(destination);
		}

		#endregion

		#region Clean up

		/// <summary>
		/// Ends a document tab drag: the mouse is no longer followed and the cursor is reset.
		/// The tab and its document stay recorded.
		/// </summary>
		public void DoDesignTimeCleanUp()
		{
			documentDragging = false;
			HookMouse = false;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Takes away the drag feedback and stops following the mouse; the drop target stays
		/// readable until <see cref="DoDesignTimePostCleanUp"/>.
		/// </summary>
		public void DoDesignTimePreCleanUp()
		{
			KillSignal();
			EraseFloatingRectangle();
			HookMouse = false;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Forgets the drag: the dragged item, the drop target and the tab placeholder.
		/// </summary>
		public void DoDesignTimePostCleanUp()
		{
			EndFooterDrop();
			ResetDrag();
		}

		/// <summary>
		/// Gets the tab strip the dragged tab was last shown on.
		/// </summary>
		public DockPanelToolWindowFooter GetDesignTimeDestFooter()
		{
			return destFooter;
		}

		/// <summary>
		/// Gets the tool window the drag would add pages to.
		/// </summary>
		public DockPanelToolWindow GetDesignTimeExpectedToolWindow()
		{
			return expectToolWindow;
		}

		/// <summary>
		/// Gets the layout node the drag would dock against.
		/// </summary>
		public DockModelTreeNode GetDesignTimeExpectedNode()
		{
			return expectedNode;
		}

		/// <summary>
		/// Gets the side of the layout node the drag would dock on.
		/// </summary>
		public Alignment GetDesignTimeExpectedAlignment()
		{
			return expectedAlignment;
		}

		private void ResetDrag()
		{
			capturedWindow = null;
			capturedFloating = null;
			floatingToolTab = false;
			sourceTool = null;
			toolSelectorToMove = null;
			expectToolWindow = null;
			expectedNode = null;
			expectedFloating = false;
			expectedAlignment = Alignment.Top;
			floatingSize = Size.Empty;
		}

		#endregion

		#region Split ratios

		/// <summary>
		/// Remembers, for node and the splits below it, which share of its container the main
		/// side takes, so a rebuild of the layout can keep the proportions.
		/// </summary>
		public void ReadRatios(DockModelTreeNode node)
		{
			ratios = new Hashtable();
			ReadRatios(node, ratios);
		}

		private static void ReadRatios(DockModelTreeNode node, Hashtable table)
		{
			if (node == null)
			{
				return;
			}
			if (node.Main != null && node.Split != null && node.Container != null && node.Main.Container != null)
			{
				bool stacked = node.SplitType == DockContainerSplit.Horizontal;
				int length = stacked ? node.Container.Height : node.Container.Width;
				int mainLength = stacked ? node.Main.Container.Height : node.Main.Container.Width;
				if (length > 0)
				{
					table[node] = (double)mainLength / length;
				}
			}
			ReadRatios(node.Main, table);
			ReadRatios(node.Split, table);
		}

		/// <summary>
		/// Gives the main side of node and the splits below it the share read by
		/// <see cref="ReadRatios(DockModelTreeNode)"/>. Splits made since keep their size.
		/// </summary>
		public void RestoreRatios(DockModelTreeNode node)
		{
			if (node == null)
			{
				return;
			}
			if (ratios.ContainsKey(node) && node.Main != null && node.Split != null
				&& node.Container != null && node.Main.Container != null && node.Split.Container != null)
			{
				double ratio = (double)ratios[node];
				if (node.SplitType == DockContainerSplit.Horizontal)
				{
					node.Main.Container.Height = (int)(node.Container.Height * ratio);
				}
				else
				{
					node.Main.Container.Width = (int)(node.Container.Width * ratio);
				}
				node.Main.ContainerSize = node.Main.Container.Size;
				node.Split.ContainerSize = node.Split.Container.Size;
			}
			RestoreRatios(node.Main);
			RestoreRatios(node.Split);
		}

		#endregion

		#region Drag feedback

		/// <summary>
		/// Lets the panel under the pointer show the drop target; away from any panel of the
		/// model the dragged item would float.
		/// </summary>
		private void Signal(Point p, Control c)
		{
			DockPanel panel = GetDockPanelParent(c);
			DockContainer container = panel != null ? panel.Parent as DockContainer : null;
			if (container != null && container.RootModel != null)
			{
				if (panel != signalPanel)
				{
					KillSignal();
					signalPanel = panel;
				}
				EraseFloatingRectangle();
				panel.DropSignal(p, this);
				return;
			}

			KillSignal();
			expectedNode = null;
			expectToolWindow = null;
			expectedFloating = CanFloatDragged();
			Cursor.Current = expectedFloating ? CursorShapes.MoveObject : Cursors.No;

			Size size = IsFloatingTracking && !floatingSize.IsEmpty ? floatingSize : new Size(150, 150);
			Rectangle rect = new Rectangle(p.X - deltaX, p.Y - deltaY, size.Width, size.Height);
			if (rect != floatingRectangle)
			{
				EraseFloatingRectangle();
				PaintManager.DrawDragRectangle(rect, model);
				floatingRectangle = rect;
			}
		}

		private bool CanFloatDragged()
		{
			if (floatingToolTab)
			{
				return sourceTool != null && sourceTool.CanPagesFloat && model.ToolWindowTabsCanFloat;
			}
			if (IsFloatingTracking)
			{
				return true;
			}
			DockPanelToolWindow w = capturedWindow as DockPanelToolWindow;
			return w != null && w.CanFloat && model.ToolWindowsCanFloat && !ControlManager.IsDesignTime(w);
		}

		private void KillSignal()
		{
			if (signalPanel != null)
			{
				signalPanel.KillSignal();
				signalPanel = null;
			}
		}

		private void EraseFloatingRectangle()
		{
			if (!floatingRectangle.IsEmpty)
			{
				PaintManager.DrawDragRectangle(floatingRectangle, model);
				floatingRectangle = Rectangle.Empty;
			}
		}

		private void EndFooterDrop()
		{
			if (destFooter != null)
			{
				destFooter.NotifySelectorDropEnd();
				destFooter = null;
			}
		}

		private static DockPanelToolWindowFooter FooterAt(Control c)
		{
			while (c != null && !(c is DockPanel))
			{
				DockPanelToolWindowFooter footer = c as DockPanelToolWindowFooter;
				if (footer != null)
				{
					return footer;
				}
				c = c.Parent;
			}
			return null;
		}

		/// <summary>
		/// Finds the innermost visible control under a screen point, among the floating windows
		/// of the model (but the one left out) and then the model's own window.
		/// </summary>
		private Control ControlAt(Point p, Form leftOut)
		{
			foreach (FloatingForm f in model.FloatingForms)
			{
				if (f != leftOut && f.Visible && f.Bounds.Contains(p))
				{
					return ChildAt(f, p);
				}
			}
			Control top = model.TopLevelControl;
			if (top != null && top != leftOut && top.Visible && top.Bounds.Contains(p))
			{
				return ChildAt(top, p);
			}
			return null;
		}

		private static Control ChildAt(Control c, Point p)
		{
			while (true)
			{
				Control child = c.GetChildAtPoint(c.PointToClient(p), GetChildAtPointSkip.Invisible);
				if (child == null)
				{
					return c;
				}
				c = child;
			}
		}

		#endregion

		#region Mouse filter

		private void OnHookMouseMove()
		{
			if (capturedFloating != null)
			{
				DragFloatingWindow();
			}
			else if (capturedWindow != null || floatingToolTab)
			{
				DragToolWindow();
			}
			else if (documentDragging)
			{
				DragDocumentTab();
			}
		}

		/// <summary>
		/// Only the floating window has no control of its own that ends its drag on release.
		/// </summary>
		private void OnHookMouseUp()
		{
			if (capturedFloating != null)
			{
				ReleaseFloatingWindowCaptured();
			}
		}

		/// <summary>
		/// Watches the mouse messages of the application while <see cref="HookMouse"/> is on,
		/// without taking them from their windows.
		/// </summary>
		private sealed class MouseFilter : IMessageFilter
		{
			private const int WM_NCMOUSEMOVE = 0x00A0;
			private const int WM_NCLBUTTONUP = 0x00A2;

			private DockManager manager;

			public MouseFilter(DockManager manager)
			{
				this.manager = manager;
			}

			public bool PreFilterMessage(ref Message m)
			{
				switch (m.Msg)
				{
					case NativeMethods.WM_MOUSEMOVE:
					case WM_NCMOUSEMOVE:
						manager.OnHookMouseMove();
						break;
					case NativeMethods.WM_LBUTTONUP:
					case WM_NCLBUTTONUP:
						manager.OnHookMouseUp();
						break;
				}
				return false;
			}
		}

		#endregion
	}
}
