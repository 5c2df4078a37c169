using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms.Docking.Theme
{
    /// <summary>
    /// Encapsulates the colors and filling styles for a dockable form tab container.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DockToolWindowFooterTheme : System.ICloneable, System.IDisposable, IBrushNotify
    {
        /// <summary>
        /// Set once managed cleanup has run, so repeated Dispose calls do no work.
        /// </summary>
        private bool         disposed = false;

        /// <summary>
        /// Owning theme that receives a repaint notice for every change. It stays null until
        /// AssignDockTheme runs.
        /// </summary>
        private DockTheme    dockTheme;
        private BrushEx          backBrush;
        private BrushEx          foreBrush;
        private BrushEx          tabBackBrush;
        private BrushEx          tabForeBrush;
        private Font          tabFont;
        private BrushEx          tabSelectedBackBrush;
        private BrushEx          tabSelectedForeBrush;
        private Font          tabSelectedFont;
        private BrushEx          tabDisabledBackBrush;
        private BrushEx          tabDisabledForeBrush;
        private ToolWindowFooterStyle footerStyle;
        private Color         tabFlatBorderColor;
        private Color         tabSelectedFlatBorderColor;
        private DockPaddingEdges edges;
        private int           tabSpacing;
        private int           tabLeftIncline;
        private int           tabRightIncline;
        private int           tabLeftNotch;
        private int           tabRightNotch;
        private TextRenderingHint tabRenderingHint;               
        
        /// <summary>
        /// Backing delegate for RepaintRequest. ew backs LayoutRequest. Both are null while no
        /// handler is attached.
        /// </summary>
        private EventHandler ev;                
        private EventHandler ew;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public DockToolWindowFooterTheme()
        {
            // These starting colours must match the matching Default* properties, which Reset and
            // ShouldSerialize use.
            backBrush = new BrushEx(Color.FromArgb(255,251,233));
            foreBrush = new BrushEx(SystemColors.Control);
            tabBackBrush = new BrushEx(Color.FromArgb(255,251,233));
            tabForeBrush = new BrushEx(SystemColors.ControlDarkDark);
            tabSelectedBackBrush = new BrushEx(SystemColors.Control);
            tabSelectedForeBrush = new BrushEx(SystemColors.ControlText);
            tabDisabledBackBrush = new BrushEx(SystemColors.ControlDark);
            tabDisabledForeBrush = new BrushEx(SystemColors.InactiveCaption);
            // A new Font built from Control.DefaultFont lets Dispose release tabFont without
            // disposing the shared default font.
            tabFont  = new Font(Control.DefaultFont, Control.DefaultFont.Style);
            tabSelectedFont = new Font(Control.DefaultFont, Control.DefaultFont.Style);
            footerStyle = ToolWindowFooterStyle.RaisedTab;
            tabFlatBorderColor = Color.Transparent;
            // Padding of 3 above and 1 below the tabs, none at the sides. DefaultEdges repeats
            // these four values.
            edges = new DockPaddingEdges();
            edges.Left = 0;
            edges.Right = 0;
            edges.Top = 3;
            edges.Bottom = 1;
            tabSelectedFlatBorderColor = SystemColors.ControlDark;
                        
            tabRenderingHint = TextRenderingHint.SystemDefault;
            
            // Registering as NotifyItem routes edits made inside a brush to OnBrushChanged, which
            // raises a repaint.
            backBrush.NotifyItem = this;
            foreBrush.NotifyItem = this;
            tabBackBrush.NotifyItem = this;
            tabForeBrush.NotifyItem = this;
            tabSelectedBackBrush.NotifyItem = this;
            tabSelectedForeBrush.NotifyItem = this;
            tabDisabledBackBrush.NotifyItem = this;
            tabDisabledForeBrush.NotifyItem = this;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="backBrush">Background painting for tab container. Cannot be null.</param>
        /// <param name="foreBrush">Foreground painting for panel and defines color for tab divider. Cannot be null.</param>
        /// <param name="tabBackBrush">Background painting for tabs. Cannot be null.</param>
        /// <param name="tabForeBrush">Forground colour for inactive tabs. Cannot be null.</param>
        /// <param name="tabFont">Font used for drawing inactive tabs. Cannot be null.</param>
        /// <param name="tabSelectedBackBrush">Background painting for the active tab. Cannot be null.</param>
        /// <param name="tabSelectedForeBrush">Forground colour for the active tab. Cannot be null.</param>
        /// <param name="tabSelectedFont">Font used for drawing the active tab. Cannot be null.</param>
        /// <param name="tabDisabledBackBrush">Background painting for tabs that are disabled. Cannot be null.</param>
        /// <param name="tabDisabledForeBrush">Forground colour for tabs that are disabled. Cannot be null.</param>
        /// <param name="footerStyle">Style of the tool window footer</param>
        /// <param name="tabFlatBorderColor">Color of flat borders for inactive tabs. Only visible when using flat footer style.</param>
        /// <param name="edges">Padding around the tabs</param>
        public DockToolWindowFooterTheme(BrushEx backBrush, BrushEx foreBrush, BrushEx tabBackBrush, BrushEx tabForeBrush, 
                                      Font tabFont, BrushEx tabSelectedBackBrush, BrushEx tabSelectedForeBrush, Font tabSelectedFont, 
                                      BrushEx tabDisabledBackBrush, BrushEx tabDisabledForeBrush, ToolWindowFooterStyle footerStyle,
                                      Color tabFlatBorderColor, DockPaddingEdges edges)
        {
            // Storage for parameters
            if ((backBrush == null) || (foreBrush == null) || (tabBackBrush == null) || (tabForeBrush == null) || (tabSelectedBackBrush == null)
            || (tabSelectedForeBrush == null) || (tabDisabledBackBrush == null) || (tabDisabledForeBrush == null))
                throw new ArgumentException(SR.GetString("brushExCannotBeNull"));

            // Brushes and fonts are kept as given, not copied. A caller that edits one of these
            // brushes afterwards changes this theme, and that brush now reports to this theme.
            this.backBrush = backBrush;
            this.foreBrush = foreBrush;
            this.tabBackBrush = tabBackBrush;
            this.tabForeBrush = tabForeBrush;
            this.tabSelectedBackBrush = tabSelectedBackBrush;
            this.tabSelectedForeBrush = tabSelectedForeBrush;
            this.tabDisabledBackBrush = tabDisabledBackBrush;
            this.tabDisabledForeBrush = tabDisabledForeBrush;
            // Fields not passed in keep their zero values. Spacing, inclines and notches are 0,
            // the rendering hint is SystemDefault and TabSelectedFlatBorderColor is Color.Empty.
            this.tabFont = tabFont;
            this.tabSelectedFont = tabSelectedFont;
            this.footerStyle = footerStyle;
            this.tabFlatBorderColor = tabFlatBorderColor;
            this.edges = edges;
                      
            // Listen for changes to brush members
            this.backBrush.NotifyItem = this;
            this.foreBrush.NotifyItem = this;
            this.tabBackBrush.NotifyItem = this;
            this.tabForeBrush.NotifyItem = this;
            this.tabSelectedBackBrush.NotifyItem = this;
            this.tabSelectedForeBrush.NotifyItem = this;
            this.tabDisabledBackBrush.NotifyItem = this;
            this.tabDisabledForeBrush.NotifyItem = this;
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="themeTemplate">Instance used as template for properties</param>
        public DockToolWindowFooterTheme(DockToolWindowFooterTheme themeTemplate)
        {
            // Create copies of brushes
            backBrush = new BrushEx(themeTemplate.BackBrush);
            foreBrush = new BrushEx(themeTemplate.ForeBrush);
            tabBackBrush = new BrushEx(themeTemplate.TabBackBrush);
            tabForeBrush = new BrushEx(themeTemplate.TabForeBrush);
            tabSelectedBackBrush = new BrushEx(themeTemplate.TabSelectedBackBrush);
            tabSelectedForeBrush = new BrushEx(themeTemplate.TabSelectedForeBrush);
            tabDisabledBackBrush = new BrushEx(themeTemplate.TabDisabledBackBrush);
            tabDisabledForeBrush = new BrushEx(themeTemplate.TabDisabledForeBrush);

            // Copy value type properties
            tabFont = new Font(themeTemplate.TabFont, themeTemplate.TabFont.Style);
            // Each theme builds its own Font objects, so disposing the copy leaves the template's
            // fonts usable, and the other way round.
            tabSelectedFont = new Font(themeTemplate.TabSelectedFont, themeTemplate.TabSelectedFont.Style);
            footerStyle = themeTemplate.FooterStyle;
            tabFlatBorderColor = themeTemplate.TabFlatBorderColor;
            // Arguments are passed in Top, Left, Bottom, Right order. Later edits to the copy's
            // edges do not reach the template.
            edges = new DockPaddingEdges(themeTemplate.Edges.Top, themeTemplate.Edges.Left,themeTemplate.Edges.Bottom,themeTemplate.Edges.Right);
            // The template's fields are read directly and stored without going through the
            // setters, so constructing the copy raises no events. Negative values copied this way
            // skip the incline check.
            tabSpacing = themeTemplate.tabSpacing;
            tabLeftIncline = themeTemplate.tabLeftIncline;
            tabRightIncline = themeTemplate.tabRightIncline;
            tabSelectedFlatBorderColor = themeTemplate.tabSelectedFlatBorderColor;
            tabLeftNotch = themeTemplate.tabLeftNotch;
            tabRightNotch = themeTemplate.tabRightNotch;

            // Notification for brush changes
            backBrush.NotifyItem = this;
            foreBrush.NotifyItem = this;
            tabBackBrush.NotifyItem = this;
            tabForeBrush.NotifyItem = this;
            tabSelectedBackBrush.NotifyItem = this;
            tabSelectedForeBrush.NotifyItem = this;
            tabDisabledBackBrush.NotifyItem = this;
            tabDisabledForeBrush.NotifyItem = this;

            // The rendering hint is copied last. The assignment goes straight to the field, so no
            // layout request is raised.
            tabRenderingHint = themeTemplate.tabRenderingHint;
        }

        /// <summary>
        /// Until this is called, dockTheme stays null and changes reach only local listeners.
        /// Passing null detaches the theme again.
        /// </summary>
        internal void AssignDockTheme(DockTheme theme)
        {
            dockTheme = theme;
        }
        
        /// <summary>
        /// Handle changes when properties in this object change.
        /// </summary>
        public virtual void OnRepaintRequest()
        {
            // Any listeners will need repainting
            if (ev != null)
                ev(this, EventArgs.Empty);

            // If we have a dock theme then pass on the repaint
            if (dockTheme != null)
                dockTheme.NotifyRepaintRequest();
        }
        
        /// <summary>
        /// Handles layout changes in this object.
        /// </summary>
        public virtual void OnLayoutRequest()
        {
            // Any listeners will need a new layout
            if (ew != null)
                ew(this, EventArgs.Empty);
        
            // If we have a dock theme then pass on the layout
            if (dockTheme != null)
                dockTheme.NotifyLayoutRequest();
        }
        
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // A fixed name rather than the property values, so the designer shows the same text
            // for every instance.
            return "DockToolWindowFooterTheme";
        }
        
        /// <summary>
        /// Is the "other" object equal to this one?
        /// </summary>
        /// <param name="obj">Object to test against.</param>
        /// <returns>Indication of equality.</returns>
        public override bool Equals(object obj)
        {
            DockToolWindowFooterTheme other = obj as DockToolWindowFooterTheme;

            // Never equal to a null reference
            if (other == null)
                return false;

            // Equals compares the brushes and fonts with their own Equals, so two themes built
            // from separate but matching objects count as equal. Notch widths,
            // TabSelectedFlatBorderColor, the owning theme and attached handlers take no part in
            // the comparison.
            return  (other.BackBrush.Equals(BackBrush) &&
                     other.Edges.Equals(Edges) &&
                     (other.FooterStyle == FooterStyle) &&
                     (other.ForeBrush.Equals(ForeBrush)) &&
                     (other.TabBackBrush.Equals(TabBackBrush)) &&
                     (other.TabDisabledBackBrush.Equals(TabDisabledBackBrush)) &&
                     (other.TabDisabledForeBrush.Equals(TabDisabledForeBrush)) &&
                     (other.TabFlatBorderColor.Equals(TabFlatBorderColor)) &&
                     (other.TabFont.Equals(TabFont)) &&
                     (other.TabForeBrush.Equals(TabForeBrush)) &&
                     (other.TabSelectedBackBrush.Equals(TabSelectedBackBrush)) &&
                     (other.TabSelectedFont.Equals(TabSelectedFont)) &&
                     (other.TabSelectedForeBrush.Equals(TabSelectedForeBrush)) &&
                     (other.tabSpacing == this.tabSpacing) && 
                     (other.tabLeftIncline == this.tabLeftIncline) && 
                     (other.tabRightIncline == this.tabRightIncline) &&
                     (other.tabRenderingHint == this.TabRenderingHint));
        }
        
        /// <summary>
        /// Provides the hash code for this object.
        /// </summary>
        /// <returns>A hash code for the object.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }    
            
        /// <summary>
        /// Reset the BackBrush property to its default value.
        /// </summary>
        public virtual void ResetBackBrush()
        {
            BackBrush = DefaultBackBrush;
        }
        
        /// <summary>
        /// Reset the ForeBrush property to its default value.
        /// </summary>
        public virtual void ResetForeBrush()
        {
            ForeBrush = DefaultForeBrush;
        }
 
        /// <summary>
        /// Reset the TabBackBrush property to its default value.
        /// </summary>
        public virtual void ResetTabBackBrush()
        {
            TabBackBrush = DefaultTabBackBrush;
        }
 
        /// <summary>
        /// Reset the TabForeBrush property to its default value.
        /// </summary>
        public virtual void ResetTabForeBrush()
        {
            TabForeBrush = DefaultTabForeBrush;
        }
 
        /// <summary>
        /// Reset the TabSelectedBackBrush property to its default value.
        /// </summary>
        public virtual void ResetTabSelectedBackBrush()
        {
            TabSelectedBackBrush = DefaultTabSelectedBackBrush;
        }
 
        /// <summary>
        /// Reset the TabSelectedForeBrush property to its default value.
        /// </summary>
        public virtual void ResetTabSelectedForeBrush()
        {
            TabSelectedForeBrush = DefaultTabSelectedForeBrush;
        }
 
        /// <summary>
        /// Reset the TabDisabledBackBrush property to its default value.
        /// </summary>
        public virtual void ResetTabDisabledBackBrush()
        {
            TabDisabledBackBrush = DefaultTabDisabledBackBrush;
        }
 
        /// <summary>
        /// Reset the TabDisabledForeBrush property to its default value.
        /// </summary>
        public virtual void ResetTabDisabledForeBrush()
        {
            TabDisabledForeBrush = DefaultTabDisabledForeBrush;
        }
 
        /// <summary>
        /// Reset the TabFont property to its default value.
        /// </summary>
        public virtual void ResetTabFont()
        {
            TabFont = DefaultTabFont;
        }
   
        /// <summary>
        /// Reset the TabSelectedFont property to its default value.
        /// </summary>
        public virtual void ResetTabSelectedFont()
        {
            TabSelectedFont = DefaultTabSelectedFont;
        }
        
        /// <summary>
        /// Reset the FooterStyle property to its default value.
        /// </summary>
        public virtual void ResetFooterStyle()
        {
            FooterStyle = DefaultFooterStyle;
        }
        
        /// <summary>
        /// Reset the TabFlatBorderColor property to its default value.
        /// </summary>
        public virtual void ResetTabFlatBorderColor()
        {
            TabFlatBorderColor = DefaultTabFlatBorderColor;
        }
        
        /// <summary>
        /// Reset the Edges property to its default value.
        /// </summary>
        public virtual void ResetEdges()
        {
            Edges = DefaultEdges;
        }

        /// <summary>
        /// Resets the TabSpacing property to its default value.
        /// </summary>
        public virtual void ResetTabSpacing()
        {
            // Zero matches both the DefaultValue attribute and ShouldSerializeTabSpacing.
            TabSpacing = 0;
        }

        /// <summary>
        /// Resets the TabLeftIncline property to its default value.
        /// </summary>
        public virtual void ResetTabLeftIncline()
        {
            TabLeftIncline = 0;
        }

        /// <summary>
        /// Resets the TabRightIncline property to its default value.
        /// </summary>
        public virtual void ResetTabRightIncline()
        {
            TabRightIncline = 0;
        }

        /// <summary>
        /// Should the BackBrush property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeBackBrush()
        {
            // Compared by Equals against a freshly built default, so a brush with the default
            // colour is not persisted even when it is a different object. The designer pairs this
            // method with ResetBackBrush by name.
            return (!backBrush.Equals(DefaultBackBrush));
        }
        
        /// <summary>
        /// Should the ForeBrush property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeForeBrush()
        {
            return (!foreBrush.Equals(DefaultForeBrush));
        }
        
        /// <summary>
        /// Should the TabBackBrush property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeTabBackBrush()
        {
            return (!tabBackBrush.Equals(DefaultTabBackBrush));
        }
        
        /// <summary>
        /// Should the TabForeBrush property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeTabForeBrush()
        {
            return (!tabForeBrush.Equals(DefaultTabForeBrush));
        }
        
        /// <summary>
        /// Should the TabSelectedBackBrush property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeTabSelectedBackBrush()
        {
            return (!tabSelectedBackBrush.Equals(DefaultTabSelectedBackBrush));
        }
        
        /// <summary>
        /// Should the TabSelectedForeBrush property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeTabSelectedForeBrush()
        {
            return (!tabSelectedForeBrush.Equals(DefaultTabSelectedForeBrush));
        }
        
        /// <summary>
        /// Should the TabDisabledBackBrush property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeTabDisabledBackBrush()
        {
            return (!tabDisabledBackBrush.Equals(DefaultTabDisabledBackBrush));
        }
        
        /// <summary>
        /// Should the TabDisabledForeBrush property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeTabDisabledForeBrush()
        {
            return (!tabDisabledForeBrush.Equals(DefaultTabDisabledForeBrush));
        }
        
        /// <summary>
        /// Should the TabFont property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeTabFont()
        {
            return (!tabFont.Equals(DefaultTabFont));
        }
   
        /// <summary>
        /// Should the TabSelectedFont property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeTabSelectedFont()
        {
            return (!tabSelectedFont.Equals(DefaultTabSelectedFont));
        }
        
        /// <summary>
        /// Should the FooterStyle property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeFooterStyle()
        {
            // An enum comparison, so persistence happens only when the style differs from
            // RaisedTab.
            return (footerStyle != DefaultFooterStyle);
        }
        
         /// <summary>
        /// Should the TabFlatBorderColor property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeTabFlatBorderColor()
        {
            return (!tabFlatBorderColor.Equals(DefaultTabFlatBorderColor));
        }
        
        /// <summary>
        /// Should the Edges property be persisted.
        /// </summary>
        /// <returns>Resulting indication.</returns>
        protected internal virtual bool ShouldSerializeEdges()
        {
            return (!edges.Equals(DefaultEdges));
        }

        /// <summary>
        /// Should the TabSpacing property be persisted.
        /// </summary>
        protected internal virtual bool ShouldSerializeTabSpacing()
        {
            // Zero is the default named in the DefaultValue attribute and the value
            // ResetTabSpacing restores. All three must agree, or the designer writes or drops the
            // property wrongly.
            return (tabSpacing != 0);
        }

        /// <summary>
        /// Should the TabLeftIncline property be persisted.
        /// </summary>
        protected internal virtual bool ShouldSerializeTabLeftIncline()
        {
            return (tabLeftIncline != 0);
        }

        /// <summary>
        /// Should the TabRightIncline property be persisted.
        /// </summary>
        protected internal virtual bool ShouldSerializeTabRightIncline()
        {
            return (tabRightIncline != 0);
        }

        /// <summary>
        /// Gets the default TabRenderingHint value.
        /// </summary>
        protected virtual TextRenderingHint DefaultTabRenderingHint { get { return TextRenderingHint.SystemDefault; } }

        #region Protected Properties

        /// <summary>
        /// Gets the default BackBrush value.
        /// </summary>
        protected virtual BrushEx DefaultBackBrush
        {
            // Each call builds a new brush, so Reset never shares one default brush between
            // themes. These values must match the parameterless constructor, or a fresh theme
            // would be persisted as changed.
            get { return new BrushEx(Color.FromArgb(255,251,233)); }
        }
        
        /// <summary>
        /// Gets the default ForeBrush value
        /// </summary>
        protected virtual BrushEx DefaultForeBrush
        {
            get { return new BrushEx(SystemColors.Control); }
        }
        
        /// <summary>
        /// Gets the default TabBackBrush value
        /// </summary>
        protected virtual BrushEx DefaultTabBackBrush
        {
            get { return new BrushEx(Color.FromArgb(255,251,233)); }
        }

        /// <summary>
        /// Gets the default TabForeBrush value
        /// </summary>
        protected virtual BrushEx DefaultTabForeBrush
        {
            get { return new BrushEx(SystemColors.ControlDarkDark); }
        }
        
        /// <summary>
        /// Gets the default TabSelectedBackBrush value
        /// </summary>
        protected virtual BrushEx DefaultTabSelectedBackBrush
        {
            get { return new BrushEx(SystemColors.Control); }
        }
                
        /// <summary>
        /// Gets the default TabSelectedForeBrush value
        /// </summary>
        protected virtual BrushEx DefaultTabSelectedForeBrush
        {
            get { return new BrushEx(SystemColors.ControlText); }
        }
                
        /// <summary>
        /// Gets the default TabDisabledBackBrush value
        /// </summary>
        protected virtual BrushEx DefaultTabDisabledBackBrush
        {
            get { return new BrushEx(SystemColors.ControlDark); }
        }
                
        /// <summary>
        /// Gets the default TabDisabledForeBrush value
        /// </summary>
        protected virtual BrushEx DefaultTabDisabledForeBrush
        {
            get { return new BrushEx(SystemColors.InactiveCaption); }
        }
                
        /// <summary>
        /// Gets the default TabFont value
        /// </summary>
        protected virtual Font DefaultTabFont
        {
            // A new Font each time means Reset hands over a font this theme can later dispose on
            // its own.
            get { return new Font(Control.DefaultFont, Control.DefaultFont.Style); }
        }
        
        /// <summary>
        /// Gets the default TabSelectedFont value
        /// </summary>
        protected virtual Font DefaultTabSelectedFont
        {
            get { return new Font(Control.DefaultFont, Control.DefaultFont.Style); }
        }

        /// <summary>
        /// Gets the default FooterStyle value
        /// </summary>
        protected virtual ToolWindowFooterStyle DefaultFooterStyle
        {
            get { return ToolWindowFooterStyle.RaisedTab; }
        }
        
        /// <summary>
        /// Gets the default TabFlatBorderColor value
        /// </summary>
        protected virtual Color DefaultTabFlatBorderColor
        {
            get { return SystemColors.ControlDark; }
        }
        
        /// <summary>
        /// Gets the default Edges value
        /// </summary>
        protected virtual DockPaddingEdges DefaultEdges
        {
            // Left 0, Right 0, Top 3, Bottom 1 must stay in step with the values set in the
            // parameterless constructor and with ShouldSerializeEdges.
            get 
            {
                DockPaddingEdges edges = new DockPaddingEdges();
                edges.Left = 0;
                edges.Right = 0;
                edges.Top = 3;
                edges.Bottom = 1;
                return edges; 
            }
        }
        #endregion

        #region Public Properties                
        /// <summary>
        /// Gets and sets the rendering quality for tabs.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [Category("Appearance")]
        [DefaultValue(typeof(TextRenderingHint), "SystemDefault")]
        public virtual TextRenderingHint TabRenderingHint
        {
            get { return tabRenderingHint; }

            set
            {
                // Only named TextRenderingHint members pass. An integer cast to the enum that
                // matches no member is rejected before any state changes.
                if (!Enum.IsDefined(typeof(TextRenderingHint), value))
                    throw new ArgumentException(SR.GetString("invalidPropertyValue"), "TabRenderingHint");

                if (tabRenderingHint!=value)
                {
                    tabRenderingHint = value;
                    // The hint can change how wide measured text comes out, so this asks for a
                    // layout rather than just a repaint.
                    OnLayoutRequest();
                }
            }
        }

        /// <summary>
        /// Gets and sets the single vertical notched incline from beginning of tab.
        /// </summary>
        [DefaultValue(0)]
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual int TabLeftNotch
        {
            get { return tabLeftNotch; }
            
            set
            {
                if (tabLeftNotch != value)
                {
                    tabLeftNotch = value;
                    // The notch alters tab outlines, so a layout is requested. Assigning the
                    // current value raises nothing.
                    OnLayoutRequest();
                } 
            }
        }

        /// <summary>
        /// Gets and sets the single vertical notched incline at end of tab.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [Category("Appearance")]
        [DefaultValue(0)]
        public virtual int TabRightNotch
        {
            get { return tabRightNotch; }
            
            set
            {
                if (tabRightNotch != value)
                {
                    tabRightNotch = value;
                    OnLayoutRequest();
                } 
            }
        }

        /// <summary>
        /// Gets and sets the spacing between each tab.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        [Category("Appearance")]
        public virtual int TabSpacing
        {
            get { return tabSpacing; }
            
            set
            {
                if (tabSpacing != value)
                {
                    tabSpacing = value;
                    // Spacing moves every tab after the first, so a layout is requested rather
                    // than a repaint.
                    OnLayoutRequest();
                } 
            }
        }

        /// <summary>
        /// Gets and sets the left inclination each tab.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [Category("Appearance")]
        [DefaultValue(0)]
        public virtual int TabLeftIncline
        {
            get { return tabLeftIncline; }
            
            set
            {
                // Inclines must be zero or more. Spacing and notches take any integer, negative
                // included, without a check.
                if (value < 0)
                    throw new ArgumentException("The tab inclination cannot be negative","value");

                if (tabLeftIncline != value)
                {
                    tabLeftIncline = value;
                    OnLayoutRequest();
                } 
            }
        }

        /// <summary>
        /// Gets and sets the right inclination each tab.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        [Category("Appearance")]
        public virtual int TabRightIncline
        {
            get { return tabRightIncline; }
            
            set
            {
                if (value < 0)
                    throw new ArgumentException("The tab inclination cannot be negative","value");

                if (tabRightIncline != value)
                {
                    tabRightIncline = value;
                    OnLayoutRequest();
                } 
            }
        }

        /// <summary>
        /// Gets and sets the padding around the tabs.
        /// </summary>
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public virtual DockPaddingEdges Edges
        {
            get { return edges; }
            
            set
            {
                // DockPaddingEdges.Equals decides whether anything changed, so assigning an equal
                // value raises no event.
                if (!edges.Equals(value))
                {
                    edges = value;
                    OnLayoutRequest();
                }
            }
        }

        /// <summary>
        /// Gets and sets the BackBrush property.
        /// </summary>
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public virtual BrushEx BackBrush
        {
            get { return backBrush; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"BackBrush");
                
                // Setting the brush already held raises nothing. The new brush is pointed at this
                // theme only after the repaint request has gone out.
                if (backBrush != value)
                {
                    backBrush = value;
                    OnRepaintRequest();
                    // Without this, colour edits made later inside the new brush would never reach
                    // this theme.
                    backBrush.NotifyItem = this;
                }
            }
        }

        /// <summary>
        /// Gets and sets the ForeBrush property.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual BrushEx ForeBrush
        {
            get { return foreBrush; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"ForeBrush");

                if (foreBrush != value)
                {
                    foreBrush = value;
                    OnRepaintRequest();
                    foreBrush.NotifyItem = this;
                }
            }
        }

        /// <summary>
        /// Gets and sets the TabBackBrush property.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual BrushEx TabBackBrush
        {
            get { return tabBackBrush; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"TabBackBrush");

                if (tabBackBrush != value)
                {
                    tabBackBrush = value;
                    OnRepaintRequest();
                    tabBackBrush.NotifyItem = this;
                }
            }
        }

        /// <summary>
        /// Gets and sets the TabForeBrush property.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual BrushEx TabForeBrush
        {
            get { return tabForeBrush; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"TabForeBrush");

                if (tabForeBrush != value)
                {
                    tabForeBrush = value;
                    OnRepaintRequest();
                    tabForeBrush.NotifyItem = this;
                }
            }
        }

        /// <summary>
        /// Gets and sets the TabSelectedBackBrush property.
        /// </summary>
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public virtual BrushEx TabSelectedBackBrush
        {
            get { return tabSelectedBackBrush; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"TabSelectedBackBrush");

                if (tabSelectedBackBrush != value)
                {
                    tabSelectedBackBrush = value;
                    OnRepaintRequest();
                    tabSelectedBackBrush.NotifyItem = this;
                }
            }
        }

        /// <summary>
        /// Gets and sets the TabSelectedForeBrush property.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual BrushEx TabSelectedForeBrush
        {
            get { return tabSelectedForeBrush; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"TabSelectedForeBrush");

                if (tabSelectedForeBrush != value)
                {
                    tabSelectedForeBrush = value;
                    OnRepaintRequest();
                    tabSelectedForeBrush.NotifyItem = this;
                }
            }
        }

        /// <summary>
        /// Gets and sets the TabDisabledBackBrush property.
        /// </summary>
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public virtual BrushEx TabDisabledBackBrush
        {
            get { return tabDisabledBackBrush; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"TabDisabledBackBrush");

                if (tabDisabledBackBrush != value)
                {
                    tabDisabledBackBrush = value;
                    OnRepaintRequest();
                    tabDisabledBackBrush.NotifyItem = this;
                }
            }
        }
        
        /// <summary>
        /// Gets and sets the TabDisabledForeBrush property.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual BrushEx TabDisabledForeBrush
        {
            get { return tabDisabledForeBrush; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"TabDisabledForeBrush");

                if (tabDisabledForeBrush != value)
                {
                    tabDisabledForeBrush = value;
                    OnRepaintRequest();
                    tabDisabledForeBrush.NotifyItem = this;
                }
            }
        }
        
        /// <summary>
        /// Gets and sets the TabFont property.
        /// </summary>
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public virtual Font TabFont
        {
            get { return tabFont; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("invalidPropertyValue"),"TabFont");
                
                // Font defines no == operator, so this compares references. A different Font
                // object with equal settings still raises a layout request, and so does every
                // ResetTabFont call, since DefaultTabFont always builds a new font.
                if (tabFont != value)
                {
                    tabFont = value;
                    // Font changes alter the measured size of tab text, so a full layout is
                    // requested rather than just a repaint.
                    OnLayoutRequest();
                }
            }
        }
        
        /// <summary>
        /// Gets and sets the TabSelectedFont property.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual Font TabSelectedFont
        {
            get { return tabSelectedFont; }
            
            set
            {
                if (value == null)
                    throw new ArgumentException(SR.GetString("invalidPropertyValue"),"TabFont");

                if (tabSelectedFont != value)
                {
                    tabSelectedFont = value;
                    OnLayoutRequest();
                }
            }
        }

        /// <summary>
        /// Gets and sets the TabFlatBorderColor property.
        /// </summary>
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public virtual Color TabFlatBorderColor
        {
            get { return tabFlatBorderColor; }
            
            set 
            { 
                // Color equality covers the name as well as the ARGB value, so a named colour and
                // the same ARGB built by FromArgb compare unequal and still raise a repaint.
                if (tabFlatBorderColor != value)
                {                    
                    tabFlatBorderColor = value;
                    OnRepaintRequest();
                }
            }
        }
        
        /// <summary>
        /// Gets and sets the TabSelectedFlatBorderColor property.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual Color TabSelectedFlatBorderColor
        {
            get { return tabSelectedFlatBorderColor; }
            
            set
            {
                // Border colours do not change sizes, so only a repaint is requested.
                if (tabSelectedFlatBorderColor != value)
                {
                    tabSelectedFlatBorderColor = value;
                    OnRepaintRequest();
                }
            }
        }

        /// <summary>
        /// Gets and sets the FooterStyle property.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public virtual ToolWindowFooterStyle FooterStyle
        {
            get { return footerStyle; }
            
            set 
            {                 
                // Only named ToolWindowFooterStyle members pass. The style changes tab shape, so
                // it asks for a layout.
                if (!Enum.IsDefined(typeof(ToolWindowFooterStyle), value))
                    throw new ArgumentException(SR.GetString("invalidPropertyValue"),"FooterStyle");
                
                if (footerStyle != value)
                {
                    footerStyle = value;
                    OnLayoutRequest();
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Allows notification that a repaint request was made on the form
        /// </summary>
        public event EventHandler RepaintRequest
        {
            // Synchronized locks on this instance, so concurrent add and remove calls on the same
            // theme are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ev += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ev -= value; }
        }
                
        /// <summary>
        /// Allows notification that a layout request was made on the tool
        /// </summary>
        public event EventHandler LayoutRequest
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ew += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ew -= value; }
        }

        #endregion

        #region ICloneable
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // The copy starts with no owning theme and no RepaintRequest or LayoutRequest
            // handlers. Anything listening to this instance hears nothing from the clone until it
            // is attached again.
            return new DockToolWindowFooterTheme(this);
        }
        #endregion
        
        #region IDisposable
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        public void Dispose()
        {            
            Dispose(true);
            // Managed cleanup has already run, so the finalizer has nothing left to do for this
            // object.
            GC.SuppressFinalize(this);
        }
        
        private void Dispose(bool disposing)
        {
            // A second Dispose call does nothing. The finalizer path, where disposing is false,
            // touches no managed objects.
            if (!disposed)
            {
                if (disposing)
                {
                    // Only tabFont is released here. Brushes are not disposed by this theme.
                    if (tabFont != null)
                        tabFont.Dispose();

                    disposed = true;
                }
            }
        }
        
        /// <summary>
        /// Object finalizer
        /// </summary>
        ~DockToolWindowFooterTheme()
        {
            Dispose(false);
        }
        #endregion

        #region IBrushNotify
        /// <summary>
        /// Notification that a brush object has changed
        /// </summary>
        /// <param name="brush">Changed brush object</param>
        public void OnBrushChanged(BrushEx brush)
        {
            // A change inside any of the eight brushes is treated as repaint-only, whichever brush
            // sent it. No brush change ever raises LayoutRequest.
            OnRepaintRequest();
        }
        #endregion
    }
}
