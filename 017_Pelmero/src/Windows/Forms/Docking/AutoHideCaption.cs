/*
 * AutoHideCaption is one tab on an autohide panel, standing for one tool window selector. It holds
 * the tab's text, image, brushes, collapsed and selected flags, orientation and bounds, and raises
 * a change event for each. The owning panel sets Orientation and calls SetBounds before calling
 * OnPaint. OnPaint fills the background, draws a border whose sides depend on the panel position
 * and on whether the tab is first in its group, draws the image, and draws the text only when not
 * collapsed. Each public constructor also creates or takes a DockPanelToolWindow and marks it as a
 * popup. The panel can call CalculateRequiredSize to find how much space the tab needs.
 */
namespace Pelmero.Windows.Forms.Docking {

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Drawing;
using Pelmero.PlusDock;

	/// <summary>
	/// Represents a tab on an AutoHideCaptionGroup.
	/// </summary>
	[Serializable]
	[Description("Represents a tab on an AutoHideCaptionGroup.")]
	public class AutoHideCaption: IDisposable {

		/// <summary>
		/// Set by Dispose(bool); while it is false, an explicit Dispose clears parent.
		/// </summary>
		private bool disposed;

		private string caption = "";
		private Image image;
		/// <summary>
		/// The default brushes are used only when the parent panel is missing or not themed.
		/// </summary>
		private BrushEx backBrush = new BrushEx(SystemColors.Control);
		private BrushEx foreBrush = new BrushEx(SystemColors.ControlDarkDark);
		/// <summary>
		/// Starts true; while collapsed, OnPaint draws the background, border and image but no
		/// text.
		/// </summary>
		private bool collapsed = true;
		private bool selected;
		/// <summary>
		/// The parent, popupPanel and selector fields are NonSerialized, so they are null in a
		/// deserialized instance.
		/// </summary>
		[NonSerialized]
		private AutoHidePanel parent;
		/// <summary>
		/// Vertical by default; it decides text direction, which side of the image area is made
		/// square, and whether diagonal gradients are swapped.
		/// </summary>
		private Orientation orientation = Orientation.Vertical;
		/// <summary>
		/// Written only by SetBounds; the public OnPaint paints into it.
		/// </summary>
		private Rectangle bounds;
		[NonSerialized]
		private DockPanelToolWindow popupPanel;
		[NonSerialized]
		private DockToolWindowSelector selector;

