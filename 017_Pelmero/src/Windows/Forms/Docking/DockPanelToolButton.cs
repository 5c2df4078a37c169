using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelmero.Drawing;
using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// A button of the tool bar of a tool window page. The <see cref="DockPanelToolBar"/> lays
	/// it out, hands it the mouse and has it paint itself.
	/// </summary>
	[TypeConverter(typeof(DockPanelToolButtonConverter))]
	[ToolboxItem(false), DesignTimeVisible(false)]
	[DefaultProperty("Text")]
	public class DockPanelToolButton : HotPressableItem, IComponent
	{
		#region Fields
		private string text = string.Empty;
		private string toolTipText = string.Empty;
		private Image image;
		private bool isSeparator;
		private bool supportsSelection;
		private bool selected;
		private bool enabled = true;
		private bool visible = true;
		private Rectangle bounds = Rectangle.Empty;
		[NonSerialized] private DockPanelToolBar owner;
		private ISite site;
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the button is disposed.
		/// </summary>
		public event EventHandler Disposed;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an empty button.
		/// </summary>
		public DockPanelToolButton()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// The name of the button, handed to the tool bar events.
		/// </summary>
		[Category("Appearance"), DefaultValue("")]
		public string Text
		{
			get { return text; }
			set { text = value == null ? string.Empty : value; }
		}

		/// <summary>
		/// The text of the tool tip shown while the mouse rests over the button.
		/// </summary>
		[Category("Appearance"), DefaultValue("")]
		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value == null ? string.Empty : value; }
		}

		/// <summary>
		/// The image of the button.
		/// </summary>
		[Category("Appearance"), DefaultValue(null)]
		public Image Image
		{
			get { return image; }
			set
			{
				image = value;
				RefreshOwnerLayout();
			}
		}

		/// <summary>
		/// Whether the button is a separator line between groups of buttons.
		/// </summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool IsSeparator
		{
			get { return isSeparator; }
			set
			{
				isSeparator = value;
				RefreshOwnerLayout();
			}
		}

		/// <summary>
		/// Whether a click selects the button and the next click deselects it.
		/// </summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool SupportsSelection
		{
			get { return supportsSelection; }
			set
			{
				supportsSelection = value;
				if (!value)
					selected = false;
				Invalidate();
			}
		}

		/// <summary>
		/// Whether a button that supports selection is selected.
		/// </summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool Selected
		{
			get { return selected; }
			set
			{
				if (supportsSelection && selected != value)
				{
					selected = value;
					Invalidate();
					RaiseAction(selected ? DockPanelToolButtonAction.Selected : DockPanelToolButtonAction.Deselected);
				}
			}
		}

		/// <summary>
		/// Whether the button reacts to the mouse.
		/// </summary>
		[Category("Behavior"), DefaultValue(true)]
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Whether the button is shown.
		/// </summary>
		[Category("Behavior"), DefaultValue(true)]
		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				RefreshOwnerLayout();
			}
		}

		/// <summary>
		/// Where the tool bar placed the button; empty while it is hidden.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Rectangle Bounds
		{
			get { return bounds; }
		}

		/// <summary>
		/// Set by the tool bar as it lays the buttons out.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Rectangle BoundsInternal
		{
			get { return bounds; }
			set { bounds = value; }
		}
		#endregion

		#region Owner
		/// <summary>
		/// Called by the button collection of a tool bar as the button joins or leaves it.
		/// </summary>
		internal void SetOwner(DockPanelToolBar owner)
		{
			this.owner = owner;
		}

		private void RefreshOwnerLayout()
		{
			if (owner != null)
				owner.RefreshLayout();
		}

		private void RaiseAction(DockPanelToolButtonAction action)
		{
			if (owner != null)
				owner.RaiseOnToolButtonAction(new DockPanelToolBarEventArgs(this, action));
		}
		#endregion

		#region Mouse
		/// <summary>
		/// A disabled button takes no hot state; the tool tip is timed as the mouse enters.
		/// </summary>
		protected internal override void OnMouseEnter()
		{
			if (!enabled)
				return;
			base.OnMouseEnter();
			if (owner != null)
				owner.StartTimer(this);
		}

		protected internal override void OnMouseLeave()
		{
			base.OnMouseLeave();
			if (owner != null && owner.FindForm() != null)
				owner.StopTimer();
		}

		protected internal override void OnMouseDown()
		{
			if (!enabled)
				return;
			base.OnMouseDown();
			if (owner != null && owner.FindForm() != null)
				owner.StopTimer();
			RaiseAction(DockPanelToolButtonAction.MouseDown);
		}

		/// <summary>
		/// The tool bar calls this only when the mouse is released over the button it was
		/// pressed on: that is a click, and it toggles a button that supports selection.
		/// </summary>
		protected internal override void OnMouseUp()
		{
			if (!enabled)
				return;
			base.OnMouseUp();
			if (supportsSelection)
				Selected = !selected;
			RaiseAction(DockPanelToolButtonAction.Click);
		}

		protected override void Invalidate()
		{
			if (owner != null)
				owner.Invalidate(bounds);
		}
		#endregion

		#region Painting
		/// <summary>
		/// Paints the button in the style of its tool bar, then lets the page paint over it
		/// (<see cref="DockPanelToolWindowPage.ToolBarButtonPaint"/>).
		/// </summary>
		public void Paint(Graphics g)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return;

			DockPanelToolBarStyle style = DockPanelToolBarStyle.Flat;
			BrushEx backBrush = null;
			if (owner != null)
			{
				style = owner.ToolBarStyle;
				backBrush = owner.ToolButtonBackBrush;
				DockPanelToolWindow window = owner.ParentToolWindow;
				if (window != null && window.Theme != null && window.ThemeEnabled)
				{
					style = window.Theme.ToolWindowTheme.HeaderTheme.ToolBarStyle;
					backBrush = window.Theme.ToolWindowTheme.HeaderTheme.ToolButtonBackBrush;
				}
			}

			if (style != DockPanelToolBarStyle.Custom)
			{
				if (isSeparator)
					PaintSeparator(g, style);
				else
					PaintButton(g, style, backBrush);
			}

			if (owner != null)
			{
				DockPanelToolWindowPage page = owner.ToolBarProvider as DockPanelToolWindowPage;
				if (page != null)
					page.InvokeToolBarButtonPaint(new PaintEventArgs(g, bounds), this);
			}
		}

		private void PaintSeparator(Graphics g, DockPanelToolBarStyle style)
		{
			int x = bounds.X + bounds.Width / 2 - 1;
			if (style == DockPanelToolBarStyle.Flat || style == DockPanelToolBarStyle.Standard3D)
			{
				ControlPaint.DrawBorder3D(g, new Rectangle(x, bounds.Y, 2, bounds.Height), Border3DStyle.Etched, Border3DSide.Left);
			}
			else
			{
				using (Pen pen = new Pen(SystemColors.ControlDark))
				{
					g.DrawLine(pen, x, bounds.Y, x, bounds.Bottom - 1);
				}
			}
		}

		private void PaintButton(Graphics g, DockPanelToolBarStyle style, BrushEx backBrush)
		{
			bool down = enabled && (selected || (IsPressed && !MovedAway));
			bool hot = enabled && !down && IsHot && !MovedAway;
			Rectangle r = bounds;

			switch (style)
			{
				case DockPanelToolBarStyle.Flat:
				case DockPanelToolBarStyle.Standard3D:
					if (down && backBrush != null)
						g.FillRectangle(backBrush.GetBrush(r), r);
					if (down)
						ControlPaint.DrawBorder3D(g, r, Border3DStyle.SunkenOuter);
					else if (hot || style == DockPanelToolBarStyle.Standard3D)
						ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
					break;
				default:
					// Office 2003 and Whidbey mark hot and pressed buttons with a tint of the
					// selection colour inside a frame of it.
					if (down || hot)
					{
						Color tint = Colors.WeightedColor(SystemColors.Highlight, down ? 40 : 20, SystemColors.Window);
						using (SolidBrush fill = new SolidBrush(tint))
						{
							g.FillRectangle(fill, r);
						}
						using (Pen pen = new Pen(SystemColors.Highlight))
						{
							g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
						}
					}
					break;
			}

			if (image != null)
			{
				int x = r.X + (r.Width - image.Width) / 2;
				int y = r.Y + (r.Height - image.Height) / 2;
				// A pressed 3-D button moves its image down and right, as if pushed in.
				if (down && style == DockPanelToolBarStyle.Standard3D)
				{
					x++;
					y++;
				}
				if (enabled)
					g.DrawImage(image, x, y, image.Width, image.Height);
				else
					ControlPaint.DrawImageDisabled(g, image, x, y, SystemColors.Control);
			}
		}
		#endregion

		#region IComponent
		/// <summary>
		/// The site of the button in a designer.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ISite Site
		{
			get { return site; }
			set { site = value; }
		}

		/// <summary>
		/// Raises <see cref="Disposed"/>; the image belongs to the caller and is kept.
		/// </summary>
		public void Dispose()
		{
			owner = null;
			if (Disposed != null)
				Disposed(this, EventArgs.Empty);
		}
		#endregion
	}
}
