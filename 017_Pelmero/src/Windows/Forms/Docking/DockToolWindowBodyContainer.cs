/*
 * Paints and borders a panel that sits inside a docked or floating tool window, taking its colors,
 * back brush and border sides from the dock theme when one is active and from the panel's own
 * settings otherwise. Every themed decision goes through Model, which is found by walking up the
 * parent chain, so the result depends on where the control currently sits. IsThemed is false until
 * the control is parented under a tool window that yields a model. The Border3DSide getter also
 * reads the parent's footer and page count, so the drawn sides follow footer placement and
 * visibility.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Pelmero.Windows.Forms.Design;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// A container for tool window bodies.
	/// </summary>
	[ToolboxItem(false)]
	public class DockToolWindowBodyContainer : ExtendedPanel
	{
		#region Constructors ---------------------------------------------------

		/// <summary>
		/// Initializes a new instance of the <see cref="DockToolWindowBodyContainer"/> class.
		/// </summary>
		public DockToolWindowBodyContainer()
		{
			// These flat settings are what the getters return whenever no theme is active.
			Border3DStyle = Border3DStyle.Flat;
			FlatBorderColor = SystemColors.ControlDark;
		}
		#endregion-------------------------------------------------------------

		#region Protected Methods ----------------------------------------------

		/// <summary>
		/// Paints the control.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/>
		/// that contains information about this event.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// When themed, only the clip rectangle is filled, using the container theme's brush
			// rather than the body theme's BackBrush; base painting, borders included, is skipped.
			if(IsThemed)
			{
				e.Graphics.FillRectangle(Model.Theme.ContainerTheme.BackBrush.GetBrush(e.ClipRectangle), e.ClipRectangle);
			}
			else 
			{
				base.OnPaint(e);
			}
		}
		#endregion-------------------------------------------------------------

		#region Public Properties ----------------------------------------------

        /// <summary>
        /// Gets or sets the color of the control's flat border.
        /// </summary>
        public override Color FlatBorderColor
        {
            get
            {
                // The themed color is read on every get, so a theme change shows on the next
                // paint.
                if(IsThemed) 
                {
                    return Model.Theme.ToolWindowTheme.BodyTheme.FlatBorderColor;
                }
                return base.FlatBorderColor;
            }
        }

        /// <summary>
        /// Gets or sets which sides of the control's border are drawn.
        /// </summary>
        [Editor(typeof(Border3DSideEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Border3DSideConverter))]
        public override Border3DSide Border3DSide
        {
            get
            {
                if(IsThemed)
                {
                    Border3DSide side = Model.Theme.ToolWindowTheme.BodyTheme.Border3DSide;
                    // A theme side set without Bottom marks the edge beside the footer as one to
                    // clear.
                    bool clearDockBox = ((side &
                                          Border3DSide.Bottom) != Border3DSide.Bottom);
                    Border3DSide dockSide = Border3DSide.Bottom;
                    
                    DockPanelToolWindow dockContainer = Parent as DockPanelToolWindow;
                    if (dockContainer != null && dockContainer.Footer != null)
                    {
                        // DockStyles other than the four sides leave dockSide at Bottom.
                        switch (dockContainer.Footer.Dock)
                        {
                            case DockStyle.Bottom:
                                dockSide = Border3DSide.Bottom;
                                break;
                            case DockStyle.Left:
                                dockSide = Border3DSide.Left;
                                break;
                            case DockStyle.Right:
                                dockSide = Border3DSide.Right;
                                break;
                            case DockStyle.Top:
                                dockSide = Border3DSide.Top;
                                break;
                        }
                    }

                    // Bottom is added, then the footer's side is removed. Example: theme
                    // Left|Right|Top with the footer docked Left gives Bottom|Right|Top.
                    if (clearDockBox)
                    {
                        side |= Border3DSide.Bottom;
                        side &= ~dockSide;
                    }
                    if(dockContainer != null) {
                        // The footer-side edge is drawn again when the footer is hidden or there
                        // are no pages. In the example above this restores Left, giving all four
                        // sides.
                        if(dockContainer.Footer.Visible == false ||
                           (dockContainer.Footer.Visible == true &&       
                            dockContainer.Pages.Count == 0)) 
                        {
                            side |= dockSide;
                        }
                    }
                    return side;
                }
                // Unthemed, the sides set on the panel itself are used unchanged.
                return base.Border3DSide;
            }
        }

        /// <summary>
        /// Gets the back brush of the control.
        /// </summary>
        public override Pelmero.Drawing.BrushEx BackBrush
        {
            get
            {
                if(IsThemed) 
                {
                    return Model.Theme.ToolWindowTheme.BodyTheme.BackBrush;
                }
                return base.BackBrush;
            }
        }

		/// <summary>
		/// Determines whether the dock system is making use
		/// of themes to paint the various dock items.
		/// </summary>
		public bool IsThemed
		{
			get
			{
				// No model means no theme, which also keeps the themed getters from reading Model.
				if(Model == null) 
				{
					return false;
				}
				return Model.IsThemed;
			}
		}

		/// <summary>
		/// Gets the model associated with this container.
		/// </summary>
		public DockModel Model
		{
			get
			{
				DockPanelToolWindow dockContainer = Parent as DockPanelToolWindow;
				if (dockContainer != null)
				{
					// A floating tool window carries its own model, while a docked one uses the
					// root model of the DockContainer that holds it.
					if (dockContainer.IsFloating)
					{
						return dockContainer.FloatingModel;
					}
					else
					{
						DockContainer parent = dockContainer.Parent as DockContainer;
						if (parent != null)
						{
							return parent.RootModel;
						}
					}
				}
				// Also reached when the control is not inside a tool window or the tool window is
				// not in a DockContainer.
				return null;
			}
		}
        #endregion-------------------------------------------------------------

	}
}
