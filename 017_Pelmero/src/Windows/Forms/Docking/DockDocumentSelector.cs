using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Pelmero.Drawing;
using Pelmero.Drawing.UI.XPThemes;
using Pelmero.PlusDock;
using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking
{
    [TypeConverter(typeof(DockDocumentSelectorConverter))]
	public class DockDocumentSelector : DockSelector
	{
		[NonSerialized] internal Region region = null;

		internal bool isDesignerSelected;

       	[NonSerialized]
        private DockPanelDocumentHeader parentHeader;
		
		private Image image				= null;
		private bool isBackBrushAmbient = true;
		private bool isForeBrushAmbient = true;
		private bool isSelectedBackBrushAmbient = true;
		private bool isSelectedForeBrushAmbient = true;
		private bool isFontAmbient = true;
		private bool isSelectedFontAmbient = true;
		private bool isTextAlignmentAmbient = true;

		[NonSerialized] private PlusContextMenu contextMenu = null;
		[NonSerialized] private DockPanelDocument prev = null;
		[NonSerialized] private DockPanelDocument next = null;
		[NonSerialized] private PlusMenuItem menuClose = null;
		[NonSerialized] private PlusMenuItem menuNewVert = null;
		[NonSerialized] private PlusMenuItem menuNewHoriz = null;
		[NonSerialized] private PlusMenuItem menuMoveNext = null;
		[NonSerialized] private PlusMenuItem menuMovePrevious = null;
		[NonSerialized] private PlusMenuItem menuSwitch = null;
		[NonSerialized] private PlusMenuItem menuSwitchSeparator = null;

		private bool disableContextMenu = false;

		private Color selectedFlatBorderColor = SystemColors.ControlText;
		private bool isSelectedFlatBorderColorAmbient = true;

		private Color flatBorderColor = SystemColors.ControlText;
		private bool isFlatBorderColorAmbient = true;

		/// <summary>
		/// Important: this constructor is used only by the designer and will not create a valid selector!
		/// </summary>
		public DockDocumentSelector(string name) : base(name)
		{
			CreateMenu();

			InternalSetBackBrush(new BrushEx(SystemColors.Info));
			InternalSetForeBrush(new BrushEx(SystemColors.ControlDark));
		}

        public DockDocumentSelector(DockPanelDocumentHeader parentHeader, string name) : base(name)
		{
            // A header is required. Only the designer constructor may leave it null.
            if (parentHeader == null)
            {
                throw new ArgumentException("A DockDocumentSelector must be associated with a DockPanelDocumentHeader!", "parentHeader");
            }

            this.parentHeader = parentHeader;

            CreateMenu();

			InternalSetBackBrush(new BrushEx(SystemColors.Info));
			InternalSetForeBrush(new BrushEx(SystemColors.ControlDark));
		}

        public DockDocumentSelector(DockPanelDocumentHeader parentHeader, string name, Image image) : base(name, image)
		{
            if (parentHeader == null)
            {
                throw new ArgumentException("A DockDocumentSelector must be associated with a DockPanelDocumentHeader!", "parentHeader");
            }
            this.parentHeader = parentHeader;

            this.image = image;

			CreateMenu();

			InternalSetBackBrush(new BrushEx(SystemColors.Info));
			InternalSetForeBrush(new BrushEx(SystemColors.ControlDark));
		}

		private void CreateMenu()
		{
			Bitmap vBmp = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.VerticalGroup.bmp"));
			Bitmap hBmp = new Bitmap(DockingAssembly.Assembly.GetManifestResourceStream("Pelmero.Windows.Forms.Docking.Resources.HorizontalGroup.bmp"));

			contextMenu = new PlusContextMenu();

			menuClose = new PlusMenuItem(StringProvider.Close);
			menuNewHoriz = new PlusMenuItem(StringProvider.NewHorizontalTabGroup, hBmp);
			menuNewVert = new PlusMenuItem(StringProvider.NewVerticalTabGroup, vBmp);
			
			PlusMenuItem sep1 = new PlusMenuItem("-");
			sep1.Text = "-";

			PlusMenuItem sep2 = new PlusMenuItem("-");
			sep2.Text = "-";

			menuMoveNext = new PlusMenuItem(StringProvider.MoveToTheNextTabGroup);
			menuMovePrevious = new PlusMenuItem(StringProvider.MoveToThePreviousTabGroup);
			
			menuSwitch = new PlusMenuItem(StringProvider.SwitchToMDIWindows);
			menuSwitch.Click += new EventHandler(menuSwitch_Click);

			menuSwitchSeparator = new PlusMenuItem("-");

			contextMenu.MenuItems.Add(menuClose);
			contextMenu.MenuItems.Add(sep1);
			contextMenu.MenuItems.Add(menuNewHoriz);
			contextMenu.MenuItems.Add(menuNewVert);
			contextMenu.MenuItems.Add(sep2);
			contextMenu.MenuItems.Add(menuMoveNext);
			contextMenu.MenuItems.Add(menuMovePrevious);
			contextMenu.MenuItems.Add(menuSwitchSeparator);
			contextMenu.MenuItems.Add(menuSwitch);

			contextMenu.Popup += new EventHandler(contextMenu_Popup);

			menuClose.Click += new EventHandler(DockDocumentSelector_Click);
			menuNewHoriz.Click += new EventHandler(menuNewHoriz_Click);
			menuNewVert.Click += new EventHandler(menuNewVert_Click);
			menuMoveNext.Click += new EventHandler(menuMoveNext_Click);
			menuMovePrevious.Click += new EventHandler(menuMovePrevious_Click);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (region != null)
				{
					region.Dispose();
				}

				// Click handlers are unhooked and the items cleared before the menu is disposed.
				if (contextMenu != null)
				{
					menuClose.Click -= new EventHandler(DockDocumentSelector_Click);
					menuNewHoriz.Click -= new EventHandler(menuNewHoriz_Click);
					menuNewVert.Click -= new EventHandler(menuNewVert_Click);
					menuMoveNext.Click -= new EventHandler(menuMoveNext_Click);
					menuMovePrevious.Click -= new EventHandler(menuMovePrevious_Click);

					contextMenu.MenuItems.Clear();
					contextMenu.Dispose();
				}
			}

			base.Dispose(disposing);
		}
    
		/// <summary>
		/// The page suffix is added only when the selector belongs to a page of its header's
		/// document.
		/// </summary>
		internal override string GetActualName()
		{
			string val = base.GetActualName();

            if (parentHeader != null && parentHeader.ParentDocument != null)
            {
                DockPanelDocumentPage page = parentHeader.ParentDocument.Pages.GetPageBySelector(this);
                if (page != null)
                {
                    val = val + page.GetSuffix();
                }
            }

            return val;
		}


		#region Paint

		/// <summary>
		/// All painting runs inside a graphics container clipped to Bounds. Smoothing and clip
		/// changes made by the style painters are undone when the container ends.
		/// </summary>
		protected internal override void OnPaint(Graphics g)
		{
			// Create drawing surface
			//

			GraphicsContainer container = g.BeginContainer();

			g.SetClip(Bounds);

			Rectangle rectangle = Bounds;

			// Background.
			//

			Brush backBrush;
			Brush foreBrush;
			Font font;
			Color borderColor;

			Rectangle rclBackBrush = rectangle;
			// Themed brushes span the full header height starting at Y 0, so gradients line up
			// across all tabs. Non-themed brushes use this tab's own bounds.
			rclBackBrush.Height = parentHeader.Height;
			rclBackBrush.Y = 0;
            if (IsThemed)
			{
				if (this.Active)
				{
					backBrush = parentHeader.Theme.TabSelectedBackBrush.GetBrush(rclBackBrush);
					foreBrush = parentHeader.Theme.TabSelectedForeBrush.GetBrush(rclBackBrush);
					font = parentHeader.Theme.TabSelectedFont;
					borderColor = parentHeader.Theme.TabSelectedFlatBorderColor;
				}
				else
				{
					backBrush = parentHeader.Theme.TabBackBrush.GetBrush(rclBackBrush);
					foreBrush = parentHeader.Theme.TabForeBrush.GetBrush(rclBackBrush);
					font = parentHeader.Theme.TabFont;
					borderColor = parentHeader.Theme.TabFlatBorderColor;
				}
			}
			else
			{
				if (this.Active)
				{
					backBrush = SelectedBackBrush.GetBrush(rectangle);
					foreBrush = SelectedForeBrush.GetBrush(rectangle);
					font = this.SelectedFont;
					borderColor = this.SelectedFlatBorderColor;
				}
				else
				{
					backBrush = BackBrush.GetBrush(rectangle);
					foreBrush = ForeBrush.GetBrush(rectangle);
					font = this.Font;
					borderColor = this.FlatBorderColor;
				}
			}

		    bool beforeActive = false;
            bool afterActive = false;

		    // beforeActive is set when the next visible tab is active, and afterActive when the
		    // previous one is. The painters use these flags to skip the divider edge beside an
		    // active tab.
		    DockDocumentSelector sel = this.NextSelector;

            if (sel != null)
            {
                if ((sel == null || sel.Active))
                {
                    beforeActive = true;
                }
            }

            sel = this.PreviousSelector;

            if (sel != null)
            {
                if ((sel == null || sel.Active))
                {
                    afterActive = true;
                }
            }
            
			PaintTabBackground(g, rectangle, backBrush, borderColor, beforeActive, afterActive);
			PaintTabForeground(g, rectangle, foreBrush, backBrush, font);

			// At design time, a translucent overlay (alpha 45) marks the selector chosen in the
			// designer. It is drawn last so it sits over the text.
			if (ControlManager.IsDesignTime(parentHeader.ParentDocument) && isDesignerSelected)
			{
				using (SolidBrush b = new SolidBrush(Color.FromArgb(45, SystemColors.ControlDarkDark)))
				{
					g.FillRectangle(b, Bounds);
				}
			}

			g.EndContainer(container);
		}


		private void PaintTabBackground(Graphics g, Rectangle rectangle, Brush backBrush, Color borderColor, bool beforeActive, bool afterActive)
		{
			// The tab style comes from the theme when themed, otherwise from the owning document.
			// An unlisted style paints no background.
			DockDocumentTabStyle style = IsThemed ? parentHeader.Theme.TabStyle : parentHeader.ParentDocument.TabStyle;

			switch(style)
			{
                case DockDocumentTabStyle.XPTab:
                    PaintTabXP(g, rectangle, backBrush, borderColor, beforeActive, afterActive);
                    break;
				case DockDocumentTabStyle.Standard3D:
					PaintTabStandard3D(g, rectangle, backBrush, borderColor, beforeActive, afterActive);
					break;
				case DockDocumentTabStyle.StandardFlat:
					PaintTabStandardFlat(g, rectangle, backBrush, borderColor, beforeActive, afterActive);
					break;
				case DockDocumentTabStyle.Full3D:
					PaintTabFull3D(g, rectangle, backBrush, borderColor, beforeActive, afterActive);
					break;
				case DockDocumentTabStyle.FlatRounded:
					PaintTabFlatRounded(g, rectangle, backBrush, borderColor, beforeActive, afterActive);
					break;
				case DockDocumentTabStyle.FlatNotched:
					PaintTabFlatNotched(g, rectangle, backBrush, borderColor, beforeActive, afterActive);
					break;
				case DockDocumentTabStyle.FlatDoubleNotched:
					PaintTabFlatDoubleNotched(g, rectangle, backBrush, borderColor, beforeActive, afterActive);
					break;
			}
		}

        private void PaintTabXP(Graphics g, Rectangle rectangle, Brush backBrush, Color borderColor, bool beforeActive, bool afterActive)
        {
            Rectangle rect = rectangle;
            // The XP tab starts 6 px in and is 2 px narrower. The active tab is 1 px taller so it
            // covers the header's bottom line. Inactive tabs are inset 2 px at the top and
            // shortened by 4 px.
            rect.X += 6;
            rect.Width -= 2;

            if (this.Active)
            {
                rect.Height += 1;
                XPControlPaint.DrawTab(g, rect, this.Active, this.Hot, !this.Enabled, true);
            }
            else
            {
                rect.Y += 2;
                rect.Height -= 4;
                XPControlPaint.DrawTab(g, rect, this.Active, this.Hot, !this.Enabled, true);
            }
        }

		private void PaintTabStandard3D(Graphics g, Rectangle rectangle, Brush backBrush, Color borderColor, bool beforeActive, bool afterActive)
		{
			Rectangle rect = rectangle;
			Rectangle region_rect = rectangle;
			region_rect.X += 6;
			region_rect.Width -= 2;
			// region keeps the tab outline after painting. Each style painter replaces it.
			region = new Region(region_rect);

			g.FillRectangle(backBrush, rectangle);

			if (Active)
			{
				Pen p3d_light = new Pen(SystemColors.ControlLightLight);
				Pen p3d_dark = new Pen(SystemColors.ControlText);

				g.DrawLine(p3d_light, rect.X, rect.Y, rect.X, rect.Y + rect.Height - 1);
				g.DrawLine(p3d_light, rect.X, rect.Y, rect.X + rect.Width - 1, rect.Y);

				g.DrawLine(p3d_dark, rect.X + rect.Width - 1, rect.Y, rect.X + rect.Width - 1, region_rect.Y + rect.Height - 2);
                
                p3d_light.Dispose();
				p3d_dark.Dispose();
			}
			else
			{
				Pen p3d_light = new Pen(SystemColors.ControlLightLight);

				if (!beforeActive)
				{
					Pelmero.Drawing.ShapePaint.DrawBorder3D(g,
						new Rectangle(region_rect.X, region_rect.Y + 3, region_rect.Width, region_rect.Height - 6),
						Border3DStyle.RaisedInner,
                        Border3DSide.Right);
				}

                g.DrawLine(p3d_light, rect.X, rect.Y + rect.Height - 1, rect.X + rect.Width - 1, rect.Y + rect.Height - 1);
                p3d_light.Dispose();
			}
		}

		private void PaintTabStandardFlat(Graphics g, Rectangle rectangle, Brush backBrush, Color borderColor, bool beforeActive, bool afterActive)
		{
			Rectangle rect = rectangle;
			Rectangle region_rect = rectangle;
			region_rect.X += 6;
			region_rect.Width -= 2;

            int left_incline;
            int right_incline;
            if(IsThemed)
            {
                left_incline = parentHeader.Theme.TabLeftIncline;
                right_incline = parentHeader.Theme.TabRightIncline;
            }
            else
            {
                left_incline = ParentDockPanel.TabLeftIncline;
                right_incline = ParentDockPanel.TabRightIncline;
            }

			// Anti-aliasing is turned on only when an edge is slanted. Square tabs keep crisp
			// one-pixel lines.
			if (left_incline != 0 || right_incline != 0)
			{
				g.SmoothingMode= SmoothingMode.AntiAlias;
				g.CompositingQuality = CompositingQuality.HighQuality;
			}

			using(GraphicsPath path = new GraphicsPath())
			{
				path.StartFigure();

				Pen pen = new Pen(borderColor,1);

				// Inactive tabs draw the full outline unless the border colour is transparent. A
				// transparent border falls back to the divider-and-baseline look.
				if (Active || (!Active && (!pen.Color.Equals(Color.Transparent))))
				{
					// An incline of 7 or more gets a 3 px softened corner at both ends of the
					// slant. With left_incline 10, the edge runs from the bottom-left to (X+3,
					// bottom-3), then to (X+7, Y+1), then to (X+10, Y).
					if (left_incline >= 7)
					{
						path.AddLine(rect.X, rect.Y + rect.Height - 1, rect.X + 3, rect.Y + rect.Height - 3);
						path.AddLine(rect.X + 3, rect.Y + rect.Height - 3, rect.X + left_incline - 3, rect.Y + 1);
						path.AddLine(rect.X + left_incline - 3, rect.Y + 1, rect.X + left_incline, rect.Y);
					}
					else
					{
						path.AddLine(rect.X, rect.Y + rect.Height - 1, rect.X + left_incline, rect.Y);
					}
					
					path.AddLine(rect.X + left_incline, rect.Y, rect.X + rect.Width - 1 - right_incline, rect.Y);

					if (right_incline >= 7)
					{
						path.AddLine(rect.X + rect.Width - 1 - right_incline, rect.Y, rect.X + rect.Width - 1 - right_incline + 3, rect.Y + 1);
						path.AddLine(rect.X + rect.Width - 1 - right_incline + 3, rect.Y + 1, rect.X + rect.Width - 4, rect.Y + rect.Height - 3);
						path.AddLine(rect.X + rect.Width - 4, rect.Y + rect.Height - 3, rect.X + rect.Width - 1, rect.Y + rect.Height - 1);
					}
					else
					{
						path.AddLine(rect.X + rect.Width - 1 - right_incline, rect.Y, rect.X + rect.Width - 1, rect.Y + rect.Height - 1);
					}

					pen.LineJoin = LineJoin.Round;

					// A copy of the open outline is closed along the bottom and used only for
					// filling. The stroke uses the open path, so no border is drawn along the
					// tab's bottom edge.
					GraphicsPath path2 = new GraphicsPath(path.PathPoints, path.PathTypes);
					path2.AddLine(rect.X + rect.Width - 1, rect.Y + rect.Height - 1, rect.X + rect.Width - 1, rect.Y + rect.Height);
					path2.AddLine(rect.X + rect.Width - 1, rect.Y + rect.Height, rect.X, rect.Y + rect.Height);
					path2.CloseFigure();

					g.FillPath(backBrush, path2);
					path2.Dispose();

					g.DrawPath(pen, path);

					// The outline is closed only after stroking, so the region covers the whole
					// tab shape.
					path.CloseFigure();
					
					region = new Region(path);
				}
				else
				{
					// An inactive tab with a visible border draws only its divider and baseline.
					// The divider is left out beside an active tab.
					if (!beforeActive)
					{
						g.DrawLine(pen, rect.X + rect.Width - 1, rect.Y, rect.X + rect.Width - 1, region_rect.Y + rect.Height - 4);
                    }
					
					g.DrawLine(pen, rect.X, rect.Y + rect.Height - 1, rect.X + rect.Width - 1, rect.Y + rect.Height - 1);
					
					region = new Region(rect);
				}
				pen.Dispose();
			}
		}

		private void PaintTabFull3D(Graphics g, Rectangle rectangle, Brush backBrush, Color borderColor, bool beforeActive, bool afterActive)
		{
			Rectangle rect = rectangle;
			Rectangle region_rect = rectangle;

			region_rect.X += 6;
			region_rect.Width -= 2;
			
			// The small top corner triangles are cut out of the fill and the region, so the tab
			// shows bevelled corners.
			GraphicsPath pathTopLeft = new GraphicsPath();
			pathTopLeft.AddLine(rectangle.X, rectangle.Y, rectangle.X + 2, rectangle.Y);
			pathTopLeft.AddLine(rectangle.X + 2, rectangle.Y, rectangle.X, rectangle.Y + 2);
			pathTopLeft.AddLine(rectangle.X, rectangle.Y + 2, rectangle.X, rectangle.Y);
			pathTopLeft.CloseFigure();

			GraphicsPath pathTopRight = new GraphicsPath();
			pathTopRight.AddLine(rectangle.X + rectangle.Width - 1 - 2, rectangle.Y, rectangle.X + rectangle.Width, rectangle.Y);
			pathTopRight.AddLine(rectangle.X + rectangle.Width, rectangle.Y, rectangle.X + rectangle.Width, rectangle.Y + 2);
			pathTopRight.AddLine(rectangle.X + rectangle.Width, rectangle.Y + 2, rectangle.X + rectangle.Width - 1 - 2, rectangle.Y);
			pathTopRight.CloseFigure();

			Region regionTopLeft = new Region(pathTopLeft);
			Region regionTopRight = new Region(pathTopRight);

			Region rg = new Region(rectangle);
			rg.Exclude(regionTopLeft);
			rg.Exclude(regionTopRight);

			g.FillRegion(backBrush, rg);
			region = rg; 

			regionTopLeft.Dispose();
			regionTopRight.Dispose();

			Pen lightPen = new Pen(SystemColors.ControlLightLight);
			Pen lightPen2 = new Pen(SystemColors.ControlLight);
			Pen darkPen2 = new Pen(SystemColors.ControlDarkDark);
			Pen darkPen = new Pen(SystemColors.ControlDark);

			if (Active)
			{
				g.DrawLine(darkPen,
					rectangle.X + rectangle.Width - 1 - 2,
					rectangle.Y + 1,
					rectangle.X + rectangle.Width - 1,
					rectangle.Y + 2 + 1);

				Pelmero.Drawing.ShapePaint.DrawBorder3D(g,
					new Rectangle(rect.X, rect.Y + 2, rect.Width, rect.Height - 3),
					Border3DStyle.Raised,
					Border3DSide.Left | Border3DSide.Right);

                Pelmero.Drawing.ShapePaint.DrawBorder3D(g,
					new Rectangle(rect.X + 2, rect.Y, rect.Width - 4 , rect.Height),
					Border3DStyle.Raised,
					Border3DSide.Top);

				g.DrawLine(lightPen, rectangle.X, rectangle.Y + rectangle.Height - 1, rectangle.X + 1, rectangle.Y + rectangle.Height - 1 - 1);

				g.DrawLine(lightPen2, rectangle.X, rectangle.Y + 2, rectangle.X + 2, rectangle.Y);

				g.DrawLine(lightPen, rectangle.X + 1, rectangle.Y + 3, rectangle.X + 3, rectangle.Y + 1);

				g.DrawLine(darkPen2, rectangle.X + rectangle.Width - 3, rectangle.Y, rectangle.X + rectangle.Width - 1, rectangle.Y + 2);
			}
			else
			{
				g.DrawLine(darkPen,
					rectangle.X + rectangle.Width - 1 - 2,
					rectangle.Y + 1,
					rectangle.X + rectangle.Width - 1,
					rectangle.Y + 2 + 1);

				Pelmero.Drawing.ShapePaint.DrawBorder3D(g,
					new Rectangle(rect.X, rect.Y + 2, rect.Width, rect.Height - 3),
					Border3DStyle.Raised,
					Border3DSide.Left | Border3DSide.Right);

				Pelmero.Drawing.ShapePaint.DrawBorder3D(g,
					new Rectangle(rect.X + 2, rect.Y, rect.Width - 4 , rect.Height),
					Border3DStyle.Raised,
					Border3DSide.Top);
				
				g.DrawLine(lightPen,
					rectangle.X,
					rectangle.Y + rectangle.Height - 1,
					rectangle.X + 1,
					rectangle.Y + rectangle.Height - 1 - 1);

				g.DrawLine(lightPen2,
					rectangle.X,
					rectangle.Y + 2,
					rectangle.X + 2,
					rectangle.Y);

				g.DrawLine(lightPen,
					rectangle.X + 1,
					rectangle.Y + 3,
					rectangle.X + 3,
					rectangle.Y + 1);

				g.DrawLine(darkPen2,
					rectangle.X + rectangle.Width - 3,
					rectangle.Y,
					rectangle.X + rectangle.Width - 1,
					rectangle.Y + 2);

				Pelmero.Drawing.ShapePaint.DrawBorder3D(g,
					new Rectangle(rect.X, rect.Y + 2, rect.Width, rect.Height - 2),
					Border3DStyle.Sunken,
					Border3DSide.Bottom);
			}
			lightPen.Dispose();
			lightPen2.Dispose();
			darkPen2.Dispose();
			darkPen.Dispose();
		}

		private void PaintTabFlatRounded(Graphics g, Rectangle rectangle, Brush backBrush, Color borderColor, bool beforeActive, bool afterActive)
		{
			Rectangle rect = rectangle;
			Rectangle region_rect = rectangle;

			region_rect.X += 6;
			region_rect.Width -= 2;
			
			GraphicsPath pathTopLeft = new GraphicsPath();
			pathTopLeft.AddLine(rectangle.X, rectangle.Y, rectangle.X + 6, rectangle.Y);
			// A 12x12 arc gives a 6 px radius, which matches the 6 px offsets of the straight
			// edges.
			pathTopLeft.AddArc(rectangle.X, rectangle.Y, 12, 12, 180, 90);
			pathTopLeft.AddLine(rectangle.X, rectangle.Y + 6, rectangle.X, rectangle.Y);
			pathTopLeft.CloseFigure();

			GraphicsPath pathTopRight = new GraphicsPath();
			pathTopRight.AddLine(rectangle.X + rectangle.Width - 6, rectangle.Y, rectangle.X + rectangle.Width, rectangle.Y);
			pathTopRight.AddLine(rectangle.X + rectangle.Width, rectangle.Y, rectangle.X + rectangle.Width, rectangle.Y + 6);
			pathTopRight.AddArc(rectangle.X + rectangle.Width - 12, rectangle.Y, 11, 11, -90, 90);
			pathTopRight.CloseFigure();

			Region regionTopLeft = new Region(pathTopLeft);
			Region regionTopRight = new Region(pathTopRight);

			Region rg = new Region(rectangle);
			rg.Exclude(regionTopLeft);
			rg.Exclude(regionTopRight);

			g.FillRegion(backBrush, rg);
			region = rg;

			regionTopLeft.Dispose();
			regionTopRight.Dispose();

			Pen pen = null;

			Color borderColor1 = borderColor;
			// borderColor2 is a 50-weight blend of the border with the highlight colour. It gives
			// inactive edges a softer outline while the baseline keeps the full border colour.
			Color borderColor2 = Colors.WeightedColor(borderColor1, 50, SystemColors.ControlLightLight);
			
			SmoothingMode saveSmoothingMode = g.SmoothingMode;
			// The outline is drawn twice. The second pass uses HighQuality smoothing over the
			// first. The caller's smoothing mode is restored after the loop.
			for (int pass = 0; pass <= 1; pass++)
			{
				pen = new Pen(borderColor1, 1);

				if (Active || (!Active && (!pen.Color.Equals(Color.Transparent))))
				{
					g.DrawLine(pen, rect.X,
						rect.Y + rect.Height - 1,
						rect.X,
						rect.Y + 6);

					g.DrawArc(pen, rectangle.X,
						rectangle.Y,
						12,
						12,
						180,
						90);

					g.DrawLine(pen, rectangle.X + 6,
						rectangle.Y,
						rect.X + rect.Width - 6,
						rect.Y);

					g.DrawArc(pen,
						rectangle.X + rectangle.Width - 1 - 12,
						rectangle.Y,
						12,
						12,
						-90,
						90);

					g.DrawLine(pen, rect.X + rect.Width - 1,
						rect.Y + 6,
						rect.X + rect.Width - 1,
						region_rect.Y + rect.Height - 1);
				}
				else
				{
					pen = new Pen(borderColor2, 1);

					// Only the first visible tab draws its left edge, so adjacent inactive tabs do
					// not double their shared border.
					if (PreviousSelector == null)
					{
						g.DrawLine(pen, rect.X,
							rect.Y + rect.Height - 1,
							rect.X,
							rect.Y + 6);

						g.DrawArc(pen, rectangle.X,
							rectangle.Y,
							12,
							12,
							180,
							90);
					}
					else
					{
						g.DrawArc(pen, rectangle.X,
							rectangle.Y,
							12,
							12,
							180,
							90);
					}

					g.DrawLine(pen, rectangle.X + 6,
						rectangle.Y,
						rect.X + rect.Width - 6,
						rect.Y);

					g.DrawArc(pen,
						rectangle.X + rectangle.Width - 1 - 12,
						rectangle.Y,
						12,
						12,
						-90,
						90);

					if (!beforeActive)
					{
						g.DrawLine(pen, rect.X + rect.Width - 1,
							rect.Y + 6,
							rect.X + rect.Width - 1,
							region_rect.Y + rect.Height - 1);
					}

					pen.Color = borderColor1;
					g.DrawLine(pen, rect.X,
						rect.Y + rect.Height - 1,
						rect.X + rect.Width - 1,
						rect.Y + rect.Height - 1);
				}
				g.SmoothingMode = SmoothingMode.HighQuality;
			}

			g.SmoothingMode = saveSmoothingMode;

			pen.Dispose();
		}

		private void PaintTabFlatNotched(Graphics g, Rectangle rectangle, Brush backBrush, Color borderColor, bool beforeActive, bool afterActive)
		{
			Rectangle rect = rectangle;
			Rectangle region_rect = rectangle;

			region_rect.X += 6;
			region_rect.Width -= 2;
			
			GraphicsPath pathTopLeft = new GraphicsPath();
			pathTopLeft.AddLine(rectangle.X, rectangle.Y, rectangle.X + 4, rectangle.Y);
			pathTopLeft.AddLine(rectangle.X + 4, rectangle.Y, rectangle.X, rectangle.Y + 4);
			pathTopLeft.AddLine(rectangle.X, rectangle.Y + 4, rectangle.X, rectangle.Y);
			pathTopLeft.CloseFigure();

			Region regionTopLeft = new Region(pathTopLeft);

			Region rg = new Region(rectangle);
			rg.Exclude(regionTopLeft);

			g.FillRegion(backBrush, rg);
			region = rg;

			regionTopLeft.Dispose();

			Pen pen;

			Color borderColor1 = borderColor;
			Color borderColor2 = Colors.WeightedColor(borderColor1, 50, SystemColors.ControlLightLight);
			
			pen = new Pen(borderColor1, 1);

			if (Active || (!Active && (!pen.Color.Equals(Color.Transparent))))
			{
				g.DrawLine(pen, rect.X,
					rect.Y + rect.Height - 1,
					rect.X,
					rect.Y + 4);

				g.DrawLine(pen, rect.X,
					rect.Y + 4,
					rectangle.X + 4,
					rectangle.Y);

				g.DrawLine(pen, rect.X,
					rect.Y + 5,
					rectangle.X + 5,
					rectangle.Y);

				g.DrawLine(pen, rectangle.X + 4,
					rectangle.Y,
					rect.X + rect.Width - 1,
					rect.Y);

				g.DrawLine(pen, rect.X + rect.Width - 1,
					rect.Y,
					rect.X + rect.Width - 1,
					region_rect.Y + rect.Height - 1);

				// When a tab lies to the left, the top of the left edge is softened with the
				// lighter colour so the notch blends into the neighbour.
				if (PreviousSelector != null)
				{
					pen.Color = borderColor2;
				    g.DrawLine(pen, rect.X, rect.Y, rect.X, region_rect.Y + 3);
				}
			}
			else
			{
				pen = new Pen(borderColor2, 1);

				if (PreviousSelector == null)
				{
					g.DrawLine(pen, rect.X,
						rect.Y + rect.Height - 1,
						rect.X,
						rect.Y + 4);

					g.DrawLine(pen, rect.X,
						rect.Y + 4,
						rectangle.X + 4,
						rectangle.Y);
				}
				else
				{
					g.DrawLine(pen, rect.X,
						rect.Y + 4,
						rectangle.X + 4,
						rectangle.Y);
				}

				g.DrawLine(pen, rectangle.X + 4,
					rectangle.Y,
					rect.X + rect.Width - 1,
					rect.Y);

				if (!beforeActive)
				{
					g.DrawLine(pen, rect.X + rect.Width - 1,
						rect.Y,
						rect.X + rect.Width - 1,
						region_rect.Y + rect.Height - 1);
				}

				pen.Color = borderColor1;
				g.DrawLine(pen, rect.X,
					rect.Y + rect.Height - 1,
					rect.X + rect.Width - 1,
					rect.Y + rect.Height - 1);
			}
			
			pen.Dispose();
		}

		private void PaintTabFlatDoubleNotched(Graphics g, Rectangle rectangle, Brush backBrush, Color borderColor, bool beforeActive, bool afterActive)
		{
			Rectangle rect = rectangle;
			Rectangle region_rect = rectangle;

			region_rect.X += 6;
			region_rect.Width -= 2;
			
			GraphicsPath pathTopLeft = new GraphicsPath();
			pathTopLeft.AddLine(rectangle.X, rectangle.Y, rectangle.X + 2, rectangle.Y);
			pathTopLeft.AddLine(rectangle.X + 2, rectangle.Y, rectangle.X, rectangle.Y + 2);
			pathTopLeft.AddLine(rectangle.X, rectangle.Y + 2, rectangle.X, rectangle.Y);
			pathTopLeft.CloseFigure();

			GraphicsPath pathTopRight = new GraphicsPath();
			pathTopRight.AddLine(rectangle.X + rectangle.Width - 1 - 2, rectangle.Y, rectangle.X + rectangle.Width, rectangle.Y);
			pathTopRight.AddLine(rectangle.X + rectangle.Width, rectangle.Y, rectangle.X + rectangle.Width, rectangle.Y + 2);
			pathTopRight.AddLine(rectangle.X + rectangle.Width, rectangle.Y + 2, rectangle.X + rectangle.Width - 1 - 2, rectangle.Y);
			pathTopRight.CloseFigure();

			Region regionTopLeft = new Region(pathTopLeft);
			Region regionTopRight = new Region(pathTopRight);

			Region rg = new Region(rectangle);
			rg.Exclude(regionTopLeft);
			rg.Exclude(regionTopRight);

			g.FillRegion(backBrush, rg);
			region = rg;

			regionTopLeft.Dispose();
			regionTopRight.Dispose();

			Pen pen;
			
			Color borderColor1 = borderColor;
			Color borderColor2 = Colors.WeightedColor(borderColor1, 50, SystemColors.ControlLightLight);
			
			pen = new Pen(borderColor1, 1);

			if (Active || (!Active && (!pen.Color.Equals(Color.Transparent))))
			{
				g.DrawLine(pen, rect.X,
					rect.Y + rect.Height - 1,
					rect.X,
					rect.Y + 2);

				g.DrawLine(pen, rect.X,
					rect.Y + 2,
					rectangle.X + 2,
					rectangle.Y);

				g.DrawLine(pen, rectangle.X + 2,
					rectangle.Y,
					rect.X + rect.Width - 1 - 2,
					rect.Y);

				g.DrawLine(pen, rect.X + rect.Width - 1 - 2,
					rect.Y,
					rect.X + rect.Width - 1,
					rect.Y + 2);

				g.DrawLine(pen, rect.X + rect.Width - 1,
					rect.Y + 2,
					rect.X + rect.Width - 1,
					region_rect.Y + rect.Height - 1);
			}
			else
			{
				pen = new Pen(SystemColors.ControlDarkDark, 1);

				if (!beforeActive)
				{
					// Inactive double-notched tabs draw a dark and light divider pair, and only
					// when another visible tab follows.
					if (NextSelector != null)
					{
						g.DrawLine(pen, rect.X + rect.Width - 2,
							rect.Y + 2,
							rect.X + rect.Width - 2,
							region_rect.Y + rect.Height - 4);

						pen.Color = SystemColors.ControlLightLight;

						g.DrawLine(pen, rect.X + rect.Width - 1,
							rect.Y + 3,
							rect.X + rect.Width - 1,
							region_rect.Y + rect.Height - 3);
					}
				}

				pen.Color = borderColor1;
				g.DrawLine(pen, rect.X,
					rect.Y + rect.Height - 1,
					rect.X + rect.Width - 1,
					rect.Y + rect.Height - 1);
			}
			
			pen.Dispose();
		}

		private void PaintTabForeground(Graphics g, Rectangle rectangle, Brush foreBrush, Brush backBrush, Font font)
		{

			string actualName = this.GetActualName();
			DockDocumentTabStyle style = IsThemed ? parentHeader.Theme.TabStyle : parentHeader.ParentDocument.TabStyle;

			int left_incline = 0;
			int right_incline = 0;

			if (style == DockDocumentTabStyle.StandardFlat)
			{
                if (IsThemed)
                {
                    left_incline = parentHeader.Theme.TabLeftIncline;
                    right_incline = parentHeader.Theme.TabRightIncline;
                }
                else
                {
                    left_incline = ParentDockPanel.TabLeftIncline;
                    right_incline = ParentDockPanel.TabRightIncline;
                }
                
			}

			// Typographic format with NoWrap keeps the name on one line. The ellipsis trimming set
			// below cuts overflow.
			StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
			sf.Alignment = this.TextAlignment;
			sf.FormatFlags |= StringFormatFlags.NoWrap;
			sf.LineAlignment = StringAlignment.Center;

			Rectangle rctText = rectangle;
			// Slanted edges reduce the text area. A 100 px tab with inclines of 8 and 8 leaves 84
			// px.
			rctText.X  += left_incline;
			rctText.Width -= (left_incline + right_incline);

			if (style == DockDocumentTabStyle.XPTab)
			{
				rctText.X += 2;
				rctText.Width -= 4;
			}

			if (this.Image != null)
			{
				// The image is vertically centred. With a 20 px text area and a 16 px image, the
				// offset is 10 - 8 = 2.
				int off = (rctText.Height / 2 - this.Image.Height / 2);
				g.DrawImageUnscaled(this.Image, rctText.X + 2, rctText.Y + off);
				rctText.X += this.Image.Width + 2;
				rctText.Width -= (this.Image.Width + 2);
			}
			else
			{
				// Without an image the text still gets 6 px of left padding.
				rctText.X += 6;
				rctText.Width -= 2;
			}

			// An empty name or a zero-width tab draws no text, but the image is still drawn.
			if (actualName.Length > 0 && rectangle.Width > 0)
			{
				sf.Trimming = StringTrimming.EllipsisCharacter;

				TextRenderingHint rendering = g.TextRenderingHint;

                // A themed header supplies its own rendering hint. AlterRenderingHint applies it
                // only for this DrawString.
                if (parentHeader.IsThemed)
                {
                    rendering = parentHeader.Theme.TabRenderingHint;
                }

				using (new Pelmero.Windows.Forms.Docking.Utils.AlterRenderingHint(g, rendering))
				{
					g.DrawString(actualName, font, foreBrush, rctText, sf);
				}
			}
			sf.Dispose();
		}
		#endregion

		#region Configuration
        
		protected override void Invalidate()
		{
			base.Invalidate();
            
			// The width is widened by 6 px because tab borders reach past Bounds. Without this,
			// repaints leave the last border stale.
			Rectangle r = Bounds;
            // Take the last border into account
			r.Width = r.Width + 6;
			
			if (parentHeader != null)
            {
                parentHeader.Invalidate(r);
            }
		}

		protected override void RefreshLayout()
		{
			base.RefreshLayout ();

			if (parentHeader != null)
			{
                parentHeader.RefreshLayout();
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Clears the header after the selector moves to another control. Members that need the
		/// header then return defaults or do nothing.
		/// </summary>
		internal void Detach ()
		{
			// Cleans up the selector after it has moved to a different control
			parentHeader = null;
		}

		internal void SetHeader(DockPanelDocumentHeader header)
		{
			parentHeader = header;
		}

		private void DockDocumentSelector_Click(object sender, System.EventArgs e)
		{
            if (parentHeader != null)
            {
                parentHeader.OnCloseRequested(this, EventArgs.Empty);
            }
		}
		#endregion

		#region IDesignModeRenaming Members
		[NonSerialized] Design.DockPanelDocumentDesigner designer = null;
		[NonSerialized] TextBox tb = null;

		internal void EnterDesignEditMode(Design.DockPanelDocumentDesigner designer)
		{
			this.designer = designer;

			tb = new TextBox();

			// The edit box exactly covers the tab and starts with the whole name selected.
			tb.Size = new System.Drawing.Size(this.Bounds.Width, this.Bounds.Height);
			tb.Location = new System.Drawing.Point(this.Bounds.X, this.Bounds.Y);

			tb.BorderStyle = BorderStyle.None;
			tb.AutoSize = false;
			tb.Text = this.Name;
			tb.SelectAll();

			parentHeader.Controls.Add(tb);
			tb.BringToFront();
			tb.Focus();

			tb.Leave += new EventHandler(tb_Leave);
			tb.KeyDown += new KeyEventHandler(tb_KeyDown);
			tb.LostFocus += new EventHandler(tb_LostFocus);
		}

		private void tb_Leave(object sender, System.EventArgs e)
		{
			EndDesignTimeEditMode();
		}

		private void tb_KeyDown(object sender, KeyEventArgs e)
		{
			// Return and Tab commit the edit through the same path as losing focus.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				EndDesignTimeEditMode();
			}

			// Escape discards the edit. The handlers are removed and the designer is never
			// notified.
			if (e.KeyCode == Keys.Escape)
			{
				tb.Leave -= new EventHandler(tb_Leave);
				tb.KeyDown -= new KeyEventHandler(tb_KeyDown);
				tb.LostFocus -= new EventHandler(tb_LostFocus);

				parentHeader.Focus();
				ControlManager.Remove(parentHeader.Controls, tb);
				designer = null;
				tb = null;
			}
		}

		private void tb_LostFocus(object sender, System.EventArgs e)
		{
			EndDesignTimeEditMode();
		}

		private void EndDesignTimeEditMode()
		{
			// The text is read before the box is removed and then handed to the designer.
			string oldValue = tb.Text;

			// Handlers are detached first, because removing the box moves focus and would
			// otherwise re-enter this method.
			tb.Leave  -= new EventHandler(tb_Leave);
			tb.KeyDown -= new KeyEventHandler(tb_KeyDown);
			tb.LostFocus -= new EventHandler(tb_LostFocus);
	
			parentHeader.Focus();
			ControlManager.Remove(parentHeader.Controls, tb);
			designer.NotifySelectorNameChanged(this, oldValue);
			designer = null;
			tb = null;
		}
		#endregion

		#region Ambient Reset / shouldSerializr

		/// <summary>
		/// Resetting makes the value ambient again, so it follows the header, and the header is
		/// repainted.
		/// </summary>
		public override void ResetBackBrush()
		{
			base.ResetBackBrush ();
			isBackBrushAmbient = true;

			if (parentHeader != null)
			{
				parentHeader.Invalidate();
			}
		}

		public override void ResetForeBrush()
		{
			base.ResetForeBrush ();
			isForeBrushAmbient = true;

			if (parentHeader != null)
			{
				parentHeader.Invalidate();
			}
		}

		public override void ResetSelectedBackBrush()
		{
			base.ResetSelectedBackBrush ();
			isSelectedBackBrushAmbient = true;

			if (parentHeader != null)
			{
				parentHeader.Invalidate();
			}
		}

		public override void ResetSelectedForeBrush()
		{
			base.ResetSelectedForeBrush ();
			isSelectedForeBrushAmbient = true;

			if (parentHeader != null)
			{
				parentHeader.Invalidate();
			}
		}

		public override void ResetFont()
		{
			base.ResetFont ();
			isFontAmbient = true;

			if (parentHeader != null)
			{
				parentHeader.Invalidate();
			}
		}

		public override void ResetSelectedFont()
		{
			base.ResetSelectedFont ();
			isSelectedFontAmbient = true;

			if (parentHeader != null)
			{
				parentHeader.Invalidate();
			}
		}

		public override void ResetTextAlignment()
		{
			base.ResetTextAlignment ();
			isTextAlignmentAmbient = true;

			if (parentHeader != null)
			{
				parentHeader.Invalidate();
			}
		}

		/// <summary>
		/// Ambient values are never serialized. Explicit values are serialized only when they
		/// differ from the default.
		/// </summary>
		protected internal virtual bool ShouldSerializeSelectedFlatBorderColor()
		{
			if (isSelectedFlatBorderColorAmbient)
			{
				return false;
			}

			return !SelectedFlatBorderColor.Equals(DefaultSelectedFlatBorderColor);
		}

		protected internal virtual bool ShouldSerializeFlatBorderColor()
		{
			if (isFlatBorderColorAmbient)
			{
				return false;
			}

			return !FlatBorderColor.Equals(DefaultFlatBorderColor);
		}

		protected internal override bool ShouldSerializeBackBrush()
		{
			if (isBackBrushAmbient)
			{
				return false;
			}

			return !BackBrush.Equals(DefaultBackBrush);
		}

		protected internal override bool ShouldSerializeFont()
		{
			if (isFontAmbient)
			{
				return false;
			}

			return !Font.Equals(DefaultFont);
		}

		protected internal override bool ShouldSerializeForeBrush()
		{
			if (isForeBrushAmbient)
			{
				return false;
			}

			return !ForeBrush.Equals(DefaultForeBrush);
		}

		protected internal override bool ShouldSerializeSelectedBackBrush()
		{
			if (isSelectedBackBrushAmbient)
			{
				return false;
			}

			return !SelectedBackBrush.Equals(DefaultSelectedBackBrush);
		}

		protected internal override bool ShouldSerializeSelectedFont()
		{
			if (isSelectedFontAmbient)
			{
				return false;
			}

			return !SelectedFont.Equals(DefaultSelectedFont);
		}

		protected internal override bool ShouldSerializeSelectedForeBrush()
		{
			if (isSelectedForeBrushAmbient)
			{
				return false;
			}

			return !SelectedForeBrush.Equals(DefaultSelectedForeBrush);
		}

		protected internal override bool ShouldSerializeTextAlignment()
		{
			if (isTextAlignmentAmbient)
			{
				return false;
			}

			return TextAlignment != DefaultTextAlignment;
		}
		#endregion

		#region Context menu

		private void menuMovePrevious_Click(object sender, System.EventArgs e)
		{
			if (prev != null)
			{
                // The menu may have stayed open while the layout changed, so the target group must
                // still be in the model before the transfer.
                if (ParentDockPanel.Model.SearchContent(prev) != null)
                {
                    DockPanelDocument parent = this.ParentDockPanel;
                    DockModel model = parent.Model;

                    // Resize adjustment stays frozen for the whole transfer and is released at the
                    // end, so the layout is not re-adjusted part-way through.
                    model.ResizeAdjustmentFrozen = true;

                    int idx = parent.Pages.GetIndexBySelector(this);
                    DockPanelDocumentPage page = parent.Pages.GetPageBySelector(this);

                    try
                    {
                        if (page != null)
                        {
                            // The page is set not to signal while its body moves. The finally
                            // block restores this even if the transfer throws.
                            page.signalingSuspended = true;
                        }

                        // specialRemoveFlag is raised around the transfer and cleared afterwards,
                        // so the manager can tell this removal apart from an ordinary close.
                        model.Manager.specialRemoveFlag = true;

                        parent.TransferBody(idx, prev);

                        if (prev.SelectedPage != null)
                        {
                            prev.ActivatePage(prev.SelectedPage);
                        }

                        // Moving the last page out leaves an empty group, so the group itself is
                        // removed from the model.
                        if (parent.Pages.Count == 0)
                        {
                            model.RemoveContent(parent);
                        }
                    }
                    finally
                    {
                        if (page != null)
                        {
                            page.signalingSuspended = false;
                        }
                    }

                    model.Manager.specialRemoveFlag = false;

                    model.ResizeAdjustmentFrozen = false;
                }
			}
		}

		private void menuMoveNext_Click(object sender, System.EventArgs e)
		{
			if (next != null)
			{
                // Same sequence as moving to the previous group, but with the following document
                // group as the target.
                if (ParentDockPanel.Model.SearchContent(next) != null)
                {
                    DockPanelDocument parent = this.ParentDockPanel;
                    DockModel model = parent.Model;

                    model.ResizeAdjustmentFrozen = true;

                    int idx = parent.Pages.GetIndexBySelector(this);
                    DockPanelDocumentPage page = parent.Pages.GetPageBySelector(this);

                    try
                    {
                        if (page != null)
                        {
                            page.signalingSuspended = true;
                        }

                        model.Manager.specialRemoveFlag = true;

                        parent.TransferBody(idx, next);

                        if (next.SelectedPage != null)
                        {
                            next.ActivatePage(next.SelectedPage);
                        }

                        if (parent.Pages.Count == 0)
                        {
                            model.RemoveContent(parent);
                        }
                    }
                    finally
                    {
                        if (page != null)
                        {
                            page.signalingSuspended = false;
                        }
                    }
                    model.Manager.specialRemoveFlag = false;

                    model.ResizeAdjustmentFrozen = false;
                }
			}
		}

		private void menuNewHoriz_Click(object sender, System.EventArgs e)
		{
			this.CreateNew(Orientation.Horizontal);
		}

		private void menuNewVert_Click(object sender, System.EventArgs e)
		{
			this.CreateNew(Orientation.Vertical);
		}

		private void CreateNew(Orientation orientation)
		{
			DockPanelDocument parent = parentHeader.ParentDocument;
			DockModel model = parent.Model;

			if (model == null)
			{
				return;
			}

			DockModelTreeNode node = model.RootNode.SearchContent(model.RootNode, parent);

			if (node != null)
			{
				DockPanelDocument newContent = new DockPanelDocument();

				newContent.KeepPlaceOnClose = false;
				// The name comes from the panel count. With 3 panels in the model, the new group
				// is named "docWindow4".
				newContent.Name = "docWindow" + (model.AllPanels.Count + 1).ToString();

				// The horizontal menu item maps to PreInsertVertical, and the vertical item maps
				// to PreInsertHorizontal. Keep this mapping when changing either item.
				model.InsertContent(newContent, node, (orientation == Orientation.Horizontal) ? DockEntryMode.PreInsertVertical : DockEntryMode.PreInsertHorizontal);
				parent.PassAmbientProperties(newContent);
				parent.PassNonAmbientProperties(newContent);

				int z = parent.Pages.GetIndexBySelector(this);

				// GetIndexBySelector returns -1 when this selector has no page. In that case the
				// new group is inserted but receives no page.
				if (z != -1 && z < parent.Pages.Count)
				{
                    DockPanelDocumentPage page = parent.Pages[z];

					try
					{
                        if (page != null)
                        {
                            page.signalingSuspended = true;
                        }

						parent.TransferBody(z, newContent);

						// Scrolls the header only while the source group still has a valid
						// selection after the transfer.
						if (parent.SelectedIndex > -1 && parent.SelectedIndex < parent.Pages.Count)
						{
							parent.Header.BringSelectorInView (parent.SelectedIndex);
						}

						if (parent.Pages.Count == 0)
						{
                            model.RemoveContent(parent);
						}
					}
					finally
                    {
                        if (page != null)
                        {
                            page.signalingSuspended = false;
                        }
                    }
				}
				newContent.FooterVisible = parent.FooterVisible;
				newContent.FooterHeight = parent.FooterHeight;
			}
		}

		/// <summary>
		/// Recomputed on every popup. Walks the model's panels in order and keeps only documents:
		/// prev becomes the last document before this tab's panel, and next becomes the first
		/// document after it. The move handlers act on the values captured here.
		/// </summary>
		private void contextMenu_Popup(object sender, System.EventArgs e)
		{
			prev = null;
			next = null;

			bool foundParent = false;
			DockPanelDocument lastDocument = null;

			foreach (DockPanel panel in ParentDockPanel.Model.AllPanels)
			{
				if (panel is DockPanelDocument)
				{
					if (panel == ParentDockPanel)
					{
						prev = lastDocument;
						foundParent = true;
					}
					else if (foundParent)
					{
						next = panel as DockPanelDocument;
						break;
					}

					lastDocument = panel as DockPanelDocument;
				}
			}

			menuMovePrevious.Enabled = prev != null;
			menuMoveNext.Enabled = next != null;

			// With one page, splitting would move the only page and empty the group, so both split
			// items are disabled.
			if (ParentDockPanel.Pages.Count <= 1)
			{
				menuNewHoriz.Enabled = false;
				menuNewVert.Enabled = false;
			}
			else
			{
				menuNewHoriz.Enabled = true;
				menuNewVert.Enabled = true;
			}

			// The switch item and its separator are added or removed on each popup to follow
			// AllowMdiWindows. The Contains checks stop them being added twice.
			if (!ParentDockPanel.Model.AllowMdiWindows)
			{
				if (contextMenu.MenuItems.Contains(menuSwitch))
				{
					contextMenu.MenuItems.Remove(menuSwitch);
				}

				if (contextMenu.MenuItems.Contains(menuSwitchSeparator))
				{
					contextMenu.MenuItems.Remove(menuSwitchSeparator);
				}
			}
			else
			{
				if (!contextMenu.MenuItems.Contains(menuSwitch))
				{
					contextMenu.MenuItems.Add(menuSwitch);
				}

				if (!contextMenu.MenuItems.Contains(menuSwitchSeparator))
				{
					contextMenu.MenuItems.Add(menuSwitchSeparator);
				}

				// The switch to separate windows is offered only when the model holds at most one
				// document.
				if (ParentDockPanel.Model.CountDocuments() > 1)
				{
					menuSwitch.Enabled = false;
				}
				else
				{
					menuSwitch.Enabled = true;
				}
			}
		}
		#endregion

		#region Properties

		[DefaultValue(false)]
		[Category("Behavior")]
		public bool DisableContextMenu
		{
			get
			{
				return disableContextMenu;
			}
			set
			{
				disableContextMenu = value;
			}
		}

		protected virtual Color DefaultSelectedFlatBorderColor
		{
			get
			{
				return SystemColors.ControlText;
			}
		}

		protected virtual Color DefaultFlatBorderColor
		{
			get
			{
				return SystemColors.ControlText;
			}
		}

		protected override BrushEx DefaultBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Info);
			}
		}

		protected override BrushEx DefaultForeBrush
		{
			get
			{
				return new BrushEx(SystemColors.ControlDark);
			}
		}

		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.Repaint), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override BrushEx BackBrush
		{
			get
			{
				// An ambient value is read live from the header. Once a value is set explicitly,
				// the header no longer affects it.
				if (parentHeader != null && isBackBrushAmbient)
				{
					return parentHeader.TabBackBrush;
				}

				return base.BackBrush;
			}
			set 
			{
				// Any assignment, even one equal to the header's value, marks the property
				// explicit until it is reset.
				base.BackBrush = value;
				isBackBrushAmbient = false;

				if (parentHeader != null)
				{
					parentHeader.Invalidate();
				}
			}
		}

		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.Repaint), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override BrushEx ForeBrush
		{
			get
			{
				if (parentHeader != null && isForeBrushAmbient)
				{
					return parentHeader.TabForeBrush;
				}

				return base.ForeBrush;
			}
			
			set
			{
				base.ForeBrush = value;
				isForeBrushAmbient = false;

				if (parentHeader != null)
				{
					parentHeader.Invalidate();
				}
			}
		}

		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.Repaint), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override BrushEx SelectedBackBrush
		{
			get
			{
				if (parentHeader != null && isSelectedBackBrushAmbient)
				{
					return parentHeader.TabSelectedBackBrush;
				}

				return base.SelectedBackBrush;
			}
			
			set
			{
				base.SelectedBackBrush = value;
				isSelectedBackBrushAmbient = false;

				if (parentHeader != null)
				{
					parentHeader.Invalidate();
				}
			}
		}

		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.Repaint), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override BrushEx SelectedForeBrush
		{
			get
			{
				if (parentHeader != null && isSelectedForeBrushAmbient)
				{
					return parentHeader.TabSelectedForeBrush;
				}

				return base.SelectedForeBrush;
			}
			
			set
			{
				base.SelectedForeBrush = value;
				isSelectedForeBrushAmbient = false;

				if (parentHeader != null)
				{
					parentHeader.Invalidate();
				}
			}
		}

		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.Repaint), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override Font Font
		{
			get
			{
				if (parentHeader != null && isFontAmbient)
				{
					return parentHeader.TabFont;
				}

				return base.Font;
			}
			
			set
			{
				base.Font = value;
				isFontAmbient = false;

				if (parentHeader != null)
				{
					parentHeader.Invalidate();
				}
			}
		}

		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.Repaint), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override Font SelectedFont
		{
			get
			{
				if (parentHeader != null && isSelectedFontAmbient)
				{
					return parentHeader.TabSelectedFont;
				}

				return base.SelectedFont;
			}
			
			set
			{
				base.SelectedFont = value;
				isSelectedFontAmbient = false;

				if (parentHeader != null)
				{
					parentHeader.Invalidate();
				}
			}
		}

		[NotifyParentProperty(true), RefreshProperties(RefreshProperties.Repaint), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override StringAlignment TextAlignment
		{
			get
			{
				if (parentHeader != null && isTextAlignmentAmbient)
				{
					return parentHeader.TabTextAlignment;
				}

				return base.TextAlignment;
			}
			
			set
			{
				base.TextAlignment = value;
				isTextAlignmentAmbient = false;

				if (parentHeader != null)
				{
					parentHeader.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DockDocumentSelector NextSelector
		{
			get
			{
				if (parentHeader != null)
				{
			        // NextSelector skips hidden tabs. A selector with no page (index -1) has no
			        // neighbour.
			        int idx = parentHeader.ParentDocument.Pages.GetIndexBySelector(this);

                    if (idx < 0)
                    {
                        return null;
                    }

					idx++;
					for (; idx < parentHeader.ParentDocument.Pages.Count; idx++)
					{
						if (parentHeader.ParentDocument.Pages[idx].Selector.Visible)
						{
							return parentHeader.ParentDocument.Pages[idx].Selector;
						}
					}
				}
				return null;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DockDocumentSelector PreviousSelector
		{
			get
			{
				if (parentHeader != null)
				{
					int idx = parentHeader.ParentDocument.Pages.GetIndexBySelector(this);
					// Index 0 or -1 has nothing before it.
					if (idx <= 0)
					{
						return null;
					}
					idx--;
					for (; idx >= 0; idx--)
					{
						if (parentHeader.ParentDocument.Pages[idx].Selector.Visible)
						{
							return parentHeader.ParentDocument.Pages[idx].Selector;
						}
					}
				}
				return null;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public PlusContextMenu ContextMenu
		{
			get
			{
				return this.contextMenu;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool IsThemed
		{
			get
			{
                // Without a header the tab always paints with its own properties.
                return parentHeader != null && parentHeader.IsThemed;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DockPanelDocument ParentDockPanel
		{
			get
			{
                if (parentHeader == null)
                {
                    return null;
                }

                return parentHeader.Parent as DockPanelDocument;
			}
		}

		public override bool Hot
		{
			get
			{
				// Hot tracking can be disabled model-wide. In that case the tab never reports hot.
				bool retVal = base.Hot;

				if (ParentDockPanel != null && ParentDockPanel.Model != null) 
				{
					if (!ParentDockPanel.Model.EnableHotTracking)
					{
						retVal = false;
					}
				}

				return retVal;
			}
		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual Color FlatBorderColor
		{
			get
			{
				if (parentHeader != null && isFlatBorderColorAmbient)
				{
					return parentHeader.FlatBorderColor;
				}

				return flatBorderColor;
			}
			
			set
			{
				flatBorderColor = value;
				isFlatBorderColorAmbient = false;

				if (parentHeader != null)
				{
					parentHeader.Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual Color SelectedFlatBorderColor
		{
			get
			{
				if (parentHeader != null && isSelectedFlatBorderColorAmbient)
				{
					return parentHeader.SelectedFlatBorderColor;
				}

				return selectedFlatBorderColor;
			}
			
			set
			{
				selectedFlatBorderColor = value;
				isSelectedFlatBorderColorAmbient = false;

				if (parentHeader != null)
				{
					parentHeader.Invalidate();
				}
			}
		}
        #endregion
        #region IEventNotifier Members

        public void OnBrushChanged(Pelmero.Drawing.BrushEx brush)
        {
            this.Invalidate();
        }

        #endregion

        private void menuSwitch_Click(object sender, System.EventArgs e)
        {
            // Switching sets the model's MDI style and does nothing when the tab has no parent
            // panel or model.
            if (ParentDockPanel != null)
            {
                if (ParentDockPanel.Model != null)
                {
                    ParentDockPanel.Model.MdiStyle = DockDocumentMdiStyle.MdiWindows;
                } 	
            } 		
        }
	}
}
