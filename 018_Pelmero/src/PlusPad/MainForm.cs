/*
 * Main window of a desktop editor that keeps a project of products and lets the user edit,
 * preview, validate and export a PAD description file for each product. A project (PlusPadProject)
 * holds a list of PadInfo objects. The product list on the left picks one of them: LinkProject
 * copies its fields into seven edit panels, and UpdatePadData copies them back, so saves, previews
 * and exports call UpdatePadData first. Besides the edit panels, three browser panels show the
 * product as raw XML, as an HTML page filled from an embedded template, or as a validation table,
 * each written to files beside one temp file. Commands are enabled only while a project is open,
 * the project's Changed flag drives the Save controls and the prompts before closing, and recent
 * project paths are kept in app.config beside the executable.
 */
namespace Pelmero.PlusPad
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Text;
	using System.Windows.Forms;
	using System.Resources;
	using System.Xml;
	using System.IO;
	using System.Net;
	using Pelmero.Windows.Forms;
	using Pelmero.Windows.Forms.Docking;
	using Pelmero.Web;
	using Pelmero.PlusPad.Panels;

	/// <summary>
	/// Holds the open project, the product currently bound to the edit panels and the view shown on
	/// the right; every menu, toolbar and panel event is routed through the handlers below.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.MenuItem mFile;
		private System.Windows.Forms.MenuItem mHelp;
		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel rightPanel;
		private System.Windows.Forms.MenuItem mProducts;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private static string internalKey;
		private System.Windows.Forms.MenuItem mView;
		private System.Windows.Forms.ToolBarButton tbtnNew;
		private System.Windows.Forms.ToolBarButton tbtnOpen;
		private System.Windows.Forms.ToolBarButton tbtnSave;
		private System.Windows.Forms.StatusBarPanel sbpMain;
		private System.Windows.Forms.StatusBarPanel sbpStatus;
		private System.Windows.Forms.StatusBarPanel sbpTime;
		private System.Windows.Forms.ToolTip toolTip1;
		private PlusMenuItem mFileNew;
		private PlusMenuItem mFileOpen;
		private PlusMenuItem mFileSave;
		private PlusMenuItem mFileSaveAs;
		private PlusMenuItem mFileClose;
		private PlusMenuItem mFileImport;
		private PlusMenuItem mFileOpenWeb;
		private PlusMenuItem mFileExit;
		private PlusMenuItem mProductAdd;
		private PlusMenuItem mProductRemove;
		private PlusMenuItem mProductGenerate;
		private PlusMenuItem mViewSelBar;
		private PlusMenuItem mViewCompanyInfo;
		private PlusMenuItem mViewProgramInfo;
		private PlusMenuItem mViewDescriptions;
		private PlusMenuItem mViewWebInfo;
		private PlusMenuItem mViewPermissions;
		private PlusMenuItem mViewOther;
		private PlusMenuItem mViewOptions;
		private PlusMenuItem mHelpAbout;
		private PlusMenuItem mHelpHelp;
		private PlusMenuItem mHelpWebsite;
		private PlusMenuItem mSeparator1;
		private PlusMenuItem mSeparator2;
		private PlusMenuItem mSeparator5;
		private PlusMenuItem mSeparator3;
		private PlusMenuItem mProductGenAll;
		private PlusMenuItem mSeparator4;
		private PlusMenuItem mRecent;
		/// <summary>
		/// Full paths of recent projects, oldest first. NewRequest and OpenRequest keep at most 10
		/// by dropping index 0, and SaveConfiguration writes them as RecentFile0, RecentFile1 and
		/// so on in this order.
		/// </summary>
		private ArrayList recentFiles;
		private PlusMenuItem mViewChange;
		private PlusMenuItem mViewEditMode;
		private PlusMenuItem mViewXmlMode;
		private PlusMenuItem mViewValidMode;
		private PlusMenuItem mViewFormatMode;
		private ImageList toolbar;
		/// <summary>
		/// True only while a View menu handler runs ChangeView, so ChangeView updates the side
		/// panel's radio buttons instead of the menu checks, which that handler has already set.
		/// </summary>
		private bool menuChangeView = false;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Path from Path.GetTempFileName. The previews write to this path plus .xml or .htm,
		/// Dispose deletes all three files, and the preview generators return an empty string once
		/// this file no longer exists.
		/// </summary>
		private string tempFileName;
		/// <summary>
		/// Open project, or null when none; while it is null the project commands stay disabled.
		/// </summary>
		private PlusPadProject crtProject;
		/// <summary>
		/// Project path taken from the first command-line argument in Main and opened in
		/// Form1_Load; an empty string means there is nothing to open.
		/// </summary>
		private static string openfile="";
		private CompanyInfo companyInfoPanel;
		private ProgramInfo programInfoPanel;
		private Description descriptionPanel;
		private Permissions permissionsPanel;
		private Additional additionalPanel;
		private Options optionsPanel;
		private WebInfo webInfoPanel;
		/// <summary>
		/// Product whose fields are currently shown in the edit panels, or null. It is set at the
		/// end of LinkProject and cleared by UnlinkProject, and UpdatePadData writes the panels
		/// back into this object.
		/// </summary>
		private PadInfo crtLinkedPad;
		/// <summary>
		/// Tab container for the seven edit panels; document indexes 0 to 6 follow the AddDocument
		/// order in InitializeProject and are the indexes used by the View menu handlers and
		/// beforeClose.
		/// </summary>
		private DockPanelDocument editModePanel;
		/// <summary>
		/// The three browser panels and the edit panel all fill rightPanel; only the visibility set
		/// by ChangeView decides which one is seen.
		/// </summary>
		private BrowserPanel formatModePanel;
		private BrowserPanel rawModePanel;
		private BrowserPanel validModePanel;
		private DockPanelToolWindow leftToolPanel;
		private ProductView productView;
		private ChangeView changeView;
		/// <summary>
		/// HTML template read from the embedded pad.htm in Form1_Load; GenerateFormatedHtml
		/// replaces its X_ placeholders. It stays empty if the resource is missing or unreadable.
		/// </summary>
		private string htmlOriginal="";
		/// <summary>
		/// View shown in rightPanel; it starts as Edit, matching the Edit Mode menu item that
		/// starts checked.
		/// </summary>
		private View crtView = View.Edit;

		public MainForm()
		{
			// Builds the controls only; the panels, images and configuration are set up later in
			// Form1_Load.
			InitializeComponent();
		}

		/// <summary>
		/// Creates the menus, toolbar, status bar and the left and right panels divided by a
		/// splitter. Commands that need an open project start disabled, and the View menu's panel
		/// items start checked because all seven edit documents are shown at first. The form has a
		/// fixed size and no maximize box. The Recent Projects submenu is added later by
		/// ReadConfiguration or UpdateRecent.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mFile = new System.Windows.Forms.MenuItem();
			this.mFileNew = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mFileOpen = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mFileSave = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mFileSaveAs = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mFileClose = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mSeparator1 = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mFileImport = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mFileOpenWeb = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mSeparator2 = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mFileExit = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mProducts = new System.Windows.Forms.MenuItem();
			this.mProductAdd = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mProductRemove = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mSeparator3 = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mProductGenerate = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mProductGenAll = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mView = new System.Windows.Forms.MenuItem();
			this.mViewChange = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewEditMode = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewXmlMode = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewValidMode = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewFormatMode = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewSelBar = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mSeparator4 = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewCompanyInfo = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewProgramInfo = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewDescriptions = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewWebInfo = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewPermissions = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewOther = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mViewOptions = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mHelp = new System.Windows.Forms.MenuItem();
			this.mHelpAbout = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mHelpHelp = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mSeparator5 = new Pelmero.Windows.Forms.PlusMenuItem();
			this.mHelpWebsite = new Pelmero.Windows.Forms.PlusMenuItem();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.sbpMain = new System.Windows.Forms.StatusBarPanel();
			this.sbpStatus = new System.Windows.Forms.StatusBarPanel();
			this.sbpTime = new System.Windows.Forms.StatusBarPanel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbtnNew = new System.Windows.Forms.ToolBarButton();
			this.tbtnOpen = new System.Windows.Forms.ToolBarButton();
			this.tbtnSave = new System.Windows.Forms.ToolBarButton();
			this.leftPanel = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.sbpMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpTime)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mFile,
																					  this.mProducts,
																					  this.mView,
																					  this.mHelp});
			// 
			// mFile
			// 
			this.mFile.Index = 0;
			this.mFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.mFileNew,
																				  this.mFileOpen,
																				  this.mFileSave,
																				  this.mFileSaveAs,
																				  this.mFileClose,
																				  this.mSeparator1,
																				  this.mFileImport,
																				  this.mFileOpenWeb,
																				  this.mSeparator2,
																				  this.mFileExit});
			this.mFile.Text = "&File";
			// 
			// mFileNew
			// 
			this.mFileNew.Index = 0;
			this.mFileNew.OwnerDraw = true;
			this.mFileNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.mFileNew.Text = "&New...";
			this.mFileNew.Click += new System.EventHandler(this.mFileNew_Click);
			// 
			// mFileOpen
			// 
			this.mFileOpen.Index = 1;
			this.mFileOpen.OwnerDraw = true;
			this.mFileOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mFileOpen.Text = "&Open...";
			this.mFileOpen.Click += new System.EventHandler(this.mFileOpen_Click);
			// 
			// mFileSave
			// 
			this.mFileSave.Enabled = false;
			this.mFileSave.Index = 2;
			this.mFileSave.OwnerDraw = true;
			this.mFileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mFileSave.Text = "&Save";
			this.mFileSave.Click += new System.EventHandler(this.mFileSave_Click);
			// 
			// mFileSaveAs
			// 
			this.mFileSaveAs.Enabled = false;
			this.mFileSaveAs.Index = 3;
			this.mFileSaveAs.OwnerDraw = true;
			this.mFileSaveAs.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftA;
			this.mFileSaveAs.Text = "Save &As...";
			this.mFileSaveAs.Click += new System.EventHandler(this.mFileSaveAs_Click);
			// 
			// mFileClose
			// 
			this.mFileClose.Enabled = false;
			this.mFileClose.Index = 4;
			this.mFileClose.OwnerDraw = true;
			this.mFileClose.Text = "&Close";
			this.mFileClose.Click += new System.EventHandler(this.mFileClose_Click);
			// 
			// mSeparator1
			// 
			this.mSeparator1.Index = 5;
			this.mSeparator1.OwnerDraw = true;
			this.mSeparator1.Text = "-";
			// 
			// mFileImport
			// 
			this.mFileImport.Enabled = false;
			this.mFileImport.Index = 6;
			this.mFileImport.OwnerDraw = true;
			this.mFileImport.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.mFileImport.Text = "&Import PAD File...";
			this.mFileImport.Click += new System.EventHandler(this.mFileImport_Click);
			// 
			// mFileOpenWeb
			// 
			this.mFileOpenWeb.Enabled = false;
			this.mFileOpenWeb.Index = 7;
			this.mFileOpenWeb.OwnerDraw = true;
			this.mFileOpenWeb.Text = "Import PAD from &Web..";
			this.mFileOpenWeb.Click += new System.EventHandler(this.mFileOpenWeb_Click);
			// 
			// mSeparator2
			// 
			this.mSeparator2.Index = 8;
			this.mSeparator2.OwnerDraw = true;
			this.mSeparator2.Text = "-";
			// 
			// mFileExit
			// 
			this.mFileExit.Index = 9;
			this.mFileExit.OwnerDraw = true;
			this.mFileExit.Text = "E&xit";
			this.mFileExit.Click += new System.EventHandler(this.mFileExit_Click);
			// 
			// mProducts
			// 
			this.mProducts.Index = 1;
			this.mProducts.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mProductAdd,
																					  this.mProductRemove,
																					  this.mSeparator3,
																					  this.mProductGenerate,
																					  this.mProductGenAll});
			this.mProducts.Text = "&Products";
			// 
			// mProductAdd
			// 
			this.mProductAdd.Enabled = false;
			this.mProductAdd.Index = 0;
			this.mProductAdd.OwnerDraw = true;
			this.mProductAdd.Text = "Add Product";
			this.mProductAdd.Click += new System.EventHandler(this.mProductsAdd_Click);
			// 
			// mProductRemove
			// 
			this.mProductRemove.Enabled = false;
			this.mProductRemove.Index = 1;
			this.mProductRemove.OwnerDraw = true;
			this.mProductRemove.Text = "Remove Product";
			this.mProductRemove.Click += new System.EventHandler(this.mProductsRemove_Click);
			// 
			// mSeparator3
			// 
			this.mSeparator3.Index = 2;
			this.mSeparator3.OwnerDraw = true;
			this.mSeparator3.Text = "-";
			// 
			// mProductGenerate
			// 
			this.mProductGenerate.Enabled = false;
			this.mProductGenerate.Index = 3;
			this.mProductGenerate.OwnerDraw = true;
			this.mProductGenerate.Text = "Generate PAD File...";
			this.mProductGenerate.Click += new System.EventHandler(this.mProductGenerate_Click);
			// 
			// mProductGenAll
			// 
			this.mProductGenAll.Enabled = false;
			this.mProductGenAll.Index = 4;
			this.mProductGenAll.OwnerDraw = true;
			this.mProductGenAll.Text = "Generate all PAD Files...";
			this.mProductGenAll.Click += new System.EventHandler(this.mProductGenAll_Click);
			// 
			// mView
			// 
			this.mView.Index = 2;
			this.mView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.mViewChange,
																				  this.mViewSelBar,
																				  this.mSeparator4,
																				  this.mViewCompanyInfo,
																				  this.mViewProgramInfo,
																				  this.mViewDescriptions,
																				  this.mViewWebInfo,
																				  this.mViewPermissions,
																				  this.mViewOther,
																				  this.mViewOptions});
			this.mView.Text = "&View";
			// 
			// mViewChange
			// 
			this.mViewChange.Enabled = false;
			this.mViewChange.Index = 0;
			this.mViewChange.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mViewEditMode,
																						this.mViewXmlMode,
																						this.mViewValidMode,
																						this.mViewFormatMode});
			this.mViewChange.OwnerDraw = true;
			this.mViewChange.Text = "Change View";
			// 
			// mViewEditMode
			// 
			this.mViewEditMode.Checked = true;
			this.mViewEditMode.Index = 0;
			this.mViewEditMode.OwnerDraw = true;
			this.mViewEditMode.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
			this.mViewEditMode.Text = "&Edit Mode";
			this.mViewEditMode.Click += new System.EventHandler(this.mViewEditMode_Click);
			// 
			// mViewXmlMode
			// 
			this.mViewXmlMode.Index = 1;
			this.mViewXmlMode.OwnerDraw = true;
			this.mViewXmlMode.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftX;
			this.mViewXmlMode.Text = "Raw &Xml Mode";
			this.mViewXmlMode.Click += new System.EventHandler(this.mViewXmlMode_Click);
			// 
			// mViewValidMode
			// 
			this.mViewValidMode.Index = 2;
			this.mViewValidMode.OwnerDraw = true;
			this.mViewValidMode.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftV;
			this.mViewValidMode.Text = "&Validation Mode";
			this.mViewValidMode.Click += new System.EventHandler(this.mViewValidMode_Click);
			// 
			// mViewFormatMode
			// 
			this.mViewFormatMode.Index = 3;
			this.mViewFormatMode.OwnerDraw = true;
			this.mViewFormatMode.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.mViewFormatMode.Text = "&Formatted Mode";
			this.mViewFormatMode.Click += new System.EventHandler(this.mViewFormatMode_Click);
			// 
			// mViewSelBar
			// 
			this.mViewSelBar.Checked = true;
			this.mViewSelBar.Index = 1;
			this.mViewSelBar.OwnerDraw = true;
			this.mViewSelBar.Text = "Show side panel";
			this.mViewSelBar.Click += new System.EventHandler(this.mViewSelBar_Click);
			// 
			// mSeparator4
			// 
			this.mSeparator4.Index = 2;
			this.mSeparator4.OwnerDraw = true;
			this.mSeparator4.Text = "-";
			// 
			// mViewCompanyInfo
			// 
			this.mViewCompanyInfo.Checked = true;
			this.mViewCompanyInfo.Index = 3;
			this.mViewCompanyInfo.OwnerDraw = true;
			this.mViewCompanyInfo.Text = "Company Info";
			this.mViewCompanyInfo.Click += new System.EventHandler(this.mViewCompanyInfo_Click);
			// 
			// mViewProgramInfo
			// 
			this.mViewProgramInfo.Checked = true;
			this.mViewProgramInfo.Index = 4;
			this.mViewProgramInfo.OwnerDraw = true;
			this.mViewProgramInfo.Text = "Program Info";
			this.mViewProgramInfo.Click += new System.EventHandler(this.mViewProgramInfo_Click);
			// 
			// mViewDescriptions
			// 
			this.mViewDescriptions.Checked = true;
			this.mViewDescriptions.Index = 5;
			this.mViewDescriptions.OwnerDraw = true;
			this.mViewDescriptions.Text = "Descriptions";
			this.mViewDescriptions.Click += new System.EventHandler(this.mViewDescriptions_Click);
			// 
			// mViewWebInfo
			// 
			this.mViewWebInfo.Checked = true;
			this.mViewWebInfo.Index = 6;
			this.mViewWebInfo.OwnerDraw = true;
			this.mViewWebInfo.Text = "Web Info";
			this.mViewWebInfo.Click += new System.EventHandler(this.mViewWebInfo_Click);
			// 
			// mViewPermissions
			// 
			this.mViewPermissions.Checked = true;
			this.mViewPermissions.Index = 7;
			this.mViewPermissions.OwnerDraw = true;
			this.mViewPermissions.Text = "Permissions";
			this.mViewPermissions.Click += new System.EventHandler(this.mViewPermissions_Click);
			// 
			// mViewOther
			// 
			this.mViewOther.Checked = true;
			this.mViewOther.Index = 8;
			this.mViewOther.OwnerDraw = true;
			this.mViewOther.Text = "Extensions";
			this.mViewOther.Click += new System.EventHandler(this.mViewOther_Click);
			// 
			// mViewOptions
			// 
			this.mViewOptions.Checked = true;
			this.mViewOptions.Index = 9;
			this.mViewOptions.OwnerDraw = true;
			this.mViewOptions.Text = "Options";
			this.mViewOptions.Click += new System.EventHandler(this.mViewOptions_Click);
			// 
			// mHelp
			// 
			this.mHelp.Index = 3;
			this.mHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				  this.mHelpAbout,
																				  this.mHelpHelp,
																				  this.mSeparator5,
																				  this.mHelpWebsite});
			this.mHelp.Text = "&Help";
			// 
			// mHelpAbout
			// 
			this.mHelpAbout.Index = 0;
			this.mHelpAbout.OwnerDraw = true;
			this.mHelpAbout.Text = "About...";
			this.mHelpAbout.Click += new System.EventHandler(this.mHelpAbout_Click);
			// 
			// mHelpHelp
			// 
			this.mHelpHelp.Index = 1;
			this.mHelpHelp.OwnerDraw = true;
			this.mHelpHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.mHelpHelp.Text = "Help...";
			this.mHelpHelp.Click += new System.EventHandler(this.mHelpHelp_Click);
			// 
			// mSeparator5
			// 
			this.mSeparator5.Index = 2;
			this.mSeparator5.OwnerDraw = true;
			this.mSeparator5.Text = "-";
			// 
			// mHelpWebsite
			// 
			this.mHelpWebsite.Index = 3;
			this.mHelpWebsite.OwnerDraw = true;
			this.mHelpWebsite.Text = "Pelmero IT Website";
			this.mHelpWebsite.Click += new System.EventHandler(this.mHelpWebsite_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 523);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.sbpMain,
																						  this.sbpStatus,
																						  this.sbpTime});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(842, 22);
			this.statusBar1.SizingGrip = false;
			this.statusBar1.TabIndex = 0;
			// 
			// sbpMain
			// 
			this.sbpMain.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.sbpMain.Width = 542;
			// 
			// sbpStatus
			// 
			this.sbpStatus.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// sbpTime
			// 
			this.sbpTime.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.sbpTime.Width = 200;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tbtnNew,
																						this.tbtnOpen,
																						this.tbtnSave});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(842, 28);
			this.toolBar1.TabIndex = 1;
			this.tbtnNew.ToolTipText = "Create a new project";
			this.tbtnOpen.ToolTipText = "Open a project";
			this.tbtnSave.ToolTipText = "Save project";
			// 
			// leftPanel
			// 
			this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPanel.Location = new System.Drawing.Point(0, 28);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(175, 495);
			this.leftPanel.TabIndex = 2;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(175, 28);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 495);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// rightPanel
			// 
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightPanel.Location = new System.Drawing.Point(178, 28);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(664, 495);
			this.rightPanel.TabIndex = 4;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(842, 545);
			this.Controls.Add(this.rightPanel);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.leftPanel);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.statusBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PlusPad";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.sbpMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpTime)).EndInit();
			this.ResumeLayout(false);

		}
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					// Removes the temp file and the .xml and .htm files the previews write beside
					// it; any failure is ignored so that disposal of the controls still runs.
					if(File.Exists(tempFileName))
					{
						File.Delete(tempFileName);
					}
					if(File.Exists(tempFileName + ".xml"))
					{
						File.Delete(tempFileName + ".xml");
					}
					if(File.Exists(tempFileName + ".htm"))
					{
						File.Delete(tempFileName + ".htm");
					}
				}
				catch {}
                rawModePanel.Dispose();
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			try
			{
				internalKey = PlusPadAssembly.InternalKey;
				// Only the first argument is used, as the path of a project to open once the form
				// has loaded.
				if(args!=null && args.Length>0)
				{
					MainForm.openfile = args[0];
				}
				Application.Run(new MainForm());
			}
			catch (Exception exc)
			{
				// Any exception that escapes the message loop ends the application after its
				// message and stack trace are shown in a modal window.
				ExceptionWindow wind = new ExceptionWindow(exc.Message + Environment.NewLine + exc.StackTrace + Environment.NewLine);
				wind.ShowDialog();
			}
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// The panels must exist before anything below, because opening a command-line project
			// at the end links products into them.
			this.InitializeProject();
			toolbar = new ImageList();
			// Image order 0, 1, 2 matches the New, Open and Save buttons assigned below, and the
			// same images are reused for the matching File menu items.
			toolbar.Images.Add(Image.FromStream(
				this.GetType().Assembly.GetManifestResourceStream(
				"Pelmero.PlusPad.Images.new_document16.bmp")));
			toolbar.Images.Add(Image.FromStream(
				this.GetType().Assembly.GetManifestResourceStream(
				"Pelmero.PlusPad.Images.open_document16.bmp")));
			toolbar.Images.Add(Image.FromStream(
				this.GetType().Assembly.GetManifestResourceStream(
				"Pelmero.PlusPad.Images.save16.bmp")));
			// Magenta pixels in the bitmaps are drawn as transparent.
			toolbar.TransparentColor = Color.Magenta;
			this.toolBar1.ImageList = toolbar;
			toolBar1.Buttons[0].ImageIndex = 0;
			toolBar1.Buttons[1].ImageIndex = 1;
			toolBar1.Buttons[2].ImageIndex = 2;
			mFileNew.Image = toolbar.Images[0];
			mFileOpen.Image = toolbar.Images[1];
			mFileSave.Image = toolbar.Images[2];

			// Save stays disabled until crtProject_DataChanged sees that the project has changed.
			toolBar1.Buttons[2].Enabled = false;
			toolBar1.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);

			// Template for the formatted view; if the resource is missing or cannot be read,
			// htmlOriginal keeps its empty value.
			Stream s = this.GetType().Assembly.GetManifestResourceStream("Pelmero.PlusPad.pad.htm");
			if(s!=null)
			{
				try
				{
					StreamReader sr = new StreamReader(s);
					if(sr!=null)
					{
						try
						{
							htmlOriginal = sr.ReadToEnd();
						}
						catch {}
						finally
						{
							sr.Close();
						}
					}		
				}
				catch {}
				finally
				{
					s.Close();
				}
			}

			
			sbpTime.Text = DateTime.Now.ToLongDateString();
			sbpMain.Text = "PlusPad";
			sbpStatus.Text = "No Project";

			// Any failure while creating or reading app.config is swallowed, which leaves the
			// recent list empty.
			recentFiles = new ArrayList();
			try
			{
				string folder = Path.GetDirectoryName(Application.ExecutablePath);
				string file = "app.config";
				// Adds the separator so that folder+file is a valid path when the directory has no
				// trailing backslash.
				if( !folder.EndsWith("\\") ) folder += "\\";
				// On first run this writes an empty configuration with an appSettings section, so
				// ReadConfiguration has a structure to walk.
				if( !File.Exists(folder+file) )
				{
					StreamWriter sw = File.CreateText(folder+file);
					try
					{
						sw.WriteLine("<configuration>");
						sw.WriteLine(@"<appSettings>");
						sw.WriteLine(@"</appSettings>");
						sw.WriteLine(@"</configuration>");
					}
					finally
					{
						sw.Close();
					}
				}
				ReadConfiguration(folder+file);
			}
			catch{}

			try
			{
				// A project named on the command line opens as if picked from the recent menu;
				// errors are ignored so the empty window still appears.
				if(openfile!="")
				{
					this.NewRequest(openfile);
				}
			}
			catch{}
		}

		private void ReadConfiguration(string loc)
		{
			// Fills recentFiles from app.config and builds the Recent Projects submenu from it.
			recentFiles.Clear();
			XmlDocument doc = new XmlDocument();
			// A null XmlResolver stops the load from resolving external resources such as DTDs.
			doc.XmlResolver = null;
			doc.Load(loc);
			// Throws when the configuration or appSettings element is missing; Form1_Load catches
			// this, and mRecent is then left unset until UpdateRecent creates it.
			foreach(XmlNode node in doc["configuration"]["appSettings"])
			{
				if(node.Name=="add")
				{
					// Only add elements whose key begins with RecentFile are taken, in document
					// order, which is the order SaveConfiguration wrote them. An add element
					// without key or value attributes throws here.
					if(node.Attributes.GetNamedItem("key").Value.StartsWith("RecentFile"))
					{
						recentFiles.Add(node.Attributes.GetNamedItem("value").Value);
					}
				}
			}
			// The submenu is first appended at the end of the File menu, after Exit.
			mRecent = new PlusMenuItem();
			mRecent.Text="Recent Projects";
			this.mFile.MenuItems.Add(mRecent);
			if(recentFiles.Count>0)
			{
				for(int i=0;i<recentFiles.Count;i++)
				{
					PlusMenuItem item = new PlusMenuItem();
					item.Text=(string)recentFiles[i];
					item.Click +=new EventHandler(this.item_Click);
					mRecent.MenuItems.Add(item);
				}
				// Moves the submenu just before Exit: with Exit at index 9 and the submenu
				// appended at 10, the submenu takes 9 and Exit moves to 10.
				int ind =this.mFileExit.Index;
				mRecent.Index=ind;
				mFileExit.Index=ind+1;
			}
			else
			{
				// With no entries the submenu stays at the end of the menu and is disabled.
				mRecent.Enabled=false;
			}
		}

		private void UpdateRecent()
		{
			// Rebuilds the Recent Projects submenu from recentFiles; called after a path has been
			// added to the list.
			PlusMenuItem item;
			if(mRecent!=null)
			{
				// Detaches item_Click from the old items before they are cleared.
				foreach(PlusMenuItem i in mRecent.MenuItems)
				{
					i.Click-=new EventHandler(this.item_Click);
				}
			}
			else
			{
				// Reached when ReadConfiguration did not get as far as creating the submenu; it is
				// created here and placed before Exit the same way.
				mRecent = new PlusMenuItem();
				mRecent.Text="Recent Projects";
				this.mFile.MenuItems.Add(mRecent);
				int ind =this.mFileExit.Index;
				mRecent.Index=ind;
				mFileExit.Index=ind+1;
			}
			
			mRecent.MenuItems.Clear();
			
			if(recentFiles.Count>0)
			{
				mRecent.Enabled=true;
				for(int i=0;i<recentFiles.Count;i++)
				{
					item = new PlusMenuItem();
					item.Text=(string)recentFiles[i];
					item.Click +=new EventHandler(this.item_Click);
					mRecent.MenuItems.Add(item);
				}
				
			}
			else
			{
				mRecent.Enabled=false;
			}
		}

		private void item_Click(object sender, EventArgs e)
		{
			PlusMenuItem item = sender as PlusMenuItem;
			if(item!=null)
			{
				// The menu text is the full project path, so it goes straight to
				// NewRequest(string).
				string file = item.Text;
				if(file!="")
				{
					this.NewRequest(file);
				}
			}
		}

		private void SaveConfiguration()
		{
			// Recreates app.config from scratch, so the file ends up holding only the recent-file
			// entries; called on exit and on close, with all errors swallowed.
			try
			{
				string folder = Path.GetDirectoryName(Application.ExecutablePath);
				string file = "app.config";
				if( !folder.EndsWith("\\") ) folder += "\\";
				StreamWriter sw = File.CreateText(folder+file);
				try
				{
					sw.WriteLine("<configuration>");
					sw.WriteLine(@"<appSettings>");
					sw.WriteLine(@"</appSettings>");
					sw.WriteLine(@"</configuration>");
				}
				finally
				{
					sw.Close();
				}
				XmlDocument doc = new XmlDocument();
				doc.Load(folder+file);
			
				for(int i=0;i<recentFiles.Count;i++)
				{
					// Keys are numbered by list position: three paths give RecentFile0,
					// RecentFile1 and RecentFile2, read back in the same order by
					// ReadConfiguration.
					XmlElement elem = doc.CreateElement("","add","");
					XmlAttribute attr1 = doc.CreateAttribute("","key","");
					attr1.Value = "RecentFile" + i.ToString();
					XmlAttribute attr2 = doc.CreateAttribute("","value","");
					attr2.Value = recentFiles[i].ToString();
					elem.Attributes.Append(attr1);
					elem.Attributes.Append(attr2);
					doc["configuration"]["appSettings"].AppendChild(elem);
				}
				doc.Save(folder+file);
			}
			catch{}
		}


		private void InitializeProject()
		{
			// Path.GetTempFileName creates an empty file; its path is the base for all preview
			// files.
			tempFileName = Path.GetTempFileName();
			rawModePanel = new BrowserPanel();
			formatModePanel = new BrowserPanel();
			validModePanel = new BrowserPanel();

            rawModePanel.Visible = false;
            rawModePanel.Dock = DockStyle.Fill;
			formatModePanel.Visible = false;
			formatModePanel.Dock = DockStyle.Fill;
			validModePanel.Visible = false;
			validModePanel.Dock = DockStyle.Fill;
			
			// init edit mode panel
			editModePanel = new DockPanelDocument();
			editModePanel.Header.AllowDragging=false;
            // The tab order is fixed: indexes 0 to 6 here are the ones HideDocument, ShowDocument
            // and beforeClose refer to.
            editModePanel.AddDocument("Company Info");
			editModePanel.AddDocument("Program Info");
			editModePanel.AddDocument("Descriptions");
			editModePanel.AddDocument("Web Info");
			editModePanel.AddDocument("Permissions");
			editModePanel.AddDocument("Extensions");
			editModePanel.AddDocument("Options");
			editModePanel.Footer.Visible = false;
			((DockSelector)editModePanel.Header.Selectors[0]).Font = new Font("Tahoma",8.5f,FontStyle.Bold);
			((DockSelector)editModePanel.Header.Selectors[0]).InactiveFont = new Font("Tahoma",8.5f);
			((DockSelector)editModePanel.Header.Selectors[0]).TextAlignment =StringAlignment.Center;
			((DockSelector)editModePanel.Header.Selectors[1]).Font = new Font("Tahoma",8.5f,FontStyle.Bold);
			((DockSelector)editModePanel.Header.Selectors[1]).InactiveFont = new Font("Tahoma",8.5f);
			((DockSelector)editModePanel.Header.Selectors[1]).TextAlignment =StringAlignment.Center;
			((DockSelector)editModePanel.Header.Selectors[2]).Font = new Font("Tahoma",8.5f,FontStyle.Bold);
			((DockSelector)editModePanel.Header.Selectors[2]).InactiveFont = new Font("Tahoma",8.5f);
			((DockSelector)editModePanel.Header.Selectors[2]).TextAlignment =StringAlignment.Center;
			((DockSelector)editModePanel.Header.Selectors[3]).Font = new Font("Tahoma",8.5f,FontStyle.Bold);
			((DockSelector)editModePanel.Header.Selectors[3]).InactiveFont = new Font("Tahoma",8.5f);
			((DockSelector)editModePanel.Header.Selectors[3]).TextAlignment =StringAlignment.Center;
			((DockSelector)editModePanel.Header.Selectors[4]).Font = new Font("Tahoma",8.5f,FontStyle.Bold);
			((DockSelector)editModePanel.Header.Selectors[4]).InactiveFont = new Font("Tahoma",8.5f);
			((DockSelector)editModePanel.Header.Selectors[4]).TextAlignment =StringAlignment.Center;
			((DockSelector)editModePanel.Header.Selectors[5]).Font = new Font("Tahoma",8.5f,FontStyle.Bold);
			((DockSelector)editModePanel.Header.Selectors[5]).InactiveFont = new Font("Tahoma",8.5f);
			((DockSelector)editModePanel.Header.Selectors[5]).TextAlignment =StringAlignment.Center;


			//company info
			companyInfoPanel = new CompanyInfo();
			// Each edit panel starts disabled; EnablePanels turns them on once a product is linked
			// with enable set.
			companyInfoPanel.Dock = DockStyle.Left;
			companyInfoPanel.Enabled=false;
			// The copy button fills the company fields from another product; see butCopy_Click.
			companyInfoPanel.butCopy.Click +=new EventHandler(this.butCopy_Click);
			((Control)editModePanel.BodyList[0]).Controls.Add(companyInfoPanel);
			companyInfoPanel.ChangeOccured+=new EventHandler(this.companyInfoPanel_ChangeOccured);

			//program info
			programInfoPanel = new ProgramInfo();
			programInfoPanel.Dock = DockStyle.Left;
			programInfoPanel.Enabled=false;
			((Control)editModePanel.BodyList[1]).Controls.Add(programInfoPanel);
			// Program panel edits mark the project changed through companyInfoPanel_ChangeOccured.
			programInfoPanel.ChangeOccured+=new EventHandler(this.companyInfoPanel_ChangeOccured);

			//description
			descriptionPanel = new Description();
			descriptionPanel.Dock = DockStyle.Left;
			descriptionPanel.Enabled=false;
			((Control)editModePanel.BodyList[2]).Controls.Add(descriptionPanel);
			descriptionPanel.ChangeOccured+=new EventHandler(this.descriptionPanel_ChangeOccured);

			//web info
			webInfoPanel = new WebInfo();
			webInfoPanel.Dock = DockStyle.Left;
			webInfoPanel.Enabled=false;
			((Control)editModePanel.BodyList[3]).Controls.Add(webInfoPanel);
			webInfoPanel.ChangeOccured+=new EventHandler(this.webInfoPanel_ChangeOccured);
			

			//permissions
			permissionsPanel = new Permissions();
			permissionsPanel.Dock = DockStyle.Left;
			permissionsPanel.Enabled=false;
			((Control)editModePanel.BodyList[4]).Controls.Add(permissionsPanel);
			permissionsPanel.ChangeOccured+=new EventHandler(this.permissionsPanel_ChangeOccured);

			//additional
			additionalPanel = new Additional();
			additionalPanel.Dock = DockStyle.Left;
			additionalPanel.Enabled=false;
			((Control)editModePanel.BodyList[5]).Controls.Add(additionalPanel);
			additionalPanel.ChangeOccured+=new EventHandler(this.additionalPanel_ChangeOccured);

			//options
			optionsPanel = new Options();
			optionsPanel.Dock = DockStyle.Left;
			optionsPanel.Enabled=false;
			((Control)editModePanel.BodyList[6]).Controls.Add(optionsPanel);
			optionsPanel.ChangeOccured+=new EventHandler(this.optionsPanel_ChangeOccured);
			
			
			// Company Info is the document shown first.
			editModePanel.ActivateDocument(0);
			editModePanel.Dock=DockStyle.Fill;

			// All four children fill rightPanel; ChangeView hides all but one.
			rightPanel.Controls.Add(editModePanel);
			rightPanel.Controls.Add(formatModePanel);
			rightPanel.Controls.Add(rawModePanel);
			rightPanel.Controls.Add(validModePanel);

			// Side tool window: window 0 holds the product list and window 1 the view switcher.
			leftToolPanel = new DockPanelToolWindow("Project");
			leftToolPanel.AddWindow("Products",null);
			productView = new ProductView();
			productView.butAddProd.Click+=new EventHandler(this.butAddProd_Click);
			productView.butRemoveProd.Click+=new EventHandler(this.butRemoveProd_Click);
			// The add and remove buttons stay off until a project opens and EnableCommands turns
			// them on.
			productView.butRemoveProd.Enabled=false;
			productView.butAddProd.Enabled=false;
			productView.Dock=DockStyle.Fill;
			((Control)leftToolPanel.BodyList[0]).Controls.Add(productView);
			leftToolPanel.AddWindow("Views",null);
			changeView = new ChangeView();
			changeView.Dock=DockStyle.Fill;
			((Control)leftToolPanel.BodyList[1]).Controls.Add(changeView);
			changeView.Enabled=false;
			leftToolPanel.Dock = DockStyle.Fill;
			leftToolPanel.ActivateWindow(0);
			((DockSelector)leftToolPanel.Footer.Selectors[0]).Font = new Font("Tahoma",8.5f,FontStyle.Bold);
			((DockSelector)leftToolPanel.Footer.Selectors[0]).InactiveFont = new Font("Tahoma",8.5f);
			((DockSelector)leftToolPanel.Footer.Selectors[1]).Font = new Font("Tahoma",8.5f,FontStyle.Bold);
			((DockSelector)leftToolPanel.Footer.Selectors[1]).InactiveFont = new Font("Tahoma",8.5f);
			this.leftPanel.Controls.Add(leftToolPanel);
			// Selecting a product swaps the linked PadInfo; see listProd_SelectedIndexChanged.
			productView.listProd.SelectedIndexChanged+=new EventHandler(this.listProd_SelectedIndexChanged);
			changeView.ViewChanged+=new ChangeViewEventHandler(this.changeView_ViewChanged);
			// Editing the program name renames the selected product list item as the user types.
			programInfoPanel.tbProgramName.TextChanged+=new EventHandler(this.tbProgramName_TextChanged);
			changeView.butSaveHtml.Click+=new EventHandler(this.butSaveHtml_Click);
			// Closing a header tab is turned into hiding it; see beforeClose.
			editModePanel.Header.BeforeClose+=new BeforeCloseEventHandler(this.beforeClose);
		}

		private void LinkProject(PadInfo pad, bool enable)
		{
			// Copies every field of pad into the edit panels, makes pad the linked product,
			// regenerates the preview of the current view and, when enable is true, enables the
			// panels.
			companyInfoPanel.tbCompanyName.Text = pad.CompanyName;
			companyInfoPanel.tbAddress1.Text = pad.CompanyAddress1;
			companyInfoPanel.tbAddress2.Text = pad.CompanyAddress2;
			companyInfoPanel.tbAuthorEmail.Text = pad.AuthorEmail;
			companyInfoPanel.tbAuthorFirstName.Text = pad.AuthorFirstName;
			companyInfoPanel.tbAuthorLastName.Text = pad.AuthorLastName;
			companyInfoPanel.tbCityTown.Text = pad.CompanyCity;
			companyInfoPanel.tbContactEmail.Text = pad.ContactEmail;
			companyInfoPanel.tbContactFirstName.Text = pad.ContactFirstName;
			companyInfoPanel.tbContactLastName.Text = pad.ContactLastName;
			companyInfoPanel.tbCountry.Text = pad.CompanyCountry;
			companyInfoPanel.tbEmailGeneral.Text = pad.GeneralEmail;
			companyInfoPanel.tbEmailSales.Text = pad.SalesEmail;
			companyInfoPanel.tbEmailSupport.Text = pad.SupportEmail;
			companyInfoPanel.tbFax.Text = pad.GeneralFax;
			companyInfoPanel.tbPhoneGeneral.Text = pad.GeneralPhone;
			companyInfoPanel.tbPhoneSales.Text = pad.SalesPhone;
			companyInfoPanel.tbPhoneSupport.Text = pad.SupportPhone;
			companyInfoPanel.tbState.Text = pad.CompanyState;
			companyInfoPanel.tbUrl.Text = pad.CompanyWebsite;
			companyInfoPanel.tbZip.Text = pad.CompanyZip;
			programInfoPanel.tbProgramName.Text = pad.ProgramName;
			programInfoPanel.tbVersion.Text = pad.ProgramVersion;
			programInfoPanel.cbReleaseDay.Text = pad.ProgramReleaseDay;
			programInfoPanel.cbReleaseMonth.Text = pad.ProgramReleaseMonth;
			programInfoPanel.cbReleaseYear.Text = pad.ProgramReleaseYear;
			programInfoPanel.cbProgramType.Text = pad.ProgramType;
			programInfoPanel.cbProgramStatus.Text = pad.ProgramReleaseStatus;
			programInfoPanel.tbCostUSD.Text = pad.ProgramCostDollars;
			programInfoPanel.tbCostOther.Text = pad.ProgramCostOther;
			programInfoPanel.cbCostOtherCode.Text = pad.ProgramCostOtherCode;
			programInfoPanel.cbInstallSupport.Text = pad.ProgramInstallSupport;


			// OS support is a comma list. Each part is trimmed and checked in the list box only if
			// an exact match exists, so unknown names are ignored; items are only checked here,
			// never unchecked.
			string val = pad.ProgramOSSupport;
			string[] s = val.Split(new char[] {','});
			string str;
			int it;
			foreach(string si in s)
			{
				str = si.Trim();
				it = programInfoPanel.lbSupportedOS.FindStringExact(str,0);
				if(it>-1)
				{
					programInfoPanel.lbSupportedOS.SetItemChecked(it,true);
				}
			}

			val = pad.ProgramLanguage;
			s = val.Split(new char[] {','});
			foreach(string si in s)
			{
				str = si.Trim();
				it = programInfoPanel.lbProgramLanguage.FindStringExact(str,0);
				if(it>-1)
				{
					programInfoPanel.lbProgramLanguage.SetItemChecked(it,true);
				}
			}

			string boo;
			try
			{
				// Flags accept Y or N in any case and otherwise go through Convert.ToBoolean, so
				// "y" checks the box and "False" clears it; an empty or unparsable value throws
				// and the box keeps its state.
				boo = pad.ProgramIncludesDirectX.ToUpper();
				if(boo=="Y")
				{
					programInfoPanel.chkDirectX.Checked = true;
				}
				else if(boo=="N")
				{
					programInfoPanel.chkDirectX.Checked = false;
				}
				else
				{
					programInfoPanel.chkDirectX.Checked = Convert.ToBoolean(pad.ProgramIncludesDirectX);
				}
			}
			catch{}
			try
			{
				boo = pad.ProgramIncludesJavaVM.ToUpper();
				if(boo=="Y")
				{
					programInfoPanel.chkJava.Checked = true;
				}
				else if(boo=="N")
				{
					programInfoPanel.chkJava.Checked = false;
				}
				else
				{
					programInfoPanel.chkJava.Checked = Convert.ToBoolean(pad.ProgramIncludesJavaVM);
				}			}
			catch{}
			try
			{
				boo = pad.ProgramIncludesVBRuntime.ToUpper();
				if(boo=="Y")
				{
					programInfoPanel.chkVBRun.Checked = true;
				}
				else if(boo=="N")
				{
					programInfoPanel.chkVBRun.Checked = false;
				}
				else
				{
					programInfoPanel.chkVBRun.Checked = Convert.ToBoolean(pad.ProgramIncludesVBRuntime);
				}			}
			catch{}
			programInfoPanel.tbLongFilename.Text = pad.FileNameLong;
			programInfoPanel.tbVersionedFilename.Text = pad.FileNameVersioned;
			programInfoPanel.tbPreviousFilename.Text = pad.FileNamePrevious;
			programInfoPanel.tbGenericfilename.Text = pad.FileNameGeneric;
			programInfoPanel.tbSizeBytes.Text = pad.FileSizeBytes;
			programInfoPanel.tbSizeK.Text = pad.FileSizeK;
			programInfoPanel.tbSizeMB.Text = pad.FileSizeMB;
			try
			{
				boo = pad.HasExpireInfo.ToUpper();
				if(boo=="Y")
				{
					programInfoPanel.chkHasExpire.Checked = true;
				}
				else if(boo=="N")
				{
					programInfoPanel.chkHasExpire.Checked = false;
				}
				else
				{
					programInfoPanel.chkHasExpire.Checked = Convert.ToBoolean(pad.HasExpireInfo);
				}			}
			catch{}
			programInfoPanel.cbExpDay.Text = pad.ExpireDay;
			programInfoPanel.cbExpiresBasedOn.Text = pad.ExpireBasedOn;
			programInfoPanel.cbExpMonth.Text = pad.ExpireMonth;
			programInfoPanel.cbExpYear.Text = pad.ExpireYear;
			programInfoPanel.tbNumberOfDays.Text = pad.ExpireCount;
			programInfoPanel.tbOtherExp.Text = pad.ExpireOtherInfo;
			try
			{
				// Runs after the Y/N handling above. A Y or N value makes Convert.ToBoolean throw
				// here, so the earlier result stands, while True or False gives the same result
				// again.
				programInfoPanel.chkHasExpire.Checked = Convert.ToBoolean(pad.HasExpireInfo);
			}
			catch{}

			programInfoPanel.tbRecentChanges.Text = pad.ProgramChangeInfo;
			programInfoPanel.tbPossibleCateg.Text = pad.ProgramCategories;
			programInfoPanel.cbSpecificCateg.Text = pad.ProgramSpecificCategory;
			programInfoPanel.cbClass.Text = pad.ProgramCategoryClass;
			programInfoPanel.tbSysReq.Text = pad.ProgramSystemRequirements;

			optionsPanel.cbEncoding.Text = pad.Encoding;

			// The options languages are all cleared first, then each comma part is matched without
			// trimming. UpdatePadData joins them with a bare comma, so a list saved by this form
			// reads back intact.
			val = pad.IncludeLang;
			s = val.Split(new char[] {','});
			int i;
			for(i=0;i<optionsPanel.lbProgramLanguage.Items.Count;i++)
			{
				optionsPanel.lbProgramLanguage.SetItemChecked(i,false);
			}
			for(i=0;i<s.Length;i++)
			{
				it = optionsPanel.lbProgramLanguage.FindStringExact(s[i]);
				if(it!=-1)
				{
					optionsPanel.lbProgramLanguage.SetItemChecked(it,true);
				}
			}

			descriptionPanel.tbDesc2000.Text = pad.EnglishDescription2000;
			descriptionPanel.tbDesc250.Text = pad.EnglishDescription250;
			descriptionPanel.tbDesc45.Text = pad.EnglishDescription45;
			descriptionPanel.tbDesc450.Text = pad.EnglishDescription450;
			descriptionPanel.tbDesc80.Text = pad.EnglishDescription80;
			descriptionPanel.tbKeywords.Text = pad.EnglishKeywords;

			// A language tab exists when the pad has text for that language or the options panel
			// forces it; otherwise any existing tab is removed. The same rule repeats below for
			// each of the eight languages.
			if(!pad.IsLanguageEmpty(PadInfo.PadLanguages.ChineseSimplified)
				|| optionsPanel.IsLanguageForced(PadInfo.PadLanguages.ChineseSimplified))
			{
				if(!descriptionPanel.TabPageExists("ChineseSimplified"))
				{
					descriptionPanel.CreatePage(PadInfo.PadLanguages.ChineseSimplified);
				}
				descriptionPanel.FillTextBoxes(PadInfo.PadLanguages.ChineseSimplified, pad);
			}
			else
			{
				if(descriptionPanel.TabPageExists("ChineseSimplified"))
				{
					descriptionPanel.DestroyPage(PadInfo.PadLanguages.ChineseSimplified);
				}
			}
			
			if(!pad.IsLanguageEmpty(PadInfo.PadLanguages.ChineseTraditional)
				|| optionsPanel.IsLanguageForced(PadInfo.PadLanguages.ChineseTraditional))
			{
				if(!descriptionPanel.TabPageExists("ChineseTraditional"))
				{
					descriptionPanel.CreatePage(PadInfo.PadLanguages.ChineseTraditional);
				}
				descriptionPanel.FillTextBoxes(PadInfo.PadLanguages.ChineseTraditional, pad);
			}
			else
			{
				if(descriptionPanel.TabPageExists("ChineseTraditional"))
				{
					descriptionPanel.DestroyPage(PadInfo.PadLanguages.ChineseTraditional);
				}
			}

			if(!pad.IsLanguageEmpty(PadInfo.PadLanguages.French)
				|| optionsPanel.IsLanguageForced(PadInfo.PadLanguages.French))
			{
				if(!descriptionPanel.TabPageExists("French"))
				{
					descriptionPanel.CreatePage(PadInfo.PadLanguages.French);
				}
				descriptionPanel.FillTextBoxes(PadInfo.PadLanguages.French, pad);
			}
			else
			{
				if(descriptionPanel.TabPageExists("French"))
				{
					descriptionPanel.DestroyPage(PadInfo.PadLanguages.French);
				}
			}

			if(!pad.IsLanguageEmpty(PadInfo.PadLanguages.German)
				|| optionsPanel.IsLanguageForced(PadInfo.PadLanguages.German))
			{
				if(!descriptionPanel.TabPageExists("German"))
				{
					descriptionPanel.CreatePage(PadInfo.PadLanguages.German);
				}
				descriptionPanel.FillTextBoxes(PadInfo.PadLanguages.German, pad);
			}
			else
			{
				if(descriptionPanel.TabPageExists("German"))
				{
					descriptionPanel.DestroyPage(PadInfo.PadLanguages.German);
				}
			}

			if(!pad.IsLanguageEmpty(PadInfo.PadLanguages.Italian)
				|| optionsPanel.IsLanguageForced(PadInfo.PadLanguages.Italian))
			{
				if(!descriptionPanel.TabPageExists("Italian"))
				{
					descriptionPanel.CreatePage(PadInfo.PadLanguages.Italian);
				}
				descriptionPanel.FillTextBoxes(PadInfo.PadLanguages.Italian, pad);
			}
			else
			{
				if(descriptionPanel.TabPageExists("Italian"))
				{
					descriptionPanel.DestroyPage(PadInfo.PadLanguages.Italian);
				}
			}

			if(!pad.IsLanguageEmpty(PadInfo.PadLanguages.Japanese)
				|| optionsPanel.IsLanguageForced(PadInfo.PadLanguages.Japanese))
			{
				if(!descriptionPanel.TabPageExists("Japanese"))
				{
					descriptionPanel.CreatePage(PadInfo.PadLanguages.Japanese);
				}
				descriptionPanel.FillTextBoxes(PadInfo.PadLanguages.Japanese, pad);
			}
			else
			{
				if(descriptionPanel.TabPageExists("Japanese"))
				{
					descriptionPanel.DestroyPage(PadInfo.PadLanguages.Japanese);
				}
			}

			if(!pad.IsLanguageEmpty(PadInfo.PadLanguages.Russian)
				|| optionsPanel.IsLanguageForced(PadInfo.PadLanguages.Russian))
			{
				if(!descriptionPanel.TabPageExists("Russian"))
				{
					descriptionPanel.CreatePage(PadInfo.PadLanguages.Russian);
				}
				descriptionPanel.FillTextBoxes(PadInfo.PadLanguages.Russian, pad);
			}
			else
			{
				if(descriptionPanel.TabPageExists("Russian"))
				{
					descriptionPanel.DestroyPage(PadInfo.PadLanguages.Russian);
				}
			}

			if(!pad.IsLanguageEmpty(PadInfo.PadLanguages.Spanish)
				|| optionsPanel.IsLanguageForced(PadInfo.PadLanguages.Spanish))
			{
				if(!descriptionPanel.TabPageExists("Spanish"))
				{
					descriptionPanel.CreatePage(PadInfo.PadLanguages.Spanish);
				}
				descriptionPanel.FillTextBoxes(PadInfo.PadLanguages.Spanish, pad);
			}
			else
			{
				if(descriptionPanel.TabPageExists("Spanish"))
				{
					descriptionPanel.DestroyPage(PadInfo.PadLanguages.Spanish);
				}
			}
			// Restores the remembered description tab and falls back to 0 when the index is out of
			// range: with three tabs a stored 5 becomes 0.
			if(pad.lastSelectedLanguage>=descriptionPanel.tabControl1.TabPages.Count
				|| pad.lastSelectedLanguage<0)
			{
				pad.lastSelectedLanguage=0;
			}
			descriptionPanel.tabControl1.SelectedIndex = pad.lastSelectedLanguage;

			webInfoPanel.tbWebApplicationInfo.Text = pad.ApplicationInfoUrl;
			webInfoPanel.tbWebApplicationOrder.Text = pad.ApplicationOrderUrl;
			webInfoPanel.tbWebDownload1.Text = pad.PrimaryDownloadURL;
			webInfoPanel.tbWebDownload2.Text = pad.SecondaryDownloadURL;
			webInfoPanel.tbWebDownload3.Text = pad.AdditionalDownloadURL1;
			webInfoPanel.tbWebDownload4.Text = pad.AdditionalDownloadURL2;
			webInfoPanel.tbWebIcon.Text = pad.ApplicationIconUrl;
			webInfoPanel.tbWebPad.Text = pad.ApplicationXMLUrl;
			webInfoPanel.tbWebScreenshot.Text = pad.ApplicationScreenshotUrl;
			permissionsPanel.tbDistrAgreement.Text = pad.DistributionPermissions;
			permissionsPanel.tbEula.Text = pad.EULA;
			// The membership controls are only set when the flag is Y; otherwise they are left as
			// they are.
			if(pad.AspMember.ToUpper()=="Y")
			{
				additionalPanel.chkASP.Checked=true;
				additionalPanel.tbASPMember.Text = pad.AspMemberNumber;
			}
			if(pad.EscMember.ToUpper()=="Y")
			{
				additionalPanel.chkESC.Checked=true;
				additionalPanel.tbESCMember.Text = pad.EscMemberNumber;
			}
			if(pad.TpaMember.ToUpper()=="Y")
			{
				additionalPanel.chkTPA.Checked=true;
				additionalPanel.tbTPAMember.Text = pad.TpaMemberNumber;
				additionalPanel.cbLicense.Text = pad.TpaLicenseType;
			}
			if(pad.MSNIs32Bit.ToUpper()=="Y")
			{
				additionalPanel.chkMSN.Checked = true;
			}
			additionalPanel.tbPadRing.Text = pad.Padring;
			// Set before the previews below, because they read crtLinkedPad and call
			// UpdatePadData, which writes the panels back into it.
			crtLinkedPad=pad;

			// raw
			if(crtView==View.Raw)
			{
				string s1 = this.GenerateRawXML();
				if(s1!="")
				{
					this.rawModePanel.Browser.NavigateTo(s1);
				}
			}
			// format
			if(crtView==View.Formated)
			{
				string s2 = this.GenerateFormatedHtml();
				if(s2!="")
				{
					this.formatModePanel.Browser.NavigateTo(s2);
				}
			}
			// validation
			if(crtView==View.Validation)
			{
				string s2 = this.GenerateValidation();
				if(s2!="")
				{
					this.validModePanel.Browser.NavigateTo(s2);
				}
			}

			sbpMain.Text = "PlusPad - " + pad.ProgramName;

			// False is passed when switching or removing products, where UnlinkProject(false) has
			// left the panels enabled.
			if(enable)
			{
				this.EnablePanels();
			}
		}

		private void UpdatePadData()
		{
			// Writes every edit control back into crtLinkedPad and does nothing when no product is
			// linked. Saves, previews, exports and product switches call it first so that the
			// PadInfo matches the screen.
			if(crtLinkedPad!=null)
			{
				// Remembers the selected description tab so that LinkProject can restore it.
				crtLinkedPad.lastSelectedLanguage = this.descriptionPanel.tabControl1.SelectedIndex;
				crtLinkedPad.CompanyName = companyInfoPanel.tbCompanyName.Text;
				crtLinkedPad.CompanyAddress1 = companyInfoPanel.tbAddress1.Text;
				crtLinkedPad.CompanyAddress2 = companyInfoPanel.tbAddress2.Text;
				crtLinkedPad.AuthorEmail = companyInfoPanel.tbAuthorEmail.Text;
				crtLinkedPad.AuthorFirstName = companyInfoPanel.tbAuthorFirstName.Text;
				crtLinkedPad.AuthorLastName = companyInfoPanel.tbAuthorLastName.Text;
				crtLinkedPad.CompanyCity = companyInfoPanel.tbCityTown.Text;
				crtLinkedPad.ContactEmail = companyInfoPanel.tbContactEmail.Text;
				crtLinkedPad.ContactFirstName = companyInfoPanel.tbContactFirstName.Text;
				crtLinkedPad.ContactLastName = companyInfoPanel.tbContactLastName.Text;
				crtLinkedPad.CompanyCountry = companyInfoPanel.tbCountry.Text;
				crtLinkedPad.GeneralEmail = companyInfoPanel.tbEmailGeneral.Text;
				crtLinkedPad.SalesEmail = companyInfoPanel.tbEmailSales.Text;
				crtLinkedPad.SupportEmail = companyInfoPanel.tbEmailSupport.Text;
				crtLinkedPad.GeneralFax = companyInfoPanel.tbFax.Text;
				crtLinkedPad.GeneralPhone = companyInfoPanel.tbPhoneGeneral.Text;
				crtLinkedPad.SalesPhone = companyInfoPanel.tbPhoneSales.Text;
				crtLinkedPad.SupportPhone = companyInfoPanel.tbPhoneSupport.Text;
				crtLinkedPad.CompanyState = companyInfoPanel.tbState.Text;
				crtLinkedPad.CompanyWebsite = companyInfoPanel.tbUrl.Text;
				crtLinkedPad.CompanyZip = companyInfoPanel.tbZip.Text;
				crtLinkedPad.ProgramName = programInfoPanel.tbProgramName.Text;
				crtLinkedPad.ProgramVersion = programInfoPanel.tbVersion.Text;
				crtLinkedPad.ProgramReleaseDay = programInfoPanel.cbReleaseDay.Text;
				crtLinkedPad.ProgramReleaseMonth = programInfoPanel.cbReleaseMonth.Text;
				crtLinkedPad.ProgramReleaseYear = programInfoPanel.cbReleaseYear.Text;
				crtLinkedPad.ProgramType = programInfoPanel.cbProgramType.Text;
				crtLinkedPad.ProgramReleaseStatus = programInfoPanel.cbProgramStatus.Text;
				crtLinkedPad.ProgramCostDollars = programInfoPanel.tbCostUSD.Text;
				crtLinkedPad.ProgramCostOther = programInfoPanel.tbCostOther.Text;
				crtLinkedPad.ProgramCostOtherCode = programInfoPanel.cbCostOtherCode.Text;
				crtLinkedPad.ProgramInstallSupport = programInfoPanel.cbInstallSupport.Text;

				crtLinkedPad.EnglishDescription2000 = descriptionPanel.tbDesc2000.Text;
				crtLinkedPad.EnglishDescription250 = descriptionPanel.tbDesc250.Text;
				crtLinkedPad.EnglishDescription45 = descriptionPanel.tbDesc45.Text;
				crtLinkedPad.EnglishDescription450 = descriptionPanel.tbDesc450.Text;
				crtLinkedPad.EnglishDescription80 = descriptionPanel.tbDesc80.Text;
				crtLinkedPad.EnglishKeywords = descriptionPanel.tbKeywords.Text;
				// A language without a tab is cleared in the pad, so removing its tab drops that
				// language's texts from the output.
				if(descriptionPanel.TabPageExists("ChineseSimplified"))
				{
					descriptionPanel.PullOutTextBoxes(PadInfo.PadLanguages.ChineseSimplified, crtLinkedPad);
				}
				else
				{
					crtLinkedPad.ClearLanguage(PadInfo.PadLanguages.ChineseSimplified);
				}
				if(descriptionPanel.TabPageExists("ChineseTraditional"))
				{
					descriptionPanel.PullOutTextBoxes(PadInfo.PadLanguages.ChineseTraditional, crtLinkedPad);
				}
				else
				{
					crtLinkedPad.ClearLanguage(PadInfo.PadLanguages.ChineseTraditional);
				}
				if(descriptionPanel.TabPageExists("French"))
				{
					descriptionPanel.PullOutTextBoxes(PadInfo.PadLanguages.French, crtLinkedPad);
				}
				else
				{
					crtLinkedPad.ClearLanguage(PadInfo.PadLanguages.French);
				}
				if(descriptionPanel.TabPageExists("German"))
				{
					descriptionPanel.PullOutTextBoxes(PadInfo.PadLanguages.German, crtLinkedPad);
				}
				else
				{
					crtLinkedPad.ClearLanguage(PadInfo.PadLanguages.German);
				}
				if(descriptionPanel.TabPageExists("Italian"))
				{
					descriptionPanel.PullOutTextBoxes(PadInfo.PadLanguages.Italian, crtLinkedPad);
				}
				else
				{
					crtLinkedPad.ClearLanguage(PadInfo.PadLanguages.Italian);
				}
				if(descriptionPanel.TabPageExists("Japanese"))
				{
					descriptionPanel.PullOutTextBoxes(PadInfo.PadLanguages.Japanese, crtLinkedPad);
				}
				else
				{
					crtLinkedPad.ClearLanguage(PadInfo.PadLanguages.Japanese);
				}
				if(descriptionPanel.TabPageExists("Russian"))
				{
					descriptionPanel.PullOutTextBoxes(PadInfo.PadLanguages.Russian, crtLinkedPad);
				}
				else
				{
					crtLinkedPad.ClearLanguage(PadInfo.PadLanguages.Russian);
				}
				if(descriptionPanel.TabPageExists("Spanish"))
				{
					descriptionPanel.PullOutTextBoxes(PadInfo.PadLanguages.Spanish, crtLinkedPad);
				}
				else
				{
					crtLinkedPad.ClearLanguage(PadInfo.PadLanguages.Spanish);
				}
				string item;
				int i;
				string val="";
				// Joins the checked items with commas and no trailing comma: items A and B give
				// "A,B", and nothing checked gives an empty string.
				for(i=0;i<programInfoPanel.lbSupportedOS.CheckedItems.Count;i++)
				{
					object obj = programInfoPanel.lbSupportedOS.CheckedItems[i];
					try
					{
						item = obj.ToString();
					}
					catch
					{
						item = "";
					}
					val += item + ((i==programInfoPanel.lbSupportedOS.CheckedIndices.Count-1)?"":",");
				}
				crtLinkedPad.ProgramOSSupport = val;

				val="";
				for(i=0;i<programInfoPanel.lbProgramLanguage.CheckedItems.Count;i++)
				{
					object obj = programInfoPanel.lbProgramLanguage.CheckedItems[i];
					try
					{
						item = obj.ToString();
					}
					catch
					{
						item = "";
					}
					val += item + ((i==programInfoPanel.lbProgramLanguage.CheckedIndices.Count-1)?"":",");
				}
				crtLinkedPad.ProgramLanguage = val;
				
				// Flags are always written back as Y or N, whatever form they were read in.
				crtLinkedPad.ProgramIncludesDirectX = (programInfoPanel.chkDirectX.Checked)?"Y":"N";
				crtLinkedPad.ProgramIncludesJavaVM = (programInfoPanel.chkJava.Checked)?"Y":"N";
				crtLinkedPad.ProgramIncludesVBRuntime = (programInfoPanel.chkVBRun.Checked)?"Y":"N";
				crtLinkedPad.FileNameLong = programInfoPanel.tbLongFilename.Text;
				crtLinkedPad.FileNameVersioned = programInfoPanel.tbVersionedFilename.Text;
				crtLinkedPad.FileNamePrevious = programInfoPanel.tbPreviousFilename.Text;
				crtLinkedPad.FileNameGeneric = programInfoPanel.tbGenericfilename.Text;
				crtLinkedPad.FileSizeBytes = programInfoPanel.tbSizeBytes.Text;
				crtLinkedPad.FileSizeK = programInfoPanel.tbSizeK.Text;
				crtLinkedPad.FileSizeMB = programInfoPanel.tbSizeMB.Text;
				crtLinkedPad.ExpireDay = programInfoPanel.cbExpDay.Text;
				crtLinkedPad.ExpireBasedOn = programInfoPanel.cbExpiresBasedOn.Text;
				crtLinkedPad.ExpireMonth = programInfoPanel.cbExpMonth.Text;
				crtLinkedPad.ExpireYear = programInfoPanel.cbExpYear.Text;
				crtLinkedPad.ExpireCount = programInfoPanel.tbNumberOfDays.Text;
				crtLinkedPad.ExpireOtherInfo = programInfoPanel.tbOtherExp.Text;
				crtLinkedPad.HasExpireInfo = (programInfoPanel.chkHasExpire.Checked)?"Y":"N";
				crtLinkedPad.ProgramChangeInfo = programInfoPanel.tbRecentChanges.Text;
				crtLinkedPad.ProgramCategories = programInfoPanel.tbPossibleCateg.Text;
				crtLinkedPad.ProgramCategoryClass = programInfoPanel.cbClass.Text;
				crtLinkedPad.ProgramSpecificCategory = programInfoPanel.cbSpecificCateg.Text;
				crtLinkedPad.ProgramSystemRequirements = programInfoPanel.tbSysReq.Text;

				crtLinkedPad.ApplicationInfoUrl = webInfoPanel.tbWebApplicationInfo.Text;
				crtLinkedPad.ApplicationOrderUrl = webInfoPanel.tbWebApplicationOrder.Text;
				crtLinkedPad.PrimaryDownloadURL = webInfoPanel.tbWebDownload1.Text;
				crtLinkedPad.SecondaryDownloadURL = webInfoPanel.tbWebDownload2.Text;
				crtLinkedPad.AdditionalDownloadURL1 = webInfoPanel.tbWebDownload3.Text;
				crtLinkedPad.AdditionalDownloadURL2 = webInfoPanel.tbWebDownload4.Text;
				crtLinkedPad.ApplicationIconUrl = webInfoPanel.tbWebIcon.Text;
				crtLinkedPad.ApplicationXMLUrl = webInfoPanel.tbWebPad.Text;
				crtLinkedPad.ApplicationScreenshotUrl = webInfoPanel.tbWebScreenshot.Text;

				crtLinkedPad.DistributionPermissions = permissionsPanel.tbDistrAgreement.Text;
				crtLinkedPad.EULA = permissionsPanel.tbEula.Text;

				crtLinkedPad.Encoding = optionsPanel.cbEncoding.Text;
				val="";
				for(i=0;i<optionsPanel.lbProgramLanguage.CheckedItems.Count;i++)
				{
					object obj = optionsPanel.lbProgramLanguage.CheckedItems[i];
					try
					{
						item = obj.ToString();
					}
					catch
					{
						item = "";
					}
					val += item + ((i==optionsPanel.lbProgramLanguage.CheckedIndices.Count-1)?"":",");
				}
				crtLinkedPad.IncludeLang = val;


				// Each extension block is written in full when its box is checked and emptied
				// entirely otherwise, including its FORM marker.
				if(additionalPanel.chkASP.Checked)
				{
					crtLinkedPad.AspFORM="Y";
					crtLinkedPad.AspMember="Y";
					crtLinkedPad.AspMemberNumber = additionalPanel.tbASPMember.Text;
				}
				else
				{
					crtLinkedPad.AspFORM="";
					crtLinkedPad.AspMember="";
					crtLinkedPad.AspMemberNumber = "";
				}
				if(additionalPanel.chkESC.Checked)
				{
					crtLinkedPad.EscFORM="Y";
					crtLinkedPad.EscMember="Y";
					crtLinkedPad.EscMemberNumber = additionalPanel.tbESCMember.Text;
				}
				else
				{
					crtLinkedPad.EscFORM="";
					crtLinkedPad.EscMember="";
					crtLinkedPad.EscMemberNumber = "";
				}
				if(additionalPanel.chkTPA.Checked)
				{
					crtLinkedPad.TpaFORM="Y";
					crtLinkedPad.TpaMember="Y";
					crtLinkedPad.TpaMemberNumber = additionalPanel.tbTPAMember.Text;
					crtLinkedPad.TpaLicenseType = additionalPanel.cbLicense.Text;
				}
				else
				{
					crtLinkedPad.TpaFORM="";
					crtLinkedPad.TpaMember="";
					crtLinkedPad.TpaMemberNumber="";
					crtLinkedPad.TpaLicenseType="";
				}
				if(additionalPanel.chkMSN.Checked)
				{
					crtLinkedPad.MsnFORM="Y";
					crtLinkedPad.MSNIs32Bit = "Y";
				}
				else
				{
					crtLinkedPad.MsnFORM="";
					crtLinkedPad.MSNIs32Bit = "";
				}
				// The padring text is its own switch: any non-empty text sets the FORM marker.
				if(additionalPanel.tbPadRing.Text!="")
				{
					crtLinkedPad.PadringFORM="Y";
					crtLinkedPad.Padring = additionalPanel.tbPadRing.Text;
				}
				else
				{
					crtLinkedPad.PadringFORM="";
					crtLinkedPad.Padring="";
				}
			}
		}
		private void UnlinkProject(bool disable)
		{
			if(crtLinkedPad==null) return;
			// Saves the panels into the outgoing product before wiping them, so edits survive a
			// switch of product.
			this.UpdatePadData();
			this.companyInfoPanel.WipeData();
			this.programInfoPanel.WipeData();
			this.descriptionPanel.WipeData();
			this.webInfoPanel.WipeData();
			this.permissionsPanel.WipeData();
			this.additionalPanel.WipeData();
			this.optionsPanel.WipeData();
			this.crtLinkedPad=null;
			// Callers that link another product right away pass false and keep the panels enabled.
			if(disable)
			{
				this.DisablePanels();
			}
		}

		private void SubscribeToProjectEvents(bool subscribe)
		{
			// Adds or removes the DataChanged handler. Callers remove it around SaveProject so
			// that any DataChanged raised while saving is not handled here, and then set the Save
			// state themselves; without a project nothing happens.
			if(crtProject==null) return;
			if(subscribe)
			{
				crtProject.DataChanged +=new EventHandler(this.crtProject_DataChanged);
			}
			else
			{
				crtProject.DataChanged -=new EventHandler(this.crtProject_DataChanged);				
			}
		}
		

		private void mFileNew_Click(object sender, System.EventArgs e)
		{
			this.NewRequest();
		}

		private void mFileOpen_Click(object sender, System.EventArgs e)
		{
			this.OpenRequest();
		}

		private void mFileSave_Click(object sender, System.EventArgs e)
		{
			this.SaveRequest();
		}

		private void mFileClose_Click(object sender, System.EventArgs e)
		{
			this.CloseRequest();
		}


		private void mFileExit_Click(object sender, System.EventArgs e)
		{
			//are you sure?
			if(crtProject!=null)
			{
				if(crtProject.Changed)
				{
					// Only Yes or No is offered here, so exiting cannot be cancelled at this
					// point.
					if(MessageBox.Show("The current project was changed! Save project?","Project changed",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.Yes)
					{
						this.UpdatePadData();
						this.SubscribeToProjectEvents(false);
						crtProject.SaveProject();
					}
				}
			
				// Unlinking stores the panel text in the pad but writes nothing to disk;
				// crtProject becomes null, so the changed-project prompt in OnClosing cannot
				// appear a second time.
				UnlinkProject(true);
				crtProject=null;
			}
			DisableCommands();
			// Persists the recent list before the application exits.
			this.SaveConfiguration();
			Application.Exit();
		}

		private void mHelpAbout_Click(object sender, System.EventArgs e)
		{
			About a = new About();
			a.ShowDialog();
		}

		private void mHelpHelp_Click(object sender, System.EventArgs e)
		{
			// The help file is expected in a Help folder beside the executable; starting the .chm
			// opens it in its associated viewer.
			string eh = Path.GetDirectoryName(Application.ExecutablePath) + "\\Help\\PlusPadHelp.chm";
			if(File.Exists(eh))
			{
				try
				{
					System.Diagnostics.Process p = new System.Diagnostics.Process();
					p.StartInfo.FileName = eh;
					p.Start();
				}
				catch{MessageBox.Show("There seems to be an error while launching the help viewer.","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);}
			}
			else
			{
				MessageBox.Show("Cannot locate the help file.","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void mProductsAdd_Click(object sender, System.EventArgs e)
		{
			this.AddProduct();
		}

		private void mProductsRemove_Click(object sender, System.EventArgs e)
		{
			this.RemoveProduct();		
		}

		private void mProductGenerate_Click(object sender, System.EventArgs e)
		{
			// Needs both an open project and a linked product.
			if(crtProject!=null && crtLinkedPad!=null)
			{
				saveFileDialog1.AddExtension = true;
				saveFileDialog1.CheckPathExists = true;
				saveFileDialog1.DefaultExt = "xml";
				saveFileDialog1.Filter = "XML File (*.xml)|*.xml";
				if(saveFileDialog1.ShowDialog()==DialogResult.OK)
				{
					// Pulls the panels into the pad so the file includes unsaved edits; success is
					// reported only when WritePadFile returns true.
					this.UpdatePadData();
                    if (crtLinkedPad.WritePadFile(saveFileDialog1.FileName))
                    {
                        MessageBox.Show("PAD file generated succesfully!");
                    }
				}
			}
		}


		private void mFileImport_Click(object sender, System.EventArgs e)
		{
			// Remembers the project's Changed flag, because AddProduct below sets it to true even
			// when the import then fails.
			bool prevcrt=false;
			openFileDialog1.AddExtension = true;
			openFileDialog1.CheckFileExists = true;
			openFileDialog1.CheckPathExists = true;
			openFileDialog1.DefaultExt = "xml";
			openFileDialog1.Filter = "XML Files (*.xml)|*.xml";
			if(openFileDialog1.ShowDialog()==DialogResult.OK)
			{
				if(crtProject!=null)
				{
					prevcrt=crtProject.Changed;
				}
				// Creates a blank product and links it; the file is then read into that same
				// PadInfo.
				AddProduct();
				try
				{
					if(crtLinkedPad.ReadFromFile(openFileDialog1.FileName))
					{
						// Links again so the panels show the imported values.
						LinkProject(crtLinkedPad,true);
					}
					else
					{
						// After a failed read the blank product is removed without asking and the
						// earlier Changed state is restored.
						RemoveProduct(false);
						crtProject.Changed=prevcrt;
					}

				}
				catch{}
			}

		}

		private void mFileOpenWeb_Click(object sender, System.EventArgs e)
		{
			OpenWeb ow = new OpenWeb();
			// The dialog is handed a fresh PadInfo and may fill or replace it; on OK the pad it
			// returns is added to the project and the list.
			PadInfo p = new PadInfo();
			p.CreatePadFile();
			ow.padInfo = p;
			if(ow.ShowDialog()==DialogResult.OK)
			{
				if(ow.padInfo!=null)
				{
					this.crtProject.Pads.Add(ow.padInfo);
					ListViewItem item = new ListViewItem();
					item.Text=ow.padInfo.ProgramName;
					item.Tag = ow.padInfo;
					this.productView.listProd.Items.Add(item);
					item.Selected=true;
					this.LinkProject(p,true);
					crtProject.Changed = true;
					// Rebuilds the copy-from list so that it holds every product name.
					companyInfoPanel.cbCopy.Items.Clear();
					foreach(ListViewItem l in productView.listProd.Items)
					{
						companyInfoPanel.cbCopy.Items.Add(l.Text);
					}
					LinkProject(ow.padInfo,true);
				}
			}
		}

		private void mFileSaveAs_Click(object sender, System.EventArgs e)
		{
			if(crtProject==null)
				return;

			saveFileDialog1.DefaultExt = "ppp";
            saveFileDialog1.Filter = "PlusPad Project (*.ppp)|*.ppp|All Files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// Points the project at the chosen file, then saves it there with DataChanged
				// unhandled.
				crtProject.Name = Path.GetFileName(saveFileDialog1.FileName);
				crtProject.Path = Path.GetDirectoryName(saveFileDialog1.FileName);
				UpdatePadData();
				SubscribeToProjectEvents(false);
				crtProject.SaveProject();
				SubscribeToProjectEvents(true);
				mFileSave.Enabled=false;
			}
		}

		private void AddProduct()
		{
			// Adds a blank PadInfo to the project, lists it under a unique name, links it and
			// marks the project changed; without a project nothing happens.
			if(this.crtProject!=null)
			{
				PadInfo p = new PadInfo();
				p.CreatePadFile();
				this.crtProject.Pads.Add(p);
				ListViewItem item = new ListViewItem();
				string pname = "Product_";
				// The name search starts at the new product count: with two existing products the
				// count is now 3, so Product_3 is tried, then Product_4 if that is taken.
				int i=this.crtProject.PadInfoCount;
				while(NameExists(pname+i.ToString()))
				{
					i++;
				}
				pname += i.ToString();
				item.Text=pname;
				item.Tag = p;
				this.productView.listProd.Items.Add(item);
				// Selecting can raise listProd_SelectedIndexChanged, which saves and unlinks the
				// previously linked product before linking p.
				item.Selected=true;
				// Linking again with enable set turns the panels on, which the selection handler
				// does not do.
				this.LinkProject(p,true);
				sbpMain.Text = "PlusPad - " + pname;
				// The name goes into both the pad and the text box; tbProgramName_TextChanged then
				// copies it onto the selected list item.
				p.ProgramName = pname;
				this.programInfoPanel.tbProgramName.Text = pname;
				productView.butRemoveProd.Enabled=true;
				crtProject.Changed = true;
				// The copy-from list is rebuilt from the list item texts so that it matches the
				// product list.
				companyInfoPanel.cbCopy.Items.Clear();
				foreach(ListViewItem l in productView.listProd.Items)
				{
					companyInfoPanel.cbCopy.Items.Add(l.Text);
				}
			}
		}

		private bool NameExists(string name)
		{
			// Exact, case-sensitive comparison against each list item's text.
			foreach(ListViewItem l in productView.listProd.Items)
			{
				if(l.Text == name) return true;
			}
			return false;
		}


		private void RemoveProduct()
		{
			RemoveProduct(true);
		}


		private void RemoveProduct(bool ask)
		{
			// Removes the linked product from the list and the project, then links a neighbour or
			// blanks the editor when none remain. When ask is false the confirmation is skipped,
			// as after a failed import.
			if(crtProject!=null && crtLinkedPad!=null)
			{
				if(ask)
				{
					if(MessageBox.Show("Are you sure? This will completely remove the product and all related information!","Confirm",MessageBoxButtons.YesNo)==DialogResult.No)
					{
						return;
					}
				}
				// j picks the product to show next: the same index, which the following product
				// will occupy, unless the removed one was last. With 3 pads, removing index 2
				// gives j 1, and removing index 0 gives j 0, the former second pad.
				int i = crtProject.Pads.IndexOf(crtLinkedPad);
				int j = i;
				if(i==crtProject.PadInfoCount-1)
				{
					j = crtProject.PadInfoCount-2;
				}
				foreach(ListViewItem l in productView.listProd.Items)
				{
					if(l.Tag==this.crtLinkedPad)
					{
						productView.listProd.Items.Remove(l);
						// Unlinks without disabling, so the panels stay usable for the neighbour.
						this.UnlinkProject(false);
						break;
					}
				}
				crtProject.Pads.RemoveAt(i);
				// With a single pad j starts at -1 and is raised to 0, then lowered to -1 again
				// once no pads remain; the else branch below handles that case.
				if(j<0) j=0;
				if(j>crtProject.PadInfoCount-1) j = crtProject.PadInfoCount-1;
				if(crtProject.PadInfoCount>0)
				{
					this.LinkProject(this.crtProject[j],false);
					foreach(ListViewItem l in productView.listProd.Items)
					{
						if(l.Tag==crtProject[j])
						{
							l.Selected=true;
							sbpMain.Text = "PlusPad - " + l.Text;
							break;
						}
					}
				}
				else
				{
					//blank
					if(crtView==View.Raw)
					{
						rawModePanel.Browser.NavigateTo("about:blank");
					}
					else if(crtView==View.Formated)
					{
						formatModePanel.Browser.NavigateTo("about:blank");
					}
					else if(crtView==View.Validation)
					{
						validModePanel.Browser.NavigateTo("about:blank");
					}
					DisablePanels();
					sbpMain.Text = "PlusPad";
				}
				// Removal always marks the project changed; mFileImport puts its own flag back
				// afterwards.
				crtProject.Changed = true;
				companyInfoPanel.cbCopy.Items.Clear();
				foreach(ListViewItem l in productView.listProd.Items)
				{
					companyInfoPanel.cbCopy.Items.Add(l.Text);
				}
			}
		}

		private void DisableCommands()
		{
			// Turns off every command that needs an open project, including the toolbar Save
			// button at index 2.
			mFileClose.Enabled=false;
			mFileSave.Enabled=false;
			mFileSaveAs.Enabled=false;
			mProductAdd.Enabled=false;
			mProductRemove.Enabled=false;
			mFileImport.Enabled=false;
			mFileOpenWeb.Enabled=false;
			mProductGenerate.Enabled=false;
			mProductGenAll.Enabled=false;
			productView.butRemoveProd.Enabled=false;
			productView.butAddProd.Enabled=false;
			mViewChange.Enabled=false;
			toolBar1.Buttons[2].Enabled=false;
		}

		private void EnableCommands()
		{
			// Turns them all on. Callers that have just opened or saved switch Save off again, and
			// NewRequest switches remove off because a new project has no products.
			mFileClose.Enabled=true;
			mFileSave.Enabled=true;
			mFileSaveAs.Enabled=true;
			mProductAdd.Enabled=true;
			mProductRemove.Enabled=true;
			mProductGenAll.Enabled=true;
			mFileOpenWeb.Enabled=true;
			mFileImport.Enabled=true;
			mProductGenerate.Enabled=true;
			productView.butRemoveProd.Enabled=true;
			productView.butAddProd.Enabled=true;
			mViewChange.Enabled=true;
			toolBar1.Buttons[2].Enabled=true;
		}

		private void DisablePanels()
		{
			// Disables all edit panels and the view switcher; used when no product is linked.
			companyInfoPanel.Enabled=false;
			programInfoPanel.Enabled=false;
			descriptionPanel.Enabled=false;
			webInfoPanel.Enabled=false;
			permissionsPanel.Enabled=false;
			additionalPanel.Enabled=false;
			optionsPanel.Enabled=false;
			changeView.Enabled=false;
		}

		private void EnablePanels()
		{
			companyInfoPanel.Enabled=true;
			programInfoPanel.Enabled=true;
			descriptionPanel.Enabled=true;
			webInfoPanel.Enabled=true;
			permissionsPanel.Enabled=true;
			additionalPanel.Enabled=true;
			changeView.Enabled=true;
			optionsPanel.Enabled=true;
		}



		private void ChangeView(View v)
		{
			// Shows the panel for v, regenerates its content from the linked product and syncs
			// either the menu checks or the side panel radio buttons; returns at once when v is
			// already the current view.
			if(v==this.crtView) return;
			// Layout is suspended so that the visibility changes are applied together.
			this.SuspendLayout();
			// The save-HTML button is shown again only after a formatted preview has been written.
			changeView.butSaveHtml.Visible=false;
			switch(v)
			{
				case View.Edit:
					// SendToBack together with the visibility flags leaves only this panel showing
					// in rightPanel.
					editModePanel.SendToBack();
					editModePanel.Visible=true;
					formatModePanel.Visible=false;
					rawModePanel.Visible=false;
					validModePanel.Visible=false;
					break;
				case View.Formated:
					formatModePanel.SendToBack();
					formatModePanel.Visible=true;
					rawModePanel.Visible=false;
					validModePanel.Visible=false;
					editModePanel.Visible=false;
					string s1 = this.GenerateFormatedHtml();
					// An empty path means no file was written, so the browser keeps its old page.
					if(s1!="")
					{
						this.formatModePanel.Browser.NavigateTo(s1);
						changeView.butSaveHtml.Visible=true;
					}
					break;
				case View.Raw:
					rawModePanel.SendToBack();
					rawModePanel.Visible=true;
					formatModePanel.Visible=false;
					validModePanel.Visible=false;
					editModePanel.Visible=false;
					string s2 = this.GenerateRawXML();
					if(s2!="")
					{
						this.rawModePanel.Browser.NavigateTo(s2);
					}
					break;
				case View.Validation:
					validModePanel.SendToBack();
					validModePanel.Visible=true;
					formatModePanel.Visible=false;
					rawModePanel.Visible=false;
					editModePanel.Visible=false;
					string s3 = this.GenerateValidation();
					if(s3!="")
					{
						this.validModePanel.Browser.NavigateTo(s3);
					}
					break;
			}
			// From a menu the menu checks are already set, so only the side panel radio buttons
			// are updated; from the side panel the menu checks are set here.
			if(this.menuChangeView)
			{
				this.changeView.UpdateRadio(v);
			}
			else
			{
				this.mViewEditMode.Checked=false;
				this.mViewFormatMode.Checked=false;
				this.mViewValidMode.Checked=false;
				this.mViewXmlMode.Checked=false;
				switch(v)
				{
					case View.Edit: this.mViewEditMode.Checked=true; break;
					case View.Formated: this.mViewFormatMode.Checked=true; break;
					case View.Raw: this.mViewXmlMode.Checked=true; break;
					case View.Validation: this.mViewValidMode.Checked=true; break;
				}
			}
			this.ResumeLayout(true);
			// crtView changes last; the previews generated above read only crtLinkedPad.
			crtView=v;
		}

		private string GenerateFormatedHtml()
		{
			// Fills the HTML template with the linked product's values, writes it to the temp path
			// plus .htm and returns that path, or an empty string if the temp file is gone or
			// writing fails. With no project or product an empty page is written.
			string html = "";
			if(crtProject!=null && crtLinkedPad!=null)
			{
				// Pulls the panels into the pad first so that the page shows unsaved edits.
				this.UpdatePadData();
				html = this.htmlOriginal;
				// Values are HTML-encoded before they replace placeholders, so characters such as
				// less-than or ampersand in a name show as text.
				html = html.Replace("X_NAME", WebUtility.HtmlEncode(crtLinkedPad.ProgramName));
				html = html.Replace("X_VERSION", WebUtility.HtmlEncode(crtLinkedPad.ProgramVersion));
				html = html.Replace("X_TYPE", WebUtility.HtmlEncode(crtLinkedPad.ProgramType));
				html = html.Replace("X_CATEG", WebUtility.HtmlEncode(crtLinkedPad.ProgramSpecificCategory));
				html = html.Replace("X_CLASS", WebUtility.HtmlEncode(crtLinkedPad.ProgramCategoryClass));
				try
				{
					// The release date is built from the three text fields; empty, non-numeric or
					// impossible values such as month 13 throw, and the placeholder is then
					// removed. The dd MMMM yyyy format uses the current culture's month name.
					html = html.Replace("X_RELEASE", new DateTime(
						Convert.ToInt32(crtLinkedPad.ProgramReleaseYear),
						Convert.ToInt32(crtLinkedPad.ProgramReleaseMonth),
						Convert.ToInt32(crtLinkedPad.ProgramReleaseDay)).ToString("dd MMMM yyyy"));
				}
				catch
				{
					html = html.Replace("X_RELEASE","");
				}
				html = html.Replace("X_OS", WebUtility.HtmlEncode(crtLinkedPad.ProgramOSSupport));
				html = html.Replace("X_REQ", WebUtility.HtmlEncode(crtLinkedPad.ProgramSystemRequirements));
				html = html.Replace("X_LANG", WebUtility.HtmlEncode(crtLinkedPad.ProgramLanguage));
				html = html.Replace("X_INST", WebUtility.HtmlEncode(crtLinkedPad.ProgramInstallSupport));
				html = html.Replace("X_EXP", WebUtility.HtmlEncode(crtLinkedPad.ExpireCount + " " + crtLinkedPad.ExpireBasedOn));
				try
				{
					html = html.Replace("X_EXDATE", new DateTime(
						Convert.ToInt32(crtLinkedPad.ExpireYear),
						Convert.ToInt32(crtLinkedPad.ExpireMonth),
						Convert.ToInt32(crtLinkedPad.ExpireDay)).ToString("dd MMMM yyyy"));
				}
				catch
				{
					html = html.Replace("X_EXDATE","");
				}
				html = html.Replace("X_CONAME", WebUtility.HtmlEncode(crtLinkedPad.CompanyName));
				// The address is encoded part by part and joined with HTML line breaks: street
				// lines first, then city, state and zip, then country.
				html = html.Replace("X_COADDRESS", 
					WebUtility.HtmlEncode(crtLinkedPad.CompanyAddress1) + " " +
					WebUtility.HtmlEncode(crtLinkedPad.CompanyAddress2) + "<br>" +
					WebUtility.HtmlEncode(crtLinkedPad.CompanyCity) + ", " +
					WebUtility.HtmlEncode(crtLinkedPad.CompanyState) + " " +
					WebUtility.HtmlEncode(crtLinkedPad.CompanyZip) + "<br>" +
					WebUtility.HtmlEncode(crtLinkedPad.CompanyCountry)
					);
				html = html.Replace("X_AUTNAME", WebUtility.HtmlEncode(crtLinkedPad.AuthorFirstName+" "+crtLinkedPad.AuthorLastName));
				html = html.Replace("X_AUTEMAIL",WebUtility.HtmlEncode(crtLinkedPad.AuthorEmail));
				html = html.Replace("X_CONTNAME", WebUtility.HtmlEncode(crtLinkedPad.ContactFirstName+" "+crtLinkedPad.ContactLastName));
				html = html.Replace("X_CONTEMAIL",WebUtility.HtmlEncode(crtLinkedPad.ContactEmail));
				html = html.Replace("X_SALESEMAIL",WebUtility.HtmlEncode(crtLinkedPad.SalesEmail));
				html = html.Replace("X_SALESPHONE",WebUtility.HtmlEncode(crtLinkedPad.SalesPhone));
				html = html.Replace("X_SUPEMAIL",WebUtility.HtmlEncode(crtLinkedPad.SupportEmail));
				html = html.Replace("X_SUPPHONE",WebUtility.HtmlEncode(crtLinkedPad.SupportPhone));
				html = html.Replace("X_GENEMAIL",WebUtility.HtmlEncode(crtLinkedPad.GeneralEmail));
				html = html.Replace("X_GENPHONE",WebUtility.HtmlEncode(crtLinkedPad.GeneralPhone));
				html = html.Replace("X_GENFAX",WebUtility.HtmlEncode(crtLinkedPad.GeneralFax));
				html = html.Replace("X_DESC",WebUtility.HtmlEncode(crtLinkedPad.EnglishDescription450));
				html = html.Replace("X_KEY",WebUtility.HtmlEncode(crtLinkedPad.EnglishKeywords));

				// Also replaces the template's default page title text with the program name.
				html = html.Replace("New Page 1",WebUtility.HtmlEncode(crtLinkedPad.ProgramName));
				// The encoded URL is used as the link target, and for X_DL1, X_DL2 and X_SCR also
				// as the visible text.
				html = html.Replace("X_Download","<a target='new' href='"+WebUtility.HtmlEncode(crtLinkedPad.PrimaryDownloadURL)+"'>Download</a>");
				html = html.Replace("X_DL1","<a target='new' href='" + WebUtility.HtmlEncode(crtLinkedPad.PrimaryDownloadURL) + "'>" + WebUtility.HtmlEncode(crtLinkedPad.PrimaryDownloadURL)+"</a>");
				html = html.Replace("X_DL2","<a target='new' href='" + WebUtility.HtmlEncode(crtLinkedPad.SecondaryDownloadURL) + "'>" + WebUtility.HtmlEncode(crtLinkedPad.SecondaryDownloadURL)+"</a>");
				html = html.Replace("X_SCR","<a target='new' href='" + WebUtility.HtmlEncode(crtLinkedPad.ApplicationScreenshotUrl) + "'>" + WebUtility.HtmlEncode(crtLinkedPad.ApplicationScreenshotUrl)+"</a>");

			}
			if(!File.Exists(this.tempFileName))
			{
				return "";
			}
			string t = Path.GetFullPath(tempFileName);
			// Same .htm file as the validation page; whichever was generated last is what
			// butSaveHtml_Click copies.
			string nfile = tempFileName + ".htm";
			try
			{
				StreamWriter ss = File.CreateText(nfile);
				if(ss!=null)
				{
					try
					{
						ss.Write(html);
					}
					catch{return "";}
					finally
					{
						ss.Close();
					}
				}
			}
			catch
			{
				return "";
			}
			return nfile;

		}

		private string GenerateValidation()
		{
			// Builds an HTML table with each field of the linked product and PadInfo's verdict and
			// comment for it, writes it to the temp .htm path and returns that path. Without a
			// project, product or temp file, or after showing an error, it returns an empty
			// string.
			if(crtProject==null || crtLinkedPad==null)
			{
				return "";
			}
			if(!File.Exists(this.tempFileName))
			{
				return "";
			}
            string t = Path.GetFullPath(tempFileName);
            string nfile = tempFileName + ".htm";
            try
            {
                // Pulls the panels into the pad so that the validity properties see the current
                // values.
                this.UpdatePadData();
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append("<html>");
                sb.Append("<head>");
                sb.Append("<style type=text/css>");
                sb.Append(".row {background-color:#f1f1f1;font-family:verdana;font-size:x-small;border:1px solid #999999;padding:2px;}");
                sb.Append("</style>");
                sb.Append("</head>");
                sb.Append("<body>");
                sb.Append("<table width='100%' cellpadding='0' cellspacing='0' border='0' style='border-collapse:collapse;'>");

				//pad file info
				sb.Append(this.GetHead("Pad File Info"));
				// Each row passes a field's value, its IsValid flag and its Comment from PadInfo;
				// GetHead rows separate the sections.
				sb.Append(this.GetRow("PAD File Version:",crtLinkedPad.PadFileVersion,crtLinkedPad.PadFileVersionIsValid,crtLinkedPad.PadFileVersionComment));
				sb.Append(this.GetRow("PAD File Editor:",crtLinkedPad.PadFileEditor,crtLinkedPad.PadFileEditorIsValid,crtLinkedPad.PadFileEditorComment));
				sb.Append(this.GetRow("PAD File Information:",crtLinkedPad.PadFileInformation,crtLinkedPad.PadFileInformationIsValid,crtLinkedPad.PadFileInformationComment));


				// company info
				sb.Append(this.GetHead("Company Info"));
				sb.Append(this.GetRow("Company Name:",crtLinkedPad.CompanyName,crtLinkedPad.CompanyNameIsValid,crtLinkedPad.CompanyNameComment));
				sb.Append(this.GetRow("Company Address1:",crtLinkedPad.CompanyAddress1,crtLinkedPad.CompanyAddress1IsValid,crtLinkedPad.CompanyAddress1Comment));
				sb.Append(this.GetRow("Company Address2:",crtLinkedPad.CompanyAddress2,crtLinkedPad.CompanyAddress2IsValid,crtLinkedPad.CompanyAddress2Comment));
				sb.Append(this.GetRow("Company City/Town:",crtLinkedPad.CompanyCity,crtLinkedPad.CompanyCityIsValid,crtLinkedPad.CompanyCityComment));
				sb.Append(this.GetRow("Company State/Province:",crtLinkedPad.CompanyState,crtLinkedPad.CompanyStateIsValid,crtLinkedPad.CompanyStateComment));
				sb.Append(this.GetRow("Company Zip/Postal Code:",crtLinkedPad.CompanyZip,crtLinkedPad.CompanyZipIsValid,crtLinkedPad.CompanyZipComment));
				sb.Append(this.GetRow("Company Country:",crtLinkedPad.CompanyCountry,crtLinkedPad.CompanyCountryIsValid,crtLinkedPad.CompanyCountryComment));
                sb.Append(this.GetRow("Company Website:", crtLinkedPad.CompanyWebsite, crtLinkedPad.CompanyWebsiteIsValid, crtLinkedPad.CompanyWebsiteComment));

				//author contact
				sb.Append(this.GetHead("Author/Contact Info"));
				 
				sb.Append(this.GetRow("Author First Name:",crtLinkedPad.AuthorFirstName,crtLinkedPad.AuthorFirstNameIsValid,crtLinkedPad.AuthorFirstNameComment));
				sb.Append(this.GetRow("Author Last Name:",crtLinkedPad.AuthorLastName,crtLinkedPad.AuthorLastNameIsValid,crtLinkedPad.AuthorLastNameComment));
				sb.Append(this.GetRow("Author Email:",crtLinkedPad.AuthorEmail,crtLinkedPad.AuthorEmailIsValid,crtLinkedPad.AuthorEmailComment));
				sb.Append(this.GetRow("Contact First Name:",crtLinkedPad.ContactFirstName,crtLinkedPad.ContactFirstNameIsValid,crtLinkedPad.ContactFirstNameComment));
				sb.Append(this.GetRow("Contact Last Name:",crtLinkedPad.ContactLastName,crtLinkedPad.ContactLastNameIsValid,crtLinkedPad.ContactLastNameComment));
				sb.Append(this.GetRow("Contact Email:",crtLinkedPad.ContactEmail,crtLinkedPad.ContactEmailIsValid,crtLinkedPad.ContactEmailComment));

				//support info
				sb.Append(this.GetHead("Support Info"));
				sb.Append(this.GetRow("Sales Email:",crtLinkedPad.SalesEmail,crtLinkedPad.SalesEmailIsValid,crtLinkedPad.SalesEmailComment));
				sb.Append(this.GetRow("Sales Phone:",crtLinkedPad.SalesPhone,crtLinkedPad.SalesPhoneIsValid,crtLinkedPad.SalesPhoneComment));
				sb.Append(this.GetRow("Support Email:",crtLinkedPad.SupportEmail,crtLinkedPad.SupportEmailIsValid,crtLinkedPad.SupportEmailComment));
				sb.Append(this.GetRow("Support Phone:",crtLinkedPad.SupportPhone,crtLinkedPad.SupportPhoneIsValid,crtLinkedPad.SupportPhoneComment));
				sb.Append(this.GetRow("General Email:",crtLinkedPad.GeneralEmail,crtLinkedPad.GeneralEmailIsValid,crtLinkedPad.GeneralEmailComment));
				sb.Append(this.GetRow("General Phone:",crtLinkedPad.GeneralPhone,crtLinkedPad.GeneralPhoneIsValid,crtLinkedPad.GeneralPhoneComment));
				sb.Append(this.GetRow("General Fax:",crtLinkedPad.GeneralFax,crtLinkedPad.GeneralFaxIsValid,crtLinkedPad.GeneralFaxComment));


				//program info
				sb.Append(this.GetHead("Program Info"));
				sb.Append(this.GetRow("Program Name:",crtLinkedPad.ProgramName,crtLinkedPad.ProgramNameIsValid,crtLinkedPad.ProgramNameComment));
				sb.Append(this.GetRow("Program Version:",crtLinkedPad.ProgramVersion,crtLinkedPad.ProgramVersionIsValid,crtLinkedPad.ProgramVersionComment));
				sb.Append(this.GetRow("Program Type:",crtLinkedPad.ProgramType,crtLinkedPad.ProgramTypeIsValid,crtLinkedPad.ProgramTypeComment));
				sb.Append(this.GetRow("Release Month:",crtLinkedPad.ProgramReleaseMonth,crtLinkedPad.ProgramReleaseMonthIsValid,crtLinkedPad.ProgramReleaseMonthComment));
				sb.Append(this.GetRow("Release Day:",crtLinkedPad.ProgramReleaseDay,crtLinkedPad.ProgramReleaseDayIsValid,crtLinkedPad.ProgramReleaseDayComment));
				sb.Append(this.GetRow("Release Year:",crtLinkedPad.ProgramReleaseYear,crtLinkedPad.ProgramReleaseYearIsValid,crtLinkedPad.ProgramReleaseYearComment));
				sb.Append(this.GetRow("Release Status:",crtLinkedPad.ProgramReleaseStatus,crtLinkedPad.ProgramReleaseStatusIsValid,crtLinkedPad.ProgramReleaseStatusComment));
				sb.Append(this.GetRow("Cost:",crtLinkedPad.ProgramCostDollars,crtLinkedPad.ProgramCostDollarsIsValid,crtLinkedPad.ProgramCostDollarsComment));
				sb.Append(this.GetRow("currency:",crtLinkedPad.ProgramCostOtherCode,crtLinkedPad.ProgramCostOtherCodeIsValid,crtLinkedPad.ProgramCostOtherCodeComment));
				sb.Append(this.GetRow("Other Cost Info:",crtLinkedPad.ProgramCostOther,crtLinkedPad.ProgramCostOtherIsValid,crtLinkedPad.ProgramCostOtherComment));
				sb.Append(this.GetRow("Install Support:",crtLinkedPad.ProgramInstallSupport,crtLinkedPad.ProgramInstallSupportIsValid,crtLinkedPad.ProgramInstallSupportComment));
				sb.Append(this.GetRow("Operating System Support:",crtLinkedPad.ProgramOSSupport,crtLinkedPad.ProgramOSSupportIsValid,crtLinkedPad.ProgramOSSupportComment));
				sb.Append(this.GetRow("Langauges:",crtLinkedPad.ProgramLanguage,crtLinkedPad.ProgramLanguageIsValid,crtLinkedPad.ProgramLanguageComment));
				sb.Append(this.GetRow("Long Filename:",crtLinkedPad.FileNameLong,crtLinkedPad.FileNameLongIsValid,crtLinkedPad.FileNameLongComment));
				sb.Append(this.GetRow("Previous Filename:",crtLinkedPad.FileNamePrevious,crtLinkedPad.FileNamePreviousIsValid,crtLinkedPad.FileNamePreviousComment));
				sb.Append(this.GetRow("Versioned Filename:",crtLinkedPad.FileNameVersioned,crtLinkedPad.FileNameVersionedIsValid,crtLinkedPad.FileNameVersionedComment));
				sb.Append(this.GetRow("Generic Filename:",crtLinkedPad.FileNameGeneric,crtLinkedPad.FileNameGenericIsValid,crtLinkedPad.FileNameGenericComment));
				sb.Append(this.GetRow("File Size (bytes):",crtLinkedPad.FileSizeBytes,crtLinkedPad.FileSizeBytesIsValid,crtLinkedPad.FileSizeBytesComment));
				sb.Append(this.GetRow("File Size (K):",crtLinkedPad.FileSizeK,crtLinkedPad.FileSizeKIsValid,crtLinkedPad.FileSizeKComment));
				sb.Append(this.GetRow("File Size (MB):",crtLinkedPad.FileSizeMB,crtLinkedPad.FileSizeMBIsValid,crtLinkedPad.FileSizeMBComment));
				sb.Append(this.GetRow("Has Expire Info:",crtLinkedPad.HasExpireInfo,crtLinkedPad.HasExpireInfoIsValid,crtLinkedPad.HasExpireInfoComment));
				sb.Append(this.GetRow("Expiration is based on:",crtLinkedPad.ExpireBasedOn,crtLinkedPad.ExpireBasedOnIsValid,crtLinkedPad.ExpireBasedOnComment));
				sb.Append(this.GetRow("Expiration Count:",crtLinkedPad.ExpireCount,crtLinkedPad.ExpireCountIsValid,crtLinkedPad.ExpireCountComment));
				sb.Append(this.GetRow("Expiration Month:",crtLinkedPad.ExpireMonth,crtLinkedPad.ExpireMonthIsValid,crtLinkedPad.ExpireMonthComment));
				sb.Append(this.GetRow("Expiration Day:",crtLinkedPad.ExpireDay,crtLinkedPad.ExpireDayIsValid,crtLinkedPad.ExpireDayComment));
				sb.Append(this.GetRow("Expiration Year:",crtLinkedPad.ExpireYear,crtLinkedPad.ExpireYearIsValid,crtLinkedPad.ExpireYearComment));
				sb.Append(this.GetRow("Other Expiration Information:",crtLinkedPad.ExpireOtherInfo,crtLinkedPad.ExpireOtherInfoIsValid,crtLinkedPad.ExpireOtherInfoComment));
				sb.Append(this.GetRow("Release change info:",crtLinkedPad.ProgramChangeInfo,crtLinkedPad.ProgramChangeInfoIsValid,crtLinkedPad.ProgramChangeInfoComment));
				sb.Append(this.GetRow("Program Specific Category:",crtLinkedPad.ProgramSpecificCategory,crtLinkedPad.ProgramSpecificCategoryIsValid,crtLinkedPad.ProgramSpecificCategoryComment));
				sb.Append(this.GetRow("Possible Categories:",crtLinkedPad.ProgramCategories,crtLinkedPad.ProgramCategoriesIsValid,crtLinkedPad.ProgramCategoriesComment));
				sb.Append(this.GetRow("Program Category Class:",crtLinkedPad.ProgramCategoryClass,crtLinkedPad.ProgramCategoryClassIsValid,crtLinkedPad.ProgramCategoryClassComment));
				sb.Append(this.GetRow("System Requirements:",crtLinkedPad.ProgramSystemRequirements,crtLinkedPad.ProgramSystemRequirementsIsValid,crtLinkedPad.ProgramSystemRequirementsComment));
				sb.Append(this.GetRow("Includes DirectX:",crtLinkedPad.ProgramIncludesDirectX,crtLinkedPad.ProgramIncludesDirectXIsValid,crtLinkedPad.ProgramIncludesDirectXComment));
				sb.Append(this.GetRow("Includes JavaVM:",crtLinkedPad.ProgramIncludesJavaVM,crtLinkedPad.ProgramIncludesJavaVMIsValid,crtLinkedPad.ProgramIncludesJavaVMComment));
				sb.Append(this.GetRow("Includes VB Runtime:",crtLinkedPad.ProgramIncludesVBRuntime,crtLinkedPad.ProgramIncludesVBRuntimeIsValid,crtLinkedPad.ProgramIncludesVBRuntimeComment));

				//description
				sb.Append(this.GetHead("Description"));
				sb.Append(this.GetRow("English Keywords:",crtLinkedPad.EnglishKeywords,crtLinkedPad.EnglishKeywordsIsValid,crtLinkedPad.EnglishKeywordsComment));
				sb.Append(this.GetRow("English Description 45:",crtLinkedPad.EnglishDescription45,crtLinkedPad.EnglishDescription45IsValid,crtLinkedPad.EnglishDescription45Comment));
				sb.Append(this.GetRow("English Description 80:",crtLinkedPad.EnglishDescription80,crtLinkedPad.EnglishDescription80IsValid,crtLinkedPad.EnglishDescription80Comment));
				sb.Append(this.GetRow("English Description 250:",crtLinkedPad.EnglishDescription250,crtLinkedPad.EnglishDescription250IsValid,crtLinkedPad.EnglishDescription250Comment));
				sb.Append(this.GetRow("English Description 450:",crtLinkedPad.EnglishDescription450,crtLinkedPad.EnglishDescription450IsValid,crtLinkedPad.EnglishDescription450Comment));
				sb.Append(this.GetRow("English Description 2000:",crtLinkedPad.EnglishDescription2000,crtLinkedPad.EnglishDescription2000IsValid,crtLinkedPad.EnglishDescription2000Comment));


				//webinfo
				sb.Append(this.GetHead("Web Info"));
				sb.Append(this.GetRow("Application Download URL:",crtLinkedPad.ApplicationInfoUrl,crtLinkedPad.ApplicationInfoUrlIsValid,crtLinkedPad.ApplicationInfoUrlComment));
				sb.Append(this.GetRow("Application Order URL:",crtLinkedPad.ApplicationOrderUrl,crtLinkedPad.ApplicationOrderUrlIsValid,crtLinkedPad.ApplicationOrderUrlComment));
				sb.Append(this.GetRow("Screenshot URL:",crtLinkedPad.ApplicationScreenshotUrl,crtLinkedPad.ApplicationScreenshotUrlIsValid,crtLinkedPad.ApplicationScreenshotUrlComment));
				sb.Append(this.GetRow("Icon URL:",crtLinkedPad.ApplicationIconUrl,crtLinkedPad.ApplicationIconUrlIsValid,crtLinkedPad.ApplicationIconUrlComment));
				sb.Append(this.GetRow("PAD file URL:",crtLinkedPad.ApplicationXMLUrl,crtLinkedPad.ApplicationXMLUrlIsValid,crtLinkedPad.ApplicationXMLUrlComment));
				sb.Append(this.GetRow("Primary Download URL:",crtLinkedPad.PrimaryDownloadURL,crtLinkedPad.PrimaryDownloadURLIsValid,crtLinkedPad.PrimaryDownloadURLComment));
				sb.Append(this.GetRow("Secondary Download URL:",crtLinkedPad.SecondaryDownloadURL,crtLinkedPad.SecondaryDownloadURLIsValid,crtLinkedPad.SecondaryDownloadURLComment));
				sb.Append(this.GetRow("Additional Download URL:",crtLinkedPad.AdditionalDownloadURL1,crtLinkedPad.AdditionalDownloadURL1IsValid,crtLinkedPad.AdditionalDownloadURL1Comment));
				sb.Append(this.GetRow("Additional Download URL:",crtLinkedPad.AdditionalDownloadURL2,crtLinkedPad.AdditionalDownloadURL2IsValid,crtLinkedPad.AdditionalDownloadURL2Comment));



                sb.Append("</table>");
                sb.Append("</body>");
                sb.Append("</html>");
                // Overwrites the formatted preview's file, since both views use the same .htm
                // path.
                StreamWriter ss = File.CreateText(nfile);
                if (ss != null)
                {
                    try
                    {
                        ss.Write(sb.ToString());
                    }
                    catch { }
                    finally
                    {
                        ss.Close();
                    }
                }
            }
            catch
            {
                MessageBox.Show("There was an error while attempting to validate your file!");
                return "";
            }
            return nfile;
		}

		private string GetRow(string title, string value, bool valid, string comment)
		{
			// Returns one table row: the bold title and encoded value on the left, and on the
			// right a green valid or a red Failed followed by the comment. Title and comment are
			// inserted as given; only the value is encoded.
			System.Text.StringBuilder sb = new StringBuilder();
			sb.Append("<tr>");
			sb.Append("<td valign='top' width='70%' class='row'>");
			sb.Append("<strong>"+title+"</strong>"+"<br>"+WebUtility.HtmlEncode(value));
			sb.Append("</td>");
			sb.Append("<td valign='top' "+(valid?"align='center'":"")+" width='30%' class='row'>");
			sb.Append((valid?"<font color='#116611'><strong>valid</strong></font>":"<font color='#ff0000'><strong>Failed</strong>: "+comment+"</font>"));
			sb.Append("</td>");
			sb.Append("</tr>");
			return sb.ToString();
		}


		private string GetHead(string title)
		{
			// Returns a full-width row holding a bold section title.
			System.Text.StringBuilder sb = new StringBuilder();
			sb.Append("<tr>");
			sb.Append("<td align='center' colspan='2' class='row'>");
			sb.Append("<strong>"+title+"</strong><br>");
			sb.Append("</td>");
			sb.Append("</tr>");
			return sb.ToString();
		}

		private string GenerateRawXML()
		{
			// Writes the linked product as a PAD file to the temp path plus .xml and returns that
			// path for the browser; any exception, including having no linked product, gives an
			// empty string.
			if(!File.Exists(this.tempFileName))
			{
				return "";
			}
			string t = Path.GetFullPath(tempFileName);
			string nfile = tempFileName + ".xml";
			try
			{
				// The panels are pulled in first so that the XML shows unsaved edits.
				this.UpdatePadData();
                crtLinkedPad.WritePadFile(nfile);
			}
			catch
			{
				return "";
			}
			return nfile;
		}

		private void companyInfoPanel_ChangeOccured(object sender, EventArgs e)
		{
			// Marks the project changed after an edit, but only while a product is linked, so
			// control updates made while crtLinkedPad is null are not counted.
			if(this.crtProject!=null && crtLinkedPad!=null)
			{
				this.crtProject.Changed = true;
			}
		}

		private void programInfoPanel_ChangeOccured(object sender, EventArgs e)
		{
			if(this.crtProject!=null && crtLinkedPad!=null)
			{
				this.crtProject.Changed = true;
			}		
		}

		private void descriptionPanel_ChangeOccured(object sender, EventArgs e)
		{
			if(this.crtProject!=null && crtLinkedPad!=null)
			{
				this.crtProject.Changed = true;
			}		
		}

		private void webInfoPanel_ChangeOccured(object sender, EventArgs e)
		{
			if(this.crtProject!=null && crtLinkedPad!=null)
			{
				this.crtProject.Changed = true;
			}		
		}

		private void permissionsPanel_ChangeOccured(object sender, EventArgs e)
		{
			if(this.crtProject!=null && crtLinkedPad!=null)
			{
				this.crtProject.Changed = true;
			}		
		}

		private void additionalPanel_ChangeOccured(object sender, EventArgs e)
		{
			if(this.crtProject!=null && crtLinkedPad!=null)
			{
				this.crtProject.Changed = true;
			}		
		}

		private void optionsPanel_ChangeOccured(object sender, EventArgs e)
		{
			if(this.crtProject!=null && crtLinkedPad!=null)
			{
				this.crtProject.Changed = true;
			}		
		}

		private void crtProject_DataChanged(object sender, EventArgs e)
		{
			// Mirrors the project's Changed flag onto the Save menu item, the toolbar Save button
			// and the status text, which reads Changed or Saved.
			if(this.crtProject!=null)
			{
				this.mFileSave.Enabled = crtProject.Changed;
				this.toolBar1.Buttons[2].Enabled=crtProject.Changed;
			}
			this.sbpStatus.Text = (crtProject.Changed)?"Changed":"Saved";
		}

		private void butAddProd_Click(object sender, EventArgs e)
		{
			this.AddProduct();
		}

		private void butRemoveProd_Click(object sender, EventArgs e)
		{
			this.RemoveProduct();
		}

		private void changeView_ViewChanged(object source, ChangeViewEventArgs e)
		{
			// Called from the side panel switch, where menuChangeView is false, so ChangeView
			// updates the menu checks.
			this.ChangeView(e.View);
		}

		private void listProd_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this.crtProject==null) return;
			// A selection change can pass through a state with nothing selected; that event is
			// ignored.
			if(productView.listProd.SelectedItems.Count==0) return;
			if(productView.listProd.SelectedItems[0]!=null)
			{
				PadInfo p = productView.listProd.SelectedItems[0].Tag as PadInfo;
				// Reselecting the product that is already linked does nothing.
				if(p!=null && p!=this.crtLinkedPad)
				{			
					if(this.crtLinkedPad!=null)
					{
						// Saves the outgoing product's edits before the panels are wiped; the
						// panels stay enabled for the incoming one.
						this.UpdatePadData();
						this.UnlinkProject(false);
					}
                    LinkProject(p, false);                    
				}
			}
		}


		private void tbProgramName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Keeps the selected list item's text equal to the program name; with nothing
				// selected the index access throws and is ignored.
				productView.listProd.Items[productView.listProd.SelectedIndices[0]].Text = this.programInfoPanel.tbProgramName.Text;
			}
			catch{}
		}

		/// <summary>
		/// Hander for 'Copy company info from'
		/// </summary>
		private void butCopy_Click(object sender, EventArgs e)
		{
			// The combo holds product names, and the first list item with the same text is the
			// source.
			string name = companyInfoPanel.cbCopy.Text;
            foreach (ListViewItem l in productView.listProd.Items)
            {
                if (l.Text == name)
                {
                    PadInfo p = l.Tag as PadInfo;
                    if (p == null)
                    {
                        break;
                    }
                    // Only the company fields are copied into the panels; the source product
                    // itself is not changed.
                    companyInfoPanel.tbCompanyName.Text = p.CompanyName;
                    companyInfoPanel.tbAddress1.Text = p.CompanyAddress1;
                    companyInfoPanel.tbAddress2.Text = p.CompanyAddress2;
                    companyInfoPanel.tbAuthorEmail.Text = p.AuthorEmail;
                    companyInfoPanel.tbAuthorFirstName.Text = p.AuthorFirstName;
                    companyInfoPanel.tbAuthorLastName.Text = p.AuthorLastName;
                    companyInfoPanel.tbCityTown.Text = p.CompanyCity;
                    companyInfoPanel.tbContactEmail.Text = p.ContactEmail;
                    companyInfoPanel.tbContactFirstName.Text = p.ContactFirstName;
                    companyInfoPanel.tbContactLastName.Text = p.ContactLastName;
                    companyInfoPanel.tbCountry.Text = p.CompanyCountry;
                    companyInfoPanel.tbEmailGeneral.Text = p.GeneralEmail;
                    companyInfoPanel.tbEmailSales.Text = p.SalesEmail;
                    companyInfoPanel.tbEmailSupport.Text = p.SupportEmail;
                    companyInfoPanel.tbFax.Text = p.GeneralFax;
                    companyInfoPanel.tbPhoneGeneral.Text = p.GeneralPhone;
                    companyInfoPanel.tbPhoneSales.Text = p.SalesPhone;
                    companyInfoPanel.tbPhoneSupport.Text = p.SupportPhone;
                    companyInfoPanel.tbState.Text = p.CompanyState;
                    companyInfoPanel.tbUrl.Text = p.CompanyWebsite;
                    companyInfoPanel.tbZip.Text = p.CompanyZip;
                    // Stores the copied values into the linked product at once.
                    UpdatePadData();
                    break;
                }
            }
		}

		/// <summary>
		/// Saves the html preview source to a file
		/// </summary>
		private void butSaveHtml_Click(object sender, EventArgs e)
		{
			// Copies the last generated .htm preview to a file the user picks; the button is
			// visible only in formatted view after a page was written.
			string t = tempFileName + ".htm";
			if(File.Exists(t))
			{
				saveFileDialog1.Filter = "Html files (*.htm)|*.htm";
				if(saveFileDialog1.ShowDialog()==DialogResult.OK)
				{
					// Reads the whole preview and writes it in one go; both streams are closed in
					// finally blocks.
					StreamReader reader = File.OpenText(t);
					if(reader!=null)
					{
						try
						{
							string source;						
							StreamWriter writer = File.CreateText(saveFileDialog1.FileName);
							if(writer!=null)
							{
								try
								{
									source = reader.ReadToEnd();
									writer.Write(source);
									MessageBox.Show("File saved succesfully!");
								}
								catch
								{
									MessageBox.Show("There was an error while trying to save the file!");
								}
								finally
								{
									writer.Close();
								}
							}
						}
						catch
						{
							MessageBox.Show("There was an error while trying to save the file!");
						}
						finally
						{
							reader.Close();
						}
					}
				}
			}
			else
			{
				MessageBox.Show("There was an error while trying to access the file");
			}
	
		}

		private void mHelpWebsite_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Starting a web address opens it in the default browser; failures are ignored.
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.FileName="http://www.vendor-site.example/";
				p.Start();
			}
			catch{}
		}

		//view menu handlers
		private void mViewSelBar_Click(object sender, EventArgs e)
		{
            // Toggles the side panel and its check mark together.
            if (mViewSelBar.Checked)
            {
                mViewSelBar.Checked = false;
                this.leftPanel.Visible = false;
            }
            else
            {
                mViewSelBar.Checked = true;
                this.leftPanel.Visible = true;
            }
		}

		private void mViewCompanyInfo_Click(object sender, EventArgs e)
		{
			// Each panel item toggles its check and hides or shows the edit document with the
			// matching index, from 0 for Company Info up to 6 for Options; the handlers below
			// follow the same pattern.
			if(mViewCompanyInfo.Checked)
			{
				mViewCompanyInfo.Checked=false;
				this.editModePanel.HideDocument(0);
			}
			else
			{
				mViewCompanyInfo.Checked=true;
				this.editModePanel.ShowDocument(0);
			}
		}

		private void mViewProgramInfo_Click(object sender, EventArgs e)
		{
			if(mViewProgramInfo.Checked)
			{
				mViewProgramInfo.Checked=false;
				this.editModePanel.HideDocument(1);
			}
			else
			{
				mViewProgramInfo.Checked=true;
				this.editModePanel.ShowDocument(1);
			}		
		}

		private void mViewDescriptions_Click(object sender, EventArgs e)
		{
			if(mViewDescriptions.Checked)
			{
				mViewDescriptions.Checked=false;
				this.editModePanel.HideDocument(2);
			}
			else
			{
				mViewDescriptions.Checked=true;
				this.editModePanel.ShowDocument(2);
			}				
		}

		private void mViewWebInfo_Click(object sender, EventArgs e)
		{
			if(mViewWebInfo.Checked)
			{
				mViewWebInfo.Checked=false;
				this.editModePanel.HideDocument(3);
			}
			else
			{
				mViewWebInfo.Checked=true;
				this.editModePanel.ShowDocument(3);
			}					
		}

		private void mViewPermissions_Click(object sender, EventArgs e)
		{
			if(mViewPermissions.Checked)
			{
				mViewPermissions.Checked=false;
				this.editModePanel.HideDocument(4);
			}
			else
			{
				mViewPermissions.Checked=true;
				this.editModePanel.ShowDocument(4);
			}					
		}

		private void mViewOther_Click(object sender, EventArgs e)
		{
			if(mViewOther.Checked)
			{
				mViewOther.Checked=false;
				this.editModePanel.HideDocument(5);
			}
			else
			{
				mViewOther.Checked=true;
				this.editModePanel.ShowDocument(5);
			}					
		}

		private void mViewOptions_Click(object sender, EventArgs e)
		{
			if(mViewOptions.Checked)
			{
				mViewOptions.Checked=false;
				this.editModePanel.HideDocument(6);
			}
			else
			{
				mViewOptions.Checked=true;
				this.editModePanel.ShowDocument(6);
			}					
		}

		private void beforeClose(object source, CloseRequestArgs e)
		{
			// A close request on the header hides the active document and clears its View menu
			// check instead of closing it, so the View menu can show it again.
			int i = editModePanel.Header.ActiveIndex;
			if(i>-1)
			{
				switch(i)
				{
					case 0:
						mViewCompanyInfo.Checked=false;
						this.editModePanel.HideDocument(0);
						break;
					case 1:
						mViewProgramInfo.Checked=false;
						this.editModePanel.HideDocument(1);
						break;
					case 2:
						mViewDescriptions.Checked=false;
						this.editModePanel.HideDocument(2);
						break;
					case 3:
						mViewWebInfo.Checked=false;
						this.editModePanel.HideDocument(3);
						break;
					case 4:
						mViewPermissions.Checked=false;
						this.editModePanel.HideDocument(4);
						break;
					case 5:
						mViewOther.Checked=false;
						this.editModePanel.HideDocument(5);
						break;
					case 6:
						mViewOptions.Checked=false;
						this.editModePanel.HideDocument(6);
						break;
				}		
				// Cancelling keeps the document in the container; it is only hidden.
				e.Cancel = true;
			}		

		}

		private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// Buttons are told apart by identity: 0 is New, 1 Open, 2 Save.
			if(e.Button==this.toolBar1.Buttons[0])
			{
				this.NewRequest();
			}
			else if(e.Button==toolBar1.Buttons[1])
			{
				this.OpenRequest();
			}
			else if(e.Button==toolBar1.Buttons[2])
			{
				this.SaveRequest();
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if(crtProject!=null && crtProject.Changed)
			{
				// Cancel keeps the window open and skips saving the configuration; Yes saves
				// through SaveRequest, and No discards the changes.
				DialogResult dr = MessageBox.Show("The current project was changed! Save project?","Project changed",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning);
				if(dr==DialogResult.Yes)
				{
					SaveRequest();
				}
				else if(dr==DialogResult.Cancel)
				{
					e.Cancel=true;
					return;
				}
			
				UnlinkProject(true);
				crtProject=null;
			}
			// The recent list is persisted on every close that goes ahead.
			this.SaveConfiguration();
			base.OnClosing (e);
		}

		// menu handlers
		private void NewRequest()
		{
			// Closes any open project, asking to save first when it changed, then asks for a
			// location and creates a new empty project there. Cancel in the prompt keeps the
			// current project; cancelling the file dialog afterwards leaves no project open.
			if(crtProject!=null)
			{
				if(crtProject.Changed)
				{
					DialogResult dr = MessageBox.Show("The current project was changed! Save project?","Project changed",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning);
					if(dr==DialogResult.Yes)
					{
						this.UpdatePadData();
						// The handler is removed before saving, and since the project is dropped
						// right after, it is not added back.
						this.SubscribeToProjectEvents(false);
						crtProject.SaveProject();
					}
					else if(dr==DialogResult.Cancel)
					{
						return;
					}
				}			
				
				UnlinkProject(true);
				crtProject=null;
				// Clears the product list and the commands that belonged to the closed project.
				productView.listProd.Items.Clear();
				DisableCommands();
			}
			saveFileDialog1.DefaultExt = "ppp";
			saveFileDialog1.CheckPathExists = true;
			// The save dialog picks a new file name, so the file need not exist.
			saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.Filter = "PlusPad Project (*.ppp)|*.ppp|All Files (*.*)|*.*";
			if(saveFileDialog1.ShowDialog()==DialogResult.OK)
			{
				crtProject = new PlusPadProject();
				crtProject.Path = Path.GetDirectoryName(saveFileDialog1.FileName);
				crtProject.Name = Path.GetFileName(saveFileDialog1.FileName);
				// The empty project is written at once, and commands are enabled only when that
				// succeeds.
				if(crtProject.SaveProject())
				{
					EnableCommands();
					SubscribeToProjectEvents(true);
					// A new project has no products, so remove stays off and there is nothing
					// unsaved yet.
					productView.butRemoveProd.Enabled=false;
					mFileSave.Enabled=false;
					if(crtProject!=null && recentFiles!=null)
					{
						// The recent entry is the full path: directory, a backslash if missing,
						// then the file name.
						string fn = crtProject.Path;
						if(!fn.EndsWith("\\")) fn+="\\";
						fn+=crtProject.Name;
						if(!recentFiles.Contains(fn))
						{
							// At most 10 entries: when the list is full the oldest, at index 0, is
							// dropped before appending, so the newest is last. A path already in
							// the list is neither added again nor moved.
							if(recentFiles.Count==10)
							{
								recentFiles.RemoveAt(0);
							}
							recentFiles.Add(fn);
							this.UpdateRecent();
						}
						this.Text = "PlusPAD - "+crtProject.Name;
					}

				}
				else
				{
					MessageBox.Show("There seems to be a problem saving the project to the destination folder.");
				}
			}
		}

		private void NewRequest(string filename)
		{
			// Opens the project at filename after closing the current one; used for command-line
			// and recent-menu opens, and unlike OpenRequest it leaves the recent list unchanged.
			// Nothing opens when RestoreProject returns null.
			if(crtProject!=null)
			{
				if(crtProject.Changed)
				{
					DialogResult dr = MessageBox.Show("The current project was changed! Save project?","Project changed",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning);
					if(dr==DialogResult.Yes)
					{
						this.UpdatePadData();
						this.SubscribeToProjectEvents(false);
						crtProject.SaveProject();
					}
					else if(dr==DialogResult.Cancel)
					{
						return;
					}
				}			
				
				UnlinkProject(true);
				crtProject=null;
				productView.listProd.Items.Clear();
				DisableCommands();
			}

			crtProject = PlusPadProject.RestoreProject(filename);
			if(crtProject!=null)
			{
				companyInfoPanel.cbCopy.Items.Clear();
				// Fills the product list and the copy-from combo from the stored pads, in project
				// order.
				for(int i=0;i<crtProject.PadInfoCount;i++)
				{
					ListViewItem i1 = new ListViewItem(crtProject[i].ProgramName);
					i1.Tag = crtProject[i];
					productView.listProd.Items.Add(i1);
					companyInfoPanel.cbCopy.Items.Add(crtProject[i].ProgramName);
				}
				if(crtProject.PadInfoCount>0)
				{
					// Links and selects the first product; a project without products leaves the
					// panels disabled.
					this.LinkProject(crtProject[0],true);
					productView.listProd.Items[0].Selected=true;
				}
				this.EnableCommands();
				this.SubscribeToProjectEvents(true);
				// Just opened, so there is nothing to save yet.
				this.mFileSave.Enabled=false;
				this.sbpStatus.Text = "Open";
				this.Text = "PlusPAD - "+crtProject.Name;
			}
		}

		private void CloseRequest()
		{
			if(crtProject!=null)
			{
				if(crtProject.Changed)
				{
					// Only Yes or No is offered, so closing cannot be cancelled here.
					DialogResult dr = MessageBox.Show("The current project was changed! Save project?","Project changed",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
					if(dr==DialogResult.Yes)
					{
						this.UpdatePadData();
						this.SubscribeToProjectEvents(false);
						crtProject.SaveProject();
						this.SubscribeToProjectEvents(true);
					}
				}			
				
				UnlinkProject(true);
				crtProject=null;
			}
			productView.listProd.Items.Clear();

			this.DisableCommands();
			// Blanks whichever browser view is currently showing.
			if(crtView==View.Raw)
			{
				rawModePanel.Browser.NavigateTo("about:blank");
			}
			else if(crtView==View.Validation)
			{
				validModePanel.Browser.NavigateTo("about:blank");
			}
			else if(crtView==View.Formated)
			{
				formatModePanel.Browser.NavigateTo("about:blank");
			}
			// Removes every description tab except index 0, working from the end so that removals
			// do not shift the tabs still to be visited.
			for(int i=descriptionPanel.tabControl1.TabPages.Count-1;i>0;i--)
			{
				descriptionPanel.tabControl1.TabPages.RemoveAt(i);
			}
			this.Text = "PlusPAD";
			this.sbpMain.Text = "PlusPad";
		}

		private void SaveRequest()
		{
			if(crtProject!=null)
			{
				// Writes the panels into the pad, saves the project with DataChanged unhandled,
				// then sets the Save controls and status to saved by hand; without a project
				// nothing happens.
				UpdatePadData();
				this.SubscribeToProjectEvents(false);
				crtProject.SaveProject();
				this.SubscribeToProjectEvents(true);
				mFileSave.Enabled=false;
				this.toolBar1.Buttons[2].Enabled=false;
				this.sbpStatus.Text = "Saved";
			}
		}

		private void OpenRequest()
		{
			if(crtProject!=null)
			{
				// Same close-and-prompt sequence as NewRequest, except that Yes saves through
				// SaveRequest.
				if(crtProject.Changed)
				{
					DialogResult dr = MessageBox.Show("The current project was changed! Save project?","Project changed",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning);
					if(dr==DialogResult.Yes)
					{
						SaveRequest();
					}
					else if(dr==DialogResult.Cancel)
					{
						return;
					}
				}
			
				UnlinkProject(true);
				crtProject=null;
				productView.listProd.Items.Clear();
				DisableCommands();
			}

			// Picks an existing project file; the steps that follow match NewRequest(string), plus
			// adding the path to the recent list.
			openFileDialog1.AddExtension = true;
			openFileDialog1.CheckFileExists = true;
			openFileDialog1.CheckPathExists = true;
			openFileDialog1.DefaultExt = "ppp";
            openFileDialog1.Filter = "PlusPad Project (*.ppp)|*.ppp|All Files (*.*)|*.*";
			openFileDialog1.Multiselect = false;
			openFileDialog1.Title = "Select Project";
			if(openFileDialog1.ShowDialog()==DialogResult.OK)
			{
				string filename = openFileDialog1.FileName;
				crtProject = PlusPadProject.RestoreProject(filename);
				if(crtProject!=null)
				{
					companyInfoPanel.cbCopy.Items.Clear();
					for(int i=0;i<crtProject.PadInfoCount;i++)
					{
						ListViewItem i1 = new ListViewItem(crtProject[i].ProgramName);
						i1.Tag = crtProject[i];
						productView.listProd.Items.Add(i1);
						companyInfoPanel.cbCopy.Items.Add(crtProject[i].ProgramName);
					}
					if(crtProject.PadInfoCount>0)
					{
						this.LinkProject(crtProject[0],true);
						productView.listProd.Items[0].Selected=true;
					}
					this.EnableCommands();
					this.SubscribeToProjectEvents(true);
					this.mFileSave.Enabled=false;
					this.sbpStatus.Text = "Open";
				}
				// The recent list follows the same rule as in NewRequest: no duplicates and at
				// most 10 entries.
				if(crtProject!=null && recentFiles!=null)
				{
					string fn = crtProject.Path;
					if(!fn.EndsWith("\\")) fn+="\\";
					fn+=crtProject.Name;
					if(!recentFiles.Contains(fn))
					{
						if(recentFiles.Count==10)
						{
							recentFiles.RemoveAt(0);
						}
						recentFiles.Add(fn);
						this.UpdateRecent();
					}
					this.Text = "PlusPAD - "+crtProject.Name;
				}
			}
		}

		private void mViewEditMode_Click(object sender, EventArgs e)
		{
			// Already in this view, so nothing to do. Otherwise the menu checks are set here and
			// menuChangeView makes ChangeView update only the side panel; the flag is reset
			// afterwards.
			if(this.mViewEditMode.Checked) return;
			bool b = true;
			this.mViewEditMode.Checked=b;
			this.mViewXmlMode.Checked=!b;
			this.mViewValidMode.Checked=!b;
			this.mViewFormatMode.Checked=!b;
			menuChangeView=true;
			ChangeView(View.Edit);
			menuChangeView=false;
		}

		private void mViewXmlMode_Click(object sender, EventArgs e)
		{
			// Same pattern for the raw XML view.
			if(this.mViewXmlMode.Checked) return;
			bool b = true;
			this.mViewEditMode.Checked=!b;
			this.mViewXmlMode.Checked=b;
			this.mViewValidMode.Checked=!b;
			this.mViewFormatMode.Checked=!b;
			menuChangeView=true;
			ChangeView(View.Raw);
			menuChangeView=false;

		}

		private void mViewValidMode_Click(object sender, EventArgs e)
		{
			// Same pattern for the validation view.
			if(this.mViewValidMode.Checked) return;
			bool b = true;
			this.mViewEditMode.Checked=!b;
			this.mViewXmlMode.Checked=!b;
			this.mViewValidMode.Checked=b;
			this.mViewFormatMode.Checked=!b;
			menuChangeView=true;
			ChangeView(View.Validation);
			menuChangeView=false;

		}

		private void mViewFormatMode_Click(object sender, EventArgs e)
		{
			// Same pattern for the formatted view.
			if(this.mViewFormatMode.Checked) return;
			bool b = true;
			this.mViewEditMode.Checked=!b;
			this.mViewXmlMode.Checked=!b;
			this.mViewValidMode.Checked=!b;
			this.mViewFormatMode.Checked=b;
			menuChangeView=true;
			ChangeView(View.Formated);
			menuChangeView=false;

			}

        /// <summary>
        /// Writes a PAD file for every product into one chosen folder, names each file after its
        /// program name, and reports how many files were written and how many were not.
        /// </summary>
        private void mProductGenAll_Click(object sender, EventArgs e)
        {
            if (crtProject == null)
            {
                return;
            }
            if (crtProject.Pads == null || crtProject.Pads.Count == 0)
            {
                MessageBox.Show("You must first add at least one product to this project!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // yesall and noall remember an Overwrite All or Skip All answer for the remaining
            // products.
            bool yesall = false;
            bool noall = false;
            OverwriteConf r;
            string filename = "";
            Overwrite ow = new Overwrite();
            bool dontsave;
            bool exists;
            if (MessageBox.Show("This command will create a PAD file for each product and name it with the program name. Do you want to continue?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
				folderBrowserDialog1.Description = "Select the destination directory for the files:";
                folderBrowserDialog1.ShowNewFolderButton = true;
              
				if(folderBrowserDialog1.ShowDialog()==DialogResult.OK)
				{
					// Pulls the linked product's panels into its pad so the export includes
					// unsaved edits.
					UpdatePadData();
					string filepath = folderBrowserDialog1.SelectedPath;
                    // Adds a trailing backslash so the file name can be appended directly.
                    if (!filepath.EndsWith("\\")) filepath = filepath + "\\";
					int crnrLocs = 0;
					int crnrErr = 0;
					foreach(PadInfo pi in crtProject.Pads)
					{
						dontsave = false;
						exists = false;
						// An empty or invalid name is reported and counted as not generated, and
						// the loop goes on with the next product.
						if(pi.ProgramName=="")
						{
							MessageBox.Show("Cannot save a pad file without a Program Name!","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
							crnrErr++;
						}
						else if(pi.ProgramName.IndexOfAny(Path.GetInvalidFileNameChars())!=-1)
						{
							MessageBox.Show("The pad file named "+pi.ProgramName+" contains invalid characters in the name and cannot be saved!","Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
							crnrErr++;
						}
						else
						{
							// Spaces become underscores: the program name "My Tool" gives
							// My_Tool.xml in the chosen folder.
							filename = filepath + pi.ProgramName.Replace(" ","_") + ".xml";
							exists = File.Exists(filename);
							if(exists)
							{
								if(noall)
								{
									dontsave = true;
								}
							}
							// Asks only when the file exists and no all-answer was given before.
							if(exists && !noall && !yesall)
							{
								ow.FileLabel.Text="The file " + filename + " already exists at this location. Overwrite?";
								ow.ShowDialog();
								r = ow.OverwriteResult;
								switch(r)
								{
									case OverwriteConf.Yes: 
										//overwrite
										break;
									case OverwriteConf.Cancel: 
										// Cancel stops at once without the summary; files already
										// written stay on disk.
										return;
									case OverwriteConf.No:
										dontsave=true;
										break;
									case OverwriteConf.NoAll: 
										noall=true;
										dontsave=true;
										break;
									case OverwriteConf.YesAll:
										yesall = true;
                                        //overwrite
										break;
								}
							}
							// A skipped file and a failed write both count as not generated: with
							// three products where one file is skipped, the summary reads 2
							// generated and 1 not.
							if(!dontsave && pi.WritePadFile(filename))
							{
								crnrLocs++;
							}
							else
							{
								crnrErr++;
							}
						}
					}
					MessageBox.Show(crnrLocs.ToString() + " files generated succesfully!" + Environment.NewLine + crnrErr.ToString() + " files were not generated!","Finished");
				}
			}
		}
	}
}
