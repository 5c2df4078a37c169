/*
 * Draws and manages a row of document tabs next to a control box with left, right and close
 * buttons. Tabs are kept in order in selectors, and firstVisibleSelector is the scroll offset.
 * When layoutDirty is set, ComputeLayout runs on the next paint: it rebuilds visibleSelectors with
 * the tabs that fit from that offset and sets the button states. ActivateDocument raises
 * ActiveDocumentChanged; closing asks BeforeClose, raises ActiveDocumentClosing, removes the tab
 * and activates a neighbour. A mouse press activates a tab, and dragging with the left button
 * reorders the active tab.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pelmero.Windows.Forms.Docking	
	{
	public class DockPanelDocumentHeader : DockPanelHeader
		{
		#region Events and Delegates
		
		public event EventHandler CloseRequested;
		public event EventHandler RightRequested;
		public event EventHandler LeftRequested;

		public event EventHandler ActiveDocumentChanged;
		public event EventHandler ActiveDocumentClosing;
		public event BeforeCloseEventHandler BeforeClose;
		#endregion Events and Delegates

		#region Constructors
		public DockPanelDocumentHeader()
			: base()
			{
			controlBox = new DockDocumentHeaderControlBox();
				
			controlBox.Dock = DockStyle.Right;
			// Padding keeps the right-docked control box off the top, right and bottom edges.
			this.DockPadding.Top = 2;
			this.DockPadding.Right = 2;
			this.DockPadding.Bottom = 3;

			controlBox.LeftPressed += new EventHandler(OnMoveLeftRequested);
			controlBox.RightPressed += new EventHandler(OnMoveRightRequested);
			controlBox.ClosePressed += new EventHandler(OnCloseRequested);
			
			selectors = new DockDocumentSelectorCollection (this);
			

			allowDragging = true;

			visibleSelectors = new DockDocumentVisibleSelectorCollection (this);

			base.BackColor = SystemColors.Info;
			base.Height = DefaultHeight;
			this.Controls.Add (controlBox);

			// The view starts at the first tab, so left scrolling is off; ComputeLayout sets all
			// arrow states again on each layout.
			controlBox.DisableLeft (true);

			// Double buffering with all painting in WM_PAINT and user paint lets OnPaint draw the
			// whole header in one pass.
			SetStyle (ControlStyles.DoubleBuffer, true);
			SetStyle (ControlStyles.AllPaintingInWmPaint, true);
			SetStyle (ControlStyles.UserPaint, true);
			}
		#endregion Constructors

		#region Public Methods

		public int AddDocument (string name, bool activate)
			{
			DockDocumentSelector selector = new DockDocumentSelector(name);
			int index = selectors.Add (selector);
			if (activate) ActivateDocument(index);

			layoutDirty = true;

			return index;
			}

		/// <summary>
		/// Looks the tab up with the collection's name indexer; nothing is removed when that yields
		/// null.
		/// </summary>
		public void RemoveDocument ( string name )
			{
			DockDocumentSelector selector = selectors[name];
			if (selector != null) selectors.Remove (selector);
			}

		public void RemoveDocument ( int index)
			{
			// Out-of-range indices are ignored.
			if (index>=0 && index < selectors.Count) selectors.RemoveAt (index);
			}

		public void ActivateDocument (int index)
			{
			// Out-of-range indices, including -1, return here; OnCloseRequested relies on this
			// after the last tab closes.
			if (index < 0 || index >= selectors.Count) return;
			if (activeSelector != null) 
				{
				// Activating the already active tab returns here, so ActiveDocumentChanged is not
				// raised again for it.
				if (activeSelector == selectors[index]) return;
				activeSelector.Active = false;
				}
			selectors[index].Active = true;
			activeSelector = selectors[index];

			BringSelectorInView (index);

			if (ActiveDocumentChanged != null) ActiveDocumentChanged (this, EventArgs.Empty);

			layoutDirty = true;
			this.Invalidate();

			}

		public void BringSelectorInView (int index)
			{
			if (index < 0 || index >= selectors.Count) return;
			DockDocumentSelector selector = selectors[index];

			// A tab left of the view becomes the first one shown. A tab at or past the last one
			// laid out makes CalculateVisibleLength pick a new first tab so that this tab ends the
			// view; a result of -1 leaves the scroll unchanged.
			if (index < firstVisibleSelector) 
				{
				firstVisibleSelector = index;
				layoutDirty=true;
				this.Invalidate();
				}
			else if (index >= lastVisibleSelector) 
				{
				
				int first = this.CalculateVisibleLength(index);

				if (first > -1) {
					firstVisibleSelector = first;
					layoutDirty=true;
					this.Invalidate();
					}
				}
			}

		/// <summary>
		/// Walks back from index, summing the widths of visible tabs, and returns the first index
		/// from which the tabs through index fit in the header width minus the control box and 4
		/// pixels. With a threshold of 200, tabs 2 to 4 each 80 wide and index 4, the sums are 80,
		/// 160, 240. The index stops at 2, where the threshold was reached, so 3 is returned. A
		/// single tab wider than the threshold returns its own index; if all tabs fit, index ends
		/// at -1 and 0 is returned.
		/// </summary>
		private int CalculateVisibleLength ( int index )
			{
			int initialIndex = index;

			if (index < 0 || index >= selectors.Count) return -1;

			int sizeThreshold = this.Width - controlBox.Width - 4;

			// Returns -1 when the header is too narrow for any tab; callers then keep the current
			// scroll.
			if (sizeThreshold <= 5) return -1;

			int size = 0;
			while (index >= 0 && size < sizeThreshold) 
				{
				DockDocumentSelector selector = selectors[index];
				if (selector.Visible) size += selector.Bounds.Width;
				if (size < sizeThreshold) index--;
				}

			if (initialIndex == index) return index;
			return index + 1;
			}
		#endregion Public Methods

		#region Protected Methods

		protected override void OnPaint(PaintEventArgs e)
			{
			Color activeColor = SystemColors.Control;
			Graphics g = e.Graphics;
			
			// Layout needs a Graphics for SetBounds, so it runs here; changes elsewhere only set
			// layoutDirty and invalidate.
			if (layoutDirty == true) ComputeLayout (g);
			
            // draw background

            g.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);

            // draw selectors
            foreach (DockDocumentVisibleSelector locSelector in visibleSelectors)
                {
                locSelector.Selector.Paint (g);
                // The bottom line takes the active tab's colour, or SystemColors.Control when the
                // active tab is not in view.
                if (locSelector.Selector.Active) activeColor = locSelector.Selector.BackColor;
                }

			g.DrawLine (new Pen(activeColor, 2), 2, this.Height-2, this.Width-2, this.Height-2);

			ControlPaint.DrawBorder3D(g, this.ClientRectangle,Border3DStyle.RaisedOuter, Border3DSide.Left);
			ControlPaint.DrawBorder3D(g, this.ClientRectangle,Border3DStyle.RaisedInner, Border3DSide.Top);
			ControlPaint.DrawBorder3D(g, this.ClientRectangle,Border3DStyle.RaisedInner, Border3DSide.Right);
			
			}

		protected override void OnResize(EventArgs e)
			{
			base.OnResize (e);
			// A new width changes which tabs fit.
			layoutDirty = true;
			this.Invalidate();
			}

		protected override void OnMouseDown(MouseEventArgs e)
			{
			DockDocumentSelector locSelector = this.GetSelectorAtXY (e.X, e.Y);
			// Only tabs in the latest layout can be hit; clicking one activates it, making it the
			// tab a drag moves.
			if (locSelector != null) ActivateDocument (selectors.IndexOf (locSelector));
			base.OnMouseDown(e);
			// Dragging starts on any press when allowed, even off a tab, and it moves the active
			// tab.
			dragging = allowDragging;
			}

		protected override void OnMouseUp(MouseEventArgs e)
			{
			dragging = false;
			base.OnMouseUp(e);
			}

		protected override void OnMouseMove(MouseEventArgs e)
			{
			DockDocumentSelector locSelector = this.GetSelectorAtXY (e.X, e.Y);

			if ((dragging) && (locSelector != null))
				{

				// A move with any button state other than the left button alone ends the drag.
				if (e.Button != MouseButtons.Left) 
					{
					dragging = false;
					return;
					}

				int indexAtPoint = selectors.IndexOf (locSelector);
				int draggedSelectorIndex = selectors.IndexOf (activeSelector);
				if (indexAtPoint !=  draggedSelectorIndex)
					{
					// Moving left: with tabs A B C D and C active, hovering over A gives indices 0
					// and 2, so C is removed and inserted at 0, giving C A B D.
					if (indexAtPoint < draggedSelectorIndex)
						{
						
						selectors.RemoveAt (draggedSelectorIndex);
						selectors.Insert (indexAtPoint, activeSelector);
						}
					else if (indexAtPoint > draggedSelectorIndex)
						{
					
						selectors.RemoveAt (draggedSelectorIndex);
						// Moving to the right inserts after the target. The removal has already
						// shifted the target down by one, so the tab goes in at the target's old
						// index, or at the end.
						if (indexAtPoint >= selectors.Count)
							selectors.Add (activeSelector);
						else
							selectors.Insert (indexAtPoint, activeSelector);
						}
					// The active tab is still the dragged one, so further moves continue from its
					// new index.
					this.layoutDirty = true;
					this.Invalidate();
					}
				}
			
			base.OnMouseMove(e);
			}

		private DockDocumentSelector GetSelectorAtXY(int x, int y)
			{
			foreach (DockDocumentVisibleSelector locSelector in visibleSelectors)
				{
				// Returns the first tab from the latest layout whose bounds contain the point.
				if (locSelector.Selector.Bounds.Contains (x,y)) return locSelector.Selector;
				}
			return null;
			}

		private void ComputeLayout ( Graphics g )
			{
			Boolean cut = false;

			DockDocumentVisibleSelector visibleSelector;
			int xpos = 0;

			int allowedWidth = this.Width - controlBox.Width;
			lastVisibleSelector = 0;
			// Rebuilt from scratch each time, starting at the scroll offset.
			visibleSelectors.Clear();

			if (selectors.Count == 0) controlBox.DisableClose (true);
			else controlBox.DisableClose (false);

			for (int index=firstVisibleSelector; index < selectors.Count; index++)
				{
				// Hidden tabs take no space and cannot be hit.
				if (selectors[index].Visible == false) continue;
				lastVisibleSelector = index;
				// Each tab sits 2 pixels from the top with the header height minus 4. The width is
				// passed as 0 and read back from Bounds after the call.
				selectors[index].SetBounds (xpos, 2, 0, this.Height - 4, g);
				
				xpos += selectors[index].Bounds.Width;

				visibleSelector = new DockDocumentVisibleSelector (selectors[index]);
				visibleSelectors.Add (visibleSelector);

				// The tab that crosses the limit is still added and drawn partly cut off; the loop
				// stops there and the right arrow is enabled.
				if (xpos > allowedWidth)
					{
					cut = true;
					break;
					}
				}

			if (cut) controlBox.DisableRight (false);
			else controlBox.DisableRight (true);

			if (firstVisibleSelector > 0) controlBox.DisableLeft (false);
			else controlBox.DisableLeft (true);

			layoutDirty = false;
			}

		protected virtual void OnMoveLeftRequested (object sender, EventArgs e)
			{
			if (LeftRequested != null) LeftRequested (this, e);

			if (firstVisibleSelector > 0)
				{
				--firstVisibleSelector;
				controlBox.DisableRight (false);
				// These button states hold only until the next paint, where ComputeLayout sets
				// them again.
				if (firstVisibleSelector == 0) controlBox.DisableLeft (true);
				layoutDirty = true;
				this.Invalidate();
				}
			}

		protected virtual void OnMoveRightRequested (object sender, EventArgs e)
			{
			if (RightRequested != null) RightRequested (this, e);
				
			// Scrolls right one tab at a time until the last tab is the first in view.
			if (firstVisibleSelector < selectors.Count - 1)
				{
				++firstVisibleSelector;
				controlBox.DisableLeft (false);
				if (firstVisibleSelector == selectors.Count - 1) controlBox.DisableRight (true);

				layoutDirty = true;
				this.Invalidate();
				}
			}

		protected virtual void OnCloseRequested (object sender, EventArgs e)
			{
			int index = 0;
            
			// CloseRequested is raised even when no tab is active.
			if (this.CloseRequested != null) this.CloseRequested (this, e);

			if (activeSelector != null)
				{
				// Cancel starts false; a BeforeClose handler sets it true to keep the tab open.
				CloseRequestArgs closeRequestArgs = new CloseRequestArgs(false);

				if (BeforeClose != null) BeforeClose(this, closeRequestArgs);

				if (closeRequestArgs.Cancel == false)
					{
					index = selectors.IndexOf (activeSelector);

					// Raised before removal, while activeSelector is still the closing tab, so the
					// document panel can remove its body.
					if (ActiveDocumentClosing != null) ActiveDocumentClosing (this, EventArgs.Empty);

					RemoveDocument (index);

					if (selectors.Count == 0)
						{
						index = -1;
						layoutDirty = true;
						this.Invalidate();
						}

					// The tab after the closed one has slid into its index and is activated; if
					// the closed tab was last, the new last tab is. With three tabs, closing index
					// 2 leaves two, so 2 becomes 1. Closing index 0 activates the former index 1.
					// With no tabs left, index is -1 and ActivateDocument does nothing.
					if (index == selectors.Count) index = selectors.Count-1;
					ActivateDocument (index);
					}
				}
			}

		#endregion Protected Methods

		#region Properties

		public DockDocumentSelectorCollection Selectors 
			{
			get { return selectors; }
			}

		public DockDocumentSelector ActiveSelector 
			{
			get { return activeSelector; }
		    }

		public int ActiveIndex 
			{
			get {
				// Returns -1 when no tab is active; otherwise the index is found by search, so it
				// follows reordering.
				if (activeSelector == null) return -1;
				return selectors.IndexOf (activeSelector);
				}
			}

        public string ActiveName
            {
            get
                {
                // Returns an empty string rather than null when no tab is active.
                if (activeSelector == null) return "";
                return activeSelector.Name;
                }
            }

		public bool AllowDragging
			{
			get {return allowDragging;}
			set {allowDragging = value;}
			}
		#endregion Properties

		#region Members

		private DockDocumentHeaderControlBox controlBox;
		private DockDocumentSelector activeSelector = null;
		private DockDocumentSelectorCollection selectors;
		private DockDocumentVisibleSelectorCollection visibleSelectors;
		/// <summary>
		/// Set by changes to tabs, scroll or size; cleared only by ComputeLayout.
		/// </summary>
		private bool layoutDirty = true;
		/// <summary>
		/// Index in selectors of the first tab laid out, which is the scroll offset.
		/// </summary>
		private int firstVisibleSelector = 0;
		/// <summary>
		/// Index of the last tab laid out, which may be only partly shown; BringSelectorInView
		/// compares against it.
		/// </summary>
		private int lastVisibleSelector = 0;
		private bool allowDragging;

		/// <summary>
		/// True from a press with dragging allowed until release or a move with any button state
		/// other than the left button alone.
		/// </summary>
		private bool dragging = false;
		private Point dragOldPoint;
		#endregion Members

		#region Attributes

		protected virtual int DefaultHeight 
			{
			get { return 25; }
			}

		#endregion Attributes
		}

	/// <summary>
	/// Event data for BeforeClose; the constructor argument replaces the field's initial value.
	/// </summary>
	public class CloseRequestArgs : EventArgs 
		{
		private bool cancel=true;

		public CloseRequestArgs(bool cancel) 
			{
			this.cancel = cancel;
			}

		#region Attributes

		public bool Cancel 
			{
			get { return cancel; }
			set { cancel = value; }
			}

		#endregion Attributes
		}
	}
