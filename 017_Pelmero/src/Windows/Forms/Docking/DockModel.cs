using System;
using System.Collections;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.Xml.XPath;
using Microsoft.Win32;
using Pelmero.Collections;
using Pelmero.Drawing;
using Pelmero.Drawing.UI.XPThemes;
using Pelmero.PlusDock;
using Pelmero.Runtime.InteropServices;
using Pelmero.Windows.Forms.Docking.Design;
using Pelmero.Windows.Forms.Docking.Theme;


namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Represents a model for applying docking to forms and controls. It is absolutely required for every form or control
	/// that can be docked by PlusDock
	/// </summary>
	/// <remarks>
	/// PlusDock enables the layout of the windows of a form or control as a repository structure. You cannot apply docking 
	/// to a Form or control unless it has ownership of a DockModel object.
	/// </remarks>
	[ToolboxItem(true)]
	[Designer(typeof(DockModelDesigner))]
	[DefaultEvent("DockPanelInserted")]
	[DefaultProperty("Name")]
	[DesignerSerializer(typeof(DockModelSerializer), typeof(CodeDomSerializer))]
	[ToolboxBitmap(typeof(DockModel), "Pelmero.Windows.Forms.Docking.DockModel.bmp")]
	public partial class DockModel : Panel, ISupportInitialize, IBrushNotify
	{
		#region Protected Members

		// kind of documents
		private bool multiplePageWindowsCanBecomePages;

		// license for this project
		[NonSerialized]
		private PlusDockLicense license = null;

		// helper class for capturing system keystrokes for mdi tabs
		[NonSerialized]
		private KeyboardHook keyBoardHook = null;

		// mdi child for mdistyle mdiwindows
		private DockPanelMdiContainer mdi;

		// current document panel
		internal DockPanelDocument mdiDocument;

		// focus hiding behavior
		private HideSelectionMode hideSelectionMode = HideSelectionMode.OnLostFocus;

		// can change location
		private bool canChangeToolWindowLocation = true;

		// can change tab order in a tabbed window
		private bool canChangeToolWindowTabOrder = true;

		// can move tool window tabs
		private bool canMoveToolWindowTabs = true;

		// can a tool window float
		private bool toolWindowCanFloat = true;

		// can a tool window tab float
		private bool toolWindowTabsCanFloat = true;

		// can tool windows be autohidden
		private bool toolWindowsCanAutoHide = true;

		// can tool windows be closed
		private bool toolWindowsCanClose = true;

		// can move document window tabs
		private bool canChangeDocWindowTabOrder = true;

		// can move document window tabs
		private bool canMoveDocWindowTab = true;

		// can document windows be closed
		private bool docWindowsCanClose = true;

		// remember last active window
		internal DockPanel lastActiveWindow;

		// is currently being deigned?
		internal bool isDesigned;

		// manager
		[NonSerialized] 
		private DockManager manager = null;

		// suspended?
		[NonSerialized] 
		private bool suspended = false;

		// killreentry
		[NonSerialized] 
		private bool killreentry = false;

		// menu template
		[NonSerialized] 
		internal ThemeTemplate menuTemplate = ThemeTemplate.None;

		// Identification of docking model
		[NonSerialized]
		internal Guid modelId = Guid.NewGuid();

		// context menu for document groups
		[NonSerialized]
		internal PlusContextMenu contextMenu = new PlusContextMenu();

		/// <summary>
		/// current autohide toolwindow
		/// </summary>
		[NonSerialized]
		internal DockPanelToolWindow currentAutoHide = null;

		// client size container
		[NonSerialized]
		private DockContainer rootContainer = new DockContainer();

		// autohide panels
		[NonSerialized]
		private AutoHidePanel leftAutoHidePanel = new AutoHidePanel();

		[NonSerialized]
		private AutoHidePanel rightAutoHidePanel = new AutoHidePanel();

		[NonSerialized]
		private AutoHidePanel topAutoHidePanel = new AutoHidePanel();

		[NonSerialized]
		private AutoHidePanel bottomAutoHidePanel = new AutoHidePanel();

		// set when a form is maximized
		[NonSerialized]
		private Control maximizedWindow = null;

		/// <summary>
		/// messy fix resize issue
		/// </summary>
		[NonSerialized] 
		private int _disableResizeFix;

		/// <summary>
		/// maximized window
		/// </summary>
		[NonSerialized]
		private DockPanel toMaximize = null;

		/// <summary>
		/// Hashtable to keep track of presistent tool windows
		/// </summary>
		[NonSerialized]
		private Hashtable PopupStore = new Hashtable(20);

		/// <summary>
		/// Initialization control
		/// </summary>
		[NonSerialized]
		private bool initialization = false;

		#region variables

		#endregion

		/// <summary>
		/// docking tree
		/// </summary>
		[NonSerialized]
		internal DockModelTree dtr = new DockModelTree();

		/// <summary>
		/// resize adjustment lock
		/// </summary>
		internal int _resizeAdjustmentFrozen = 0;

		[NonSerialized]
		private ArrayList toMinimize = new ArrayList(20);

		#endregion

		#region Public functions and properties

		private bool checkingv;

		// was the window maximized
		private bool wasmaximized;

		// drag and drop handler
		private DockingDragDropHandler dropHandler;

		/// <summary>
		/// floating formcollection
		/// </summary>
		private FloatingFormCollection floatingForms = new FloatingFormCollection();

		/// <summary>
		/// autohide list
		/// </summary>
		private ArrayList autohiddenPanels = new ArrayList();

		/// <summary>
		/// default animation speed
		/// </summary>
		private AnimationSpeed animationSpeed = AnimationSpeed.Normal;

		/// <summary>
		/// can tool windows be maximized
		/// </summary>
		private bool canMaximizeWindows = true;

		/// <summary>
		/// can floating windows be resized
		/// </summary>
		private bool canResizeFloatingWindows = true;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public DockModel()
		{
			// start license checking
			try
			{
				// The license is checked before any other setup, so a failed check stops
				// construction before the keyboard hook, the system event subscriptions or the
				// child panels exist.
				license = DockingAssembly.ValidateLicense(GetType(), this);
			}
			catch (PelmeroLicenseException le)
			{
				// The dialog is shown first, then the error is rethrown as a LicenseException so
				// callers and the designer get the standard licensing exception, with the original
				// as its inner exception.
				new LicenseError(le.Message).ShowDialog();
				throw new LicenseException(typeof(DockModel), this,
					"A valid license could not be aquired. Reason: " + le.Message, le);
			}
			// A null license with no exception is also treated as a failure, so construction never
			// goes on without a license object.
			if (license == null)
			{
				new LicenseError("Unexpected error.").ShowDialog();
				throw new LicenseException(typeof(DockModel), this, 
					"A valid license could not be found.");
			}
			// The hook raises KeyDown for keystrokes the model handles for MDI tabs; Dispose
			// releases it.
			keyBoardHook = new KeyboardHook();
			keyBoardHook.KeyDown+=new KeyEventHandler(keyBoardHook_KeyDown);

			// init client size panel
			rootContainer.Dock = DockStyle.None;

			// inits autohide panels
			leftAutoHidePanel.Visible = false;
			// Each auto-hide panel starts hidden and is told its edge here; the same TabAdded,
			// TabRemoved, GroupAdded and GroupRemoved handlers serve all four, so the handlers
			// must work out the edge from the sender or the arguments.
			leftAutoHidePanel.Position = Position.Left;
			rightAutoHidePanel.Visible = false;
			rightAutoHidePanel.Position = Position.Right;
			topAutoHidePanel.Visible = false;
			topAutoHidePanel.Position = Position.Top;
			bottomAutoHidePanel.Visible = false;
			bottomAutoHidePanel.Position = Position.Bottom;

			leftAutoHidePanel.TabAdded      += new AutoHideCaptionEventHandler(TabAdded);
			leftAutoHidePanel.TabRemoved    += new AutoHideCaptionEventHandler(TabRemoved);
			rightAutoHidePanel.TabAdded     += new AutoHideCaptionEventHandler(TabAdded);
			rightAutoHidePanel.TabRemoved   += new AutoHideCaptionEventHandler(TabRemoved);
			topAutoHidePanel.TabAdded       += new AutoHideCaptionEventHandler(TabAdded);
			topAutoHidePanel.TabRemoved     += new AutoHideCaptionEventHandler(TabRemoved);
			bottomAutoHidePanel.TabAdded    += new AutoHideCaptionEventHandler(TabAdded);
			bottomAutoHidePanel.TabRemoved  += new AutoHideCaptionEventHandler(TabRemoved);

			leftAutoHidePanel.GroupAdded    += new AutoHideGroupEventHandler(GroupAdded);
			leftAutoHidePanel.GroupRemoved  += new AutoHideGroupEventHandler(GroupRemoved);
			rightAutoHidePanel.GroupAdded   += new AutoHideGroupEventHandler(GroupAdded);
			rightAutoHidePanel.GroupRemoved += new AutoHideGroupEventHandler(GroupRemoved);
			topAutoHidePanel.GroupAdded     += new AutoHideGroupEventHandler(GroupAdded);
			topAutoHidePanel.GroupRemoved   += new AutoHideGroupEventHandler(GroupRemoved);
			bottomAutoHidePanel.GroupAdded  += new AutoHideGroupEventHandler(GroupAdded);
			bottomAutoHidePanel.GroupRemoved += new AutoHideGroupEventHandler(GroupRemoved);

			// init manager
			manager = new DockManager(this);

			// load context menu images
			Image imgvgroup = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.VerticalGroup.bmp"));
			Image imghgroup = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.HorizontalGroup.bmp"));
			Utils.Bitmaps.CheckBox = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.checkbox.gif"));

			// add initial context menu items
			contextMenu.Model = this;
			contextMenu.MenuItems.Add(new PlusMenuItem(Pelmero.Windows.Forms.Docking.StringProvider.NewHorizontalTabGroup, imghgroup));
			contextMenu.MenuItems.Add(new PlusMenuItem(Pelmero.Windows.Forms.Docking.StringProvider.NewVerticalTabGroup, imgvgroup));
			// A "-" item acts as a separator between the group commands and Cancel.
			PlusMenuItem plusMenuItem = new PlusMenuItem("-");
			plusMenuItem.Text = "-";
			contextMenu.MenuItems.Add(plusMenuItem);
			contextMenu.MenuItems.Add(new PlusMenuItem(Pelmero.Windows.Forms.Docking.StringProvider.Cancel));
			// The handlers are bound by index, so they rely on the two tab-group items being the
			// first two in the menu; inserting an item before them would attach these handlers to
			// the wrong entries.
			contextMenu.MenuItems[0].Click+=new EventHandler(NewHorizontalTabGroup);
			contextMenu.MenuItems[1].Click+=new EventHandler(NewVerticalTabGroup);

			//init cursors
			Utils.CursorShapes.MoveDocument = new Cursor(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.MoveDoc.cur"));
			Utils.CursorShapes.MoveDocumentNo = new Cursor(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.MoveDocNo.cur"));
			Utils.CursorShapes.MoveObject = new Cursor(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.MoveObj.cur"));

			// This is a static event, so the handler keeps this instance reachable until Dispose
			// unsubscribes it.
			SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);

			// The model always fills its parent; the auto-hide panels and the root container are
			// laid out inside it.
			base.Dock = DockStyle.Fill;
			// AllPaintingInWmPaint, DoubleBuffer and UserPaint together let the control paint
			// itself off screen without a separate background erase, which avoids flicker;
			// ResizeRedraw repaints the whole control on every resize.
			SetStyle (ControlStyles.AllPaintingInWmPaint, true);
			SetStyle (ControlStyles.DoubleBuffer, true);
			SetStyle (ControlStyles.UserPaint, true);
			SetStyle (ControlStyles.ResizeRedraw, true);
			
			//theme
			ThemeTemplate = ThemeTemplate.Office2003;

			// Setting ThemeTemplate before this call means the panels are themed before they are
			// added. The root container has Dock set to None, so its bounds come from
			// RecreateLayout rather than from the docking order.
			Controls.AddRange(new Control[]
				{
					leftAutoHidePanel,
					topAutoHidePanel,
					rightAutoHidePanel,
					bottomAutoHidePanel,
					rootContainer
				});
			// The initial layout is computed only after all five children are in the Controls
			// collection.
			RecreateLayout();
			ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);
		}
		#endregion

		/// <summary>
		/// dispose
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (keyBoardHook != null)
				{
					keyBoardHook.Dispose();
				}
				if (license != null)
				{
					license.Dispose();
					license = null;
				}
				ThemeManager.ThemeChanged -= new EventHandler(ThemeManager_ThemeChanged);
				SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
				ThemeManager.ThemeChanged -= new EventHandler(ThemeManager_ThemeChanged);

				// The low-level mouse hook is turned off before the form handlers are detached, so
				// no hook callback reaches a disposed model.
				if (manager.HookMouse)
				{
					manager.HookMouse = false;
				}
				// FindForm can return null when the model is not on a form; the handlers are only
				// detached when a form is found.
				if (FindForm() != null)
				{
					FindForm().Deactivate -= new EventHandler(DockModel_Deactivate);
					FindForm().Activated -= new EventHandler(DockModel_Activated);
					FindForm().Closing -= new CancelEventHandler(DockModel_Closing);
				}
				leftAutoHidePanel.KillMouseWatch();
				rightAutoHidePanel.KillMouseWatch();
				topAutoHidePanel.KillMouseWatch();
				bottomAutoHidePanel.KillMouseWatch();
				Cursor.Current = Cursors.Default;

				// The child controls are removed before the shared cursors are cleared.
				ControlManager.RemoveAll(this);

				// The cursor shapes are static and shared, so clearing them here affects every
				// model in the process.
				Utils.CursorShapes.CopyCursor = null;
				Utils.CursorShapes.DragCursor = null;
				Utils.CursorShapes.DragMove = null;
				Utils.CursorShapes.MoveDocument = null;
				Utils.CursorShapes.MoveDocumentNo = null;
				Utils.CursorShapes.MoveObject = null;
				SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
			}
			base.Dispose(disposing);
		}

		#region Methods

		#region Public Methods

		/// <summary>
		/// Creates a tool window and inserts it in the indicated location.
		/// </summary>
		/// <param name="caption">The caption of the tool window to be created.</param>
		/// <param name="entryMode">Determines if the tool window will be inserted before or after the sibling.</param>
		/// <returns>The tool window that was created.</returns>
		public DockPanelToolWindow CreateToolWindow(string caption, DockEntryMode entryMode)
		{
			DockPanelToolWindow window = new DockPanelToolWindow(caption);

			InsertContent(window, RootNode, entryMode);
			return window;
		}

		/// <summary>
		/// Creates a tool window near the sibling provided and inserts it at the indicated location. 
		/// The splitter ratio is set at 50%.
		/// </summary>
		/// <param name="caption">The caption of the tool window to be created.</param>
		/// <param name="sibling">Sibling next to new window.</param>
		/// <param name="entryMode">Determines if the tool window will be inserted before or after the sibling.</param>
		/// <returns>The tool window that was created.</returns>
		public DockPanelToolWindow CreateToolWindow(string caption, DockPanel sibling, DockEntryMode entryMode)
		{
			DockPanelToolWindow dpw = new DockPanelToolWindow(caption);
			DockModelTreeNode siblingNode = SearchContent(sibling);

			if (siblingNode == null)
			{
				throw new System.ArgumentException("The sibling provided does not belong in this model");
			}
			InsertContent(dpw, siblingNode, entryMode);
			DistributeContent(siblingNode, 50);
			return dpw;
		}

		/// <summary>
		/// Reset content distribution ratios from the RootNode
		/// </summary>
		public void BalanceContent()
		{
			DockModelTreeNode start = RootNode;
			BalanceContent(start);
		}

		/// <summary>
		/// Resets the content distribution ratios from a start node
		/// </summary>
		/// <param name="startNode">Starting node.</param>
		public void BalanceContent(DockModelTreeNode startNode)
		{
			DistributeContent(startNode, 50);
			if (startNode.Main != null)
			{
				BalanceContent(startNode.Main);
			}
			if (startNode.Split != null)
			{
				BalanceContent(startNode.Split);
			}
		}

		/// <summary>
		/// Sets up the windows of this model to have the same position as they had or wuold have,
		/// if the form was created normally.
		/// </summary>
		public void SetInitialState()
		{
			// The panels are copied to an array before the loop, because making a window float or
			// auto-hide changes the layout while the loop runs.
			object[] windows = AllPanels.ToArray();
			for (int i = 0; i<windows.Length; i++)
			{
				if (windows[i] is DockPanelToolWindow)
				{
					DockPanelStartMode mode = (windows[i] as DockPanelToolWindow).StartMode;
					switch(mode)
					{
						case DockPanelStartMode.Floating:
							manager.CreateFloatingForm(windows[i] as DockPanelToolWindow);
							break;
						// RecreateLayout follows each auto-hide so the docked area closes the gap
						// the window leaves.
						case DockPanelStartMode.AutoHidden:
							MakeAutoHide(windows[i] as DockPanelToolWindow);
							RecreateLayout();
							break;
					}
				}
			}
		}

		/// <summary>
		/// Clears all windows in this model.
		/// </summary>
		public void Clear()
		{
			DockPanelToolWindow floatingWindow;
			FloatingForm[] openforms = null;
			// The floating forms are copied to an array before any of them is closed, so closing a
			// form does not disturb the loop. The collection is cleared afterwards.
			int ff_count = floatingForms.Count;
			
			if (ff_count > 0)
			{
				openforms = new FloatingForm[ff_count];
				floatingForms.CopyTo(openforms, 0);
				for (int i = 0; i < ff_count; i++)
				{
					floatingWindow = openforms[i].Content;
					ControlManager.RemoveAll(openforms[i]);

					// A floating form can have no content; the status is reset only when a window
					// is present.
					if (floatingWindow != null)
					{
						// The status is set to Undefined before the form closes, so the window is
						// no longer reported as Floating.
						floatingWindow.WindowStatus = WindowStatus.Undefined;
					}
					openforms[i].Close();
				}
			}
			floatingForms.Clear();
			ControlManager.RemoveAll(rootContainer);

			leftAutoHidePanel.Clear();
			topAutoHidePanel.Clear();
			rightAutoHidePanel.Clear();
			bottomAutoHidePanel.Clear();

			// Clearing the tabs does not clear the groups, so both are cleared.
			leftAutoHidePanel.Groups.Clear();
			topAutoHidePanel.Groups.Clear();
			rightAutoHidePanel.Groups.Clear();
			bottomAutoHidePanel.Groups.Clear();

			DeactivateAutoHidePanel(Position.Top);
			DeactivateAutoHidePanel(Position.Left);
			DeactivateAutoHidePanel(Position.Right);
			DeactivateAutoHidePanel(Position.Bottom);

			// A new persistence store and a new tree leave the model empty. Windows that were in
			// the old store can then no longer be restored.
			PopupStore = new Hashtable();

			dtr = new DockModelTree();
		}

		/// <summary>
		/// Inserts a content (Tool/Document window) in this model's docking tree.
		/// </summary>
		/// <param name="dockPanel">Window to be inserted.</param>
		/// <param name="entry">Entry mode.</param>
		public void InsertContent(DockPanel dockPanel, DockEntryMode entry)
		{
			InsertContent (dockPanel, RootNode, entry);
		}

		/// <summary>
		/// Inserts a content in a specific container
		/// </summary>
		/// <param name="dockPanel"></param>
		/// <param name="dockContainer"></param>
		/// <param name="entry"></param>
		public void InsertContent(DockPanel dockPanel, Control dockContainer, DockEntryMode entry)
		{
			// If the container is not found in the tree, the call does nothing and throws nothing.
			DockModelTreeNode startnode = dtr.Root.SearchContent(dtr.Root, dockContainer);
			if (startnode != null)
			{
				InsertContent(dockPanel, startnode, entry);
			}
		}

		/// <summary>
		/// Inserts a content (Tool/Document window) in this model's docking tree.
		/// </summary>
		/// <param name="content">Window to be inserted.</param>
		/// <param name="node">Node in which the window shuld be inserted (Container).</param>
		/// <param name="entry">Entry mode.</param>
		public void InsertContent(DockPanel content, DockModelTreeNode node, DockEntryMode entry)
		{
			DockContainer destinationContainer;
			DockContainer container = null;
			DockModelTreeNode startnode = null;
			DockModelTreeNode siblingnode = null;
			DockModelTreeNode insertednode = null;
			Control control = null;
			bool containerChange = false;
			DockPanelToolWindow cw = content as DockPanelToolWindow;
			DockPanelToolWindow cw2 = null;
			bool isDocument = false;
			VerifyPanel(content);

			// In MdiWindows style only one document panel may exist. A second one throws here,
			// before the tree is changed.
			if (content is DockPanelDocument && mdiStyle == DockDocumentMdiStyle.MdiWindows)
			{
				DockPanel current = GetDocumentPanel();
				if (current != null)
				{
					throw new System.ApplicationException("You cannot add more than 1 DockPanelDocument"
						+" in a model that has the MdiStyle set to MdiWindows");
				}

				isDocument = true;
			}

			// A null node returns only after VerifyPanel and the document check have run, so both
			// still apply to a call that inserts nothing.
			if (node == null)
			{
				return;
			}
			destinationContainer = node.Container;

			// An empty root takes the content directly; any other node splits itself through
			// node.InsertContent.
			if (node == RootNode && 
				node.Content == null && 
				node.Main == null &&
				node.Split == null)
			{
				node.Content = content;
			}
			else
			{
				node.InsertContent(content,entry);
			}
			// The node is searched again from the root because the insertion can restructure the
			// tree, so the node that was passed in may no longer hold the content.
			insertednode = RootNode.SearchContent(RootNode, content);

			if (destinationContainer != null && insertednode != null)
			{
				OnDockPanelInserting(new DockPanelEventArgs(content.PanelType, content));
				// With no parent the content is the only node in the tree, so there is no sibling
				// to split against and the full rebuild below handles the layout.
				startnode = insertednode.Parent;

				if (startnode != null)
				{
					if (insertednode.IsInMain())
					{
						siblingnode = startnode.Split;
					}
					else
					{
						siblingnode = startnode.Main;
					}

					if (siblingnode != null)
					{
						container = siblingnode.Container;
						// The containers are split in place only when the sibling's container
						// holds exactly one control; every other case leaves containerChange false
						// and rebuilds the whole layout further down.
						if (container != null && container.Controls.Count == 1)
						{
							// Both new containers are created from the existing container, and
							// that container stays as their parent together with the splitter.
							DockContainer newmaincontainer = new DockContainer(container);
							DockContainer newsiblingcontainer = new DockContainer(container);
							control = container.Controls[0];
							cw2 = control as DockPanelToolWindow;

							content.Dock = DockStyle.Fill;
							DockSplitter splitter = new DockSplitter();
							// Layout is suspended while the controls are moved, so the container
							// is laid out once, at ResumeLayout.
							container.SuspendLayout();

							ControlManager.Remove(container.Controls, control);
							newmaincontainer.Controls.Add(content);
							newsiblingcontainer.Controls.Add(control);

							if (startnode.SplitType == DockContainerSplit.Horizontal)
							{
								// Minimize buttons are shown only when both halves of a horizontal
								// split are tool windows and the sibling node holds content.
								if ((insertednode.IsInMain() 
									&& startnode.Split != null && startnode.Split.Content != null) 
									||(insertednode.IsInSplit() 
									&& startnode.Main != null && startnode.Main.Content != null))
								{
									if (control is DockPanelToolWindow && content is DockPanelToolWindow)
									{
										(control as DockPanelToolWindow).Header.MinButtonVisible = true;
										(content as DockPanelToolWindow).Header.MinButtonVisible = true;
									}
								}
								if (insertednode.IsInMain())
								{
									newmaincontainer.Dock = DockStyle.Top;
									newsiblingcontainer.Dock = DockStyle.Fill;
									newsiblingcontainer.Height = container.Height;

									// A size remembered by the inserted window wins over the
									// sibling's remembered size, which wins over a half split.
									if (cw != null && cw.Memory != null && !cw.Memory.Size.IsEmpty)
									{
										int sizeh = cw.Memory.Size.Height;
										// A remembered size that would leave less than 30 pixels
										// for the other side falls back to half. For example, with
										// a container height of 400 and a remembered height of
										// 380, 380 + 30 is more than 400, so the height becomes
										// 200.
										if (sizeh + 30 > container.Height)
										{
											sizeh = container.Height/2;
										}
										newmaincontainer.Height = sizeh;
									}
									else if (cw2 != null && cw2.Memory != null && !cw2.Memory.Size.IsEmpty)
									{
										// Here the sibling's remembered height goes to the
										// sibling, and the new window gets what is left. For
										// example, a container of 400 and a remembered 150 give
										// 250.
										int sizeh = container.Height - cw2.Memory.Size.Height;
										if (sizeh + 30 > container.Height)
										{
											sizeh = container.Height/2;
										}
										newmaincontainer.Height = sizeh;
									}
									else
									{
										newmaincontainer.Height = container.Height/2;
									}	
								}
								else
								{
									newmaincontainer.Dock = DockStyle.Fill;
									newsiblingcontainer.Dock = DockStyle.Top;
									newmaincontainer.Height = container.Height;

									if (cw != null && cw.Memory != null && !cw.Memory.Size.IsEmpty)
									{
										// When the content sits in the Fill half, the Top half is
										// the sibling, so it gets the container size minus the
										// remembered size. If less than 30 pixels would remain,
										// the split falls back to half.
										int sizeh = container.Height - cw.Memory.Size.Height;
										if (sizeh < 30)
										{
											sizeh = container.Height/2;
										}

										newsiblingcontainer.Height = sizeh;
									}
									else if (cw2 != null && cw2.Memory != null && !cw2.Memory.Size.IsEmpty)
									{
										int sizeh = cw2.Memory.Size.Height;
										if (sizeh + 30 > container.Height)
										{
											sizeh = container.Height/2;
										}
										newsiblingcontainer.Height = sizeh;
									}
									else
									{
										newsiblingcontainer.Height = container.Height/2;
									}
								}
								// A Top or Left splitter is placed between the docked half and the
								// Fill half; which half is which follows from the order the
								// controls are added below.
								splitter.Dock = DockStyle.Top;
							}
							else
							{
								if (insertednode.IsInMain())
								{
									newmaincontainer.Dock = DockStyle.Left;
									newsiblingcontainer.Dock = DockStyle.Fill;
									newsiblingcontainer.Width = container.Width;
									if (cw != null && cw.Memory != null && !cw.Memory.Size.IsEmpty)
									{
										int sizew = cw.Memory.Size.Width;
										if (sizew + 30 > container.Width)
										{
											sizew = container.Width/2;
										}

										newmaincontainer.Width = sizew;
									}
									else if (cw2 != null && cw2.Memory != null && !cw2.Memory.Size.IsEmpty)
									{
										int sizew = container.Width - cw2.Memory.Size.Width;
										if (sizew + 30 > container.Width)
										{
											sizew = container.Width/2;
										}
										newmaincontainer.Width = sizew;
									}
									else
									{
										newmaincontainer.Width = container.Width/2;
									}
								}
								else
								{
									newmaincontainer.Dock = DockStyle.Fill;
									newsiblingcontainer.Dock = DockStyle.Left;
									newmaincontainer.Width = container.Width;

									if (cw != null && cw.Memory != null && !cw.Memory.Size.IsEmpty)
									{
										int sizew = container.Width - cw.Memory.Size.Width;
										if (sizew < 30)
										{
											sizew = container.Width/2;
										}
										newsiblingcontainer.Width = sizew;
									}
									else if (cw2 != null && cw2.Memory != null && !cw2.Memory.Size.IsEmpty)
									{
										int sizew = cw2.Memory.Size.Width;
										if (sizew + 30 > container.Width)
										{
											sizew = container.Width/2;
										}
										newsiblingcontainer.Width = sizew;
									}
									else
									{
										newsiblingcontainer.Width = container.Width/2;
									}
								}
								splitter.Dock = DockStyle.Left;
							}
							// Windows Forms docks controls in reverse order of their index, so the
							// Fill container is added first and docked last, and takes the space
							// the splitter and the edge container leave.
							if (newmaincontainer.Dock == DockStyle.Fill)
							{
								container.Controls.Add(newmaincontainer);
								container.Controls.Add(splitter);
								container.Controls.Add(newsiblingcontainer);
							}
							else
							{
								container.Controls.Add(newsiblingcontainer);
								container.Controls.Add(splitter);
								container.Controls.Add(newmaincontainer);
							}
							// The nodes now point at the new containers, and their stored sizes
							// are taken from them so later ratio reads start from these values.
							insertednode.Container = newmaincontainer;
							insertednode.ContainerSize = newmaincontainer.Size;
							siblingnode.Container = newsiblingcontainer;
							siblingnode.ContainerSize = newsiblingcontainer.Size;
							container.ResumeLayout(true);

							containerChange = true;
						}
					}
				}
			}
			content.WindowStatus = WindowStatus.Docked;

			// NotifyPages is skipped while the manager suppresses notifications.
			if (!manager.suppressNotify)
			{
				content.NotifyPages();
			}
			if (!containerChange)
			{
				// The full rebuild clears and refills the root container, so the ratios are read
				// before it and restored after it; otherwise the splits would lose their
				// proportions. The container is hidden during the rebuild to avoid drawing
				// half-built layouts.
				SuspendLayout();
				manager.ReadRatios(node);
				SuspendChildrenLayout(rootContainer);
				rootContainer.Visible = false;
				ControlManager.RemoveAll(rootContainer);
				Prepare(dtr.Root, rootContainer);
				ResumeChildrenLayout(rootContainer);
				rootContainer.Refresh();
				manager.RestoreRatios(node);
				ResumeLayout (true);
				rootContainer.Visible = true;
			}
			else
			{
				// After the in-place split only the snaps are fixed; there is no full rebuild.
				FixSnaps();
			}
			RefreshMinimazableWindows();
			OnDockPanelInserted(new DockPanelEventArgs(content.PanelType, content));
			// The MDI style is applied only after the document has been inserted and the Inserted
			// event has fired.
			if (isDocument)
			{
				SetMdiStyle();
			}
			if (mdiStyle == DockDocumentMdiStyle.MdiWindows && mdi != null)
			{
				mdi.AdjustMdiClient();
			}
		}

		/// <summary>
		/// Removes a content (Tool/Document window) from this model's docking tree.
		/// </summary>
		/// <param name="dockPanel">Window to be removed.</param>
		public void RemoveContent(Control dockPanel)
		{
			DockPanel content = dockPanel as DockPanel;
			if (content == null)
			{
				return;
			}
			// The active state and the index are read before removal, so a replacement window can
			// be chosen afterwards.
			bool active =  ActiveWindow == content;
			int oldindex = AllPanels.IndexOf(content);
			bool mapi = false;
			if (content is DockPanelDocument && mdiStyle == DockDocumentMdiStyle.MdiWindows)
			{
				mapi = true;
				// The MDI client is hidden and the document restored before removal; DestroyMdi
				// runs only after the tree no longer holds the document.
				mdi.HideClient();
				RestoreBeforeRemove(content as DockPanelDocument);
			}
			OnDockPanelRemoving(new DockPanelEventArgs(content.PanelType, content));
			DockModelTreeNode root = dtr.Root;
			// Removing can replace the root node, so it is passed by ref and written back into the
			// tree.
			RemoveContent(dockPanel, rootContainer, ref root);
			dtr.Root = root;
			OnDockPanelRemoved(new DockPanelEventArgs(content.PanelType, content));
			if (!manager.suppressNotify)
			{
				content.NotifyPages();
			}
			if (mapi)
			{
				DestroyMdi();
			}
			if (active)
			{
				try
				{
					ArrayList list = AllPanels;
					if (list.Count > 0)
					{
						// The old index is clamped to the new list. For example, removing the last
						// of 3 panels at index 2 leaves 2 panels, so the window at index 1 becomes
						// active.
						if (oldindex >= list.Count)
						{
							oldindex = list.Count - 1;
						}
						if (oldindex < 0)
						{
							oldindex = 0;
						}
						ActiveWindow = (DockPanel)list[oldindex];
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Removes a content (Tool/Document window) from this model's docking tree.
		/// </summary>
		/// <param name="dockPanel">Window to be removed.</param>
		/// <param name="preserveState">Whether the state has to be preserved (hide)</param>
		public void RemoveContent(Control dockPanel, bool preserveState)
		{
			DockPanelToolWindow window = dockPanel as DockPanelToolWindow;
			if (window != null)
			{
				// The window's position is stored in its Memory before removal, so it can be
				// restored later; only tool windows have this memory.
				window.Memory.FillMemory(dockPanel as DockPanelToolWindow, MemoryAction.Remove);
			}
			RemoveContent(dockPanel);
		}

		/// <summary>
		/// Sets a tool window to be a floating tool window.
		/// </summary>
		/// <param name="dockPanel">Tool window to make floating.</param>
		public void MakeFloating(DockPanelToolWindow dockPanel)
		{
			manager.CreateFloatingForm(dockPanel);
		}

		/// <summary>
		/// Internally used method. Distributes (sets the ratios of) the contained windows in a node
		/// container. The percentage is usually set to the mainRatio and 100 - ratio is given to
		/// the rest.
		/// </summary>
		/// <param name="node">Container nodoe.</param>
		/// <param name="mainRatio">Ratio.</param>
		public void DistributeContent(DockModelTreeNode node, int mainRatio)
		{
			if (node != null)
			{
				if (node.Container != null)
				{
					if (node.Main != null)
					{
						if (node.Split != null)
						{
							if (node.Main.Container != null)
							{
								if (node.Split.Container != null)
								{
									// Only ratios strictly between 0 and 100 are applied, and only
									// when both halves have containers; any other input leaves the
									// node unchanged.
									if (mainRatio > 0 && mainRatio < 100)
									{
										Size nodeSize = node.Container.Size;

										if (node.SplitType == DockContainerSplit.Horizontal)
										{
											// Integer division rounds down. For example, a height
											// of 301 at 50 gives 150. Only the Main half is sized;
											// the Split half takes the rest through docking, and
											// both stored sizes are read back afterwards.
											node.Main.Container.Height = (nodeSize.Height * mainRatio)/100;
										}
										else  // DockContainerSplit.Vertical
										{
											node.Main.Container.Width = (nodeSize.Width * mainRatio)/100;
										}
										node.Main.ContainerSize = node.Main.Container.Size;
										node.Split.ContainerSize = node.Split.Container.Size;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Searches a DockPanel (DockPanelToolWindow or DockPanelDocument) inside de DockTree.
		/// </summary>
		/// <param name="panel">The DockPanel to search.</param>
		/// <returns>The node that contains the DockPanel.</returns>
		public DockModelTreeNode SearchContent(DockPanel panel)
		{
			// Auto-hidden and floating panels are not in the docked tree, so they give null.
			// CreateToolWindow then throws for such a sibling.
			if (panel.WindowStatus == WindowStatus.AutoHidden || panel.WindowStatus == WindowStatus.Floating)
			{
				return null;
			}
			return RootNode.SearchContent(RootNode, panel);
		}

		/// <summary>
		/// Searches for a window twin inside de DockTree
		/// </summary>
		/// <param name="panel">The DockPanel to search the twin for.</param>
		/// <returns>The node that contains the DockPanel that is the twin of the one provided</returns>
		public DockModelTreeNode SearchTwinNode(DockPanel panel)
		{
			DockModelTreeNode node = SearchContent(panel);
			if (node != null)
			{
				DockModelTreeNode parent = node.Parent;
				if (parent != null)
				{
					// The twin is the other child of the same parent. The root has no parent, so
					// it gives null.
					if (node.IsInMain())
					{
						return parent.Split;
					}
					return parent.Main;
				}
			}
			return null;
		}
		#endregion

		/// <summary>
		/// restores a persisted tool window
		/// </summary>
		/// <param name="dptw"></param>
		public void RestorePersistedContent(DockPanelToolWindow dptw)
		{
			// A window is restored only when it is in the persistence store and was removed with a
			// custom removal.
			if (PopupStore.ContainsKey(dptw) 
				&& dptw.Memory.Action == MemoryAction.CustomRemoval)
			{
				RestoreContent(dptw);
			}
		}
		#endregion
	}
}
