using System;
using System.ComponentModel;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// The theme for a tool window: the themes of its header, body and footer.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DockToolWindowTheme : ICloneable, IDisposable
	{
		#region Fields
		private bool						disposed;
		private DockTheme					dockTheme;
		private DockToolWindowHeaderTheme	headerTheme;
		private DockToolWindowBodyTheme		bodyTheme;
		private DockToolWindowFooterTheme	footerTheme;
		#endregion

		/// <summary>
		/// Sub-themes start as default instances; the dock theme stays null until
		/// AssignDockTheme runs.
		/// </summary>
		public DockToolWindowTheme()
		{
			headerTheme	= new DockToolWindowHeaderTheme();
			bodyTheme	= new DockToolWindowBodyTheme();
			footerTheme	= new DockToolWindowFooterTheme();
		}

		/// <summary>
		/// A deep copy: each sub-theme goes through its own copy constructor. The dock theme and
		/// the subscribers are not copied. A null template throws NullReferenceException.
		/// </summary>
		public DockToolWindowTheme(DockToolWindowTheme themeTemplate)
		{
			headerTheme	= new DockToolWindowHeaderTheme(themeTemplate.HeaderTheme);
			bodyTheme	= new DockToolWindowBodyTheme(themeTemplate.BodyTheme);
			footerTheme	= new DockToolWindowFooterTheme(themeTemplate.FooterTheme);
		}

		#region Methods

		#region internal
		/// <summary>
		/// Associates a dock theme with this window theme and its sub-themes.
		/// </summary>
		internal void AssignDockTheme(DockTheme theme)
		{
			dockTheme = theme;
			headerTheme.AssignDockTheme(theme);
			bodyTheme.AssignDockTheme(theme);
			footerTheme.AssignDockTheme(theme);
		}
		#endregion

		#region public virtual
		/// <summary>
		/// Tell to repaint the windows of this theme
		/// </summary>
		public virtual void OnRepaintRequest()
		{
			if (RepaintRequest != null)
				RepaintRequest(this, EventArgs.Empty);
			if (dockTheme != null)
				dockTheme.NotifyRepaintRequest();
		}

		/// <summary>
		/// Tell to repaint and layout the windows of this theme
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
		public override string ToString()
		{
			return "DockToolWindowTheme";
		}

		/// <summary>
		/// Compares the three sub-themes by value; the dock theme and the subscribers are ignored,
		/// so a clone equals its template.
		/// </summary>
		public override bool Equals(object obj)
		{
			DockToolWindowTheme twTheme = obj as DockToolWindowTheme;
			if (twTheme == null)
				return false;

			return twTheme.HeaderTheme.Equals(HeaderTheme)
				&& twTheme.BodyTheme.Equals(BodyTheme)
				&& twTheme.FooterTheme.Equals(FooterTheme);
		}

		/// <summary>
		/// Returns the hashcode for this window theme
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Resets the window header theme to its default value
		/// </summary>
		public virtual void ResetHeaderTheme()
		{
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

		#region protected internal virtual
		/// <summary>
		/// Determines whether the HeaderTheme property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeHeaderTheme()
		{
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

		#region protected
		/// <summary>
		/// A new instance on every read, so callers never share a default object.
		/// </summary>
		protected virtual DockToolWindowHeaderTheme	DefaultHeaderTheme	{get {return new DockToolWindowHeaderTheme(); } }
		protected virtual DockToolWindowBodyTheme	DefaultBodyTheme	{get {return new DockToolWindowBodyTheme(); } }
		protected virtual DockToolWindowFooterTheme	DefaultFooterTheme	{get {return new DockToolWindowFooterTheme(); } }
		#endregion

		#region public
		/// <summary>
		/// Gets or sets the theme of the header of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockToolWindowHeaderTheme HeaderTheme
		{
			get {return headerTheme;}
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "HeaderTheme");

				headerTheme = value;
				headerTheme.AssignDockTheme(dockTheme);
				OnLayoutRequest();
			}
		}

		/// <summary>
		/// Gets or sets the theme of the body of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockToolWindowBodyTheme BodyTheme
		{
			get {return bodyTheme;}
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "BodyTheme");

				bodyTheme = value;
				bodyTheme.AssignDockTheme(dockTheme);
				OnLayoutRequest();
			}
		}

		/// <summary>
		/// Gets or sets the theme of the footer of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public DockToolWindowFooterTheme FooterTheme
		{
			get {return footerTheme;}
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "FooterTheme");

				footerTheme = value;
				footerTheme.AssignDockTheme(dockTheme);
				OnLayoutRequest();
			}
		}
		#endregion

		#endregion

		#region Events
		/// <summary>
		/// Occurs when the windows are requested to repaint
		/// </summary>
		public event EventHandler RepaintRequest;

		/// <summary>
		/// Occurs when the windows are requested to repaint and layout
		/// </summary>
		public event EventHandler LayoutRequest;
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Returns a detached deep copy with no dock theme and no subscribers.
		/// </summary>
		public object Clone()
		{
			return new DockToolWindowTheme(this);
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Disposes the sub-themes; a second call does nothing.
		/// </summary>
		public void Dispose()
		{
			if (!disposed)
			{
				headerTheme.Dispose();
				bodyTheme.Dispose();
				footerTheme.Dispose();
				disposed = true;
			}
		}
		#endregion
	}
}
