/*
 * Builds a tool window's title bar: an inset, bordered face panel holding the name label and a
 * control box, recolored between an active and a normal color pair. SetActive only recolors the
 * face; the owning DockPanelToolWindow calls it from OnActiveChanged, while a click on the label
 * sets that window's Active flag and so comes back here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pelmero.Windows.Forms.Docking
{
    public class DockPanelToolWindowHeader : DockPanelHeader
    {
        private DockToolWindowHeaderControlBox controlBox;
        private Panel face;
        private Label windowName;
        
        private Color selectedBackColor;
        private Color selectedForeColor;

        private Color normalBackColor;
        private Color normalForeColor;

        private bool active = false;

        public DockPanelToolWindowHeader(string name)
        {
            // Each color setter calls SetActive while face is still null, so these calls only
            // store colors; that is why SetActive checks face.
            NormalBackColor = DefaultNormalBackColor;
            NormalForeColor = DefaultNormalForeColor;

            ActiveBackColor = DefaultActiveBackColor;
            ActiveForeColor = DefaultActiveForeColor;

            this.Height = DefaultHeight;

            // create face
            face = new Panel();
            face.Dock = DockStyle.Fill;
            face.BorderStyle = BorderStyle.FixedSingle;

            // create control box
            controlBox = new DockToolWindowHeaderControlBox();
            controlBox.Dock = DockStyle.Right;

            // create window name
            windowName = new Label();
            windowName.Dock = DockStyle.Fill;
            windowName.Text = name;

            // The padding insets the face by 2 pixels on three sides and 5 at the bottom, so at
            // the default height of 27 the face is 20 pixels tall.
            this.DockPadding.Top = 2;
            this.DockPadding.Right = 2;
            this.DockPadding.Bottom = 5;
            this.DockPadding.Left = 2;

            // add stuff to the face panel
            face.Controls.Add(windowName);
            // The Fill label is added before the Right control box, so the box is docked first and
            // the label takes the remaining width.
            face.Controls.Add(controlBox);

            // add click handler to the window name label
            windowName.Click += new EventHandler(OnFaceClick);

            // add face panel to self
            this.Controls.Add(face);

            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            // Now that face exists, this applies the normal colors.
            SetActive(false);
        }

        private void OnFaceClick(object sender, EventArgs e)
        {
            // Requires the header's parent to be a DockPanelToolWindow; only the label's Click is
            // wired, so clicks on the face border or the control box do not activate the window.
            DockPanelToolWindow win = this.Parent as DockPanelToolWindow;

            if (!win.Active)
                win.Active = true;
        }

        public void SetActive(bool active)
        {
            if (face != null)
            {
                // The label sets no colors of its own, so it follows the face's BackColor and
                // ForeColor as WinForms ambient properties.
                if (active)
                {
                    face.BackColor = this.ActiveBackColor;
                    face.ForeColor = this.ActiveForeColor;
                }
                else
                {
                    face.ForeColor = this.NormalForeColor;
                    face.BackColor = this.NormalBackColor;
                }
            }

            this.active = active;
        }

        public Color ActiveBackColor
        {
            get { return selectedBackColor; }
            // Each color setter reapplies the current state so a new color shows at once.
            set { selectedBackColor = value; SetActive(active); }
        }

        public Color ActiveForeColor
        {
            get { return selectedForeColor; }
            set { selectedForeColor = value; SetActive(active); }
        }

        public Color NormalBackColor
        {
            get { return normalBackColor; }
            set { normalBackColor = value; SetActive(active); }
        }

        public Color NormalForeColor
        {
            get { return normalForeColor; }
            set { normalForeColor = value; SetActive(active); }
        }

        protected virtual int DefaultHeight { get {return 27;}}

        protected virtual Color DefaultActiveForeColor { get { return SystemColors.Window; } }
        protected virtual Color DefaultActiveBackColor { get { return SystemColors.ActiveCaption; } }
        protected virtual Color DefaultNormalForeColor { get { return SystemColors.ControlText; } }
        protected virtual Color DefaultNormalBackColor { get { return SystemColors.Control; } }
    }
}
