using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Design;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// The theme for a document window
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DockDocumentWindowTheme : ICloneable, IDisposable
	{
		#region Fields

		#region IDisposable
		private bool			disposed;
		#endregion

		private DockTheme		dockTheme;
		private DockDocumentWindowHeaderTheme	headerTheme;
		private DockDocumentWindowBodyTheme	bodyTheme;
		private DockDocumentWindowFooterTheme		footerTheme;
		private Color			flatBorderColor = SystemColors.ControlDark;
		private Border3DSide	border3DSide	= Border3DSide.All;
		private Border3DStyle	border3DStyle	= Border3DStyle.Flat;
		#endregion

		/// <summary>
		/// Sub-themes start as fresh default instances and the dock theme stays null until
		/// AssignDockTheme runs. Until then, change requests only raise this object's events.
		/// </summary>
		public DockDocumentWindowTheme()
		{
			headerTheme = new DockDocumentWindowHeaderTheme();
			bodyTheme	= new DockDocumentWindowBodyTheme();
			footerTheme	= new DockDocumentWindowFooterTheme();
		}

		/// <summary>
		/// This is a deep copy: each sub-theme goes through its own copy constructor, so editing
		/// the copy never touches the template. The dock theme and event subscribers are not
		/// copied. A null template throws NullReferenceException.
		/// </summary>
		public DockDocumentWindowTheme(DockDocumentWindowTheme themeTemplate)
		{
			headerTheme	= new DockDocumentWindowHeaderTheme(themeTemplate.HeaderTheme);
			bodyTheme	= new DockDocumentWindowBodyTheme(themeTemplate.BodyTheme);
			footerTheme	= new DockDocumentWindowFooterTheme(themeTemplate.FooterTheme);

			flatBorderColor = themeTemplate.FlatBorderColor;
			border3DSide	= themeTemplate.Border3DSide;
			border3DStyle	= themeTemplate.Border3DStyle;
		}

		#region Methods

		#region internal
		/// <summary>
		/// Associates a theme with this window theme
		/// </summary>
		internal void AssignDockTheme(DockTheme theme)
		{
			// The dock theme is passed on to every sub-theme, so their repaint requests also reach
			// the same DockTheme as this object's requests.
			dockTheme = theme;

			if (FooterTheme != null) 
				FooterTheme.AssignDockTheme(theme);

			if (HeaderTheme != null) 
				HeaderTheme.AssignDockTheme(theme);

			if (BodyTheme != null)
				BodyTheme.AssignDockTheme(theme);
		}
		#endregion

		#region public virtual
		/// <summary>
		/// Tell to repaint the window of this theme
		/// </summary>
		public virtual void OnRepaintRequest()
		{
			if(RepaintRequest != null) 
				RepaintRequest(this, EventArgs.Empty);
			if(dockTheme != null) 
				dockTheme.NotifyRepaintRequest();
		}

		/// <summary>
		/// Tell to repaint and layout the window of this theme
		/// </summary>
		public virtual void OnLayoutRequest()
		{
			if (LayoutRequest != null) 
				LayoutRequest(this, EventArgs.Empty);
			if (dockTheme != null) 
				dockTheme.NotifyLayoutRequest();
		}

		/// <summary>
		/// The string representation of this object
		/// </summary>
		/// <returns>A string</returns>
		public override string ToString()
		{
			return "DockDocumentWindowTheme";
		}


		/// <summary>
		/// Determines whether two objects are equal
		/// </summary>
		/// <param name="obj">The object to compare to</param>
		/// <returns>True if the objects are equal</returns>
		public override bool Equals(object obj)
		{
			// The comparison is by value across all sub-themes and border settings. The dock theme
			// and event subscribers are ignored, so a clone equals its template.
			DockDocumentWindowTheme dwTheme = obj as DockDocumentWindowTheme;
			if (dwTheme == null)
				return false;

			// The sub-themes are dereferenced without null checks. This relies on the setters
			// rejecting null and on both constructors always assigning them.
			return dwTheme.BodyTheme.Equals(BodyTheme)
				&& dwTheme.HeaderTheme.Equals(HeaderTheme)
				&& dwTheme.FooterTheme.Equals(FooterTheme)
				&& dwTheme.Border3DSide == Border3DSide
				&& dwTheme.Border3DStyle == Border3DStyle
				&& dwTheme.FlatBorderColor.Equals(FlatBorderColor);
		}

		/// <summary>
		/// Returns the hashcode for this window theme
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Resets the Border3DStyle to its default value
		/// </summary>
		public virtual void ResetBorder3DStyle()
		{
			Border3DStyle = DefaultBorder3DStyle;
		}

		/// <summary>
		/// Resets the 3DSide to its default value
		/// </summary>
		public virtual void ResetBorder3DSide()
		{
			Border3DSide = DefaultBorder3DSide;
		}

		/// <summary>
		/// Resets the FlatBorder color to its default value
		/// </summary>
		public virtual void ResetFlatBorderColor()
		{
			FlatBorderColor = DefaultFlatBorderColor;
		}

		/// <summary>
		/// Resets the window header theme to its default value
		/// </summary>
		public virtual void ResetHeaderTheme()
		{
			// This installs a new default instance through the setter, so it is attached to the
			// current dock theme.
			HeaderTheme = DefaultHeaderTheme;
		}

		/// <summary>
		/// Resets the window body theme to its default value
		/// </summary>
		public virtual void ResetBodyTheme()
		{
			BodyTheme = DefaultBodyTheme;
		}
                
		/// <summary>
		/// Resets the window footer theme to its default value
		/// </summary>
		public virtual void ResetFooterTheme()
		{
			FooterTheme = DefaultFooterTheme;
		}
		#endregion

		#region protected internal virtal
		/// <summary>
		/// Determines whether the Border3DStyle property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeBorder3DStyle()
		{
			// The designer finds ShouldSerializeX and ResetX by name, so these must keep matching
			// the property names.
			return Border3DStyle != DefaultBorder3DStyle;
		}

		/// <summary>
		/// Determines whether the Border3DSide property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeBorder3DSide()
		{
			return Border3DSide != DefaultBorder3DSide;
		}

		/// <summary>
		/// Determines whether the FlatBorderColor property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeFlatBorderColor()
		{
			return FlatBorderColor != DefaultFlatBorderColor;
		}

		/// <summary>
		/// Determines whether the HeaderTheme property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeHeaderTheme()
		{
			// The value comparison against a freshly built default lets an untouched or reset
			// sub-theme be left out of serialization.
			return !HeaderTheme.Equals(DefaultHeaderTheme);
		}

		/// <summary>
		/// Determines whether the BodyTheme property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeBodyTheme()
		{
			return !BodyTheme.Equals(DefaultBodyTheme);
		}

		/// <summary>
		/// Determines whether the FooterTheme property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeFooterTheme()
		{
			return !FooterTheme.Equals(DefaultFooterTheme);
		}
		#endregion
		#endregion

		#region Properties

		#region 
		/// <summary>
		/// These defaults must match the field initializers. If they do, a new object serializes
		/// nothing and Reset restores its construction state.
		/// </summary>
		protected virtual	Border3DStyle	DefaultBorder3DStyle		{get {return Border3DStyle.Flat;}}

		[Editor(typeof(Border3DSideEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(Border3DSideConverter))]
		protected virtual	Border3DSide	DefaultBorder3DSide	{get {return Border3DSide.All;}} 

		protected virtual	Color					DefaultFlatBorderColor		{get {return SystemColors.ControlDark;} }	
		/// <summary>
		/// A new instance is built on every read, so callers never share or mutate a common default
		/// object.
		/// </summary>
		protected virtual	DockDocumentWindowHeaderTheme	DefaultHeaderTheme			{get {return new DockDocumentWindowHeaderTheme(); } }
		protected virtual	DockDocumentWindowBodyTheme		DefaultBodyTheme			{get {return new DockDocumentWindowBodyTheme(); } }
		protected virtual	DockDocumentWindowFooterTheme	DefaultFooterTheme			{get {return new DockDocumentWindowFooterTheme(); } }
		#endregion

		#region public
		/// <summary>
		/// Gets or sets the draw style for the border of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Border3DStyle Border3DStyle
		{
			get { return	border3DStyle;}
			set
			{
				// Border3DStyle is not a flags enum, so Enum.IsDefined accepts every valid value.
				if (!Enum.IsDefined(typeof(Border3DStyle), value)) 
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "Border3DStyle");

				border3DStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used when the Border3DStyle property is set
		/// to Border3DStyle.Flat
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public Color FlatBorderColor
		{
			get { return flatBorderColor;}
			set { flatBorderColor = value;}
		}


		/// <summary>
		/// Gets or sets the side of the control to draw a three-dimensional border on
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(Border3DSideConverter))]
		[Editor(typeof(Border3DSideEditor), typeof(UITypeEditor))]
		public Border3DSide Border3DSide
		{
			get { return	border3DSide;}
			// Border3DSide is a flags enum, and Enum.IsDefined would reject combinations such as
			// Left | Top. That is why there is no such check here.
			set  {	border3DSide = value;}
		}


		/// <summary>
		/// Gets or sets the theme of the header of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockDocumentWindowHeaderTheme HeaderTheme
		{
			get {return headerTheme;}
			set 
			{
				// Rejecting null keeps the invariant that Equals and ShouldSerialize rely on.
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "HeaderTheme");

				headerTheme = value;
				// The new sub-theme joins the current dock theme, which may still be null before
				// AssignDockTheme.
				headerTheme.AssignDockTheme(dockTheme);
			}
		}

		/// <summary>
		/// Gets or sets the theme of the body of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockDocumentWindowBodyTheme BodyTheme
		{
			get {return bodyTheme;}
			set 
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "BodyTheme");

				bodyTheme = value;
				bodyTheme.AssignDockTheme(dockTheme);
			}
		}

		/// <summary>
		/// Gets or sets the theme of the footer of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockDocumentWindowFooterTheme FooterTheme
		{
			get { return footerTheme;}
			set 
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "FooterTheme");

				footerTheme = value;
				footerTheme.AssignDockTheme(dockTheme);
			}
		}
		#endregion

		#endregion

		#region Events
		/// <summary>
		/// Occurs when the the window is requested to repaint
		/// </summary>
		public event EventHandler RepaintRequest;

		/// <summary>
		/// Occurs when the the window is requested to repaint and layout
		/// </summary>
		public event EventHandler LayoutRequest;
		#endregion

		#region ICloneable Members

		/// <summary>
		/// This returns a detached deep copy with no dock theme and no subscribers.
		/// </summary>
		public object Clone()
		{
			return new DockDocumentWindowTheme(this);
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Sub-themes are disposed only on the explicit path, and a second Dispose call does
		/// nothing. On the finalizer path they may already be finalized, so nothing is touched.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					if (headerTheme != null) 
						headerTheme.Dispose();

					if (footerTheme != null) 
						footerTheme.Dispose();

					if (bodyTheme != null) 
						bodyTheme.Dispose();

					disposed = true;
				}
			}
		}

		/// <summary>
		/// This runs only if Dispose was never called, and it releases nothing.
		/// </summary>
		~DockDocumentWindowTheme()
		{
			Dispose(false);
		}
		#endregion
	}
}
