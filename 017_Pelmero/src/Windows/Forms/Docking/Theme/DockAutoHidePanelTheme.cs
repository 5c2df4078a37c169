namespace Pelmero.Windows.Forms.Docking.Theme{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Pelmero.Drawing;
	using Pelmero.Windows.Forms.Docking.Utils;
	using Pelmero.Windows.Forms.Design;
	using System.Drawing.Drawing2D;
	using System.Drawing.Design;
	using System.Drawing.Text;

	#region DockAutoHidePanelTheme
	/// <summary>
	/// Class representing a theme directly used by a DockAutoHidePanel instance.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable]
	public class DockAutoHidePanelTheme:ICloneable,IDisposable,IBrushNotify
	{
		#region Members
		/// <summary>
		/// Brushes and font are never null after construction: both constructors fill them and the
		/// setters reject null.
		/// </summary>
		private	bool				disposed;
		private	DockTheme			dockTheme;
		private	BrushEx				backBrush;
		private	BrushEx				tabBackBrush;
		private	BrushEx				tabForeBrush;
		private	Font				tabFont;
		private	Image				defaultImage;
		private	Border3DStyle		tabBorder3DStyle;
		private	Color				tabFlatBorderColor;
		private	Border3DSide		tabBorder3DSide;
		private	Border3DStyle		floatPanelBorder3DStyle;
		private	Color				floatPanelFlatBorderColor;
		private	TextRenderingHint	tabRenderingHint;
		#endregion	

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public DockAutoHidePanelTheme()
		{
			// These values must match the Default* properties below. Otherwise ShouldSerialize*
			// would report a fresh theme as changed, and Reset* would not return it to its
			// construction state.
			backBrush				= new BrushEx(SystemColors.Info);
			tabBackBrush			= new BrushEx(SystemColors.Control);
			tabForeBrush			= new BrushEx(SystemColors.ControlDarkDark);
			// NotifyItem routes each brush's own changes back here through OnBrushChanged, which
			// raises a repaint.
			backBrush.NotifyItem	= this;
			tabBackBrush.NotifyItem	= this;
			tabForeBrush.NotifyItem	= this;
			// A new Font is built so Dispose can release this theme's font without touching
			// Control.DefaultFont.
			tabFont					= new Font(Control.DefaultFont,Control.DefaultFont.Style);
			tabBorder3DStyle		= Border3DStyle.Flat;
			tabFlatBorderColor		= SystemColors.ControlDark;
			tabBorder3DSide			= Border3DSide.All ;
			floatPanelBorder3DStyle	= Border3DStyle.RaisedInner;
			floatPanelFlatBorderColor= SystemColors.ControlDark;
			tabRenderingHint		= TextRenderingHint.SystemDefault ;
		}
		
		/// <summary>
		/// Copy constructor. Performs a deep instance copy.
		/// </summary>
		/// <param name="themeTemplate">Theme to be copied. This value cannot be null.</param>
		/// <exception cref="ArgumentNullException">Raises if themeTemplate is null.</exception>
		public DockAutoHidePanelTheme(DockAutoHidePanelTheme themeTemplate):this()
		{
			// this() has already run, so default brushes and font exist here and are replaced
			// below.
			if(themeTemplate == null)
			{
				throw new ArgumentNullException("themeTemplate","Cannot pass a null template");
			}
			// Each brush is rebuilt through BrushEx's copy constructor and then pointed at this
			// instance, so edits to the copy's brushes notify this theme and not the template.
			this.backBrush				= new BrushEx(themeTemplate.BackBrush);
			this.tabBackBrush			= new BrushEx(themeTemplate.TabBackBrush);
			this.tabForeBrush			= new BrushEx(themeTemplate.TabForeBrush);
			// A separate Font, so disposing either theme leaves the other's font usable.
			this.tabFont				= new Font(themeTemplate.TabFont,themeTemplate.TabFont.Style);		
			// The image is shared by reference, not copied; this theme never disposes it.
			this.defaultImage			= themeTemplate.DefaultImage;
			this.tabBorder3DStyle		= themeTemplate.TabBorder3DStyle;
			this.tabFlatBorderColor		= themeTemplate.TabFlatBorderColor;
			this.tabBorder3DSide		= themeTemplate.TabBorder3DSide;
			this.floatPanelBorder3DStyle	= themeTemplate.FloatPanelBorder3DStyle;
			this.floatPanelFlatBorderColor	= themeTemplate.FloatPanelFlatBorderColor;
			backBrush.NotifyItem		= this;
			tabBackBrush.NotifyItem		= this;
			tabForeBrush.NotifyItem		= this;
			this.tabRenderingHint		= themeTemplate.TabRenderingHint;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Null detaches the theme from its parent; notifications then reach only the local event
		/// handlers.
		/// </summary>
		internal void AssignDockTheme(DockTheme theme)
		{
			dockTheme=theme;
		}
		/// <summary>
		/// Called to notify repaints.
		/// </summary>
		public virtual void OnRepaintRequest()
		{
			if(RepaintRequest!=null)
			{
				RepaintRequest(this,EventArgs.Empty);
			}
			if(dockTheme!=null)
			{
				dockTheme.NotifyRepaintRequest();
			}
		}
		/// <summary>
		/// Called to notify a layout request.
		/// </summary>
		public virtual void OnLayoutRequest()
		{
			if(LayoutRequest!=null)
			{
				LayoutRequest(this,EventArgs.Empty);
			}
			if(dockTheme!=null)
			{
				dockTheme.NotifyLayoutRequest();
			}
		}
		/// <summary>
		/// Return a string representation for this object.
		/// </summary>
		/// <returns>The string representation for this object.</returns>
		public override string ToString()
		{
			// Fixed text shown in the property grid row for this expandable object.
			return "DockAutoHidePanelTheme";
		}
		/// <summary>
		/// Compares two DockAutoHidePanelTheme objects. The result is true if all attributes are the same.
		/// </summary>
		/// <param name="obj">The object to be compared.</param>
		/// <returns>True if both objects are equal.</returns>
		public override bool Equals(object obj)
		{
			DockAutoHidePanelTheme target=obj as DockAutoHidePanelTheme;
			if(target==null)
			{
				return false;
			}
			// DefaultImage is compared by reference and TabFont by Font.Equals, which compares by
			// value rather than identity. No null checks on the brushes are needed, since the
			// setters reject null.
			if(target.BackBrush.Equals(BackBrush) &&
				(target.DefaultImage==DefaultImage) && 
				(target.FloatPanelBorder3DStyle==FloatPanelBorder3DStyle) && 
				(target.FloatPanelFlatBorderColor.Equals(FloatPanelFlatBorderColor)) && 
				(target.TabBackBrush.Equals(TabBackBrush)) &&
				(target.TabBorder3DSide==TabBorder3DSide) && 
				(target.TabBorder3DStyle==TabBorder3DStyle) && 
				(target.TabFlatBorderColor.Equals(TabFlatBorderColor)) && 
				(target.TabFont.Equals(TabFont)) && 
				(target.TabForeBrush.Equals(TabForeBrush)) &&
				(target.tabRenderingHint==TabRenderingHint)
				)
			{
				return true;
			}
			else
			{
				return false;
			}	
			
		}
		/// <summary>
		/// Returns a hash code value for this object.
		/// </summary>
		/// <returns>The hash code for this object.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		/// <summary>
		/// Resets property TabRenderingHint to its default value.
		/// </summary>
		public virtual void ResetTabRenderingHint()
		{
			// Reset* go through the public setters, so an actual change raises the usual repaint
			// or layout request.
			TabRenderingHint=DefaultTabRenderingHint;
		}
		/// <summary>
		/// Resets property FloatPanelBorder3DStyle to its default value.
		/// </summary>
		public virtual void ResetFloatPanelBorder3DStyle()
		{
			FloatPanelBorder3DStyle = DefaultFloatPanelBorder3DStyle;
		}
		/// <summary>
		/// Resets property FloatPanelFlatBorderColor to its default value.
		/// </summary>
		public virtual void ResetFloatPanelFlatBorderColor()
		{
			FloatPanelFlatBorderColor = DefaultFloatPanelFlatBorderColor;
		}
		/// <summary>
		/// Resets property TabBorder3DSide to its default value.
		/// </summary>
		public virtual void ResetTabBorder3DSide()
		{
			TabBorder3DSide = DefaultTabBorder3DSide;
		}
		/// <summary>
		/// Resets property BackBrush to its default value.
		/// </summary>
		public virtual void ResetBackBrush()
		{
			// DefaultBackBrush builds a new brush on each call, so this theme never shares it with
			// another; the setter then points it at this instance.
			BackBrush = DefaultBackBrush;
		}
		/// <summary>
		/// Resets property TabBackBrush to its default value.
		/// </summary>
		public virtual void ResetTabBackBrush()
		{
			TabBackBrush = DefaultTabBackBrush;
		}
		/// <summary>
		/// Resets property TabForeBrush to its default value.
		/// </summary>
		public virtual void ResetTabForeBrush()
		{
			TabForeBrush = DefaultTabForeBrush;
		}
		/// <summary>
		/// Resets property TabFont to its default value.
		/// </summary>
		public virtual void ResetTabFont()
		{
			// The new Font from DefaultTabFont becomes owned by this theme and is released by
			// Dispose.
			TabFont = DefaultTabFont;
		}
		/// <summary>
		/// Resets property DefaultImage to its default value.
		/// </summary>
		public virtual void ResetDefaultImage()
		{
			DefaultImage = DefaultDefaultImage;
		}
		/// <summary>
		/// Resets property TabBorder3DStyle to its default value.
		/// </summary>
		public virtual void ResetTabBorder3DStyle()
		{
			TabBorder3DStyle = DefaultTabBorder3DStyle;
		}
		/// <summary>
		/// Resets property TabFlatBorderColor to its default value.
		/// </summary>
		public virtual void ResetTabFlatBorderColor()
		{
			TabFlatBorderColor = DefaultTabFlatBorderColor;
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property TabRenderingHint should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeTabRenderingHint()
		{
			return !(TabRenderingHint==DefaultTabRenderingHint);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property FloatPanelBorder3DStyle should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeFloatPanelBorder3DStyle()
		{
			return !(FloatPanelBorder3DStyle==DefaultFloatPanelBorder3DStyle);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property FloatPanelFlatBorderColor should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeFloatPanelFlatBorderColor()
		{
			return !FloatPanelFlatBorderColor.Equals(DefaultFloatPanelFlatBorderColor);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property TabBorder3DSide should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeTabBorder3DSide()
		{
			return !(TabBorder3DSide==DefaultTabBorder3DSide);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property BackBrush should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeBackBrush()
		{
			// Compared with a freshly built default brush through BrushEx.Equals.
			return !BackBrush.Equals(DefaultBackBrush);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property TabBackBrush should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeTabBackBrush()
		{
			return !TabBackBrush.Equals(DefaultTabBackBrush);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property TabForeBrush should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeTabForeBrush()
		{
			return !TabForeBrush.Equals(DefaultTabForeBrush);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property TabFont should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeTabFont()
		{
			// Value comparison: a distinct Font instance with the same family, size and style
			// counts as the default.
			return !TabFont.Equals(DefaultTabFont);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property DefaultImage should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeDefaultImage()
		{
			// DefaultDefaultImage is null, so any assigned image is serialized.
			return !(DefaultImage==DefaultDefaultImage);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property TabBorder3DStyle should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeTabBorder3DStyle()
		{
			return !(TabBorder3DStyle==DefaultTabBorder3DStyle);
		}
		/// <summary>
		/// Used by the designer serialization process to determine if property TabFlatBorderColor should be serialized.
		/// </summary>
		/// <returns>True if a value must be serialized. False if not.</returns>
		protected internal virtual bool ShouldSerializeTabFlatBorderColor()
		{
			return !TabFlatBorderColor.Equals(DefaultTabFlatBorderColor);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Default value for the TabRenderingHint attribute.
		/// </summary>
		protected virtual TextRenderingHint DefaultTabRenderingHint
		{
			get 
			{ 
				return TextRenderingHint.SystemDefault;
			}
		}
		/// <summary>
		/// Default value for the FloatPanelBorder3DStyle attribute.
		/// </summary>
		protected virtual Border3DStyle DefaultFloatPanelBorder3DStyle
		{
			get 
			{ 
				return Border3DStyle.RaisedInner;
			}
		}
		/// <summary>
		/// Default value for the FloatPanelFlatBorderColor attribute.
		/// </summary>
		protected virtual Color DefaultFloatPanelFlatBorderColor
		{
			get 
			{ 
				return SystemColors.ControlDark;
			}
		}
		/// <summary>
		/// Default value for the tabBorder3DSide attribute.
		/// </summary>
		[TypeConverter(typeof(Border3DSideConverter))]
		[Editor(typeof(Border3DSideEditor),typeof(UITypeEditor))]
		protected virtual Border3DSide DefaultTabBorder3DSide
		{
			get 
			{ 
				return Border3DSide.All;
			}
		}
		/// <summary>
		/// Default value for the BackBrush attribute.
		/// </summary>
		protected virtual BrushEx DefaultBackBrush
		{
			get 
			{ 
				// A new instance on each call, so a caller may keep or change the result without
				// affecting other themes.
				return new BrushEx(SystemColors.Info);
			}
		}
		/// <summary>
		/// Default value for the TabBackBrush attribute.
		/// </summary>
		protected virtual BrushEx DefaultTabBackBrush
		{
			get 
			{ 
				return new BrushEx(SystemColors.Control);
			}
		}
		/// <summary>
		/// Default value for the TabForeBrush attribute.
		/// </summary>
		protected virtual BrushEx DefaultTabForeBrush
		{
			get 
			{ 
				return new BrushEx(SystemColors.ControlDarkDark);
			}
		}
		/// <summary>
		/// Default value for the TabFont attribute.
		/// </summary>
		protected virtual Font DefaultTabFont
		{
			get 
			{ 
				return new Font(Control.DefaultFont,Control.DefaultFont.Style);
			}
		}
		/// <summary>
		/// Default value for the DefaultImage attribute.
		/// </summary>
		protected virtual Image DefaultDefaultImage
		{
			get 
			{ 
				return null;
			}
		}
		/// <summary>
		/// Default value for the TabBorder3DStyle attribute.
		/// </summary>
		protected virtual Border3DStyle DefaultTabBorder3DStyle
		{
			get 
			{ 
				return Border3DStyle.Flat;
			}
		}
		/// <summary>
		/// Default value for the TabFlatBorderColor attribute.
		/// </summary>
		protected virtual Color DefaultTabFlatBorderColor
		{
			get 
			{ 
				return SystemColors.ControlDark;
			}
		}

		/// <summary>
		/// Gets or sets the hint stating the desired font rendering quality.
		/// </summary>
		/// <exception cref="System.ArgumentException">Raises if an attempt is made to set an invalid value for this property.</exception>
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public virtual TextRenderingHint TabRenderingHint
		{
			get 
			{
				return tabRenderingHint;
			}
			set 
			{
				// Enum.IsDefined rejects out-of-range integers cast to the enum, such as
				// (TextRenderingHint)99.
				if(!Enum.IsDefined(typeof(TextRenderingHint),value))
				{ 
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "TabRenderingHint");
				}
				if(tabRenderingHint!=value)
				{
					tabRenderingHint=value;
					// Treated as a layout change, like font, image and border style changes;
					// colour and side changes only repaint.
					OnLayoutRequest();
				}
			}
		}
		/// <summary>
		/// Gets or sets the style of 3D border used to draw the border of float panels.
		/// </summary>
		/// <exception cref="System.ArgumentException">Raises if an attempt is made to set an invalid value for this property.</exception>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Border3DStyle FloatPanelBorder3DStyle
		{
			get 
			{
				return floatPanelBorder3DStyle;
			}
			set 
			{
				if(!Enum.IsDefined(typeof(Border3DStyle),value))
				{ 
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "FloatPanelBorder3DStyle");
				}
				if(floatPanelBorder3DStyle!=value)
				{
					floatPanelBorder3DStyle=value;
					OnLayoutRequest();
				}
			}
		}
		/// <summary>
		/// Gets or sets the flat border color used to draw the border of float panels.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Color FloatPanelFlatBorderColor
		{
			get 
			{
				return floatPanelFlatBorderColor;
			}
			set 
			{
				if(floatPanelFlatBorderColor!=value)
				{
					floatPanelFlatBorderColor=value;
					OnRepaintRequest();
				}
			}
		}
		/// <summary>
		/// Gets or sets the desired borders to draw when tabs are drawn.
		/// </summary>
		[Editor(typeof(Border3DSideEditor),typeof(UITypeEditor))]
		[TypeConverter(typeof(Border3DSideConverter))]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Border3DSide TabBorder3DSide
		{
			get 
			{
				return tabBorder3DSide;
			}
			set 
			{
				// There is no Enum.IsDefined check here. Border3DSide is a flags enum, and
				// combinations such as Left | Top are valid values that have no name of their own.
				if(tabBorder3DSide!=value)
				{
					tabBorder3DSide=value;
					OnRepaintRequest();
				}
			}
		}
		/// <summary>
		/// Gets or sets the brush drawing the background of the AutoHidePanel. This is a composite attribute.
		/// </summary>
		/// <exception cref="System.ArgumentException">Raises if the value to set is null.</exception>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx BackBrush
		{
			get 
			{
				return backBrush;
			}
			set 
			{
				if(value==null)
				{
					throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"BackBrush");
				}
				// Assigning the same brush again does nothing. After the assignment, the new brush
				// is pointed at this theme so its later changes repaint.
				if(backBrush!=value)
				{
					backBrush = value;
					OnRepaintRequest();
					backBrush.NotifyItem = this;
				}
			}}
		/// <summary>
		/// Gets or sets the brush drawing the TabBack of the AutoHidePanel tabs. This is a composite attribute.
		/// </summary>
		/// <exception cref="System.ArgumentException">Raises if the value to set is null.</exception>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx TabBackBrush
		{
			get 
			{
				return tabBackBrush;
			}
			set 
			{
				if(value==null)
				{
					throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"TabBackBrush");
				}
				if(tabBackBrush!=value)
				{
					tabBackBrush = value;
					OnRepaintRequest();
					tabBackBrush.NotifyItem = this;
				}
			}}
		/// <summary>
		/// Gets or sets the brush drawing the TabFore of the AutoHidePanel tabs. This is a composite attribute.
		/// </summary>
		/// <exception cref="System.ArgumentException">Raises if the value to set is null.</exception>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx TabForeBrush
		{
			get 
			{
				return tabForeBrush;
			}
			set 
			{
				if(value==null)
				{
					throw new ArgumentException(SR.GetString("brushExCannotBeNull"),"TabForeBrush");
				}
				if(tabForeBrush!=value)
				{
					tabForeBrush = value;
					OnRepaintRequest();
					TabForeBrush.NotifyItem=this;
				}
			}
		}
		/// <summary>
		/// Gets or sets the font applied when drawing tabs. Cannot be null.
		/// </summary>
		/// <exception cref="System.ArgumentException">Raises if an attempt is made to set a null font.</exception>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Font TabFont
		{
			get 
			{
				return tabFont;
			}
			set 
			{
				if(value==null)
				{
					throw new ArgumentException(SR.GetString("invalidPropertyValue"),"Font");
				}
				// Font has no == overload, so this is a reference check: an equal but distinct
				// Font still triggers layout. The assigned font becomes owned by the theme and is
				// disposed with it.
				if(tabFont!=value)
				{
					tabFont= value;
					OnLayoutRequest();
				}
			}
		}
		/// <summary>
		/// Gets or sets the correspondend attribute.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Image DefaultImage
		{
			get 
			{
				return defaultImage;
			}
			set 
			{
				// The image stays with the caller; Dispose does not release it.
				if(defaultImage!=value)
				{
					defaultImage=value;
					OnLayoutRequest();
				}
			}
		}
		/// <summary>
		/// Gets or sets the style of 3D border used to draw the border ot tabs.
		/// </summary>
		/// <exception cref="System.ArgumentException">Raises if an attempt is made to set an invalid value for this property.</exception>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Border3DStyle TabBorder3DStyle
		{
			get 
			{
				return tabBorder3DStyle;
			}
			set 
			{
				if(!Enum.IsDefined(typeof(Border3DStyle),value))
				{ 
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "TabBorder3DStyle");
				}
				if(tabBorder3DStyle!=value)
				{
					tabBorder3DStyle=value;
					OnLayoutRequest();
				}
			}
		}
		/// <summary>
		/// Gets or sets the flat border color used to draw the border of tabs.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Color TabFlatBorderColor
		{
			get 
			{
				return tabFlatBorderColor;
			}
			set 
			{
				if(tabFlatBorderColor!=value)
				{
					tabFlatBorderColor=value;
					OnRepaintRequest();
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when a repaint must be performed.
		/// </summary>
		public event EventHandler RepaintRequest;
		/// <summary>
		/// Occurs when a layout request is sent.
		/// </summary>
		public event EventHandler LayoutRequest;
		#endregion

		#region	ICloneable Members
		/// <summary>
		/// Deep copy through the copy constructor. Event subscribers and the parent theme are not
		/// carried over to the clone.
		/// </summary>
		public object Clone()
		{
			return new DockAutoHidePanelTheme(this);
		}
		#endregion

		#region	IDisposable Members
		/// <summary>
		/// Release the resources.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Releases the object resources.
		/// </summary>
		/// <param name="disposing">Set to true if called from Dispose. Set to false if called from the finalizer.</param>
		private void Dispose(bool disposing)
		{
			// Disposes only tabFont; a repeated call after a disposing call does nothing.
			if(!disposed) 
			{ 
				// From the finalizer nothing is touched, because tabFont may already have been
				// finalized.
				if(disposing)
				{
					if(tabFont!=null)
					{
						tabFont.Dispose();
					}
					disposed = true;
				}
			}
		}
		/// <summary>
		/// Object Finalizer.
		/// </summary>
		~DockAutoHidePanelTheme()
		{
			this.Dispose(false);
		}
		#endregion
		
		#region IBrushNotify Members
		/// <summary>
		/// Any of the three brushes reports here. Which brush changed is not used; every change
		/// leads to a repaint.
		/// </summary>
		public void OnBrushChanged(BrushEx brush)
		{
			OnRepaintRequest();
		}
		#endregion
	}
	#endregion
}
