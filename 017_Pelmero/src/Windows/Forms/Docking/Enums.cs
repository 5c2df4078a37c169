using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Pelmero.Windows.Forms.Docking.Theme;
using Pelmero.Windows.Forms.Docking.Design;
using Pelmero.Windows.Forms.Design;
using Pelmero.PlusDock;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Provides the docking targets a window is allowed to use.
	/// </summary>
	[Flags]
	internal enum AdvancedDockingPermissions
	{
		/// <summary>No docking target is allowed.</summary>
		None = 0,

		/// <summary>Docking at the top of the model.</summary>
		AbsoluteTop = 1,

		/// <summary>Docking at the bottom of the model.</summary>
		AbsoluteBottom = 2,

		/// <summary>Docking at the left of the model.</summary>
		AbsoluteLeft = 4,

		/// <summary>Docking at the right of the model.</summary>
		AbsoluteRight = 8,

		/// <summary>Docking at the top of a panel.</summary>
		PanelTop = 16,

		/// <summary>Docking at the bottom of a panel.</summary>
		PanelBottom = 32,

		/// <summary>Docking at the left of a panel.</summary>
		PanelLeft = 64,

		/// <summary>Docking at the right of a panel.</summary>
		PanelRight = 128,

		/// <summary>Docking into a panel.</summary>
		Panel = 256,

		/// <summary>Floating.</summary>
		Floating = 512,

		/// <summary>Docking at the top of the panel under the cursor; the drag handler's name for PanelTop.</summary>
		TabTop = PanelTop,

		/// <summary>Docking at the bottom of the panel under the cursor; the drag handler's name for PanelBottom.</summary>
		TabBottom = PanelBottom,

		/// <summary>Docking at the left of the panel under the cursor; the drag handler's name for PanelLeft.</summary>
		TabLeft = PanelLeft,

		/// <summary>Docking at the right of the panel under the cursor; the drag handler's name for PanelRight.</summary>
		TabRight = PanelRight,

		/// <summary>Inserting as a tab into the panel under the cursor; the drag handler's name for Panel.</summary>
		AbsoluteTabInsert = Panel,

		/// <summary>All docking targets are allowed.</summary>
		All = 1023
	}

	/// <summary>Provides the alignment.</summary>
	[Serializable]
	public enum Alignment
	{
		/// <summary>The top alignment.</summary>
		Top, 

		/// <summary>the left alignment.</summary>
		Left, 

		/// <summary>the bottom alignment.</summary>
		Bottom, 

		/// <summary>The right alignment.</summary>
		Right 
	}

	/// <summary>
	/// Provides the direction of an animation.
	/// </summary>
	[Serializable]
	internal enum AnimationMode
	{
		/// <summary>The element is hidden.</summary>
		Hide,

		/// <summary>The element is shown.</summary>
		Show
	}

	/// <summary>
	/// Provides the speed of an animation.
	/// </summary>
	[Serializable]
	internal enum AnimationSpeed
	{
		/// <summary>No animation.</summary>
		None,

		/// <summary>Very slow animation.</summary>
		VerySlow,

		/// <summary>Slow animation.</summary>
		Slow,

		/// <summary>Normal animation.</summary>
		Normal,

		/// <summary>Fast animation.</summary>
		Fast,

		/// <summary>Very fast animation.</summary>
		VeryFast
	}

	/// <summary>
	/// Provides the auto hide panels of a <see cref="DockPanel"/>.
	/// </summary>
	[Serializable, Flags]
	[Editor(typeof(FlagsEditor), typeof(UITypeEditor))]
	public enum AutoHidePanels
	{
		/// <summary>No auto hide panel.</summary>
		[FlagsEditorSkip]
		None = 0,

		/// <summary>The top auto hide panel.</summary>
		Top = 1,

		/// <summary>The left auto hide panel.</summary>
		Left = 2,

		/// <summary>The bottom auto hide panel.</summary>
		Bottom = 4,

		/// <summary>The right auto hide panel.</summary>
		Right = 8,

		/// <summary>All auto hide panels.</summary>
		[FlagsEditorSkip]
		All = Top | Left | Bottom | Right
	}

	/// <summary>
	/// Provides the side a window is auto hidden to.
	/// </summary>
	[Serializable]
	public enum AutoHideSide
	{
		/// <summary>The left side.</summary>
		Left,

		/// <summary>The right side.</summary>
		Right,

		/// <summary>The top side.</summary>
		Top,

		/// <summary>The bottom side.</summary>
		Bottom,

		/// <summary>The side is chosen automatically.</summary>
		Auto
	}

	/// <summary>
	/// Provides the mouse action on a button.
	/// </summary>
	public enum ButtonAction
	{
		/// <summary>The mouse pointer is above the button.</summary>
		MouseOver,

		/// <summary>The mouse button is pressed.</summary>
		MouseDown,

		/// <summary>The mouse button is released.</summary>
		MouseUp
	}

	/// <summary>
	/// Provides the visual state of a button.
	/// </summary>
	public enum ButtonState
	{
		/// <summary>The normal state.</summary>
		Normal,

		/// <summary>The hot state.</summary>
		Hot,

		/// <summary>The pressed state.</summary>
		Pressed
	}

	/// <summary>
	/// Specifies the design element of the DockPanel
	/// </summary>
	[Serializable]
	internal enum DesignedPart
	{
		/// <summary>The toolwindow pane</summary>
		ToolWindow, 

		/// <summary>The document pane</summary>
		DocumentWindow, 

		/// <summary>The main model of the DockPanel. Use this to create custom visuals.</summary>
		Model,

		/// <summary>The regular page within a toolwindow pane</summary>
		ToolWindowPage, 
	
		/// <summary>The regular page within a document pane</summary>
		DocumentWindowPage,
		
		/// <summary>The toolwindow body area between the header area and the footer area of a single toolwindow page</summary>
		ToolWindowPageBody, 

		/// <summary>The document body area between the header area and the footer area of a single document page</summary>
		DocumentWindowPageBody,

		/// <summary>The special placeholder page within any pane</summary>
		Placeholder 
		
	}

	/// <summary>
	/// Provides basic orientation of neighbouring <see cref="PanelContainer"/> within a <see cref="DockContainerSplit"/>.
	/// </summary>
	[Serializable]
	public enum DockContainerSplit
	{
		/// <summary>Containers are organized within columns.</summary>
		Vertical, 

		/// <summary>Containers are organized within rows.</summary>
		Horizontal 
	}

	/// <summary>
	/// Provides the visual mode of a <see cref="DockDocumentWindow"/>.
	/// </summary>
	public enum DockDocumentMdiStyle
	{
		/// <summary>Act as standard tabbed documents.</summary>
		TabbedDocuments, 

		/// <summary>Act as MDI windows.</summary>
		MdiWindows 
	}


	/// <summary>
	/// Provides the visual style of the document's header area.
	/// </summary>
	[Serializable]
	public enum DockDocumentTabStyle
	{
		/// <summary>Enforce standard outlook 2003 look and feel.</summary>
		Standard3D, 
		
		/// <summary>Enforce flat appearance for the standard outlook 2003 look and feel.</summary>
		StandardFlat, 
		
		/// <summary>Enforce 3D visuals for customizable outlook 2003 look and feel.</summary>
		Full3D, 
		
		/// <summary>Enforce perfect rhomb shaped tabs.</summary>
		FlatNotched, 
		
		/// <summary>Enforce perfect rhomb shaped tabs which are double sided.</summary>
		FlatDoubleNotched,
		
		/// <summary>Enforce round shaped tabs.</summary>
		FlatRounded,

		/// <summary>Enforce Windows XP standard tab style.</summary>
		XPTab,
	}

	/// <summary>Provides the entry style of a <see cref="DockPanel"/>
	/// or <see cref="DockPanelContainer"/> when you dock a document or toolwindow
	/// onto the pane.</summary>
	[Serializable]
	public enum DockEntryMode
	{
		/// <summary>Create new container above existing one.</summary>
		Top, 
		
		/// <summary>Create new container below existing one.</summary>
		Bottom,

		/// <summary>Create new container left of existing one.</summary>
		Left,

		/// <summary>Create new container right of existing one.</summary>
		Right,

		/// <summary>Use existing container and make width left.</summary>
		TopLeft,

		/// <summary>Use existing container and make width left.</summary>
		BottomLeft,

		/// <summary>Use existing container and make width right.</summary>
		TopRight,

		/// <summary>Use existing container and make width right.</summary>
		BottomRight,

		/// <summary>Split the container so the new one sits beside it on the right, as a new vertical tab group.</summary>
		PreInsertHorizontal,

		/// <summary>Split the container so the new one sits below it, as a new horizontal tab group.</summary>
		PreInsertVertical
	}

	/// <summary>
	/// Provider start behavior of a docked window item.
	/// </summary>
	[Serializable]
	public enum DockPanelStartMode
	{
		/// <summary>Start inside a <see cref="PanelContainer"/> within a <see cref="DockPanel"/>.</summary>
		Docked, 
		
		/// <summary>Start inside a <see cref="AutoHideContainer"/> within a <see cref="AutoHidePanel"/>, i.e. form pops up after user clicked caption.</summary>
		AutoHidden, 
		
		/// <summary>Start inside a <see cref="FloatingForm"/>.</summary>
		Floating 
	}

	/// <summary>
	/// Provides basic visual styles of a <see cref="MarginToolBar"/>.
	/// </summary>
	public enum DockPanelToolBarStyle
	{
		/// <summary>Enforce flat visuals.</summary>
		Flat, 
		
		/// <summary>Enforces 3D visuals.</summary>
		Standard3D, 
		
		/// <summary>Enforce Outlook 2003 style visuals.</summary>
		Office2003,
		
		/// <summary>Enforce visuals as used in Visual Studio.NET (Whidbey).</summary>
		Whidbey,
		
		/// <summary>Enforces custom visuals.</summary>
		Custom 
		
	}

	/// <summary>
	/// Provides the button action executed by a <see cref="DockPanelToolButton"/>.
	/// </summary>
	public enum DockPanelToolButtonAction
	{
		/// <summary>Occurs when the mouse button of the mouse pointer is pressed while hovering above the button.</summary>
		MouseDown, 
		
		/// <summary>Occurs when the user clicks the button with the left mouse button.</summary>
		Click, 
		
		/// <summary>Occurs when the button is marked/selected.</summary>
		Selected, 
		
		/// <summary>Occurs when the button is unmarked/deselected.</summary>
		Deselected 
		
	}

	/// <summary>
	/// Provides the size mode of <see cref="DockPanelToolButton"/> for custom tool bars.
	/// </summary>
	public enum DockPanelToolButtonSizeMode
	{
		/// <summary>Size the tool button to the fixed size given in the button item.</summary>
		Fixed, 
		
		/// <summary>Size the tool button to the size of the image.</summary>
		AdjustToImage 
		
	}

	/// <summary>
	/// Provide the types of restriction of a <see cref="DockPanel"/>
	/// container appearing at a <see cref="DockPanel"/> model.
	/// </summary>
	[Serializable, Flags]
	public enum DockRestrictions
	{
		/// <summary>Indicates no restrictions at all</summary>
		[Browsable(false)]
		None = 0, 
		
		/// <summary>Indicates the restriction to a top centered container within model.</summary>
		Top = 1, 
		
		/// <summary>Indicates the restriction to a left centered container within model.</summary>
		Left = 2,

		/// <summary>Indicates the restriction to a bottom centered container within model.</summary>
		Bottom = 4, 
		
		/// <summary>Indicates the restriction to a right centered container within model.</summary>
		Right = 8,
		
		/// <summary>Indicates all restrictions</summary>
		[Browsable(false)]
		All = Top | Left | Bottom | Right, 
		
	}

	/// <summary>
	/// Provides the type of a <see cref="DockPanel"/>.
	/// </summary>
	[Serializable]
	public enum DockPanelType
	{
		/// <summary>Acts like a document area container.</summary>
		Document, 
		
		/// <summary>Acts like a standard toolwindow container.</summary>
		ToolWindow, 
		
		/// <summary>Acts as place holder.</summary>
		Placeholder, 
		
		/// <summary>No type.</summary>
		Unknown 
	}

	/// <summary>
	/// Provides the color mode of the docking hints.
	/// </summary>
	public enum DockingHintColorMode
	{
		/// <summary>Use the colors of the current theme.</summary>
		CurrentTheme,

		/// <summary>Use blue colors.</summary>
		Blue,

		/// <summary>Use olive colors.</summary>
		Olive,

		/// <summary>Use silver colors.</summary>
		Silver
	}

	/// <summary>
	/// The <see cref="DragHintStyle"/> enumeration defines the various
	/// types of drag hints displayed during dragging operation.
	/// </summary>
	public enum DragHintStyle { 

		/// <summary>The visual element shown is like the perfect
		/// hint which is like a dark or bright slab with edges slightly
		/// rounded.</summary>
		SnapHint,
		
		/// <summary>The visual element shown is like a translucent
		/// blue slab. This style needs graphics hardware supporting Vista
		/// graphics, i.e. blending and pixel transparency.</summary>
		TranslucentHint
	};

	/// <summary>
	/// Provides the type of elements during a drag operation.
	/// </summary>
	public enum DragItemType
	{
		/// <summary>Indicates the drag of a <see cref="ToolWindow"/> page, i.e. toolwindow page style.</summary>
		ToolWindow, 
		
		/// <summary>Indicates the drag of a <see cref="ToolWindowPage"/> page.</summary>
		ToolWindowPage, 
		
		/// <summary>Indicates the drag of a floating window, on mouse up it will dock onto it's neighbouring pane.</summary>
		FloatingWindow, 
		
		/// <summary>Indicates the drag of a <see cref="DocumentPage"/> page.</summary>
		DocumentPage 
	}

	/// <summary>
	/// Provides the drop target captured during a drag operation.
	/// </summary>
	internal enum DropInfoCapture
	{
		/// <summary>The right side of the model.</summary>
		AbsoluteRight,

		/// <summary>The left side of the model.</summary>
		AbsoluteLeft,

		/// <summary>The top side of the model.</summary>
		AbsoluteTop,

		/// <summary>The bottom side of the model.</summary>
		AbsoluteBottom,

		/// <summary>The tab area of the center.</summary>
		CenterTab,

		/// <summary>The left side of the center.</summary>
		CenterLeft,

		/// <summary>The top side of the center.</summary>
		CenterTop,

		/// <summary>The right side of the center.</summary>
		CenterRight,

		/// <summary>The bottom side of the center.</summary>
		CenterBottom,

		/// <summary>No drop target.</summary>
		None
	}

	/// <summary>
	/// Provides the drop position during a drag operation.
	/// </summary>
	internal enum DropInfoMode
	{
		/// <summary>Drop at the top.</summary>
		Top,

		/// <summary>Drop at the bottom.</summary>
		Bottom,

		/// <summary>Drop at the left.</summary>
		Left,

		/// <summary>Drop at the right.</summary>
		Right,

		/// <summary>Drop into the center.</summary>
		Center
	}

	/// <summary>
	/// Provides the style of a form when a drag operation has requested a
	/// floating operation.
	/// </summary>
	public enum FloatingToolWindowStyle
	{
		/// <summary>Indicates the system toolwindow style.</summary>
		System, 
		
		/// <summary>Indicates the custom toolwindow style, i.e. possiblility to use a gripper bar at top of floating window.</summary>
		Custom,

		/// <summary>Indicates a plain form with the system's tool window frame instead of the owner drawn one.</summary>
		Classic
	}

	/// <summary>
	/// The <see cref="GripperStyle"/> enumeration defines the types of visual styles of
	/// a gripper of a tool bar.
	/// </summary>
	public enum GripperStyle { 
		
		/// <summary>The gripper is hidden.</summary>
		None, 
		
		/// <summary>The gripper is a simple solid block.</summary>
		Square, 
		
		/// <summary>The gripper is split into three dots.</summary>
		ThreeDots, 
		
		/// <summary>The gripper is split into four dots.</summary>
		FourDots, 
		
		/// <summary>The gripper is split into a pixel wide grid.</summary>
		SmallGrid, 
		
		/// <summary>Two thin vertical lines represent the gripper.</summary>
		VerticalDouble, 
		
		/// <summary>A single vertical line represents the gripper.</summary>
		VerticalSingle,

		/// <summary>No gripper is drawn and no room is kept for it.</summary>
		Invisible
	};

	/// <summary>
	/// Provides the stacking behavior when a floating window is moved above
	/// another floating window.
	/// </summary>
	public enum HideSelectionMode
	{
		/// <summary>Indicates a floating window does never go back to background.</summary>
		Never, 
				
		/// <summary>Indicates a floating window can not until being deactivated.</summary>
		Always, 
		
		/// <summary>Indicates a floating window indicated a stacked window to go back to background once lost focus.</summary>
		OnLostFocus, 
		
		/// <summary>Indicates a floating window indicated a tacked window to go back to background once application deactivated.</summary>
		OnDeactivated 
	}

	/// <summary>
	/// Provides the margin a container is placed at.
	/// </summary>
	[Serializable]
	public enum MarginNeighbor
	{
		/// <summary>No margin.</summary>
		None,

		/// <summary>The left margin.</summary>
		LeftMargin,

		/// <summary>The top margin.</summary>
		TopMargin,

		/// <summary>The bottom margin.</summary>
		BottomMargin,

		/// <summary>The right margin.</summary>
		RightMargin
	}

	/// <summary>
	/// Provides the action remembered for a window.
	/// </summary>
	[Serializable]
	internal enum MemoryAction
	{
		/// <summary>The window is removed.</summary>
		Remove,

		/// <summary>The window is auto hidden.</summary>
		AutoHide,

		/// <summary>The window is floated.</summary>
		Float,

		/// <summary>The action is unknown.</summary>
		Unknown,

		/// <summary>The window is removed by custom code.</summary>
		CustomRemoval
	}

	/// <summary>
	/// Provides visual elements of a docking theme.
	/// </summary>
	[Serializable]
	public enum ThemeTemplate 
	{
		/// <summary>
		/// None is declared first, so it has the value 0, which is the value of an unset field of
		/// this type. The other members follow declaration order from 1 to 7; for example,
		/// Office2003 is 2 and Office2007Black is 7. Inserting or reordering a member renumbers
		/// every member after it. Because the type is marked Serializable, binary serialization
		/// stores the underlying number, so data written earlier would then read back as a
		/// different theme. Appending new members at the end keeps existing numbers stable.
		/// </summary>
		None,  
		
		/// <summary>The standard Visual Studio .NET IDE theme.</summary>
		VisualStudioIde, 
		
		/// <summary>The Microsoft Outlook 2003 like theme.</summary>
		Office2003,
		
		/// <summary>The Visual Stuido .NET (Whidbey) IDE like theme.</summary>
		Whidbey, 
		
		/// <summary>The XP tabs style.</summary>
		XPTabs,
	
		/// <summary>The Microsoft Office 2007 (Blue) theme.</summary>
		Office2007Blue,
	
		/// <summary>The Microsoft Office 2007 (Silver) theme.</summary>
		Office2007Silver,

		/// <summary>The Microsoft Office 2007 (Black) theme.</summary>
		Office2007Black
	};	

	/// <summary>
	/// Provides the button of a tool window page of a 
	/// <see cref="ToolWindowPage"/>.
	/// </summary>
	public enum ToolWindowCaptionButton {
		
		/// <summary>The close button</summary>
		Close = 0, 
		
		/// <summary>The autohide button</summary>
		Autohide = 1, 
		
		/// <summary>The minimize button</summary>
		Minimize = 2, 
		
		/// <summary>The menu button</summary>
		Menu = 3, 
		
		/// <summary>The maximize button</summary>
		Maximize = 4 
	};

	/// <summary>
	/// Provides the position of a toolwindow page footer.
	/// </summary>
	public enum ToolWindowFooterPosition {
		/// <summary>Creates the footer on top side.</summary>
		Top, 
		
		/// <summary>Creates the footer on bottom side.</summary>
		Bottom, 
		
		/// <summary>Creates the footer on left side.</summary>
		Left, 
		
		/// <summary>Creates the footer on right side.</summary>
		Right 
	};

	/// <summary>
	/// Provides the visual style of a toolwindow page footer.
	/// </summary>
	[Serializable]
	public enum ToolWindowFooterStyle {
		
		/// <summary>Creates visuals like IE7 browser tabs, i.e. tabs sticking</summary>
		RaisedTab,
		
		/// <summary>Creates visuals which are a little sunken.</summary>
		SunkenBox,
		
		/// <summary>Creates visuals which are a little raised.</summary>
		FlatTab,
		
		/// <summary>Creates plain and flat look.</summary>
		FlatBox, 
		
		/// <summary>Creates raised visuals at the bottom side.</summary>
		FullRaised, 
		
		/// <summary>Creares top sided XP tab look.</summary>
		XPTab 
	};

	/// <summary>
	/// Provides the Close operation, either closing the page or closing the 
	/// whole window.
	/// </summary>
	public enum ClosingItem {
	
		/// <summary>Indicates that a <see cref="DocumentPage"/> or <see cref="ToolWindowPage"/> is closed.</summary>
		Page, 
		
		/// <summary>Indicates that the whole <see cref="ToolWindow"/> or <see cref="DocumentWindow"/> is closed, i.e. all pages.</summary>
		Window 

	};

	/// <summary>
	/// Provides the style of a title bar of a floating window.
	/// </summary>
	[Serializable]
	public enum WindowStatus
	{
		/// <summary>Indicates the window is floating and maximized.</summary>
		Maximized, 
	
		/// <summary>Indicates the window is floatiing.</summary>
		Floating, 
	
		/// <summary>Indicates the window is auto hidden.</summary>
		AutoHidden, 
	
		/// <summary>Indicates the window is docked into a <see cref="DockPanel"/>.</summary>
		Docked, 
	
		/// <summary>Indicates the window is minimized.</summary>
		Minimized, 
	
		/// <summary>Indicates no linked status is possible.</summary>
		Undefined,

		/// <summary>Indicates the window is docked and maximized within the model.</summary>
		DockedMaximized
	};

	/// <summary>
	/// Provides the direction where a close button is set.
	/// </summary>
	[Serializable]
	public enum Position
	{
		/// <summary>The close is on left of tool window caption.</summary>
		Left, 

		/// <summary>The close is on right of tool window caption.</summary>
		Right, 

		/// <summary>The close is on top of tool window caption.</summary>
		Top, 

		/// <summary>The close is on bottom of tool window caption.</summary>
		Bottom 
	}

	/// <summary>
	/// Provides the neighbor position of <see cref="FloatingForm"/> with respect to a <see cref="DockPanel"/>.
	/// </summary>
	[Serializable]
	public enum NeighborType
	{
		/// <summary>The form showing has no neighbor.</summary>
		None = 0, 
		
		/// <summary>The form showing is positioned at the margin of the model, i.e. margin context.</summary>
		Margin = 1, 
		
		/// <summary>The form showing is positioned at the content of the model, i.e. content container context.</summary>
		Content = 2, 
		
		/// <summary>The form showing is positioned inside a container, i.e. container context.</summary>
		Container = 3 
	}

	/// <summary>
	/// Provides the orientation, when a position is not enough defined.
	/// </summary>
	[Serializable]
	public enum Orientation
	{
		/// <summary>Vertical ordering, i.e. right of a left container (with respect to a vertical order) or bottom of the top container (with respect to a vertical order)</summary>
		Vertical, 
		
		/// <summary>Horizontal ordering, i.e. bottom of the left container (with respect to a horizontal order) or right of a top container (with respect to a horizontal order)</summary>
		Horizontal 
	}

	/// <summary>
	/// Provides the location status of a page.
	/// </summary>
	[Serializable]
	public enum PageStatus
	{
		/// <summary>The page is in a docked window.</summary>
		InDockedWindow,

		/// <summary>The page is in a floating window.</summary>
		InFloatingWindow,

		/// <summary>The page is in a hidden window.</summary>
		InHiddenWindow,

		/// <summary>The page has no window.</summary>
		Orphan,

		/// <summary>The page is in a window without owner.</summary>
		InOrphanWindow,

		/// <summary>The status is unknown.</summary>
		Unknown
	}

	/// <summary>
	/// Provides the popup behavior.
	/// </summary>
	[Serializable]
	public enum PopupMode
	{
		/// <summary>Pop up and select the window.</summary>
		PopupAndSelect,

		/// <summary>Only pop up the window.</summary>
		Popup
	}

	/// <summary>
	/// Provides the destination of a redock operation.
	/// </summary>
	public enum RedockDestination
	{
		/// <summary>Redock into the model.</summary>
		Model,

		/// <summary>Redock into a panel.</summary>
		Panel,

		/// <summary>Redock into a panel container.</summary>
		PanelContainer
	}

	/// <summary>
	/// Provides the action taken when a layout is restored.
	/// </summary>
	[Serializable]
	public enum RestoreLayoutAction
	{
		/// <summary>The item is ignored.</summary>
		Ignore,

		/// <summary>The item is replaced.</summary>
		Replace,

		/// <summary>The item is replaced and its pages are ignored.</summary>
		ReplaceAndIgnorePages,

		/// <summary>A new item is made and added; an item the handler supplied is not used.</summary>
		Add,

		/// <summary>A new item is made in place of any item the handler supplied.</summary>
		Create
	}

	/// <summary>
	/// Provides the item restored from a layout.
	/// </summary>
	[Serializable]
	public enum RestoreLayoutItem
	{
		/// <summary>A floating form.</summary>
		FloatingForm,

		/// <summary>An auto hide panel.</summary>
		AutoHidePanel,

		/// <summary>A docked window.</summary>
		DockedWindow
	}

	/// <summary>
	/// Provides the type of an item restored from a layout.
	/// </summary>
	[Serializable]
	public enum RestoreLayoutItemType
	{
		/// <summary>A toolwindow.</summary>
		ToolWindow,

		/// <summary>A document window.</summary>
		DocumentWindow,

		/// <summary>A placeholder.</summary>
		Placeholder,

		/// <summary>A toolwindow page.</summary>
		ToolWindowPage,

		/// <summary>A document page.</summary>
		DocumentPage
	}
}
