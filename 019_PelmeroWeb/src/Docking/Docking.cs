/*
 * A tabbed document area: DockPanelDocument stacks a header strip of document selectors (tabs), a
 * footer and a body container, and keeps one hidden body panel per selector. Every change to the
 * header's tabs sets layoutDirty and invalidates, and ComputeLayout then runs during the next
 * paint. It positions tabs from firstVisibleSelector onward and rebuilds visibleSelectors, which
 * hit testing uses. It also enables or disables the scroll buttons. The header raises
 * ActiveDocumentChanged so the document panel can swap which body is visible. On close it raises
 * ActiveDocumentClosing before removing the tab, so the active body can be taken out first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Pelmero.Web.Docking
{
	[ToolboxItem(false)]
	public abstract class DockPanelHeader : Panel
	{
		protected DockPanelHeader()
		{

		}
	}

	[ToolboxItem(false)]
	public class DockPanelDocumentHeader : DockPanelHeader
	{
		private DockDocumentHeaderControlBox controlBox;
		private DockDocumentSelectorCollection selectors;
		private DockDocumentVisibleSelectorCollection visibleSelectors;
		private DockDocumentSelector activeSelector;
		/// <summary>
		/// Index of the leftmost tab drawn; lastVisibleSelector is the last tab placed by the
		/// latest layout, including one that runs past the right edge.
		/// </summary>
		private int firstVisibleSelector;
		private int lastVisibleSelector;
		/// <summary>
		/// Set on mouse down and cleared on mouse up, or when a move arrives without the left
		/// button; while set, moving over another tab reorders the active one.
		/// </summary>
		private bool dragging;
		private Point dragOldPoint;
		/// <summary>
		/// Starts true so the first paint computes a layout before anything is drawn or hit-tested.
		/// </summary>
		private bool layoutDirty = true;

		public DockPanelDocumentHeader()
		{
            BackColor = System.Drawing.SystemColors.Info;
            // DefaultHeight is virtual and read here, so an override runs before the subclass's
            // own constructor body.
            Height = DefaultHeight;

			controlBox = new DockDocumentHeaderControlBox();

			controlBox.Dock = DockStyle.Right;
			DockPadding.Top = 2;
			DockPadding.Right = 2;
			DockPadding.Bottom = 3;

			controlBox.LeftPressed += new EventHandler(OnMoveLeftRequested);
			controlBox.RightPressed += new EventHandler(OnMoveRightRequested);
			controlBox.ClosePressed += new EventHandler(OnCloseRequested);

			selectors	   = new DockDocumentSelectorCollection(this);
			visibleSelectors = new DockDocumentVisibleSelectorCollection(this);

			Controls.Add(controlBox);
			// The strip starts scrolled fully left, so there is nothing to scroll back to.
			controlBox.DisableLeft(true);

			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer,true);
		}

		public int	AddDocument(string name, bool activate)
		{
			DockDocumentSelector selector = new DockDocumentSelector(name);

			// The returned position is the selector's index, which callers use with
			// ActivateDocument and Selectors.
			int result = selectors.Add(selector);

			if (activate)
				ActivateDocument(result);


			layoutDirty = true;

			return result;
		}


        public void RemoveDocument(string name)
        {
			DockDocumentSelector selector = selectors[name];

			if (selector != null)
				selectors.Remove(selector);
		}
        public void RemoveDocument(int index)
        {
			if (index >= 0 && index <  selectors.Count)
				selectors.RemoveAt(index);
		}

        /// <summary>
        /// Out-of-range indexes, including the -1 passed after the last tab closes, are ignored.
        /// Re-activating the current tab returns early, so no change event fires.
        /// </summary>
        public void ActivateDocument(int index)
        {
			if (index < 0 || index >= selectors.Count)
				return;

			if (activeSelector != null)
			{
				if (activeSelector == selectors[index])
					return;
				else
					activeSelector.Active = false;
			}

			selectors[index].Active = true;
			activeSelector = selectors[index];

			// The tab is scrolled into view before listeners hear of the change.
			BringSelectorInView(index);

            if (ActiveDocumentChanged != null) ActiveDocumentChanged(this,EventArgs.Empty);

			layoutDirty = true;
			Invalidate();
		}

        /// <summary>
        /// Relies on firstVisibleSelector and lastVisibleSelector from the last layout. A tab at
        /// lastVisibleSelector may be only partly shown, so it also triggers a recalculation.
        /// </summary>
        public void BringSelectorInView(int index)
		{
			if (index < 0 || index >= selectors.Count)
				return;

			if (index < firstVisibleSelector)
			{
				firstVisibleSelector = index;
				layoutDirty = true;
				Invalidate();
			}
			else if (index >= lastVisibleSelector)
			{
				// Returns the first index that lets this tab end the visible strip, or -1 when
				// nothing fits.
				int newfirst = CalculateVisibleLength(index);

				if (newfirst > -1)
				{
					firstVisibleSelector = newfirst;
					layoutDirty = true;
					Invalidate();
				}

			}
		}

		/// <summary>
		/// Walks left from index, adding tab widths until they reach the available width. Example:
		/// with len 200, tabs 80 wide and index 4, the sums 80 and 160 move index to 2. At 240 the
		/// loop stops, and 3 is returned, so tabs 3 and 4 show. If every tab fits, the walk ends at
		/// -1 and 0 is returned.
		/// </summary>
		private int CalculateVisibleLength(int index)
		{
			int origindex = index;

			if (index < 0 || index >= selectors.Count)
				return -1;


			// The 4 pixels leave a margin beside the control box. A width of 5 or less means the
			// header is too narrow to place anything.
			int len = Width - controlBox.Width - 4;

            if (len <= 5)
				return -1;

			int testlen = 0;

            while (index >= 0 && testlen < len)
			{
				DockDocumentSelector sel = selectors[index];
				testlen += sel.Bounds.Width;

                if (testlen < len)
					index--;
			}


            // Reached when the requested tab alone is at least as wide as the space. It becomes
            // the first visible tab, since index + 1 would skip past it.
            if (origindex == index) {
                return index;
            }

			
			
			return index+1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color border = SystemColors.Control;

			Graphics graph = (Graphics)e.Graphics;

            // Layout needs the paint Graphics because SetBounds is given it for sizing each
            // selector.
            if (layoutDirty)
				ComputeLayout(graph);

			graph.FillRectangle(new SolidBrush(BackColor),ClientRectangle);

			foreach (DockDocumentVisibleSelector visel in visibleSelectors)
			{
				visel.Selector.Paint(graph);
				// The bottom line takes the active tab's colour, or SystemColors.Control when no
				// visible tab is active.
				if (visel.Selector.Active)
					border = visel.Selector.BackColor;
			}
			
			graph.DrawLine(new Pen(border,2),2,Height-2,Width - 2,Height - 2);
			ControlPaint.DrawBorder3D(graph,ClientRectangle,Border3DStyle.Sunken,Border3DSide.Top);
			ControlPaint.DrawBorder3D(graph,ClientRectangle,Border3DStyle.SunkenInner,Border3DSide.Left);
			ControlPaint.DrawBorder3D(graph,ClientRectangle,Border3DStyle.SunkenInner,Border3DSide.Right);


		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

            layoutDirty = true;
            Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Clicking a tab activates it before drag tracking begins, so a drag always moves the
			// active tab.
			DockDocumentSelector sel = GetSelectorAtXY(e.X,e.Y);
			if (sel != null)
				ActivateDocument(selectors.IndexOf(sel));


			base.OnMouseDown (e);
			
			dragOldPoint = new Point(e.X,e.Y);
			dragging = true;
            
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			dragging = false;

			base.OnMouseUp (e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			DockDocumentSelector selector = GetSelectorAtXY(e.X,e.Y);

            if (dragging && selector != null) {
                // A move without the left button means the button was released outside the
                // control, so the drag is ended.
                if (e.Button != MouseButtons.Left) {
                    dragging = false;
                }
                else {
				int index = selectors.IndexOf(selector);
				
				int oldindex = selectors.IndexOf(activeSelector);

				if (index != oldindex)
				{
					// Moving left: after removing the old slot, the target index is unchanged, so
					// the tab lands before the one under the pointer.
					if (index < oldindex)
					{
						selectors.RemoveAt(oldindex);
						selectors.Insert(index,activeSelector);
					}
					else if (index > oldindex)
					{
						selectors.RemoveAt(oldindex);

						// After the removal the list is one shorter, so inserting at index puts
						// the tab just after the one under the pointer; past the end it is
						// appended.
						if (index > selectors.Count)
							selectors.Add(activeSelector);
						else
							selectors.Insert(index,activeSelector);
					}

					layoutDirty = true;
					Invalidate();
				}
                }
			}

			base.OnMouseMove (e);
		}

		private DockDocumentSelector GetSelectorAtXY(int x,int y)
		{
			foreach (DockDocumentVisibleSelector visible in visibleSelectors)
			{
				if (visible.Selector.Bounds.Contains(x,y))
					return visible.Selector;
			}

			return null;
		}

		private void ComputeLayout(Graphics g)
		{
			// Set when a tab's right edge passes the space left of the control box, which enables
			// the right scroll button.
			bool overflowed = false;

			int x = 0;

			int len = Width - controlBox.Width;

			lastVisibleSelector = 0;

			visibleSelectors.Clear();

            if (selectors.Count == 0) {
                controlBox.DisableClose(true);
            } else {
                controlBox.DisableClose(false);
            }

			for (int counter = firstVisibleSelector; counter < selectors.Count; counter++)
			{
				lastVisibleSelector = counter;
				
				// Each tab is placed at the running x, 2 pixels down and 4 pixels shorter than the
				// header. Its width is then read back from Bounds.
				selectors[counter].SetBounds(x,2,0,Height - 4,g);

				x += selectors[counter].Bounds.Width;

				DockDocumentVisibleSelector vissel = new DockDocumentVisibleSelector(selectors[counter]);
				visibleSelectors.Add(vissel);

				// The tab that crosses the edge is still added to the visible list and drawn, and
				// the loop stops after it.
				if (x > len)
				{
					overflowed = true;
					break;
				}
			}

			if (overflowed )
				controlBox.DisableRight(false);
			else 
				controlBox.DisableRight(true);

			if (firstVisibleSelector > 0)
				controlBox.DisableLeft(false);
			else
				controlBox.DisableLeft(true);

			layoutDirty = false;
		}

		protected virtual void OnMoveLeftRequested(object sender,EventArgs e)
		{
            if (LeftRequested != null) LeftRequested(this,e);

            // Listeners are told of the request even when the strip is already at the left end.
            if (firstVisibleSelector <= 0) { return; }

            firstVisibleSelector--;
            controlBox.DisableRight(false);

            if (firstVisibleSelector == 0) {
                controlBox.DisableLeft(true);
            }

            layoutDirty = true;
            Invalidate();
		}

		protected virtual void OnMoveRightRequested(object sender,EventArgs e)
		{
			if (RightRequested != null)	RightRequested(this,e);
			// Scrolling stops once the last tab is the first one shown, so at least one tab stays
			// in view.
			if (firstVisibleSelector >= selectors.Count - 1) {
                return;
            }

            firstVisibleSelector++;
            controlBox.DisableLeft(false);

            if (firstVisibleSelector == selectors.Count - 1) {
                controlBox.DisableRight(true);
            }
            
            layoutDirty = true;
            Invalidate();
		}

		protected virtual void OnCloseRequested(object sender,EventArgs e)
		{
		int old = 0;

			if (CloseRequested != null) CloseRequested(this,e);

            if (activeSelector == null) {
                return;
            }

            // Captured before removal, because after RemoveDocument the same index points at the
            // tab that followed.
            old = selectors.IndexOf(activeSelector);

            // Raised while activeSelector still names the closing tab, so the document panel can
            // remove its body.
            if (ActiveDocumentClosing != null) ActiveDocumentClosing(this,EventArgs.Empty);

            RemoveDocument(old);

            if (selectors.Count == 0) {
                old = -1;
                layoutDirty = true;
                Invalidate();
            }

            else if (old == selectors.Count) {
                // The closed tab was last, so the new last tab is selected instead. For example,
                // closing index 2 of 3 leaves a count of 2 and selects index 1.
                old = selectors.Count - 1;
            }
                

            ActivateDocument(old);
		}

        #region Properties

        public DockDocumentSelectorCollection Selectors { get { return selectors; } }
        public DockDocumentSelector ActiveSelector { get { return activeSelector; } }
        public int ActiveIndex
        {
            get
            {
                // -1 when no tab has been activated yet.
                if (activeSelector == null) return -1;
                return selectors.IndexOf(activeSelector);
            }
        }
        public string ActiveName
        {
            get
            {
                if (activeSelector == null) return "";
                return activeSelector.Name;
            }
        }

        protected virtual int DefaultHeight { get { return 25; } }

        #endregion

        #region Events

        public event EventHandler	CloseRequested;
		public event EventHandler	RightRequested;
		public event EventHandler	LeftRequested;

        public event EventHandler	ActiveDocumentChanged;
		public event EventHandler	ActiveDocumentClosing;		

		#endregion

	}

    public class DockDocumentVisibleSelector
    {
        private DockDocumentSelector	sel;

        public DockDocumentVisibleSelector(DockDocumentSelector sel)
		{
			this.sel = sel;
		}
		
		public DockDocumentSelector	Selector { get { return sel; } }

    }

    [ToolboxItem(false)]
    public abstract class DockPanel : Panel
    {
        protected DockPanel()
        {

        }
    }

    [ToolboxItem(false)]
    public class DockPanelDocument : DockPanel
    {
        private DockPanelDocumentHeader			header;
        private DockPanelDocumentFooter			footer;
        private DockPanelNoPaint				bodyContainer;

        private DockDocumentBodyCollection		bodyList;
        private DockPanelDocumentBody			activeBody;

        public DockPanelDocument()
        {
            header				= new DockPanelDocumentHeader();
            footer				= new DockPanelDocumentFooter();
            bodyContainer		= new DockPanelNoPaint();

            bodyList			= new DockDocumentBodyCollection(this);

            header.Dock			= DockStyle.Top;
            footer.Dock			= DockStyle.Bottom;
            bodyContainer.Dock	= DockStyle.Fill;
            bodyContainer.BorderStyle = BorderStyle.FixedSingle;

            // The fill container is added before the header and footer, so docking places those
            // two first and the body takes the space between them.
            Controls.Add(bodyContainer);
            Controls.Add(header);
            Controls.Add(footer);

            header.ActiveDocumentChanged	+= new EventHandler(OnActiveDocumentChanged);
            header.ActiveDocumentClosing	+= new EventHandler(OnActiveDocumentClosing);

		}

        public int AddDocument(string name)
        {
            // The tab is added without activating, because activation fires ActiveDocumentChanged,
            // whose handler calls FindBody. The body must already be in bodyList.
            int index  = header.AddDocument(name,false);

            DockPanelDocumentBody body = new DockPanelDocumentBody(header.Selectors[index]);

            bodyList.Add(body);

            body.Dock		= DockStyle.Fill;
            // Bodies start hidden; only the active one is shown by OnActiveDocumentChanged.
            body.Visible	= false;

            bodyContainer.Controls.Add(body);

            // Activating last raises ActiveDocumentChanged, which now finds the new body and shows
            // it.
            header.ActivateDocument(index);

            return index;
        }

        public void AddTextBoxDocument(string name)
        {
            int doc = AddDocument(name);

            TextBox tb = new TextBox();

            tb.Multiline = true;
            tb.ScrollBars = ScrollBars.Both;
            tb.Dock = DockStyle.Fill;

            // The body is looked up by the selector at the returned index, and the text box fills
            // it.
            FindBody(header.Selectors[doc]).Controls.Add(tb);

        }

        public void ActivateDocument(int index)
        {
            header.ActivateDocument(index);
        }

        protected virtual void OnActiveDocumentChanged(object source,EventArgs e)
        {

            DockPanelDocumentBody body = null;

            int index = header.ActiveIndex;

            if (index > -1)
                body = FindBody(header.ActiveSelector);
            else
                return;

            if (body != null)
            {
                // The new body is made visible and the old one hidden, then the new one is raised
                // to the front. Its first child control gets focus, if it has one.
                body.SendToBack();
                body.Visible = true;
                
                if (activeBody != null)
                    activeBody.Visible = false;

                body.BringToFront();
                activeBody = body;

                if (activeBody.Controls.Count > 0)
                    activeBody.Controls[0].Focus();
            }
        }
			
        protected virtual void OnActiveDocumentClosing(object source,EventArgs e)
        {
            if (activeBody != null)
            {
                // Only the container's control list is changed here; the header then removes the
                // tab and activates a neighbour.
                bodyContainer.Controls.Remove(activeBody);
                bodyContainer.Invalidate();
            }
        }

        /// <summary>
        /// Linear search by selector reference; null when no body was created for that selector.
        /// </summary>
        public DockPanelDocumentBody FindBody(DockDocumentSelector selector)
        {
            foreach (DockPanelDocumentBody body in bodyList)
            {
                if (body.Selector == selector)
                    return body;
            }

            return null;
        }

        public DockDocumentBodyCollection BodyList	{ get { return bodyList; } }
        public DockPanelDocumentHeader		Header	{ get { return header; } }
        public DockPanelDocumentFooter		Footer	{ get { return footer; } }
    }

    public class DockPanelNoPaint : Panel
    {
	
        /// <summary>
        /// The background and foreground are painted only while the panel is empty. Once a body
        /// fills it, the body covers the whole area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.Controls.Count == 0) base.OnPaintBackground (e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Controls.Count == 0)
                base.OnPaint (e);
        }
    }		
}
