/*
 * Provides the panel that fills a dock document window's body area. It finds its owning document
 * and dock model by walking up the Parent chain: body container, then document, then dock
 * container. When the owning document is themed, the border colour, 3D border style and background
 * painting come from the theme's body settings instead of the panel's own stored values. Receiving
 * focus or a mouse press makes the owning document the manager's active window. Most layout and
 * behaviour properties are hidden from the designer and the property grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Design;
using Pelmero.Windows.Forms.Docking.Design;
using Pelmero.Windows.Forms.Docking.Theme;

namespace Pelmero.Windows.Forms.Docking
{
    [DesignerAttribute(typeof(DockPanelDocumentBodyDesigner))]
    [DefaultEvent("Click")]
    [ToolboxItem(false)]
	public class DockPanelDocumentBody : ExtendedPanel
	{
        /// <summary>
        /// Assigned by the selector constructor or by SetSelector and exposed read-only through
        /// Selector; the parameterless constructor leaves it null.
        /// </summary>
        private DockDocumentSelector selector;

        /// <summary>
        /// Creates a new instance of <see cref="DockPanelDocumentBody"/>.
        /// </summary>
        public DockPanelDocumentBody()
        {
            Border3DStyle = Border3DStyle.Adjust;
            FlatBorderColor = SystemColors.ControlDark;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Creates a new instance of <see cref="DockPanelDocumentBody"/>. With the specified selector.
        /// </summary>
        public DockPanelDocumentBody(DockDocumentSelector selector)
        {
            this.selector = selector;
            Border3DStyle = Border3DStyle.Adjust;
            FlatBorderColor = SystemColors.ControlDark;
            Dock = DockStyle.Fill;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Activates the owning document only when it is not already the active window, so
            // repeated focus events do not trigger repeated SetActiveWindow calls.
            if (ParentDocument != null && ParentDocument.Model != null&& ParentDocument.Model.Manager != null && Model.Manager.ActiveWindow != ParentDocument)
            {
                ParentDocument.Model.Manager.SetActiveWindow(ParentDocument);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Uses the same check as OnGotFocus, so clicking the body also activates its document.
            if (ParentDocument != null && ParentDocument.Model != null && ParentDocument.Model.Manager != null && Model.Manager.ActiveWindow != ParentDocument)
            {
                ParentDocument.Model.Manager.SetActiveWindow(ParentDocument);
            }
        }

        internal void SetSelector(DockDocumentSelector sel)
        {
            selector = sel;
        }

        /// <summary>
        /// When themed, fills the whole client rectangle with the theme brush created for that
        /// rectangle and skips base painting entirely; otherwise the base panel paints as usual.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (IsThemed)
            {
                e.Graphics.FillRectangle(Model.Theme.DocumentWindowTheme.BodyTheme.BackBrush.GetBrush(ClientRectangle), ClientRectangle);
            }
            else
            {
                base.OnPaint (e);
            }
        }


        #region Redirected Properties
        [Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorConverter))]
        public override Color FlatBorderColor
        {
            get 
            {
                if (IsThemed)
                {
                    return Model.Theme.DocumentWindowTheme.BodyTheme.FlatBorderColor;
                }
                else
                {
                    return base.FlatBorderColor;
                }
            }
            set 
            {
                base.FlatBorderColor = value;
            }
        }

        /// <summary>
        /// Returns false while themed so theme-supplied colours are not written into designer code;
        /// otherwise serializes only a colour that differs from the default.
        /// </summary>
        protected override bool ShouldSerializeFlatBorderColor()
        {
            if (IsThemed)
            {
                return false;
            }
            else
            {
                return (FlatBorderColor != DefaultFlatBorderColor);
            }
        }

        [TypeConverter(typeof(Border3DSideConverter))]
        [Editor(typeof(Border3DSideEditor), typeof(UITypeEditor))]
        public override Border3DSide Border3DSide
        {
            // Returns Middle in every case; a value passed to the setter is stored in the base but
            // is not reported back by this getter.
            get 
            {
                return Border3DSide.Middle;;
            } 
            set 
            {
                base.Border3DSide = value;
            }

        }

        /// <summary>
        /// Follows the same rule as the other ShouldSerialize methods: nothing is serialized while
        /// themed, and otherwise only a value different from the default.
        /// </summary>
        protected override bool ShouldSerializeBorder3DSide()
        {
            if (IsThemed)
            {
                return false;
            }
            else
            {
                return (Border3DSide != DefaultBorder3DSide);
            }
        }

        /// <summary>
        /// Behaves like FlatBorderColor: a themed getter reads the theme's body style, and the
        /// setter always writes the base value.
        /// </summary>
        public override Border3DStyle Border3DStyle
        {
            get 
            { 
                if (IsThemed)
                {
                    return Model.Theme.DocumentWindowTheme.BodyTheme.Border3DStyle;
                }
                else
                {
                    return base.Border3DStyle;
                } 
            }
            set 
            {
                base.Border3DStyle = value;
            }
        }

        protected override bool ShouldSerializeBorder3DStyle()
        {
            if (IsThemed)
            {
                return false;
            }
            else
            {
                return (Border3DStyle != DefaultBorder3DStyle);
            }
        }
        #endregion

		#region Not Supported/Hidden Properties
		[ Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DockDocumentSelector Selector
        {
            get { return selector; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsThemed
        {
            get { return Theme != null; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private DockDocumentWindowBodyTheme Theme
        {
            get
            {
				if (ParentDocument != null && ParentDocument.IsThemed)
                {
					return ParentDocument.Theme.DocumentWindowTheme.BodyTheme;
                }
                else
                {
                    return null;
                }
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DockModel Model
        {
            get
            {
                if (Parent is DockDocumentBodyContainer)
                {
                    DockDocumentBodyContainer bodyCt = (DockDocumentBodyContainer) Parent;

                    if (bodyCt.Parent is DockPanelDocument)
                    {
                        DockPanelDocument doc = (DockPanelDocument) bodyCt.Parent;

                        if (doc.Parent is DockContainer)
                        {
                            DockContainer ct = (DockContainer) doc.Parent;

                            return ct.RootModel;
                        }
                    }
                }
                
                return null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DockPanelDocument ParentDocument
        {
            get
            {
                if (Parent is DockDocumentBodyContainer)
                {
                    DockDocumentBodyContainer bodyCt = (DockDocumentBodyContainer) Parent;

                    if (bodyCt.Parent is DockPanelDocument)
                    {
                        DockPanelDocument doc = (DockPanelDocument) bodyCt.Parent;

                        return doc;
                    }
                }

                return null;
            }
        }

        #region COVER-UPS
        
        /// <summary>
        /// The DefaultValue of Fill matches the value both constructors assign, so the designer
        /// treats a filled body as unchanged.
        /// </summary>
        [ DefaultValue(typeof(DockStyle),"Fill"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override DockStyle Dock
        {
            get { return base.Dock; } 
            set { base.Dock = value; }
        }

        [ Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override AnchorStyles Anchor
        {
            get { return base.Anchor; } 
            set { base.Anchor = value; }
        }

        /// <summary>
        /// The cover-up members below only forward to the base members. They exist to hide those
        /// properties from the property grid and IntelliSense.
        /// </summary>
        [ Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new bool Enabled
        {
            get { return base.Enabled; } 
            set { base.Enabled = value; }
        }

        [ Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new bool TabStop
        {
            get { return base.TabStop; } 
            set { base.TabStop = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new int TabIndex
        {
            get { return base.TabIndex; } 
            set { base.TabIndex = value; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new bool Visible
        {
            get { return base.Visible; } 
            set { base.Visible = value; }
        }

         /// <summary>
         /// RefreshProperties.All makes the property grid re-read every property after a size
         /// change, and NotifyParentProperty passes the change up to the parent property.
         /// </summary>
         [RefreshProperties(RefreshProperties.All), NotifyParentProperty(true)]
        public new Size Size
		{
			get { return base.Size; } 
			set { base.Size = value; }
		}

		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Point Location
		{
			get { return base.Location; } 
			set { base.Location = value; }
		}

        #endregion



		#endregion

		/// <summary>
		/// Only delegates to the base; the selector reference is not disposed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}
	}
}
