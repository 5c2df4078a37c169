/*
 * Holds the state of a named tab-like selector and paints it into a rectangle. The colours and
 * font it uses depend on whether it is active or inactive. Each property setter raises its own
 * change event, but only when the value really changes. The protected Default* members seed the
 * state at construction, so derived classes change a look by overriding them. Callers place a
 * selector with SetBounds, or resize it with RecalculateSize, before Paint. The width is then
 * measured from the name and capped at MaxWidth, and Paint shortens text that still overflows with
 * a trailing ellipsis.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Web.Docking
{
	public abstract class DockSelector  
	{
		private string				name;
		private Color				foreColor;
		private Color				backColor;
		private Font				font;
		private Color				inactiveForeColor;
		private Color				inactiveBackColor;
		private Font				inactiveFont;
		private Rectangle			bounds;
		private bool				enabled;
		private bool				visible;
		private bool				active;
		/// <summary>
		/// The upper limit in pixels for the width that RecalculateSize computes.
		/// </summary>
		private	int					maxWidth;

		public DockSelector(string name)
		{
			// Only the empty string is rejected here.
			if (name == "")
			{
				throw new ArgumentException("Name cannot be empty.","Name");
			}

			this.name = name;
			this.active = false;
			
			// Virtual Default* getters are called during construction, so a derived override is
			// used even before the derived constructor body runs.
			this.visible = DefaultVisible;
			this.enabled = DefaultEnabled;

			this.foreColor = DefaultForeColor;
			this.backColor = DefaultBackColor;
			
			this.inactiveForeColor = DefaultInactiveForeColor;
			this.inactiveBackColor = DefaultInactiveBackColor;

			this.font = DefaultFont;
			this.inactiveFont = DefaultInactiveFont;
			
			this.bounds = Rectangle.Empty;
			this.maxWidth = DefaultMaxWidth;
		}

		internal DockSelector(string name,Rectangle bounds)
			: this(name)
		{
			this.bounds = bounds;
		}
		
		/// <summary>
		/// Copies every appearance and state field from the template and takes new bounds. Font
		/// references are shared, and no change events are raised or copied.
		/// </summary>
		internal DockSelector(DockSelector template,Rectangle bounds)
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
		}

		public virtual void Paint(Graphics g,bool drawSeparator)
		{
		}

		public virtual void Paint(Graphics g)
        {
			// The container and the clip keep drawing inside the bounds and undo the clip once
			// EndContainer runs.
			GraphicsContainer container = g.BeginContainer();

			g.SetClip(this.bounds);

			#region [ FONT, BACKCOLOR AND FORECOLOR ]

			Brush  b1;
			Brush  b2;
			Font  f;

			// A copy: under Mono the shared typographic format would keep these settings for every later user.
			StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
			sf.Alignment      = StringAlignment.Center;
			sf.FormatFlags   |= StringFormatFlags.NoWrap;
			sf.LineAlignment  = StringAlignment.Center;

			if (this.Active)
			{
				b1 = new SolidBrush(backColor);
				b2 = new SolidBrush(foreColor);
				f  = this.Font;
			}
			else
			{
				b1 = new SolidBrush(this.InactiveBackColor);
				b2 = new SolidBrush(this.InactiveForeColor);
				f  = this.InactiveFont;
			}

			#endregion

			#region [ DRAWING CORE ]

			// The background is filled over the whole bounds. The text area is then moved 2 px
			// right and made 2 px narrower.
			g.FillRectangle(b1,bounds);
		
			Rectangle rect = bounds;
			rect.X     += 2;
			rect.Width -= 2;

			// NoClip lets the centred text run past its layout rectangle, but the clip set above
			// still stops it at the bounds.
			sf.FormatFlags |= StringFormatFlags.NoClip;

			int width;
			Rectangle crect;

			// MaxWidth
			bool maxCut = false;

			// The layout width of 9999 gives the measured width of the name on one line, in the
			// font for the current state.
			SizeF  size = g.MeasureString(this.name,(this.active)?this.font:this.inactiveFont,9999);
			width = (int)size.Width;
            
			if ( width> rect.Width)
				maxCut = true;
			
			g.DrawString(this.name,f,b2,rect,sf);
			// The full name is painted first. When it is wider than the text area, a patch at the
			// right edge is refilled with the background and "..." is drawn on top of it. For
			// example, with a text area 98 wide and "..." measuring 12, the patch starts 84 px
			// into the area, is 14 wide, and ends at its right edge.
			if (maxCut)
			{
				width = (int)g.MeasureString("...",(this.active)?this.font:this.inactiveFont,9999).Width;
				crect= rect;
				crect.X = rect.X + rect.Width - width - 2;
                crect.Width = width +2;
                g.FillRectangle(b1,crect);
                g.DrawString("...",f,b2,crect,sf);
			}
			
			// An active selector gets raised edges on both sides over its full height. An inactive
			// one gets only a right edge, inset 3 px at the top and bottom, so a bounds 20 high
			// gives an edge 14 high.
			if (this.Active)
			{
				ControlPaint.DrawBorder3D(g,bounds,Border3DStyle.RaisedInner,Border3DSide.Right);
				ControlPaint.DrawBorder3D(g,bounds,Border3DStyle.RaisedInner,Border3DSide.Left);
			}
			else
			{
				ControlPaint.DrawBorder3D(g,new Rectangle(bounds.X,bounds.Y+3,bounds.Width,bounds.Height-6),Border3DStyle.RaisedInner,Border3DSide.Right);
			}

			#endregion
			
			// The brushes are disposed after drawing. The fonts belong to the selector and are
			// left alone.
			g.EndContainer(container);
			b1.Dispose();
			b2.Dispose();
		}

		#region [ ONEffectChange EVENTS ]

		/// <summary>
		/// Each event has a private delegate field that is exposed through the custom add/remove
		/// accessors further down. A derived class can override the matching On* method to react to
		/// the change or to suppress the event.
		/// </summary>
		private EventHandler activeChanged;
		protected virtual void OnActiveChanged(EventArgs e)
		{
			if (this.activeChanged!=null)
				this.activeChanged(this,e);
		}
		
		private EventHandler visibleChanged;
		protected virtual void OnVisibleChanged(EventArgs e)
		{
			if (this.visibleChanged!=null)
				this.visibleChanged(this,e);
		}
		
		private EventHandler enabledChanged;
		protected virtual void OnEnabledChanged(EventArgs e)
		{
			if (this.enabledChanged!=null)
				this.enabledChanged(this,e);
		}
		
		private EventHandler foreColorChanged;
		protected virtual void OnForeColorChanged(EventArgs e)
		{
			if (this.foreColorChanged!=null)
				this.foreColorChanged(this,e);
		}
		
		private EventHandler backColorChanged;
		protected virtual void OnBackColorChanged(EventArgs e)
		{
			if (this.backColorChanged!=null)
				this.backColorChanged(this,e);
		}
		
		private EventHandler inactiveForeColorChanged;
		protected virtual void OnInactiveForeColorChanged(EventArgs e)
		{
			if (this.inactiveForeColorChanged!=null)
				this.inactiveForeColorChanged(this,e);
		}
		
		private EventHandler inactiveBackColorChanged;
		protected virtual void OnInactiveBackColorChanged(EventArgs e)
		{
			if (this.inactiveBackColorChanged!=null)
				this.inactiveBackColorChanged(this,e);
		}
		
		private EventHandler fontChanged;
		protected virtual void OnFontChanged(EventArgs e)
		{
			if (this.fontChanged!=null)
				this.fontChanged(this,e);
		}
		
		private EventHandler inactiveFontChanged;
		protected virtual void OnInactiveFontChanged(EventArgs e)
		{
			if (this.inactiveFontChanged!=null)
				this.inactiveFontChanged(this,e);
		}
		
		private EventHandler maxWidthChanged;
		protected virtual void OnMaxWidthChanged(EventArgs e)
		{
			if (this.maxWidthChanged!=null)
				this.maxWidthChanged(this,e);
		}

		private EventHandler nameChanged;
		protected virtual void OnNameChanged(EventArgs e)
		{
			if (this.nameChanged!=null)
				this.nameChanged(this,e);
		}

		#endregion
	
		#region [ SETBOUNDS - RECALCULATE SIZE ]

		/// <summary>
		/// The width passed in is replaced at once by RecalculateSize, so only x, y and height are
		/// kept as given.
		/// </summary>
		internal void SetBounds(int x, int y, int width, int height,Graphics g)
		{
			bounds		= new Rectangle(x,y,width,height);
			RecalculateSize(g);
		}

		internal void RecalculateSize(Graphics g)
		{
			SizeF  size = g.MeasureString(this.name,(this.active)?this.font:this.inactiveFont,9999);
			// Math.Min uses the float overload here and the cast truncates the result. For
			// example, a name measuring 60.4 gives 68, while one measuring 200 is capped at the
			// default 150. Height is left unchanged.
			bounds.Width = (int)Math.Min(this.maxWidth,size.Width + 8);
		}
		#endregion

		#region [ PROPERTIES ]

		public  string Name
		{
			get { return this.name; }
			set
			{
				if (this.name!=value)
				{
					this.name = value;
					this.OnNameChanged(new EventArgs());
				}
			}
		}

		public Rectangle Bounds
		{
			get { return this.bounds; }
			// Bounds changes raise no event.
			set
			{
				if (this.bounds!=value)
				{
					this.bounds = value;
				}
			}
		}

		public bool Active
		{
			get { return this.active; }
			set
			{
				if (this.active!=value)
				{
					this.active = value;
					this.OnActiveChanged(new EventArgs());
				}
			}
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if (this.enabled!=value)
				{
					this.enabled = value;
					this.OnEnabledChanged(new EventArgs());
				}
			}
		}

		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (this.visible!=value)
				{
					this.visible = value;
					this.OnVisibleChanged(new EventArgs());
				}
			}
		}

		public Color ForeColor
		{
			get { return this.foreColor; }
			set
			{
				if (this.foreColor != value)
				{
					this.foreColor = value;
					this.OnForeColorChanged(new EventArgs());
				}
			}
		}

		public Color BackColor
		{
			get { return this.backColor; }
			set
			{
				if (this.backColor != value)
				{
					this.backColor = value;
					this.OnBackColorChanged(new EventArgs());
				}
			}
		}
		
		public Color InactiveForeColor
		{
			get { return this.inactiveForeColor; }
			set
			{
				if (this.inactiveForeColor != value)
				{
					this.inactiveForeColor = value;
					this.OnInactiveForeColorChanged(new EventArgs());
				}
			}
		}

		public Color InactiveBackColor
		{
			get { return this.inactiveBackColor; }
			set
			{
				if (this.inactiveBackColor != value)
				{
					this.inactiveBackColor = value;
					this.OnInactiveBackColorChanged(new EventArgs());
				}
			}
		}

		public Font Font
		{
			get { return this.font; }
			set
			{
				if (this.font!=value)
				{
					this.font = value;
					this.OnFontChanged(new EventArgs());
				}
			}
		}

		public Font InactiveFont
		{
			get { return this.inactiveFont; }
			set
			{
				if (this.inactiveFont!=value)
				{
					this.inactiveFont = value;
					this.OnInactiveFontChanged(new EventArgs());
				}
			}
		}

		public int MaxWidth
		{
			get { return this.maxWidth; }
			set
			{
				if (this.maxWidth!=value)
				{
					this.maxWidth = value;
					this.OnMaxWidthChanged(new EventArgs());
				}
			}
		}

		protected virtual Color DefaultForeColor
		{
			get { return SystemColors.ControlText; }
		}

		protected virtual Color DefaultBackColor
		{
			get { return SystemColors.Control; }
		}

		protected virtual Color DefaultInactiveForeColor
		{
			get { return SystemColors.ControlDarkDark; }
		}

		protected virtual Color DefaultInactiveBackColor
		{
			get { return SystemColors.Info; }
		}

		/// <summary>
		/// Each call creates a new Font, so every selector built from the defaults owns its own
		/// instance.
		/// </summary>
		protected virtual Font DefaultFont
		{
			get { return new Font("Tahoma",8.25f,FontStyle.Bold); }
		}

		protected virtual Font DefaultInactiveFont
		{
			get { return new Font("Tahoma",8.25f,FontStyle.Regular); }
		}

		protected virtual bool DefaultEnabled
		{
			get { return true; }
		}
		
		protected virtual bool DefaultVisible
		{
			get { return true; }
		}
		
		protected virtual int DefaultMaxWidth
		{
			get { return 150; }
		}

		#endregion

		#region [ ADD AND REMOVE EVENT HANDLERS ]

		/// <summary>
		/// These accessors store handlers in the private fields that the On* methods invoke.
		/// </summary>
		public event EventHandler ForeColorChanged 
		{
			add    { this.foreColorChanged += value; }
			remove { this.foreColorChanged -= value; }
		}

		public event EventHandler BackColorChanged
		{
			add    { this.backColorChanged += value; }
			remove { this.backColorChanged -= value; }
		}
		
		public event EventHandler InactiveForeColorChanged 
		{
			add    { this.inactiveForeColorChanged += value; }
			remove { this.inactiveForeColorChanged -= value; }
		}

		public event EventHandler InactiveBackColorChanged
		{
			add    { this.inactiveBackColorChanged += value; }
			remove { this.inactiveBackColorChanged -= value; }
		}

		public event EventHandler FontChanged
		{
			add    { this.fontChanged += value; }
			remove { this.fontChanged -= value; }
		}

		public event EventHandler InactiveFontChanged
		{
			add    { this.inactiveFontChanged += value; }
			remove { this.inactiveFontChanged -= value; }
		}

		public event EventHandler ActiveChanged
		{
			add    { this.activeChanged += value; }
			remove { this.activeChanged -= value; }
		}

		public event EventHandler EnabledChanged
		{
			add    { this.enabledChanged += value; }
			remove { this.enabledChanged -= value; }
		}

		public event EventHandler VisibleChanged
		{
			add    { this.visibleChanged += value; }
			remove { this.visibleChanged -= value; }
		}

		public event EventHandler MaxWidthChanged
		{
			add    { this.maxWidthChanged += value; }
			remove { this.maxWidthChanged -= value; }
		}

		public event EventHandler NameChanged
		{
			add    { this.nameChanged += value; }
			remove { this.nameChanged -= value; }
		}
		#endregion
	}
}
