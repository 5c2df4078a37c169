using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Pelmero.Drawing;
using Pelmero.Windows.Forms.Design;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// The theme of the forms tool windows float in: their borders, caption and caption
	/// buttons.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FloatingTheme : ICloneable, IDisposable, IBrushNotify
	{
		#region Fields
		private bool disposed;
		private DockTheme dockTheme;
		private FloatingToolWindowStyle floatingStyle;
		private PlusBorderStyle innerBorderStyle;
		private PlusBorderStyle outerBorderStyle;
		private Color innerBorderColor;
		private Color outerBorderColor;
		private PlusBorderStyle captionBorderStyle;
		private Color captionBorderColor;
		private BrushEx backBrush;
		private BrushEx captionBackBrush;
		private BrushEx captionSelectedBackBrush;
		private Font captionFont;
		private Color captionForeColor;
		private Color captionSelectedForeColor;
		private BrushEx buttonBackBrush;
		private BrushEx buttonHotBackBrush;
		private BrushEx buttonPressedBackBrush;
		private BrushEx buttonForeBrush;
		private BrushEx buttonHotForeBrush;
		private BrushEx buttonPressedForeBrush;
		private PlusBorderStyle buttonBorderStyle;
		private PlusBorderStyle buttonHotBorderStyle;
		private PlusBorderStyle buttonPressedBorderStyle;
		private Color buttonBorderColor;
		private Color buttonHotBorderColor;
		private Color buttonPressedBorderColor;
		private int borderWidth;
		private int captionHeight;
		private bool hasHeaderSeparator;
		#endregion

		#region Constructors
		/// <summary>
		/// Builds a theme with the defaults, which are the looks of an unthemed floating form.
		/// </summary>
		public FloatingTheme()
		{
			floatingStyle = DefaultFloatingStyle;
			innerBorderStyle = DefaultInnerBorderStyle;
			outerBorderStyle = DefaultOuterBorderStyle;
			innerBorderColor = DefaultInnerBorderColor;
			outerBorderColor = DefaultOuterBorderColor;
			captionBorderStyle = DefaultCaptionBorderStyle;
			captionBorderColor = DefaultCaptionBorderColor;
			backBrush = DefaultBackBrush;
			captionBackBrush = DefaultCaptionBackBrush;
			captionSelectedBackBrush = DefaultCaptionSelectedBackBrush;
			captionFont = DefaultCaptionFont;
			captionForeColor = DefaultCaptionForeColor;
			captionSelectedForeColor = DefaultCaptionSelectedForeColor;
			buttonBackBrush = DefaultButtonBackBrush;
			buttonHotBackBrush = DefaultButtonHotBackBrush;
			buttonPressedBackBrush = DefaultButtonPressedBackBrush;
			buttonForeBrush = DefaultButtonForeBrush;
			buttonHotForeBrush = DefaultButtonHotForeBrush;
			buttonPressedForeBrush = DefaultButtonPressedForeBrush;
			buttonBorderStyle = DefaultButtonBorderStyle;
			buttonHotBorderStyle = DefaultButtonHotBorderStyle;
			buttonPressedBorderStyle = DefaultButtonPressedBorderStyle;
			buttonBorderColor = DefaultButtonBorderColor;
			buttonHotBorderColor = DefaultButtonHotBorderColor;
			buttonPressedBorderColor = DefaultButtonPressedBorderColor;
			borderWidth = DefaultBorderWidth;
			captionHeight = DefaultCaptionHeight;
			hasHeaderSeparator = DefaultHasHeaderSeparator;
			AttachBrushes();
		}

		/// <summary>
		/// Builds an independent copy of the template: every brush and font is a new
		/// instance, and each copied brush reports its changes to the copy. A null template throws
		/// NullReferenceException.
		/// </summary>
		public FloatingTheme(FloatingTheme themeTemplate)
		{
			floatingStyle = themeTemplate.FloatingStyle;
			innerBorderStyle = themeTemplate.InnerBorderStyle;
			outerBorderStyle = themeTemplate.OuterBorderStyle;
			innerBorderColor = themeTemplate.InnerBorderColor;
			outerBorderColor = themeTemplate.OuterBorderColor;
			captionBorderStyle = themeTemplate.CaptionBorderStyle;
			captionBorderColor = themeTemplate.CaptionBorderColor;
			backBrush = new BrushEx(themeTemplate.BackBrush);
			captionBackBrush = new BrushEx(themeTemplate.CaptionBackBrush);
			captionSelectedBackBrush = new BrushEx(themeTemplate.CaptionSelectedBackBrush);
			captionFont = new Font(themeTemplate.CaptionFont, themeTemplate.CaptionFont.Style);
			captionForeColor = themeTemplate.CaptionForeColor;
			captionSelectedForeColor = themeTemplate.CaptionSelectedForeColor;
			buttonBackBrush = new BrushEx(themeTemplate.ButtonBackBrush);
			buttonHotBackBrush = new BrushEx(themeTemplate.ButtonHotBackBrush);
			buttonPressedBackBrush = new BrushEx(themeTemplate.ButtonPressedBackBrush);
			buttonForeBrush = new BrushEx(themeTemplate.ButtonForeBrush);
			buttonHotForeBrush = new BrushEx(themeTemplate.ButtonHotForeBrush);
			buttonPressedForeBrush = new BrushEx(themeTemplate.ButtonPressedForeBrush);
			buttonBorderStyle = themeTemplate.ButtonBorderStyle;
			buttonHotBorderStyle = themeTemplate.ButtonHotBorderStyle;
			buttonPressedBorderStyle = themeTemplate.ButtonPressedBorderStyle;
			buttonBorderColor = themeTemplate.ButtonBorderColor;
			buttonHotBorderColor = themeTemplate.ButtonHotBorderColor;
			buttonPressedBorderColor = themeTemplate.ButtonPressedBorderColor;
			borderWidth = themeTemplate.BorderWidth;
			captionHeight = themeTemplate.CaptionHeight;
			hasHeaderSeparator = themeTemplate.HasHeaderSeparator;
			AttachBrushes();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Points every brush at this theme, so a change inside a brush requests a repaint.
		/// </summary>
		private void AttachBrushes()
		{
			backBrush.NotifyItem = this;
			captionBackBrush.NotifyItem = this;
			captionSelectedBackBrush.NotifyItem = this;
			buttonBackBrush.NotifyItem = this;
			buttonHotBackBrush.NotifyItem = this;
			buttonPressedBackBrush.NotifyItem = this;
			buttonForeBrush.NotifyItem = this;
			buttonHotForeBrush.NotifyItem = this;
			buttonPressedForeBrush.NotifyItem = this;
		}

		/// <summary>
		/// Until a theme is assigned, changes only reach the event subscribers.
		/// </summary>
		internal void AssignDockTheme(DockTheme theme)
		{
			dockTheme = theme;
		}

		/// <summary>
		/// Notifies subscribers first, then the owning theme if one is assigned.
		/// </summary>
		public virtual void OnRepaintRequest()
		{
			if (RepaintRequest != null)
				RepaintRequest(this, EventArgs.Empty);

			if (dockTheme != null)
				dockTheme.NotifyRepaintRequest();
		}

		/// <summary>
		/// Raised by changes that alter sizes: the caption font, height and separator and the
		/// border width.
		/// </summary>
		public virtual void OnLayoutRequest()
		{
			if (LayoutRequest != null)
				LayoutRequest(this, EventArgs.Empty);

			if (dockTheme != null)
				dockTheme.NotifyLayoutRequest();
		}

		public override string ToString()
		{
			return "FloatingTheme";
		}

		/// <summary>
		/// Value equality over every property; brushes and fonts are compared with
		/// Equals, not by reference.
		/// </summary>
		public override bool Equals(object obj)
		{
			FloatingTheme other = obj as FloatingTheme;
			if (other == null)
				return false;

			return (other.FloatingStyle == FloatingStyle)
				&& (other.InnerBorderStyle == InnerBorderStyle)
				&& (other.OuterBorderStyle == OuterBorderStyle)
				&& other.InnerBorderColor.Equals(InnerBorderColor)
				&& other.OuterBorderColor.Equals(OuterBorderColor)
				&& (other.CaptionBorderStyle == CaptionBorderStyle)
				&& other.CaptionBorderColor.Equals(CaptionBorderColor)
				&& other.BackBrush.Equals(BackBrush)
				&& other.CaptionBackBrush.Equals(CaptionBackBrush)
				&& other.CaptionSelectedBackBrush.Equals(CaptionSelectedBackBrush)
				&& other.CaptionFont.Equals(CaptionFont)
				&& other.CaptionForeColor.Equals(CaptionForeColor)
				&& other.CaptionSelectedForeColor.Equals(CaptionSelectedForeColor)
				&& other.ButtonBackBrush.Equals(ButtonBackBrush)
				&& other.ButtonHotBackBrush.Equals(ButtonHotBackBrush)
				&& other.ButtonPressedBackBrush.Equals(ButtonPressedBackBrush)
				&& other.ButtonForeBrush.Equals(ButtonForeBrush)
				&& other.ButtonHotForeBrush.Equals(ButtonHotForeBrush)
				&& other.ButtonPressedForeBrush.Equals(ButtonPressedForeBrush)
				&& (other.ButtonBorderStyle == ButtonBorderStyle)
				&& (other.ButtonHotBorderStyle == ButtonHotBorderStyle)
				&& (other.ButtonPressedBorderStyle == ButtonPressedBorderStyle)
				&& other.ButtonBorderColor.Equals(ButtonBorderColor)
				&& other.ButtonHotBorderColor.Equals(ButtonHotBorderColor)
				&& other.ButtonPressedBorderColor.Equals(ButtonPressedBorderColor)
				&& (other.BorderWidth == BorderWidth)
				&& (other.CaptionHeight == CaptionHeight)
				&& (other.HasHeaderSeparator == HasHeaderSeparator);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Null is refused, so every brush field stays non-null. A new brush is pointed at this
		/// theme before the repaint request, so its own later changes reach this theme too.
		/// </summary>
		private void ChangeBrush(ref BrushEx brush, BrushEx value, string name)
		{
			if (value == null)
				throw new ArgumentException(SR.GetString("brushExCannotBeNull"), name);

			if (brush != value)
			{
				brush = value;
				brush.NotifyItem = this;
				OnRepaintRequest();
			}
		}

		/// <summary>
		/// The designer finds these Reset and ShouldSerialize methods by name.
		/// </summary>
		public virtual void ResetFloatingStyle()
		{
			FloatingStyle = DefaultFloatingStyle;
		}

		public virtual void ResetInnerBorderStyle()
		{
			InnerBorderStyle = DefaultInnerBorderStyle;
		}

		public virtual void ResetOuterBorderStyle()
		{
			OuterBorderStyle = DefaultOuterBorderStyle;
		}

		public virtual void ResetInnerBorderColor()
		{
			InnerBorderColor = DefaultInnerBorderColor;
		}

		public virtual void ResetOuterBorderColor()
		{
			OuterBorderColor = DefaultOuterBorderColor;
		}

		public virtual void ResetCaptionBorderStyle()
		{
			CaptionBorderStyle = DefaultCaptionBorderStyle;
		}

		public virtual void ResetCaptionBorderColor()
		{
			CaptionBorderColor = DefaultCaptionBorderColor;
		}

		public virtual void ResetBackBrush()
		{
			BackBrush = DefaultBackBrush;
		}

		public virtual void ResetCaptionBackBrush()
		{
			CaptionBackBrush = DefaultCaptionBackBrush;
		}

		public virtual void ResetCaptionSelectedBackBrush()
		{
			CaptionSelectedBackBrush = DefaultCaptionSelectedBackBrush;
		}

		public virtual void ResetCaptionFont()
		{
			CaptionFont = DefaultCaptionFont;
		}

		public virtual void ResetCaptionForeColor()
		{
			CaptionForeColor = DefaultCaptionForeColor;
		}

		public virtual void ResetCaptionSelectedForeColor()
		{
			CaptionSelectedForeColor = DefaultCaptionSelectedForeColor;
		}

		public virtual void ResetButtonBackBrush()
		{
			ButtonBackBrush = DefaultButtonBackBrush;
		}

		public virtual void ResetButtonHotBackBrush()
		{
			ButtonHotBackBrush = DefaultButtonHotBackBrush;
		}

		public virtual void ResetButtonPressedBackBrush()
		{
			ButtonPressedBackBrush = DefaultButtonPressedBackBrush;
		}

		public virtual void ResetButtonForeBrush()
		{
			ButtonForeBrush = DefaultButtonForeBrush;
		}

		public virtual void ResetButtonHotForeBrush()
		{
			ButtonHotForeBrush = DefaultButtonHotForeBrush;
		}

		public virtual void ResetButtonPressedForeBrush()
		{
			ButtonPressedForeBrush = DefaultButtonPressedForeBrush;
		}

		public virtual void ResetButtonBorderStyle()
		{
			ButtonBorderStyle = DefaultButtonBorderStyle;
		}

		public virtual void ResetButtonHotBorderStyle()
		{
			ButtonHotBorderStyle = DefaultButtonHotBorderStyle;
		}

		public virtual void ResetButtonPressedBorderStyle()
		{
			ButtonPressedBorderStyle = DefaultButtonPressedBorderStyle;
		}

		public virtual void ResetButtonBorderColor()
		{
			ButtonBorderColor = DefaultButtonBorderColor;
		}

		public virtual void ResetButtonHotBorderColor()
		{
			ButtonHotBorderColor = DefaultButtonHotBorderColor;
		}

		public virtual void ResetButtonPressedBorderColor()
		{
			ButtonPressedBorderColor = DefaultButtonPressedBorderColor;
		}

		public virtual void ResetBorderWidth()
		{
			BorderWidth = DefaultBorderWidth;
		}

		public virtual void ResetCaptionHeight()
		{
			CaptionHeight = DefaultCaptionHeight;
		}

		public virtual void ResetHasHeaderSeparator()
		{
			HasHeaderSeparator = DefaultHasHeaderSeparator;
		}

		protected internal virtual bool ShouldSerializeFloatingStyle()
		{
			return floatingStyle != DefaultFloatingStyle;
		}

		protected internal virtual bool ShouldSerializeInnerBorderStyle()
		{
			return innerBorderStyle != DefaultInnerBorderStyle;
		}

		protected internal virtual bool ShouldSerializeOuterBorderStyle()
		{
			return outerBorderStyle != DefaultOuterBorderStyle;
		}

		protected internal virtual bool ShouldSerializeInnerBorderColor()
		{
			return !innerBorderColor.Equals(DefaultInnerBorderColor);
		}

		protected internal virtual bool ShouldSerializeOuterBorderColor()
		{
			return !outerBorderColor.Equals(DefaultOuterBorderColor);
		}

		protected internal virtual bool ShouldSerializeCaptionBorderStyle()
		{
			return captionBorderStyle != DefaultCaptionBorderStyle;
		}

		protected internal virtual bool ShouldSerializeCaptionBorderColor()
		{
			return !captionBorderColor.Equals(DefaultCaptionBorderColor);
		}

		protected internal virtual bool ShouldSerializeBackBrush()
		{
			return !backBrush.Equals(DefaultBackBrush);
		}

		protected internal virtual bool ShouldSerializeCaptionBackBrush()
		{
			return !captionBackBrush.Equals(DefaultCaptionBackBrush);
		}

		protected internal virtual bool ShouldSerializeCaptionSelectedBackBrush()
		{
			return !captionSelectedBackBrush.Equals(DefaultCaptionSelectedBackBrush);
		}

		protected internal virtual bool ShouldSerializeCaptionFont()
		{
			return !captionFont.Equals(DefaultCaptionFont);
		}

		protected internal virtual bool ShouldSerializeCaptionForeColor()
		{
			return !captionForeColor.Equals(DefaultCaptionForeColor);
		}

		protected internal virtual bool ShouldSerializeCaptionSelectedForeColor()
		{
			return !captionSelectedForeColor.Equals(DefaultCaptionSelectedForeColor);
		}

		protected internal virtual bool ShouldSerializeButtonBackBrush()
		{
			return !buttonBackBrush.Equals(DefaultButtonBackBrush);
		}

		protected internal virtual bool ShouldSerializeButtonHotBackBrush()
		{
			return !buttonHotBackBrush.Equals(DefaultButtonHotBackBrush);
		}

		protected internal virtual bool ShouldSerializeButtonPressedBackBrush()
		{
			return !buttonPressedBackBrush.Equals(DefaultButtonPressedBackBrush);
		}

		protected internal virtual bool ShouldSerializeButtonForeBrush()
		{
			return !buttonForeBrush.Equals(DefaultButtonForeBrush);
		}

		protected internal virtual bool ShouldSerializeButtonHotForeBrush()
		{
			return !buttonHotForeBrush.Equals(DefaultButtonHotForeBrush);
		}

		protected internal virtual bool ShouldSerializeButtonPressedForeBrush()
		{
			return !buttonPressedForeBrush.Equals(DefaultButtonPressedForeBrush);
		}

		protected internal virtual bool ShouldSerializeButtonBorderStyle()
		{
			return buttonBorderStyle != DefaultButtonBorderStyle;
		}

		protected internal virtual bool ShouldSerializeButtonHotBorderStyle()
		{
			return buttonHotBorderStyle != DefaultButtonHotBorderStyle;
		}

		protected internal virtual bool ShouldSerializeButtonPressedBorderStyle()
		{
			return buttonPressedBorderStyle != DefaultButtonPressedBorderStyle;
		}

		protected internal virtual bool ShouldSerializeButtonBorderColor()
		{
			return !buttonBorderColor.Equals(DefaultButtonBorderColor);
		}

		protected internal virtual bool ShouldSerializeButtonHotBorderColor()
		{
			return !buttonHotBorderColor.Equals(DefaultButtonHotBorderColor);
		}

		protected internal virtual bool ShouldSerializeButtonPressedBorderColor()
		{
			return !buttonPressedBorderColor.Equals(DefaultButtonPressedBorderColor);
		}

		protected internal virtual bool ShouldSerializeBorderWidth()
		{
			return borderWidth != DefaultBorderWidth;
		}

		protected internal virtual bool ShouldSerializeCaptionHeight()
		{
			return captionHeight != DefaultCaptionHeight;
		}

		protected internal virtual bool ShouldSerializeHasHeaderSeparator()
		{
			return hasHeaderSeparator != DefaultHasHeaderSeparator;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Each Default* value is what the default constructor assigns; brushes and fonts
		/// are new instances on every read.
		/// </summary>
		protected virtual FloatingToolWindowStyle DefaultFloatingStyle { get { return FloatingToolWindowStyle.System; } }
		protected virtual PlusBorderStyle DefaultInnerBorderStyle { get { return PlusBorderStyle.Solid; } }
		protected virtual PlusBorderStyle DefaultOuterBorderStyle { get { return PlusBorderStyle.None; } }
		protected virtual Color DefaultInnerBorderColor { get { return Color.Transparent; } }
		protected virtual Color DefaultOuterBorderColor { get { return Color.Transparent; } }
		protected virtual PlusBorderStyle DefaultCaptionBorderStyle { get { return PlusBorderStyle.Flat; } }
		protected virtual Color DefaultCaptionBorderColor { get { return Color.Transparent; } }
		protected virtual BrushEx DefaultBackBrush { get { return new BrushEx(SystemColors.Control); } }
		protected virtual BrushEx DefaultCaptionBackBrush { get { return new BrushEx(SystemColors.InactiveCaption); } }
		protected virtual BrushEx DefaultCaptionSelectedBackBrush { get { return new BrushEx(SystemColors.ActiveCaption); } }
		protected virtual Font DefaultCaptionFont { get { return new Font(Control.DefaultFont, Control.DefaultFont.Style); } }
		protected virtual Color DefaultCaptionForeColor { get { return SystemColors.InactiveCaptionText; } }
		protected virtual Color DefaultCaptionSelectedForeColor { get { return SystemColors.ActiveCaptionText; } }
		protected virtual BrushEx DefaultButtonBackBrush { get { return new BrushEx(Color.Transparent); } }
		protected virtual BrushEx DefaultButtonHotBackBrush { get { return new BrushEx(Color.Transparent); } }
		protected virtual BrushEx DefaultButtonPressedBackBrush { get { return new BrushEx(Color.Transparent); } }
		protected virtual BrushEx DefaultButtonForeBrush { get { return new BrushEx(SystemColors.ControlText); } }
		protected virtual BrushEx DefaultButtonHotForeBrush { get { return new BrushEx(SystemColors.ControlText); } }
		protected virtual BrushEx DefaultButtonPressedForeBrush { get { return new BrushEx(SystemColors.ControlText); } }
		protected virtual PlusBorderStyle DefaultButtonBorderStyle { get { return PlusBorderStyle.None; } }
		protected virtual PlusBorderStyle DefaultButtonHotBorderStyle { get { return PlusBorderStyle.Raised; } }
		protected virtual PlusBorderStyle DefaultButtonPressedBorderStyle { get { return PlusBorderStyle.Sunken; } }
		protected virtual Color DefaultButtonBorderColor { get { return Color.Transparent; } }
		protected virtual Color DefaultButtonHotBorderColor { get { return Color.Transparent; } }
		protected virtual Color DefaultButtonPressedBorderColor { get { return Color.Transparent; } }
		protected virtual int DefaultBorderWidth { get { return 6; } }
		protected virtual int DefaultCaptionHeight { get { return 20; } }
		protected virtual bool DefaultHasHeaderSeparator { get { return true; } }

		/// <summary>
		/// Gets or sets the kind of form a tool window floats in.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual FloatingToolWindowStyle FloatingStyle
		{
			get { return floatingStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(FloatingToolWindowStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "FloatingStyle");

				if (floatingStyle != value)
				{
					floatingStyle = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the style of the border around the content.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual PlusBorderStyle InnerBorderStyle
		{
			get { return innerBorderStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "InnerBorderStyle");

				if (innerBorderStyle != value)
				{
					innerBorderStyle = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the style of the border around the form.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual PlusBorderStyle OuterBorderStyle
		{
			get { return outerBorderStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "OuterBorderStyle");

				if (outerBorderStyle != value)
				{
					outerBorderStyle = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of the border around the content.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color InnerBorderColor
		{
			get { return innerBorderColor; }
			set
			{
				if (innerBorderColor != value)
				{
					innerBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of the border around the form.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color OuterBorderColor
		{
			get { return outerBorderColor; }
			set
			{
				if (outerBorderColor != value)
				{
					outerBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the style of the border around the caption.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual PlusBorderStyle CaptionBorderStyle
		{
			get { return captionBorderStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "CaptionBorderStyle");

				if (captionBorderStyle != value)
				{
					captionBorderStyle = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of the border around the caption.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color CaptionBorderColor
		{
			get { return captionBorderColor; }
			set
			{
				if (captionBorderColor != value)
				{
					captionBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the brush of the client area.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx BackBrush
		{
			get { return backBrush; }
			set
			{
				ChangeBrush(ref backBrush, value, "BackBrush");
			}
		}

		/// <summary>
		/// Gets or sets the caption brush of an inactive form.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx CaptionBackBrush
		{
			get { return captionBackBrush; }
			set
			{
				ChangeBrush(ref captionBackBrush, value, "CaptionBackBrush");
			}
		}

		/// <summary>
		/// Gets or sets the caption brush of the active form.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx CaptionSelectedBackBrush
		{
			get { return captionSelectedBackBrush; }
			set
			{
				ChangeBrush(ref captionSelectedBackBrush, value, "CaptionSelectedBackBrush");
			}
		}

		/// <summary>
		/// Gets or sets the font of the caption text.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Font CaptionFont
		{
			get { return captionFont; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "CaptionFont");

				if (captionFont != value)
				{
					captionFont = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the caption text color of an inactive form.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color CaptionForeColor
		{
			get { return captionForeColor; }
			set
			{
				if (captionForeColor != value)
				{
					captionForeColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the caption text color of the active form.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color CaptionSelectedForeColor
		{
			get { return captionSelectedForeColor; }
			set
			{
				if (captionSelectedForeColor != value)
				{
					captionSelectedForeColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the back brush of the caption buttons.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonBackBrush
		{
			get { return buttonBackBrush; }
			set
			{
				ChangeBrush(ref buttonBackBrush, value, "ButtonBackBrush");
			}
		}

		/// <summary>
		/// Gets or sets the back brush of a caption button under the mouse pointer.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonHotBackBrush
		{
			get { return buttonHotBackBrush; }
			set
			{
				ChangeBrush(ref buttonHotBackBrush, value, "ButtonHotBackBrush");
			}
		}

		/// <summary>
		/// Gets or sets the back brush of a pressed caption button.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonPressedBackBrush
		{
			get { return buttonPressedBackBrush; }
			set
			{
				ChangeBrush(ref buttonPressedBackBrush, value, "ButtonPressedBackBrush");
			}
		}

		/// <summary>
		/// Gets or sets the glyph brush of the caption buttons.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonForeBrush
		{
			get { return buttonForeBrush; }
			set
			{
				ChangeBrush(ref buttonForeBrush, value, "ButtonForeBrush");
			}
		}

		/// <summary>
		/// Gets or sets the glyph brush of a caption button under the mouse pointer.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonHotForeBrush
		{
			get { return buttonHotForeBrush; }
			set
			{
				ChangeBrush(ref buttonHotForeBrush, value, "ButtonHotForeBrush");
			}
		}

		/// <summary>
		/// Gets or sets the glyph brush of a pressed caption button.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonPressedForeBrush
		{
			get { return buttonPressedForeBrush; }
			set
			{
				ChangeBrush(ref buttonPressedForeBrush, value, "ButtonPressedForeBrush");
			}
		}

		/// <summary>
		/// Gets or sets the border style of the caption buttons.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual PlusBorderStyle ButtonBorderStyle
		{
			get { return buttonBorderStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "ButtonBorderStyle");

				if (buttonBorderStyle != value)
				{
					buttonBorderStyle = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the border style of a caption button under the mouse pointer.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual PlusBorderStyle ButtonHotBorderStyle
		{
			get { return buttonHotBorderStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "ButtonHotBorderStyle");

				if (buttonHotBorderStyle != value)
				{
					buttonHotBorderStyle = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the border style of a pressed caption button.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual PlusBorderStyle ButtonPressedBorderStyle
		{
			get { return buttonPressedBorderStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(PlusBorderStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "ButtonPressedBorderStyle");

				if (buttonPressedBorderStyle != value)
				{
					buttonPressedBorderStyle = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the border color of the caption buttons.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color ButtonBorderColor
		{
			get { return buttonBorderColor; }
			set
			{
				if (buttonBorderColor != value)
				{
					buttonBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the border color of a caption button under the mouse pointer.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color ButtonHotBorderColor
		{
			get { return buttonHotBorderColor; }
			set
			{
				if (buttonHotBorderColor != value)
				{
					buttonHotBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the border color of a pressed caption button.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color ButtonPressedBorderColor
		{
			get { return buttonPressedBorderColor; }
			set
			{
				if (buttonPressedBorderColor != value)
				{
					buttonPressedBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the width of the border around the form.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual int BorderWidth
		{
			get { return borderWidth; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", value, SR.GetString("invalidPropertyValue"));

				if (borderWidth != value)
				{
					borderWidth = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the height of the caption.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual int CaptionHeight
		{
			get { return captionHeight; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", value, SR.GetString("invalidPropertyValue"));

				if (captionHeight != value)
				{
					captionHeight = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether a border separates the caption from the content.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual bool HasHeaderSeparator
		{
			get { return hasHeaderSeparator; }
			set
			{
				if (hasHeaderSeparator != value)
				{
					hasHeaderSeparator = value;
					OnLayoutRequest();
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the floating forms are requested to repaint.
		/// </summary>
		public event EventHandler RepaintRequest;

		/// <summary>
		/// Occurs when the floating forms are requested to repaint and layout.
		/// </summary>
		public event EventHandler LayoutRequest;
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Returns a full copy through the copy constructor.
		/// </summary>
		public object Clone()
		{
			return new FloatingTheme(this);
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Releases the font; a second call does nothing.
		/// </summary>
		public void Dispose()
		{
			if (!disposed)
			{
				captionFont.Dispose();
				disposed = true;
			}
		}
		#endregion

		#region IBrushNotify Members
		/// <summary>
		/// A brush change only affects colour, so a repaint is enough.
		/// </summary>
		public void OnBrushChanged(BrushEx brush)
		{
			OnRepaintRequest();
		}
		#endregion
	}
}
