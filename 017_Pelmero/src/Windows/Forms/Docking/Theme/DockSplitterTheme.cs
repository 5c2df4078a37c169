using System;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using Pelmero.Drawing;
using Pelmero.Windows.Forms.Design;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
    /// The theme information used by a <see cref="PlusDock"/> to determine different parts
    /// of the appearance of a <see cref="Splitter"/>.
    /// </summary>
	[Serializable(), TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public class DockSplitterTheme : ICloneable, IDisposable, IBrushNotify
	{
		public DockSplitterTheme()
		{
			this.backBrush = new BrushEx(SystemColors.Control);
			this.snapBrush = new BrushEx(SystemColors.Control);
			// Registering as NotifyItem routes edits to the brush through OnBrushChanged, which
			// requests a repaint.
			this.backBrush.NotifyItem = this;
			// This must match DefaultThickness so that a new instance does not serialise
			// Thickness.
			this.thickness = 4; // 4 pixel
			this.flatBorderColor = SystemColors.ControlDark;
			// This must match DefaultBorder3DStyle, for the same serialisation reason.
			this.border3DStyle = Border3DStyle.Adjust;
		}

        /// <summary>
        /// SnapBrush is not set by this constructor, so it stays null until it is assigned.
        /// </summary>
        public DockSplitterTheme(BrushEx backBrush, Color flatBorderColor, Border3DStyle border3DStyle, int thickness)
        {
            // This check must run before NotifyItem is set below, which would otherwise fail on a
            // null brush.
            if (backBrush == null)
            {
                throw new ArgumentException("brushExCannotBeNull", "backBrush");
            }

            // Border style must be a valid value
            if (!(Enum.IsDefined(typeof(Border3DStyle), border3DStyle)))
            {
                throw new ArgumentException( Utils.SR.GetString("invalidPropertyValue"), "border3DStyle" );
            }

            // Thickness must be positive
            if (thickness < 1)
            {
                throw new ArgumentException( Utils.SR.GetString("invalidPropertyValue"), "Thickness" );
            }

            this.backBrush = backBrush;
            this.backBrush.NotifyItem = this;
            this.thickness = thickness;
            this.flatBorderColor = flatBorderColor;
            this.border3DStyle = border3DStyle;
        }

        /// <summary>
        /// themeTemplate must not be null. The new theme gets fresh BrushEx instances built from
        /// the template's brushes, so disposing either theme leaves the other's brushes alone. The
        /// owning dock theme and event subscribers are not carried over.
        /// </summary>
        public DockSplitterTheme(DockSplitterTheme themeTemplate)
        {
            this.backBrush = new BrushEx(themeTemplate.BackBrush);
            this.snapBrush = new BrushEx(themeTemplate.snapBrush);
            this.backBrush.NotifyItem = this;
            this.thickness = themeTemplate.Thickness;
            this.flatBorderColor = themeTemplate.FlatBorderColor;
            this.border3DStyle = themeTemplate.Border3DStyle;
        }

        internal void AssignDockTheme(DockTheme theme)
        {
            dockTheme = theme;
        }
	
		/// <summary>
        /// This method is called whenever a repaint of the parent child's user interface is required.
        /// </summary>
        public virtual void OnRepaintRequest()
        {
           // Local subscribers are notified first, then the owning dock theme. Until
           // AssignDockTheme is called, only the local subscribers are notified.
           if (RepaintRequest != null)
           {
               RepaintRequest(this, EventArgs.Empty);
           }

           if (dockTheme != null)
           {
               dockTheme.NotifyRepaintRequest();
           }
        }

        /// <summary>
        /// This method is called whenever the parent child must invoke a layout cycle.
        /// </summary>
        public virtual void OnLayoutRequest()
        {
           if (LayoutRequest != null)
           {
               LayoutRequest(this, EventArgs.Empty);
           }
           
           if (dockTheme != null)
           {
               dockTheme.NotifyLayoutRequest();
           }
        }
	
        /// <summary>
        /// Returns a <see cref="String"/> that describes the
        /// the current instance.
        /// </summary>
        public override String ToString()
        {
            // The invariant culture keeps this text the same in every locale. SnapBrush is not
            // included.
            return "[" + thickness.ToString(CultureInfo.InvariantCulture) + "," +
                         backBrush.ToString(CultureInfo.InvariantCulture) + "," +
                         flatBorderColor.ToString() + "," +
                         border3DStyle.ToString() + "]";
        }

        /// <summary>
        /// Determines if this instance is equal to another.
        /// </summary>
        public override bool Equals(object obj)
        {
            DockSplitterTheme themeFromOther = obj as DockSplitterTheme;
            if (themeFromOther == null)
            {
                return false;
            }
            else
            {
                // SnapBrush takes no part in the comparison, so two themes that differ only in
                // their snap brush compare equal.
                return (themeFromOther.Thickness == Thickness) &&
                    (themeFromOther.BackBrush.Equals(BackBrush)) &&
                    (themeFromOther.FlatBorderColor.Equals(FlatBorderColor)) &&
                    (themeFromOther.Border3DStyle == Border3DStyle);
            }
        }

        /// <summary>
        /// Gets the hash value for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Resets the value of Thickness to its default value.
        /// </summary>
        public void ResetThickness()
        {
            Thickness = DefaultThickness;
        }

        /// <summary>
        /// Resets the value of BackBrush to its default value.
        /// </summary>
        public void ResetBackBrush()
        {
            // Each reset installs a new default brush instance, which then becomes owned by this
            // theme.
            BackBrush = DefaultBackBrush;
        }

        /// <summary>
        /// Resets the value of FlatBorderColor to its default value.
        /// </summary>
        public void ResetFlatBorderColor()
        {
            FlatBorderColor = DefaultFlatBorderColor;
        }

        /// <summary>
        /// Resets the value of Border3DStyle to its default value.
        /// </summary>
        public void ResetBorder3DStyle()
        {
            Border3DStyle = DefaultBorder3DStyle;
        }

        /// <summary>
        /// Determines whether or not Thickness should be serialized.
        /// </summary>
        protected internal virtual bool ShouldSerializeThickness()
        {
            return !(thickness == DefaultThickness);
        }

        /// <summary>
        /// Determines whether or not BackBrush should be serialized.
        /// </summary>
        protected internal virtual bool ShouldSerializeBackBrush()
        {
            // DefaultBackBrush returns a new instance on each call, so this comparison depends on
            // BrushEx.Equals and not on reference identity.
            return !(backBrush.Equals(DefaultBackBrush));
        }

        /// <summary>
        /// Determines whether or not FlatBorderColor should be serialized.
        /// </summary>
        protected internal virtual bool ShouldSerializeFlatBorderColor()
        {
            return !(flatBorderColor == DefaultFlatBorderColor);
        }

        /// <summary>
        /// Determines whether or not Border3DStyle should be serialized.
        /// </summary>
        protected internal virtual bool ShouldSerializeBorder3DStyle()
        {
            return !(border3DStyle == DefaultBorder3DStyle);
        }

        /// <summary>
        /// Gets the default value for the Thickness property.
        /// </summary>
        protected virtual int DefaultThickness
        {
            get
            {
                return 4;
            }
        }

        protected virtual BrushEx DefaultSnapBrush
		{
			get
			{
				return new BrushEx(SystemColors.Control);
			}
		}
		
		/// <summary>
		/// Gets the default value for the BackBrush property.
		/// </summary>
        protected virtual BrushEx DefaultBackBrush
        {
            get
            {
                return new BrushEx(SystemColors.Control);
            }
        }
		
		/// <summary>
		/// Gets the default value for the FlatBorderColor property.
		/// </summary>
		protected virtual Color DefaultFlatBorderColor
		{
			get
			{
				return SystemColors.ControlDark;
			}
		}
		
		/// <summary>
		/// Gets the default value for the Border3DStyle property.
		/// </summary>
		protected virtual Border3DStyle DefaultBorder3DStyle
		{
			get
			{
				return Border3DStyle.Adjust;
			}
		}

        /// <summary>
        /// A change to Thickness alters the space the splitter takes, so it raises a layout request
        /// instead of a repaint.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public int Thickness
        {
            get
            {
                return thickness;
            }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentException( Utils.SR.GetString("invalidPropertyValue"), "Thickness" );
                }

                if (thickness != value)
                {
                    thickness = value;
                }

                // A layout request is raised on every set, even when the value is unchanged.
                OnLayoutRequest();
            }
        }

		/// <summary>
        /// This property indicates the BrushEx that will be used to paint the background.
        /// </summary>
        [Description("The BrushEx used to paint the background.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public BrushEx BackBrush
        {
            get
            {
                return backBrush;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentException( Utils.SR.GetString("brushExCannotBeNull"), "BackBrush" );
                }

                // The previous brush is not disposed when it is replaced.
                backBrush = value;
                backBrush.NotifyItem = this;
                OnRepaintRequest();
            }
        }
		
		/// <summary>
        /// This property indicates the BrushEx that will be used to paint the background of the snap rectangle.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [Description("The BrushEx used to paint the background of the snap rectangle.")]
        public BrushEx SnapBrush
        {
            get
            {
                return snapBrush;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentException( Utils.SR.GetString("brushExCannotBeNull"), "BackBrush" );
                }

                snapBrush = value;
                snapBrush.NotifyItem = this;
                OnRepaintRequest();
            }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public Border3DStyle Border3DStyle
        {
            get
            {
                return border3DStyle;
            }
            // Border3DStyle changes raise a layout request on every set, with no range check.
            set
            {
                border3DStyle = value;
                OnLayoutRequest();
            }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor( typeof( PlusColorEditor ), typeof( UITypeEditor ) )]
        [TypeConverterAttribute(typeof(ColorConverter))]
        [NotifyParentProperty(true)]
        public Color FlatBorderColor
        {
            get
            {
                return flatBorderColor;
            }
            // A colour change only needs a repaint.
            set
            {
                flatBorderColor = value;
                OnRepaintRequest();
            }
        }

        /// <summary>
        /// This event is raised when a repaint is requested.
        /// </summary>
        public event EventHandler RepaintRequest;
        public event EventHandler LayoutRequest;

        #region ICloneable Members
		
		/// <summary>
        /// Provides an identical copy of the theme.
        /// </summary>
        public object Clone()
        {
            // The clone has no owning dock theme and no event subscribers, so it raises nothing
            // until it is attached again.
            return new DockSplitterTheme(this);
        }
		
		#endregion
		
		#region IDisposable Members
        
        /// <summary>
		/// Implements <see cref="IDisposable.Dispose"/>.
		/// </summary>
        public void Dispose()
        {
            Dispose( true );

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs the work of disposing.
        /// </summary>
        /// <param name="disposing">Flag to indicate if explicitly being disposed.</param>
        protected virtual void Dispose( bool disposing )
        {
            // Brushes are disposed only on an explicit Dispose. On the finalizer path they may
            // already have been finalized, so they are left alone.
            if (!disposed)
            {
                if (disposing)
                {
                    // Both brushes are owned by this theme once assigned, including any passed to
                    // the constructor or the setters. The null checks cover a snapBrush that was
                    // never set.
                    if (backBrush != null)
                    {
                        backBrush.Dispose();
                    }

                    if (snapBrush != null)
                    {
                        snapBrush.Dispose();
                    }
                }
            }

            // Setting this flag makes repeated Dispose calls do nothing.
            disposed = true;
        }

        /// <summary>
        /// Finalizer for this instance.
        /// </summary>
        ~DockSplitterTheme()
        {
            Dispose(false);
        }
		#endregion
		
		#region IBrushNotify Members

        /// <summary>
        /// Notifies the item that has this installed of a brush change
        /// </summary>
        /// <param name="brush">The brush that changed</param>
        public void OnBrushChanged(BrushEx brush)
        {
            OnRepaintRequest();
        }
		
		#endregion	

        /// <summary>
        /// Indicates whether or not this instance has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The dock theme associated to the theme.
        /// </summary>
        private DockTheme dockTheme;

        /// <summary>
        /// Value for Thickness.
        /// </summary>
        private int thickness;
		/// <summary>
        /// Storage for BackBrush.
		/// </summary>
        private BrushEx backBrush;
		/// <summary>
        /// Storage for Border3DStyle.
		/// </summary>
		private Border3DStyle border3DStyle;
		/// <summary>
        /// Storage fo FlatBorderColor.
		/// </summary>
		private Color flatBorderColor;
		/// <summary>
        ///  Storage for SnapBrush.
		/// </summary>
		private BrushEx snapBrush;
	}
}
