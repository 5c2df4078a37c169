/*
 * Adds to the DockModel panel its designer-visible docking policy switches, theme defaults and
 * designer serialization checks, the XML layout restore routines, and the switching of the
 * document panel between tabbed and MDI display. Layout restore walks an XML tree.
 * RestoreDockedWindows recurses through Main and Split nodes, sizes each child container by its
 * ratio, and builds tool, document or placeholder panels at Content nodes. RestoreAutoHide fills
 * the four edge auto-hide panels and ends with RecreateLayout. For every window and page, both
 * raise the restoreLayoutStep event through OnRestoreLayoutStep, so handlers can supply a
 * replacement panel or page, or ask that saved pages be skipped. SetMdiStyle uses GetDocumentPanel
 * to find the document panel and moves its page bodies into or out of the mdi container, which
 * DestroyMdi tears down; RestoreBeforeRemove does the same move back without destroying the
 * container.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Xml;
using System.Globalization;

using Pelmero;
using Pelmero.Drawing;
using Pelmero.Windows;
using Pelmero.Windows.Forms;
using Pelmero.Windows.Forms.Docking;

using Pelmero.Windows.Forms.Docking.Theme;
using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// Complete docking model including all dock panels
	/// </summary>
	public partial class DockModel : System.Windows.Forms.Panel, ISupportInitialize, Pelmero.Drawing.IBrushNotify
	{
		#region Theme

		/// <summary>
		/// Used by ShouldSerializeTheme as the baseline when the current ThemeTemplate matches none
		/// of the three predefined templates it checks, so a subclass that overrides it changes
		/// when a custom theme is written by the designer.
		/// </summary>
		protected virtual Pelmero.Windows.Forms.Docking.Theme.DockTheme DefaultTheme
		{
			get
			{
				return Pelmero.Windows.Forms.Docking.Theme.PredefinedThemes.Office2003;
			}
		}

		#endregion

		#region ThemeTemplate
		/// <summary>
		/// Baseline for both ResetThemeTemplate and ShouldSerializeThemeTemplate, so overriding it
		/// in a subclass changes what a reset restores and when the designer writes the template.
		/// </summary>
		protected virtual ThemeTemplate DefaultThemeTemplate
		{
			get
			{
				return Pelmero.Windows.Forms.Docking.ThemeTemplate.Office2003;
			}
		}
		#endregion

		#region Docking policies
		#region Tool windows

		#region MultiplePageWindowsCanBecomePages

		/// <summary>
		/// Determines wether multiple page tool windows can become pages of the model (when dragging tabs
		/// into an existing tool window)
		/// </summary>
		[	Category("Docking Policy"),
		DefaultValue(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Browsable(true)]
		public bool MultiplePageWindowsCanBecomePages
		{
			get
			{
				return multiplePageWindowsCanBecomePages;
			}
			set
			{
				multiplePageWindowsCanBecomePages = value;
			}
		}


		#endregion

		#region CanChangeToolWindowLocation



		/// <summary>
		/// Like the other policy flags carrying DefaultValue, the designer writes this into
		/// generated code only when its value differs from the attribute's value. The setter
		/// assigns only on change and raises no notification or relayout, so code that reads the
		/// flag sees the new value on its next check.
		/// </summary>
		[	Category("Docking Policy"),
		DefaultValue(true), Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool CanChangeToolWindowLocation
		{
			get
			{
				return canChangeToolWindowLocation;
			}
			set
			{
				if (canChangeToolWindowLocation != value)
				{
					canChangeToolWindowLocation = value;
				}
			}
		}


		#endregion

		#region CanChangeToolWindowTabOrder



		/// <summary>
		/// Follows the same designer pattern as CanChangeToolWindowLocation; the flag is only
		/// stored, and nothing is redrawn when it changes.
		/// </summary>
		[	Browsable(true), DefaultValue(true),
		Category("Docking Policy"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool CanChangeToolWindowTabOrder
		{
			get
			{
				return canChangeToolWindowTabOrder;
			}
			set
			{
				if (canChangeToolWindowTabOrder != value)
				{
					canChangeToolWindowTabOrder = value;
				}
			}
		}


		#endregion

		#region CanMoveToolWindowTabs



		[	DefaultValue(true), Category("Docking Policy"),
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool CanMoveToolWindowTabs
		{
			get
			{
				return canMoveToolWindowTabs;
			}
			set
			{
				if (canMoveToolWindowTabs != value)
				{
					canMoveToolWindowTabs = value;
				}
			}
		}


		#endregion

		#region ToolWindowsCanFloat



		[	Browsable(true), DefaultValue(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Docking Policy")]
		public bool ToolWindowsCanFloat
		{
			get
			{
				return toolWindowCanFloat;
			}
			set
			{
				if (toolWindowCanFloat != value)
				{
					toolWindowCanFloat = value;
				}
			}
		}


		#endregion

		#region ToolWindowTabsCanFloat



		[	DefaultValue(true), Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Docking Policy")]
		public bool ToolWindowTabsCanFloat
		{
			get
			{
				return toolWindowTabsCanFloat;
			}
			set
			{
				if (toolWindowTabsCanFloat != value)
				{
					toolWindowTabsCanFloat = value;
				}
			}
		}


		#endregion


		#region ToolWindowsCanAutoHide



		[	Browsable(true), DefaultValue(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Docking Policy")]
		public bool ToolWindowsCanAutoHide
		{
			get
			{
				return toolWindowsCanAutoHide;
			}
			set
			{
				if (toolWindowsCanAutoHide != value)
				{
					toolWindowsCanAutoHide = value;
				}
			}
		}


		#endregion

		#region ToolWindowsCanClose



		[	Browsable(true), DefaultValue(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Docking Policy")]
		public bool ToolWindowsCanClose
		{
			get
			{
				return toolWindowsCanClose;
			}
			set
			{
				if (toolWindowsCanClose != value)
				{
					toolWindowsCanClose = value;
				}
			}
		}


		#endregion





		#endregion

		#region Document windows

		#region CanChangeDocWindowTabOrder



		[	Browsable(true), DefaultValue(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Docking Policy")]
		public bool CanChangeDocWindowTabOrder
		{
			get
			{
				return canChangeDocWindowTabOrder;
			}
			set
			{
				if (canChangeDocWindowTabOrder != value)
				{
					canChangeDocWindowTabOrder = value;
				}
			}
		}


		#endregion

		#region CanMoveDocWindowTab



		[	Browsable(true), DefaultValue(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Docking Policy")]
		public bool CanMoveDocWindowTab
		{
			get
			{
				return canMoveDocWindowTab;
			}
			set
			{
				if (canMoveDocWindowTab != value)
				{
					canMoveDocWindowTab = value;
				}
			}
		}


		#endregion

		#region DocWindowsCanClose



		[	Browsable(true), DefaultValue(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Docking Policy")]
		public bool DocWindowsCanClose
		{
			get
			{
				return docWindowsCanClose;
			}
			set
			{
				if (docWindowsCanClose != value)
				{
					docWindowsCanClose = value;
				}
			}
		}


		#endregion

		#endregion

		#region Panels

		#region CanResizeFloatingWindows
		
		/// <summary>
		/// Unlike the policy flags above, this property and EnableWindowMaximizing carry no
		/// Category, DefaultValue or serialization attributes, so they appear outside the Docking
		/// Policy group in the property grid.
		/// </summary>
		public bool CanResizeFloatingWindows
		{
			get
			{
				return canResizeFloatingWindows; 
			}
			set
			{
				canResizeFloatingWindows = value;
			}
		}
		#endregion

		#region EnableWindowMaximizing


		public bool EnableWindowMaximizing
		{
			get
			{
				return canMaximizeWindows;
			}
			set
			{
				canMaximizeWindows = value;
			}
		}


		#endregion

		#endregion

		#endregion

		#region HideSelectionMode
		public HideSelectionMode HideSelectionMode
		{
			get
			{
				return hideSelectionMode;
			}
			set
			{
				// Enum.IsDefined rejects any integer that matches no declared member, for example
				// a value cast from an out-of-range int, and the designer-oriented
				// InvalidEnumArgumentException reports the offending number.
				if(!Enum.IsDefined(typeof(HideSelectionMode), value))
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(HideSelectionMode));
				if(value != hideSelectionMode) 
				{
					hideSelectionMode = value;
					// Only the active window is repainted, and only when it is a tool window; when
					// a document is active, or no window is, nothing is invalidated here.
					if(ActiveWindow != null)
					{
						DockPanelToolWindow tool = ActiveWindow as DockPanelToolWindow;
						if(tool != null)
							tool.Invalidate();
					}
				}
			}
		}
		#endregion

		#region Restore

		/// <summary>
		/// Expects node's children to be group elements, one per edge, each with a Position
		/// attribute naming a Position member. A group's first child holds one element per
		/// auto-hidden tool window, and those elements' children carry one CaptionText per page.
		/// Groups without Position are skipped, and an unknown Position name makes Enum.Parse
		/// throw.
		/// </summary>
		private void RestoreAutoHide(XmlNode node)
		{
			bool ignorePages = false;
			string restoreTag;

			RestoreLayoutEventArgs rleventArg;
			AutoHidePanel leftAutoHidePanel = null;

			Position panPosition;
			XmlNode autoHideNode, captionNode, autoHideToolNode;
			int i;
			string autoHideNodeCaption;
			int autoHideNodeCurrentCaption, autoHideNodeWidth, autoHideNodeHeight;
			DockPanelToolWindow windows;

			foreach (XmlNode autoHideGroupNode in node.ChildNodes)
			{
				if (autoHideGroupNode.Attributes["Position"] != null)
				{
					// The local leftAutoHidePanel holds whichever edge panel the group names; any
					// Position outside the four edges leaves it null, and the whole group is then
					// skipped.
					panPosition = (Position)Enum.Parse(typeof(Position),autoHideGroupNode.Attributes["Position"].Value);

					switch (panPosition)
					{
						case Position.Top:
							leftAutoHidePanel = topAutoHidePanel;
							break;
						case Position.Left:
							leftAutoHidePanel = this.leftAutoHidePanel;
							break;
						case Position.Bottom:
							leftAutoHidePanel = bottomAutoHidePanel;
							break;
						case Position.Right:
							leftAutoHidePanel = rightAutoHidePanel;
							break;
						default:
							leftAutoHidePanel = null;
							break;
					}

					if (leftAutoHidePanel != null)
					{
						// Height, Width and Visible are applied only when present, so absent
						// attributes keep the panel's current values; int.Parse with the invariant
						// culture and bool.Parse throw on malformed text.
						if (autoHideGroupNode.Attributes["Height"] != null)
						{
							leftAutoHidePanel.Height = int.Parse(autoHideGroupNode.Attributes["Height"].Value,CultureInfo.InvariantCulture);
						}
						if (autoHideGroupNode.Attributes["Width"] != null)
						{
							leftAutoHidePanel.Width = int.Parse(autoHideGroupNode.Attributes["Width"].Value,CultureInfo.InvariantCulture);
						}
						if (autoHideGroupNode.Attributes["Visible"] != null)
						{
							leftAutoHidePanel.Visible = bool.Parse(autoHideGroupNode.Attributes["Visible"].Value);
						}
						if (autoHideGroupNode.HasChildNodes)
						{
							// Only the group's first child is read as the window list; any further
							// children of the group are ignored.
							autoHideNode = autoHideGroupNode.ChildNodes[0];
							if (autoHideNode.HasChildNodes)
							{
								autoHideToolNode = autoHideNode;

								for (i = 0; i < autoHideToolNode.ChildNodes.Count; i++)
								{
									autoHideNode= autoHideToolNode.ChildNodes[i];			
									autoHideNodeCaption = "";
									// Per-window defaults: no Name gives an empty caption, no
									// CurrentCaption gives index 0, and a missing Width or Height
									// gives 200. A bare element therefore restores a 200x200
									// window whose first caption is expanded, provided its group
									// has one.
									autoHideNodeCurrentCaption = 0;

									if (autoHideNode.Attributes["Name"] != null)
									{
										autoHideNodeCaption = autoHideNode.Attributes["Name"].Value;
									}
									if (autoHideNode.Attributes["CurrentCaption"] != null)
									{
										autoHideNodeCurrentCaption = int.Parse(autoHideNode.Attributes["CurrentCaption"].Value,CultureInfo.InvariantCulture);
									}
									if (autoHideNode.Attributes["Width"] != null)
									{
										autoHideNodeWidth = int.Parse(autoHideNode.Attributes["Width"].Value,CultureInfo.InvariantCulture);
									}
									else
									{
										autoHideNodeWidth = 200;
									}
									if (autoHideNode.Attributes["Height"] != null)
									{
										autoHideNodeHeight = int.Parse(autoHideNode.Attributes["Height"].Value,CultureInfo.InvariantCulture);
									}
									else
									{
										autoHideNodeHeight = 200;
									}

									// Reset for each window, so a ReplaceAndIgnorePages answer for
									// one window does not suppress the pages of the next.
									ignorePages = false;
									windows = null;

									if (autoHideNode.Attributes["Name"] != null)
									{
										autoHideNodeCaption = autoHideNode.Attributes["Name"].Value;
									}
									if (autoHideNode.Attributes["RestoreTag"] != null)
									{
										restoreTag = autoHideNode.Attributes["RestoreTag"].Value;
									}
									else
									{
										restoreTag = "";
									}
									// Raise restore layout event for this step
									// check result and if overridden add, ignore
									// or replace with alternative
									rleventArg = new RestoreLayoutEventArgs(
										RestoreLayoutItem.AutoHidePanel,
										RestoreLayoutItemType.ToolWindow,
										autoHideNodeCaption,
										restoreTag);
									// Handlers answer through the same args object; Action and
									// Panel are read back right after the call.
									OnRestoreLayoutStep(rleventArg);
									// A panel is taken from the handler only when it both chooses
									// a non-Add action and supplies one; otherwise a fresh tool
									// window with the saved caption is created. The cast throws if
									// the supplied panel is not a DockPanelToolWindow.
									if (rleventArg.Action == RestoreLayoutAction.Add
										|| rleventArg.Panel == null)
									{
										// No replacements! Create new panel
										windows = new DockPanelToolWindow(autoHideNodeCaption);
									}
									else
									{
										// replacement! Take given panel
										windows = (DockPanelToolWindow)rleventArg.Panel;
									}

									// The saved size is applied with Dock and Anchor cleared, so
									// neither docking nor anchoring resizes the window away from
									// the saved width and height.
									windows.Dock = DockStyle.None;
									windows.Anchor = AnchorStyles.None;
									windows.Size = new Size(autoHideNodeWidth, autoHideNodeHeight);

									if (rleventArg.Action == RestoreLayoutAction.ReplaceAndIgnorePages)
									{
										// Ignore any page settings. Used if developer
										// wants to layout pages himself
										ignorePages = true;
									}

									if (!ignorePages)
									{
										// Child elements without a CaptionText attribute are
										// skipped. Each page raises its own step event, and
										// restoreTag is overwritten with the page's own tag, or
										// empty when it has none.
										foreach (XmlNode captionNodes in autoHideNode.ChildNodes)
										{
											if (captionNodes.Attributes["CaptionText"] != null)
											{
												autoHideNodeCaption = captionNodes.Attributes["CaptionText"].Value;
												// Raise restore layout event for this step
												// check result and if overridden add, ignore
												// or replace with alternative
												if (captionNodes.Attributes["RestoreTag"] != null)
												{
													restoreTag = captionNodes.Attributes["RestoreTag"].Value;
												}
												else
												{
													restoreTag = "";
												}
												rleventArg = new RestoreLayoutEventArgs(
													RestoreLayoutItem.AutoHidePanel,
													RestoreLayoutItemType.ToolWindowPage,
													autoHideNodeCaption,
													restoreTag);
												OnRestoreLayoutStep(rleventArg);
												// A replacement page is detached with
												// SetParentInternal(null) before it is added to this
												// window's Pages. Without a replacement, a new page
												// with the saved caption and no content is added.
												if (rleventArg.Action != RestoreLayoutAction.Add
													&& rleventArg.ToolWindowPage != null)
												{
													// replacement! Give back to panel
													rleventArg.ToolWindowPage.SetParentInternal(null);
													windows.Pages.Add(rleventArg.ToolWindowPage);
												}
												else
												{
													// No replacements! Create new page
													windows.AddPage(autoHideNodeCaption, null);
												}
											}
										}
									}

									// The shared suspended flag is held true around the insertion
									// into the edge panel and the status change below, and cleared
									// once the window is AutoHidden.
									suspended = true;
									windows.Footer.SetAllSelectorsMenu(false,false,false,true);
									// Every restored window gets a new caption group of its own,
									// and indexToPut is that group's position in Groups.
									int indexToPut = leftAutoHidePanel.CreateCaptionGroup();
									leftAutoHidePanel.AddTab(leftAutoHidePanel.Groups[indexToPut], windows);
									// The bounds check stops a saved index from a different page
									// count from throwing. With two captions, CurrentCaption 1
									// makes the second current and expands it, while 2 or -1
									// leaves the group without a current caption set here.
									if (autoHideNodeCurrentCaption >= 0 && autoHideNodeCurrentCaption < leftAutoHidePanel.Groups[indexToPut].Captions.Count)
									{
										leftAutoHidePanel.Groups[indexToPut].Current = leftAutoHidePanel.Groups[indexToPut].Captions[autoHideNodeCurrentCaption];
										leftAutoHidePanel.ExpandTab(leftAutoHidePanel.Groups[indexToPut].Captions[autoHideNodeCurrentCaption]);
									}
									leftAutoHidePanel.PinToggled += new AutoHideCaptionEventHandler(leftAutoHidePanel_PinToggled);
									// CurrentHidePlace links the window back to its edge panel
									// before its status becomes AutoHidden.
									windows.CurrentHidePlace = leftAutoHidePanel;
									windows.WindowStatus = WindowStatus.AutoHidden;
									suspended = false;
								}
							}
						}
					}
				}
			}
			// Runs once after every group has been processed, not once per window.
			RecreateLayout();
		}

		/// <summary>
		/// Rebuilds one level of the docking tree from node into treeNode, then recurses into the
		/// Main and Split children, passing each the container size computed from the ratios. size
		/// is the area available to treeNode.
		/// </summary>
		private void RestoreDockedWindows(XmlNode node, DockModelTreeNode treeNode, Size size)
		{

			// XmlNode.Attributes is null for non-element nodes such as text or comments, so these,
			// like elements without children, end the recursion here.
			if (node.Attributes == null || !node.HasChildNodes)
			{
				return;
			}

			bool ignorePages = false;
			string restoreTag;
			RestoreLayoutEventArgs rleventArg;

			// Take attributes from node and put them in the desired variables
			DockContainerSplit splitType = DockContainerSplit.Horizontal;
			int mainRatio = 0;
			int splitRatio = 0;
			XmlNode mainNode = null;
			XmlNode splitNode = null;

			if (node.Attributes["SplitType"] != null)
			{
				// An unknown SplitType name makes Enum.Parse throw; when the attribute is absent,
				// Horizontal is kept.
				splitType = (DockContainerSplit)Enum.Parse(typeof(DockContainerSplit), node.Attributes["SplitType"].Value);
			}
			if (node.Attributes["MainRatio"] != null)
			{
				try
				{
					// NumberStyles.AllowDecimalPoint lets a value such as "60.0" parse as 60. Text
					// that is not a whole number, such as "60.5" or "abc", throws and is replaced
					// by 50; the same holds for SplitRatio below.
					mainRatio = int.Parse(node.Attributes["MainRatio"].Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
				}
				catch {mainRatio = 50;}
			}
			if (node.Attributes["SplitRatio"] != null)
			{
				try
				{
					splitRatio = int.Parse(node.Attributes["SplitRatio"].Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
				}
				catch {splitRatio = 50;}
			}

			// Ratios above 100 fall back to 50 before the sum check below.
			if (mainRatio > 100)
			{
				mainRatio = 50;
			}
			if (splitRatio > 100)
			{
				splitRatio = 50;
			}
			// Kind of sanity check
			if (mainRatio + splitRatio != 100)
			{
				// SplitRatio is always derived from MainRatio when the two do not add to 100.
				// MainRatio "70" with no SplitRatio gives 70/30, MainRatio 150 with SplitRatio 50
				// becomes 50/50, and no MainRatio at all gives 0/100.
				splitRatio = 100 - mainRatio;
			}
			
			// Setup tree node and layout, set split ratio
			treeNode.SplitType = splitType;

			// The first child is read as Main or Content and the second as Split; later children
			// are ignored, and element names are matched case-sensitively.
			if (node.ChildNodes.Count > 0)
			{
				mainNode = node.ChildNodes[0];
				if (node.ChildNodes.Count > 1)
				{
					splitNode = node.ChildNodes[1];
				}
			}

			if (mainNode != null && mainNode.Name == "Main")
			{
				// AddMain and AddSplit create the child tree nodes that the recursion at the end
				// fills in. A first child named Content instead makes treeNode a leaf that holds a
				// panel.
				treeNode.AddMain();
			}

			if (splitNode != null && splitNode.Name == "Split")
			{
				treeNode.AddSplit();
			}

			if (mainNode != null && mainNode.Name == "Content")
			{
				int activeIndex = -1;
				int counter = 0;
				// A missing Type attribute is treated as a placeholder, and Status counts as
				// maximized only for the exact text "Maximized".
				string typeInfo = "Placeholder";
				string caption = "";
				bool maxed = false;
				if (mainNode.Attributes["Type"] != null)
				{
					typeInfo = mainNode.Attributes["Type"].Value;
				}
				if (mainNode.Attributes["Status"] != null 
					&& mainNode.Attributes["Status"].Value == "Maximized")
				{
					maxed = true;
				}
				// Content
				bool ccloseInfo = true;
				// The content flags default to true and the restrictions to None when their
				// attributes are absent. bool.Parse accepts "true" or "false" in any letter case
				// and throws on other text.
				bool cresizeInfo = true;
				bool cautoHideInfo = true;
				bool cfloatInfo = true;
				bool cheaderInfo = true;
				bool cfooterInfo = true;
				AutoHideSide cautoHideSideInfo = AutoHideSide.Auto;
				DockRestrictions restrictionsInfo = DockRestrictions.None;

				if (mainNode.Attributes["HeaderVisible"] != null)
				{
					cheaderInfo = bool.Parse(mainNode.Attributes["HeaderVisible"].Value);
				}
				if (mainNode.Attributes["FooterVisible"] != null)
				{
					cfooterInfo = bool.Parse(mainNode.Attributes["FooterVisible"].Value);
				}
				if (mainNode.Attributes["CanClose"] != null)
				{
					ccloseInfo = bool.Parse(mainNode.Attributes["CanClose"].Value);
				}
				if (mainNode.Attributes["CanResize"] != null)
				{
					cresizeInfo = bool.Parse(mainNode.Attributes["CanResize"].Value);
				}
				if (mainNode.Attributes["DockRestrictions"] != null)
				{
					restrictionsInfo = (DockRestrictions)Enum.Parse(typeof(DockRestrictions), mainNode.Attributes["DockRestrictions"].Value);
				}
				// Panel
				if (typeInfo == "ToolWindow")
				{
					// CanAutoHide, CanFloat and AutoHideSide are read only for tool windows.
					if (mainNode.Attributes["CanAutoHide"] != null)
					{
						cautoHideInfo = bool.Parse(mainNode.Attributes["CanAutoHide"].Value);
					}
					if (mainNode.Attributes["CanFloat"] != null)
					{
						cfloatInfo = bool.Parse(mainNode.Attributes["CanFloat"].Value);
					}
					if (mainNode.Attributes["AutoHideSide"] != null)
					{
						cautoHideSideInfo = (AutoHideSide)Enum.Parse(typeof(AutoHideSide), mainNode.Attributes["AutoHideSide"].Value);
					}
					bool minimized = false;
					Size sizeMinInfo = Size.Empty;
					// The mere presence of Minimized marks the window minimized, whatever its
					// value. SizeBeforeMin is expected as "width,height", for example "300,200".
					// Malformed numbers are swallowed and the size stays Size.Empty. Unlike the
					// other numbers in this method, these two are parsed with the current culture.
					if (mainNode.Attributes["Minimized"] != null)
					{
						minimized= true;
						try
						{
							if (mainNode.Attributes["SizeBeforeMin"] != null)
							{
								string[] sizes = mainNode.Attributes["SizeBeforeMin"].Value.Split(',');
								if (sizes.Length == 2)
								{
									sizeMinInfo = new Size(int.Parse(sizes[0]), int.Parse(sizes[1]));
								}
							}
						}
						catch{}
					}

					ignorePages = false;
					DockPanelToolWindow toolWindow = null;

					if (mainNode.Attributes["Name"] != null)
					{
						caption = mainNode.Attributes["Name"].Value;
					}
					if (mainNode.Attributes["RestoreTag"] != null)
					{
						restoreTag = mainNode.Attributes["RestoreTag"].Value;
					}
					else
					{
						restoreTag = "";
					}
					// Raise restore layout event for this step
					// check result and if overridden add, ignore
					// or replace with alternative
					rleventArg = new RestoreLayoutEventArgs(
						RestoreLayoutItem.DockedWindow,
						RestoreLayoutItemType.ToolWindow,
						caption,
						restoreTag);
					OnRestoreLayoutStep(rleventArg);
					// The saved flags are applied only to a newly created window. A replacement
					// keeps its own CanClose, CanResize and similar settings, and only its header
					// and footer visibility are forced.
					if (rleventArg.Action == RestoreLayoutAction.Add
						|| rleventArg.Panel == null)
					{
						// No replacements! Create new panel
						toolWindow = new DockPanelToolWindow(caption);
						if (restoreTag.Length > 0)
						{
							toolWindow.RestoreTag	= restoreTag;
						}
						toolWindow.CanClose		= ccloseInfo;
						toolWindow.CanResize	= cresizeInfo;
						toolWindow.DockRestriction	= restrictionsInfo;
						toolWindow.CanFloat		= cfloatInfo;
						toolWindow.CanAutoHide	= cautoHideInfo;
						toolWindow.AutoHideSide	= cautoHideSideInfo;
						toolWindow.HeaderVisible	= cheaderInfo;
						toolWindow.FooterVisible	= cfooterInfo;
					}
					else
					{
						// Replacement! Take the panel
						toolWindow = (DockPanelToolWindow)rleventArg.Panel;
						// also set header and footer, since they are not by implication
						// when adding a DocPanel that has them both hidden
						//
						toolWindow.HeaderVisible = cheaderInfo;
						toolWindow.FooterVisible = cfooterInfo;
					}

					// The body container and the window itself are made visible for new and
					// replacement windows alike.
					toolWindow.BodyContainer.Visible = true;
					toolWindow.Visible = true;

					if (rleventArg.Action == RestoreLayoutAction.ReplaceAndIgnorePages)
					{
						// Ignore any page settings. Used if developer
						// wants to layout pages himself
						ignorePages = true;
					}

					if (!ignorePages)
					{
						// Pages are read from the children of the Content element's first child.
						// counter advances for every child, named or not, so Active refers to a
						// position in that list.
						foreach (XmlNode content in mainNode.ChildNodes[0])
						{
							// Determine Active page
							if (content.Attributes["Active"] != null && content.Attributes["Active"].Value == "true")
							{
								// If several pages are marked active, the last one wins.
								activeIndex = counter;
							}
							if (content.Attributes["Name"] != null)
							{
								caption = content.Attributes["Name"].Value;
								// Raise restore layout event for this step
								// check result and if overridden add, ignore
								// or replace with alternative
								if (content.Attributes["RestoreTag"] != null)
								{
									restoreTag = content.Attributes["RestoreTag"].Value;
								}
								else
								{
									restoreTag = "";
								}
								rleventArg = new RestoreLayoutEventArgs(
									RestoreLayoutItem.DockedWindow,
									RestoreLayoutItemType.ToolWindowPage,
									caption,
									restoreTag);
								OnRestoreLayoutStep(rleventArg);
								if (rleventArg.Action != RestoreLayoutAction.Add
									&& rleventArg.ToolWindowPage != null)
								{
									// replacement! Give back to panel
									rleventArg.ToolWindowPage.SetParentInternal(null);
									toolWindow.Pages.Add(rleventArg.ToolWindowPage);
								}
								else
								{
									// No replacements! Create new page
									toolWindow.AddPage(caption, null);
								}
							}

							counter++;
						}

						// Activate the active page
						if (activeIndex != -1)
						{
							// Uses the counter-based index: with pages A and B where B is marked
							// Active, activeIndex is 1 and the second page is activated.
							toolWindow.ActivatePage(activeIndex);
						}

						// This overrides the FooterVisible value taken from the attribute. Two or
						// more pages show the footer, a single page shows it only when
						// ShowSingleTabs is true, and no pages hide it. When pages are ignored,
						// the saved value stands.
						bool footerShow = toolWindow.Pages.Count > 1 || (toolWindow.Pages.Count == 1 && ShowSingleTabs);
						toolWindow.FooterVisible = footerShow;
					}
					treeNode.Content = toolWindow;
					toolWindow.WindowStatus = WindowStatus.Docked;

					if (maxed)
					{
						// Only one panel is recorded for maximizing; a later maximized Content
						// anywhere in the tree overwrites an earlier one.
						toMaximize = toolWindow;
					}

					if (minimized)
					{
						// Minimized windows accumulate in toMinimize together with their
						// pre-minimize size; this method does not apply either state itself.
						this.toMinimize.Add(toolWindow);
						toolWindow.SizeBeforeMin = sizeMinInfo;
					}
				}
				else if (typeInfo == "Document")
				{
					// For documents, the step event gets an empty caption and only the element's
					// RestoreTag; the content flags read above are not applied.
					ignorePages = false;
					DockPanelDocument docWindow = null;

					if (mainNode.Attributes["RestoreTag"] != null)
					{
						restoreTag = mainNode.Attributes["RestoreTag"].Value;
					}
					else
					{
						restoreTag = "";
					}
					// Raise restore layout event for this step
					// check result and if overridden add, ignore
					// or replace with alternative
					rleventArg = new RestoreLayoutEventArgs(
						RestoreLayoutItem.DockedWindow,
						RestoreLayoutItemType.DocumentWindow,
						"",
						restoreTag);
					OnRestoreLayoutStep(rleventArg);
					if (rleventArg.Action == RestoreLayoutAction.Add
						|| rleventArg.Panel == null)
					{
						// No replacements! Create new panel
						docWindow = new DockPanelDocument();
					}
					else
					{
						// replacement! Take the panel
						docWindow = (DockPanelDocument)rleventArg.Panel;
					}

					if (rleventArg.Action == RestoreLayoutAction.ReplaceAndIgnorePages)
					{
						// Ignore any page settings. Used if developer
						// wants to layout pages himself
						ignorePages = true;
					}

					if (!ignorePages)
					{
						foreach (XmlNode content in mainNode.ChildNodes[0])
						{
							// Determine Active page
							if (content.Attributes["Active"] != null && content.Attributes["Active"].Value == "true")
							{
								activeIndex = counter;
							}
							if (content.Attributes["Name"] != null)
							{
								caption = content.Attributes["Name"].Value;

								// Raise restore layout event for this step
								// check result and if overridden add, ignore
								// or replace with alternative
								if (content.Attributes["RestoreTag"] != null)
								{
									restoreTag = content.Attributes["RestoreTag"].Value;
								}
								else
								{
									restoreTag = "";
								}
								rleventArg = new RestoreLayoutEventArgs(
									RestoreLayoutItem.DockedWindow,
									RestoreLayoutItemType.DocumentPage,
									caption,
									restoreTag);
								OnRestoreLayoutStep(rleventArg);
								if (rleventArg.Action != RestoreLayoutAction.Add
									&& rleventArg.DocumentPage != null)
								{
									// replacement! Give back to panel
									rleventArg.DocumentPage.SetParentInternal(null);
									docWindow.Pages.Add(rleventArg.DocumentPage);
								}
								else
								{
									// No replacements! Create new page
									DockPanelDocumentPage page = new DockPanelDocumentPage(docWindow, caption);
									docWindow.Pages.Add(page);

									if (content.Attributes["DockPadding"] != null)
									{
										string[] dockPaddingInfo = content.Attributes["DockPadding"].Value.Split(',');
										page.Body.DockPadding.Top = int.Parse(dockPaddingInfo[0]);
										page.Body.DockPadding.Left = int.Parse(dockPaddingInfo[1]);
										page.Body.DockPadding.Bottom = int.Parse(dockPaddingInfo[2]);
										page.Body.DockPadding.Right = int.Parse(dockPaddingInfo[3]);
									}
								}
							}

							counter++;
						}

						// Activate the active page
						if (activeIndex != -1)
						{
							docWindow.ActivatePage(activeIndex);
						}
					}
					treeNode.Content = docWindow;
					docWindow.WindowStatus = WindowStatus.Docked;

					if (maxed)
					{
						toMaximize = docWindow;
					}
				}
				else if (typeInfo == "Placeholder")
				{
					if (mainNode.Attributes["RestoreTag"] != null)
					{
						restoreTag = mainNode.Attributes["RestoreTag"].Value;
					}
					else
					{
						restoreTag = "";
					}
					// Raise restore layout event for this step
					// check result and if overridden add, ignore
					// or replace with alternative
					rleventArg = new RestoreLayoutEventArgs(
						RestoreLayoutItem.DockedWindow,
						RestoreLayoutItemType.Placeholder,
						"",
						restoreTag);
					OnRestoreLayoutStep(rleventArg);
					// As with the other panel types, the handler's panel is used only for a
					// non-Add action with a non-null panel, and the cast throws if it is not a
					// DockPanelPlaceholder.
					if (rleventArg.Action == RestoreLayoutAction.Add
						|| rleventArg.Panel == null)
					{
						// No replacements! Create new panel
						treeNode.Content = new DockPanelPlaceholder();
					}
					else
					{
						// replacement! Take the panel
						treeNode.Content = (DockPanelPlaceholder)rleventArg.Panel;
					}

					((DockPanelPlaceholder)treeNode.Content).WindowStatus = WindowStatus.Docked;
				}
				else
				{
					// This shouldn't happen
					throw new XmlException("Invalid panel type in file");
				}
			}
			
			// With both children present, a Horizontal split divides the height and a Vertical
			// split divides the width. For example, 400x300 with ratios 70/30 gives Main 400x210
			// and Split 400x90. Integer division truncates, so a height of 301 still yields 210
			// and 90.
			if (treeNode.Main != null && treeNode.Split != null)
			{
				if (treeNode.SplitType == DockContainerSplit.Horizontal)
				{
					treeNode.Main.ContainerSize = new Size(size.Width, size.Height * mainRatio / 100);
					treeNode.Split.ContainerSize = new Size(size.Width, size.Height * splitRatio / 100);
				}
				else
				{
					treeNode.Main.ContainerSize = new Size(size.Width * mainRatio / 100, size.Height);
					treeNode.Split.ContainerSize = new Size(size.Width * splitRatio / 100, size.Height);
				}
			}
			else
			{
				// With only one child present, that child takes the whole size regardless of the
				// ratios.
				if (treeNode.Main != null)
				{
					treeNode.Main.ContainerSize = size;
				}
				if (treeNode.Split != null)
				{
					treeNode.Split.ContainerSize = size;
				}
			}

			if (treeNode.Main != null)
			{
				// Recursion enters the first child of the Main or Split element, so each such
				// element wraps exactly one nested layout node, and the ContainerSize computed
				// above becomes that node's available size.
				RestoreDockedWindows(mainNode.FirstChild, treeNode.Main, treeNode.Main.ContainerSize);
			}

			if (treeNode.Split != null)
			{
				RestoreDockedWindows(splitNode.FirstChild, treeNode.Split, treeNode.Split.ContainerSize);
			}
		}

		/// <summary>
		/// Raises restoreLayoutStep synchronously with this model as sender; the restore methods
		/// read the handler's answer from e immediately afterwards. An override can answer before,
		/// or instead of, event subscribers.
		/// </summary>
		protected virtual void OnRestoreLayoutStep(RestoreLayoutEventArgs e)
		{
			if (this.restoreLayoutStep != null)
			{
				restoreLayoutStep(this, e);
			}
		}
		#endregion
		
		#region Theme
		/// <summary>
		/// Follows the designer Reset convention; the brush it sets is exactly the one
		/// ShouldSerializeMdiContainerBackBrush treats as default.
		/// </summary>
		public virtual void ResetMdiContainerBackBrush()
		{
			this.MdiContainerBackBrush = new BrushEx(SystemColors.AppWorkspace);
		}
		
		public virtual void ResetTheme()
		{
			ThemeTemplate	= Pelmero.Windows.Forms.Docking.ThemeTemplate.Office2003;
		}

		public virtual void ResetThemeTemplate()
		{
			// Paired with ShouldSerializeThemeTemplate: after this reset, that method returns
			// false, so the designer writes no template.
			ThemeTemplate	= DefaultThemeTemplate;
		}
		#endregion

		#region ShouldSerialize
		protected internal virtual bool ShouldSerializeMdiContainerBackBrush()
		{
			// Only a solid brush in SystemColors.AppWorkspace counts as default; every other solid
			// colour and every non-solid brush style is serialized.
			if(this.mdiContainerBackBrush.Style == BrushStyle.Solid)
				return !this.mdiContainerBackBrush.BackColor.Equals(SystemColors.AppWorkspace);
			return true;
		}

		protected internal virtual bool ShouldSerializeTheme()
		{
			// A null theme is never written.
			if(this.Theme == null) return false;
			// Each predefined template is compared with its matching predefined theme. For
			// example, template VisualStudioIde with a theme equal to
			// PredefinedThemes.VisualStudioIde is not written, while any edited theme under that
			// template is.
			if(this.ThemeTemplate == Pelmero.Windows.Forms.Docking.ThemeTemplate.Office2003)
				return !Theme.Equals(Pelmero.Windows.Forms.Docking.Theme.PredefinedThemes.Office2003);
			if(this.ThemeTemplate == Pelmero.Windows.Forms.Docking.ThemeTemplate.VisualStudioIde)
				return !Theme.Equals(Pelmero.Windows.Forms.Docking.Theme.PredefinedThemes.VisualStudioIde);
			if(this.ThemeTemplate == Pelmero.Windows.Forms.Docking.ThemeTemplate.Whidbey)
				return !Theme.Equals(Pelmero.Windows.Forms.Docking.Theme.PredefinedThemes.Whidbey);

			// For any other template, the comparison falls back to DefaultTheme.
			return !Theme.Equals(this.DefaultTheme);
		}

		protected internal virtual bool ShouldSerializeThemeTemplate()
		{
			return this.themeTemplate != this.DefaultThemeTemplate;
		}

		internal bool ShouldSerializeRootNode()
		{
			// The root node is written only when the model holds at least one panel in AllPanels.
			return this.AllPanels.Count > 0;
		}
		#endregion

		/// <summary>
		/// Returns the last DockPanelDocument found in Panels, or null when there is none.
		/// </summary>
		internal DockPanelDocument GetDocumentPanel()
		{
			DockPanelDocument dockdoc = null;
			int count = 0;
			foreach(DockPanel dockp in this.Panels)
			{
				if(dockp is DockPanelDocument)
				{
					dockdoc = (DockPanelDocument)dockp;
					count++;
				}
			}

			// MdiWindows allows a single document panel. With two or more, mdiStyle is set back to
			// TabbedDocuments before the exception is thrown, so the field does not stay at
			// MdiWindows after the failure; SetMdiStyle lets the exception propagate.
			if(count > 1 && this.mdiStyle == DockDocumentMdiStyle.MdiWindows)
			{
				this.mdiStyle = DockDocumentMdiStyle.TabbedDocuments;
				throw new ApplicationException("Cannot set the MdiStyle to MdiWindows in a model with more than 1 DockPanelDocument!");
			}

			return dockdoc;
		}

        /// <summary>
        /// Returns every MDI child's body to doc.BodyContainer and reselects a page, but leaves the
        /// mdi container itself in place. It does nothing when doc or mdi is null.
        /// </summary>
        private void RestoreBeforeRemove(DockPanelDocument doc)
		{
			if(doc != null && mdi != null)
			{
				//we have some mdi children that are MdiPanelBody
				//we have to remove the form
				//put the contained body inside the document container
				//and restore the docking

				Form[] children = this.mdi.MdiChildren;

				// The active form's body is captured before any body moves, because once a control
				// is added to BodyContainer it is no longer in the form's Controls.
				Form af = mdi.GetActiveForm();
				DockPanelDocumentBody body = null;
				if(af != null && af.Controls.Count > 0)
					body = af.Controls[0] as DockPanelDocumentBody;

				// children is an array taken before the loop, so removing panels does not change
				// what is iterated; only each form's first control is moved.
				for(int i = 0; i < children.Length; i++)
				{
					Form f = (Form)children[i];
					if(f.Controls.Count > 0)
					{
						Control c = f.Controls[0];
						this.mdi.RemovePanel(c);
						doc.BodyContainer.Controls.Add(c);
					}
				}
				// Every page is deselected, and the document's active body and header selector are
				// cleared, so the activation below starts from no selection.
				foreach(DockPanelDocumentPage page in doc.Pages)
				{
					page.SelectedInternal = false;
				}

				doc.ActiveBodyInternal = null;
				doc.Header.ActiveSelectorInternal = null;

				// The page whose body was in the active MDI form is preferred. If there was no
				// active form or no matching page, the first page is activated; an empty document
				// stays without an active page.
				if(body != null)
				{
					DockPanelDocumentPage page = doc.Pages.GetPageByBody(body);
					if(page != null)
						doc.ActivatePage(page);
				}
				if(doc.ActiveBodyInternal == null && doc.Pages.Count > 0)
					doc.ActivatePage(0);

				doc.RefreshLayout();
			}
		}

		private void DestroyMdi()
		{
			// StopMdi runs before Dispose, and nulling both fields is what the mdi != null checks
			// in SetMdiStyle and RestoreBeforeRemove depend on.
			if(this.mdi != null)
			{
				this.mdi.StopMdi();
				this.mdi.Dispose();
				this.mdi = null;
				this.mdiDocument = null;
			}
		}

		/// <summary>
		/// Applies mdiStyle to the model's document panel, returning at once when there is none. An
		/// exception from GetDocumentPanel for several documents propagates to the caller.
		/// </summary>
		private void SetMdiStyle()
		{
			DockPanelDocument doc = GetDocumentPanel();

			if(doc == null)
				return;

			if(mdiStyle == DockDocumentMdiStyle.MdiWindows)
			{
				// Without a containing form there is nothing to host MDI children, so MdiWindows
				// returns here and leaves the tabbed layout in place, footer included.
				Form form = this.FindForm();
				if(form == null) // we don't have an MDI
					return;

                mdi = new DockPanelMdiContainer(form, doc, this, doc);
				this.mdiDocument = doc;

                //hide the pages...
                doc.BodyContainer.Visible = false;
				doc.Header.Visible = false;
                //move all the bodies to the MDI container

                Control aCtrl = doc.ActiveBodyInternal;
				// The active body is saved before this loop. Each pass removes the control at
				// index 0, so the loop ends once BodyContainer is empty. Document bodies take
				// their page selector's name as the MDI title, and any other control gets an empty
				// title.
				while(doc.BodyContainer.Controls.Count > 0)
				{
					Control c = doc.BodyContainer.Controls[0];
					string text = "";
					DockPanelDocumentBody body = c as DockPanelDocumentBody;
					if(body != null)
					{
						DockPanelDocumentPage page = doc.Pages.GetPageByBody(body);
						text = page.Selector.GetActualName();
					}
					ControlManager.Remove(doc.BodyContainer.Controls, c);
					mdi.AddPanel(c, text);
				}
				// Activating the saved body keeps the same page in front after the move; when the
				// document had no active body, the container's own choice stands.
				if(aCtrl != null)
				{
					mdi.Activate(aCtrl);
				}

                mdi.Relayout();
			}
			else if(this.mdi != null) //we must remove the MDI!!
			{
				// Showing the body container and header undoes the hiding done when MDI was set
				// up. The moving and reselecting below mirror RestoreBeforeRemove, after which the
				// container is destroyed.
				doc.BodyContainer.Visible = true;
				doc.Header.Visible = true;

				// This branch needs an MDI container. It is reached when the style is not
				// MdiWindows and a container exists.
				Form[] children = this.mdi.MdiChildren;

				Form af = mdi.GetActiveForm();
				DockPanelDocumentBody body = null;
				if(af != null && af.Controls.Count > 0)
					body = af.Controls[0] as DockPanelDocumentBody;

				for(int i = 0; i < children.Length; i++)
				{
					Form f = (Form)children[i];
					if(f.Controls.Count > 0)
					{
						Control c = f.Controls[0];
						this.mdi.RemovePanel(c);
						doc.BodyContainer.Controls.Add(c);
					}
				}
				foreach(DockPanelDocumentPage page in doc.Pages)
				{
					page.SelectedInternal = false;
				}

				doc.ActiveBodyInternal = null;
				doc.Header.ActiveSelectorInternal = null;

				if(body != null)
				{
					DockPanelDocumentPage page = doc.Pages.GetPageByBody(body);
					if(page != null)
						doc.ActivatePage(page);
				}

				if(doc.ActiveBodyInternal == null && doc.Pages.Count > 0)
					doc.ActivatePage(0);

				// DestroyMdi runs only after every body has been moved out of the MDI child forms
				// and a page has been reactivated.
				this.DestroyMdi();
				doc.RefreshLayout();
				doc.Header.Refresh();
			}

			// Every path that reaches here hides the document footer and refreshes the document.
			// AdjustMdiClient runs only when a container still exists, which happens only after
			// the MdiWindows branch.
			doc.SuspendLayout();
			doc.Footer.Visible = false;
			doc.ResumeLayout();
			doc.Refresh();
			if(this.mdi != null) this.mdi.AdjustMdiClient();
		}
	}
}
