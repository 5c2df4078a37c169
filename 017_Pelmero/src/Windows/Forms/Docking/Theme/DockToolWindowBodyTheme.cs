/*
 * Holds the look of a dock tool window body: a background BrushEx, a flat border colour, a 3D
 * border style and the border sides. Each setter stores a value only when it differs from the
 * current one. Brush and colour changes then raise RepaintRequest, while style and side changes
 * raise LayoutRequest, and both notices are passed on to the DockTheme given to AssignDockTheme.
 * The Default* properties back the Reset* and ShouldSerialize* pairs, which the designer uses to
 * restore values and to avoid writing values that equal the defaults. The brush is owned by this
 * object, which registers itself as the brush's NotifyItem and disposes the brush along with the
 * theme.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Globalization;
using System.Security.Permissions;
using System.Windows.Forms;
using Pelmero.Drawing;
using Pelmero.Windows.Forms.Design;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Theme {
    /// <summary>
    /// ExpandableObjectConverter lets a property grid open this object and edit its properties in
    /// place.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DockToolWindowBodyTheme : ICloneable, IDisposable, IBrushNotify {
        private bool disposed;
        /// <summary>
        /// Stays null until AssignDockTheme is called; until then notifications reach only
        /// subscribers to this object's events.
        /// </summary>
        private DockTheme dockTheme;
        /// <summary>
        /// Not null after construction, because every constructor assigns a brush and the BackBrush
        /// setter rejects null.
        /// </summary>
        private BrushEx backBrush;
        private Border3DStyle border3DStyle;
        private Color flatBorderColor;
        private Border3DSide border3DSide;

        /// <summary>
        /// Starts with the same values the Default* properties return, so a new instance has no
        /// changes for the ShouldSerialize* methods to report.
        /// </summary>
        public DockToolWindowBodyTheme() {
            backBrush = new BrushEx(SystemColors.Control);
            backBrush.NotifyItem = this;

            flatBorderColor = SystemColors.ControlDark;
            border3DStyle = Border3DStyle.Flat;
            border3DSide = Border3DSide.All;
        }

        /// <summary>
        /// Only border3DStyle is checked with Enum.IsDefined; border3DSide is stored as given. The
        /// caller's brush is kept as the same object, and this theme becomes its NotifyItem.
        /// </summary>
        public DockToolWindowBodyTheme(BrushEx backBrush, Color flatBorderColor, Border3DStyle border3DStyle, Border3DSide border3DSide) {
            if (backBrush == null) {
                throw new ArgumentException(SR.GetString("brushExCannotBeNull"), "backBrush");
            }

            // Enum.IsDefined rejects a number cast to the enum that has no named member, such as
            // (Border3DStyle)999.
            if (!Enum.IsDefined(typeof(Border3DStyle), border3DStyle)) {
                throw new ArgumentException(SR.GetString("invalidPropertyValue"), "border3DStyle");
            }

            this.backBrush = backBrush;
            this.flatBorderColor = flatBorderColor;
            this.border3DStyle = border3DStyle;
            this.border3DSide = border3DSide;

            this.backBrush.NotifyItem = this;
        }

        /// <summary>
        /// Gives the copy its own BrushEx made with the copy constructor; the DockTheme link and
        /// event subscribers are not carried over. A null template throws NullReferenceException on
        /// the first property read.
        /// </summary>
        public DockToolWindowBodyTheme(DockToolWindowBodyTheme themeTemplate) {
            this.backBrush = new BrushEx(themeTemplate.BackBrush);
            this.flatBorderColor = themeTemplate.FlatBorderColor;
            this.border3DStyle = themeTemplate.Border3DStyle;
            this.border3DSide = themeTemplate.Border3DSide;

            this.backBrush.NotifyItem = this;
        }

        /// <summary>
        /// Sets the DockTheme that receives forwarded notifications; passing null stops the
        /// forwarding.
        /// </summary>
        internal void AssignDockTheme(DockTheme theme) {
            dockTheme = theme;
        }

        /// <summary>
        /// Local subscribers are raised first, then the owning DockTheme is notified.
        /// </summary>
        public virtual void OnRepaintRequest() {
            if (RepaintRequest != null) {
				RepaintRequest(this, EventArgs.Empty);
			}

            if (dockTheme != null) {
                dockTheme.NotifyRepaintRequest();
            }
        }

        public virtual void OnLayoutRequest() {
            if (LayoutRequest != null) {
				LayoutRequest(this, EventArgs.Empty);
			}

            if (dockTheme != null) {
                dockTheme.NotifyLayoutRequest();
            }
        }

        /// <summary>
        /// Gives, for example, "[&lt;brush text&gt;,Color [ControlDark],Flat,All]" for the default
        /// colour, style and sides; the brush text is formatted with the invariant culture.
        /// </summary>
        public override string ToString() {
            return "[" + this.BackBrush.ToString(CultureInfo.InvariantCulture) + 
                   "," + this.FlatBorderColor.ToString() +
                   "," + this.Border3DStyle.ToString() +
                   "," + this.Border3DSide.ToString() + "]";
        }

        /// <summary>
        /// Compares by value across all four settings; null or any other type returns false.
        /// </summary>
        public override bool Equals(Object obj) {
            DockToolWindowBodyTheme compareTo = obj as DockToolWindowBodyTheme;

            if (compareTo == null) {
                return false;
            }

            if (compareTo.BackBrush.Equals(this.BackBrush) &&
                compareTo.Border3DSide == this.Border3DSide &&
                compareTo.Border3DStyle == this.Border3DStyle &&
                compareTo.FlatBorderColor.Equals(this.FlatBorderColor)) {

                return true;
            }

            return false;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Goes through the BackBrush setter, so a RepaintRequest is raised and the new brush is
        /// registered with this object.
        /// </summary>
        public void ResetBackBrush() {
            BackBrush = this.DefaultBackBrush;
        }

        public void ResetFlatBorderColor() {
            FlatBorderColor = this.DefaultFlatBorderColor;
        }

        public void ResetBorder3DStyle() {
            Border3DStyle = this.DefaultBorder3DStyle;
        }

        public void ResetBorder3DSide() {
            Border3DSide = this.DefaultBorder3DSide;
        }

        /// <summary>
        /// Depends on BrushEx.Equals matching a newly built default brush by value, because
        /// DefaultBackBrush returns a new instance each time.
        /// </summary>
        protected internal virtual bool ShouldSerializeBackBrush() {
            return !backBrush.Equals(this.DefaultBackBrush);
        }

        protected internal virtual bool ShouldSerializeFlatBorderColor() {
            return !flatBorderColor.Equals(this.DefaultFlatBorderColor);
        }

        protected internal virtual bool ShouldSerializeBorder3DStyle() {
            return border3DStyle != this.DefaultBorder3DStyle;
        }

        protected internal virtual bool ShouldSerializeBorder3DSide() {
            return border3DSide != this.DefaultBorder3DSide;
        }

        /// <summary>
        /// A new brush on every read means no two callers ever share the default brush object.
        /// </summary>
        protected virtual BrushEx DefaultBackBrush {
            get {
                return new BrushEx(SystemColors.Control);
            }
        }

        protected virtual Color DefaultFlatBorderColor {
            get {
                return SystemColors.ControlDark;
            }
        }

        protected virtual Border3DStyle DefaultBorder3DStyle {
            get {
                return Border3DStyle.Flat;
            }
        }

        protected virtual Border3DSide DefaultBorder3DSide {
            get {
                return Border3DSide.All;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public virtual BrushEx BackBrush {
            get { return backBrush; }
            set {
                if (value == null) {
                    throw new ArgumentException(SR.GetString("brushExCannotBeNull"), "BackBrush");
                }

                // Passes unless the new brush is the current one, so assigning the same brush
                // again raises no repaint.
                if (backBrush != value) {
                    backBrush = value;
                    OnRepaintRequest();
                    // Set after the repaint notice; it links the new brush back to this theme
                    // through IBrushNotify.
                    backBrush.NotifyItem = this;
                }
            }
        }

        [NotifyParentProperty(true)]
        [Editor(typeof(Pelmero.Windows.Forms.Design.PlusColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorConverter))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public virtual Color FlatBorderColor {
            get { return flatBorderColor; }
            set {
                if (flatBorderColor != value) {
                    flatBorderColor = value;
                    OnRepaintRequest();
                }
            }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual Border3DStyle Border3DStyle {
            get {
                return border3DStyle;
            }
            set {
                // Same rule as the validating constructor: an undefined style is rejected before
                // anything is stored.
                if (!Enum.IsDefined(typeof(Border3DStyle), value)) {
                    throw new ArgumentException(SR.GetString("invalidPropertyValue"), "Border3DStyle");
                }

                if (border3DStyle != value) {
                    border3DStyle = value;
                    // Style and side changes ask for a layout pass, not only a repaint.
                    OnLayoutRequest();
                }
            }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(Border3DSideConverter))]
        [Editor(typeof(Border3DSideEditor), typeof(UITypeEditor))]
        public virtual Border3DSide Border3DSide {
            get {
                return border3DSide;
            }
            set {
                if (border3DSide != value) {
                    border3DSide = value;
                    OnLayoutRequest();
                }
            }
        }

		/// <summary>
		/// Raised by OnRepaintRequest and OnLayoutRequest before the owning DockTheme is notified.
		/// </summary>
		public event EventHandler RepaintRequest;
		public event EventHandler LayoutRequest;

        /// <summary>
        /// The copy constructor gives the clone its own brush, so disposing one theme leaves the
        /// other's brush alone.
        /// </summary>
        public object Clone() {
            return new DockToolWindowBodyTheme(this);
        }
    
        public void Dispose() {
            this.Dispose(true);
            // Take yourself off the Finalization queue 
            GC.SuppressFinalize(this);
        }
    
        /// <summary>
        /// The disposed flag makes a second call do nothing. The brush is disposed only when
        /// disposing is true, because on the finalizer path other managed objects may already have
        /// been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            // Check to see if Dispose has already been called.
            if (!this.disposed) {
                if (disposing && backBrush != null) {
                    backBrush.Dispose();
                }

                // Note disposing has been done.
                disposed = true;
            }
        }


        /// <summary>
        /// Runs only if Dispose was never called, since Dispose removes the object from the
        /// finalization queue.
        /// </summary>
        ~DockToolWindowBodyTheme() {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }
    
        #region IBrushNotify Impl.

        /// <summary>
        /// Left empty, so changes made inside the brush trigger no repaint or layout from this
        /// theme; only replacing the whole brush through BackBrush does.
        /// </summary>
        public void OnBrushChanged(BrushEx brush) {
            
        }
        #endregion
    }
}
