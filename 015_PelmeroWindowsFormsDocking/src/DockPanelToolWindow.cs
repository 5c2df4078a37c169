/*
 * Builds a tool window out of a title header, a footer strip of tab selectors and a body area
 * holding one body per tab. AddWindow asks the footer for a new selector and pairs it with a body,
 * which GetBodyBySelector later finds by that selector reference. Tab activation goes through the
 * footer, whose SelectorActivated event lands in OnSelectorActivated and swaps which body is
 * visible, using lastVisibleBody as shared state. The Active flag is separate from tab selection:
 * changing it raises ActiveChanged and recolors the header.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pelmero.Windows.Forms.Docking
{
    // this is the form that displays inside a DockContainer
    public class DockPanelToolWindow : DockPanel
    {
        // this is the header part
        private DockPanelToolWindowHeader header;

        // this is the footer part
        private DockPanelToolWindowFooter footer;

        // this is the body
        private DockBodyContainer bodyContainer;

        // this encapsulates the list of bodies and it provides maintenance routines
        private DockToolWindowBodyCollection bodyList;
        /// <summary>
        /// The body currently shown, or null until the first tab is activated; both activation
        /// paths hide it when another body is shown.
        /// </summary>
        private DockPanelToolWindowBody lastVisibleBody = null;

        private bool active = false;
        public event EventHandler ActiveChanged;

        /// <summary>
        /// Creates an empty DockToolWindow with a header with title windowName
        /// </summary>
        /// <param name="windowName"></param>
        public DockPanelToolWindow(string windowName)
        {
            header = new DockPanelToolWindowHeader(windowName);
            footer = new DockPanelToolWindowFooter();
            bodyContainer = new DockBodyContainer();
            bodyContainer.BackColor = SystemColors.Control;

            header.Dock = DockStyle.Top;
            footer.Dock = DockStyle.Bottom;
            bodyContainer.Dock = DockStyle.Fill;

            bodyList = new DockToolWindowBodyCollection(this);

            footer.SelectorActivated += new EventHandler(OnSelectorActivated);

            // The Fill body area is added before the Top header and Bottom footer because WinForms
            // docks controls in reverse order of addition, so the edges are claimed first and the
            // body gets only the space left between them.
            this.Controls.Add(bodyContainer);
            this.Controls.Add(header);
            this.Controls.Add(footer);
        }

        /// <summary>
        /// The ActiveChanged event is fired whenever the DockPanelToolWindow is activated/deactivated
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnActiveChanged(EventArgs e)
        {
            // Handlers run before the header is recolored, so they see Active already changed but
            // the old header colors.
            if (ActiveChanged != null)
                ActiveChanged(this, e);

            header.SetActive(active);
        }

        public void AddWindow(string name, Image image)
        {
            // The footer activates the new selector at once and raises SelectorActivated, but the
            // body does not exist yet, so OnSelectorActivated finds nothing and returns.
            DockToolWindowSelector sel = footer.AddWindow(name, image);

            DockPanelToolWindowBody body = new DockPanelToolWindowBody(sel);
            body.SetBounds(0, 0, bodyContainer.Width, bodyContainer.Height, BoundsSpecified.All);
            body.Visible = true;
            body.Dock = DockStyle.Fill;
            bodyContainer.Controls.Add(body);
            bodyList.Add(body);
            body.Visible = false;

            ActivateWindow(sel);
        }

        public void ActivateWindow(DockToolWindowSelector selector)
        {
            if (selector == null)
                return;

            DockPanelToolWindowBody body = GetBodyBySelector(selector);

            if (body == null)
                return;

            // This raises SelectorActivated synchronously, so OnSelectorActivated has already
            // shown body and set lastVisibleBody to it; the next lines then hide and reshow that
            // same body, leaving it visible.
            footer.ActivateWindow(selector);

            if (lastVisibleBody != null)
                lastVisibleBody.Visible = false;

            body.Visible = true;
            lastVisibleBody = body;
        }

        public void ActivateWindow(int index)
        {
            // The index is a position in the footer's tab order, which dragging can change, so it
            // need not match the order of BodyList.
            DockToolWindowSelector sel = footer.Selectors[index];
            ActivateWindow(sel);
        }
        private void OnSelectorActivated(object sender, EventArgs e)
        {
            DockToolWindowSelector selector = sender as DockToolWindowSelector;

            if (selector == null)
                return;

            DockPanelToolWindowBody body = GetBodyBySelector(selector);

            if (body == null)
                return;

            if (lastVisibleBody == body)
                return;

            // The new body is made visible before the old one is hidden and then raised to the top
            // of the z-order, so it is the one drawn in the shared fill area.
            body.SendToBack();

            body.Visible = true;

            if (lastVisibleBody != null)
                lastVisibleBody.Visible = false;

            body.BringToFront();

            lastVisibleBody = body;
        }

        public DockPanelToolWindowBody GetBodyBySelector(DockToolWindowSelector selector)
        {
            // Linear search over the body area's controls by selector reference; returns null when
            // no body was built for that selector.
            foreach (DockPanelToolWindowBody body in bodyContainer.Controls)
                if (body.Selector == selector)
                    return body;

            return null;
        }
        public bool Active
        {
            get
            {
                return active;
            }

            set
            {
                if (active != value)
                {
                    active = value;
                    OnActiveChanged(EventArgs.Empty);
                }
            }
        }

        public DockToolWindowBodyCollection BodyList
        {
            get
            {
                return bodyList;
            }
        }

        public DockPanelToolWindowHeader Header
        {
            get
            {
                return header;
            }
        }

        public DockPanelToolWindowFooter Footer
        {
            get
            {
                return footer;
            }
        }
    }
}
