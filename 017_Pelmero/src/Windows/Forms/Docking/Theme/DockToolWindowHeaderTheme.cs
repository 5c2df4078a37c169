using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using Pelmero.Drawing;
using Pelmero.Windows.Forms.Design;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// The theme of the header of a tool window: the caption, its border, buttons and gripper,
	/// and the tool bar below it.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DockToolWindowHeaderTheme : ICloneable, IDisposable, IBrushNotify
	{
		#region Fields
		private bool disposed;
		private DockTheme dockTheme;
		private BrushEx backBrush;
		private BrushEx foreBrush;
		private Border3DStyle border3DStyle;
		private Border3DSide border3DSide;
		private Color flatBorderColor;
		private BorderStyle buttonBorderStyle;
		private Color buttonFlatBorderColor;
		private BrushEx buttonHotBrush;
		private BrushEx buttonPressedBrush;
		private BrushEx captionBackBrush;
		private BrushEx captionForeBrush;
		private BrushEx captionSelectedBackBrush;
		private BrushEx captionSelectedForeBrush;
		private Border3DStyle captionBorder3DStyle;
		private Border3DSide captionBorder3DSide;
		private Color captionFlatBorderColor;
		private float captionBorderNotch;
		private DockPaddingEdges captionBorderPadding;
		private Font captionFont;
		private TextRenderingHint captionRenderingHint;
		private GripperStyle gripperStyle;
		private Color gripperColor;
		private BrushEx toolBarBackBrush;
		private DockPanelToolBarStyle toolBarStyle;
		private BrushEx toolButtonBackBrush;
		#endregion

		#region Constructors
		/// <summary>
		/// Builds a theme with the defaults, which are the looks of an unthemed caption.
		/// </summary>
		public DockToolWindowHeaderTheme()
		{
			backBrush = DefaultBackBrush;
			foreBrush = DefaultForeBrush;
			border3DStyle = DefaultBorder3DStyle;
			border3DSide = DefaultBorder3DSide;
			flatBorderColor = DefaultFlatBorderColor;
			buttonBorderStyle = DefaultButtonBorderStyle;
			buttonFlatBorderColor = DefaultButtonFlatBorderColor;
			buttonHotBrush = DefaultButtonHotBrush;
			buttonPressedBrush = DefaultButtonPressedBrush;
			captionBackBrush = DefaultCaptionBackBrush;
			captionForeBrush = DefaultCaptionForeBrush;
			captionSelectedBackBrush = DefaultCaptionSelectedBackBrush;
			captionSelectedForeBrush = DefaultCaptionSelectedForeBrush;
			captionBorder3DStyle = DefaultCaptionBorder3DStyle;
			captionBorder3DSide = DefaultCaptionBorder3DSide;
			captionFlatBorderColor = DefaultCaptionFlatBorderColor;
			captionBorderNotch = DefaultCaptionBorderNotch;
			captionBorderPadding = DefaultCaptionBorderPadding;
			captionFont = DefaultCaptionFont;
			captionRenderingHint = DefaultCaptionRenderingHint;
			gripperStyle = DefaultGripperStyle;
			gripperColor = DefaultGripperColor;
			toolBarBackBrush = DefaultToolBarBackBrush;
			toolBarStyle = DefaultToolBarStyle;
			toolButtonBackBrush = DefaultToolButtonBackBrush;
			AttachBrushes();
		}

		/// <summary>
		/// Builds an independent copy of the template: every brush, font and padding is a new
		/// instance, and each copied brush reports its changes to the copy. A null template throws
		/// NullReferenceException.
		/// </summary>
		public DockToolWindowHeaderTheme(DockToolWindowHeaderTheme themeTemplate)
		{
			backBrush = new BrushEx(themeTemplate.BackBrush);
			foreBrush = new BrushEx(themeTemplate.ForeBrush);
			border3DStyle = themeTemplate.Border3DStyle;
			border3DSide = themeTemplate.Border3DSide;
			flatBorderColor = themeTemplate.FlatBorderColor;
			buttonBorderStyle = themeTemplate.ButtonBorderStyle;
			buttonFlatBorderColor = themeTemplate.ButtonFlatBorderColor;
			buttonHotBrush = new BrushEx(themeTemplate.ButtonHotBrush);
			buttonPressedBrush = new BrushEx(themeTemplate.ButtonPressedBrush);
			captionBackBrush = new BrushEx(themeTemplate.CaptionBackBrush);
			captionForeBrush = new BrushEx(themeTemplate.CaptionForeBrush);
			captionSelectedBackBrush = new BrushEx(themeTemplate.CaptionSelectedBackBrush);
			captionSelectedForeBrush = new BrushEx(themeTemplate.CaptionSelectedForeBrush);
			captionBorder3DStyle = themeTemplate.CaptionBorder3DStyle;
			captionBorder3DSide = themeTemplate.CaptionBorder3DSide;
			captionFlatBorderColor = themeTemplate.CaptionFlatBorderColor;
			captionBorderNotch = themeTemplate.CaptionBorderNotch;
			captionBorderPadding = new DockPaddingEdges(themeTemplate.CaptionBorderPadding.Top, themeTemplate.CaptionBorderPadding.Left, themeTemplate.CaptionBorderPadding.Bottom, themeTemplate.CaptionBorderPadding.Right);
			captionFont = new Font(themeTemplate.CaptionFont, themeTemplate.CaptionFont.Style);
			captionRenderingHint = themeTemplate.CaptionRenderingHint;
			gripperStyle = themeTemplate.GripperStyle;
			gripperColor = themeTemplate.GripperColor;
			toolBarBackBrush = new BrushEx(themeTemplate.ToolBarBackBrush);
			toolBarStyle = themeTemplate.ToolBarStyle;
			toolButtonBackBrush = new BrushEx(themeTemplate.ToolButtonBackBrush);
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
			foreBrush.NotifyItem = this;
			buttonHotBrush.NotifyItem = this;
			buttonPressedBrush.NotifyItem = this;
			captionBackBrush.NotifyItem = this;
			captionForeBrush.NotifyItem = this;
			captionSelectedBackBrush.NotifyItem = this;
			captionSelectedForeBrush.NotifyItem = this;
			toolBarBackBrush.NotifyItem = this;
			toolButtonBackBrush.NotifyItem = this;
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
		/// Raised by changes that alter sizes: fonts, padding, borders, gripper and tool bar
		/// style.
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
			return "DockToolWindowHeaderTheme";
		}

		/// <summary>
		/// Value equality over every property; brushes, fonts and paddings are compared with
		/// Equals, not by reference.
		/// </summary>
		public override bool Equals(object obj)
		{
			DockToolWindowHeaderTheme other = obj as DockToolWindowHeaderTheme;
			if (other == null)
				return false;

			return other.BackBrush.Equals(BackBrush)
				&& other.ForeBrush.Equals(ForeBrush)
				&& (other.Border3DStyle == Border3DStyle)
				&& (other.Border3DSide == Border3DSide)
				&& other.FlatBorderColor.Equals(FlatBorderColor)
				&& (other.ButtonBorderStyle == ButtonBorderStyle)
				&& other.ButtonFlatBorderColor.Equals(ButtonFlatBorderColor)
				&& other.ButtonHotBrush.Equals(ButtonHotBrush)
				&& other.ButtonPressedBrush.Equals(ButtonPressedBrush)
				&& other.CaptionBackBrush.Equals(CaptionBackBrush)
				&& other.CaptionForeBrush.Equals(CaptionForeBrush)
				&& other.CaptionSelectedBackBrush.Equals(CaptionSelectedBackBrush)
				&& other.CaptionSelectedForeBrush.Equals(CaptionSelectedForeBrush)
				&& (other.CaptionBorder3DStyle == CaptionBorder3DStyle)
				&& (other.CaptionBorder3DSide == CaptionBorder3DSide)
				&& other.CaptionFlatBorderColor.Equals(CaptionFlatBorderColor)
				&& (other.CaptionBorderNotch == CaptionBorderNotch)
				&& other.CaptionBorderPadding.Equals(CaptionBorderPadding)
				&& other.CaptionFont.Equals(CaptionFont)
				&& (other.CaptionRenderingHint == CaptionRenderingHint)
				&& (other.GripperStyle == GripperStyle)
				&& other.GripperColor.Equals(GripperColor)
				&& other.ToolBarBackBrush.Equals(ToolBarBackBrush)
				&& (other.ToolBarStyle == ToolBarStyle)
				&& other.ToolButtonBackBrush.Equals(ToolButtonBackBrush);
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
		public virtual void ResetBackBrush()
		{
			BackBrush = DefaultBackBrush;
		}

		public virtual void ResetForeBrush()
		{
			ForeBrush = DefaultForeBrush;
		}

		public virtual void ResetBorder3DStyle()
		{
			Border3DStyle = DefaultBorder3DStyle;
		}

		public virtual void ResetBorder3DSide()
		{
			Border3DSide = DefaultBorder3DSide;
		}

		public virtual void ResetFlatBorderColor()
		{
			FlatBorderColor = DefaultFlatBorderColor;
		}

		public virtual void ResetButtonBorderStyle()
		{
			ButtonBorderStyle = DefaultButtonBorderStyle;
		}

		public virtual void ResetButtonFlatBorderColor()
		{
			ButtonFlatBorderColor = DefaultButtonFlatBorderColor;
		}

		public virtual void ResetButtonHotBrush()
		{
			ButtonHotBrush = DefaultButtonHotBrush;
		}

		public virtual void ResetButtonPressedBrush()
		{
			ButtonPressedBrush = DefaultButtonPressedBrush;
		}

		public virtual void ResetCaptionBackBrush()
		{
			CaptionBackBrush = DefaultCaptionBackBrush;
		}

		public virtual void ResetCaptionForeBrush()
		{
			CaptionForeBrush = DefaultCaptionForeBrush;
		}

		public virtual void ResetCaptionSelectedBackBrush()
		{
			CaptionSelectedBackBrush = DefaultCaptionSelectedBackBrush;
		}

		public virtual void ResetCaptionSelectedForeBrush()
		{
			CaptionSelectedForeBrush = DefaultCaptionSelectedForeBrush;
		}

		public virtual void ResetCaptionBorder3DStyle()
		{
			CaptionBorder3DStyle = DefaultCaptionBorder3DStyle;
		}

		public virtual void ResetCaptionBorder3DSide()
		{
			CaptionBorder3DSide = DefaultCaptionBorder3DSide;
		}

		public virtual void ResetCaptionFlatBorderColor()
		{
			CaptionFlatBorderColor = DefaultCaptionFlatBorderColor;
		}

		public virtual void ResetCaptionBorderNotch()
		{
			CaptionBorderNotch = DefaultCaptionBorderNotch;
		}

		public virtual void ResetCaptionBorderPadding()
		{
			CaptionBorderPadding = DefaultCaptionBorderPadding;
		}

		public virtual void ResetCaptionFont()
		{
			CaptionFont = DefaultCaptionFont;
		}

		public virtual void ResetCaptionRenderingHint()
		{
			CaptionRenderingHint = DefaultCaptionRenderingHint;
		}

		public virtual void ResetGripperStyle()
		{
			GripperStyle = DefaultGripperStyle;
		}

		public virtual void ResetGripperColor()
		{
			GripperColor = DefaultGripperColor;
		}

		public virtual void ResetToolBarBackBrush()
		{
			ToolBarBackBrush = DefaultToolBarBackBrush;
		}

		public virtual void ResetToolBarStyle()
		{
			ToolBarStyle = DefaultToolBarStyle;
		}

		public virtual void ResetToolButtonBackBrush()
		{
			ToolButtonBackBrush = DefaultToolButtonBackBrush;
		}

		protected internal virtual bool ShouldSerializeBackBrush()
		{
			return !backBrush.Equals(DefaultBackBrush);
		}

		protected internal virtual bool ShouldSerializeForeBrush()
		{
			return !foreBrush.Equals(DefaultForeBrush);
		}

		protected internal virtual bool ShouldSerializeBorder3DStyle()
		{
			return border3DStyle != DefaultBorder3DStyle;
		}

		protected internal virtual bool ShouldSerializeBorder3DSide()
		{
			return border3DSide != DefaultBorder3DSide;
		}

		protected internal virtual bool ShouldSerializeFlatBorderColor()
		{
			return !flatBorderColor.Equals(DefaultFlatBorderColor);
		}

		protected internal virtual bool ShouldSerializeButtonBorderStyle()
		{
			return buttonBorderStyle != DefaultButtonBorderStyle;
		}

		protected internal virtual bool ShouldSerializeButtonFlatBorderColor()
		{
			return !buttonFlatBorderColor.Equals(DefaultButtonFlatBorderColor);
		}

		protected internal virtual bool ShouldSerializeButtonHotBrush()
		{
			return !buttonHotBrush.Equals(DefaultButtonHotBrush);
		}

		protected internal virtual bool ShouldSerializeButtonPressedBrush()
		{
			return !buttonPressedBrush.Equals(DefaultButtonPressedBrush);
		}

		protected internal virtual bool ShouldSerializeCaptionBackBrush()
		{
			return !captionBackBrush.Equals(DefaultCaptionBackBrush);
		}

		protected internal virtual bool ShouldSerializeCaptionForeBrush()
		{
			return !captionForeBrush.Equals(DefaultCaptionForeBrush);
		}

		protected internal virtual bool ShouldSerializeCaptionSelectedBackBrush()
		{
			return !captionSelectedBackBrush.Equals(DefaultCaptionSelectedBackBrush);
		}

		protected internal virtual bool ShouldSerializeCaptionSelectedForeBrush()
		{
			return !captionSelectedForeBrush.Equals(DefaultCaptionSelectedForeBrush);
		}

		protected internal virtual bool ShouldSerializeCaptionBorder3DStyle()
		{
			return captionBorder3DStyle != DefaultCaptionBorder3DStyle;
		}

		protected internal virtual bool ShouldSerializeCaptionBorder3DSide()
		{
			return captionBorder3DSide != DefaultCaptionBorder3DSide;
		}

		protected internal virtual bool ShouldSerializeCaptionFlatBorderColor()
		{
			return !captionFlatBorderColor.Equals(DefaultCaptionFlatBorderColor);
		}

		protected internal virtual bool ShouldSerializeCaptionBorderNotch()
		{
			return captionBorderNotch != DefaultCaptionBorderNotch;
		}

		protected internal virtual bool ShouldSerializeCaptionBorderPadding()
		{
			return !captionBorderPadding.Equals(DefaultCaptionBorderPadding);
		}

		protected internal virtual bool ShouldSerializeCaptionFont()
		{
			return !captionFont.Equals(DefaultCaptionFont);
		}

		protected internal virtual bool ShouldSerializeCaptionRenderingHint()
		{
			return captionRenderingHint != DefaultCaptionRenderingHint;
		}

		protected internal virtual bool ShouldSerializeGripperStyle()
		{
			return gripperStyle != DefaultGripperStyle;
		}

		protected internal virtual bool ShouldSerializeGripperColor()
		{
			return !gripperColor.Equals(DefaultGripperColor);
		}

		protected internal virtual bool ShouldSerializeToolBarBackBrush()
		{
			return !toolBarBackBrush.Equals(DefaultToolBarBackBrush);
		}

		protected internal virtual bool ShouldSerializeToolBarStyle()
		{
			return toolBarStyle != DefaultToolBarStyle;
		}

		protected internal virtual bool ShouldSerializeToolButtonBackBrush()
		{
			return !toolButtonBackBrush.Equals(DefaultToolButtonBackBrush);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Each Default* value is what the default constructor assigns; brushes, fonts and
		/// paddings are new instances on every read.
		/// </summary>
		protected virtual BrushEx DefaultBackBrush { get { return new BrushEx(SystemColors.Control); } }
		protected virtual BrushEx DefaultForeBrush { get { return new BrushEx(SystemColors.ControlText); } }
		protected virtual Border3DStyle DefaultBorder3DStyle { get { return Border3DStyle.Adjust; } }
		protected virtual Border3DSide DefaultBorder3DSide { get { return Border3DSide.All; } }
		protected virtual Color DefaultFlatBorderColor { get { return SystemColors.ControlDark; } }
		protected virtual BorderStyle DefaultButtonBorderStyle { get { return BorderStyle.Fixed3D; } }
		protected virtual Color DefaultButtonFlatBorderColor { get { return SystemColors.ControlDark; } }
		protected virtual BrushEx DefaultButtonHotBrush { get { return new BrushEx(Color.Empty); } }
		protected virtual BrushEx DefaultButtonPressedBrush { get { return new BrushEx(Color.Empty); } }
		protected virtual BrushEx DefaultCaptionBackBrush { get { return new BrushEx(SystemColors.Control); } }
		protected virtual BrushEx DefaultCaptionForeBrush { get { return new BrushEx(SystemColors.ControlText); } }
		protected virtual BrushEx DefaultCaptionSelectedBackBrush { get { return new BrushEx(SystemColors.ActiveCaption); } }
		protected virtual BrushEx DefaultCaptionSelectedForeBrush { get { return new BrushEx(SystemColors.ActiveCaptionText); } }
		protected virtual Border3DStyle DefaultCaptionBorder3DStyle { get { return Border3DStyle.Flat; } }
		protected virtual Border3DSide DefaultCaptionBorder3DSide { get { return Border3DSide.All; } }
		protected virtual Color DefaultCaptionFlatBorderColor { get { return SystemColors.ControlDark; } }
		protected virtual float DefaultCaptionBorderNotch { get { return 0f; } }
		protected virtual DockPaddingEdges DefaultCaptionBorderPadding { get { return new DockPaddingEdges(2, 1, 2, 1); } }
		protected virtual Font DefaultCaptionFont { get { return new Font(Control.DefaultFont, Control.DefaultFont.Style); } }
		protected virtual TextRenderingHint DefaultCaptionRenderingHint { get { return TextRenderingHint.SystemDefault; } }
		protected virtual GripperStyle DefaultGripperStyle { get { return GripperStyle.None; } }
		protected virtual Color DefaultGripperColor { get { return SystemColors.ControlDark; } }
		protected virtual BrushEx DefaultToolBarBackBrush { get { return new BrushEx(SystemColors.Control); } }
		protected virtual DockPanelToolBarStyle DefaultToolBarStyle { get { return DockPanelToolBarStyle.Flat; } }
		protected virtual BrushEx DefaultToolButtonBackBrush { get { return new BrushEx(SystemColors.Control); } }

		/// <summary>
		/// Gets or sets the brush that paints the header around the caption.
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
		/// Gets or sets the brush of the button glyphs of an unselected caption.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ForeBrush
		{
			get { return foreBrush; }
			set
			{
				ChangeBrush(ref foreBrush, value, "ForeBrush");
			}
		}

		/// <summary>
		/// Gets or sets the draw style of the border of the header.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Border3DStyle Border3DStyle
		{
			get { return border3DStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(Border3DStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "Border3DStyle");

				if (border3DStyle != value)
				{
					border3DStyle = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the sides of the header that get a border.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(Border3DSideConverter))]
		[Editor(typeof(Border3DSideEditor), typeof(UITypeEditor))]
		public virtual Border3DSide Border3DSide
		{
			get { return border3DSide; }
			set
			{
				if (border3DSide != value)
				{
					border3DSide = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of a flat header border.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color FlatBorderColor
		{
			get { return flatBorderColor; }
			set
			{
				if (flatBorderColor != value)
				{
					flatBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the border style of the caption buttons.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BorderStyle ButtonBorderStyle
		{
			get { return buttonBorderStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(BorderStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "ButtonBorderStyle");

				if (buttonBorderStyle != value)
				{
					buttonBorderStyle = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the border color of the caption buttons with a single border.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color ButtonFlatBorderColor
		{
			get { return buttonFlatBorderColor; }
			set
			{
				if (buttonFlatBorderColor != value)
				{
					buttonFlatBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the brush of a caption button under the mouse pointer.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonHotBrush
		{
			get { return buttonHotBrush; }
			set
			{
				ChangeBrush(ref buttonHotBrush, value, "ButtonHotBrush");
			}
		}

		/// <summary>
		/// Gets or sets the brush of a pressed caption button.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ButtonPressedBrush
		{
			get { return buttonPressedBrush; }
			set
			{
				ChangeBrush(ref buttonPressedBrush, value, "ButtonPressedBrush");
			}
		}

		/// <summary>
		/// Gets or sets the back brush of an unselected caption.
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
		/// Gets or sets the text brush of an unselected caption.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx CaptionForeBrush
		{
			get { return captionForeBrush; }
			set
			{
				ChangeBrush(ref captionForeBrush, value, "CaptionForeBrush");
			}
		}

		/// <summary>
		/// Gets or sets the back brush of the caption of the active window.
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
		/// Gets or sets the text and glyph brush of the caption of the active window.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx CaptionSelectedForeBrush
		{
			get { return captionSelectedForeBrush; }
			set
			{
				ChangeBrush(ref captionSelectedForeBrush, value, "CaptionSelectedForeBrush");
			}
		}

		/// <summary>
		/// Gets or sets the draw style of the caption border.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual Border3DStyle CaptionBorder3DStyle
		{
			get { return captionBorder3DStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(Border3DStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "CaptionBorder3DStyle");

				if (captionBorder3DStyle != value)
				{
					captionBorder3DStyle = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the sides of the caption that get a border.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(Border3DSideConverter))]
		[Editor(typeof(Border3DSideEditor), typeof(UITypeEditor))]
		public virtual Border3DSide CaptionBorder3DSide
		{
			get { return captionBorder3DSide; }
			set
			{
				if (captionBorder3DSide != value)
				{
					captionBorder3DSide = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of a flat caption border.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color CaptionFlatBorderColor
		{
			get { return captionFlatBorderColor; }
			set
			{
				if (captionFlatBorderColor != value)
				{
					captionFlatBorderColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the size of the notches cut into the corners of a flat caption border drawn on all sides.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual float CaptionBorderNotch
		{
			get { return captionBorderNotch; }
			set
			{
				if (captionBorderNotch != value)
				{
					captionBorderNotch = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the space between the caption border and the header edges.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual DockPaddingEdges CaptionBorderPadding
		{
			get { return captionBorderPadding; }
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "CaptionBorderPadding");

				if (!captionBorderPadding.Equals(value))
				{
					captionBorderPadding = value;
					OnLayoutRequest();
				}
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
		/// Gets or sets the rendering quality of the caption text.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual TextRenderingHint CaptionRenderingHint
		{
			get { return captionRenderingHint; }
			set
			{
				if (!Enum.IsDefined(typeof(TextRenderingHint), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "CaptionRenderingHint");

				if (captionRenderingHint != value)
				{
					captionRenderingHint = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the style of the gripper drawn at the start of the caption.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual GripperStyle GripperStyle
		{
			get { return gripperStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(GripperStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "GripperStyle");

				if (gripperStyle != value)
				{
					gripperStyle = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of the gripper.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public virtual Color GripperColor
		{
			get { return gripperColor; }
			set
			{
				if (gripperColor != value)
				{
					gripperColor = value;
					OnRepaintRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the back brush of the tool bar of the header.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ToolBarBackBrush
		{
			get { return toolBarBackBrush; }
			set
			{
				ChangeBrush(ref toolBarBackBrush, value, "ToolBarBackBrush");
			}
		}

		/// <summary>
		/// Gets or sets the style of the tool bar of the header.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual DockPanelToolBarStyle ToolBarStyle
		{
			get { return toolBarStyle; }
			set
			{
				if (!Enum.IsDefined(typeof(DockPanelToolBarStyle), value))
					throw new ArgumentException(SR.GetString("invalidPropertyValue"), "ToolBarStyle");

				if (toolBarStyle != value)
				{
					toolBarStyle = value;
					OnLayoutRequest();
				}
			}
		}

		/// <summary>
		/// Gets or sets the back brush of the tool buttons of the header.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx ToolButtonBackBrush
		{
			get { return toolButtonBackBrush; }
			set
			{
				ChangeBrush(ref toolButtonBackBrush, value, "ToolButtonBackBrush");
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the headers are requested to repaint.
		/// </summary>
		public event EventHandler RepaintRequest;

		/// <summary>
		/// Occurs when the headers are requested to repaint and layout.
		/// </summary>
		public event EventHandler LayoutRequest;
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Returns a full copy through the copy constructor.
		/// </summary>
		public object Clone()
		{
			return new DockToolWindowHeaderTheme(this);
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
