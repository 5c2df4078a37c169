using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A borderless window owned by a form that pops up in a corner of the screen: a caption
	/// with an image, a body text that may open a link, and whatever the owner draws in
	/// <see cref="PaintContent"/> or adds to <see cref="Control.Controls"/>. It slides or fades
	/// in and out.
	/// </summary>
	public class PopupPanel : Form
	{
		#region Fields
		private const int AnimationSteps = 10;
		private const int TextMargin = 6;

		private Border3DStyle border3DStyle = Border3DStyle.Raised;
		private PanelAnimation enterAnimation = PanelAnimation.Slide;
		private PanelAnimation exitAnimation = PanelAnimation.Slide;
		private PopupPosition popupPosition = PopupPosition.BottomRight;
		private int borderWidth = 1;
		private Point screenLocation = Point.Empty;
		private bool autoHeight = true;
		private bool showSorround = true;
		private string captionText = "";
		private string infoText = "";
		private string link = "";
		private int captionHeight = 20;
		private Image image;
		private Timer timer;
		private int step;
		private bool hiding;
		// Where the body text was last drawn; a click inside it opens the link.
		private RectangleF textBounds = RectangleF.Empty;
		#endregion

		#region Events
		/// <summary>Raised when the panel has finished coming onto the screen.</summary>
		public event EventHandler AfterShow;
		/// <summary>Raised when the panel has left the screen, however it was hidden.</summary>
		public event EventHandler AfterHide;
		/// <summary>Raised while the panel paints, after its caption and body text.</summary>
		public event PaintEventHandler PaintContent;
		#endregion

		/// <summary>A hidden popup owned by <paramref name="owner"/>.</summary>
		public PopupPanel(Form owner)
		{
			Owner = owner;
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw, true);
			image = DefaultImage();
			timer = new Timer();
			timer.Interval = 20;
			timer.Tick += new EventHandler(timer_Tick);
		}

		#region Properties
		/// <summary>The 3-D edge around the panel.</summary>
		[Category("Appearance"), DefaultValue(Border3DStyle.Raised)]
		public Border3DStyle Border3DStyle
		{
			get { return border3DStyle; }
			set { border3DStyle = value; RefreshPanel(); }
		}

		/// <summary>The width of the band in the caption color inside the 3-D edge.</summary>
		[Category("Appearance"), DefaultValue(1)]
		public int BorderWidth
		{
			get { return borderWidth; }
			set { borderWidth = Math.Max(0, value); RefreshPanel(); }
		}

		/// <summary>Whether a dark line surrounds the whole panel.</summary>
		[Category("Appearance"), DefaultValue(true)]
		public bool ShowSorround
		{
			get { return showSorround; }
			set { showSorround = value; RefreshPanel(); }
		}

		/// <summary>How the panel comes onto the screen.</summary>
		[Category("Behavior"), DefaultValue(PanelAnimation.Slide)]
		public PanelAnimation EnterAnimation
		{
			get { return enterAnimation; }
			set { enterAnimation = value; }
		}

		/// <summary>How the panel leaves the screen.</summary>
		[Category("Behavior"), DefaultValue(PanelAnimation.Slide)]
		public PanelAnimation ExitAnimation
		{
			get { return exitAnimation; }
			set { exitAnimation = value; }
		}

		/// <summary>The corner of the working area the panel stands in.</summary>
		[Category("Layout"), DefaultValue(PopupPosition.BottomRight)]
		public PopupPosition PopupPosition
		{
			get { return popupPosition; }
			set { popupPosition = value; RefreshPanel(); }
		}

		/// <summary>The distance of the panel from its corner of the working area.</summary>
		[Category("Layout"), DefaultValue(typeof(Point), "0, 0")]
		public Point ScreenLocation
		{
			get { return screenLocation; }
			set { screenLocation = value; RefreshPanel(); }
		}

		/// <summary>Whether the height follows the caption and the body text.</summary>
		[Category("Layout"), DefaultValue(true)]
		public bool AutoHeight
		{
			get { return autoHeight; }
			set { autoHeight = value; RefreshPanel(); }
		}

		/// <summary>The height of the caption from the top of the panel.</summary>
		[Category("Layout"), DefaultValue(20)]
		public int CaptionHeight
		{
			get { return captionHeight; }
			set { captionHeight = Math.Max(0, value); RefreshPanel(); }
		}

		/// <summary>The caption.</summary>
		[Category("Appearance"), DefaultValue("")]
		public string CaptionText
		{
			get { return captionText; }
			set { captionText = value == null ? "" : value; RefreshPanel(); }
		}

		/// <summary>The body text.</summary>
		[Category("Appearance"), DefaultValue("")]
		public string InfoText
		{
			get { return infoText; }
			set { infoText = value == null ? "" : value; RefreshPanel(); }
		}

		/// <summary>The address opened by a click on the body text; empty for none.</summary>
		[Category("Behavior"), DefaultValue("")]
		public string Link
		{
			get { return link; }
			set { link = value == null ? "" : value; RefreshPanel(); }
		}

		/// <summary>The image at the left of the caption.</summary>
		[Category("Appearance")]
		public Image Image
		{
			get { return image; }
			set { image = value; Invalidate(); }
		}

		/// <summary>Puts the default information image back into the caption.</summary>
		public void ResetImage()
		{
			Image = DefaultImage();
		}

		private bool ShouldSerializeImage()
		{
			return false;
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}
		#endregion

		#region Showing and hiding
		/// <summary>Brings the panel onto the screen with its <see cref="EnterAnimation"/>.</summary>
		public void ShowAnimate()
		{
			timer.Stop();
			hiding = false;
			if (autoHeight) Height = PreferredHeight();
			step = 0;
			if (enterAnimation == PanelAnimation.None) step = AnimationSteps;
			ApplyStep(enterAnimation, (float)step / AnimationSteps);
			Show();
			if (step < AnimationSteps)
				timer.Start();
			else
				OnAfterShow();
		}

		/// <summary>Takes the panel off the screen with its <see cref="ExitAnimation"/>.</summary>
		public void HideAnimate()
		{
			if (!Visible) return;
			timer.Stop();
			if (exitAnimation == PanelAnimation.None)
			{
				Hide();
				return;
			}
			hiding = true;
			step = 0;
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			step++;
			float shown = (float)step / AnimationSteps;
			ApplyStep(hiding ? exitAnimation : enterAnimation, hiding ? 1 - shown : shown);
			if (step < AnimationSteps) return;
			timer.Stop();
			if (hiding)
				Hide();
			else
				OnAfterShow();
		}

		/// <summary>Places the panel <paramref name="shown"/> (0 to 1) of the way onto the screen.</summary>
		private void ApplyStep(PanelAnimation animation, float shown)
		{
			Rectangle target = TargetBounds();
			double opacity = animation == PanelAnimation.Fade ? shown : 1.0;
			if (Opacity != opacity) Opacity = opacity;
			if (animation == PanelAnimation.Slide)
			{
				Rectangle area = WorkingArea();
				if (IsTop())
					target.Y -= (int)((1 - shown) * (target.Bottom - area.Top));
				else
					target.Y += (int)((1 - shown) * (area.Bottom - target.Y));
			}
			Location = target.Location;
		}

		private void OnAfterShow()
		{
			if (AfterShow != null) AfterShow(this, EventArgs.Empty);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible) return;
			timer.Stop();
			if (AfterHide != null) AfterHide(this, EventArgs.Empty);
		}
		#endregion

		#region Layout
		private bool IsTop()
		{
			return popupPosition == PopupPosition.TopLeft || popupPosition == PopupPosition.TopRight;
		}

		private Rectangle WorkingArea()
		{
			return Owner != null ? Screen.FromControl(Owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
		}

		/// <summary>Where the panel stands when fully shown.</summary>
		private Rectangle TargetBounds()
		{
			Rectangle area = WorkingArea();
			bool left = popupPosition == PopupPosition.TopLeft || popupPosition == PopupPosition.BottomLeft;
			int x = left ? area.Left + screenLocation.X : area.Right - Width - screenLocation.X;
			int y = IsTop() ? area.Top + screenLocation.Y : area.Bottom - Height - screenLocation.Y;
			return new Rectangle(x, y, Width, Height);
		}

		/// <summary>The width of the surround line, the 3-D edge and the band together.</summary>
		private int FrameWidth()
		{
			return (showSorround ? 1 : 0) + ControlStylePaint.GetBorderWidth(border3DStyle, 0) + borderWidth;
		}

		private Rectangle TextArea()
		{
			int frame = FrameWidth();
			int top = Math.Max(captionHeight, frame) + TextMargin;
			return new Rectangle(frame + TextMargin, top, Width - 2 * (frame + TextMargin), Height - top - frame - TextMargin);
		}

		private Font TextFont()
		{
			return link.Length > 0 ? new Font(Font, FontStyle.Underline) : (Font)Font.Clone();
		}

		/// <summary>The height that fits the caption and the whole body text.</summary>
		private int PreferredHeight()
		{
			Rectangle area = TextArea();
			float textHeight = 0;
			if (infoText.Length > 0)
				using (Bitmap bitmap = new Bitmap(1, 1))
				using (Graphics g = Graphics.FromImage(bitmap))
				using (Font font = TextFont())
					textHeight = g.MeasureString(infoText, font, Math.Max(1, area.Width)).Height;
			return area.Top + (int)Math.Ceiling(textHeight) + TextMargin + FrameWidth();
		}

		private void RefreshPanel()
		{
			if (autoHeight) Height = PreferredHeight();
			if (Visible && !timer.Enabled) Location = TargetBounds().Location;
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (autoHeight && Height != PreferredHeight()) Height = PreferredHeight();
		}

		private static Image DefaultImage()
		{
			Bitmap bitmap = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.DrawIcon(SystemIcons.Information, new Rectangle(0, 0, 16, 16));
			return bitmap;
		}
		#endregion

		#region Painting and mouse
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = ClientRectangle;
			if (r.Width < 1 || r.Height < 1) return;
			int frame = FrameWidth();

			using (LinearGradientBrush back = new LinearGradientBrush(r, SystemColors.Window, BackColor, LinearGradientMode.Vertical))
				g.FillRectangle(back, r);

			Rectangle caption = new Rectangle(frame, frame, r.Width - 2 * frame, captionHeight - frame);
			if (caption.Width > 0 && caption.Height > 0)
			{
				using (LinearGradientBrush brush = new LinearGradientBrush(caption, SystemColors.ActiveCaption, SystemColors.GradientActiveCaption, LinearGradientMode.Horizontal))
					g.FillRectangle(brush, caption);
				int textLeft = caption.X + 3;
				if (image != null)
				{
					g.DrawImage(image, textLeft, caption.Y + (caption.Height - 16) / 2, 16, 16);
					textLeft += 19;
				}
				RectangleF captionTextArea = new RectangleF(textLeft, caption.Y, caption.Right - textLeft, caption.Height);
				using (Font bold = new Font(Font, FontStyle.Bold))
				using (SolidBrush brush = new SolidBrush(SystemColors.ActiveCaptionText))
				using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
				{
					format.LineAlignment = StringAlignment.Center;
					format.Trimming = StringTrimming.EllipsisCharacter;
					g.DrawString(captionText, bold, brush, captionTextArea, format);
				}
			}

			textBounds = RectangleF.Empty;
			Rectangle textArea = TextArea();
			if (infoText.Length > 0 && textArea.Width > 0 && textArea.Height > 0)
				using (Font font = TextFont())
				using (SolidBrush brush = new SolidBrush(link.Length > 0 ? Color.Blue : ForeColor))
				{
					SizeF size = g.MeasureString(infoText, font, textArea.Width);
					textBounds = new RectangleF(textArea.X, textArea.Y, size.Width, Math.Min(size.Height, textArea.Height));
					g.DrawString(infoText, font, brush, textArea);
				}

			Rectangle edge = r;
			if (showSorround)
			{
				using (Pen pen = new Pen(SystemColors.ControlDarkDark))
					g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
				edge.Inflate(-1, -1);
			}
			ControlStylePaint.DrawBorder(g, edge, border3DStyle, SystemColors.ControlDark, 0);
			if (borderWidth > 0)
				ControlStylePaint.DrawBorder(g, Rectangle.Inflate(r, borderWidth - frame, borderWidth - frame), Border3DStyle.Flat, SystemColors.ActiveCaption, borderWidth);

			if (PaintContent != null) PaintContent(this, e);
			base.OnPaint(e);
		}

		private bool OverLink(Point p)
		{
			return link.Length > 0 && textBounds.Contains(p.X, p.Y);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Cursor = OverLink(new Point(e.X, e.Y)) ? Cursors.Hand : Cursors.Default;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left || !OverLink(new Point(e.X, e.Y))) return;
			try
			{
				Process.Start(link);
			}
			catch (Win32Exception ex)
			{
				// No program is registered for the address: say so rather than end the program.
				MessageBox.Show(this, ex.Message, link);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing) timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
