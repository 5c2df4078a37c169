/*
 * Holds the appearance settings for the headers and tabs of document windows: brushes, fonts,
 * colours, padding edges, tab style, tab inclines, tab spacing and the text rendering hint. Every
 * setter ignores a value equal to the current one and stores a new value. It then raises either a
 * repaint request or, for values that change tab geometry, a layout request. Both requests go to
 * event subscribers and to the owning DockTheme once one has been assigned. Brushes report
 * in-place changes back through IBrushNotify, which feeds the same repaint path. The protected
 * Default* values drive the Reset* methods and the ShouldSerialize* checks, so a designer persists
 * only values that differ from the defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Pelmero.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using Pelmero.Windows.Forms.Docking.Utils;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// ExpandableObjectConverter lets a property grid show this theme as a nested, expandable
	/// entry. The NotifyParentProperty attributes on the members make an edit inside it mark the
	/// parent property as changed.
	/// </summary>
	[ TypeConverter( typeof(ExpandableObjectConverter) )]
	[Serializable]
	public class DockDocumentWindowHeaderTheme : ICloneable, IDisposable, IBrushNotify
	{
		/// <summary>
		/// Every value set here must match the matching Default* property, or a fresh theme would
		/// report ShouldSerialize* true and Reset* would not give back the initial state. The
		/// fields tabSpacing, tabLeftIncline and tabRightIncline are not set and stay 0, which
		/// matches their DefaultValue(0) attributes.
		/// </summary>
		public DockDocumentWindowHeaderTheme()
		{
			// Create the default fore/background brushes
			backBrush = new BrushEx( Color.FromArgb( 255, 251, 233 ) );
			foreBrush = new BrushEx( Color.FromArgb( 129, 126, 115 ) );
			tabBackBrush = new BrushEx( Color.FromArgb( 255, 251, 233 ) );
			tabForeBrush = new BrushEx( SystemColors.ControlDarkDark );
			tabSelectedBackBrush = new BrushEx( SystemColors.Control );
			tabSelectedForeBrush = new BrushEx( SystemColors.ControlText );
			tabFlatBorderColor = SystemColors.ControlText;
			tabSelectedFlatBorderColor = Color.Transparent;

			// Create the default fonts
			tabFont = new Font( Control.DefaultFont, Control.DefaultFont.Style );
			tabSelectedFont = new Font( Control.DefaultFont, Control.DefaultFont.Style );
			tabStyle = DockDocumentTabStyle.Standard3D;
			
			edges = new DockPaddingEdges();
			edges.Left = 0;
			edges.Right = 0;
			edges.Top = 2;
			edges.Bottom = 2;

			buttonBorder = BorderStyle.Fixed3D;
			buttonFlatBorderColor = SystemColors.ControlDark;
			buttonHotBrush = new BrushEx( Color.Empty );
			buttonPressedBrush = new BrushEx( Color.Empty );

			// Setting NotifyItem makes each brush call OnBrushChanged on this theme when the brush
			// changes in place. Any new brush field needs the same hook, or edits to it will not
			// repaint.
			buttonHotBrush.NotifyItem = this;
			buttonPressedBrush.NotifyItem = this;
			backBrush.NotifyItem = this;
			foreBrush.NotifyItem = this;
			tabBackBrush.NotifyItem = this;
			tabForeBrush.NotifyItem = this;
			tabSelectedBackBrush.NotifyItem = this;
			tabSelectedForeBrush.NotifyItem = this;

			tabRenderingHint = TextRenderingHint.SystemDefault;

		}

		/// <summary>
		/// Creates new BrushEx and Font objects from the template's instead of sharing them. The
		/// clone's brushes can then notify the clone, and disposing the clone does not dispose the
		/// template's fonts. The owning DockTheme and the event subscribers are not carried over,
		/// so the copy starts detached.
		/// </summary>
		public DockDocumentWindowHeaderTheme( DockDocumentWindowHeaderTheme themeTemplate)
		{
			// Copy the fore/background brushes
			backBrush = new BrushEx( themeTemplate.BackBrush );
			foreBrush = new BrushEx( themeTemplate.ForeBrush );
			tabBackBrush = new BrushEx( themeTemplate.TabBackBrush );
			tabForeBrush = new BrushEx( themeTemplate.TabForeBrush );
			tabSelectedBackBrush = new BrushEx( themeTemplate.TabSelectedBackBrush );
			tabSelectedForeBrush = new BrushEx( themeTemplate.TabSelectedForeBrush );
			tabFlatBorderColor = themeTemplate.TabFlatBorderColor;
			tabSelectedFlatBorderColor = themeTemplate.TabSelectedFlatBorderColor;

			// Copy the fonts
			tabFont = new Font( themeTemplate.TabFont, themeTemplate.TabFont.Style );
			tabSelectedFont = new Font( themeTemplate.TabSelectedFont, themeTemplate.TabSelectedFont.Style );
			tabStyle = themeTemplate.TabStyle;

			// Arguments are passed in the order Top, Left, Bottom, Right. Keep this order in step
			// with the DockPaddingEdges constructor, or the padding sides will be swapped in the
			// copy.
			edges = new DockPaddingEdges( themeTemplate.Edges.Top, 
										  themeTemplate.Edges.Left,
										  themeTemplate.Edges.Bottom,
										  themeTemplate.Edges.Right );

			buttonBorder = themeTemplate.ButtonBorderStyle;
			buttonFlatBorderColor = themeTemplate.ButtonFlatBorderColor;
			buttonHotBrush = new BrushEx( themeTemplate.ButtonHotBrush );
			buttonPressedBrush = new BrushEx( themeTemplate.ButtonPressedBrush );

			// Reads the template's private fields directly. These three values have no brush or
			// font object, so plain assignment is enough.
			tabLeftIncline = themeTemplate.tabLeftIncline;
			tabRightIncline = themeTemplate.tabRightIncline;
			tabSpacing = themeTemplate.tabSpacing;
			
			// These hooks must come after the brushes above are created, because each new BrushEx
			// has to point back at this instance and not at the template.
			buttonHotBrush.NotifyItem = this;
			buttonPressedBrush.NotifyItem = this;
			backBrush.NotifyItem = this;
			foreBrush.NotifyItem = this;
			tabBackBrush.NotifyItem = this;
			tabForeBrush.NotifyItem = this;
			tabSelectedBackBrush.NotifyItem = this;
			tabSelectedForeBrush.NotifyItem = this;

			tabRenderingHint = themeTemplate.tabRenderingHint;

		}

		/// <summary>
		/// Links this header theme to its owning DockTheme. Until this is called, dockTheme is null
		/// and change requests reach only the RepaintRequest and LayoutRequest subscribers.
		/// </summary>
		internal void AssignDockTheme( DockTheme theme )
		{
			dockTheme = theme;
		}

		/// <summary>
		/// Raises RepaintRequest first, then asks the owning theme to repaint. Every repaint-only
		/// setter, and every in-place brush change, ends up here.
		/// </summary>
		public virtual void OnRepaintRequest()
		{
			// Check there are clients attached
			if ( repaintRequestHandler != null )			
				// Notify clients that the repaint is required
				repaintRequestHandler(this, EventArgs.Empty);

			if (dockTheme != null)
				dockTheme.NotifyRepaintRequest();
		}

		/// <summary>
		/// Layout is refreshed before the repaint is requested, so the repaint draws the tabs at
		/// their new sizes and positions. RepaintRequest subscribers are not raised on this path.
		/// Only the owning DockTheme is asked to repaint.
		/// </summary>
		public virtual void OnLayoutRequest()
		{
			// Check there are clients attached
			if ( layoutRequestHandler != null )			
				// Notify clients that the layout is required
				layoutRequestHandler(this, EventArgs.Empty);

			if (dockTheme != null)
			{
				dockTheme.RefreshDocumentsLayout();
				dockTheme.NotifyRepaintRequest();
			}

		}

		/// <summary>
		/// Returns fixed text that does not depend on any setting, so two different themes print
		/// the same string.
		/// </summary>
		public override string ToString()
		{
			return "DockDocumentWindowHeaderTheme";
		}

		/// <summary>
		/// Compares the brushes, colours, edges, tab style, button style and rendering hint. The
		/// fonts, TabSelectedFlatBorderColor, TabSpacing and the two inclines are not compared. Two
		/// themes that differ only in those values therefore count as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			DockDocumentWindowHeaderTheme themeComparand = obj as DockDocumentWindowHeaderTheme;

			if (themeComparand == null)
				return false;

			return ( ( themeComparand.BackBrush.Equals(BackBrush) )
				   && ( themeComparand.ButtonBorderStyle == ButtonBorderStyle )
				   && ( themeComparand.ButtonFlatBorderColor.Equals(ButtonFlatBorderColor) )
				   && ( themeComparand.ButtonHotBrush.Equals(ButtonHotBrush) )
				   && ( themeComparand.ButtonPressedBrush.Equals(ButtonPressedBrush) )
				   && ( themeComparand.Edges.Equals(Edges) )
				   && ( themeComparand.ForeBrush.Equals(ForeBrush) )
				   && ( themeComparand.TabBackBrush.Equals( TabBackBrush ) )
				   && ( themeComparand.TabFlatBorderColor.Equals(TabFlatBorderColor) )
				   && ( themeComparand.TabForeBrush.Equals(TabForeBrush) )
				   && ( themeComparand.TabSelectedBackBrush.Equals(TabSelectedBackBrush) )
				   && ( themeComparand.TabSelectedForeBrush.Equals(TabSelectedForeBrush) )
				   && ( themeComparand.TabStyle == TabStyle )
				   && ( themeComparand.tabRenderingHint == TabRenderingHint ));

		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual TextRenderingHint TabRenderingHint
		{
			get
			{
				return this.tabRenderingHint;
			}
			
			set
			{
				// Enum.IsDefined rejects integers cast to TextRenderingHint that name no member.
				// The other enum setters use the same guard.
				if ( !Enum.IsDefined( typeof( TextRenderingHint ), value ) )
					throw new ArgumentException( SR.GetString( "invalidPropertyValue" ), "TabRenderingHint" );

				if ( tabRenderingHint != value )
				{
					tabRenderingHint = value;
					OnRepaintRequest();
				}
			}
		}
		
		/// <summary>
		/// Repaint only. This colour has no Default, Reset or ShouldSerialize member in this class.
		/// </summary>
		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Color TabSelectedFlatBorderColor
		{
			get
			{
				return this.tabSelectedFlatBorderColor;
			}
			
			set
			{
				if ( tabSelectedFlatBorderColor != value )
				{
					tabSelectedFlatBorderColor = value;
					OnRepaintRequest();
				}
			}
		}
		
		/// <summary>
		/// Any int is accepted here, negative values included. A change raises a layout request
		/// because the spacing moves every tab after the first.
		/// </summary>
		[DefaultValue( 0 )]
		[Category("Appearance")]
		public virtual int TabSpacing
		{
			get
			{
				return this.tabSpacing;
			}
			
			set
			{
				if ( tabSpacing != value )
				{
					tabSpacing = value;
					OnLayoutRequest();
				}
			}
		}
		
		[DefaultValue( 0 )]
		[Category("Appearance")]
		public virtual int TabLeftIncline
		{
			get
			{
				return this.tabLeftIncline;
			}
			
			set
			{
				// Zero is allowed and is the default. Only negative values throw, and they do so
				// before any state changes.
				if ( value < 0 )
					throw new ArgumentException( "The tab inclination cannot be negative", "value" );

				if ( tabLeftIncline != value )
				{
					tabLeftIncline = value;
					OnLayoutRequest();
				}
			}
		}
		
		[DefaultValue( 0 )]
		[Category("Appearance")]
		public virtual int TabRightIncline
		{
			get
			{
				return this.tabRightIncline;
			}
			
			set
			{
				// Same rule as TabLeftIncline: zero or more, and a change triggers a layout
				// request.
				if ( value < 0 )
					throw new ArgumentException( "The tab inclination cannot be negative", "value" );

				if ( tabRightIncline != value )
				{
					tabRightIncline = value;
					OnLayoutRequest();
				}
			}
		}
		
		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BorderStyle ButtonBorderStyle
		{
			get
			{
				return this.buttonBorder;
			}
			
			set
			{
				// Rejects undefined BorderStyle values. A valid change affects only how the
				// buttons are drawn, so it repaints without a layout.
				if ( !Enum.IsDefined( typeof( BorderStyle ), value ) )
					throw new ArgumentException( SR.GetString( "invalidPropertyValue" ), "ButtonBorderStyle" );

				if ( buttonBorder != value )
				{
					buttonBorder = value;
					OnRepaintRequest();
				}
			}
		}
		
		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Color ButtonFlatBorderColor
		{
			get
			{
				return this.buttonFlatBorderColor;
			}
			
			set
			{
				if ( buttonFlatBorderColor != value )
				{
					buttonFlatBorderColor = value;
					OnRepaintRequest();
				}
			}
		}
		
		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonHotBrush
		{
			get
			{
				return this.buttonHotBrush;
			}
			
			set
			{
				// A null brush is refused, so the Equals and ShouldSerialize methods can call
				// members on every brush without a null check. The other brush setters follow the
				// same pattern.
				if ( value == null )
					throw new ArgumentException( SR.GetString( "brushExCannotBeNull" ), "ButtonHotBrush" );

				if ( buttonHotBrush != value )
				{
					buttonHotBrush = value;
					OnRepaintRequest();

					// Hooks the new brush after the repaint, so later in-place edits to this same
					// brush also trigger repaints.
					buttonHotBrush.NotifyItem = this;
				}
			}
		}

		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonPressedBrush
		{
			get
			{
				return this.buttonPressedBrush;
			}
			
			set
			{
				if ( value == null )
					throw new ArgumentException( SR.GetString( "brushExCannotBeNull" ), "ButtonPressedBrush" );

				if ( buttonPressedBrush != value )
				{
					buttonPressedBrush = value;
					OnRepaintRequest();

					buttonPressedBrush.NotifyItem = this;
				}
			}
		}		

		/// <summary>
		/// The comparison uses Equals, not reference identity. Assigning a different
		/// DockPaddingEdges object with the same four values causes no layout request.
		/// </summary>
		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual DockPaddingEdges Edges
		{
			get
			{
				return this.edges;
			}
			
			set
			{
				if ( edges.Equals( value ) == false )
				{
					edges = value;

					// Padding changes the header's usable area, so a full layout runs and not just
					// a repaint.
					OnLayoutRequest();
				}
			}
		}

		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual DockDocumentTabStyle TabStyle
		{
			get
			{
				return this.tabStyle;
			}
			
			set
			{
				// Rejects DockDocumentTabStyle values that are not defined. A valid change only
				// repaints, even though the style changes how tabs are drawn.
				if ( !Enum.IsDefined( typeof( DockDocumentTabStyle ), value ) )
					throw new ArgumentException( SR.GetString( "invalidPropertyValue" ), "TabStyle" );

				if ( tabStyle != value )
				{
					tabStyle = value;
					OnRepaintRequest();
				}
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty( true )]
		public virtual BrushEx BackBrush
		{
			get
			{
				return this.backBrush;
			}
			
			set
			{
				if ( value == null )
					throw new ArgumentException( SR.GetString( "brushExCannotBeNull" ), "BackBrush" );

				if ( backBrush != value )
				{
					backBrush = value;
					OnRepaintRequest();

					backBrush.NotifyItem = this;
				}
			}
		}

		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ForeBrush
		{
			get
			{
				return this.foreBrush;
			}
			
			set
			{
				if ( value == null )
					throw new ArgumentException( SR.GetString( "brushExCannotBeNull" ), "ForeBrush" );

				if ( foreBrush != value )
				{
					foreBrush = value;
					OnRepaintRequest();

					foreBrush.NotifyItem = this;
				}
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty( true )]
		public virtual BrushEx TabBackBrush
		{
			get
			{
				return this.tabBackBrush;
			}
			
			set
			{
				if ( value == null )
					throw new ArgumentException( SR.GetString( "brushExCannotBeNull" ), "TabBackBrush" );

				if ( tabBackBrush != value )
				{
					tabBackBrush = value;
					OnRepaintRequest();

					tabBackBrush.NotifyItem = this;
				}
			}
		}

		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx TabForeBrush
		{
			get
			{
				return this.tabForeBrush;
			}
			
			set
			{
				if ( value == null )
					throw new ArgumentException( SR.GetString( "brushExCannotBeNull" ), "TabForeBrush" );

				if ( tabForeBrush != value )
				{
					tabForeBrush = value;
					OnRepaintRequest();

					tabForeBrush.NotifyItem = this;
				}
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty( true )]
		public virtual BrushEx TabSelectedBackBrush
		{
			get
			{
				return this.tabSelectedBackBrush;
			}
			
			set
			{
				if ( value == null )
					throw new ArgumentException( SR.GetString( "brushExCannotBeNull" ), "TabSelectedBackBrush" );

				if ( tabSelectedBackBrush != value )
				{
					tabSelectedBackBrush = value;
					OnRepaintRequest();

					tabSelectedBackBrush.NotifyItem = this;
				}
			}
		}

		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx TabSelectedForeBrush
		{
			get
			{
				return this.tabSelectedForeBrush;
			}
			
			set
			{
				if ( value == null )
					throw new ArgumentException( SR.GetString( "brushExCannotBeNull" ), "TabSelectedForeBrush" );

				if ( tabSelectedForeBrush != value )
				{
					tabSelectedForeBrush = value;
					OnRepaintRequest();

					tabSelectedForeBrush.NotifyItem = this;
				}
			}
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty( true )]
		public virtual Font TabFont
		{
			get
			{
				return this.tabFont;
			}
			
			set
			{
				// Null is refused. The reported parameter name is "Font", not "TabFont". Font does
				// not overload !=, so any new Font object counts as a change, even one equal in
				// value to the current font.
				if ( value == null )
					throw new ArgumentException( SR.GetString( "invalidPropertyValue" ), "Font" );

				if ( tabFont != value )
				{
					// The theme now holds this Font and disposes it in Dispose(true), so callers
					// should not dispose a font they have assigned here.
					tabFont = value;
					// A font change can change text size and therefore tab widths, which is why a
					// layout is requested instead of only a repaint.
					OnLayoutRequest();
				}
			}
		}

		[NotifyParentProperty( true )]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Font TabSelectedFont
		{
			get
			{
				return this.tabSelectedFont;
			}
			
			set
			{
				// Same rules as TabFont: null is refused, a change is judged by reference, and the
				// stored font is disposed with the theme.
				if ( value == null )
					throw new ArgumentException( SR.GetString( "invalidPropertyValue" ), "Font" );

				if ( tabSelectedFont != value )
				{
					tabSelectedFont = value;
					OnLayoutRequest();
				}
			}
		}	

		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty( true )]
		public virtual Color TabFlatBorderColor
		{
			get
			{
				return this.tabFlatBorderColor;
			}
			
			set
			{
				if ( tabFlatBorderColor != value )
				{
					tabFlatBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Every Reset method assigns through the public setter, so validation, change detection
		/// and notifications all run. For example, ResetTabFont always raises a layout request,
		/// because DefaultTabFont builds a new Font object that is never reference-equal to the
		/// current one.
		/// </summary>
		public virtual void ResetTabRenderingHint()
		{
			this.TabRenderingHint = DefaultTabRenderingHint;
		}	

		public virtual void ResetBackBrush()
		{
			this.BackBrush = DefaultBackBrush;
		}

		public virtual void ResetForeBrush()
		{
			this.ForeBrush = DefaultForeBrush;
		}	

		public virtual void ResetTabBackBrush()
		{
			this.TabBackBrush = DefaultTabBackBrush;
		}

		public virtual void ResetTabForeBrush()
		{
			this.TabForeBrush = DefaultTabForeBrush;
		}

		public virtual void ResetTabSelectedBackBrush()
		{
			this.TabSelectedBackBrush = DefaultTabSelectedBackBrush;
		}

		public virtual void ResetTabSelectedForeBrush()
		{
			this.TabSelectedForeBrush = DefaultTabSelectedForeBrush;
		}

		public virtual void ResetTabFont()
		{
			this.TabFont = DefaultTabFont;
		}

		public virtual void ResetTabSelectedFont()
		{
			this.TabSelectedFont = DefaultTabSelectedFont;
		}

		public virtual void ResetTabStyle()
		{
			this.TabStyle = DefaultTabStyle;
		}

		public virtual void ResetTabFlatBorderColor()
		{
			this.TabFlatBorderColor = DefaultTabFlatBorderColor;
		}

		public virtual void ResetEdges()
		{
			this.Edges = DefaultEdges;
		}

		public virtual void ResetButtonHotBrush()
		{
			this.ButtonHotBrush = DefaultButtonHotBrush;
		}

		public virtual void ResetButtonPressedBrush()
		{
			this.ButtonPressedBrush = DefaultButtonPressedBrush;
		}

		public virtual void ResetButtonBorderStyle()
		{
			this.ButtonBorderStyle = DefaultButtonBorderStyle;
		}

		public virtual void ResetButtonFlatBorderColor()
		{
			this.ButtonFlatBorderColor = DefaultButtonFlatBorderColor;
		}

		/// <summary>
		/// Designers call these ShouldSerialize methods by naming convention to decide whether to
		/// write a property out. Each one returns true only when the current value differs from its
		/// Default* counterpart.
		/// </summary>
		protected internal virtual bool ShouldSerializeTabRenderingHint()
		{
			return ( this.TabRenderingHint != DefaultTabRenderingHint );
		}	

		protected internal virtual bool ShouldSerializeBackBrush()
		{
			return ( !this.BackBrush.Equals( DefaultBackBrush ) );
		}

		protected internal virtual bool ShouldSerializeForeBrush()
		{
			return ( !this.ForeBrush.Equals( DefaultForeBrush ) );
		}	

		protected internal virtual bool ShouldSerializeTabBackBrush()
		{
			return ( !this.TabBackBrush.Equals( DefaultTabBackBrush ) );
		}

		protected internal virtual bool ShouldSerializeTabForeBrush()
		{
			return ( !this.TabForeBrush.Equals( DefaultTabForeBrush ) );
		}

		protected internal virtual bool ShouldSerializeTabSelectedBackBrush()
		{
			return ( !this.TabSelectedBackBrush.Equals( DefaultTabSelectedBackBrush ) );
		}

		protected internal virtual bool ShouldSerializeTabSelectedForeBrush()
		{
			return ( !this.TabSelectedForeBrush.Equals( DefaultTabSelectedForeBrush ) );
		}

		/// <summary>
		/// Font.Equals compares the font's attributes rather than object identity. A font rebuilt
		/// from Control.DefaultFont with the same style therefore counts as the default and is not
		/// serialized.
		/// </summary>
		protected internal virtual bool ShouldSerializeTabFont()
		{
			return ( !this.TabFont.Equals( this.DefaultTabFont ) );
		}	

		protected internal virtual bool ShouldSerializeTabSelectedFont()
		{
			return ( !this.TabSelectedFont.Equals( DefaultTabSelectedFont ) );
		}

		protected internal virtual bool ShouldSerializeTabStyle()
		{
			return ( this.TabStyle != DefaultTabStyle );
		}

		protected internal virtual bool ShouldSerializeTabFlatBorderColor()
		{
			return ( !this.TabFlatBorderColor.Equals( DefaultTabFlatBorderColor ) );
		}

		protected internal virtual bool ShouldSerializeEdges()
		{
			return ( !this.Edges.Equals( this.DefaultEdges ) );
		}

		protected internal virtual bool ShouldSerializeButtonHotBrush()
		{
			return ( !this.ButtonHotBrush.Equals( DefaultButtonHotBrush ) );
		}

		protected internal virtual bool ShouldSerializeButtonPressedBrush()
		{
			return ( !this.ButtonPressedBrush.Equals( DefaultButtonPressedBrush ) );
		}

		protected internal virtual bool ShouldSerializeButtonBorderStyle()
		{
			return ( this.ButtonBorderStyle != DefaultButtonBorderStyle );
		}

		protected internal virtual bool ShouldSerializeButtonFlatBorderColor()
		{
			return ( !this.ButtonFlatBorderColor.Equals( DefaultButtonFlatBorderColor ) );
		}

		/// <summary>
		/// Each Default* getter can be overridden by a subclass to change both Reset* and
		/// ShouldSerialize* for that property together.
		/// </summary>
		protected virtual TextRenderingHint DefaultTabRenderingHint
		{
			get
			{
				return TextRenderingHint.SystemDefault;
			}
		}	
	
		/// <summary>
		/// A new brush is built on every call. A caller that receives it and changes it cannot
		/// alter the default seen by later calls.
		/// </summary>
		protected virtual BrushEx DefaultBackBrush
		{
			get
			{
				return ( new BrushEx( Color.FromArgb( 255, 251, 233 ) ) );
			}
		}

		protected virtual BrushEx DefaultForeBrush
		{
			get
			{
				return ( new BrushEx( Color.FromArgb( 129, 126, 115 ) ) );
			}
		}
	
		protected virtual BrushEx DefaultTabBackBrush
		{
			get
			{
				return ( new BrushEx( Color.FromArgb( 255, 251, 233 ) ) );
			}
		}

		protected virtual BrushEx DefaultTabForeBrush
		{
			get
			{
				return ( new BrushEx( SystemColors.ControlDarkDark ) );
			}
		}
	
		protected virtual BrushEx DefaultTabSelectedBackBrush
		{
			get
			{
				return ( new BrushEx( SystemColors.Control ) );
			}
		}

		protected virtual BrushEx DefaultTabSelectedForeBrush
		{
			get
			{
				return ( new BrushEx( SystemColors.ControlText ) );
			}
		}

		/// <summary>
		/// A new Font is built on every call. ResetTabFont passes that object into the theme, which
		/// later disposes it.
		/// </summary>
		protected virtual Font DefaultTabFont
		{
			get
			{
				return ( new Font( Control.DefaultFont, Control.DefaultFont.Style ) );
			}
		}
	
		protected virtual Font DefaultTabSelectedFont
		{
			get
			{
				return ( new Font( Control.DefaultFont, Control.DefaultFont.Style ) );
			}
		}

		protected virtual DockDocumentTabStyle DefaultTabStyle
		{
			get
			{
				return DockDocumentTabStyle.Standard3D;
			}
		}
	
		protected virtual Color DefaultTabFlatBorderColor
		{
			get
			{
				return SystemColors.ControlText;
			}
		}

		/// <summary>
		/// Top and Bottom are 2, Left and Right are 0, the same as the default constructor. Change
		/// both places together.
		/// </summary>
		protected virtual DockPaddingEdges DefaultEdges
		{
			get
			{
				DockPaddingEdges edges = new DockPaddingEdges();
				edges.Left = 0;
				edges.Right = 0;
				edges.Top = 2;
				edges.Bottom = 2;

				return edges;
			}
		}
	
		/// <summary>
		/// Color.Empty is used for both button brushes. The same value is set in the default
		/// constructor, so a fresh theme does not serialize these brushes.
		/// </summary>
		protected virtual BrushEx DefaultButtonHotBrush
		{
			get
			{
				return ( new BrushEx( Color.Empty ) );
			}
		}

		protected virtual BrushEx DefaultButtonPressedBrush
		{
			get
			{
				return ( new BrushEx( Color.Empty ) );
			}
		}
	
		protected virtual BorderStyle DefaultButtonBorderStyle
		{
			get
			{
				return BorderStyle.Fixed3D;
			}
		}

		protected virtual Color DefaultButtonFlatBorderColor
		{
			get
			{
				return SystemColors.ControlDark;
			}
		}

		/// <summary>
		/// Synchronized accessors lock on this instance. Concurrent adds and removes therefore
		/// cannot lose a handler when they combine delegates.
		/// </summary>
		public event EventHandler RepaintRequest
		{
			[MethodImpl( MethodImplOptions.Synchronized )]
			add
			{
				repaintRequestHandler += value;
			}

			[MethodImpl( MethodImplOptions.Synchronized )]
			remove
			{
				repaintRequestHandler -= value;
			}
		}

		/// <summary>
		/// Subscribers are raised by OnLayoutRequest only. They are not told about repaint-only
		/// changes, which go to RepaintRequest.
		/// </summary>
		public event EventHandler LayoutRequest
		{
			[MethodImpl( MethodImplOptions.Synchronized )]
			add
			{
				layoutRequestHandler += value;
			}

			[MethodImpl( MethodImplOptions.Synchronized )]
			remove
			{
				layoutRequestHandler -= value;
			}
		}

		/// <summary>
		/// Delegates to the copy constructor. The clone has its own brushes and fonts, no
		/// subscribers, and no owning DockTheme until AssignDockTheme is called on it.
		/// </summary>
		public object Clone()
		{
			return new DockDocumentWindowHeaderTheme( this );
		}

		/// <summary>
		/// Releases the fonts now and suppresses the finalizer. The finalizer would otherwise call
		/// Dispose(false), which releases nothing.
		/// </summary>
		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( this );
		}

		#region IBrushNotify Members
		/// <summary>
		/// Called by any brush whose NotifyItem is this theme. Which brush changed does not matter:
		/// every brush change causes a repaint only, never a layout.
		/// </summary>
		public void OnBrushChanged(BrushEx brush)
		{
			OnRepaintRequest();
		}
		#endregion

		#region Destructor
		/// <summary>
		/// Only the two fonts are disposed. The brushes are left alone. The disposed flag is set
		/// only on the disposing path, so a second Dispose() call does nothing.
		/// </summary>
		private void Dispose( bool disposing )
		{
			if ( !disposed )
			{
				if ( disposing )
				{
					if ( tabSelectedFont != null )
						tabSelectedFont.Dispose();

					if ( tabFont != null )
						tabFont.Dispose();

					disposed = true;
				}
			}
		}

		/// <summary>
		/// Passes false, so finalization does not touch the fonts. They are managed objects and may
		/// already have been finalized themselves.
		/// </summary>
		~DockDocumentWindowHeaderTheme()
		{
			Dispose( false );
		}
		#endregion

		// Members
		private bool disposed;

		/// <summary>
		/// The owning theme, set through AssignDockTheme. It is null until then, and both
		/// On*Request methods check for that before forwarding.
		/// </summary>
		private DockTheme dockTheme;

		private BrushEx backBrush;
		private BrushEx foreBrush;
		private BrushEx tabBackBrush;
		private BrushEx tabForeBrush;
		private Font tabFont;

		private BrushEx tabSelectedBackBrush;
		private BrushEx tabSelectedForeBrush;
		private Font tabSelectedFont;

		private Color tabFlatBorderColor;
		private Color tabSelectedFlatBorderColor;
		private DockDocumentTabStyle tabStyle;
		private DockPaddingEdges edges;

		private BrushEx buttonHotBrush;
		private BrushEx buttonPressedBrush;
		private BorderStyle buttonBorder;
		private Color buttonFlatBorderColor;

		/// <summary>
		/// These three geometry values have no brush or font and are not compared in Equals. They
		/// are copied in the copy constructor by reading the template's fields.
		/// </summary>
		private int tabSpacing;
		private int tabLeftIncline;
		private int tabRightIncline;
		private TextRenderingHint tabRenderingHint;
		
		/// <summary>
		/// Backing delegates for the custom event accessors. The accessors change them under the
		/// instance lock, and OnRepaintRequest and OnLayoutRequest invoke them.
		/// </summary>
		private EventHandler repaintRequestHandler;
		private EventHandler layoutRequestHandler;
	}
}
