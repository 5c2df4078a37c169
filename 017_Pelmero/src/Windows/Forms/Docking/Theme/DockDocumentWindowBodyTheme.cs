/*
 * Holds the visual settings for the body of a docked document window: back, fore and MDI-container
 * brushes, a font, and a border color, style and sides. The brush, font and border-style setters
 * reject invalid input. Every setter ignores a value that is the same reference or equal value as
 * the current one. Otherwise it raises RepaintRequest for appearance-only changes, or
 * LayoutRequest for font and border style or side changes, and forwards the same notice to the
 * DockTheme attached through AssignDockTheme. Reset and ShouldSerialize methods pair with the
 * Default properties, the copy constructor backs Clone, and Dispose releases the font.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using Pelmero.Windows.Forms.Docking;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using Pelmero.Windows.Forms;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	///   Summary description for DockDocumentWindowBodyTheme.
	/// </summary>
	[Serializable]
	[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
	public class DockDocumentWindowBodyTheme : ICloneable, IDisposable, IBrushNotify
	{

		/// <summary>
		/// Builds the starting look from system colors. The MDI container brush mixes the Window
		/// and AppWorkspace colors through WeightedColor with a weight of 20. The back and fore
		/// brushes are pointed at this theme through NotifyItem.
		/// </summary>
		public DockDocumentWindowBodyTheme()
		{
			mdiContainerBackBrush = new BrushEx(Pelmero.Drawing.Colors.WeightedColor(SystemColors.Window, 20, SystemColors.AppWorkspace));
			backBrush = new BrushEx(SystemColors.Control);
			foreBrush = new BrushEx(SystemColors.ControlText);
			backBrush.NotifyItem = this;
			foreBrush.NotifyItem = this;
			this.font = new Font(Control.DefaultFont, Control.DefaultFont.Style);
			this.flatBorderColor = SystemColors.ControlDark;
			this.border3DStyle = Border3DStyle.Adjust;
			this.border3DSide = Border3DSide.All;
		}
		/// <summary>
		/// The given brushes and font are stored as passed, not copied; only the MDI container
		/// brush is created here.
		/// </summary>
		public DockDocumentWindowBodyTheme(BrushEx backBrush, BrushEx foreBrush, Font font, Color flatBorderColor, Border3DStyle border3DStyle, Border3DSide border3DSide)
		{
			mdiContainerBackBrush = new BrushEx(Pelmero.Drawing.Colors.WeightedColor(SystemColors.Window, 20, SystemColors.AppWorkspace));
			this.backBrush = backBrush;
			this.foreBrush = foreBrush;
			this.font = font;
			this.flatBorderColor = flatBorderColor;
			this.border3DStyle = border3DStyle;
			this.border3DSide = border3DSide;
		}

		/// <summary>
		/// Each brush is wrapped in a new BrushEx built from the template's brush, and the font is
		/// recreated, so the copy holds none of the template's brush or font objects. Colors and
		/// enum values are copied as values.
		/// </summary>
		public DockDocumentWindowBodyTheme(DockDocumentWindowBodyTheme themeTemplate)
		{
			mdiContainerBackBrush = new BrushEx(themeTemplate.MdiContainerBackBrush);
			backBrush = new BrushEx(themeTemplate.BackBrush);
			foreBrush = new BrushEx(themeTemplate.ForeBrush);
			backBrush.NotifyItem = this;
			foreBrush.NotifyItem = this;
			this.font = new Font(themeTemplate.Font, themeTemplate.Font.Style);
			this.flatBorderColor = themeTemplate.FlatBorderColor;
			this.border3DStyle = themeTemplate.Border3DStyle;
			this.border3DSide = themeTemplate.Border3DSide;
		}

		BrushEx mdiContainerBackBrush;
		/// <summary>
		/// Set once Dispose(true) has run, so a second Dispose call does not dispose the font
		/// again.
		/// </summary>
		bool disposed = false;
		/// <summary>
		/// Owning theme set by AssignDockTheme; while it is null, change notices reach only this
		/// object's event subscribers.
		/// </summary>
		DockTheme dockTheme;


		internal void AssignDockTheme(DockTheme theme)
		{
			dockTheme = theme;
		}


		/// <summary>
		/// Local RepaintRequest subscribers are called before the owning theme is notified.
		/// </summary>
		public virtual void OnRepaintRequest()
		{
			if (this.RepaintRequest != null)
				RepaintRequest(this,EventArgs.Empty);

			if (dockTheme != null)
				dockTheme.NotifyRepaintRequest();
		}


		/// <summary>
		/// Local LayoutRequest subscribers are called before the owning theme is notified.
		/// </summary>
		public virtual void OnLayoutRequest()
		{
			if (this.LayoutRequest != null)
				LayoutRequest(this,EventArgs.Empty);

			if (dockTheme != null)
				dockTheme.NotifyLayoutRequest();
		}

		/// <summary>
		/// Returns a string representation for this object.
		/// </summary>
		/// <returns>A string represenation for this object.</returns>
		public override string ToString() 
		{
			// Brushes are formatted with the invariant culture so the text does not depend on
			// regional settings; the MDI container brush is not part of the string.
			return "[" + 
				this.BackBrush.ToString(CultureInfo.InvariantCulture) + "," +
				this.ForeBrush.ToString(CultureInfo.InvariantCulture) + "," +
				this.Font.ToString() + "," +
				this.FlatBorderColor.ToString() + "," +
				this.Border3DStyle.ToString() + "," +
				this.Border3DSide.ToString() +
				"]";
		}
		/// <summary>
		///  Indicates whether this instance and a specified object are equal.
		/// </summary>
		/// <returns>  true if <paramref name="obj"/> and this instance are the same type and represent the same value; otherwise, false. </returns>
		/// <param name="obj">Another object to compare to. </param>
		/// <filterpriority>2</filterpriority>
		public override bool Equals(object obj)
		{

			// The as-cast turns null and objects of other types into null, which the next check
			// answers with false.
			DockDocumentWindowBodyTheme theme = obj as DockDocumentWindowBodyTheme;

			if (theme == null)
			{
				return false;
			}
			
			// All seven settings must match; brushes, font and color use their own Equals, the two
			// enums compare by value.
			return (theme.BackBrush.Equals(this.BackBrush) &&
				theme.ForeBrush.Equals(this.ForeBrush) &&
				theme.Font.Equals(this.Font) &&
				theme.FlatBorderColor.Equals(this.FlatBorderColor) &&
				theme.Border3DStyle == this.Border3DStyle &&
				theme.Border3DSide == this.Border3DSide &&
				theme.MdiContainerBackBrush.Equals(MdiContainerBackBrush));

		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </returns>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}



		/// <summary>
		/// Each Reset method assigns through the public setter, so the normal change notice fires
		/// and a new brush gets this theme as its NotifyItem. The MDI container default is plain
		/// SystemColors.Control, not the weighted mix the constructors start from.
		/// </summary>
		public virtual void ResetMdiContainerBackBrush()
		{
			this.MdiContainerBackBrush = this.DefaultMdiContainerBackBrush;
		}
		public virtual void ResetBackBrush()
		{
			this.BackBrush = this.DefaultBackBrush;
		}
		public virtual void ResetForeBrush()
		{
			this.ForeBrush = this.DefaultForeBrush;
		}
		public virtual void ResetFont()
		{
			// Builds the font directly instead of reading DefaultFont; both produce a new copy of
			// Control.DefaultFont.
			this.Font = new Font(Control.DefaultFont, Control.DefaultFont.Style);
		}
		public virtual void ResetBorder3DStyle()
		{
			this.Border3DStyle = this.DefaultBorder3DStyle;
		}
		public virtual void ResetBorder3DSide()
		{
			this.Border3DSide = this.DefaultBorder3DSide;
		}
		public virtual void ResetFlatBorderColor()
		{
			this.FlatBorderColor = this.DefaultFlatBorderColor;
		}


		/// <summary>
		/// Paired with the matching Reset method, these let the property grid and designer persist
		/// only values that differ from the defaults. Comparison uses Equals against a newly built
		/// default, so a different brush instance with equal content counts as default.
		/// </summary>
		protected internal virtual bool ShouldSerializeMdiContainerBackBrush()
		{
			return !MdiContainerBackBrush.Equals(this.DefaultMdiContainerBackBrush);
		}
		protected internal virtual bool ShouldSerializeBackBrush()
		{
			return !BackBrush.Equals(this.DefaultBackBrush);
		}
		protected internal virtual bool ShouldSerializeForeBrush()
		{
			return !ForeBrush.Equals(this.DefaultForeBrush);
		}
		protected internal virtual bool ShouldSerializeFont()
		{
			return !Font.Equals(this.DefaultFont);
		}
		protected internal virtual bool ShouldSerializeBorder3DStyle()
		{
			return Border3DStyle != this.DefaultBorder3DStyle;
		}
		protected internal virtual bool ShouldSerializeBorder3DSide()
		{
			return Border3DSide != this.DefaultBorder3DSide;
		}
		protected internal virtual bool ShouldSerializeFlatBorderColor()
		{
			return !FlatBorderColor.Equals(this.DefaultFlatBorderColor);
		}


		/// <summary>
		/// Each Default getter returns a new object on every call, so whoever assigns it becomes
		/// the holder of that instance.
		/// </summary>
		protected virtual BrushEx DefaultMdiContainerBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Control);
			}
		}
		protected virtual BrushEx DefaultBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Control);
			}
		}
		protected virtual BrushEx DefaultForeBrush
		{
			get
			{
				return new BrushEx(SystemColors.ControlText);
			}
		}
		protected virtual Font DefaultFont
		{
			get
			{
				return new Font(Control.DefaultFont, Control.DefaultFont.Style);
			}
		}
		protected virtual Border3DStyle DefaultBorder3DStyle
		{
			get
			{
				// Flat is the value that Reset and ShouldSerialize use, while the parameterless
				// constructor starts from Adjust.
				return Border3DStyle.Flat;
			}
		}
		protected virtual Border3DSide DefaultBorder3DSide
		{
			get
			{
				return Border3DSide.All;
			}
		}
		protected virtual Color DefaultFlatBorderColor
		{
			get
			{
				return SystemColors.ControlDark;
			}
		}


		/// <summary>
		/// Gets or sets the mdi container back brush .
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public virtual BrushEx MdiContainerBackBrush
		{
			get
			{
				return this.mdiContainerBackBrush;
			}
			set
			{
				// A null brush is rejected with an ArgumentException carrying a localized message.
				if (value == null)
				{
					throw new ArgumentException(SR.GetString("brushExCannotBeNull"), "MdiContainerBackBrush");
				}
				// Only reference identity is checked: reassigning the same instance does nothing,
				// while a new instance with equal content still triggers a repaint.
				if (!object.ReferenceEquals(this.mdiContainerBackBrush, value))
				{
					this.mdiContainerBackBrush = value;
					this.OnRepaintRequest();
					// The new brush is linked back to this theme after the repaint notice has gone
					// out.
					this.mdiContainerBackBrush.NotifyItem = this;
				}
			}
		}

		/// <summary>
		/// Gets or sets the back brush.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public virtual BrushEx BackBrush
		{
			get
			{
				return this.backBrush;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentException(SR.GetString("brushExCannotBeNull"), "BackBrush");
				}
				if (!object.ReferenceEquals(this.backBrush, value))
				{
					this.backBrush = value;
					this.OnRepaintRequest();
					this.backBrush.NotifyItem = this;
				}
			}
		}
		/// <summary>
		/// Gets or sets the fore brush.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public virtual BrushEx ForeBrush
		{
			get
			{
				return this.foreBrush;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentException(SR.GetString("brushExCannotBeNull"), "ForeBrush");
				}
				if (!object.ReferenceEquals(this.foreBrush, value))
				{
					this.foreBrush = value;
					this.OnRepaintRequest();
					this.foreBrush.NotifyItem = this;
				}
			}
		}
		/// <summary>
		/// Gets or sets the font.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public virtual Font Font
		{
			get
			{
				return this.font;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "Font");
				}
				// A font change raises LayoutRequest rather than RepaintRequest.
				if (!object.ReferenceEquals(this.font, value))
				{
					this.font = value;
					this.OnLayoutRequest();
				}
			}
		}
		/// <summary>
		/// Gets or sets the flat border color.
		/// </summary>
		[Editor(typeof(Pelmero.Windows.Forms.Design.PlusColorEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorConverter))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public virtual Color FlatBorderColor
		{
			get
			{
				return this.flatBorderColor;
			}
			set
			{
				// Color is compared by value, so assigning an equal color causes no repaint.
				if (this.flatBorderColor != value)
				{
					this.flatBorderColor = value;
					this.OnRepaintRequest();
				}
			}
		}
		/// <summary>
		/// Gets or sets the border3 d style.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public virtual Border3DStyle Border3DStyle
		{
			get
			{
				return this.border3DStyle;
			}
			set
			{
				// Enum.IsDefined rejects numeric values outside the enum, for example
				// (Border3DStyle)999.
				if (!Enum.IsDefined(typeof(Border3DStyle), value))
				{
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "Border3DStyle");
				}
				if (this.border3DStyle != value)
				{
					this.border3DStyle = value;
					this.OnLayoutRequest();
				}

			}
		}
		/// <summary>
		/// Gets or sets the border3 d side.
		/// </summary>
		[Editor(typeof(Pelmero.Windows.Forms.Design.Border3DSideEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(Pelmero.Windows.Forms.Design.Border3DSideConverter))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public virtual Border3DSide Border3DSide
		{
			get
			{
				return this.border3DSide;
			}
			set
			{
				// Border3DSide is a flags enum, so combinations such as Left | Top are accepted;
				// only an actual change raises LayoutRequest.
				if (this.border3DSide != value)
				{
					this.border3DSide = value;
					this.OnLayoutRequest();
				}
			}
		}

		// Events 
		public event EventHandler RepaintRequest;
		/// <summary>
		/// Raised for font, border style and border side changes; RepaintRequest is raised for
		/// brush and border color changes.
		/// </summary>
		public event EventHandler LayoutRequest;


		BrushEx backBrush;
		BrushEx foreBrush;
		Font font;
		Border3DStyle border3DStyle;
		Color flatBorderColor;
		Border3DSide border3DSide;
		#region ICloneable Members


		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>a clone of this instance..</returns>
		public object Clone()
		{
			// The clone gets new brushes and a new font from the copy constructor, but it has no
			// owning DockTheme and no event subscribers.
			return new DockDocumentWindowBodyTheme(this);
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// On the finalizer path (disposing false) nothing is released and the flag stays unset.
		/// When disposing, only the font is disposed; the brushes are left untouched.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
          if (this.font != null)
          {
            this.font.Dispose();
          }
					disposed = true;
				}
			}
		}

		#endregion

		/// <summary>
		/// Finalizes an instance of the <see cref="DockDocumentWindowBodyTheme"/> class.
		/// </summary>
		~DockDocumentWindowBodyTheme()
		{
			// Passes false, so the finalizer itself releases no managed objects.
			Dispose(false);
		}

		#region IBrushNotify Members

		/// <summary>
		/// Called when [brush changed].
		/// </summary>
		public void OnBrushChanged(BrushEx brush)
		{
		}

		#endregion
	}

}