		///<summary>
		/// Returns a reference to the caption following the current caption. 
		/// If this is the last caption in this autohide panel this method 
		/// returns null.
		///</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AutoHideCaption NextCaption {
			// Finds this tab's group through Parent.GetGroup and returns the next entry. It
			// returns null when there is no parent, no group, the tab is not in the list, or it is
			// last. Example: in [A,B,C], B is at index 1, so 2 gives C; for C, 3 >= 3 gives null.
			get {
				if (Parent == null)
					return null;
				AutoHideCaptionGroup group = Parent.GetGroup(this);
				if (group == null)
					return null;
				int index = group.Captions.IndexOf(this);
				if (index == -1)
					return null;
				index++;
				if (index >= group.Captions.Count)
					return null;
				return group.Captions[index];
			}
		}
		///<summary>
		/// Returns a reference to the caption preceding the current caption. 
		/// If this is the first caption in this autohide panel this method 
		/// returns null.
		///</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AutoHideCaption PreviousCaption {
			// This mirrors NextCaption one step back, so index 0 yields null; OnPaint relies on
			// that null to spot the first tab of a group.
			get {
				if (Parent == null)
					return null;
				AutoHideCaptionGroup group = Parent.GetGroup(this);
				if (group == null)
					return null;
				int index = group.Captions.IndexOf(this);
				if (index == -1)
					return null;
				index--;
				if (index < 0)
					return null;
				return group.Captions[index];
			}
		}
		/// <summary>
		/// Every public constructor chains here, so each instance starts with the default icon and
		/// an empty caption.
		/// </summary>
		private AutoHideCaption(AutoHidePanel parent) {
			caption = "";
			this.parent = parent;
			this.image = GetDefaultImage();
		}
		
		/// <summary>
		/// Create a new instance of the AutoHideCaption class.
		/// </summary>
		public AutoHideCaption(AutoHidePanel parent, DockToolWindowSelector selector): this(parent) {
			// The caption is copied from selector.Name, and a new popup tool window is built from
			// that caption.
			this.selector		= selector;
			caption				= selector.Name;
			popupPanel			= new DockPanelToolWindow(this.caption);
			popupPanel.MarkAsPopup(true);
		}
		/// <summary>
		/// Create a new instance of the AutoHideCaption class.
		/// </summary>
		public AutoHideCaption(AutoHidePanel parent, DockToolWindowSelector selector, Image image): this(parent) {
			// Among the constructors, only this one checks selector for null before reading
			// selector.Name.
			if (selector == null)
				throw new ArgumentNullException("selector", "The selector cannot be null");
			this.selector		= selector;
			caption				= selector.Name;
			// A null image argument keeps the default icon loaded by the base constructor.
			if (image != null)
				this.image		= image;
			popupPanel			= new DockPanelToolWindow(this.caption);
			popupPanel.MarkAsPopup(true);
		}
		
		/// <summary>
		/// Uses a tool window supplied by the caller instead of creating one, and still marks it as
		/// a popup.
		/// </summary>
		public AutoHideCaption(AutoHidePanel parent, DockToolWindowSelector selector, DockPanelToolWindow toolWindow): this(parent) {
			this.selector		= selector;
			caption				= selector.Name;
			this.popupPanel		= toolWindow;
			popupPanel.MarkAsPopup(true);
		}
		
		public AutoHideCaption(AutoHidePanel parent, DockToolWindowSelector selector, Image image, DockPanelToolWindow toolWindow): this(parent) {
			this.selector		= selector;
			caption				= selector.Name;
			if (image != null)
				this.image		= image;
			this.popupPanel				= toolWindow;
			popupPanel.MarkAsPopup(true);
		}
		
		/// <summary>
		/// Like the image overload, but it also replaces both default brushes with the given ones.
		/// </summary>
		private AutoHideCaption(
			AutoHidePanel parent,
			DockToolWindowSelector selector,
			Image image, BrushEx backBrush, BrushEx foreBrush) : this(parent) {
			this.selector		= selector;
			caption = selector.Name;
			if (image != null)
				this.image			= image;
			this.backBrush			= backBrush;
			this.foreBrush			= foreBrush;
			popupPanel				= new DockPanelToolWindow(this.caption);
			popupPanel.MarkAsPopup(true);
		}
		/// <include file='Docs.xml' path='docs/onpaint[@id="0"]/*' />
		public virtual void OnPaint(Graphics g) {
			// Paints into the stored bounds and then raises Paint with the same rectangle, so
			// SetBounds must run first.
			this.OnPaint(g, this.bounds);

			if (Paint != null)
				Paint(this, new PaintEventArgs(g, this.Bounds));
			
		}
		private void OnPaint(Graphics g, Rectangle rectangle) {

			// BeginContainer saves the graphics state, so the clip set here is undone by
			// EndContainer at the end.
			GraphicsContainer state = g.BeginContainer();
			g.SetClip(rectangle);
			
			Rectangle imageRect = rectangle;

			Brush backBrush = null;
			Brush foreBrush = null;
			Font font = null;
			Color borderFlatColor;
			Border3DSide border3DSide;
			BrushEx captionBrush = null;

			// Works on a clone of the themed or own back brush, so the gradient swap below changes
			// the copy. The fore brush is used as is.
			if (parent != null && parent.IsThemed) {
				captionBrush		= Parent.Theme.AutoHidePanelTheme.TabBackBrush.Clone();
				foreBrush			= Parent.Theme.AutoHidePanelTheme.TabForeBrush.Brush;
				border3DSide		= Parent.Theme.AutoHidePanelTheme.TabBorder3DSide;
			}	else {
				captionBrush		= this.BackBrush.Clone();
				foreBrush			= this.foreBrush.Brush;
				border3DSide		= Border3DSide.All;
			}
			// For vertical tabs, the forward and backward diagonal gradient modes are swapped; all
			// other modes stay as they are.
			if (this.orientation == Orientation.Vertical) {
				if (captionBrush.GradientMode == BrushGradientMode.ShapeForwardDiagonal)
					captionBrush.GradientMode = BrushGradientMode.ShapeBackwardDiagonal;
				else if (captionBrush.GradientMode == BrushGradientMode.ShapeBackwardDiagonal)
					captionBrush.GradientMode = BrushGradientMode.ShapeForwardDiagonal;
			}
			backBrush = captionBrush.GetBrush(rectangle);
			g.FillRectangle(backBrush, rectangle);
				
			StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);
			if (this.orientation == Orientation.Vertical)
				stringFormat.FormatFlags|=StringFormatFlags.DirectionVertical;
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.Alignment = StringAlignment.Center;
			// Makes the image area square. A vertical 24x100 tab gets a 24x24 area at its top; a
			// horizontal tab gets width equal to its height.
			if (this.orientation == Orientation.Vertical) {
				imageRect.Height = rectangle.Width;
			} else {
				imageRect.Width = rectangle.Height;
			}

			Border3DStyle border3DStyle;

			// Unthemed tabs get a RaisedInner 3D border, or ControlDark if a flat border is drawn.
			if (parent != null && parent.IsThemed) {
				border3DStyle		= Parent.Theme.AutoHidePanelTheme.TabBorder3DStyle;
				borderFlatColor		= Parent.Theme.AutoHidePanelTheme.TabFlatBorderColor;
			} else {
				border3DStyle		= Border3DStyle.RaisedInner;
				borderFlatColor		= SystemColors.ControlDark;
			}
			// Paint the border around the tab...
			bool autoSize = PreviousCaption==null;
			// The first tab in a group (autoSize) adds the side facing the start of the strip.
			// Example: at Left, sides are Right|Bottom, plus Top for the first tab. With no
			// parent, the theme side or All is kept.
			if (parent != null && parent.Position == Position.Left) {
				border3DSide = Border3DSide.Right|Border3DSide.Bottom;
				if (autoSize) {
					border3DSide |= Border3DSide.Top;
				}
			} else if (parent != null && parent.Position == Position.Bottom) {
				border3DSide = Border3DSide.Top|Border3DSide.Right;
				if (autoSize) {
					border3DSide |= Border3DSide.Left;
				}
			} else if (parent != null && parent.Position == Position.Right) {
				border3DSide = Border3DSide.Left|Border3DSide.Bottom;
				if (autoSize) {
					border3DSide |= Border3DSide.Top;
				}
			} else if (parent != null && parent.Position == Position.Top) {
				border3DSide = Border3DSide.Right|Border3DSide.Bottom;;
				if (autoSize) {
					border3DSide |= Border3DSide.Left;
				}
			}
			// Flat borders go through PaintManager with the Bounds property; Adjust draws no
			// border at all; any other style draws a 3D border on the rectangle.
			if (border3DStyle == Border3DStyle.Flat) {
				PaintManager.DrawRectangle(g,this.Bounds, borderFlatColor, border3DSide, true);
			} else if (border3DStyle != Border3DStyle.Adjust) {
				ShapePaint.DrawBorder3D(g,rectangle, border3DStyle, border3DSide);
			}
			// Insets the image 2 px per side, so a 24x24 area becomes 20x20 at offset (2,2).
			imageRect.X += 2;
			imageRect.Y += 2;
			imageRect.Width -= 4;
			imageRect.Height -= 4;

			// The selector's image wins; this tab's Image is the fallback, and nothing is drawn if
			// both are null.
			Image image = selector.Image;
			if (image == null) {
				image = Image;
			}
			if (image != null) {
				g.DrawImage(image,imageRect);
			}
			
			if (!collapsed) {
				if (this.orientation == Orientation.Vertical) {
					// The text gets what is left after the image plus 4 px. Example: vertical
					// 24x100 with a 20 px image gives Y += 24 and height 76.
					rectangle.Y = rectangle.Y + imageRect.Height + 4;
					rectangle.Height = rectangle.Height - imageRect.Height - 4;
				} else {
					rectangle.X = rectangle.X + imageRect.Width + 4;
					rectangle.Width = rectangle.Width - imageRect.Width - 4;
				}

				// Themed tabs clone the theme font and use the theme's rendering hint; otherwise
				// an 8.5 pt sans-serif font and the current hint are used.
				if (parent != null && parent.IsThemed) {
					font				= (Font)Parent.Theme.AutoHidePanelTheme.TabFont.Clone();
				} else {
					font				= new Font(FontFamily.GenericSansSerif,8.5f);
				}
				TextRenderingHint renderingHint = g.TextRenderingHint;
				if (parent != null && parent.IsThemed) {
					renderingHint = parent.Theme.AutoHidePanelTheme.TabRenderingHint;
				}
									
				// For reversed vertical text, the string is drawn into a bitmap the size of the
				// text area, rotated 180 degrees, and copied unscaled at the text position.
				if (parent != null && parent.IsVertical && parent.ReverseTextDirection) {
					Bitmap captionBitmap = new Bitmap(rectangle.Width,rectangle.Height);
					Graphics captionGraphics = Graphics.FromImage(captionBitmap);
					using(new AlterRenderingHint(captionGraphics,renderingHint)) {
						captionGraphics.DrawString(caption,font,foreBrush,(RectangleF)new Rectangle(0,0,captionBitmap.Width,captionBitmap.Height),stringFormat);
					}
					captionBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
					g.DrawImageUnscaled(captionBitmap,rectangle);
					captionGraphics.Dispose();
					captionBitmap.Dispose();
				} else {
					using(new AlterRenderingHint(g,renderingHint)) {
						g.DrawString(caption,font,foreBrush,(RectangleF)rectangle,stringFormat);
					}
				}
			}

			
			// The string format is disposed here; EndContainer then restores the clip and other
			// state saved at the start.
			stringFormat.Dispose();

			g.EndContainer(state);
		}
		/// <summary>
		/// Measures the caption with the same 8.5 pt font, then adds padding and the image size, or
		/// 24 with no image. Example: horizontal text 60x13 with a 16 px image gives 60+8+16 = 84
		/// by 13+4 = 17. It reads the image field, not selector.Image.
		/// </summary>
		internal Size CalculateRequiredSize(Graphics g) {
			Size ret = PaintManager.AccurateMeasureString(g,new Font(FontFamily.GenericSansSerif,8.5f),
				caption,orientation==Orientation.Vertical);
			if (orientation == Orientation.Vertical) {
				ret = new Size(ret.Width + 4,ret.Height + 8 + (image!=null?image.Height:24));
			}
			else {
				ret = new Size(ret.Width + 8 + (image!=null?image.Width:24),ret.Height + 4);
			}
			return ret;
		}
		/// <summary>
		/// Only stores the rectangle; it neither repaints nor raises any event.
		/// </summary>
		internal void SetBounds(Rectangle bounds) {
			this.bounds = bounds;
		}
		/// <summary>
		/// Occurs after the caption property has been changed. 
		/// </summary>
		public event EventHandler CaptionChanged;
		/// <summary>
		/// Each On* method raises its event only when there are handlers. The Caption, Image,
		/// Collapsed and Selected setters call it only on a real change; the brush setters always
		/// call it.
		/// </summary>
		protected virtual void OnCaptionChanged() {
			if (CaptionChanged != null)
				CaptionChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Occurs after the image property has changed.
		/// </summary>
		public event EventHandler ImageChanged;
		protected virtual void OnImageChanged() {
			if (ImageChanged != null)
				ImageChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Occurs after the collapsed property has changed.
		/// </summary>
		public event EventHandler CollapsedChanged;
		protected virtual void OnCollapsedChanged() {
			if (CollapsedChanged != null)
				CollapsedChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Occurs after the selected property has changed.
		/// </summary>
		public event EventHandler SelectedChanged;
		protected virtual void OnSelectedChanged() {
			if (SelectedChanged != null)
				SelectedChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Occurs after the background brush property has changed.
		/// </summary>
		public event EventHandler BackBrushChanged;
		protected virtual void OnBackBrushChanged() {
			if (BackBrushChanged != null)
				BackBrushChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Occurs after the foreground brush property has changed.
		/// </summary>
		public event EventHandler ForeBrushChanged;
		protected virtual void OnForeBrushChanged() {
			if (ForeBrushChanged != null)
				ForeBrushChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Occurs when the caption owner is asked to draw itself.
		/// </summary>
		public event PaintEventHandler Paint;
		// private methods
		private Image GetDefaultImage() {
			// Loads the icon from a resource stream in the docking assembly, creating a new Image
			// on each call.
			return Image.FromStream(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Images.fave.ico"));
		}
		
		/// <include file='Docs.xml' path='docs/Selector_property/*'/>
		public DockToolWindowSelector Selector {
			get {
				return selector;
			}
			// Replacing the selector does not change the caption or the popup panel made from its
			// name.
			set {
				this.selector = value;
			}
		}
		/// <summary>
		/// Gets or sets the string text that will be displayed on the caption.
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Gets or sets the string text that will be displayed on the caption."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public virtual string Caption {
			get { return caption; }
			// Compares by string value, so setting the same text raises no CaptionChanged.
			set {
				if (caption != value) {
					caption = value;
					OnCaptionChanged();
				}
			}
		}
		/// <summary>
		/// Gets or sets the image displayed next to the caption text.
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Gets or sets the image displayed next to the caption text."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public virtual Image Image {
			get {
				return image;
			}
			set {
				if (image != value) {
					image = value;
					OnImageChanged();
				}
			}
		}
		/// <summary>
		/// Gets or sets the background color.
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Gets or sets the background color."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public virtual BrushEx BackBrush {
			// OnPaint clones this brush only when the parent is not themed.
			get {
				return backBrush;
			}
			set {
				this.backBrush = value;
				this.OnBackBrushChanged();
			}
		}
		/// <summary>
		/// Gets or sets the foreground color.
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("Gets or sets the foreground color."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public virtual BrushEx ForeBrush {
			get {
				return this.foreBrush;
			}
			set {
				this.foreBrush = value;
				this.OnForeBrushChanged();
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether the autohide panel is collapsed.
		/// </summary>
		[
		Browsable(false),
		Category(""),
		Description(""),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool Collapsed {
			get {
				return collapsed;
			}
			// Changing this only raises CollapsedChanged; the setter itself does not repaint.
			set {
				if (collapsed != value) {
					collapsed = value;
					OnCollapsedChanged();
				}
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether this caption is selected.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Selected {
			get {
				return selected;
			}
			// OnPaint does not read this flag; it is only stored and reported through
			// SelectedChanged.
			set {
				if (selected != value) {
					selected = value;
					OnSelectedChanged();
				}
			}
		}
		/// <summary>
		/// Write-only and internal, so only the owning panel code sets the orientation.
		/// </summary>
		internal Orientation Orientation {
			set {
				orientation = value;
			}
		}
		/// <summary>
		/// Returns the bounds in which the caption is drawn. Valid after Paint event.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Rectangle Bounds { 
			get {
				return bounds;
			}
		}
		/// <summary>
		/// Returns a reference to the autohide panel.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AutoHidePanel Parent {
			// Set only by the constructor and cleared by an explicit Dispose.
			get {
				return parent;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockPanelToolWindow PopupPanel {
			// The tool window created or supplied at construction, already marked as a popup.
			get {
				return popupPanel;
			}
		} 

		#region IDisposable Members

		/// <summary>
		/// Releases resources
		/// </summary>
		public void Dispose() {
			// Suppressing finalization skips the finalizer, whose only effect would be setting the
			// disposed flag.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Explicit disposal clears parent; on either path the image, brushes and popup panel are
		/// not disposed here.
		/// </summary>
		private void Dispose(bool disposing) {
			if (!this.disposed) {
				if (disposing) {
					parent = null;
				}
			}
			disposed = true;
		}

		#endregion

		/// <summary>
		/// Runs Dispose(false), which only sets the disposed flag.
		/// </summary>
		~AutoHideCaption() {
			Dispose(false);
		}
	}
}
