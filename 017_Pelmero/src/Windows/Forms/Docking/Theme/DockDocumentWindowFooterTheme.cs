using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Pelmero.Windows.Forms.Design;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// The theme of the footer part of a document window
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DockDocumentWindowFooterTheme : ICloneable, IDisposable, IBrushNotify
	{
		#region Fields

		#region IDisposable
		private bool	disposed;
		#endregion

		private DockTheme	dockTheme;
		/// <summary>
		/// This must match DefaultBackBrush, or ShouldSerializeBackBrush reports a change on a new
		/// object.
		/// </summary>
		private BrushEx backBrush	= new BrushEx(Color.FromArgb(255, 251, 233));
		private BrushEx foreBrush	= new BrushEx(SystemColors.ControlText);
		private Font		font;
		private Border3DStyle		border3DStyle = Border3DStyle.RaisedInner;
		private Color		flatBorderColor = SystemColors.ControlDark;
		#endregion

		/// <summary>
		/// Setting NotifyItem routes changes made inside a brush to OnBrushChanged, which repaints.
		/// The font is a copy of Control.DefaultFont, so Dispose never disposes the shared default.
		/// </summary>
		public DockDocumentWindowFooterTheme()
		{
			backBrush.NotifyItem = this;
			foreBrush.NotifyItem = this;
			font = new Font(Control.DefaultFont, Control.DefaultFont.Style);
		}

		/// <summary>
		/// The copied brushes are re-pointed at the new owner, so editing the copy repaints only
		/// the copy's window. The font is copied for the same disposal reason. The dock theme is
		/// not copied.
		/// </summary>
		public DockDocumentWindowFooterTheme(DockDocumentWindowFooterTheme themeTemplate)
		{
			backBrush = new BrushEx(themeTemplate.BackBrush);
			foreBrush = new BrushEx(themeTemplate.ForeBrush);
			backBrush.NotifyItem = this;
			foreBrush.NotifyItem = this;
			font = new Font(themeTemplate.Font, themeTemplate.Font.Style);

			border3DStyle	= themeTemplate.Border3DStyle;
			flatBorderColor = themeTemplate.FlatBorderColor;
		}


		#region Methods

		#region internal
		/// <summary>
		/// Associates a theme with this window theme
		/// </summary>
		internal void AssignDockTheme(DockTheme theme)
		{
			dockTheme = theme;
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
			return "DockDocumentWindowFooterTheme";
		}


		/// <summary>
		/// Determines whether two objects are equal
		/// </summary>
		/// <param name="obj">The object to compare to</param>
		/// <returns>True if the objects are equal</returns>
		public override bool Equals(object obj)
		{
			DockDocumentWindowFooterTheme dwfTheme = obj as DockDocumentWindowFooterTheme;
			if (dwfTheme == null)
				return false;

			// Brushes and font are compared by value. This is what lets ShouldSerialize compare
			// against a freshly built default.
			return dwfTheme.BackBrush.Equals(BackBrush)
				&& dwfTheme.Border3DStyle == Border3DStyle
				&& dwfTheme.FlatBorderColor.Equals(FlatBorderColor)
				&& dwfTheme.Font.Equals(Font)
				&& dwfTheme.ForeBrush.Equals(ForeBrush);
		}

		/// <summary>
		/// Returns the hashcode for this window theme
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Resets the back brush to the default value
		/// </summary>
		public virtual void ResetBackBrush()
		{
			BackBrush = DefaultBackBrush;
		}


		/// <summary>
		/// Resets the fore brush to its default value
		/// </summary>
		public virtual void ResetForeBrush()
		{
			ForeBrush = DefaultForeBrush;
		}

		/// <summary>
		/// Resets the font to its default value
		/// </summary>
		public virtual void ResetFont()
		{
			Font = DefaultFont;
		}

		/// <summary>
		/// Resets the Border3DStyle to its default value
		/// </summary>
		public virtual void ResetBorder3DStyle()
		{
			Border3DStyle = DefaultBorder3DStyle;
		}

		/// <summary>
		/// Resets the FlatBorder color to its default value
		/// </summary>
		public virtual void ResetFlatBorderColor()
		{
			FlatBorderColor = DefaultFlatBorderColor;
		}
		#endregion

		#region protected internal virtal
		/// <summary>
		/// Determines whether the BackBrush property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeBackBrush()
		{
			// DefaultBackBrush builds a new BrushEx on each call, so this check depends on
			// BrushEx.Equals comparing by value.
			return !BackBrush.Equals(DefaultBackBrush);
		}

		/// <summary>
		/// Determines whether the ForeBrush property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeForeBrush()
		{
			return !ForeBrush.Equals(DefaultForeBrush);
		}

		/// <summary>
		/// Determines whether the Font property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeFont()
		{
			// Font.Equals compares family, size, style and unit, so a fresh default font counts as
			// equal.
			return !Font.Equals(DefaultFont);
		}

		/// <summary>
		/// Determines whether the Border3DStyle property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeBorder3DStyle()
		{
			return Border3DStyle != DefaultBorder3DStyle;
		}

		/// <summary>
		/// Determines whether the FlatBorderColor property needs to be serialized
		/// </summary>
		protected internal virtual bool ShouldSerializeFlatBorderColor()
		{
			// Color equality also compares the known-colour name, so a colour with the same ARGB
			// as ControlDark but no name is still serialized.
			return !FlatBorderColor.Equals(DefaultFlatBorderColor);
		}
		#endregion
		#endregion

		#region Properties

		#region 
		protected virtual	BrushEx		DefaultBackBrush			{get {return new BrushEx(Color.FromArgb(255, 251, 233)); } }
		protected virtual	BrushEx	DefaultForeBrush			{get {return new BrushEx(SystemColors.ControlText);}}
		protected virtual	Font		DefaultFont					{get {return new Font(Control.DefaultFont, Control.DefaultFont.Style);}}
		protected virtual	Border3DStyle		DefaultBorder3DStyle		{get {return Border3DStyle.RaisedInner;}}
		protected virtual	Color			DefaultFlatBorderColor		{get {return SystemColors.ControlDark;} }	
		#endregion

		#region public
		/// <summary>
		/// Gets or sets the back brush of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx BackBrush
		{
			get { return backBrush;}
			set 
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("brushExCannotBeNull"), "BackBrush");

				// This is a reference comparison, so assigning the current brush again does
				// nothing.
				if (backBrush != value)
				{
					backBrush = value;
					OnRepaintRequest();
					backBrush.NotifyItem = this;
				}
			}
		}

		/// <summary>
		/// Gets or sets the fore brush of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ForeBrush
		{
			get {return foreBrush;}
			set 
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("brushExCannotBeNull"), "ForeBrush");

				if (foreBrush != value)
				{
					foreBrush = value;
					OnRepaintRequest();
					foreBrush.NotifyItem = this;
				}
			}
		}

		/// <summary>
		/// Gets or sets the font of the footer
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Font Font
		{
			get { return font;}
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "Font");

				// Font does not overload !=, so a distinct but equal Font still counts as a
				// change. A font change requests layout because the footer's text metrics may
				// change.
				if (font != value)
				{
					font = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the draw style for the border of the window
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Border3DStyle Border3DStyle
		{
			get { return	border3DStyle;}
			set
			{
				if (!Enum.IsDefined(typeof(Border3DStyle), value)) 
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "Border3DStyle");

				if (border3DStyle != value)
				{
					border3DStyle = value;
					// A border style change requests layout because the border width can differ
					// between styles. A colour change only needs a repaint.
					OnLayoutRequest();
				}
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
		public virtual Color FlatBorderColor
		{
			get { return flatBorderColor;}
			set
			{
				if (flatBorderColor != value)
				{
					flatBorderColor = value;
					OnRepaintRequest();
				}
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

		public object Clone()
		{
			return new DockDocumentWindowFooterTheme(this);
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					// The theme owns its font copy, which comes from the constructors or a reset.
					// Brushes are not disposed here.
					if (font != null) 
						font.Dispose();

					disposed = true;
				}
			}
		}

		~DockDocumentWindowFooterTheme()
		{
			Dispose(false);
		}
		#endregion

		#region IBrushNotify Members

		/// <summary>
		/// A change to either brush leads to the same repaint, so which brush changed is ignored.
		/// </summary>
		public void OnBrushChanged(BrushEx brush)
		{
			OnRepaintRequest();
		}

		#endregion
	}
}
