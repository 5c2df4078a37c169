using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using W = System.Windows.Forms;


namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// An abstract class for the selector tabs of the docking windows.
	/// </summary>
	public abstract partial class DockSelector
	{
		#region Non-public Fields ////////////////////////
		private string name;
		private System.Drawing.Color foreColor;
		private System.Drawing.Color backColor;
		private System.Drawing.Font font;
		private System.Drawing.Color inactiveForeColor;
		private System.Drawing.Color inactiveBackColor;
		private System.Drawing.Font inactiveFont;
		private Rectangle bounds;
		private bool enabled;
		private bool visible;
		private bool active;
		private int maxWidth;
		private StringAlignment textAlignment;
		#endregion ////////////////////////

		#region Constructors ////////////////////
		/// <summary>
		/// A base constructor for all derivative classes to the share.
		/// </summary>
		/// <param name="name">
		/// The name of the DockSelector. Must not be empty.
		/// </param>
		public DockSelector(string name)
		{
			// Only the empty string is rejected here; the Name setter and the template constructor
			// do not repeat this check.
			if (name == string.Empty)
				throw new ArgumentException("Name cannot be empty.","Name");

			this.name = name;		
			active = false;
			// The Default* members are virtual and run here, before any derived constructor body,
			// so overrides must not depend on fields a derived constructor sets.
			visible = DefaultVisible;
			enabled = DefaultEnabled;
			foreColor = DefaultForeColor;
			backColor = DefaultBackColor;
			inactiveForeColor = DefaultInactiveForeColor;
			inactiveBackColor = DefaultInactiveBackColor;
			font = DefaultFont;
			inactiveFont = DefaultInactiveFont;
			// Starts empty; RecalculateSize sets the width, and the rest comes from Bounds or the
			// internal constructor.
			bounds = Rectangle.Empty;
			maxWidth = DefaultMaxWidth;
			textAlignment = DefaultTextAlignment;
		}
		/// <summary>
		/// Creates a DockSelector instance with the given name and bounds (used internally).
		/// </summary>
		/// <param name="name">
		/// The name of the DockSelector instance.
		/// </param>
		/// <param name="bounds">
		/// Bounds of the DockSelector instance.
		/// </param>
		internal DockSelector(string name, Rectangle bounds) : this(name)
		{
			this.bounds = bounds;					
		}
		/// <summary>
		/// Copies every setting from the template but takes new bounds. It does not chain to
		/// this(name), so no defaults are read and no change events fire. Font references are
		/// shared with the template, not copied.
		/// </summary>
		internal DockSelector(DockSelector template, Rectangle bounds) 
		{
			this.name = template.name;
			this.active = template.active;
			this.visible = template.visible;
			this.enabled = template.enabled;
			this.foreColor = template.foreColor;
			this.backColor = template.backColor;
			this.inactiveForeColor = template.inactiveForeColor;
			this.inactiveBackColor = template.inactiveBackColor;
			this.font = template.font;
			this.inactiveFont = template.inactiveFont;
			this.bounds = bounds;
			this.maxWidth = template.maxWidth;
			this.textAlignment = template.textAlignment;
		}
		#endregion ////////////////////

		#region Public Methods ///////////////////////
		/// <summary>
		/// Virtual method that can be overriden by derived classes.
		/// Called to paint the object onto given Graphics object. 
		/// </summary>
		/// <param name="g">
		/// The graphics object to paint onto.
		/// </param>
		/// <param name="drawSeparator">
		/// Indicates whether to draw a separator after the object.
		/// </param>
		public virtual void Paint(Graphics g, bool drawSeparator)
		{
		}
		/// <summary>
		/// Called to paint the object onto given Graphics object.
		/// Can be overridden by derived classes for custom painting.
		/// </summary>
		/// <param name="g">
		/// The graphics object to paint onto.
		/// </param>
		public virtual void Paint(Graphics g) 
		{				
			// The container brackets the clip change so the caller's clip and other graphics state
			// come back at EndContainer.
			GraphicsContainer state = g.BeginContainer();
			g.SetClip(bounds);
			
			
			Brush b,f;
			Font fn;
			// The format keeps the name on a single line and centres it vertically; TextAlignment
			// only sets the horizontal placement.
			System.Drawing.StringFormat sf = (System.Drawing.StringFormat)System.Drawing.StringFormat.GenericTypographic.Clone();
			sf.Alignment= textAlignment; 
			sf.FormatFlags |= StringFormatFlags.NoWrap;
			sf.LineAlignment = StringAlignment.Center;
			// Active and inactive states each have their own pair of colours and font; the same
			// brushes and font are used for the ellipsis below.
			if(this.Active) 
			{
				b=new SolidBrush(this.backColor);
				f = new SolidBrush(this.foreColor);
				fn = this.Font;
			}
			else 	
			{
				b=new SolidBrush(this.InactiveBackColor);
				f = new SolidBrush(this.InactiveForeColor);
				fn = this.InactiveFont;
			}
			
			g.FillRectangle(b,bounds);
			// The text rectangle starts 2 px inside the left edge but keeps the right edge, e.g.
			// bounds X=10, Width=100 give X=12, Width=98, ending at 110.
			Rectangle r = bounds;		
			r.X+=2;
			r.Width-=2;
			sf.FormatFlags |= StringFormatFlags.NoClip;

			Rectangle rEllipses;
			int strWidth;
			bool bEllipses=false;
			// Measured at a 9999 px layout width so the result is the full single-line width, not
			// a wrapped one. The result is truncated to whole pixels.
			strWidth = (int)g.MeasureString(this.name,this.Active?this.font:this.inactiveFont,9999).Width;				
			// An empty name measures 0 and never gets an ellipsis.
			if(strWidth>(r.Width))
				bEllipses=true;
			g.DrawString(this.name,fn,f,r,sf);
			// The whole name is drawn first and the "..." box is painted over its tail, so the
			// dots hide whatever part runs past the right edge.
			if(bEllipses) 
			{
				strWidth = (int)g.MeasureString("...",this.Active?this.font:this.inactiveFont,9999).Width;
				rEllipses=r;
				// The "..." box ends at the text rectangle's right edge, e.g. r X=12, Width=98 and
				// "..." 12 px wide give X=96, Width=14, ending at 110.
				rEllipses.X = r.X + r.Width - strWidth -2;
				rEllipses.Width = strWidth + 2;
				// Fills with the tab's background so the covered characters disappear before the
				// dots are drawn.
				g.FillRectangle(b,rEllipses);
				g.DrawString("...",fn,f,rEllipses,sf);
			}

			// An active tab gets a raised edge on both sides at full height; an inactive one gets
			// only a right edge, 3 px shorter at top and bottom, as a divider between tabs.
			if(this.Active) 
			{
				ControlPaint.DrawBorder3D(g,bounds,Border3DStyle.RaisedInner,W::Border3DSide.Right);
				ControlPaint.DrawBorder3D(g,bounds,Border3DStyle.RaisedInner,W::Border3DSide.Left);
			}
			else 
				ControlPaint.DrawBorder3D(g,new Rectangle(bounds.X,bounds.Y+3,bounds.Width,bounds.Height-6),Border3DStyle.RaisedInner,W::Border3DSide.Right);
							
			// Must match the BeginContainer above, otherwise the clip set to bounds stays on the
			// caller's Graphics.
			g.EndContainer(state);
			b.Dispose();
			f.Dispose();
		}
		#endregion ///////////////////////////////

		#region Non-Public Events
		/// <summary>
		/// Called when the active state of the DockSelector is changed by calling OnActiveChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnActiveChanged(EventArgs e) 
		{
			if (ActiveChanged != null) ActiveChanged(this,e);
		}
		/// <summary>
		/// Called when the visible state of the DockSelector is changed by calling OnVisibleChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnVisibleChanged(EventArgs e) 
		{
			if (VisibleChanged != null) VisibleChanged(this,e);
		}
		/// <summary>
		/// Called when the enabled state of the DockSelector is changed by calling OnEnabledChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnEnabledChanged(EventArgs e) 
		{
			if (EnabledChanged != null) EnabledChanged(this,e);
		}
		/// <summary>
		/// Called when the fore color of the DockSelector is changed by calling OnForeColorChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnForeColorChanged(EventArgs e) 
		{
			if (ForeColorChanged != null) ForeColorChanged(this,e);
		}
		/// <summary>
		/// Called when the back color of the DockSelector is changed by calling OnBackColorChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnBackColorChanged(EventArgs e) 
		{
			if (BackColorChanged != null) BackColorChanged(this,e);
		}
		/// <summary>
		/// Called when the inactive fore color of the DockSelector is changed by calling OnInactiveForeColorChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnInactiveForeColorChanged(EventArgs e) 
		{
			if (InactiveForeColorChanged != null) InactiveForeColorChanged(this,e);
		}
		/// <summary>
		/// Called when the inactive back color of the DockSelector is changed by calling OnInactiveBackColorChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnInactiveBackColorChanged(EventArgs e) 
		{
			if (InactiveBackColorChanged != null) InactiveBackColorChanged(this,e);
		}
		/// <summary>
		/// Called when the font of the DockSelector is changed by calling OnFontChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnFontChanged(EventArgs e) 
		{
			if (FontChanged != null) FontChanged(this,e);
		}
		/// <summary>
		/// Called when the inactive font of the DockSelector is changed by calling OnInactiveFontChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnInactiveFontChanged(EventArgs e) 
		{
			if (InactiveFontChanged != null) InactiveFontChanged(this,e);
		}
		/// <summary>
		/// Called when the maxwidth of the DockSelector is changed by calling OnMaxWidthChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnMaxWidthChanged(EventArgs e) 
		{
			if (MaxWidthChanged != null) MaxWidthChanged(this,e);
		}
		/// <summary>
		/// Called when the name of the DockSelector is changed by calling OnNameChanged virtual method.
		/// </summary>
		/// <param name="e">
		/// No data sent.
		/// </param>
		protected virtual void OnNameChanged(EventArgs e) 
		{
			if (NameChanged != null) NameChanged(this,e);
		}
		protected virtual void OnTextAlignmentChanged(EventArgs e) 
		{
			if (TextAlignmentChanged != null) TextAlignmentChanged(this,e);
		}
		#endregion ////////////////////

		#region Internal Methods ////////////////////////////
		/// <summary>
		/// Sets only the width, from the text in the font for the current Active state plus 8 px,
		/// capped at MaxWidth. E.g. 60.4 px gives min(150, 68.4), truncated to 68. Height and
		/// position are not changed.
		/// </summary>
		internal void RecalculateSize(Graphics g)
		{	
			SizeF sz = g.MeasureString(name,this.Active?font:inactiveFont,9999);
			// Call this again after Active, the name, a font or MaxWidth changes, because none of
			// those setters resize the tab.
			bounds.Width = (int)Math.Min(this.maxWidth,sz.Width+8);
		}
		internal void SetBounds(int x, int y, int width, int height, Graphics g)
		{
			bounds = new Rectangle(x,y,width,height);
			RecalculateSize(g);
		}
		#endregion //////////////////////////////////////////

		#region Public Properties ////////////////////////////
		/// <summary>
		/// Like every setter below, it raises its event only when the value actually differs, so
		/// setting the same value again does nothing.
		/// </summary>
		public string Name 
		{
			get { return name; }
			set
			{
				if (name != value)
				{
					name = value;
					OnNameChanged(EventArgs.Empty);
				}
			}
		}	
		/// <summary>
		/// The only setter that raises no change event.
		/// </summary>
		public Rectangle Bounds
		{
			get { return bounds; }
			set
			{
				if (bounds != value)
				{
					bounds = value;
				}
			}
		}
		public virtual bool Active
		{
			get { return active; }
			set
			{
				if (active != value)
				{
					active = value;
					OnActiveChanged(EventArgs.Empty);
				}
			}
		}	
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (enabled != value)
				{
					enabled = value;
					OnEnabledChanged(EventArgs.Empty);
				}
			}
		}	
		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible != value)
				{
					visible = value;
					OnVisibleChanged(EventArgs.Empty);
				}
			}
		}	
		public System.Drawing.Color ForeColor
		{
			get { return foreColor; }
			set
			{
				if (foreColor != value)
				{
					foreColor = value;
					OnForeColorChanged(EventArgs.Empty);
				}
			}
		}	
		public System.Drawing.Color BackColor
		{
			get { return backColor; }
			set
			{
				if (backColor != value)
				{
					backColor = value;
					OnBackColorChanged(EventArgs.Empty);
				}
			}
		}	
		public System.Drawing.Color InactiveForeColor
		{
			get { return inactiveForeColor; }
			set
			{
				if (inactiveForeColor != value)
				{
					inactiveForeColor = value;
					OnInactiveForeColorChanged(EventArgs.Empty);
				}
			}
		}	
		public System.Drawing.Color InactiveBackColor
		{
			get { return inactiveBackColor; }
			set
			{
				if (inactiveBackColor != value)
				{
					inactiveBackColor = value;
					OnInactiveBackColorChanged(EventArgs.Empty);
				}
			}
		}	
		/// <summary>
		/// Fonts are compared with !=, which for Font compares references, so assigning a new but
		/// identical Font still raises FontChanged.
		/// </summary>
		public virtual System.Drawing.Font Font
		{
			get { return font; }
			set
			{
				if (font != value)
				{
					font = value;
					OnFontChanged(EventArgs.Empty);
				}
			}
		}	
		public System.Drawing.Font InactiveFont
		{
			get { return inactiveFont; }
			set
			{
				if (inactiveFont != value)
				{
					inactiveFont = value;
					OnInactiveFontChanged(EventArgs.Empty);
				}
			}
		}	
		public int MaxWidth
		{
			get { return maxWidth; }
			set
			{
				if (maxWidth != value)
				{
					maxWidth = value;
					OnMaxWidthChanged(EventArgs.Empty);
				}
			}
		}	
		public virtual StringAlignment TextAlignment
		{
			get { return textAlignment; }
			set
			{
				if (textAlignment != value)
				{
					textAlignment = value;
					OnTextAlignmentChanged(EventArgs.Empty);
				}
			}
		}		
		#endregion ///////////////////////////				

		#region Default Properties
		protected virtual StringAlignment DefaultTextAlignment
		{
			get { return StringAlignment.Near;}
		}
		/// <summary>
		/// Default ForeColor of the DockSelector. Can be overriden by derive classes.
		/// </summary>
		protected virtual System.Drawing.Color DefaultForeColor
		{
			get { return System.Drawing.SystemColors.ControlText; }
		}
		/// <summary>
		/// Default BackColor of the DockSelector. Can be overriden by derive classes.
		/// </summary>
		protected virtual System.Drawing.Color DefaultBackColor
		{
			get { return System.Drawing.SystemColors.Control; }
		}
		/// <summary>
		/// Default InactiveForeColor of the DockSelector. Can be overriden by derive classes.
		/// </summary>
		protected virtual System.Drawing.Color DefaultInactiveForeColor
		{
			get { return System.Drawing.SystemColors.ControlDarkDark; }
		}
		/// <summary>
		/// Default InactiveBackColor of the DockSelector. Can be overriden by derive classes.
		/// </summary>
		protected virtual System.Drawing.Color DefaultInactiveBackColor
		{
			get { return System.Drawing.SystemColors.Info; }
		}
		/// <summary>
		/// Default Font of the DockSelector. Can be overriden by derive classes.
		/// </summary>
		protected virtual System.Drawing.Font DefaultFont
		{
			// Each read creates a new Font instance, so every selector built with the defaults
			// holds its own font objects.
			get { return new Font("MS Sans Serif", 8, System.Drawing.FontStyle.Bold); }
		}
		/// <summary>
		/// Default InactiveFont of the DockSelector. Can be overriden by derive classes.
		/// </summary>
		protected virtual System.Drawing.Font DefaultInactiveFont
		{
			get { return new Font("MS Sans Serif", 8, FontStyle.Regular); }
		}
		/// <summary>
		/// Default Enabled value of the DockSelector. Can be overriden by derive classes.
		/// </summary>
		protected virtual bool DefaultEnabled
		{
			get { return true; }
		}
		/// <summary>
		/// Default Visible value of the DockSelector. Can be overriden by derive classes.
		/// </summary>
		protected virtual bool DefaultVisible
		{
			get { return true; }
		}
		/// <summary>
		/// Default MaxWidth value of the DockSelector. Can be overriden by derive classes.
		/// </summary>
		protected virtual int DefaultMaxWidth
		{
			get { return 150; }
		}			
		#endregion //////////////////////////

		#region Events //////////////////////////
		/// <summary>
		/// It occurs when the TextAlignment property of the DockSelector is changed.
		/// </summary>
		public event EventHandler TextAlignmentChanged;
		/// <summary>
		/// It occurs when the ForeColor property of the DockSelector is changed.
		/// </summary>
		public event EventHandler ForeColorChanged;
		/// <summary>
		/// It occurs when the BackColor property of the DockSelector is changed.
		/// </summary>
		public event EventHandler BackColorChanged;
		/// <summary>
		/// It occurs when the InactiveForeColor property of the DockSelector is changed.
		/// </summary>
		public event EventHandler InactiveForeColorChanged;
		/// <summary>
		/// It occurs when the InactiveBackColor property of the DockSelector is changed.
		/// </summary>
		public event EventHandler InactiveBackColorChanged;
		/// <summary>
		/// It occurs when the Font property of the DockSelector is changed.
		/// </summary>
		public event EventHandler FontChanged;
		/// <summary>
		/// It occurs when the InactiveFont property of the DockSelector is changed.
		/// </summary>
		public event EventHandler InactiveFontChanged;
		/// <summary>
		/// It occurs when the Active property of the DockSelector is changed.
		/// </summary>
		public event EventHandler ActiveChanged;
		/// <summary>
		/// It occurs when the Enabled property of the DockSelector is changed.
		/// </summary>
		public event EventHandler EnabledChanged;
		/// <summary>
		/// It occurs when the Visible property of the DockSelector is changed.
		/// </summary>
		public event EventHandler VisibleChanged;
		/// <summary>
		/// It occurs when the MaxWidth property of the DockSelector is changed.
		/// </summary>
		public event EventHandler MaxWidthChanged;		
		/// <summary>
		/// It occurs when the Name property of the DockSelector is changed.
		/// </summary>
		public event EventHandler NameChanged;
		#endregion /////////////////////////
	}
}
