/*
 * A white, single-bordered body panel tied to the footer selector it was made for;
 * DockPanelToolWindow finds the body for a tab by comparing this Selector reference.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Pelmero.Windows.Forms.Docking
{
    public class DockPanelToolWindowBody : DockPanelBody
    {
        private DockToolWindowSelector selector;

        public DockPanelToolWindowBody(DockToolWindowSelector selector)
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;

            this.selector = selector;
        }
        public DockToolWindowSelector Selector
        {
            get
            {
                return selector;
            }
        }
    }
}
