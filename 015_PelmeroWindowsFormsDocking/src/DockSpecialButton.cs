using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking
{
    /// <summary>
    /// A special Button with Paint overriden to enable custom painting on given graphics object.
    /// </summary>
    public class DockSpecialButton : Button
    {
        #region Constructors
        /// <summary>
        /// With UserPaint and AllPaintingInWmPaint, drawing happens only in OnPaint, and
        /// DoubleBuffer draws it off screen first to avoid flicker.
        /// </summary>
        public DockSpecialButton()
        {
            //set styles to the button control for double-buffered custom painting
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            this.ForeColor = SystemColors.ControlDarkDark;
        }
        #endregion
        #region Non-Public Events
        /// <summary>
        /// Base OnPaint is never called, so the button draws no face or text of its own. With no
        /// Painting handler attached, nothing is drawn in its client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Painting != null)
                Painting(this, e);
        }	
        #endregion Non-Public Events
        #region Public Events
        /// <summary>
        /// Occurs when button is painted. Overrides the default drawing of the Button control.
        /// </summary>
        public event PaintEventHandler Painting;
        #endregion
    }
}
