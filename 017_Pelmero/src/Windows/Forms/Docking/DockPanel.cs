/*
 * Abstract base for panels hosted in a docking layout. It holds each panel's state for splitter
 * snapping, dock restrictions, size limits, tab geometry, theming, activation and window status.
 * Snap and ArrangeSnap look up the panel's node in the model tree and either collapse or restore a
 * container of the parent split, or register the panel with the parent's splitter. While a drag is
 * under way, DropSignal is called for every cursor move and writes its verdict into the manager's
 * Expected* fields, drawing a preview rectangle; KillSignal ends that preview. Model and Manager
 * are worked out afresh on every read from the parent control or the floating model, so most
 * operations do nothing while the panel is not hosted.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Pelmero.Windows.Forms.Docking.Theme;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Windows.Forms.Design;
using System.Security.Permissions;
using Pelmero.Runtime.InteropServices;

namespace Pelmero.Windows.Forms.Docking
{
	[ToolboxItem(false)]
	public abstract class DockPanel : ExtendedPanel, IThemed, IThemeOwner
	{
		#region Fields

		/// <summary>
		/// Set while Snap runs. It blocks re-entry, and it tells OnResize to leave isSnapped alone
		/// during the resize that Snap itself causes.
		/// </summary>
		private bool isSnapping = false;
		/// <summary>
		/// Width or height of the Main container, saved by a collapsing Snap and written back by
		/// the next Snap to undo the collapse.
		/// </summary>
		private int lengthBeforeSnap;
		/// <summary>
		/// True between a collapsing Snap and the Snap that restores. OnResize also clears it when
		/// the panel gets a positive size outside Snap.
		/// </summary>
		internal bool isSnapped;

		/// <summary>
		/// Backing fields for SnapLeft, SnapRight, SnapBottom and SnapTop. Each change calls
		/// ArrangeSnap with the matching side.
		/// </summary>
		private bool snapLeft;
		private bool snapRight;
		private bool snapBottom;
		private bool snapTop;

		private bool canBeMaximized;
		private bool active;
		private WindowStatus windowStatus;

		/// <summary>
		/// Created once in the constructor. Its string form is also the initial restoreTag.
		/// </summary>
		private readonly Guid guid;
		/// <summary>
		/// Screen rectangle last passed to DrawDragRectangle by DropSignal. Rectangle.Empty means
		/// none has been drawn since the last KillSignal.
		/// </summary>
		private Rectangle oldRectangle;

		private string restoreTag;
		private int resizePriority;
		/// <summary>
		/// Screen point where a drag began. DropSignal ignores moves within 25 pixels of it, then
		/// resets it to Empty so that later moves are not filtered.
		/// </summary>
		internal Point initialPoint = Point.Empty;

		private bool themeEnabled;
		private bool canClose;
		/// <summary>
		/// Stops the Active setter from running again while it is already running, for example when
		/// it deactivates another panel or calls InternalSetActiveWindow.
		/// </summary>
		private bool preventReentry;
		private Size minimumSize;
		private bool canResize;

		/// <summary>
		/// dockRestriction marks the sides of this panel that refuse drops. dockRestrictionOverride
		/// is read on the dragged window and lists the sides it may still dock to on a target that
		/// restricts them.
		/// </summary>
		private DockRestrictions dockRestriction;
		private DockRestrictions dockRestrictionOverride;
		/// <summary>
		/// When false, DropSignal lets a drop spread across a neighbor panel even if that neighbor
		/// restricts the side.
		/// </summary>
		private bool fullRestriction;

		/// <summary>
		/// The extent caps default to -1 and the percents to 100. The percent setters accept only 0
		/// through 100.
		/// </summary>
		private int maxVerticalExtent;
		private double maxVerticalPercent;

		private int maxHorizontalExtent;
		private double maxHorizontalPercent;

		/// <summary>
		/// When set, it takes precedence over the model's theme in the Theme property.
		/// </summary>
		private DockTheme themeOverride;

		/// <summary>
		/// Tab geometry values. Each setter calls RefreshLayout only on a real change, and the
		/// incline setters reject negative values.
		/// </summary>
		private int tabSpacing;
		private int tabLeftIncline;
		private int tabRightIncline;

		#endregion Fields

		#region Constructors

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.DockPanel"]/*' />
		protected DockPanel()
		{
			canBeMaximized = true;
			guid = Guid.NewGuid();
			oldRectangle = Rectangle.Empty;
			restoreTag = guid.ToString();
			themeEnabled = true;
			canClose = true;
			// Matches the DefaultValue attribute on MinimumSize, so the designer does not
			// serialize the default.
			minimumSize = new Size(45, 55);
			canResize = true;
			Border3DStyle = Border3DStyle.Adjust;
			FlatBorderColor = SystemColors.ControlDark;
			// Starting at Undefined means the first assignment of any other status counts as a
			// change and raises both status events.
			windowStatus = WindowStatus.Undefined;
			fullRestriction = true;

			// -1 for both extent caps matches their DefaultValue attributes.
			maxVerticalExtent = -1;
			maxVerticalPercent = 100.0;

			maxHorizontalExtent = -1;
			maxHorizontalPercent = 100.0;
		}

		#endregion Constructors

		#region Events

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.ActiveChanged"]/*' />
		public event EventHandler ActiveChanged;

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.ThemeEnabledChanged"]/*' />
		public event EventHandler ThemeEnabledChanged;

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.CanResizeChanged"]/*' />
		public event EventHandler CanResizeChanged;

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.CanCloseChanged"]/*' />
		public event EventHandler CanCloseChanged;

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.WindowStatusChanged"]/*' />
		public event EventHandler WindowStatusChanged;

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.WindowStatusChanging"]/*' />
		public event EventHandler WindowStatusChanging;

		#endregion Events

		#region Methods

		/// <summary>
		/// Toggles the collapse of this panel's side in its parent split. c1 is the container of
		/// the parent's Split child and c2 that of its Main child; only c2 is ever resized. A first
		/// call saves c2's length. It then sets c2 to 0 if this panel is in Main, or to c1+c2 if
		/// this panel is in Split. For example, with c1=200 and c2=300 and the panel in Split, it
		/// saves 300 and sets c2 to 500; the next call sets c2 back to 300. Splits that are not
		/// vertical use Height instead of Width.
		/// </summary>
		internal void Snap()
		{
			// Resizing c2 can lead back here through resize handling, so a call made while Snap is
			// running is ignored.
			if (isSnapping)
				return;

			this.isSnapping = true;
			if (Model != null)
			{
				DockModelTreeNode node = Model.SearchContent(this);
				if (node != null)
				{
					DockModelTreeNode parent = node.Parent;
					if (parent != null)
					{
						if (parent.Split != null && parent.Main != null)
						{
							DockContainer c1 = parent.Split.Container;
							DockContainer c2 = parent.Main.Container;

							if (c1 != null && c2 != null)
							{
								if (!this.isSnapped)
								{
									switch (parent.SplitType)
									{
										case DockContainerSplit.Vertical:
											lengthBeforeSnap = c2.Width;
											if (node.IsInMain())
												c2.Width = 0;
											else
												c2.Width = c1.Width + c2.Width;
											break;
										default:
											lengthBeforeSnap = c2.Height;
											if (node.IsInMain())
												c2.Height = 0;
											else
												c2.Height = c1.Height + c2.Height;
											break;
									}
								}
								else
								{
									switch (parent.SplitType)
									{
										case DockContainerSplit.Vertical:
											c2.Width = lengthBeforeSnap;
											break;
										default:
											c2.Height = lengthBeforeSnap;
											break;

									}
								}

								// Toggled only when both containers exist, so a call that finds no
								// node, parent or containers leaves the snapped state as it was.
								this.isSnapped = !this.isSnapped;
							}
						}
					}
				}
			}
			this.isSnapping = false;
		}

		/// <summary>
		/// Registers this panel with the parent's splitter only when the requested side matches the
		/// panel's position. In a vertical split that is right for the main child and left for
		/// the split child; in other splits it is bottom for main and top for split.
		/// </summary>
		internal void ArrangeSnap(Alignment align)
		{
			if (Model != null)
			{
				DockModelTreeNode node = Model.SearchContent(this);
				if (node != null)
				{
					DockModelTreeNode parent = node.Parent;

					if (parent != null)
					{
						// Proceeds only when the parent node holds no content of its own, so its
						// container is the one that carries the splitter.
						if (parent.Content == null)
						{
							DockContainer c = parent.Container;
							if (c != null)
							{
								DockSplitter sp = c.DockSplitter;
								if (sp != null)
								{
									switch (parent.SplitType)
									{
										case DockContainerSplit.Vertical:
											if (align == Alignment.Right && node.IsInMain())
											{
												sp.SetSnapPanel(this);
												return;
											}
											if (align == Alignment.Left && node.IsInSplit())
											{
												sp.SetSnapPanel(this);
												return;
											}
											// A side that does not match the panel's position in
											// the split leaves the splitter unchanged.
											break;

										default:
											if (align == Alignment.Bottom && node.IsInMain())
											{
												sp.SetSnapPanel(this);
												return;
											}
											if (align == Alignment.Top && node.IsInSplit())
											{
												sp.SetSnapPanel(this);
												return;
											}
											break;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only tool windows and documents have pages. A panel of any other type is left as it is.
		/// </summary>
		internal void NotifyPages()
		{
			// Notify all of our Pages that they may need to update their status:
			DockPanelToolWindow toolWindow = this as DockPanelToolWindow;
			if (toolWindow != null)
				foreach (DockPanelToolWindowPage page in toolWindow.Pages)
					page.NotifyStatusChanged();
			else
			{
				DockPanelDocument document = this as DockPanelDocument;
				if (document != null)
					foreach (DockPanelDocumentPage page in document.Pages)
						page.NotifyStatusChanged();
			}
		}

		/// <summary>
		/// Called for every cursor move during a drag, with the screen point p and the manager that
		/// runs the drag. It decides where a drop would land and stores the decision on the
		/// manager: ExpectedNode, ExpectedAlignment, ExpectedFloating and ExpectToolWindow. It also
		/// sets the cursor and draws a preview rectangle. The checks run in this order: a dead zone
		/// near the start point, a drag from another manager, the quarter-edge zones of this panel,
		/// spreading the drop across a neighbor, the 8-pixel edges of the root container, dropping
		/// onto this panel itself, dropping as a page onto a tool window header, and finally
		/// floating. Later checks override earlier ones.
		/// </summary>
		internal void DropSignal(Point p, DockManager man)
		{
			// The window being dragged is the manager's sourceTool, or else the captured window.
			// Its DockRestrictionOverride decides which restricted sides of this panel it may
			// still use.
			DockPanelToolWindow oldFloatingWnd = Manager.sourceTool;
			if (oldFloatingWnd == null)
				oldFloatingWnd = Manager.CapturedWindow as DockPanelToolWindow;

			// Default preview size for a floating drop. It is replaced by the manager's
			// floatingSize while floating tracking is on and that size is set.
			Size size = new Size(150, 150);
			if (!initialPoint.IsEmpty)
			{
				// Example: with a start point of (100,100), p=(115,115) gives round(sqrt(450))=21,
				// which is under 25, so the call returns. p=(120,120) gives 28, so the drag goes
				// on and initialPoint is cleared.
				int width = Math.Abs(p.X - initialPoint.X);
				int height = Math.Abs(p.Y - initialPoint.Y);
				int realDistance = Convert.ToInt32(Math.Sqrt((width * width) + (height * height)));
				if (realDistance < 25)
					return;
				initialPoint = Point.Empty;
			}

			// Set by every check that picks its own rectangle. It stops the later "drop onto this
			// panel itself" check from replacing that choice.
			bool exception = false;

			DockModel model = null;
			bool left = false;
			bool right = false;
			bool top = false;
			bool bottom = false;
			Rectangle rect = Rectangle.Empty;
			DockModelTreeNode expectedNode = null;
			// Only a panel whose parent is a DockContainer can be a target. In every other case
			// the method returns before drawing anything.
			if (Parent is DockContainer)
			{
				model = (Parent as DockContainer).RootModel;
				if (model == null)
					return;
				expectedNode = model.RootNode.SearchContent(model.RootNode, this);
			}
			if (model == null)
				return;
			// The drag belongs to another manager. The preview is a floating rectangle at p, moved
			// back by this model manager's deltas when it is tracking. Both managers are marked as
			// expecting a float, and the method stops here.
			if (model.Manager != man)
			{
				man.ExpectedFloating = true;

				rect = new Rectangle(p, new Size(size.Width, size.Height));
				rect.X -= (model.Manager.IsFloatingTracking ? model.Manager.deltaX : 0);
				rect.Y -= (model.Manager.IsFloatingTracking ? model.Manager.deltaY : 0);
				exception = true;
				model.Manager.ExpectedNode = null;
				model.Manager.ExpectedFloating = true;
				System.Windows.Forms.Cursor.Current = CursorShapes.MoveObject;
				if (oldRectangle != rect)
				{
					if (oldRectangle != Rectangle.Empty)
					{
						PaintManager.DrawDragRectangle(oldRectangle, Model);
					}
					PaintManager.DrawDragRectangle(rect, Model);
					oldRectangle = rect;
				}
				return;
			}

			model.Manager.ExpectedFloating = false;
			if (model.Manager.IsFloatingTracking && !model.Manager.floatingSize.IsEmpty)
			{
				size = new Size(model.Manager.floatingSize.Width, model.Manager.floatingSize.Height);
			}

			// Each zone is a quarter strip of the panel's screen rectangle. Example: a 400x200
			// panel at (0,0) has a left zone at x 0..100, a right zone at x 300..400, a top zone
			// at y 0..50 and a bottom zone at y 150..200. A corner lies in two zones; the top and
			// bottom checks run later, so they win and clear left and right.
			Rectangle my = this.ClientRectangle;
			my = this.RectangleToScreen(my);

			Rectangle left_r = my;
			left_r.Width = my.Width / 4;

			Rectangle right_r = my;
			right_r.Width = my.Width / 4;
			right_r.X += my.Width - my.Width / 4;

			Rectangle top_r = my;
			top_r.Height = my.Height / 4;

			Rectangle bottom_r = my;
			bottom_r.Height = my.Height / 4;
			bottom_r.Y += my.Height - my.Height / 4;

			if (left_r.Contains(p))
			{
				rect = new Rectangle(left_r.X, left_r.Y, left_r.Width, left_r.Height);
				// A side is allowed if this panel does not restrict it, or if it restricts it but
				// the dragged window's override includes that side.
				left = (!IsRestrictedLeft || (IsRestrictedLeft && oldFloatingWnd != null && (oldFloatingWnd.DockRestrictionOverride & DockRestrictions.Left) == DockRestrictions.Left));
			}
			if (right_r.Contains(p))
			{
				rect = new Rectangle(right_r.X, right_r.Y, right_r.Width, right_r.Height);
				right = (!IsRestrictedRight || (IsRestrictedRight && oldFloatingWnd != null && (oldFloatingWnd.DockRestrictionOverride & DockRestrictions.Right) == DockRestrictions.Right));
			}
			if (top_r.Contains(p))
			{
				rect = new Rectangle(top_r.X, top_r.Y, top_r.Width, top_r.Height);
				top = (!IsRestrictedTop || (IsRestrictedTop && oldFloatingWnd != null && (oldFloatingWnd.DockRestrictionOverride & DockRestrictions.Top) == DockRestrictions.Top));
				left = false;
				right = false;
			}
			if (bottom_r.Contains(p))
			{
				rect = new Rectangle(bottom_r.X, bottom_r.Y, bottom_r.Width, bottom_r.Height);
				bottom = (!IsRestrictedBottom || (IsRestrictedBottom && oldFloatingWnd != null && (oldFloatingWnd.DockRestrictionOverride & DockRestrictions.Bottom) == DockRestrictions.Bottom));
				left = false;
				right = false;
			}

			// model cannot be null here, because earlier code returns in that case. The first
			// allowed flag sets the alignment, and the target node is this panel's own node.
			if (model != null)
			{
				if (left)
					model.Manager.ExpectedAlignment = Pelmero.Windows.Forms.Docking.Alignment.Left;
				else if (right)
					model.Manager.ExpectedAlignment = Pelmero.Windows.Forms.Docking.Alignment.Right;
				else if (top)
					model.Manager.ExpectedAlignment = Pelmero.Windows.Forms.Docking.Alignment.Top;
				else if (bottom)
					model.Manager.ExpectedAlignment = Pelmero.Windows.Forms.Docking.Alignment.Bottom;

				model.Manager.ExpectedNode = expectedNode;
			}

			// The cursor is in no allowed zone, so there is no edge target.
			if (!left && !right && !top && !bottom)
			{
				rect = Rectangle.Empty;
				model.Manager.ExpectedNode = null;
			}

			// Spreading across a neighbor. If the sibling in the parent split is a panel that
			// allows the side, the third of the zone next to the split line is tested: the bottom
			// or right third when this panel is in Main, and the top or left third when it is in
			// Split. The test uses Control.MousePosition, not p. On a hit, the preview stretches
			// to the grandparent's full height or width, and the parent node becomes the target.
			// Example: a 90-high left zone at y=0 with the panel in Main gives a hit band at y
			// 60..90.
			if (!rect.IsEmpty && model != null)
			{
				DockModelTreeNode rightNode = model.RootNode.SearchContent(model.RootNode, this);
				if (rightNode != null && rightNode.Parent != null)
				{
					DockPanel panel = null;
					bool inMain = false;
					if (rightNode.IsInMain() && rightNode.Parent.Split != null && rightNode.Parent.Split.Content != null)
					{
						panel = rightNode.Parent.Split.Content as DockPanel;
						inMain = true;
					}
					else if (rightNode.IsInSplit() && rightNode.Parent.Main != null && rightNode.Parent.Main.Content != null)
						panel = rightNode.Parent.Main.Content as DockPanel;

					if (panel != null)
					{
						if (rightNode.Parent.SplitType == DockContainerSplit.Horizontal)
						{
							// The neighbor allows the side if it does not restrict it, or if it
							// restricts it but FullRestriction is off.
							if (left && (!panel.IsRestrictedLeft || (panel.IsRestrictedLeft && !panel.FullRestriction)))
							{
								Rectangle hitRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
								if (inMain)
									hitRect.Y += 2 * rect.Height / 3;
								hitRect.Height = rect.Height / 3;
								Point pt = Control.MousePosition;
								if (hitRect.Contains(pt))
								{
									Control c = Parent;
									if (c != null)
										c = c.Parent;

									if (c != null)
									{
										rect.Height = c.Height;
										if (!inMain)
											rect.Y = c.RectangleToScreen(c.ClientRectangle).Y;
										exception = true;
										man.ExpectedNode = rightNode.Parent;
									}
								}
							}
							else if (right && (!panel.IsRestrictedRight || (panel.IsRestrictedRight && !panel.FullRestriction)))
							{
								Rectangle hitRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
								if (inMain)
									hitRect.Y += 2 * rect.Height / 3;
								hitRect.Height = rect.Height / 3;
								Point pt = Control.MousePosition;
								if (hitRect.Contains(pt))
								{
									Control c = Parent;
									if (c != null)
										c = c.Parent;

									if (c != null)
									{
										rect.Height = c.Height;
										if (!inMain)
											rect.Y = c.RectangleToScreen(c.ClientRectangle).Y;
										exception = true;
										man.ExpectedNode = rightNode.Parent;
									}
								}
							}
						}
						else
						{
							if (top && (!panel.IsRestrictedTop || (panel.IsRestrictedTop && !panel.FullRestriction)))
							{
								Rectangle hitRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
								if (inMain)
									hitRect.X += 2 * rect.Width / 3;
								hitRect.Width = rect.Width / 3;
								Point pt = Control.MousePosition;
								if (hitRect.Contains(pt))
								{
									Control c = Parent;
									if (c != null)
										c = c.Parent;

									if (c != null)
									{
										rect.Width = c.Width;
										if (!inMain)
											rect.X = c.RectangleToScreen(c.ClientRectangle).X;
										exception = true;
										man.ExpectedNode = rightNode.Parent;
									}
								}
							}
							else if (bottom && (!panel.IsRestrictedBottom || (panel.IsRestrictedBottom && !panel.FullRestriction)))
							{
								Rectangle hitRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
								if (inMain)
									hitRect.X += 2 * rect.Width / 3;
								hitRect.Width = rect.Width / 3;
								Point pt = Control.MousePosition;
								if (hitRect.Contains(pt))
								{
									Control c = Parent;
									if (c != null)
										c = c.Parent;

									if (c != null)
									{
										rect.Width = c.Width;
										if (!inMain)
											rect.X = c.RectangleToScreen(c.ClientRectangle).X;
										exception = true;
										man.ExpectedNode = rightNode.Parent;
									}
								}
							}
						}
					}
				}
			}

			// No rectangle was picked, so the preview floats at p with the default or floating
			// size, moved back by the tracking deltas.
			if (rect.IsEmpty)
			{
				rect = new Rectangle(p, new Size(size.Width, size.Height));
				rect.X -= (model.Manager.IsFloatingTracking ? model.Manager.deltaX : 0);
				rect.Y -= (model.Manager.IsFloatingTracking ? model.Manager.deltaY : 0);
				exception = true;
				model.Manager.ExpectedNode = null;
			}

			// Root edges. A cursor within 8 pixels of the root container's screen border targets
			// the root node on that side, unless the model restricts that side. Example: with the
			// border at x=0 and a width of 800, p.X=795 selects right, and the preview becomes a
			// 30-wide strip at x=770. Top and bottom clear left and right. If no edge is hit, the
			// alignment set earlier is kept.
			if (model != null)
			{
				p = Control.MousePosition;
				Rectangle border = model.RootContainer.RectangleToScreen(model.RootContainer.ClientRectangle);
				// The flags are cleared so that from here on they describe only the root edges.
				right = false;
				left = false;
				top = false;
				bottom = false;

				if ((p.X - border.X) <= 8)
					left = (!Model.IsRestrictedLeft);
				if (((border.X + border.Width) - p.X) <= 8)
					right = (!Model.IsRestrictedRight);

				if ((p.Y - border.Y) <= 8)
				{
					top = (!Model.IsRestrictedTop);
					left = false;
					right = false;
				}
				if (((border.Y + border.Height) - p.Y) <= 8)
				{
					bottom = (!Model.IsRestrictedBottom);
					left = false;
					right = false;
				}

				if (left || right || bottom || top)
				{
					exception = true;
					rect = new Rectangle(border.X, border.Y, border.Width, border.Height);
					if (left || right)
						rect.Width = 30;
					if (right)
						rect.X += border.Width - 30;
					if (top || bottom)
						rect.Height = 30;
					if (bottom)
						rect.Y += border.Height - 30;

					model.Manager.ExpectedNode = model.RootNode;
				}

				if (left)
					model.Manager.ExpectedAlignment = Pelmero.Windows.Forms.Docking.Alignment.Left;
				else if (right)
					model.Manager.ExpectedAlignment = Pelmero.Windows.Forms.Docking.Alignment.Right;
				else if (top)
					model.Manager.ExpectedAlignment = Pelmero.Windows.Forms.Docking.Alignment.Top;
				else if (bottom)
					model.Manager.ExpectedAlignment = Pelmero.Windows.Forms.Docking.Alignment.Bottom;
			}

			// The captured window is this panel and no earlier check claimed the drop. A cursor in
			// this panel's own top zone targets the panel itself as the tool window to take the
			// drop, and the preview is the whole panel. Unless a single tab is being dragged, this
			// locks the choice and skips the page checks below. Elsewhere in the panel the preview
			// floats at p, without the tracking deltas.
			bool locked = false;
			if (model != null && model.Manager.CapturedWindow == this && !exception)
			{
				if (top_r.Contains(p))
				{
					rect = this.RectangleToScreen(this.ClientRectangle);

					model.Manager.ExpectedNode = null;
					model.Manager.ExpectedFloating = false;

					model.Manager.ExpectToolWindow = this as DockPanelToolWindow;

					if (!model.Manager.floatingToolTab)
						locked = true;
				}
				else
				{
					rect = new Rectangle(p, new Size(size.Width, size.Height));
					model.Manager.ExpectedNode = null;
				}
			}

			if (model != null && !locked)
			{
				model.Manager.ExpectToolWindow = null;
				DockPanelToolWindow sourceToolWindow = this as DockPanelToolWindow;

				// A single tab is being dragged. It can be dropped onto the header of a tool
				// window other than its own. The window must accept external pages, or it must be
				// the tab's legacyParent; at design time the drop is always allowed.
				if (model.Manager.floatingToolTab)
				{
					if (sourceToolWindow != null && sourceToolWindow != model.Manager.toolSelectorToMove.ParentDockPanel)
					{
						Rectangle headRect = sourceToolWindow.Header.RectangleToScreen(sourceToolWindow.Header.ClientRectangle);

						// Only the lower half of the header takes a drop. Example: a header at
						// y=100 with a height of 20 gives a zone at y 110..120.
						headRect.Y += headRect.Height / 2;
						headRect.Height = headRect.Height / 2;

						if (headRect.Contains(p))
						{
							bool canDrop = ((sourceToolWindow.CanAcceptExternalPages) ||
								(!sourceToolWindow.CanAcceptExternalPages && model.Manager.toolSelectorToMove.ParentPage.legacyParent == sourceToolWindow));

							if (ControlManager.IsDesignTime(this))
								canDrop = true;

							if (canDrop)
							{
								rect = this.RectangleToScreen(this.ClientRectangle);
								model.Manager.ExpectToolWindow = sourceToolWindow;
								model.Manager.ExpectedNode = null;
								model.Manager.ExpectedFloating = false;
							}
						}
					}
				}
				else if (model.Manager.CapturedWindow != null)
				{
					DockPanelToolWindow capturedWindow = model.Manager.CapturedWindow as DockPanelToolWindow;
					bool supportsMultiplePageWindows = model.MultiplePageWindowsCanBecomePages ||
						(!model.MultiplePageWindowsCanBecomePages && capturedWindow != null && capturedWindow.Pages.Count == 1);

					if (capturedWindow != null && sourceToolWindow != null)
					{
						if (supportsMultiplePageWindows && capturedWindow.CanBecomePage)
						{
							Rectangle headRect = sourceToolWindow.Header.RectangleToScreen(sourceToolWindow.Header.ClientRectangle);
							headRect.Y += headRect.Height / 2;
							headRect.Height = headRect.Height / 2;
							if (headRect.Contains(p))
							{
								bool canDrop = (sourceToolWindow.CanAcceptExternalPages) ||
									(!sourceToolWindow.CanAcceptExternalPages && capturedWindow.Pages[0].legacyParent == sourceToolWindow);
								if (ControlManager.IsDesignTime(this))
									canDrop = true;

								if (canDrop)
								{
									rect = this.RectangleToScreen(this.ClientRectangle);
									model.Manager.ExpectToolWindow = sourceToolWindow;
									model.Manager.ExpectedNode = null;
									model.Manager.ExpectedFloating = false;
								}
							}
						}
					}
				}

				// No docking or page target was found, so the flags below decide whether to float.
				// The No cursor shows that the drop is refused.
				if (model.Manager.ExpectedNode == null && model.Manager.ExpectToolWindow == null)
				{
					DockPanelToolWindow capturedWindow = model.Manager.CapturedWindow as DockPanelToolWindow;
					if (capturedWindow != null)
					{
						if (!capturedWindow.CanFloat || !this.Model.ToolWindowsCanFloat || ControlManager.IsDesignTime(capturedWindow))
						{
							model.Manager.ExpectedFloating = false;
							Cursor.Current = Cursors.No;
						}
						else
						{
							model.Manager.ExpectedFloating = true;
							Cursor.Current = CursorShapes.MoveObject;
						}
					}
					else
					{
						bool canPagesFloat = false;
						// Any exception while reading the tab's panel settings, for example when
						// no tab is being moved, falls back to allowing a float.
						try
						{
							canPagesFloat = (model.Manager.toolSelectorToMove.ParentDockPanel.CanPagesFloat &&
								this.Model.ToolWindowTabsCanFloat);
						}
						catch
						{
							canPagesFloat = true;
						}

						if (canPagesFloat)
						{
							model.Manager.ExpectedFloating = true;
						}
						else
						{
							Cursor.Current = Cursors.No;
							model.Manager.ExpectedFloating = false;
						}
					}
				}
				else
				{
					Cursor.Current = CursorShapes.MoveObject;
				}
			}

			// The preview is drawn only when it changes. The old rectangle is passed to
			// DrawDragRectangle again before the new one is drawn and stored.
			if (oldRectangle != rect)
			{
				if (oldRectangle != Rectangle.Empty)
				{
					PaintManager.DrawDragRectangle(oldRectangle, Model);
				}
				PaintManager.DrawDragRectangle(rect, Model);
				oldRectangle = rect;
			}
		}

		/// <summary>
		/// Ends a drag preview. The last rectangle from DropSignal is passed to DrawDragRectangle
		/// once more and then forgotten, so the next DropSignal starts without an old rectangle.
		/// The panel is then invalidated.
		/// </summary>
		internal void KillSignal()
		{
			if (oldRectangle != Rectangle.Empty)
			{
				PaintManager.DrawDragRectangle(oldRectangle, Model);
				oldRectangle = Rectangle.Empty;
			}
			Invalidate();
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.Maximize"]/*' />
		public void Maximize()
		{
			// Does nothing when the panel is not hosted, when CanBeMaximized is false, or when the
			// model turns window maximizing off.
			if (this.Manager != null && this.Manager.Model != null &&
				this.CanBeMaximized && this.Manager.Model.EnableWindowMaximizing)
				this.Manager.Model.MaximizeWindow(this);
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.Restore"]/*' />
		public void Restore()
		{
			// Restoring is left to the model. When the panel is not hosted, nothing happens.
			if (this.Manager != null && this.Manager.Model != null)
				this.Manager.Model.RestoreWindow(this);
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.RefreshLayout"]/*' />
		public virtual void RefreshLayout()
		{
			// Here this only repaints. The tab geometry, theme and ThemeEnabled setters all call
			// it after a change, so an override that adds layout work runs for each of them.
			base.Refresh();
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.OnThemeEnabledChanged"]/*' />
		protected virtual void OnThemeEnabledChanged()
		{
			// Each raiser checks for subscribers before invoking. An override that does not call
			// base stops the event from being raised.
			if (this.ThemeEnabledChanged != null)
				this.ThemeEnabledChanged(this, EventArgs.Empty);
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.OnCanResizeChanged"]/*' />
		protected virtual void OnCanResizeChanged()
		{
			if (this.CanResizeChanged != null)
				this.CanResizeChanged(this, EventArgs.Empty);
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.OnCanCloseChanged"]/*' />
		protected virtual void OnCanCloseChanged()
		{
			if (this.CanCloseChanged != null)
				this.CanCloseChanged(this, EventArgs.Empty);
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.OnWindowStatusChanged"]/*' />
		protected virtual void OnWindowStatusChanged()
		{
			if (this.WindowStatusChanged != null)
				this.WindowStatusChanged(this, EventArgs.Empty);
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.OnWindowStatusChanging"]/*' />
		protected virtual void OnWindowStatusChanging()
		{
			if (this.WindowStatusChanging != null)
				this.WindowStatusChanging(this, EventArgs.Empty);
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.OnActiveChanged"]/*' />
		protected virtual void OnActiveChanged(EventArgs e)
		{
			if (this.ActiveChanged != null)
				this.ActiveChanged(this, e);
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.OnGotFocus"]/*' />
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			// Focus makes this panel the manager's active window, unless it already is or it is
			// auto-hidden.
			if (Model != null && Model.Manager != null && Model.Manager.ActiveWindow != this &&
				this.WindowStatus != WindowStatus.AutoHidden)
				Model.Manager.SetActiveWindow(this);
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.OnLostFocus"]/*' />
		protected override void OnLostFocus(EventArgs e)
		{
			// Only tool windows react. The handle that now has focus is read from the OS. If it
			// belongs to a control inside this same panel, nothing changes. Otherwise the tool
			// window is deactivated, and if focus moved into another panel, that panel is
			// activated.
			DockPanel otherPanel = null;
			Control focused = null;
			base.OnLostFocus(e);

			DockModel model = this.Model;
			DockPanelToolWindow toolWindow = this as DockPanelToolWindow;
			if (toolWindow != null)
			{
				bool handled = true;
				IntPtr intPtr = new IntPtr(NativeMethods.GetFocus());
				if (intPtr != IntPtr.Zero)
				{
					focused = Control.FromHandle(intPtr);
					if (focused != null)
					{
						if (model != null)
							otherPanel = model.Manager.GetDockPanelParent(focused);
						if (otherPanel == this)
							handled = false;
					}
				}

				if (handled && Model != null)
				{
					bool hide = true;
					if (otherPanel == null)
					{
						HideSelectionMode mode = Model.HideSelectionMode;

						// hide stays true in both branches of the OnDeactivated case. The only
						// difference is that lastActiveWindow is recorded when the host form is
						// not the OS active window.
						if (mode == HideSelectionMode.Never) // No hide
							hide = false;
						else if (mode == HideSelectionMode.OnDeactivated)
						{
							Form f = this.FindForm();
							IntPtr intPtr3 = new IntPtr(NativeMethods.GetActiveWindow());
							if (f != null && f.Handle != intPtr3)
							{
								hide = true;
								Model.lastActiveWindow = this;
							}
							else
								hide = true;
						}
					}

					if (hide)
						toolWindow.Active = false;

					if (otherPanel != null)
					{
						otherPanel.Active = true;

						// Setting Active to true focuses the panel itself unless it is floating,
						// so focus is handed back to the control that actually received it.
						if (focused != null && focused != otherPanel)
							focused.Focus();
					}
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.OnResize"]/*' />
		protected override void OnResize(EventArgs e)
		{
			// A panel that Snap collapsed and that later gets a positive width and height from
			// elsewhere counts as no longer snapped.
			base.OnResize(e);

			// Because calling SplitterPanelHandle(snapPanel) will fire a
			// resize event, we do not want to reset isSnapped when
			// isSnapping is true.
			if (!this.isSnapping && this.isSnapped && this.Height > 0 && this.Width > 0)
				this.isSnapped = false;
		}
		#endregion Methods

		#region Properties

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.CanBeMaximized"]/*' />
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool CanBeMaximized
		{
			get
			{
				return canBeMaximized;
			}
			set
			{
				canBeMaximized = value;

				// Turning maximizing off while the panel is docked asks the model to restore it.
				// This works only if a manager and a model exist.
				if (!canBeMaximized && this.windowStatus == WindowStatus.Docked)
					Restore();
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.SnapLeft"]/*' />
		[Category("Splitter"), DefaultValue(false)]
		public bool SnapLeft
		{
			get { return this.snapLeft; }
			set
			{
				// ArrangeSnap runs on every change, whether the flag becomes true or false. When
				// the side matches the panel's position, it registers the panel with the splitter
				// either way.
				if (this.snapLeft != value)
				{
					this.snapLeft = value;
					ArrangeSnap(Alignment.Left);
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.SnapRight"]/*' />
		[DefaultValue(false), Category("Splitter")]
		public bool SnapRight
		{
			get { return this.snapRight; }
			set
			{
				if (this.snapRight != value)
				{
					this.snapRight = value;
					ArrangeSnap(Alignment.Right);
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.SnapTop"]/*' />
		[Category("Splitter"), DefaultValue(false)]
		public bool SnapTop
		{
			get { return this.snapTop; }
			set
			{
				if (this.snapTop != value)
				{
					this.snapTop = value;
					ArrangeSnap(Alignment.Top);
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.SnapBottom"]/*' />
		[Category("Splitter"), DefaultValue(false)]
		public bool SnapBottom
		{
			get { return this.snapBottom; }
			set
			{
				if (this.snapBottom != value)
				{
					this.snapBottom = value;
					ArrangeSnap(Alignment.Bottom);
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.MaxVerticalExtent"]/*' />
		[Category("Behavior"), DefaultValue(-1)]
		public int MaxVerticalExtent
		{
			// Stored without any check. The -1 default matches the DefaultValue attribute.
			get
			{
				return this.maxVerticalExtent;
			}
			set
			{
				this.maxVerticalExtent = value;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.MaxHorizontalExtent"]/*' />
		[Category("Behavior"), DefaultValue(-1)]
		public int MaxHorizontalExtent
		{
			get
			{
				return this.maxHorizontalExtent;
			}
			set
			{
				this.maxHorizontalExtent = value;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.MaxVerticalPercent"]/*' />
		[Category("Behavior"), DefaultValue(100.0)]
		public double MaxVerticalPercent
		{
			get
			{
				return this.maxVerticalPercent;
			}
			set
			{
				// The bounds are inclusive: 0 and 100 are accepted, while 100.5 or -0.1 throws.
				if (value < 0.0 || value > 100.0)
					throw new System.ArgumentOutOfRangeException("value", value, "The percent must be between 0 and 100");
				this.maxVerticalPercent = value;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.MaxHorizontalPercent"]/*' />
		[Category("Behavior"), DefaultValue(100.0)]
		public double MaxHorizontalPercent
		{
			get
			{
				return this.maxHorizontalPercent;
			}
			set
			{
				if (value < 0.0 || value > 100.0)
					throw new System.ArgumentOutOfRangeException("value", value, "The percent must be between 0 and 100");
				this.maxHorizontalPercent = value;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.TabSpacing"]/*' />
		[Category("Appearance"), DefaultValue(0)]
		public virtual int TabSpacing
		{
			get
			{
				return this.tabSpacing;
			}
			set
			{
				// No range check here, unlike the incline setters.
				if (this.tabSpacing != value)
				{
					this.tabSpacing = value;
					this.RefreshLayout();
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.TabLeftIncline"]/*' />
		[Category("Appearance"), DefaultValue(0)]
		public virtual int TabLeftIncline
		{
			get
			{
				return this.tabLeftIncline;
			}
			set
			{
				// The check runs before the comparison, so a negative value throws even when it
				// equals the current one.
				if (value < 0)
					throw new ArgumentException("The tab inclination cannot be negative", "value");

				if (this.tabLeftIncline != value)
				{
					this.tabLeftIncline = value;
					this.RefreshLayout();
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.TabRightIncline"]/*' />
		[Category("Appearance"), DefaultValue(0)]
		public virtual int TabRightIncline
		{
			get
			{
				return this.tabRightIncline;
			}
			set
			{
				if (value < 0)
					throw new ArgumentException("The tab inclination cannot be negative", "value");
				if (this.tabRightIncline != value)
				{
					this.tabRightIncline = value;
					this.RefreshLayout();
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.FullRestriction"]/*' />
		[DefaultValue(true), Category("Behavior")]
		public bool FullRestriction
		{
			get
			{
				return fullRestriction;
			}
			// Read by DropSignal on the neighbor panel, not on the panel being targeted.
			set
			{
				fullRestriction = value;
			}
		}

		internal bool HasLeftOverride
		{
			// Reads false at design time, so designer drags ignore overrides. Otherwise it is true
			// when the override equals All or contains the Left flag.
			get
			{
				if (ControlManager.IsDesignTime(this))
					return false;

				// The other three override properties follow the same pattern for their own flag.
				return (dockRestrictionOverride == DockRestrictions.All || (dockRestrictionOverride & DockRestrictions.Left) == DockRestrictions.Left);
			}
		}

		internal bool HasTopOverride
		{
			get
			{
				if (ControlManager.IsDesignTime(this))
					return false;

				return (dockRestrictionOverride == DockRestrictions.All || (dockRestrictionOverride & DockRestrictions.Top) == DockRestrictions.Top);
			}
		}

		internal bool HasBottomOverride
		{
			get
			{
				if (ControlManager.IsDesignTime(this))
					return false;

				return (dockRestrictionOverride == DockRestrictions.All || (dockRestrictionOverride & DockRestrictions.Bottom) == DockRestrictions.Bottom);
			}
		}

		internal bool HasRightOverride
		{
			get
			{
				if (ControlManager.IsDesignTime(this))
					return false;

				return (dockRestrictionOverride == DockRestrictions.All || (dockRestrictionOverride & DockRestrictions.Right) == DockRestrictions.Right);
			}
		}

		internal bool IsRestrictedLeft
		{
			// Reads false at design time, so the designer can dock anywhere. Otherwise it is true
			// when the restriction equals All or contains the Left flag. DropSignal reads these
			// properties on both the target and its neighbor.
			get
			{
				if (ControlManager.IsDesignTime(this))
					return false;

				return (dockRestriction == DockRestrictions.All || (dockRestriction & DockRestrictions.Left) == DockRestrictions.Left);
			}
		}

		internal bool IsRestrictedRight
		{
			get
			{
				if (ControlManager.IsDesignTime(this))
					return false;

				return (dockRestriction == DockRestrictions.All || (dockRestriction & DockRestrictions.Right) == DockRestrictions.Right);
			}
		}

		internal bool IsRestrictedTop
		{
			get
			{
				if (ControlManager.IsDesignTime(this))
					return false;

				return (dockRestriction == DockRestrictions.All || (dockRestriction & DockRestrictions.Top) == DockRestrictions.Top);
			}
		}

		internal bool IsRestrictedBottom
		{
			get
			{
				if (ControlManager.IsDesignTime(this))
					return false;

				return (dockRestriction == DockRestrictions.All || (dockRestriction & DockRestrictions.Bottom) == DockRestrictions.Bottom);
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.DockRestriction"]/*' />
		[Category("Behavior")]
		[DefaultValue(typeof(DockRestrictions), "None")]
		[Editor(typeof(Pelmero.Windows.Forms.Design.FlagsEditor), typeof(UITypeEditor))]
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

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.DockRestrictionOverride"]/*' />
		[Category("Behavior")]
		[DefaultValue(typeof(DockRestrictions), "None")]
		[Editor(typeof(Pelmero.Windows.Forms.Design.FlagsEditor), typeof(UITypeEditor))]
		public DockRestrictions DockRestrictionOverride
		{
			get
			{
				return dockRestrictionOverride;
			}
			set
			{
				dockRestrictionOverride = value;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.ResizePriority"]/*' />
		[Browsable(true),
		Category("Behavior"),
		DefaultValue(0),
		Description("Gets or sets the minimum size for the panel."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual int ResizePriority
		{
			get
			{
				return resizePriority;
			}
			set
			{
				resizePriority = value;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.MinimumSize"]/*' />
		[Browsable(true),
		Category("Behavior"),
		DefaultValue(typeof(Size), "45, 55"),
		Description("Gets or sets the minimum size for the panel."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Size MinimumSize
		{
			get
			{
				return minimumSize;
			}
			set
			{
				minimumSize = value;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.RestoreTag"]/*' />
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string RestoreTag
		{
			get
			{
				return restoreTag;
			}
			set
			{
				restoreTag = value;
			}
		}

		internal DockPanelType PanelType
		{
			// Any other subclass reports Unknown.
			get
			{
				if (this is DockPanelToolWindow)
					return DockPanelType.ToolWindow;
				if (this is DockPanelDocument)
					return DockPanelType.Document;
				if (this is DockPanelPlaceholder)
					return DockPanelType.Placeholder;

				return DockPanelType.Unknown;
			}
		}

		internal Guid Guid
		{
			get
			{
				return guid;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.Active"]/*' />
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Active
		{
			get
			{
				return active;
			}
			set
			{
				// The guard ends a nested set immediately. This matters when the setter
				// deactivates the other kind of panel, or when InternalSetActiveWindow sets Active
				// back.
				if (this.preventReentry)
					return;

				this.preventReentry = true;

				bool releaseActive = false;

				// The branch runs whenever the value changes, whether the new value is true or
				// false. A tool window deactivates the manager's active document, and a document
				// deactivates the active tool window. The change event fires before the header and
				// any floating form are updated.
				if (this.active != value)
				{
					this.active = value;
					OnActiveChanged(EventArgs.Empty);
					DockPanelToolWindow toolWindow = this as DockPanelToolWindow;
					if (toolWindow != null)
					{
						if (this.Manager != null)
						{
							DockPanel lastActive = Manager.ActiveWindow;
							if (lastActive != null && lastActive is DockPanelDocument)
								lastActive.Active = false;
						}

						toolWindow.Header.SetActive(value);

						if (toolWindow.IsAutoHidden && toolWindow.FloatingModel != null)
						{
							toolWindow.FloatingModel.Manager.SetActiveWindow(null);
						}

						// For a floating tool window, the floating form is activated and focused,
						// and the later this.Focus call is skipped.
						if (toolWindow.IsFloating)
						{
							FloatingForm form = toolWindow.FindForm() as FloatingForm;
							if (form != null)
							{
								form.Activate();
								form.Focus();
								releaseActive = true;
							}
						}
					}
					else if (this is DockPanelDocument && this.Manager != null)
					{
						DockPanel lastActive = Manager.ActiveWindow;
						if (lastActive != null && lastActive is DockPanelToolWindow)
							lastActive.Active = false;
					}
				}

				// This runs even when the value did not change, so setting true on an already
				// active panel focuses it and registers it with the manager again.
				if (value)
				{
					if (!releaseActive)
						this.Focus();

					if (this.Manager != null)
					{
						this.Manager.InternalSetActiveWindow(this);
					}
				}

				this.preventReentry = false;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.CanResize"]/*' />
		[Browsable(true), Category("Behavior"), DefaultValue(true), Description("Gets or sets a boolean value that specifies if the user can resize the window's container."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool CanResize
		{
			get
			{
				return canResize;
			}
			set
			{
				// The event fires only on a real change.
				if (canResize != value)
				{
					canResize = value;
					OnCanResizeChanged();
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.CanClose"]/*' />
		[Browsable(true), Category("Behavior"), DefaultValue(true), Description("Gets or sets a boolean value that specifies if the user can close the window."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool CanClose
		{
			get
			{
				return canClose;
			}
			set
			{
				if (canClose != value)
				{
					canClose = value;
					OnCanCloseChanged();
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.WindowStatus"]/*' />
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WindowStatus WindowStatus
		{
			get
			{
				return this.windowStatus;
			}
			set
			{
				// The Changing event fires while the old status is still stored. Then the tool
				// window's pin is synced: Docked makes sure PinVertical is on, and AutoHidden
				// makes sure it is off. Only after that does the Changed event fire.
				if (this.WindowStatus != value)
				{
					OnWindowStatusChanging();
					this.windowStatus = value;

					DockPanelToolWindow toolWindow = this as DockPanelToolWindow;
					if (toolWindow != null)
					{
						if (value == WindowStatus.Docked && !toolWindow.Header.PinVertical)
							toolWindow.Header.UpdatePin(true);
						if (value == WindowStatus.AutoHidden && toolWindow.Header.PinVertical)
							toolWindow.Header.UpdatePin(false);
					}

					OnWindowStatusChanged();

					// Pages are told of the change only when the new status is Undefined and the
					// manager is not suppressing notifications. The loop is the same as in
					// NotifyPages.
					if (Model != null && Model.Manager != null &&
						!Model.Manager.suppressNotify &&
						this.windowStatus == WindowStatus.Undefined)
					{
						if (toolWindow != null)
						{
							foreach (DockPanelToolWindowPage page in toolWindow.Pages)
								page.NotifyStatusChanged();
						}
						else
						{
							DockPanelDocument document = this as DockPanelDocument;
							if (document != null)
								foreach (DockPanelDocumentPage page in document.Pages)
									page.NotifyStatusChanged();
						}
					}

				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.Model"]/*' />
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockModel Model
		{
			get
			{
				// Lookup order: a floating tool window's own FloatingModel, then the parent
				// DockContainer's RootModel, then a parent that is itself a DockModel. In every
				// other case the result is null. It is recomputed on each read, so reparenting the
				// panel changes the result at once.
				if (this is DockPanelToolWindow && (this as DockPanelToolWindow).IsFloating)
					return (this as DockPanelToolWindow).FloatingModel;

				DockContainer container = this.Parent as DockContainer;
				if (container != null)
					return container.RootModel;

				DockModel model = this.Parent as DockModel;
				if (model != null)
					return model;

				return null;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.Manager"]/*' />
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockManager Manager
		{
			get
			{
				// Null whenever Model is null. Many members here check for that before they use
				// the manager.
				DockModel model = this.Model;
				if (model == null)
					return null;

				return model.Manager;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.TabIndex"]/*' />
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public int TabIndex
		{
			// Same behaviour as the base TabIndex. The attributes only hide it from the property
			// grid and from the editor.
			get { return base.TabIndex; }
			set { base.TabIndex = value; }
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.ThemeOverride"]/*' />
		public DockTheme ThemeOverride
		{
			get
			{
				return themeOverride;
			}
			set
			{
				// Makes this panel the owner of the new theme, then refreshes. Setting null only
				// clears the field.
				themeOverride = value;
				if (themeOverride != null)
					themeOverride.ThemeOwner = this;
				this.RefreshLayout();
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.IsThemed"]/*' />
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsThemed
		{
			get
			{
				// Needs ThemeEnabled as well as a resolved Theme. Theme alone ignores
				// ThemeEnabled.
				return this.ThemeEnabled && Theme != null;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.ThemeEnabled"]/*' />
		[NotifyParentProperty(true), DefaultValue(true), RefreshProperties(RefreshProperties.All), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Gets or sets a boolean value that specifies if the panel will be painted with a theme."), Category("Behavior")]
		public bool ThemeEnabled
		{
			get
			{
				return this.themeEnabled;
			}
			set
			{
				if (this.themeEnabled != value)
				{
					this.themeEnabled = value;
					this.OnThemeEnabledChanged();
					this.RefreshLayout();
				}
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.Theme"]/*' />
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DockTheme Theme
		{
			get
			{
				// The override wins. Otherwise the model's theme is used only when the model
				// reports itself themed, and null is returned when there is no model.
				if (this.themeOverride != null)
					return this.themeOverride;

				DockModel model = Model;
				if (model != null && model.IsThemed)
					return model.Theme;

				return null;
			}
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.RepaintRequest"]/*' />
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual void RepaintRequest()
		{
			// Only repaints. LayoutRequest goes through the virtual RefreshLayout, so subclass
			// layout work runs there too.
			Refresh();
		}

		// <include file='Docs/DockPanel.xml' path='doc/docs[@for="DockPanel.LayoutRequest"]/*' />
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual void LayoutRequest()
		{
			RefreshLayout();
		}

		#endregion Properties
	}
}
