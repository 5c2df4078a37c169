/*
 * Exposes the docking model's settings for appearance, MDI, docking policy and themes, plus its
 * public events, each backed by a private delegate field through explicit add and remove
 * accessors. Most enum setters check the value with Enum.IsDefined and throw
 * InvalidEnumArgumentException, store it, and only when it changed push it on to the MDI container
 * (mdi, when present), to the panels from AllPanels or to the theme. Every panel list is read from
 * the dock tree held in dtr, so loops here always see the tree's current content. ThemeForced and
 * ThemeTemplate work as a pair: changing ThemeForced reassigns the current template to force a
 * rebuild, and ThemeTemplate creates a DockTheme and installs it through Theme, which rewires the
 * theme's events and resets the header and footer heights of the panels.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using Pelmero.Drawing;
using Pelmero.Drawing.UI.XPThemes;
using Pelmero.Windows.Forms;
using Pelmero.Collections;
using Pelmero.Windows.Forms.Design;
using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Design;
using Pelmero.Windows.Forms.Docking.Theme;
using Pelmero.Windows.Forms.Docking.Utils;


namespace Pelmero.Windows.Forms.Docking
{
	public partial class DockModel : Panel, ISupportInitialize, IBrushNotify
	{
		#region Event fields
		/// <summary>
		/// Backing delegates for the public events further down; each event's add and remove
		/// accessors combine handlers into, or remove them from, exactly one of these fields.
		/// </summary>
		private ActiveWindowChangeEventHandler activeWindowChanged;
		private DockSplitterActionEventHandler dockSplitterMoving;
		private DockSplitterActionEventHandler dockSplitterMoved;
		private DockPanelConvertEventHandler dockPanelConvert;
		private DockPanelDragEventHandler dockPanelDrag;
		private DockPanelDragEventHandler dockPanelEndDrag;
		private DockPanelEventHandler dockPanelInserting;
		private DockPanelEventHandler dockPanelInserted;
		private DockPanelEventHandler dockPanelRemoving;
		private DockPanelEventHandler dockPanelRemoved;
		private RestoreLayoutEventHandler restoreLayoutStep;
		private DockPanelReplaceEventHandler dockPanelReplaced;
		private EventHandler themeChanged;
		private EventHandler layoutRefreshing;
		private EventHandler layoutRefreshed;
		private DockPanelEventHandler dockPanelFloating;
		private DockPanelEventHandler dockPanelFloat;
		private DockPanelEventHandler dockPanelAutoHiding;
		private DockPanelEventHandler dockPanelAutoHidden;
		private FloatingFormEventHandler floatingFormCreated;
		#endregion

		/// <summary>
		/// Explicit accessors add and remove handlers on activeWindowChanged.
		/// </summary>
		public event ActiveWindowChangeEventHandler ActiveWindowChanged
		{
			add
			{
				this.activeWindowChanged += value;
			}
			remove
			{
				this.activeWindowChanged -= value;
			}
		}

		private FloatingToolWindowStyle floatingStyle = FloatingToolWindowStyle.System;

		[DefaultValue("System")]
		[Category("Appearance")]
		public FloatingToolWindowStyle FloatingStyle
		{
			get { return floatingStyle; }
			set 
			{
				// Enum.IsDefined rejects integers cast to the enum that match no named member, so
				// a value such as (FloatingToolWindowStyle)99 throws before the field changes.
				if(!Enum.IsDefined(typeof(FloatingToolWindowStyle), value))
					throw new InvalidEnumArgumentException("value", (int)value, typeof(FloatingToolWindowStyle));
				floatingStyle = value;
			}
		}

		#region MouseHover
		/// <summary>
		/// Only stored here; setting it has no immediate effect on existing panels.
		/// </summary>
		private bool enableHotTracking = true;
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool EnableHotTracking
		{
			get { return enableHotTracking; }
			set 
			{
				enableHotTracking = value;
			}
		}

		#endregion

		#region Handle window's placement

		#region Compatibility
		private bool allowMdiWindows = true;
		[DefaultValue(true)]
		[Category("MdiLayout")]
		public bool AllowMdiWindows
		{
			get { return allowMdiWindows; }
			set
			{
				// Work is done only when the flag actually changes.
				if(allowMdiWindows != value)
				{
					allowMdiWindows = value;
					// Turning MDI windows off while MdiStyle is MdiWindows switches to
					// TabbedDocuments through the MdiStyle property, so SetMdiStyle runs outside
					// design time; turning the flag back on leaves MdiStyle as it is.
					if(!value && mdiStyle == DockDocumentMdiStyle.MdiWindows)
					{
						MdiStyle = DockDocumentMdiStyle.TabbedDocuments;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Returns mdi as it stands, which may be null; the setters below check for null before
		/// forwarding to it.
		/// </summary>
		internal DockPanelMdiContainer MdiContainerInternal
		{
			get
			{
				return mdi;
			}
		}
		
		private DragHintStyle hintStyle = DragHintStyle.TranslucentHint;

		[Category("Appearance")]
		[DefaultValue(typeof(DragHintStyle), "TranslucentHint")]
		public DragHintStyle HintStyle
		{
			get { return hintStyle; }
			set 
			{
				if( !Enum.IsDefined(typeof(DragHintStyle), value) )
					throw new InvalidEnumArgumentException("value", (int)value, typeof(DragHintStyle));
				hintStyle = value;
			}
		}

		#region MDI

		private ScrollBars mdiClientScrollBars = ScrollBars.None;

		[DefaultValue(typeof(ScrollBars), "None")]
		[Category("MdiLayout")]
		public ScrollBars MdiContainerScrollBars
		{
			get { return mdiClientScrollBars; }
			set 
			{
				// ScrollBars accepts None, Horizontal, Vertical and Both, so only those four
				// values get past this check.
				if(!Enum.IsDefined(typeof(ScrollBars), value))
					throw new InvalidEnumArgumentException("value", (int)value, typeof(ScrollBars));
				if(mdiClientScrollBars != value)
				{
					mdiClientScrollBars = value;
					// Without a container the value is only stored; the container is invalidated
					// only when it exists and the value changed.
					if(mdi != null)
						mdi.InvalidateWindow();
				}
			}
		}

		private BorderStyle mdiClientBorderStyle = BorderStyle.FixedSingle;

		[
		Category("MdiLayout"),
		DefaultValue(typeof(BorderStyle), "FixedSingle")
		]
		public BorderStyle MdiContainerBorderStyle
		{
			get { return mdiClientBorderStyle; }
			set 
			{
				if(!Enum.IsDefined(typeof(BorderStyle), value))
					throw new InvalidEnumArgumentException("value", (int)value, typeof(BorderStyle));
				if(value != mdiClientBorderStyle)
				{
					mdiClientBorderStyle = value;
					// The new border style is passed straight to the live container, when there is
					// one.
					if(mdi != null)
						mdi.AdjustBorder(value);
				}
			}
		}

		/// <summary>
		/// Defaults to a brush in the system AppWorkspace color.
		/// </summary>
		private BrushEx mdiContainerBackBrush = new BrushEx(System.Drawing.SystemColors.AppWorkspace);

		[Category("MdiLayout")]
		public BrushEx MdiContainerBackBrush
		{
			get { return mdiContainerBackBrush; }
			set 
			{ 
				this.mdiContainerBackBrush = value;
				// The new brush gets this model as its IBrushNotify target; there is no equality
				// check, so each assignment repaints the container when mdi exists.
				value.NotifyItem = (IBrushNotify)this;
				if(mdi != null)
					mdi.RepaintContainer();
			}
		}
		
		#region Compatibility Members

		private MdiLayout mdiLayout = MdiLayout.Cascade;

		[DefaultValue(typeof(MdiLayout), "Cascade")]
		[Category("MdiLayout")]
		public MdiLayout MdiLayout
		{
			get { return mdiLayout; }
			set 
			{
				if(!Enum.IsDefined(typeof(MdiLayout), value) )
					throw new InvalidEnumArgumentException("value", (int)value, typeof(MdiLayout) );
				if(mdiLayout != value)
				{
					mdiLayout = value;
					// Forwarded to the container only when it exists; otherwise the stored value
					// stays in the field.
					if(mdi != null)
					{
						mdi.MdiLayout = value;
					}
				}
			}
		}


		private DockDocumentMdiStyle mdiStyle = DockDocumentMdiStyle.TabbedDocuments;

		/// <summary>
		/// Gets or sets the type of MDI Layout used for arranging processing documents.
		/// </summary>
		[Category("MdiLayout")]
		[DefaultValue(typeof(DockDocumentMdiStyle), "TabbedDocuments")]
		public DockDocumentMdiStyle MdiStyle
		{
			get { return mdiStyle; }
			set 
			{
				if(!Enum.IsDefined(typeof(DockDocumentMdiStyle), value))
					throw new InvalidEnumArgumentException("value", (int)value, typeof(DockDocumentMdiStyle));
				if(mdiStyle != value)
				{
					mdiStyle = value;
					// At design time the style is only stored; SetMdiStyle applies it only at run
					// time.
					if(!ControlManager.IsDesignTime(this))
					{
						SetMdiStyle();
					}
				}
			}
		}		
		#endregion

		#endregion

		#endregion

		/// <summary>
		/// Not shown in the property grid and not serialized; reads and writes go through manager,
		/// which owns the active window.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DockPanel ActiveWindow
		{
			get 
			{
				return manager.ActiveWindow;
			}
			set
			{
				manager.SetActiveWindow(value);
			}
		}

		private bool enableWindowMinimizing = true;

		[DefaultValue(true)]
		[Category("Docking Policy")]
		public bool EnableWindowMinimizing
		{
			get { return enableWindowMinimizing; }
			set 
			{
				enableWindowMinimizing = value;
				// Turned on, the windows that can minimize get their button back.
				if(value)
				{
					// Runs whenever true is assigned, even if the flag was already true; the
					// return skips the loop that turns the feature off.
					RefreshMinimazableWindows();
					return;
				}
				// Turned off, every tool window is visited: a minimized one has its body restored,
				// and the minimize button is hidden.
				foreach(DockPanel panel in AllPanels)
				{
					// Panels that are not tool windows, such as documents, fail the as-cast and
					// are skipped.
					DockPanelToolWindow toolWindow = panel as DockPanelToolWindow;
					if(toolWindow != null)
					{
						if(toolWindow.WindowStatus == WindowStatus.Minimized)
						{
							toolWindow.RestoreBody();
						}
						// The button is hidden on every tool window, minimized or not.
						toolWindow.Header.MinButtonVisible = false;
					}
				}
			}
		}



		private bool enableSplitterDoubleClick = true;
		[Category("Docking Policy")]
		[DefaultValue(true)]
		public bool EnableSplitterDoubleClick
		{
			get { return enableSplitterDoubleClick; }
			set 
			{ 
				enableSplitterDoubleClick = value; 
			}
		}


		private bool showButtonToolTips = true;

		[Category("Behavior")]
		[DefaultValue(true)]
		public bool ShowButtonToolTips
		{
			get { return showButtonToolTips; }
			set 
			{ 
				showButtonToolTips = value; 
			}
		}

		/// <summary>
		/// Hidden from the designer and never serialized.
		/// </summary>
		private bool enableLowLevelMouse = false;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EnableLowLevelMouse
		{
			get { return enableLowLevelMouse; }
			set 
			{ 
				// The requested value is kept only on Win32NT or WinCE platforms; on any other
				// platform the flag is forced to false whatever is assigned.
				if( Environment.OSVersion.Platform == PlatformID.Win32NT ||
					Environment.OSVersion.Platform == PlatformID.WinCE)
					enableLowLevelMouse = value; 
				else
					enableLowLevelMouse = false;
			}
		}

		#region DockRestrictions Enum

		/// <summary>
		/// True when the restriction is All or includes the Left flag; with Left|Top, for example,
		/// IsRestrictedLeft and IsRestrictedTop are true and IsRestrictedRight is false. The three
		/// properties below test Right, Top and Bottom the same way.
		/// </summary>
		internal bool IsRestrictedLeft
		{
			get
			{
				return ( dockRestriction == DockRestrictions.All ||
					( dockRestriction & DockRestrictions.Left) == DockRestrictions.Left );
			}
		}

		internal bool IsRestrictedRight
		{
			get
			{
				return  ( dockRestriction == DockRestrictions.All ||
					( dockRestriction & DockRestrictions.Right) == DockRestrictions.Right );
			}
		}

		internal bool IsRestrictedTop
		{
			get
			{
				return ( dockRestriction == DockRestrictions.All ||
					( dockRestriction & DockRestrictions.Top) == DockRestrictions.Top );
			}
		}

		internal bool IsRestrictedBottom
		{
			get
			{
				return ( dockRestriction == DockRestrictions.All ||
					( dockRestriction & DockRestrictions.Bottom) == DockRestrictions.Bottom );
			}
		}

		#endregion

		/// <summary>
		/// Flags value edited with FlagsEditor; the setter stores any combination without
		/// validation.
		/// </summary>
		private DockRestrictions dockRestriction = DockRestrictions.None;
		
		[Category("Behavior")]
		[Editor(typeof(FlagsEditor), typeof(UITypeEditor) )]
		[DefaultValue(typeof(DockRestrictions), "None")]
		public DockRestrictions DockRestriction
		{
			get
			{
				return dockRestriction;
			}
			set
			{
				dockRestriction = value;
			}
		}
		
		#region ResizeAdjustmentFrozen

		/// <summary>
		/// Works as a nesting counter: true increments, false decrements but never below zero, and
		/// the property reads frozen while the count is above zero. Setting true, true, then false
		/// leaves the count at 1 and still frozen; one more false brings it to 0, and further false
		/// values leave it at 0, so calls must be balanced.
		/// </summary>
		internal bool ResizeAdjustmentFrozen
		{
			get { return _resizeAdjustmentFrozen != 0; }
			set 
			{ 
				if(value)
					_resizeAdjustmentFrozen++;
				else if(_resizeAdjustmentFrozen > 0)
					_resizeAdjustmentFrozen--;
			}
		}
		#endregion

		#region License

		internal bool IsLicensed
		{
			// Licensed simply means a license object is held.
			get { return license != null;  }
		}
		#endregion


		
		#region Panel drag & drop events
		/// <summary>
		/// Splitter move and panel drag events; each adds to or removes from its own delegate
		/// field.
		/// </summary>
		[Category("Docking")]
		public event DockSplitterActionEventHandler DockSplitterMoving
		{
			add
			{ 
				this.dockSplitterMoving += value;
			}
			remove
			{
				this.dockSplitterMoving -= value;
			}
		}

		[Category("Docking")]
		public event DockSplitterActionEventHandler DockSplitterMoved
		{
			add
			{ 
				this.dockSplitterMoved += value;
			}
			remove
			{
				this.dockSplitterMoved -= value;
			}
		}

		[Category("Layout")]
		public event DockPanelConvertEventHandler DockPanelConvert
		{
			add
			{
				this.dockPanelConvert += value;
			}
			remove
			{
				this.dockPanelConvert -= value;
			}
		}

		[Category("Docking")]
		public event DockPanelDragEventHandler PanelDrag
		{
			add
			{
				this.dockPanelDrag += value;
			}
			remove
			{
				this.dockPanelDrag -= value;
			}
		}

		[Category("Docking")]
		public event DockPanelDragEventHandler PanelEndDrag
		{
			add
			{
				this.dockPanelEndDrag += value;
			}
			remove
			{
				this.dockPanelEndDrag -= value;
			}
		}	

	
		#endregion

		
		#region More Desingtime only properties

		private bool designSmartResizing = true;
		
		/// <summary>
		/// Design-only and hidden from serialization, so the value is never written into generated
		/// code.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Design")]
		[DesignOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DesignSmartResizing
		{
			get { return designSmartResizing; }
			set { designSmartResizing = value; }
		}
		

		private bool smartResizing = true;
		[DefaultValue(true)]
		[Browsable(true)]
		[Category("Behavior")]
		[Description("Gets or sets a boolean value that specifies if the model applies the smart resizing of the panels.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool SmartResizing
		{
			// Only stored here; other code reads the flag.
			get { return smartResizing; }
			set { smartResizing = value; }
		}

		
		private bool fixMinimumSize = true;
		[Browsable(true)]
		[DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Behavior")]
		[Description("Gets or sets a boolean value that specifies if the model should try to correct the size of the panels.")]
		public bool FixMinimumSize
		{
			get { return fixMinimumSize; }
			set { fixMinimumSize = value; }
		}

		private bool showSingleTabs = true;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Browsable(true)]
		public bool ShowSingleTabs
		{
			get { return showSingleTabs; }
			set 
			{
				// Work is done only when the flag actually changes.
				if(showSingleTabs != value)
				{
					showSingleTabs = value;
					// Turning single tabs off hides the footer of each tool window that has zero
					// or one page; turning it on does not bring footers back here.
					if(!value)
					{
						foreach(object obj in this.AllPanels)
						{
							if(obj is DockPanelToolWindow && ( obj as DockPanelToolWindow).Pages.Count <= 1)
								(obj as DockPanelToolWindow).HideFooter();
						}
					}
				}
			}
		}
		#endregion

		#region AvailableAutoHidePanels and ThemeEnabled


		private AutoHidePanels availableAutoHidePanels = AutoHidePanels.All;

		[Browsable(true)]
		[DefaultValue(typeof(AutoHidePanels), "All")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Gets or sets a value that specifies the autohide panels available in the model.")]
		[Category("Appearance")]
		public AutoHidePanels AvailableAutoHidePanels
		{
			get { return availableAutoHidePanels; }
			set
			{
				// Stored without validation.
				availableAutoHidePanels = value;
			}
		}

		private bool themeEnabled = true;

		[Browsable(true)]
		[DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Appearance")]
		public bool ThemeEnabled
		{
			get { return themeEnabled; }
			set 
			{
				// A change rebuilds the layout and invalidates the control together with all its
				// child controls.
				if(themeEnabled != value)
				{
					themeEnabled = value;
					this.RecreateLayout();
					this.Invalidate(true);
				}
			}
		}

		#endregion
		
		#region Theme

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsThemed
		{
			// Themed rendering needs both a theme object and the ThemeEnabled switch.
			get
			{
				return Theme != null && ThemeEnabled;
			}
		}


		private DockTheme theme = null;

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets or sets the DockTheme used for this model.")]
		[Category("Appearance")]
		public DockTheme Theme
		{
			get { return theme; }
			set 
			{
				// A null theme is rejected with an ArgumentException whose message comes from
				// SR.GetString.
				if(value == null)
					throw new ArgumentException(SR.GetString("invalidTheme"), "Theme");
				if(theme != null)
				{
					// The old theme's handlers are removed first so it no longer triggers layout
					// or repaint on this model; a newly built delegate removes the earlier one
					// because delegates compare by target and method. With no equality check,
					// assigning the same theme again unsubscribes and resubscribes, so handlers
					// are never doubled.
					theme.LayoutRequest -= new EventHandler(theme_LayoutRequest);
					theme.RepaintRequest -= new EventHandler(theme_RepaintRequest);
				}
				theme = value;
				if(theme != null)
				{
					theme.LayoutRequest += new EventHandler(theme_LayoutRequest);
					theme.RepaintRequest += new EventHandler(theme_RepaintRequest);
					// The theme receives a reference back to this model.
					value.Model = this;
				}
				// Header and footer heights of every tool window and document are reset, since the
				// new theme may size them differently; other panel types are left alone before the
				// full refresh.
				foreach(DockPanel panel in AllPanels)
				{
					DockPanelToolWindow window = panel as DockPanelToolWindow;
					DockPanelDocument document = panel as DockPanelDocument;
					if(window != null)
					{
						window.Header.ResetHeight();
						window.Footer.ResetHeight();
					}
					else if(document != null)
					{
						document.Header.ResetHeight();
						document.Footer.ResetHeight();
					}
				}
				Refresh(true);
			}
		}


		private ThemeTemplate themeTemplate = ThemeTemplate.None;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(typeof(ThemeTemplate), "Office2003")]
		[Browsable(true)]
		[Category("Appearance")]
		public ThemeTemplate ThemeTemplate
		{
			get { return themeTemplate; }
			set
			{ 
				if(!Enum.IsDefined(typeof(ThemeTemplate), value))
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(ThemeTemplate));
				// menuTemplate follows every non-None value, even when the template itself has not
				// changed.
				if(value != ThemeTemplate.None)
				{
					menuTemplate = value;
				}
				// The theme is rebuilt only on a real change; assigning None stores None and keeps
				// the current theme object.
				if(themeTemplate != value)
				{
					themeTemplate = value;
				
				

					if(themeTemplate != ThemeTemplate.None)
					{

						Object[] restrictedThemeProps = null;
						if(theme != null)
						{
							try
							{
								// Restricted properties are saved from the outgoing theme; an
								// InvalidCastException leaves the array null, so the restore step
								// below is skipped.
								restrictedThemeProps = theme.SaveRestrictedProperties();
							}
							catch( InvalidCastException)
							{
								
							}
						}

						switch(value)
						{
							case ThemeTemplate.Office2003:
			
								// Office2003 resolves in three steps: a themed OS with an active
								// theme gets Office2003; otherwise any ThemeForced other than
								// DockTheme, including the default None, is passed to
								// PredefinedThemes.FromFactory; otherwise VisualStudioIde is used.
								if(ThemeManager.IsThemedOs && ThemeManager.IsThemeActive)
									this.Theme = new DockTheme(PredefinedThemes.Office2003, this);
								else if(this.ThemeForced != Pelmero.Windows.Forms.Docking.DefaultTheme.DockTheme)
									this.Theme = PredefinedThemes.FromFactory(this.ThemeForced);
								else
									this.Theme = new DockTheme(PredefinedThemes.VisualStudioIde, this);
								break;
							case ThemeTemplate.Office2007Black:
								this.Theme = new DockTheme(PredefinedThemes.Office2007Black, this);
								break;
							case ThemeTemplate.Office2007Blue:
								this.Theme = new DockTheme(PredefinedThemes.Office2007Blue, this);
								break;
							case ThemeTemplate.Office2007Silver:
								this.Theme = new DockTheme(PredefinedThemes.Office2007Silver, this);
								break;
							case ThemeTemplate.Whidbey:
								this.Theme = new DockTheme(PredefinedThemes.Whidbey, this);
								break;
							case ThemeTemplate.VisualStudioIde:
								this.Theme = new DockTheme(PredefinedThemes.VisualStudioIde, this);
								break;
							case ThemeTemplate.XPTabs:
								// XPTabs uses the constructor without the model argument; the
								// model is still attached by the Theme setter.
								this.Theme = new DockTheme(PredefinedThemes.XPTabs);
								break;
						}
						// The saved restricted properties are copied onto the new theme with its
						// events suspended, so the restore raises no layout or repaint requests
						// until ResumeEvents(true). An InvalidCastException during the restore is
						// swallowed.
						if(theme != null && restrictedThemeProps != null)
						{
							try
							{
								theme.SuspendEvents();
								theme.RestoreRestrictedProperties(restrictedThemeProps);
								theme.ResumeEvents(true);

							}catch( InvalidCastException)
							{}
						}
					}
				}
				// Each panel refreshes its layout on every assignment, including unchanged values
				// and None.
				foreach(DockPanel panel in AllPanels)
				{
					panel.RefreshLayout();
				}
			}
		}

		private DefaultTheme themeForced = Pelmero.Windows.Forms.Docking.DefaultTheme.None;

		[Category("Appearance")]
		[Browsable(true)]
		[DefaultValue(typeof(DefaultTheme), "None")]
		public DefaultTheme ThemeForced
		{
			get 
			{
				return themeForced;
			}
			set
			{
				if(themeForced != value)
				{
					// Validation happens only when the value differs, so assigning the current
					// value never throws.
					if(!Enum.IsDefined(typeof(DefaultTheme), value))
						throw new InvalidEnumArgumentException("value", (int)value, typeof(DefaultTheme));
					themeForced = value;
					// The stored template is cleared to None and the previous template is assigned
					// again through the property, which makes the change check in ThemeTemplate
					// pass and rebuilds the theme under the new forced choice. With a template of
					// Office2003 the theme is rebuilt; with a template of None, reassigning None
					// rebuilds nothing.
					ThemeTemplate template = this.ThemeTemplate;
					themeTemplate = ThemeTemplate.None;
					this.ThemeTemplate = template;
				}
			}
		}

		internal AnimationSpeed AnimationSpeed
		{
			get { return animationSpeed; }
			set 
			{
			}
		}

		#endregion

		#region AutoHidePanels
		
		/// <summary>
		/// The four auto-hide side panels are read-only and never serialized.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public AutoHidePanel LeftAutoHidePanel
		{
			get { return leftAutoHidePanel; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public AutoHidePanel RightAutoHidePanel
		{
			get { return rightAutoHidePanel; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public AutoHidePanel TopAutoHidePanel
		{
			get { return topAutoHidePanel; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public AutoHidePanel BottomAutoHidePanel
		{
			get { return bottomAutoHidePanel; }
		}

		#endregion

		#region External interfaces

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DockContainer RootContainer
		{
			// Read-only access to the root container and, below, the dock manager.
			get { return rootContainer; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DockManager Manager
		{
			get { return manager; }
		}

		internal Form Form
		{
			// FindForm returns null when the model is not hosted on a form.
			get { return FindForm(); }
		}

		#endregion

		#region DockTree

		/// <summary>
		/// Serialized as content through DockModelTreeNodeConverter, so the tree itself is
		/// persisted by the designer.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(DockModelTreeNodeConverter))]
		public DockModelTreeNode RootNode
		{
			get 
			{
				// The getter lazily creates an empty root, so it never returns null.
				if(dtr.Root == null)
					dtr.Root = new DockModelTreeNode();
				return dtr.Root; 
			}
			set 
			{ 
				// Assigning null installs a fresh empty root; any other node is adopted and its
				// tree refreshed.
				if(value == null)
					dtr.Root = new DockModelTreeNode();
				else
				{
					dtr.Root = value;
					dtr.Root.RefreshTree();
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockModelTree RootTree
		{
			get { return dtr; }
		}

		#endregion

		
		#region FormCollection

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FloatingFormCollection FloatingForms
		{
			get
			{
				return this.floatingForms;
			}
		}

		#endregion


		
		#region Collections

		#region AutoHidden
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockPanelCollection AutoHiddenPanels
		{
			get 
			{
				// A new DockPanelCollection object is built from autohiddenPanels on every read.
				return new DockPanelCollection(autohiddenPanels);
			}
		}
		#endregion

		#region Panels
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockPanelCollection Panels
		{
			get
			{
				// Each read builds a new collection over the panel list freshly taken from the
				// dock tree.
				return new DockPanelCollection(this.AllPanels); 
			}
		}

		/// <summary>
		/// Gets the list of all panels in the Model using the RootTree
		/// structure.
		/// </summary>
		internal ArrayList AllPanels
		{
			get 
			{
				// The list is rebuilt from dtr on every read; the loops in Theme, ThemeTemplate,
				// ShowSingleTabs and EnableWindowMinimizing all walk it.
				return dtr.RetrieveContentList();
			}
		}

		#endregion

		#region RefreshProtectedProperties


		/// <summary>
		/// The collection instance is fixed and read-only; only its contents change, and the
		/// designer serializes them as content.
		/// </summary>
		private ThemePartCollection	refreshProtectedProperties = new ThemePartCollection();
		
		/// <summary>
		/// Gets a list of parts with protected properties at refresh.
		/// </summary>
		[Category("Behavior")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ThemePartCollection RefreshProtectedProperties
		{
			get 
			{
				return refreshProtectedProperties;
			}
		}

		#endregion

		#endregion

		#region Public members
		#region Dock

		/// <summary>
		/// Behavior passes straight through to the base class; the override carries DefaultValue
		/// Fill, so the designer serializes Dock only when it differs from Fill.
		/// </summary>
		[DefaultValue(typeof(DockStyle), "Fill")]
		public override DockStyle Dock
		{
			get { return base.Dock; }
			set { base.Dock = value; }
		}
		#endregion


		#endregion



		#region Events

		#region Policy Events

		/// <summary>
		/// Policy events raised around inserting and removing panels, each backed by its own
		/// delegate field.
		/// </summary>
		[Category("Docking")]
		public event DockPanelEventHandler DockPanelInserting
		{
			add
			{
				this.dockPanelInserting += value;
			}
			remove 
			{
				this.dockPanelInserting -= value;
			}
		}

		[Category("Docking")]
		public event DockPanelEventHandler DockPanelInserted
		{
			add
			{
				this.dockPanelInserted += value;
			}
			remove 
			{
				this.dockPanelInserted -= value;
			}
		}

		[Category("Docking")]
		public event DockPanelEventHandler DockPanelRemoving
		{
			add
			{
				this.dockPanelRemoving += value;
			}
			remove 
			{
				this.dockPanelRemoving -= value;
			}
		}

		[Category("Docking")]
		public event DockPanelEventHandler DockPanelRemoved
		{
			add
			{
				this.dockPanelRemoved += value;
			}
			remove 
			{
				this.dockPanelRemoved -= value;
			}
		}

		#endregion


		#region Events of the Model
		/// <summary>
		/// Model-level events for layout restore steps, panel replacement, theme change and layout
		/// refresh.
		/// </summary>
		[Category("Layout")]
		public event RestoreLayoutEventHandler RestoreLayoutStep
		{
			add
			{
				this.restoreLayoutStep += value;
			}
			remove
			{
				this.restoreLayoutStep -= value;
			}
		}

		[Category("Layout")]
		public event DockPanelReplaceEventHandler PanelReplaced
		{
			add
			{
				this.dockPanelReplaced += value;
			}
			remove
			{
				this.dockPanelReplaced -= value;
			}
		}

		[Category("Appearance")]
		public event EventHandler ThemeChanged
		{
			add
			{
				this.themeChanged += value;
			}
			remove
			{
				this.themeChanged -= value;
			}
		}

		[Category("Layout")]
		public event EventHandler LayoutRefreshing
		{
			add
			{
				this.layoutRefreshing += value;
			}
			remove
			{
				this.layoutRefreshing -= value;
			}
		}

		[Category("Layout")]
		public event EventHandler LayoutRefreshed
		{
			add
			{
				this.layoutRefreshed += value;
			}
			remove
			{
				this.layoutRefreshed -= value;
			}
		}

		#endregion



		#region Misc. Events
		
		/// <summary>
		/// Events for panels going to and arriving in the floating state.
		/// </summary>
		[Category("Docking")]
		public event DockPanelEventHandler DockPanelFloating
		{
			add
			{
				this.dockPanelFloating += value;
			}
			remove
			{
				this.dockPanelFloating -= value;
			}
		}

		[Category("Docking")]
		public event DockPanelEventHandler DockPanelFloat
		{
			add
			{
				this.dockPanelFloat += value;
			}
			remove
			{
				this.dockPanelFloat -= value;
			}
		}


		#endregion

		#endregion
	}
}
