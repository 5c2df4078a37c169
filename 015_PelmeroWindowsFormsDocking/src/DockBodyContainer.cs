using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
    /// <summary>
    /// A simple Panel derived class that skips its own painting
    /// while it holds child controls.
    /// </summary>
    public class DockBodyContainer : Panel
    {
        #region Constructors
        /// <summary>
        /// Base constructor for the class.
        /// </summary>
        public DockBodyContainer() 
        {
            // Docked children are inset 2 px from the left and right edges only.
            this.DockPadding.Left = 2;
            this.DockPadding.Right = 2;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }        
        #endregion
        #region Non-Public Events
        protected override void OnPaint(PaintEventArgs e)
        {
            // With any child present, base OnPaint and therefore the Paint event are skipped. The
            // background is still painted by OnPaintBackground.
            if (this.Controls.Count > 0) return;
            base.OnPaint(e);
        }
        #endregion
    }
}
