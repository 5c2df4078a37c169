using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using Pelmero.Collections;
using Pelmero.Windows.Forms.Docking.Theme;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// The strip along one edge of a <see cref="DockModel"/> that holds the tabs of the
	/// auto-hidden tool windows. Each window is one group of tabs, one tab per page; pointing at a
	/// tab or clicking it pops its window out over the docked windows, and the window collapses
	/// again once the mouse has left it and it is not active.
	/// </summary>
	[ToolboxItem(false)]
	public class AutoHidePanel : Panel
	{
		#region Fields
		// The thickness of a new strip; the tabs are 3 pixels thinner.
		private const int DefaultThickness = 24;
		private const int TabGap = 3;
		private const int GroupGap = 6;
		private const int StartOffset = 2;

		private Position position = Position.Left;
		private AutoHideCaptionGroupCollection groups = new AutoHideCaptionGroupCollection();
		private AutoHideCaption selectedTab;
		private AutoHideCaption hoverTab;
		private DockPanelToolWindow recordedActive;
		private Timer hoverTimer;
		private Timer watchTimer;

		/// <summary>
		/// Keeps the popped out window up whatever the mouse does, while the model works on it.
		/// </summary>
		public bool forceKeepUp;
		#endregion

		#region Events
		/// <summary>Occurs after a tab is added.</summary>
		public event AutoHideCaptionEventHandler TabAdded;
		/// <summary>Occurs after a tab is removed.</summary>
		public event AutoHideCaptionEventHandler TabRemoved;
		/// <summary>Occurs when the pin of the popped out window is toggled.</summary>
		public event AutoHideCaptionEventHandler PinToggled;
		/// <summary>Occurs after a group of tabs is added.</summary>
		public event AutoHideGroupEventHandler GroupAdded;
		/// <summary>Occurs after a group of tabs is removed.</summary>
		public event AutoHideGroupEventHandler GroupRemoved;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an empty strip for the left edge.
		/// </summary>
		public AutoHidePanel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			Width = DefaultThickness;

			hoverTimer = new Timer();
			hoverTimer.Interval = 400;
			hoverTimer.Tick += new EventHandler(hoverTimer_Tick);
			watchTimer = new Timer();
			watchTimer.Interval = 300;
			watchTimer.Tick += new EventHandler(watchTimer_Tick);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				KillMouseWatch();
				hoverTimer.Tick -= new EventHandler(hoverTimer_Tick);
				watchTimer.Tick -= new EventHandler(watchTimer_Tick);
				hoverTimer.Dispose();
				watchTimer.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Properties
		/// <summary>
		/// The groups of tabs, one for each auto-hidden tool window.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AutoHideCaptionGroupCollection Groups
		{
			get { return groups; }
		}

		/// <summary>
		/// The edge of the model the strip lies along; the strip takes the default thickness
		/// across it.
		/// </summary>
		[Browsable(false)]
		public Position Position
		{
			get { return position; }
			set
			{
				position = value;
				if (IsVertical)
					Width = DefaultThickness;
				else
					Height = DefaultThickness;
				RecalculateLayout();
				Invalidate();
			}
		}

		/// <summary>
		/// The model that holds the strip.
		/// </summary>
		[Browsable(false)]
		public DockModel Model
		{
			get { return Parent as DockModel; }
		}

		/// <summary>
		/// The tab whose window is popped out, or null.
		/// </summary>
		[Browsable(false)]
		public AutoHideCaption SelectedTab
		{
			get { return selectedTab; }
		}

		/// <summary>
		/// Whether the strip lies along the left or the right edge, with its tabs upright.
		/// </summary>
		[Browsable(false)]
		public bool IsVertical
		{
			get { return position == Position.Left || position == Position.Right; }
		}

		/// <summary>
		/// Whether the text of the upright tabs reads from the bottom up, as on the left edge.
		/// </summary>
		[Browsable(false)]
		public bool ReverseTextDirection
		{
			get { return position == Position.Left; }
		}

		/// <summary>
		/// Whether the strip is painted with the theme of its model.
		/// </summary>
		[Browsable(false)]
		public bool IsThemed
		{
			get { return Model != null && Model.IsThemed; }
		}

		/// <summary>
		/// The theme of the model, or null.
		/// </summary>
		[Browsable(false)]
		public DockTheme Theme
		{
			get { return Model != null ? Model.Theme : null; }
		}
		#endregion

		#region Groups and tabs
		/// <summary>
		/// Adds an empty group and returns its index.
		/// </summary>
		public int CreateCaptionGroup()
		{
			AutoHideCaptionGroup group = new AutoHideCaptionGroup();
			int index = groups.Add(group);
			OnGroupAdded(new AutoHideGroupEventArgs(group, index));
			return index;
		}

		/// <summary>
		/// Removes a group with its tabs.
		/// </summary>
		public void RemoveCaptionGroup(AutoHideCaptionGroup group)
		{
			int index = groups.IndexOf(group);
			if (index < 0)
				return;
			if (selectedTab != null && group.Captions.Contains(selectedTab))
				UnselectTab(selectedTab, false);
			RemoveTabs(group);
			groups.Remove(group);
			OnGroupRemoved(new AutoHideGroupEventArgs(group, index));
			RecalculateLayout();
			Invalidate();
		}

		/// <summary>
		/// Adds a tab to the group for each page of the window; the window is the one each of
		/// them pops out. The window's own tab strip is hidden meanwhile.
		/// </summary>
		public void AddTab(AutoHideCaptionGroup group, DockPanelToolWindow window)
		{
			DockPanelToolWindowPage selected = window.SelectedPage;
			for (int i = 0; i < window.Pages.Count; i++)
			{
				DockPanelToolWindowPage page = window.Pages[i];
				AutoHideCaption caption = new AutoHideCaption(this, page.Selector, window);
				group.Captions.Add(caption);
				if (page == selected || group.Current == null)
					group.Current = caption;
				OnTabAdded(new AutoHideCaptionEventArgs(caption, group));
			}
			window.HideFooter();
			RecalculateLayout();
			Invalidate();
		}

		/// <summary>
		/// Gives the window its own tab strip back as it leaves the strip.
		/// </summary>
		public void RestoreTabs(DockPanelToolWindow window)
		{
			window.Footer.RefreshLayout();
		}

		/// <summary>
		/// Drops the groups that have no tab left and forgets a selection whose tab is gone.
		/// </summary>
		public void CleanUp()
		{
			for (int i = groups.Count - 1; i >= 0; i--)
			{
				if (groups[i].Captions.Count == 0)
				{
					AutoHideCaptionGroup group = groups[i];
					groups.Remove(group);
					OnGroupRemoved(new AutoHideGroupEventArgs(group, i));
				}
			}
			if (selectedTab != null && GetGroup(selectedTab) == null)
				selectedTab = null;
			if (hoverTab != null && GetGroup(hoverTab) == null)
				hoverTab = null;
			RecalculateLayout();
			Invalidate();
		}

		/// <summary>
		/// Removes every tab; the groups stay.
		/// </summary>
		public void Clear()
		{
			KillMouseWatch();
			if (selectedTab != null)
				UnselectTab(selectedTab, false);
			foreach (AutoHideCaptionGroup group in groups)
				RemoveTabs(group);
			hoverTab = null;
			recordedActive = null;
			RecalculateLayout();
			Invalidate();
		}

		/// <summary>
		/// The group that holds the tab, or null.
		/// </summary>
		public AutoHideCaptionGroup GetGroup(AutoHideCaption caption)
		{
			if (caption == null)
				return null;
			foreach (AutoHideCaptionGroup group in groups)
			{
				if (group.Captions.Contains(caption))
					return group;
			}
			return null;
		}

		/// <summary>
		/// The group whose tabs pop out the window, or null.
		/// </summary>
		public AutoHideCaptionGroup GetGroupByPanel(DockPanelToolWindow window)
		{
			foreach (AutoHideCaptionGroup group in groups)
			{
				foreach (AutoHideCaption caption in group.Captions)
				{
					if (caption.PopupPanel == window)
						return group;
				}
			}
			return null;
		}

		/// <summary>
		/// Makes the tab the one of its group that shows its text.
		/// </summary>
		public void ExpandTab(AutoHideCaption caption)
		{
			AutoHideCaptionGroup group = GetGroup(caption);
			if (group == null)
				return;
			if (group.Current != caption)
				group.Current = caption;
			RecalculateLayout();
			Invalidate();
		}

		private void RemoveTabs(AutoHideCaptionGroup group)
		{
			AutoHideCaption[] captions = new AutoHideCaption[group.Captions.Count];
			group.Captions.CopyTo(captions, 0);
			group.Captions.Clear();
			foreach (AutoHideCaption caption in captions)
			{
				// A window the strip put into the model to pop it out, hidden again by now,
				// leaves the model with its tabs.
				DockPanelToolWindow window = caption.PopupPanel;
				if (window != null && window.Parent != null && window.Parent == Parent && !window.Visible)
					window.Parent.Controls.Remove(window);
				OnTabRemoved(new AutoHideCaptionEventArgs(caption, group));
				caption.Dispose();
			}
			group.Current = null;
		}
		#endregion

		#region Popping out and collapsing
		/// <summary>
		/// Pops out the window of the page, showing that page.
		/// </summary>
		public void Popup(DockPanelToolWindowPage page)
		{
			AutoHideCaption caption = FindCaption(page.Selector);
			if (caption != null)
				SelectTab(caption);
		}

		/// <summary>
		/// Collapses the popped out window.
		/// </summary>
		public void Collapse()
		{
			if (selectedTab != null)
				UnselectTab(selectedTab, true);
		}

		/// <summary>
		/// Hides the window of the tab if it is popped out. The strip is repainted only when
		/// <paramref name="refresh"/> is set; callers that rebuild the strip next pass false.
		/// </summary>
		public void UnselectTab(AutoHideCaption caption, bool refresh)
		{
			if (caption == null || caption != selectedTab)
				return;
			watchTimer.Stop();
			selectedTab = null;
			recordedActive = null;
			caption.Selected = false;
			DockPanelToolWindow window = caption.PopupPanel;
			if (window != null)
				window.Visible = false;
			if (refresh)
				Invalidate();
		}

		/// <summary>
		/// Notes that the popped out window was activated, so that it stays up while it is
		/// active.
		/// </summary>
		public void RecordActive(DockPanelToolWindow window)
		{
			recordedActive = window;
		}

		/// <summary>
		/// Passes a click on the pin of the popped out window on to <see cref="PinToggled"/>.
		/// </summary>
		public void NotifyPinToggled()
		{
			AutoHideCaption caption = selectedTab;
			if (caption == null)
				return;
			OnPinToggled(new AutoHideCaptionEventArgs(caption, GetGroup(caption)));
		}

		/// <summary>
		/// Stops watching the mouse; the popped out window stays as it is.
		/// </summary>
		public void KillMouseWatch()
		{
			hoverTimer.Stop();
			watchTimer.Stop();
			hoverTab = null;
		}

		private void SelectTab(AutoHideCaption caption)
		{
			DockModel model = Model;
			DockPanelToolWindow window = caption.PopupPanel;
			if (model == null || window == null)
				return;
			if (selectedTab != null && selectedTab != caption)
				UnselectTab(selectedTab, false);

			ExpandTab(caption);
			DockPanelToolWindowPage page = window.Pages.GetPageBySelector(caption.Selector);
			if (page != null && window.SelectedPage != page)
				window.ActivatePage(page);

			if (window.Parent != model)
				model.Controls.Add(window);
			PlacePopup(window);
			window.Visible = true;
			window.BringToFront();

			selectedTab = caption;
			caption.Selected = true;
			watchTimer.Start();
			Invalidate();
		}

		/// <summary>
		/// Lays the window over the docked windows at this edge, as long as they are across and
		/// as wide (or high) as the window was when it was hidden.
		/// </summary>
		private void PlacePopup(DockPanelToolWindow window)
		{
			Rectangle root = Model.RootContainer.Bounds;
			switch (position)
			{
				case Position.Left:
					window.SetBounds(root.Left, root.Top, Math.Min(window.Width, root.Width), root.Height);
					break;
				case Position.Right:
					int width = Math.Min(window.Width, root.Width);
					window.SetBounds(root.Right - width, root.Top, width, root.Height);
					break;
				case Position.Top:
					window.SetBounds(root.Left, root.Top, root.Width, Math.Min(window.Height, root.Height));
					break;
				case Position.Bottom:
					int height = Math.Min(window.Height, root.Height);
					window.SetBounds(root.Left, root.Bottom - height, root.Width, height);
					break;
			}
		}

		private AutoHideCaption FindCaption(DockToolWindowSelector selector)
		{
			foreach (AutoHideCaptionGroup group in groups)
			{
				foreach (AutoHideCaption caption in group.Captions)
				{
					if (caption.Selector == selector)
						return caption;
				}
			}
			return null;
		}

		private AutoHideCaption CaptionAt(Point p)
		{
			foreach (AutoHideCaptionGroup group in groups)
			{
				foreach (AutoHideCaption caption in group.Captions)
				{
					if (caption.Bounds.Contains(p))
						return caption;
				}
			}
			return null;
		}

		private void hoverTimer_Tick(object sender, EventArgs e)
		{
			hoverTimer.Stop();
			AutoHideCaption caption = CaptionAt(PointToClient(Control.MousePosition));
			if (caption != null && caption == hoverTab && caption != selectedTab)
				SelectTab(caption);
		}

		/// <summary>
		/// Collapses the window once the mouse is off the strip and the window, unless the window
		/// has the focus or is the active one, or the model keeps it up.
		/// </summary>
		private void watchTimer_Tick(object sender, EventArgs e)
		{
			if (selectedTab == null)
			{
				watchTimer.Stop();
				return;
			}
			DockPanelToolWindow window = selectedTab.PopupPanel;
			if (forceKeepUp || window == null || window.Parent == null)
				return;
			Point mouse = Control.MousePosition;
			if (RectangleToScreen(ClientRectangle).Contains(mouse)
				|| window.Parent.RectangleToScreen(window.Bounds).Contains(mouse))
				return;
			if (window.ContainsFocus || (recordedActive == window && window.Active))
				return;
			Collapse();
		}
		#endregion

		#region Mouse
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			AutoHideCaption caption = CaptionAt(new Point(e.X, e.Y));
			if (caption != hoverTab)
			{
				hoverTab = caption;
				hoverTimer.Stop();
				if (caption != null && caption != selectedTab)
					hoverTimer.Start();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			hoverTimer.Stop();
			hoverTab = null;
		}

		/// <summary>
		/// A click pops the window out at once and activates it.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			AutoHideCaption caption = CaptionAt(new Point(e.X, e.Y));
			if (caption == null)
				return;
			hoverTimer.Stop();
			if (caption != selectedTab)
				SelectTab(caption);
			DockPanelToolWindow window = caption.PopupPanel;
			if (window != null && Model != null && Model.Manager != null)
			{
				Model.Manager.SetActiveWindow(window);
				RecordActive(window);
			}
		}
		#endregion

		#region Layout and painting
		/// <summary>
		/// Places the tabs along the strip: group after group, the current tab of each group
		/// long enough for its text, the others as squares showing their image.
		/// </summary>
		private void RecalculateLayout()
		{
			int thickness = (IsVertical ? Width : Height) - TabGap;
			if (thickness <= 0)
				return;
			int across = (position == Position.Right || position == Position.Bottom) ? TabGap : 0;
			int along = StartOffset;

			// Measured on a bitmap, so that no window handle is made before the strip is shown.
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				foreach (AutoHideCaptionGroup group in groups)
				{
					if (group.Current == null && group.Captions.Count > 0)
						group.Current = group.Captions[0];
					foreach (AutoHideCaption caption in group.Captions)
					{
						caption.Orientation = IsVertical ? Orientation.Vertical : Orientation.Horizontal;
						caption.Collapsed = caption != group.Current;
						int length = thickness;
						if (!caption.Collapsed)
						{
							Size size = caption.CalculateRequiredSize(g);
							length = Math.Max(thickness, IsVertical ? size.Height : size.Width);
						}
						if (IsVertical)
							caption.SetBounds(new Rectangle(across, along, thickness, length));
						else
							caption.SetBounds(new Rectangle(along, across, length, thickness));
						along += length;
					}
					along += GroupGap;
				}
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			RecalculateLayout();
			if (selectedTab != null && selectedTab.PopupPanel != null && Model != null)
				PlacePopup(selectedTab.PopupPanel);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (IsThemed)
				e.Graphics.FillRectangle(Theme.AutoHidePanelTheme.BackBrush.GetBrush(ClientRectangle), ClientRectangle);
			else
				base.OnPaintBackground(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (AutoHideCaptionGroup group in groups)
			{
				foreach (AutoHideCaption caption in group.Captions)
				{
					if (caption.Bounds.IntersectsWith(e.ClipRectangle))
						caption.OnPaint(e.Graphics);
				}
			}
		}
		#endregion

		#region Layout saving
		/// <summary>
		/// Writes the strip with its windows and their tabs, in the form the model reads back
		/// when it restores a layout.
		/// </summary>
		public void SaveLayout(XmlTextWriter writer)
		{
			writer.WriteStartElement("AutohidePanel");
			writer.WriteAttributeString("Position", position.ToString());
			writer.WriteAttributeString("Height", Height.ToString(CultureInfo.InvariantCulture));
			writer.WriteAttributeString("Width", Width.ToString(CultureInfo.InvariantCulture));
			writer.WriteAttributeString("Visible", Visible.ToString());

			writer.WriteStartElement("Groups");
			foreach (AutoHideCaptionGroup group in groups)
			{
				if (group.Captions.Count == 0 || group.Captions[0].PopupPanel == null)
					continue;
				DockPanelToolWindow window = group.Captions[0].PopupPanel;
				writer.WriteStartElement("Group");
				writer.WriteAttributeString("Name", window.WindowName);
				writer.WriteAttributeString("CurrentCaption", Math.Max(0, group.Captions.IndexOf(group.Current)).ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("Width", window.Width.ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("Height", window.Height.ToString(CultureInfo.InvariantCulture));
				writer.WriteAttributeString("RestoreTag", window.RestoreTag);
				foreach (AutoHideCaption caption in group.Captions)
				{
					DockPanelToolWindowPage page = window.Pages.GetPageBySelector(caption.Selector);
					writer.WriteStartElement("Caption");
					writer.WriteAttributeString("CaptionText", caption.Selector.Name);
					writer.WriteAttributeString("RestoreTag", page != null ? page.RestoreTag : "");
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteEndElement();
		}
		#endregion

		#region Event raisers
		protected virtual void OnTabAdded(AutoHideCaptionEventArgs e)
		{
			if (TabAdded != null)
				TabAdded(this, e);
		}

		protected virtual void OnTabRemoved(AutoHideCaptionEventArgs e)
		{
			if (TabRemoved != null)
				TabRemoved(this, e);
		}

		protected virtual void OnPinToggled(AutoHideCaptionEventArgs e)
		{
			if (PinToggled != null)
				PinToggled(this, e);
		}

		protected virtual void OnGroupAdded(AutoHideGroupEventArgs e)
		{
			if (GroupAdded != null)
				GroupAdded(this, e);
		}

		protected virtual void OnGroupRemoved(AutoHideGroupEventArgs e)
		{
			if (GroupRemoved != null)
				GroupRemoved(this, e);
		}
		#endregion
	}
}
