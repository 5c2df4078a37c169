/*
 * A Panel that starts hidden and keeps a required DockContainer, an array of DockPanels exposed
 * read-only through Panels, and two internal margin flags that other code in the assembly can set
 * and read; the constructor leaves the array null.
 */
using System;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
    public class DockPanelContainer : Panel
    {
        private DockContainer dockContainer;
        private DockPanel[] panels;

        private bool ownNearMargin = false;
        private bool ownFarMargin = false;

        public DockPanelContainer(DockContainer dockContainer)
        {
            // A null container is rejected at construction, so dockContainer is never null
            // afterwards.
            if (dockContainer == null)
                throw new ArgumentNullException("DockContainer");

            this.dockContainer = dockContainer;
            this.panels = null;
            this.Visible = false;
        }

        internal bool OwnNearMargin
        {
            get
            {
                return ownNearMargin;
            }

            set
            {
                ownNearMargin = value;
            }
        }

        internal bool OwnFarMargin
        {
            get
            {
                return ownFarMargin;
            }

            set
            {
                ownFarMargin = value;
            }
        }

        public DockPanel[] Panels
        {
            get
            {
                return panels;
            }
        }
    }
}
