/*
 * Draws one tab of a tool window's footer strip and handles the tab's context menu and its
 * design-time renaming. OnPaint picks brushes and a font, either from the footer's theme or from
 * this tab's own properties, and reads the style from the footer. It then calls a Draw*StyleH or
 * Draw*StyleV routine, which paints the shape, places the icon through DrawImageH/V, and draws the
 * name through DrawTextH/V in the rectangle the icon leaves. The shared region field carries the
 * clip shape built by a shape routine to the text routine that follows it, so it is reset at the
 * start of every paint. The colour and brush properties defer to the parent footer while their
 * ambient flags are set; any setter clears the flag. Neighbour lookups go through the parent
 * window's page list, and drop-notification fields on the footer change what Active reports and
 * where separators are drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using Pelmero.Drawing;
using Pelmero.Drawing.UI.XPThemes;
using Pelmero.Windows.Forms.Docking.Utils;
using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking
{
    /// <summary>
    /// A tab owned by a DockPanelToolWindowFooter. The drawing, menu and renaming code reads
    /// parentFooter, and often parentFooter.ParentWindow or Theme, without checking for null, so
    /// these must be attached before any of it runs.
    /// </summary>
    [TypeConverter(typeof(Design.DockToolWindowSelectorConverter))]
    public class DockToolWindowSelector : DockSelector
	{
		/// <summary>
		/// Refreshed from the theme or the footer on every paint. DrawTextH/V and DrawImageH/V read
		/// it afterwards to decide whether incline offsets apply, so it must be set before they
		/// run.
		/// </summary>
		private ToolWindowFooterStyle	footerStyle = ToolWindowFooterStyle.FlatTab;

		/// <summary>
		/// Clip shape for the tab body, built by the raised, full-raised and flat-tab routines.
		/// DrawTextH/V clip text to it when it is not null. OnPaint sets it to null first, so a
		/// shape from an earlier paint or style is never reused.
		/// </summary>
		internal Region	region;

		internal System.Drawing.Point previousFloatLocation = System.Drawing.Point.Empty;
		internal System.Drawing.Size previousFloatSize = System.Drawing.Size.Empty;
		internal int preserveIndex = -1;

		//------------------------------
		// Members saving appearance
		//------------------------------
		private BrushEx		disabledForeBrush;
		private BrushEx		disabledBackBrush;

		/// <summary>
		/// flatBorderColor is read directly by the FlatBox routines. FlatTab goes through the
		/// FlatBorderColor property, which may return the footer's colour.
		/// </summary>
		private Color		flatBorderColor;
		private Color		selectedFlatBorderColor;

		/// <summary>
		/// While a flag is true, the matching getter returns the parent footer's value and
		/// ShouldSerialize reports false. A setter clears the flag, and a Reset method sets it
		/// again.
		/// </summary>
		private bool		isForeBrushAmbient = true;
		private bool		isBackBrushAmbient = true;
		private bool		isSelectedForeBrushAmbient = true;
		private bool		isSelectedBackBrushAmbient = true;
		private bool		isDisabledForeBrushAmbient = true;
		private bool		isDisabledBackBrushAmbient = true;
		private bool		isFlatBorderColorAmbient = true;
		private bool		isSelectedFlatBorderColorAmbient = true;
		//---------------------

		[System.NonSerialized]
		private PlusContextMenu contextMenu = null;

        /// <summary>
        /// These four items are also reached by index through ContextMenu.MenuItems, in the order 0
        /// Dockable, 1 Hide, 2 Floating, 3 AutoHide, which InitContextMenu sets up.
        /// </summary>
        [System.NonSerialized]
        private PlusMenuItem miDock = null;
		[System.NonSerialized]
		private PlusMenuItem miHide = null;
		[System.NonSerialized]
		private PlusMenuItem miFloat = null;
		[System.NonSerialized]
		private PlusMenuItem miAuto = null;

		/// <summary>
		/// When true and the parent window is in design mode, OnPaint lays a translucent highlight
		/// over the tab.
		/// </summary>
		internal bool	isDesignerSelected = false;

		[System.NonSerialized]
		private DockPanelToolWindowFooter	parentFooter = null;
		/// <summary>
		/// Exists only while an in-place rename is running. EnterDesignEditMode creates it, and
		/// EndDesignTimeEditMode or Escape in tb_KeyDown sets it back to null.
		/// </summary>
		[System.NonSerialized]
		private System.Windows.Forms.TextBox tb = null;
		[System.NonSerialized]
		private Pelmero.Windows.Forms.Docking.Design.DockPanelToolWindowDesigner designer = null;

		
		/// <summary>
		/// Leaves parentFooter null. SetFooter must attach a footer before the tab is painted or
		/// its menu is used.
		/// </summary>
		internal DockToolWindowSelector(string name) : base(name)
		{
    		disabledForeBrush = new BrushEx(SystemColors.InactiveBorder);
    		disabledBackBrush = new BrushEx(SystemColors.Control);

			flatBorderColor = SystemColors.ControlDarkDark;
			selectedFlatBorderColor = Color.Transparent;
		}

		/// <param name="parentFooter">The parent <see cref="DockPanelToolWindowFooter"/> object.</param>
		public DockToolWindowSelector(DockPanelToolWindowFooter parentFooter, string name) : base(name)
		{
			// All three constructors set the same initial disabled brushes and border colours, and
			// these match the Default* properties.
			this.parentFooter = parentFooter;

    		disabledForeBrush = new BrushEx(SystemColors.InactiveBorder);
    		disabledBackBrush = new BrushEx(SystemColors.Control);

			flatBorderColor = SystemColors.ControlDarkDark;
			selectedFlatBorderColor = Color.Transparent;
		}

		/// <param name="parentFooter">The parent <see cref="DockPanelToolWindowFooter"/> object.</param>
		public DockToolWindowSelector(DockPanelToolWindowFooter parentFooter, string name, Image image) : base(name, image)
		{
			this.parentFooter = parentFooter;

    		disabledForeBrush = new BrushEx(SystemColors.InactiveBorder);
    		disabledBackBrush = new BrushEx(SystemColors.Control);

			flatBorderColor = SystemColors.ControlDarkDark;
			selectedFlatBorderColor = Color.Transparent;
		}

		/// <summary>
		/// Builds the menu in the fixed index order that SetMenusToFloat and ContextHideClick rely
		/// on. Dockable starts checked because a new tab is docked.
		/// </summary>
		private void InitContextMenu()
		{
			contextMenu = new PlusContextMenu();

			miDock = new PlusMenuItem(StringProvider.Dockable);
			miHide = new PlusMenuItem(StringProvider.Hide);
			miFloat = new PlusMenuItem(StringProvider.Floating);
			miAuto = new PlusMenuItem(StringProvider.AutoHide);

			this.contextMenu.MenuItems.AddRange(new PlusMenuItem[] {miDock, miHide, miFloat, miAuto});

			miDock.Checked = true;

			miDock.Click += new EventHandler(ContextDockableClick);
			miHide.Click += new EventHandler(ContextHideClick);
			miFloat.Click += new EventHandler(ContextFloatingClick);
			miAuto.Click += new EventHandler(ContextAutoHideClick);

            contextMenu.Popup += new EventHandler(contextMenu_Popup);

			// The menu model can only be copied when a footer and window are attached. Otherwise
			// SetFooter or contextMenu_Popup supplies it later.
			if (this.parentFooter != null && this.parentFooter.ParentWindow != null)
			{
				this.contextMenu.Model = this.parentFooter.ParentWindow.Model;
			}
		}

		/// <summary>
		/// Unhooks every handler added in InitContextMenu before clearing and disposing the menu.
		/// Removing with a new delegate works because delegates compare equal when target and
		/// method match. Nothing is done if the menu was never created.
		/// </summary>
		private void DestroyContextMenu()
		{
			if (this.contextMenu != null)
			{
                miDock.Click -= new EventHandler(ContextDockableClick);
                miHide.Click -= new EventHandler(ContextHideClick);
                miFloat.Click -= new EventHandler(ContextFloatingClick);
                miAuto.Click -= new EventHandler(ContextAutoHideClick);

                contextMenu.Popup -= new EventHandler(contextMenu_Popup);

                this.contextMenu.MenuItems.Clear();
                this.contextMenu.Dispose();
			}
		}

		/// <summary>
		/// Releases the clip region and the context menu. The finally block makes sure the base
		/// class is disposed even if that cleanup throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            try
            {
                if (disposing)
                {
                    if (this.region != null)
                        this.region.Dispose();

                    this.DestroyContextMenu();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
		}
		/// <summary>
		/// The graphics container saves the graphics state, and EndContainer restores it. This
		/// undoes the clip, smoothing and compositing changes made by the style routines, so they
		/// do not carry over to the next tab painted on the same Graphics.
		/// </summary>
		protected internal override void OnPaint(Graphics g)
		{
			System.Drawing.Drawing2D.GraphicsContainer state = g.BeginContainer();

			region = null;

			Brush backBrush, foreBrush;
			Font font;
			Rectangle rectangle = this.Bounds;

			Rectangle borderRectangle = rectangle;

			// Themed tabs take brushes and font from the footer's theme. Otherwise the tab's own
			// properties are used, and they may still resolve to the footer's values through the
			// ambient flags.
			if (this.IsThemed)
			{
				if (this.Active)
				{
					backBrush = this.parentFooter.Theme.TabSelectedBackBrush.GetBrush(borderRectangle);
					foreBrush = this.parentFooter.Theme.TabSelectedForeBrush.GetBrush(borderRectangle);
					font = this.parentFooter.Theme.TabSelectedFont;
				}
				else
				{
					backBrush = this.parentFooter.Theme.TabBackBrush.GetBrush(borderRectangle);
					foreBrush = this.parentFooter.Theme.TabForeBrush.GetBrush(borderRectangle);
					font = this.parentFooter.Theme.TabFont;
				}
			}
			else
			{
				if (this.Active)
				{
					backBrush = this.SelectedBackBrush.GetBrush(rectangle);
					foreBrush = this.SelectedForeBrush.GetBrush(rectangle);
					font = this.SelectedFont;
				}
				else
				{
					backBrush = this.BackBrush.GetBrush(rectangle);
					foreBrush = this.ForeBrush.GetBrush(rectangle);
					font = this.Font;
				}
			}

			// With no footer the style cannot be known, so nothing but the design-time highlight
			// can be drawn.
			if (parentFooter != null)
			{
				if (this.IsThemed)
					this.footerStyle = this.parentFooter.Theme.FooterStyle;
				else
					this.footerStyle = this.parentFooter.FooterStyle;

				// The XPTab style uses DrawThemed for both orientations and ignores backBrush. A
				// style value outside the six cases draws nothing.
				if (this.parentFooter.IsVertical)
				{
					switch (footerStyle)
					{
						case ToolWindowFooterStyle.XPTab:
							DrawThemed(g, foreBrush, font);
							break;

						case ToolWindowFooterStyle.FlatBox:
							DrawFlatBoxStyleV(g, backBrush, foreBrush, font);
							break;

						case ToolWindowFooterStyle.FlatTab:
							DrawFlatTabStyleV(g, backBrush, foreBrush, font);
							break;

						case ToolWindowFooterStyle.FullRaised:
							DrawFullRaisedTabStyleV(g, backBrush, foreBrush, font);
							break;

						case ToolWindowFooterStyle.RaisedTab:
							DrawRaisedTabStyleV(g, backBrush, foreBrush, font);
							break;

						case ToolWindowFooterStyle.SunkenBox:
							DrawSunkenBoxStyleV(g, backBrush, foreBrush, font);
							break;
					}
				}
				else
				{
					switch (footerStyle)
					{
						case ToolWindowFooterStyle.XPTab:
							DrawThemed(g, foreBrush, font);
							break;

						case ToolWindowFooterStyle.FlatBox:
							DrawFlatBoxStyleH(g, backBrush, foreBrush, font);
							break;

						case ToolWindowFooterStyle.FlatTab:
							DrawFlatTabStyleH(g, backBrush, foreBrush, font);
							break;

						case ToolWindowFooterStyle.FullRaised:
							DrawFullRaisedTabStyleH(g, backBrush, foreBrush, font);
							break;

						case ToolWindowFooterStyle.RaisedTab:
							DrawRaisedTabStyleH(g, backBrush, foreBrush, font);
							break;

						case ToolWindowFooterStyle.SunkenBox:
							DrawSunkenBoxStyleH(g, backBrush, foreBrush, font);
							break;
					}
				}
			}

			// paint selection
            if (parentFooter != null && parentFooter.ParentWindow != null && ControlManager.IsDesignTime(parentFooter.ParentWindow) && this.isDesignerSelected)
			{
                // An alpha of 45 out of 255 tints the tab lightly with ControlDarkDark so the
                // designer selection shows without hiding the text.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(45, SystemColors.ControlDarkDark)))
                    g.FillRectangle(brush, rectangle);
			}

			g.EndContainer(state);
		}

		/// <summary>
		/// Text goes on before the border so the 3D edge stays on top. An inactive tab gets an
		/// etched separator on its right edge instead of a frame.
		/// </summary>
		private void DrawSunkenBoxStyleH(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;

			// Fill with a solid field
			g.FillRectangle(backBrush, tabRect);

			DrawTextH(g, DrawImageH(g, tabRect), font, foreBrush);

			if (this.Active)
				ShapePaint.DrawBorder3D(g, tabRect, Border3DStyle.Sunken);
			else
			{
				bool draw = true;

				// The separator is skipped when the next tab is active, since that tab draws its
				// own edge, or when a drop is pending right after this tab. For a 24-pixel-high
				// tab the separator covers Y+3 to Y+21.
				DockToolWindowSelector selector = NextSelector;

				if (selector != null)
				{
					if (selector.Active || IsBeforeDrop)
						draw = false;
				}

				if (draw)
					ControlPaint.DrawBorder3D(g, new Rectangle(Bounds.X, Bounds.Y+3, Bounds.Width, Bounds.Height-6), Border3DStyle.RaisedInner, Border3DSide.Right);
			}
		}

		/// <summary>
		/// The same as the sunken box, except that an active tab is framed with a one-pixel
		/// rectangle in the flatBorderColor field.
		/// </summary>
		private void DrawFlatBoxStyleH(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;

			// Fill with a solid field
			g.FillRectangle(backBrush, tabRect);

			DrawTextH(g, DrawImageH(g, tabRect), font, foreBrush);

			if (this.Active)
			{
				Pen pen = new Pen(this.flatBorderColor, 1.0f);
				// DrawRectangle covers width+1 by height+1 pixels, so both sizes are reduced by
				// one to keep the frame inside Bounds.
				tabRect.Width -= 1;
				tabRect.Height -= 1;
				g.DrawRectangle(pen, tabRect);
				pen.Dispose();
			}
			else
			{
				bool draw = true;

				DockToolWindowSelector selector = NextSelector;

				if (selector != null)
				{
					if (selector.Active || IsBeforeDrop)
						draw = false;
				}

				if (draw)
					ControlPaint.DrawBorder3D(g, new Rectangle(Bounds.X, Bounds.Y+3, Bounds.Width, Bounds.Height-6), Border3DStyle.RaisedInner, Border3DSide.Right);
			}
		}

		/// <summary>
		/// The region covers the whole tab so the text that follows is clipped to it.
		/// </summary>
		private void DrawRaisedTabStyleH(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;

			// Fill with a solid field
			g.FillRectangle(backBrush, tabRect);
			region = new Region(tabRect);

			tabRect = DrawImageH(g, tabRect);

			DrawTextH(g, tabRect, font, foreBrush);

			if (this.Active)
			{
				// For an active tab, the light edges go toward the light source and the dark edge
				// goes on the right. The sides chosen depend on whether the footer sits at the top
				// or at the bottom.
				if (this.parentFooter.IsTop)
				{
					using(Pen pen = new Pen(SystemColors.Window, 1.0f))
					{
						g.DrawLine(pen, this.Bounds.Left, this.Bounds.Top, this.Bounds.Right-1, this.Bounds.Top);
						g.DrawLine(pen, this.Bounds.Left, this.Bounds.Bottom-1, this.Bounds.Left, this.Bounds.Top);
					}

					using(Pen pen = new Pen(SystemColors.ControlText, 1.0f))
						g.DrawLine(pen, this.Bounds.Right-1, this.Bounds.Top, this.Bounds.Right-1, this.Bounds.Bottom-1);
				}
				else
				{
					using(Pen pen = new Pen(SystemColors.ControlText, 1.0f))
					{
						g.DrawLine(pen, this.Bounds.Right-1, this.Bounds.Top, this.Bounds.Right-1, this.Bounds.Bottom);
						g.DrawLine(pen, this.Bounds.Left, this.Bounds.Bottom-1, this.Bounds.Right, this.Bounds.Bottom-1);
					}

					using(Pen pen = new Pen(SystemColors.Window, 1.0f))
						g.DrawLine(pen, this.Bounds.Left, this.Bounds.Top, this.Bounds.Left, this.Bounds.Bottom);
				}
			}
			else
			{
				bool draw = true;

				DockToolWindowSelector selector = NextSelector;

				if (selector != null)
				{
					if (selector.Active || IsBeforeDrop)
						draw = false;
				}

				if (draw)
					ControlPaint.DrawBorder3D(g, new Rectangle(Bounds.X, Bounds.Y+3, Bounds.Width, Bounds.Height-6), Border3DStyle.RaisedInner, Border3DSide.Right);

				// An inactive tab gets a sunken line on the side that faces the window content:
				// the bottom when the footer is at the top, the top otherwise.
				if (this.parentFooter.IsTop)
					ControlPaint.DrawBorder3D(g, this.Bounds, Border3DStyle.SunkenInner, Border3DSide.Bottom);
				else
					ControlPaint.DrawBorder3D(g, this.Bounds, Border3DStyle.SunkenInner, Border3DSide.Top);
			}
		}

		/// <summary>
		/// Builds a notched tab whose 2-pixel corner cuts point away from the content. The notched
		/// path becomes the clip region for the text.
		/// </summary>
		private void DrawFullRaisedTabStyleH(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;
			GraphicsPath path = new GraphicsPath();

			if (this.parentFooter.IsTop)
			{
				// The fill is one pixel taller than the tab so it covers the boundary between
				// footer and content. The height is restored before the border so the border stays
				// inside Bounds.
				tabRect.Height += 1;
				this.region = new Region(ShapePaint.GetNotchedPath(g, backBrush, tabRect, BorderNotch.TopLeft|BorderNotch.TopRight, 2));
				g.FillRegion(backBrush, this.region);

				// Draw border
				tabRect.Height -= 1;
				ShapePaint.DrawBorder3D(g, tabRect, Border3DStyle.Raised, Border3DSide.Left|Border3DSide.Top|Border3DSide.Right, BorderNotch.TopLeft|BorderNotch.TopRight, SystemColors.ControlDarkDark, SystemColors.ControlDark, SystemColors.ControlLightLight, SystemColors.ControlLight, 2);

				// For the active tab, ControlDark lines are drawn over the top edge, the top-left
				// notch and the left edge.
				if (this.Active)
				{
					g.DrawLine(SystemPens.ControlDark, tabRect.Right-2, tabRect.Top, tabRect.Left+2, tabRect.Top);
					g.DrawLine(SystemPens.ControlDark, tabRect.Left+2, tabRect.Top, tabRect.Left, tabRect.Top+2);
					g.DrawLine(SystemPens.ControlDark, tabRect.Left, tabRect.Top+2, tabRect.Left, tabRect.Bottom);
				}
			}
			else
			{
				// For a bottom footer the notches are at the bottom and the border is drawn line
				// by line. The inner light line runs down the left, the middle dark line follows
				// the bottom and right, and the outer darkest line sits just outside it.
				this.region = new Region(ShapePaint.GetNotchedPath(g, backBrush, tabRect, BorderNotch.BottomLeft|BorderNotch.BottomRight, 2));
				g.FillRegion(backBrush, this.region);

				// Outer border
				Pen outBorderPen = new Pen(SystemBrushes.ControlDarkDark, 1.0f);
				outBorderPen.Alignment = PenAlignment.Inset;

				// Middle border
				Pen middleBorderPen = new Pen(SystemBrushes.ControlDark, 1.0f);
				outBorderPen.Alignment = PenAlignment.Inset;

				// Inner border
				Pen innerBorderPen = new Pen(SystemBrushes.ControlLightLight, 1.0f);
				middleBorderPen.Alignment = PenAlignment.Inset;

				System.Drawing.Point topLeftUpper = new System.Drawing.Point(tabRect.X, tabRect.Y);
				System.Drawing.Point topLeftLower = new System.Drawing.Point(tabRect.X, tabRect.Y+tabRect.Height-1);
				System.Drawing.Point topRightUpper = new System.Drawing.Point(tabRect.X+tabRect.Width-1, tabRect.Y);
				System.Drawing.Point topRightLower = new System.Drawing.Point(tabRect.X+tabRect.Width-1, tabRect.Y+tabRect.Height-1);

				// InnerBorder
				g.DrawLine(innerBorderPen, topLeftUpper, new System.Drawing.Point(topLeftLower.X, topLeftLower.Y-2));
				g.DrawLine(middleBorderPen, new System.Drawing.Point(topLeftLower.X, topLeftLower.Y-3), new System.Drawing.Point(topLeftLower.X+2, topLeftLower.Y-1));
				g.DrawLine(middleBorderPen, new System.Drawing.Point(topLeftLower.X+3, topLeftLower.Y-1), new System.Drawing.Point(topRightLower.X-2, topRightLower.Y-1));
				g.DrawLine(middleBorderPen, new System.Drawing.Point(topRightLower.X-2, topRightLower.Y-1), new System.Drawing.Point(topRightLower.X-1, topRightLower.Y-3));
				g.DrawLine(middleBorderPen, new System.Drawing.Point(topRightLower.X-1, topRightLower.Y-3), new System.Drawing.Point(topRightUpper.X-1, topRightUpper.Y));

					// Out border
				g.DrawLine(outBorderPen, new System.Drawing.Point(topLeftLower.X, topLeftLower.Y-2), new System.Drawing.Point(topLeftLower.X+2, topLeftLower.Y));
				g.DrawLine(outBorderPen, new System.Drawing.Point(topLeftLower.X+2, topLeftLower.Y), new System.Drawing.Point(topRightLower.X-2, topRightLower.Y));
				g.DrawLine(outBorderPen, new System.Drawing.Point(topRightLower.X-2, topRightLower.Y), new System.Drawing.Point(topRightLower.X, topRightLower.Y-2));
				g.DrawLine(outBorderPen, new System.Drawing.Point(topRightLower.X, topRightLower.Y-2), topRightUpper);

				// An inactive tab gets a two-line rule along its top so it looks separate from the
				// active tab, whose top stays open toward the content.
				if (!this.Active)
				{

					g.DrawLine(middleBorderPen, topLeftUpper, topRightUpper);
					g.DrawLine(outBorderPen, new System.Drawing.Point(topLeftUpper.X, topLeftUpper.Y+1), new System.Drawing.Point(topRightUpper.X, topRightUpper.Y+1));
				}

				outBorderPen.Dispose();
				middleBorderPen.Dispose();
				innerBorderPen.Dispose();
			}

			path.Dispose();

			tabRect = DrawImageH(g, tabRect);

			DrawTextH(g, tabRect, font, foreBrush);
		}

		/// <summary>
		/// Draws a trapezoid or notched tab. A non-zero incline slants a side edge; with a zero
		/// incline the side gets a 45-degree notch instead. Values come from the theme or the dock
		/// panel.
		/// </summary>
		private void DrawFlatTabStyleH(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;
			DockToolWindowSelector activeSelector = parentFooter.ActiveSelector;
			int leftIncline = 0;
			int rightIncline = 0;
			int leftNotchSize = 0;
			int rightNotchSize = 0;

			if (this.IsThemed)
			{
				leftIncline = this.parentFooter.Theme.TabLeftIncline;
				rightIncline = this.parentFooter.Theme.TabRightIncline;
				// Each notch is clamped to the tab height, so a notch setting of 30 on a 20-pixel
				// tab becomes 20.
				leftNotchSize = Math.Min(Bounds.Height, this.parentFooter.Theme.TabLeftNotch);
				rightNotchSize = Math.Min(Bounds.Height, this.parentFooter.Theme.TabRightNotch);
			}
			else
			{
				leftIncline = this.ParentDockPanel.TabLeftIncline;
				rightIncline = this.ParentDockPanel.TabRightIncline;
				leftNotchSize = Math.Min(Bounds.Height, this.ParentDockPanel.TabLeftNotch);
				rightNotchSize = Math.Min(Bounds.Height, this.ParentDockPanel.TabRightNotch);
			}

			// Slanted edges are smoothed only when an incline is in use. Square and notched edges
			// keep the Graphics' existing modes.
			if (leftIncline != 0 || rightIncline != 0)
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.CompositingQuality = CompositingQuality.HighQuality;
			}

			Pen activeSelectorPen = new Pen(activeSelector == null ? Color.Transparent
				: activeSelector.IsThemed ? 
				this.parentFooter.Theme.TabSelectedFlatBorderColor : activeSelector.SelectedFlatBorderColor);

			Pen pen;

			if (this.Active)
			{
				if (this.IsThemed)
					pen = new Pen(this.parentFooter.Theme.TabSelectedFlatBorderColor, 1.0f);
				else
					pen = new Pen(this.SelectedFlatBorderColor, 1.0f);
			}
			else
			{
				if (this.IsThemed)
					pen = new Pen(this.parentFooter.Theme.TabFlatBorderColor, 1.0f);
				else
					pen = new Pen(this.FlatBorderColor, 1.0f);
			}

			GraphicsPath path = new GraphicsPath();


			// The shape is drawn for the active tab, or for any tab whose border colour is not
			// transparent. A transparent inactive tab gets only a separator.
			if (Active || ((!Active && !pen.Color.Equals(Color.Transparent))))
			{
				pen.LineJoin = LineJoin.Round;

				if (!this.parentFooter.IsTop)
				{
					// For a bottom footer the tab is moved up one pixel and made one taller, so
					// its open top edge overlaps the strip edge.
					tabRect.Y -= 1;
					tabRect.Height += 1;

					int pos = 0;

					if (leftIncline > 0)
					{
						// The path runs from the top-left corner down the left side, along the
						// bottom, and up the right side. The top is left open.
						path.AddLine(tabRect.X, tabRect.Y, tabRect.X + leftIncline, tabRect.Y + tabRect.Height-1);
						pos = tabRect.X + leftIncline;
					}
					else
					{
						path.AddLine(tabRect.X, tabRect.Y, tabRect.X, tabRect.Y + tabRect.Height-1 - leftNotchSize);
						path.AddLine(tabRect.X, tabRect.Y + tabRect.Height-1 - leftNotchSize, tabRect.X + leftNotchSize, tabRect.Y + tabRect.Height-1);
						pos = tabRect.X + leftNotchSize;
					}

					if (rightIncline > 0)
					{
						// If the two inclines leave room, a flat bottom run goes between them.
						// With width 30 and inclines of 10, X+10 <= X+19, so the run goes from
						// X+10 to X+19. With width 15 the test 10 <= 4 fails, and one diagonal
						// goes straight to the top-right corner.
						if (tabRect.X + leftIncline <= tabRect.X + tabRect.Width - rightIncline - 1)
						{
							path.AddLine(pos, tabRect.Y + tabRect.Height-1,
								tabRect.X + tabRect.Width - rightIncline - 1, tabRect.Y + tabRect.Height-1);

							path.AddLine(tabRect.X + tabRect.Width - rightIncline - 1, tabRect.Y + tabRect.Height-1,
								tabRect.X + tabRect.Width-1, tabRect.Y);
						}
						else
						{
							path.AddLine(pos, tabRect.Y + tabRect.Height-1,
								tabRect.X + tabRect.Width-1, tabRect.Y);
						}
					}
					else
					{
						path.AddLine(pos, tabRect.Y + tabRect.Height-1,
							tabRect.X + tabRect.Width-rightNotchSize - 1, tabRect.Y + tabRect.Height-1);

						path.AddLine(tabRect.X + tabRect.Width-rightNotchSize - 1, tabRect.Y + tabRect.Height-1,
							tabRect.X + tabRect.Width-1, tabRect.Y + tabRect.Height-1-rightNotchSize);

						path.AddLine(tabRect.X + tabRect.Width-1, tabRect.Y + tabRect.Height-1-rightNotchSize,
							tabRect.X + tabRect.Width-1, tabRect.Y);						
					}
					
				}
				else
				{
					// For a top footer the shape is mirrored: it starts at the bottom-left, climbs
					// to the top, crosses, and comes down the right side, leaving the bottom open.
					int pos = 0;

					if (leftIncline > 0)
					{
						path.AddLine(tabRect.X, tabRect.Y + tabRect.Height,
							tabRect.X + leftIncline,tabRect.Y);

						pos = tabRect.X + leftIncline;
					}
					else
					{
						path.AddLine(tabRect.X, tabRect.Y + tabRect.Height,
							tabRect.X,tabRect.Y + leftNotchSize);

						path.AddLine(tabRect.X, tabRect.Y + leftNotchSize,
							tabRect.X + leftNotchSize,tabRect.Y);

						pos = tabRect.X + leftNotchSize;
					}

					if (rightIncline > 0)
					{
						if (tabRect.X + leftIncline <= tabRect.X + tabRect.Width - rightIncline - 1)
						{
							path.AddLine(pos, tabRect.Y,
								tabRect.X+tabRect.Width-rightIncline -1, tabRect.Y);
														
							path.AddLine(tabRect.X+tabRect.Width-rightIncline -1, tabRect.Y,
								tabRect.X + tabRect.Width-1, tabRect.Y + tabRect.Height);
						}
						else
						{
							path.AddLine(pos, tabRect.Y,
								tabRect.X + tabRect.Width-1, tabRect.Y + tabRect.Height);
						}
					}
					else
					{
						path.AddLine(pos, tabRect.Y,tabRect.X + tabRect.Width-rightNotchSize -1, tabRect.Y);

						path.AddLine(tabRect.X + tabRect.Width-rightNotchSize -1, tabRect.Y,
							tabRect.X + tabRect.Width-1,tabRect.Y + rightNotchSize);
											
						path.AddLine(tabRect.X + tabRect.Width-1,tabRect.Y + rightNotchSize,
							tabRect.X + tabRect.Width-1,tabRect.Y + tabRect.Height);
					}
				}


				// The path is filled and stroked while it is still an open figure, so no border
				// line is drawn along the edge that joins the content. It is closed only
				// afterwards, so the clip region is a closed shape.
				g.FillPath(backBrush, path);
				g.DrawPath(pen, path);
				path.CloseFigure();

				this.region = new Region(path);
			}
			else
			{
				if (pen.Color.Equals(Color.Transparent))
				{
					bool draw = true;

					DockToolWindowSelector selector = NextSelector;

					// With no next tab, this is the last tab and no separator is drawn after it.
					if (selector != null)
					{
						if (selector.Active || IsBeforeDrop)
							draw = false;
					}
					else
						draw = false;

					if (draw)
					{
						// A two-pixel etched separator: a dark line one pixel inside the right
						// edge and a light line on the edge. Each is inset 4 pixels top and
						// bottom.
						using(Pen pen1 = new Pen(SystemColors.ControlDarkDark))
						{
							g.DrawLine(pen1, Bounds.X+this.Bounds.Width-2, Bounds.Y+4, Bounds.X+this.Bounds.Width-2, Bounds.Y+Bounds.Height-4);
							pen1.Color = SystemColors.ControlLightLight;
							g.DrawLine(pen1, Bounds.X+this.Bounds.Width-1, Bounds.Y+5, Bounds.X+this.Bounds.Width-1, Bounds.Y+Bounds.Height-3);
						}
					}
				}
			}

			path.Dispose();

			pen.Dispose();

			activeSelectorPen.Dispose();

			tabRect = DrawImageH(g, tabRect);

			DrawTextH(g, tabRect, font, foreBrush);
		}

		/// <summary>
		/// Returns without drawing on tabs 20 pixels wide or less. Otherwise the name is drawn on
		/// one line, vertically centred, and trimmed with an ellipsis when it does not fit.
		/// </summary>
		private void DrawTextH(Graphics g, Rectangle rectangle1, Font font, Brush foreBrush)
		{
			string text = this.Name;

			if (Bounds.Width <= 20)
				return;

			StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
			stringFormat.FormatFlags |= StringFormatFlags.FitBlackBox;

			TextRenderingHint textHint = g.TextRenderingHint;

			if (this.IsThemed)
				textHint = this.parentFooter.Theme.TabRenderingHint;


			// region is the clip shape built by the style routine that called this one. It keeps
			// the text inside a slanted or notched tab.
			if (region != null)
				g.Clip = region;


			// The left padding is 4 pixels without an icon and 2 with one, since DrawImageH
			// already leaves a gap after the icon.
			int width = rectangle1.Width;

			if (this.Image == null)
			{
				rectangle1.X += 4;
				width -= 4;
			}
			else
			{
				rectangle1.X += 2;
				width -= 2;
			}

			int leftIncline = 0;
			int rightIncline = 0;


			// Only FlatTab uses inclines. With width 100, no icon and inclines of 6 and 6, width
			// becomes 100 - 4 - 12 = 84 and X moves right by 10.
			if (footerStyle == ToolWindowFooterStyle.FlatTab)
			{
				if (this.IsThemed)
				{
					leftIncline = this.parentFooter.Theme.TabLeftIncline;
					rightIncline = this.parentFooter.Theme.TabRightIncline;
				}
				else
				{
					leftIncline = this.ParentDockPanel.TabLeftIncline;
					rightIncline = this.ParentDockPanel.TabRightIncline;
				}

				width -= (leftIncline + rightIncline);
			}

			rectangle1.X += leftIncline;
			rectangle1.Width -= leftIncline + rightIncline;



			// Nothing is drawn for an empty name or when the inclines and padding use up the whole
			// width.
			if (text.Length > 0 && width > 0)
			{
				stringFormat.Trimming = StringTrimming.EllipsisCharacter;


				// The text hint comes from the theme when the tab is themed, and otherwise from
				// the Graphics' current hint. It is applied through AlterRenderingHint around
				// DrawString.
				using(AlterRenderingHint alterHint = new AlterRenderingHint(g, textHint))
				{
					g.DrawString(text, font, foreBrush, new Rectangle(rectangle1.X, rectangle1.Y, width, rectangle1.Height), stringFormat);
				}
			}

			stringFormat.Dispose();
		}

		/// <summary>
		/// Draws the icon near the leading edge and returns the rectangle to the right of it, where
		/// the text goes. Without an icon the rectangle is returned unchanged.
		/// </summary>
		private Rectangle DrawImageH(Graphics g, Rectangle rectangle)
		{
			if (this.Image == null)
				return rectangle;

			// The four edge paddings are swapped to follow the footer's side. Only hlPad is used
			// afterwards, as an extra vertical offset for the icon.
			int hlPad = 0, tlPad = 0, hrPad = 0, trPad = 0;

			if (parentFooter.IsThemed)
			{
				hlPad = parentFooter.Theme.Edges.Top;
				tlPad = parentFooter.Theme.Edges.Left;
				hrPad = parentFooter.Theme.Edges.Bottom;
				trPad = parentFooter.Theme.Edges.Right;
			}
			else
			{
				hlPad = parentFooter.Edges.Top;
				tlPad = parentFooter.Edges.Left;
				hrPad = parentFooter.Edges.Bottom;
				trPad = parentFooter.Edges.Right;
			}

			if (parentFooter.IsVertical)
			{
				if (parentFooter.IsLeft)
				{
					int tmp;

					tmp = trPad;
					trPad = hlPad;
					hlPad = tlPad;
					tlPad = hrPad;
					hrPad = tmp;
				}
				else
				{
					int tmp;

					tmp = tlPad;
					tlPad = hlPad;
					hlPad = trPad;
					trPad = hrPad;
				}
			}
			else if (parentFooter.IsTop)
			{
				int tmp;

				tmp = hlPad;
				hlPad = hrPad;
				hrPad = tmp;
			}


			int leftIncline = 0;
			int rightIncline = 0;

			if (footerStyle == ToolWindowFooterStyle.FlatTab)
			{
				if (this.IsThemed)
				{
					leftIncline = this.parentFooter.Theme.TabLeftIncline;
					rightIncline = this.parentFooter.Theme.TabRightIncline;
				}
				else
				{
					leftIncline = this.ParentDockPanel.TabLeftIncline;
					rightIncline = this.ParentDockPanel.TabRightIncline;
				}
			}

			// The icon is centred by height and then offset by hlPad. A 24-pixel tab and a
			// 16-pixel icon give 12 - 8 + hlPad = 4 + hlPad.
			int hp = rectangle.Height/2 - Image.Height/2 + hlPad;

			// The 3-pixel gap is shifted right by the left incline so the icon clears a slanted
			// edge.
			g.DrawImageUnscaled(Image, rectangle.X + 3 + leftIncline, hp);

			// The returned rectangle starts just past the icon and its 3-pixel gap. The incline is
			// not taken out here because DrawTextH shifts the text by it.
			return new Rectangle(rectangle.X + Image.Width + 3, rectangle.Y, rectangle.Width - Image.Width - 3, rectangle.Height);			
		}

		/// <summary>
		/// The vertical form of the sunken box. The separator is etched on the bottom edge and
		/// inset 3 pixels left and right.
		/// </summary>
		private void DrawSunkenBoxStyleV(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;

			// Fill with a solid field
			g.FillRectangle(backBrush, tabRect);

			DrawTextV(g, DrawImageV(g, tabRect), font, foreBrush);

			if (this.Active)
				ShapePaint.DrawBorder3D(g, tabRect, Border3DStyle.Sunken);
			else
			{
				bool draw = true;

				DockToolWindowSelector selector = NextSelector;

				if (selector != null)
				{
					if (selector.Active || IsBeforeDrop)
						draw = false;
				}

				if (draw)
					ControlPaint.DrawBorder3D(g, new Rectangle(Bounds.X + 3, Bounds.Y, Bounds.Width - 6, Bounds.Height), Border3DStyle.RaisedInner, Border3DSide.Bottom);
			}
		}

		/// <summary>
		/// The vertical form of the flat box. The active frame uses flatBorderColor, and inactive
		/// tabs get a bottom separator.
		/// </summary>
		private void DrawFlatBoxStyleV(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;

			// Fill with a solid field
			g.FillRectangle(backBrush, tabRect);

			DrawTextV(g, DrawImageV(g, tabRect), font, foreBrush);

			if (this.Active)
			{
				Pen pen = new Pen(this.flatBorderColor, 1.0f);
				tabRect.Width -= 1;
				tabRect.Height -= 1;
				g.DrawRectangle(pen, tabRect);
				pen.Dispose();
			}
			else
			{
				bool draw = true;

				DockToolWindowSelector selector = NextSelector;

				if (selector != null)
				{
					if (selector.Active || IsBeforeDrop)
						draw = false;
				}

				if (draw)
					ControlPaint.DrawBorder3D(g, new Rectangle(Bounds.X + 3, Bounds.Y, Bounds.Width - 6, Bounds.Height), Border3DStyle.RaisedInner, Border3DSide.Bottom);
			}
		}

		/// <summary>
		/// The vertical form of the raised tab. For a left footer the fill is one pixel wider so it
		/// covers the join with the content. The region and the text use the unwidened rectangle.
		/// </summary>
		private void DrawRaisedTabStyleV(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;

			// Fill with a solid field
			if (this.parentFooter.IsLeft)
				tabRect.Width += 1;

			g.FillRectangle(backBrush, tabRect);

			if (this.parentFooter.IsLeft)
				tabRect.Width -= 1;

			region = new Region(tabRect);

			tabRect = DrawImageV(g, tabRect);

			DrawTextV(g, tabRect, font, foreBrush);

			if (this.Active)
			{
				// In a left footer the light edges are left and top and the dark edge is the
				// bottom. In a right footer the dark edges are bottom and right and the light edge
				// is the top.
				if (this.parentFooter.IsLeft)
				{
					using(Pen pen = new Pen(SystemColors.Window, 1.0f))
					{
						g.DrawLine(pen, this.Bounds.Left, this.Bounds.Top, this.Bounds.Left, this.Bounds.Bottom-1);
						g.DrawLine(pen, this.Bounds.Left, this.Bounds.Top, this.Bounds.Right-1, this.Bounds.Top);
					}

					using(Pen pen = new Pen(SystemColors.ControlText, 1.0f))
						g.DrawLine(pen, this.Bounds.Left, this.Bounds.Bottom-1, this.Bounds.Right-1, this.Bounds.Bottom-1);
				}
				else
				{
					using(Pen pen = new Pen(SystemColors.ControlText, 1.0f))
					{
						g.DrawLine(pen, this.Bounds.Left, this.Bounds.Bottom-1, this.Bounds.Right-1, this.Bounds.Bottom-1);
						g.DrawLine(pen, this.Bounds.Right-1, this.Bounds.Bottom-1, this.Bounds.Right-1, this.Bounds.Top);
					}

					using(Pen pen = new Pen(SystemColors.Window, 1.0f))
						g.DrawLine(pen, this.Bounds.Left, this.Bounds.Top, this.Bounds.Right-1, this.Bounds.Top);
				}
			}
			else
			{
				bool draw = true;

				DockToolWindowSelector selector = NextSelector;

				if (selector != null)
				{
					if (selector.Active || IsBeforeDrop)
						draw = false;
				}

				if (draw)
					ControlPaint.DrawBorder3D(g, new Rectangle(Bounds.X + 3, Bounds.Y, Bounds.Width - 6, Bounds.Height), Border3DStyle.RaisedInner, Border3DSide.Bottom);

				// The sunken line goes on the side facing the content: right for a left footer,
				// left for a right footer.
				if (this.parentFooter.IsLeft)
					ControlPaint.DrawBorder3D(g, this.Bounds, Border3DStyle.SunkenInner, Border3DSide.Right);
				else
					ControlPaint.DrawBorder3D(g, this.Bounds, Border3DStyle.SunkenInner, Border3DSide.Left);
			}
		}

		/// <summary>
		/// The vertical form of the full raised tab, with notches on the side away from the
		/// content.
		/// </summary>
		private void DrawFullRaisedTabStyleV(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;
			GraphicsPath path = new GraphicsPath();


			if (this.parentFooter.IsLeft)
			{
				// For a left footer the fill is two pixels wider so it covers the join with the
				// content. It is narrowed again before the border is drawn.
				tabRect.Width += 2;
				this.region = new Region(ShapePaint.GetNotchedPath(g, backBrush, tabRect, BorderNotch.TopLeft|BorderNotch.BottomLeft, 2));
				g.FillRegion(backBrush, this.region);

				// Draw border
				tabRect.Width -= 2;
				ShapePaint.DrawBorder3D(g, tabRect, Border3DStyle.Raised, Border3DSide.Left|Border3DSide.Top|Border3DSide.Bottom, BorderNotch.TopLeft|BorderNotch.BottomLeft, SystemColors.ControlDarkDark, SystemColors.ControlDark, SystemColors.ControlLightLight, SystemColors.ControlLight, 2);

				if (this.Active)
				{
					g.DrawLine(SystemPens.ControlDark, tabRect.Left, tabRect.Bottom-3, tabRect.Left, tabRect.Top+2);
					g.DrawLine(SystemPens.ControlDark, tabRect.Left, tabRect.Top+2, tabRect.Left+2, tabRect.Top);
					g.DrawLine(SystemPens.ControlDark, tabRect.Left+2, tabRect.Top, tabRect.Right, tabRect.Top);
				}
			}
			else
			{
				this.region = new Region(ShapePaint.GetNotchedPath(g, backBrush, tabRect, BorderNotch.TopRight|BorderNotch.BottomRight, 2));
				g.FillRegion(backBrush, this.region);

				// Draw border
				ShapePaint.DrawBorder3D(g, tabRect, Border3DStyle.Raised, Border3DSide.Top|Border3DSide.Right|Border3DSide.Bottom, BorderNotch.TopRight|BorderNotch.BottomRight, SystemColors.ControlDarkDark, SystemColors.ControlDark, SystemColors.ControlLightLight, SystemColors.ControlLight, 2);

				if (this.Active)
				{
					g.DrawLine(SystemPens.ControlDark, tabRect.Right, tabRect.Bottom-3, tabRect.Right, tabRect.Top+2);
					g.DrawLine(SystemPens.ControlDark, tabRect.Right, tabRect.Top+2, tabRect.Right-2, tabRect.Top);
					g.DrawLine(SystemPens.ControlDark, tabRect.Right-2, tabRect.Top, tabRect.Left, tabRect.Top);
				}
			}

			path.Dispose();

			tabRect = DrawImageV(g, tabRect);

			DrawTextV(g, tabRect, font, foreBrush);
		}

		/// <summary>
		/// The vertical form of the flat tab. The notches are clamped to the tab width. In a left
		/// footer the left incline sits at the bottom; in a right footer it sits at the top, the
		/// same choice DrawTextV makes when placing the text.
		/// </summary>
		private void DrawFlatTabStyleV(Graphics g, Brush backBrush, Brush foreBrush, Font font)
		{
			Rectangle tabRect = this.Bounds;
			DockToolWindowSelector activeSelector = parentFooter.ActiveSelector;
			int leftIncline = 0;
			int rightIncline = 0;
			int leftNotchSize = 0;
			int rightNotchSize = 0;

			if (this.IsThemed)
			{
				leftIncline = this.parentFooter.Theme.TabLeftIncline;
				rightIncline = this.parentFooter.Theme.TabRightIncline;
				leftNotchSize = Math.Min(Bounds.Width, this.parentFooter.Theme.TabLeftNotch);
				rightNotchSize = Math.Min(Bounds.Width, this.parentFooter.Theme.TabRightNotch);
			}
			else
			{
				leftIncline = this.ParentDockPanel.TabLeftIncline;
				rightIncline = this.ParentDockPanel.TabRightIncline;
				leftNotchSize = Math.Min(Bounds.Width, this.ParentDockPanel.TabLeftNotch);
				rightNotchSize = Math.Min(Bounds.Width, this.ParentDockPanel.TabRightNotch);
			}

			if (leftIncline != 0 || rightIncline != 0)
			{
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.CompositingQuality = CompositingQuality.HighQuality;
			}

			Pen activeSelectorPen = new Pen(activeSelector == null ? Color.Transparent
				: activeSelector.IsThemed ? 
				this.parentFooter.Theme.TabSelectedFlatBorderColor : activeSelector.SelectedFlatBorderColor);

			Pen pen;

			if (this.Active)
			{
				if (this.IsThemed)
					pen = new Pen(this.parentFooter.Theme.TabSelectedFlatBorderColor, 1.0f);
				else
					pen = new Pen(this.SelectedFlatBorderColor, 1.0f);
			}
			else
			{
				if (this.IsThemed)
					pen = new Pen(this.parentFooter.Theme.TabFlatBorderColor, 1.0f);
				else
					pen = new Pen(this.FlatBorderColor, 1.0f);
			}

			GraphicsPath path = new GraphicsPath();
			path.StartFigure();

			if (Active || ((!Active && !pen.Color.Equals(Color.Transparent))))
			{
				// With an incline, the open edge's start and end points reach one pixel past the
				// tab width, so the stroke does not leave a gap at the join.
				int startInclineLeft;

				if (leftIncline == 0)
					startInclineLeft = 0;
				else
					startInclineLeft = 1;

				int endInclineRight = 1;

				if (this.parentFooter.IsLeft)
				{
					int ptY = 0;

					if (leftIncline > 0)
					{
						// For a left footer the path starts on the open right side at the bottom
						// and runs along the bottom edge, then up the left side, then across the
						// top back to the open side.
						path.AddLine(tabRect.X + tabRect.Width+startInclineLeft+endInclineRight, tabRect.Y + tabRect.Height-1 + startInclineLeft, tabRect.X, tabRect.Y + tabRect.Height-1 - leftIncline);

						ptY = tabRect.Y + tabRect.Height-1 - leftIncline;
					}
					else
					{
						path.AddLine(tabRect.X + tabRect.Width, tabRect.Y + tabRect.Height-1, tabRect.X + leftNotchSize, tabRect.Y + tabRect.Height-1);
						path.AddLine(tabRect.X + leftNotchSize, tabRect.Y + tabRect.Height-1, tabRect.X, tabRect.Y + tabRect.Height-1 - leftNotchSize);

						ptY = tabRect.Y + tabRect.Height-1 - leftNotchSize;
					}

					if (rightIncline > 0)
					{
						// A straight run along the left side is kept only if the two inclines do
						// not overlap. With height 40 and inclines of 8, 31 >= 8 holds, so the run
						// goes from Y+31 up to Y+8.
						if (tabRect.Y + tabRect.Height-1 - leftIncline >= tabRect.Y + rightIncline)
						{
							path.AddLine(tabRect.X, ptY, tabRect.X, tabRect.Y + rightIncline);
							path.AddLine(tabRect.X, tabRect.Y + rightIncline, tabRect.X + tabRect.Width + endInclineRight, tabRect.Y);
						}
						else
						{
							path.AddLine(tabRect.X, ptY, tabRect.X + tabRect.Width + endInclineRight, tabRect.Y);
						}
					}
					else
					{
						path.AddLine(tabRect.X, ptY, tabRect.X, tabRect.Y + rightNotchSize);
						path.AddLine(tabRect.X, tabRect.Y + rightNotchSize, tabRect.X + rightNotchSize, tabRect.Y);
						path.AddLine(tabRect.X + rightNotchSize, tabRect.Y, tabRect.X + tabRect.Width + endInclineRight, tabRect.Y);
					}
				}
				else
				{
					// For a right footer the path starts at the top-left, slopes or notches down
					// on the right side, and returns along the bottom to the open left side.
					int ptY = 0;

					if (leftIncline > 0)
					{
						path.AddLine(tabRect.X, tabRect.Y, tabRect.X + tabRect.Width-1, tabRect.Y + leftIncline);

						ptY = tabRect.Y + leftIncline;
					}
					else
					{
						path.AddLine(tabRect.X, tabRect.Y, tabRect.X + tabRect.Width-1 - leftNotchSize, tabRect.Y);
						path.AddLine(tabRect.X + tabRect.Width-1 - leftNotchSize, tabRect.Y, tabRect.X + tabRect.Width-1, tabRect.Y + leftNotchSize);

						ptY = tabRect.Y + leftNotchSize;
					}

					if (rightIncline > 0)
					{
						if (tabRect.Y + leftIncline <= tabRect.Y + tabRect.Height - rightIncline - 1)
						{
							path.AddLine(tabRect.X + tabRect.Width-1, ptY, tabRect.X + tabRect.Width-1, tabRect.Y + tabRect.Height - rightIncline - 1);
							path.AddLine(tabRect.X + tabRect.Width-1, tabRect.Y + tabRect.Height - rightIncline - 1, tabRect.X, tabRect.Y+tabRect.Height-1);
						}
						else
						{
							path.AddLine(tabRect.X + tabRect.Width-1, ptY, tabRect.X, tabRect.Y+tabRect.Height-1);
						}
					}
					else
					{
						path.AddLine(tabRect.X + tabRect.Width-1, ptY, tabRect.X + tabRect.Width-1, tabRect.Y + tabRect.Height-rightNotchSize - 1);
						path.AddLine(tabRect.X + tabRect.Width-1, tabRect.Y + tabRect.Height-rightNotchSize - 1, tabRect.X + tabRect.Width-1-rightNotchSize, tabRect.Y+tabRect.Height-1);
						path.AddLine(tabRect.X + tabRect.Width-1-rightNotchSize, tabRect.Y+tabRect.Height-1, tabRect.X, tabRect.Y+tabRect.Height-1);
					}
				}

				pen.LineJoin = LineJoin.Round;

				// As in the horizontal routine, the path is stroked while the figure is still open
				// and closed only for the clip region.
				g.FillPath(backBrush, path);
				g.DrawPath(pen, path);
				path.CloseFigure();

				this.region = new Region(path);
			}
			else
			{
				// draw default separator
				if (pen.Color.Equals(Color.Transparent))
				{
					bool draw = true;

					DockToolWindowSelector selector = NextSelector;

					if (selector != null)
					{
						if (selector.Active || IsBeforeDrop)
							draw = false;
					}
					else
						draw = false;

					if (draw)
					{
						using(Pen pen1 = new Pen(SystemColors.ControlDarkDark))
						{
							g.DrawLine(pen1, this.Bounds.X+4, this.Bounds.Y+this.Bounds.Height-2, this.Bounds.X+this.Bounds.Width-4, this.Bounds.Y+this.Bounds.Height-2);
							pen1.Color = SystemColors.ControlLightLight;
							g.DrawLine(pen1, this.Bounds.X+4, this.Bounds.Y+this.Bounds.Height-1, this.Bounds.X+this.Bounds.Width-4, this.Bounds.Y+this.Bounds.Height-1);
						}
					}

					// Even a tab that only gets a separator gets a clip region covering its whole
					// bounds.
					this.region = new Region(this.Bounds);
				}
			}

			path.Dispose();

			pen.Dispose();

			activeSelectorPen.Dispose();

			tabRect = DrawImageV(g, tabRect);

			DrawTextV(g, tabRect, font, foreBrush);
		}

		/// <summary>
		/// Vertical text, skipped on tabs 20 pixels high or less. The vertical padding and incline
		/// offsets mirror DrawTextH, but the shift depends on the footer's side.
		/// </summary>
		private void DrawTextV(Graphics g, Rectangle rectangle1, Font font, Brush foreBrush)
		{
			string text = this.Name;

			if (Bounds.Height <= 20)
				return;

			TextRenderingHint textHint = g.TextRenderingHint;

			if (this.IsThemed)
				textHint = this.parentFooter.Theme.TabRenderingHint;


			if (region != null)
				g.Clip = region;


			StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
			stringFormat.FormatFlags |= StringFormatFlags.FitBlackBox;


			int height = rectangle1.Height;

			if (this.Image == null)
			{
				rectangle1.Y += 4;
				height -= 4;
			}
			else
			{
				rectangle1.Y += 2;
				height -= 2;
			}

			int leftIncline = 0;
			int rightIncline = 0;

			if (footerStyle == ToolWindowFooterStyle.FlatTab)
			{
				if (this.IsThemed)
				{
					leftIncline = this.parentFooter.Theme.TabLeftIncline;
					rightIncline = this.parentFooter.Theme.TabRightIncline;
				}
				else
				{
					leftIncline = this.ParentDockPanel.TabLeftIncline;
					rightIncline = this.ParentDockPanel.TabRightIncline;
				}

				height -= (rightIncline + leftIncline);
			}

			// In a left footer the right incline sits at the top, so the text starts below it. In
			// a right footer it starts below the left incline.
			if (this.parentFooter.IsLeft)
			{
				rectangle1.Y += rightIncline;
				rectangle1.Height -= (rightIncline + leftIncline);
			}
			else
			{
				rectangle1.Y += leftIncline;
				rectangle1.Height -= (rightIncline + leftIncline);
			}


			stringFormat.FormatFlags |= StringFormatFlags.DirectionVertical;


			if (text.Length > 0 && rectangle1.Height > 0 && rectangle1.Width > 0)
			{
				stringFormat.Trimming = StringTrimming.EllipsisCharacter;

				// With ReverseTextDirection, the text is drawn into an off-screen bitmap with far
				// alignment and the bitmap is turned 180 degrees. The text then reads bottom to
				// top and starts at the tab's top edge.
				bool reverse = this.ParentDockPanel.ReverseTextDirection;

				if (reverse)
				{
					Bitmap bitmap = new Bitmap(rectangle1.Width, height);
					Graphics graph = Graphics.FromImage(bitmap);

					stringFormat.Alignment = StringAlignment.Far;

					using(AlterRenderingHint alterHint = new AlterRenderingHint(graph, textHint))
					{
						graph.DrawString(text, font, foreBrush, new Rectangle(0, 0, bitmap.Width, bitmap.Height), stringFormat);
					}

					bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
					g.DrawImageUnscaled(bitmap, rectangle1);
					graph.Dispose();
					bitmap.Dispose();
				}
				else
				{
					using(AlterRenderingHint alterHint = new AlterRenderingHint(g, textHint))
					{
						g.DrawString(text, font, foreBrush, new Rectangle(rectangle1.X, rectangle1.Y, rectangle1.Width, height), stringFormat);
					}
				}
			}

			stringFormat.Dispose();
		}

		/// <summary>
		/// Places the icon on vertical tabs with the same padding permutation, centring and
		/// returned rectangle as DrawImageH.
		/// </summary>
		private Rectangle DrawImageV(Graphics g, Rectangle rectangle)
		{
			if (this.Image == null)
				return rectangle;

			int hlPad = 0, tlPad = 0, hrPad = 0, trPad = 0;

			if (parentFooter.IsThemed)
			{
				hlPad = parentFooter.Theme.Edges.Top;
				tlPad = parentFooter.Theme.Edges.Left;
				hrPad = parentFooter.Theme.Edges.Bottom;
				trPad = parentFooter.Theme.Edges.Right;
			}
			else
			{
				hlPad = parentFooter.Edges.Top;
				tlPad = parentFooter.Edges.Left;
				hrPad = parentFooter.Edges.Bottom;
				trPad = parentFooter.Edges.Right;
			}

			if (parentFooter.IsVertical)
			{
				if (parentFooter.IsLeft)
				{
					int tmp;

					tmp = trPad;
					trPad = hlPad;
					hlPad = tlPad;
					tlPad = hrPad;
					hrPad = tmp;
				}
				else
				{
					int tmp;

					tmp = tlPad;
					tlPad = hlPad;
					hlPad = trPad;
					trPad = hrPad;
				}
			}
			else if (parentFooter.IsTop)
			{
				int tmp;

				tmp = hlPad;
				hlPad = hrPad;
				hrPad = tmp;
			}


			int leftIncline = 0;
			int rightIncline = 0;

			if (footerStyle == ToolWindowFooterStyle.FlatTab)
			{
				if (this.IsThemed)
				{
					leftIncline = this.parentFooter.Theme.TabLeftIncline;
					rightIncline = this.parentFooter.Theme.TabRightIncline;
				}
				else
				{
					leftIncline = this.ParentDockPanel.TabLeftIncline;
					rightIncline = this.ParentDockPanel.TabRightIncline;
				}
			}

			int hp = rectangle.Height/2 - Image.Height/2 + hlPad;

			g.DrawImageUnscaled(Image, rectangle.X + 3 + leftIncline, hp);

			return new Rectangle(rectangle.X + Image.Width + 3, rectangle.Y, rectangle.Width - Image.Width - 3, rectangle.Height);			
		}

		/// <summary>
		/// Draws an XP visual-style tab. XPControlPaint draws a tab that faces upward, so for the
		/// other footer sides it is drawn into a bitmap that is then rotated to face the footer's
		/// side.
		/// </summary>
		private void DrawThemed(Graphics g, Brush foreBrush, Font font)
		{
			Bitmap bitmap = null;
			Graphics bitmapGraphics = null;
			Rectangle tabRect;

			tabRect = this.Bounds;

			bool isVertical = this.parentFooter.IsVertical;
			bool isLeft = this.parentFooter.IsLeft;
			bool isTop = this.parentFooter.IsTop;

			if (!isVertical && isTop)
			{
				if (this.Active)
				{
					// At the top, the active tab grows one pixel to overlap the content edge.
					// Inactive tabs shrink by 2 pixels at the top and 2 at the bottom so they look
					// lower than the active tab.
					tabRect.Height += 1;
					XPControlPaint.DrawTab(g, tabRect, this.Active, base.Hot, !Enabled, true);
				}
				else
				{
					tabRect.Y += 2;
					tabRect.Height -= 4;
					XPControlPaint.DrawTab(g, tabRect, this.Active, base.Hot, !Enabled, true);
				}
			}
			else if (isVertical && isLeft)
			{
				if (this.Active)
					tabRect.Width += 2;
				else
				{
					tabRect.X += 2;
					tabRect.Width -= 2;
				}

				bitmap = new Bitmap(tabRect.Width, tabRect.Height);
				// Rotating the empty bitmap by 90 degrees swaps its width and height, so the tab
				// is drawn in an upright layout. The rotation by 270 degrees then turns it to face
				// left.
				bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
				bitmapGraphics = Graphics.FromImage(bitmap);

				Rectangle bitmapRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
				// The drawn rectangle extends 4 pixels past the bitmap so the tab's own bottom
				// border falls outside it and the side facing the content stays open.
				bitmapRect.Height += 4;
				XPControlPaint.DrawTab(bitmapGraphics, bitmapRect, this.Active, base.Hot, !Enabled, true);

				bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
				g.DrawImageUnscaled(bitmap, tabRect.X, tabRect.Y);
				bitmapGraphics.Dispose();
			}
			else if (isVertical && !isLeft)
			{
				if (this.Active)
				{
					tabRect.X -= 1;
					tabRect.Width += 1;
				}
				else
					tabRect.Width -= 2;

				bitmap = new Bitmap(tabRect.Width, tabRect.Height);
				bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
				bitmapGraphics = Graphics.FromImage(bitmap);

				Rectangle bitmapRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
				XPControlPaint.DrawTab(bitmapGraphics, bitmapRect, this.Active, base.Hot, !Enabled, true);

				bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
				g.DrawImageUnscaled(bitmap, tabRect.X, tabRect.Y);
				bitmapGraphics.Dispose();
			}
			else if (!isVertical && !isTop)
			{
				if (this.Active)
				{
					tabRect.Y -= 1;
					tabRect.Height += 1;
				}
				else
					tabRect.Height -= 2;

				bitmap = new Bitmap(tabRect.Width, tabRect.Height);
				// Flipping the blank bitmap does nothing visible. The second 180-degree turn after
				// drawing makes the tab face downward for a bottom footer.
				bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
				bitmapGraphics = Graphics.FromImage(bitmap);

				Rectangle bitmapRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
				XPControlPaint.DrawTab(bitmapGraphics, bitmapRect, this.Active, base.Hot, !Enabled, true);

				bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
				g.DrawImageUnscaled(bitmap, tabRect.X, tabRect.Y);
				bitmapGraphics.Dispose();
			}


			if (bitmap != null)
				bitmap.Dispose();


			// Vertical tabs place the icon before the text. Horizontal XP tabs draw only the text
			// here.
			if (isVertical)
			{
				DrawTextV(g, DrawImageV(g, tabRect), font, foreBrush);
			}
			else
			{
				DrawTextH(g, tabRect, font, foreBrush);
			}
		}

		/// <summary>
		/// Also asks the footer to repaint only this tab's bounds.
		/// </summary>
		protected override void Invalidate()
		{
			base.Invalidate();

			if (this.parentFooter != null)
				this.parentFooter.Invalidate(Bounds);
		}

		/// <summary>
		/// Moves the check mark from Floating back to Dockable. It uses the item fields directly,
		/// so the menu must already have been created.
		/// </summary>
		internal void RestoreMenusAfterFloat()
		{
			if (this.miFloat.Checked)
			{
				this.miDock.Checked = true;
				this.miFloat.Checked = false;
			}
		}

		/// <summary>
		/// Index 0 is Dockable and index 2 is Floating. Reading ContextMenu creates the menu if it
		/// does not exist yet.
		/// </summary>
		internal void SetMenusToFloat()
		{
			if (!this.ContextMenu.MenuItems[2].Checked)
			{
				this.ContextMenu.MenuItems[0].Checked = false;
				this.ContextMenu.MenuItems[2].Checked = true;
			}
		}

		/// <summary>
		/// A change in the tab's size alters the footer's layout, so the footer is laid out again
		/// after the base class.
		/// </summary>
		protected override void RefreshLayout()
		{
			base.RefreshLayout ();

			if (this.parentFooter != null)
				this.parentFooter.RefreshLayout();
		}

		/// <summary>
		/// Acts only when the tab's panel is floating: it asks the model's manager to restore the
		/// hosting floating form to a docked position. A docked panel is left as it is.
		/// </summary>
		private void ContextDockableClick(object sender, EventArgs e)
		{
			if (parentFooter == null)
				return;

			DockPanelToolWindow panel = parentFooter.Parent as DockPanelToolWindow;

			if (panel != null && panel.Header != null)
			{
				if (panel.IsFloating)
				{
					FloatingForm floatingForm = panel.FindForm() as FloatingForm;

                    if (floatingForm != null)
                    {
                        DockModel model = floatingForm.Model;

                        if (model != null)
                            model.Manager.RestoreFloating(floatingForm);
                    }
				}
			}
		}

		/// <summary>
		/// Leaves only Hide checked and removes this tab's page from the parent window. It needs a
		/// footer and parent window to be attached.
		/// </summary>
		private void ContextHideClick(object sender, EventArgs e)
		{
			ContextMenu.MenuItems[0].Checked = false;
			ContextMenu.MenuItems[1].Checked = true;
			ContextMenu.MenuItems[2].Checked = false;
            ContextMenu.MenuItems[3].Checked = false;

			this.parentFooter.ParentWindow.RemovePage(this);
		}

		/// <summary>
		/// Hands this tab to the root dock manager, which makes it a floating tab. This happens
		/// only when the panel has a header and allows floating.
		/// </summary>
		private void ContextFloatingClick(object sender, EventArgs e)
		{
			if (parentFooter == null)
				return;

			DockPanelToolWindow panel = parentFooter.Parent as DockPanelToolWindow;
            
            if (panel != null && panel.Header != null)
            {
                DockManager manager = panel.Header.GetRootManager();
                if (manager != null)
                {
                    if (panel.CanFloat)
                        manager.CreateFloatingTab(parentFooter.ParentWindow, this);
                }
            }
		}

		/// <summary>
		/// A floating panel is restored and set to auto-hide in one manager call, using the
		/// floating form that hosts the parent window. A docked panel is set to auto-hide through
		/// its model when it allows it.
		/// </summary>
		private void ContextAutoHideClick(object sender, EventArgs e)
		{
            if (parentFooter == null)
                return;
            
            DockPanelToolWindow panel = parentFooter.Parent as DockPanelToolWindow;
            
            if (panel != null)
            {
                if (panel.IsFloating)
                {
                    if (panel.Manager != null)
                        panel.Manager.RestoreFloatingTabAndAutoHide(parentFooter.ParentWindow.FindForm() as FloatingForm);
                }
                else
                {
                    DockModel model;
                    if(panel.Manager != null)
                        model = panel.Manager.Model;
                    else 
                        model=null;

                    if (model != null && panel.CanAutoHide)
                        model.MakeAutoHide(panel);
                }
            }
		}

		/// <summary>
		/// Lays a borderless text box over the tab inside the footer, with the current name
		/// selected, so the designer can edit it in place. Enter, Tab, losing focus or leaving the
		/// box commit the edit.
		/// </summary>
		internal void EnterDesignEditMode(Pelmero.Windows.Forms.Docking.Design.DockPanelToolWindowDesigner designer)
		{
			this.designer = designer;

			tb = new System.Windows.Forms.TextBox();
			tb.Size = new System.Drawing.Size(Bounds.Width, Bounds.Height);
			tb.Location = new System.Drawing.Point(Bounds.X, Bounds.Y);
			tb.BorderStyle = System.Windows.Forms.BorderStyle.None;
			tb.AutoSize = false;
			tb.Text = this.Name;
			tb.SelectAll();

			this.parentFooter.Controls.Add(tb);
			tb.BringToFront();
			tb.Focus();

			// The handlers are attached after Focus is called.
			tb.Leave += new EventHandler(tb_Leave);
			tb.KeyDown += new KeyEventHandler(tb_KeyDown);
			tb.LostFocus += new EventHandler(tb_LostFocus);
		}

		private void tb_Leave(object sender, EventArgs e)
		{
			EndDesignTimeEditMode();
		}

		private void tb_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
				EndDesignTimeEditMode();

			// Escape drops the edit without telling the designer. The handlers are removed before
			// focus moves to the footer; otherwise that focus change would raise LostFocus and
			// commit the text.
			if (e.KeyCode == Keys.Escape)
			{
				tb.Leave -= new EventHandler(tb_Leave);
				tb.KeyDown -= new KeyEventHandler(tb_KeyDown);
				tb.LostFocus -= new EventHandler(tb_LostFocus);

				this.parentFooter.Focus();
				ControlManager.Remove(this.parentFooter.Controls, tb);

				this.designer = null;
				tb = null;
			}
		}

		private void tb_LostFocus(object sender, EventArgs e)
		{
			EndDesignTimeEditMode();
		}

		/// <summary>
		/// Reads the text before the box is removed, then unhooks the handlers. Both Leave and
		/// LostFocus can fire, and once tb is null a second call would fail. The designer gets the
		/// new name last.
		/// </summary>
		private void EndDesignTimeEditMode()
		{
			string newName = tb.Text;

			tb.Leave -= new EventHandler(tb_Leave);
			tb.KeyDown -= new KeyEventHandler(tb_KeyDown);
			tb.LostFocus -= new EventHandler(tb_LostFocus);

			this.parentFooter.Focus();
			ControlManager.Remove(this.parentFooter.Controls, tb);

			this.designer.NotifySelectorNameChanged(this, newName);

			this.designer = null;
			tb = null;
		}

		/// <summary>
		/// Attaches the tab to a footer and copies its window's model to the context menu. Reading
		/// ContextMenu creates the menu if it does not exist yet.
		/// </summary>
		internal void SetFooter(DockPanelToolWindowFooter footer)
		{
			this.parentFooter = footer;

			if (this.parentFooter != null && this.parentFooter.ParentWindow != null)
				this.ContextMenu.Model = this.parentFooter.ParentWindow.Model;
		}

		// selector's context menu popping up, adjust the correct item enable status
		private void contextMenu_Popup(object sender, EventArgs e)
		{		
			if (parentFooter != null)
			{
				if (parentFooter.ParentWindow != null)
				{
					if (this.ContextMenu.Model == null)
						this.ContextMenu.Model = parentFooter.ParentWindow.Model;


                    // Floating is allowed only when the model lets tool window tabs float and the
                    // window lets its pages float.
                    this.miFloat.Enabled = parentFooter.ParentWindow.Model.ToolWindowTabsCanFloat && parentFooter.ParentWindow.CanPagesFloat;
					this.miAuto.Enabled = this.parentFooter.ParentWindow.Model.ToolWindowsCanAutoHide;

					// find the page by selector
					DockPanelToolWindowPage page = this.parentFooter.ParentWindow.Pages.GetPageBySelector(this);

					if (page != null)
					{
						this.miHide.Enabled = page.CanHideFromMenu;
					}
						
					// A floating window cannot auto-hide, so the window-level check overrides the
					// model setting.
					if (this.parentFooter.ParentWindow.IsFloating)
						this.miAuto.Enabled = false;
				}
			}
		}


        #region Color properties

		/// <summary>
		/// The BackBrush setter clears the ambient flag, so the flag is set back to true afterwards
		/// and the brush again follows the footer.
		/// </summary>
		public override void ResetBackBrush()
		{
			BackBrush = DefaultBackBrush;
			isBackBrushAmbient = true;
		}

		/// <summary>
		/// The flag is restored after the base reset so the getter goes back to the footer's value.
		/// </summary>
		public override void ResetForeBrush()
		{
			base.ResetForeBrush();
			isForeBrushAmbient = true;
		}

		public override void ResetSelectedForeBrush()
		{
			base.ResetSelectedForeBrush();
			isSelectedForeBrushAmbient = true;
		}

		public override void ResetSelectedBackBrush()
		{
			base.ResetSelectedBackBrush();
			isSelectedBackBrushAmbient = true;
		}

		/// <summary>
		/// As with ResetBackBrush, assigning through the property clears the flag, so it is set
		/// back to true after the assignment.
		/// </summary>
		public virtual void ResetDisabledForeBrush()
		{
			DisabledForeBrush = DefaultDisabledForeBrush;
			isDisabledForeBrushAmbient = true;
		}

		public virtual void ResetDisabledBackBrush()
		{
			DisabledBackBrush = DefaultDisabledBackBrush;
			isDisabledBackBrushAmbient = true;
		}

		public virtual void ResetFlatBorderColor()
		{
			FlatBorderColor = DefaultFlatBorderColor;
			isFlatBorderColorAmbient = true;
		}
		
		/// <summary>
		/// Returns a value indicating whether this to-be-seliazed.
		/// </summary>
        protected internal override bool ShouldSerializeBackBrush()
		{
			// An ambient brush comes from the footer, so nothing is written. An explicit brush is
			// written only if it differs from the default.
			if (isBackBrushAmbient)
				return false;

			return !BackBrush.Equals(this.DefaultBackBrush);
		}

		/// <summary>
		/// Returns a value indicating whether this to-be-seliazed.
		/// </summary>
        protected internal override bool ShouldSerializeForeBrush()
		{
			if (isForeBrushAmbient)
				return false;

			return !ForeBrush.Equals(this.DefaultForeBrush);
		}

		/// <summary>
		/// Returns a value indicating whether this to-be-seliazed.
		/// </summary>
        protected internal override bool ShouldSerializeSelectedForeBrush()
		{
			if (isSelectedForeBrushAmbient)
				return false;

			return !SelectedForeBrush.Equals(this.DefaultSelectedForeBrush);
		}

		/// <summary>
		/// Returns a value indicating whether this to-be-seliazed.
		/// </summary>
        protected internal override bool ShouldSerializeSelectedBackBrush()
		{
			if (isSelectedBackBrushAmbient)
				return false;

			return !SelectedBackBrush.Equals(this.DefaultSelectedBackBrush);
		}

		/// <summary>
		/// Returns a value indicating whether this to-be-seliazed.
		/// </summary>
        protected internal virtual bool ShouldSerializeDisabledForeBrush()
		{
			if (isDisabledForeBrushAmbient)
				return false;

			return !DisabledForeBrush.Equals(this.DefaultDisabledForeBrush);
		}

		/// <summary>
		/// Returns a value indicating whether this to-be-seliazed.
		/// </summary>
        protected internal virtual bool ShouldSerializeDisabledBackBrush()
		{
			if (isDisabledBackBrushAmbient)
				return false;

			return !DisabledBackBrush.Equals(this.DefaultDisabledBackBrush);
		}

		/// <summary>
		/// Returns a value indicating whether this to-be-seliazed.
		/// </summary>
        protected internal virtual bool ShouldSerializeFlatBorderColor()
		{
			// An ambient colour follows the footer. Otherwise the colour is serialized only if it
			// differs from ControlDarkDark.
			if (isFlatBorderColorAmbient)
				return false;

			return !this.FlatBorderColor.Equals(this.DefaultFlatBorderColor);
		}

		/// <summary>
		/// Returns a value indicating whether this to-be-seliazed.
		/// </summary>
        protected internal virtual bool ShouldSerializeSelectedFlatBorderColor()
		{
			if (isSelectedFlatBorderColorAmbient)
				return false;

			return !this.SelectedFlatBorderColor.Equals(this.DefaultSelectedFlatBorderColor);
		}

		/// <summary>
		/// These defaults match the values the constructors set.
		/// </summary>
		protected virtual Color DefaultSelectedFlatBorderColor
		{
			get { return Color.Transparent; }
		}

		protected virtual Color DefaultFlatBorderColor
		{
			get { return SystemColors.ControlDarkDark; }
		}

		protected virtual BrushEx DefaultDisabledBackBrush
		{
			// A new BrushEx is built on each read.
			get { return new BrushEx(SystemColors.Control); }
		}

		protected virtual BrushEx DefaultDisabledForeBrush
		{
			get { return new BrushEx(SystemColors.InactiveBorder); }
		}
        #endregion

		/// <summary>
		/// Gets a value indicating whether the tab selector is in a hot state.
		/// </summary>
		public override bool Hot
		{
			// The model's EnableHotTracking setting can suppress the base hot state. Without a
			// dock panel or model, the base value is used unchanged.
			get
			{
				bool ret = base.Hot;

				if (this.ParentDockPanel != null && this.ParentDockPanel.Model != null)
				{
					if (!this.ParentDockPanel.Model.EnableHotTracking)
						ret = false;
				}

				return ret;
			}
		}

		/// <summary>
		/// Looks up this tab's page in the dock panel's pages. Returns null when the tab is not
		/// inside a DockPanelToolWindow.
		/// </summary>
		internal DockPanelToolWindowPage ParentPage
		{
			get
			{
				if (ParentDockPanel == null)
                    return null;

				return ParentDockPanel.Pages.GetPageBySelector(this);
			}
		}

		/// <summary>
		/// Gets the next selector.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DockToolWindowSelector NextSelector
		{
			// Returns the selector of the page after this one. It returns null when this tab is
			// not found or is last: with 3 pages and this tab at index 2, the index 3 >= 3 gives
			// null. It needs ParentWindow to be set whenever a footer is attached.
			get
			{
				if (this.parentFooter != null)
				{
					int index = this.parentFooter.ParentWindow.Pages.GetIndexBySelector(this);

					if (index < 0)
						return null;

					index ++;

					if (index >= this.parentFooter.ParentWindow.Pages.Count)
						return null;
					
					return this.parentFooter.ParentWindow.Pages[index].Selector;
				}
				else
					return null;
			}
		}


		/// <summary>
		/// Gets the previous selector;
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DockToolWindowSelector PreviousSelector
		{
			// Returns the selector of the page before this one. It returns null when this tab is
			// first or is not found, since both give an index of 0 or less.
			get
			{
				if (this.parentFooter != null)
				{
					int index = this.parentFooter.ParentWindow.Pages.GetIndexBySelector(this);

					if (index <= 0)
						return null;

					index --;

					return this.parentFooter.ParentWindow.Pages[index].Selector;
				}
				else
					return null;

			}
		}

		/// <summary>
		/// Gets the context menu of the selector.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public PlusContextMenu ContextMenu
		{
			// The menu is built on first access, so Dispose has nothing to release if it was never
			// used.
			get { 
				if (this.contextMenu == null)
					this.InitContextMenu();

				return this.contextMenu; 
			}
		}

        /// <summary>
        /// Gets a value indicating whether this <see cref="DockToolWindowSelector"/> is active.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Active
        {
            // While the footer is showing a floating-tab drop, only the dropped selector reports
            // itself active, so the other tabs draw as inactive whatever their stored state.
            // ActiveInternal reads the stored state directly.
            get
            {
                if (parentFooter != null && parentFooter.notifyFloatingSelector)
                {
                    if (this != this.parentFooter.droppedSelector)
                        return false;
                }

                return base.Active;
            }
        }

		/// <summary>
		/// Reads and writes the stored active state, bypassing the drop-notification override in
		/// Active.
		/// </summary>
		internal bool ActiveInternal
		{
			get { return base.Active; }
			set { base.Active = value; }
		}

		/// <summary>
		/// True only during drop notification, and only for the selector the footer marks as
		/// beforeSelector.
		/// </summary>
		private bool IsAfterDrop
		{
			get
			{
				if (this.parentFooter == null)
					return false;

				if (!this.parentFooter.notifyFloatingSelector)
					return false;
				
				if (this == this.parentFooter.beforeSelector)
					return true;
				
				return false;
			}
		}

		/// <summary>
		/// True when the next tab is the one the footer marks as beforeSelector. It is also true
		/// when this is the last tab and a drop is pending with no marked tab, meaning the drop
		/// goes at the end. The draw routines use it to skip this tab's separator.
		/// </summary>
		private bool IsBeforeDrop
		{
			get
			{
				if (this.parentFooter == null)
					return false;

				// check ourself
				DockToolWindowSelector selector = this.NextSelector;

				if (selector == null && this.parentFooter.notifyFloatingSelector && this.parentFooter.beforeSelector == null)
					return true;
				
				if (selector != null && selector.IsAfterDrop)
					return true;
				
				return false;
			}
		}

        /// <summary>
		/// Gets the parent dock panel of the selector.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public DockPanelToolWindow ParentDockPanel
		{
			// Null when there is no footer or the footer's parent is not a DockPanelToolWindow.
			get
			{
				if (parentFooter != null)
					return parentFooter.Parent as DockPanelToolWindow;
				else
					return null;
			}
		}

		///<summary>
		/// Gets or sets the font that is used when drawing the selector text when inactive.
		///</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public override Font Font
		{
			// A new font can change the tab's size, so the layout is refreshed.
			get { return base.Font; }
			set
			{
				base.Font = value;

				RefreshLayout();
			}
		}


		///<summary>
		/// Gets or sets the flat border color of the tab selector when in inactive state.
		///</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public virtual Color FlatBorderColor
		{
			get 
			{
				// While ambient, the footer's TabFlatBorderColor is returned instead of the stored
				// field.
				if (this.parentFooter != null && this.isFlatBorderColorAmbient)
					return parentFooter.TabFlatBorderColor;
				else
					return this.flatBorderColor;
			}

			set 
			{
				// The setter fixes the colour on this tab and repaints the whole footer, since the
				// other routines read a tab's colours while drawing.
				this.flatBorderColor = value;
				this.isFlatBorderColorAmbient = false;

				if (this.parentFooter != null)
					this.parentFooter.Invalidate();
			}
		}

		///<summary>
		/// Gets or sets the flat border color of the tab selector when in active state.
		///</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public virtual Color SelectedFlatBorderColor
		{
			// While ambient, the footer's selected border colour is returned. The flat-tab
			// routines use it for the active tab's outline.
			get { 
				if (this.parentFooter != null && this.isSelectedFlatBorderColorAmbient)
					return parentFooter.TabSelectedFlatBorderColor;
				else
					return this.selectedFlatBorderColor;
			}

			set { 
				this.selectedFlatBorderColor = value;
				this.isSelectedFlatBorderColorAmbient = false;

				if (this.parentFooter != null)
					this.parentFooter.Invalidate();
			}
		}

		///<summary>
		/// Gets or sets the foreground brush of the selector when in inactive state.
		///</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public override BrushEx ForeBrush
		{
			// The brush getters below follow one pattern: the footer's tab brush while ambient,
			// otherwise the stored brush. Each setter clears the flag and repaints the footer.
			get {
				if (this.parentFooter != null && this.isForeBrushAmbient)
					return parentFooter.TabForeBrush;
				else
					return base.ForeBrush;
			}

			set {
				base.ForeBrush = value;

				this.isForeBrushAmbient = false;

				if (this.parentFooter != null)
					this.parentFooter.Invalidate();
			}
		}


		///<summary>
		/// Gets or sets the background brush of the selector when in inactive state.
		///</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public override BrushEx BackBrush
		{
			get
			{
				if (this.parentFooter != null && this.isBackBrushAmbient)
					return parentFooter.TabBackBrush;
				else
					return base.BackBrush;
			}

			set
			{
				base.BackBrush = value;

				this.isBackBrushAmbient = false;

				if (this.parentFooter != null)
					parentFooter.Invalidate();
			}
		}


		///<summary>
		/// Gets or sets the foreground brush of the selector when in active state.
		///</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public override BrushEx SelectedForeBrush
		{
			get
			{
				if (this.parentFooter != null && this.isSelectedForeBrushAmbient)
					return parentFooter.TabSelectedForeBrush;
				else
					return base.SelectedForeBrush;
			}

			set
			{
				base.SelectedForeBrush = value;

				this.isSelectedForeBrushAmbient = false;

				if (this.parentFooter != null)
					parentFooter.Invalidate();
			}
		}


		///<summary>
		/// Gets or sets the background brush of the selector when in active state.
		///</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public override BrushEx SelectedBackBrush
		{
			get
			{
				if (this.parentFooter != null && this.isSelectedBackBrushAmbient)
					return parentFooter.TabSelectedBackBrush;
				else
					return base.SelectedBackBrush;
			}

			set
			{
				base.SelectedBackBrush = value;

				this.isSelectedBackBrushAmbient = false;

				if (this.parentFooter != null)
					parentFooter.Invalidate();
			}
		}

		///<summary>
		/// Gets or sets the foreground brush of the selector when not enabled.
		///</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public virtual BrushEx DisabledForeBrush
		{
			// Used for disabled tabs. It follows the footer's TabDisabledForeBrush until it is set
			// explicitly.
			get
			{
				if (this.parentFooter != null && this.isDisabledForeBrushAmbient)
					return parentFooter.TabDisabledForeBrush;
				else
					return this.disabledForeBrush;
			}

			set
			{
				this.disabledForeBrush = value;

				this.isDisabledForeBrushAmbient = false;

				if (this.parentFooter != null)
					parentFooter.Invalidate();
			}
		}


		///<summary>
		/// Gets or sets the background brush of the selector when not enabled.
		///</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public virtual BrushEx DisabledBackBrush
		{
			get
			{
				if (this.parentFooter != null && this.isDisabledBackBrushAmbient)
					return parentFooter.TabDisabledBackBrush;
				else
					return this.disabledBackBrush;
			}

			set
			{
				this.disabledBackBrush = value;

				this.isDisabledBackBrushAmbient = false;

				if (this.parentFooter != null)
					parentFooter.Invalidate();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsThemed 
		{ 
			// The theme applies only through an attached footer that is itself themed, so a tab
			// without a footer is never themed.
			get 
			{ 
				if (this.parentFooter != null && this.parentFooter.IsThemed)
					return true;
				else
					return false;
			}
		}
	}
}
