using System;
using System.Drawing;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// The brush-based part of the selector tabs: the docking of the samples paints its tabs with
	/// <see cref="BrushEx"/> brushes, a normal and a selected font, a hot state and its own
	/// painting and layout hooks.
	/// </summary>
	public abstract partial class DockSelector : IDisposable
	{
		#region Non-public Fields ////////////////////////
		// The base constructor runs before any of these can be set, so each is taken from its
		// virtual default the first time it is read.
		private BrushEx backBrush;
		private BrushEx foreBrush;
		private BrushEx selectedBackBrush;
		private BrushEx selectedForeBrush;
		private Font selectedFont;
		private Image image;
		private bool hot;
		private bool disposed;
		#endregion ////////////////////////

		#region Constructors ////////////////////
		/// <summary>
		/// Creates a DockSelector with the given name and an image drawn before the text.
		/// </summary>
		/// <param name="name">
		/// The name of the DockSelector. Must not be empty.
		/// </param>
		/// <param name="image">
		/// The image of the tab, or null.
		/// </param>
		protected DockSelector(string name, Image image) : this(name)
		{
			this.image = image;
		}
		#endregion ////////////////////

		#region Brush and font properties ////////////////////////
		/// <summary>
		/// The brush that fills the tab while it is not selected.
		/// </summary>
		public virtual BrushEx BackBrush
		{
			get
			{
				if (backBrush == null)
					backBrush = DefaultBackBrush;
				return backBrush;
			}
			set
			{
				backBrush = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The brush of the text while the tab is not selected.
		/// </summary>
		public virtual BrushEx ForeBrush
		{
			get
			{
				if (foreBrush == null)
					foreBrush = DefaultForeBrush;
				return foreBrush;
			}
			set
			{
				foreBrush = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The brush that fills the selected tab.
		/// </summary>
		public virtual BrushEx SelectedBackBrush
		{
			get
			{
				if (selectedBackBrush == null)
					selectedBackBrush = DefaultSelectedBackBrush;
				return selectedBackBrush;
			}
			set
			{
				selectedBackBrush = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The brush of the text of the selected tab.
		/// </summary>
		public virtual BrushEx SelectedForeBrush
		{
			get
			{
				if (selectedForeBrush == null)
					selectedForeBrush = DefaultSelectedForeBrush;
				return selectedForeBrush;
			}
			set
			{
				selectedForeBrush = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The font of the selected tab. A new font can change the width of the tab, so the
		/// layout is refreshed.
		/// </summary>
		public virtual Font SelectedFont
		{
			get
			{
				if (selectedFont == null)
					selectedFont = DefaultSelectedFont;
				return selectedFont;
			}
			set
			{
				selectedFont = value;
				RefreshLayout();
			}
		}

		/// <summary>
		/// The image drawn before the text, or null. It takes room in the tab, so the layout is
		/// refreshed.
		/// </summary>
		public Image Image
		{
			get { return image; }
			set
			{
				image = value;
				RefreshLayout();
			}
		}

		/// <summary>
		/// Whether the mouse is over the tab.
		/// </summary>
		public virtual bool Hot
		{
			get { return hot; }
		}

		/// <summary>
		/// Set by the strip that holds the tab as the mouse enters and leaves it; a change
		/// repaints the tab.
		/// </summary>
		internal bool HotInternal
		{
			get { return hot; }
			set
			{
				if (hot != value)
				{
					hot = value;
					Invalidate();
				}
			}
		}
		#endregion ////////////////////////

		#region Default values ////////////////////////
		// The same colours as the 015 defaults: a tab that is not selected takes the inactive
		// pair, the selected one the active pair.

		/// <summary>
		/// Default BackBrush of the DockSelector. Can be overriden by derived classes.
		/// </summary>
		protected virtual BrushEx DefaultBackBrush
		{
			get { return new BrushEx(DefaultInactiveBackColor); }
		}

		/// <summary>
		/// Default ForeBrush of the DockSelector. Can be overriden by derived classes.
		/// </summary>
		protected virtual BrushEx DefaultForeBrush
		{
			get { return new BrushEx(DefaultInactiveForeColor); }
		}

		/// <summary>
		/// Default SelectedBackBrush of the DockSelector. Can be overriden by derived classes.
		/// </summary>
		protected virtual BrushEx DefaultSelectedBackBrush
		{
			get { return new BrushEx(DefaultBackColor); }
		}

		/// <summary>
		/// Default SelectedForeBrush of the DockSelector. Can be overriden by derived classes.
		/// </summary>
		protected virtual BrushEx DefaultSelectedForeBrush
		{
			get { return new BrushEx(DefaultForeColor); }
		}

		/// <summary>
		/// Default SelectedFont of the DockSelector. Can be overriden by derived classes.
		/// </summary>
		protected virtual Font DefaultSelectedFont
		{
			get { return DefaultFont; }
		}
		#endregion ////////////////////////

		#region Reset and ShouldSerialize ////////////////////////
		/// <summary>
		/// Sets BackBrush back to its default.
		/// </summary>
		public virtual void ResetBackBrush()
		{
			BackBrush = DefaultBackBrush;
		}

		/// <summary>
		/// Sets ForeBrush back to its default.
		/// </summary>
		public virtual void ResetForeBrush()
		{
			ForeBrush = DefaultForeBrush;
		}

		/// <summary>
		/// Sets SelectedBackBrush back to its default.
		/// </summary>
		public virtual void ResetSelectedBackBrush()
		{
			SelectedBackBrush = DefaultSelectedBackBrush;
		}

		/// <summary>
		/// Sets SelectedForeBrush back to its default.
		/// </summary>
		public virtual void ResetSelectedForeBrush()
		{
			SelectedForeBrush = DefaultSelectedForeBrush;
		}

		/// <summary>
		/// Sets Font back to its default.
		/// </summary>
		public virtual void ResetFont()
		{
			Font = DefaultFont;
		}

		/// <summary>
		/// Sets SelectedFont back to its default.
		/// </summary>
		public virtual void ResetSelectedFont()
		{
			SelectedFont = DefaultSelectedFont;
		}

		/// <summary>
		/// Sets TextAlignment back to its default.
		/// </summary>
		public virtual void ResetTextAlignment()
		{
			TextAlignment = DefaultTextAlignment;
		}

		/// <summary>
		/// Whether BackBrush differs from its default and is written by the designer.
		/// </summary>
		protected internal virtual bool ShouldSerializeBackBrush()
		{
			return !BackBrush.Equals(DefaultBackBrush);
		}

		/// <summary>
		/// Whether ForeBrush differs from its default and is written by the designer.
		/// </summary>
		protected internal virtual bool ShouldSerializeForeBrush()
		{
			return !ForeBrush.Equals(DefaultForeBrush);
		}

		/// <summary>
		/// Whether SelectedBackBrush differs from its default and is written by the designer.
		/// </summary>
		protected internal virtual bool ShouldSerializeSelectedBackBrush()
		{
			return !SelectedBackBrush.Equals(DefaultSelectedBackBrush);
		}

		/// <summary>
		/// Whether SelectedForeBrush differs from its default and is written by the designer.
		/// </summary>
		protected internal virtual bool ShouldSerializeSelectedForeBrush()
		{
			return !SelectedForeBrush.Equals(DefaultSelectedForeBrush);
		}

		/// <summary>
		/// Whether Font differs from its default and is written by the designer.
		/// </summary>
		protected internal virtual bool ShouldSerializeFont()
		{
			return !Font.Equals(DefaultFont);
		}

		/// <summary>
		/// Whether SelectedFont differs from its default and is written by the designer.
		/// </summary>
		protected internal virtual bool ShouldSerializeSelectedFont()
		{
			return !SelectedFont.Equals(DefaultSelectedFont);
		}

		/// <summary>
		/// Whether TextAlignment differs from its default and is written by the designer.
		/// </summary>
		protected internal virtual bool ShouldSerializeTextAlignment()
		{
			return TextAlignment != DefaultTextAlignment;
		}

		/// <summary>
		/// Gives the selector its BackBrush without repainting; for constructors, where the
		/// property itself may be overridden.
		/// </summary>
		protected void InternalSetBackBrush(BrushEx brush)
		{
			backBrush = brush;
		}

		/// <summary>
		/// Gives the selector its ForeBrush without repainting; for constructors.
		/// </summary>
		protected void InternalSetForeBrush(BrushEx brush)
		{
			foreBrush = brush;
		}
		#endregion ////////////////////////

		#region Layout and painting ////////////////////////
		/// <summary>
		/// Places the tab.
		/// </summary>
		public void SetBounds(Rectangle r)
		{
			Bounds = r;
		}

		/// <summary>
		/// Places the tab; a width of 0 sizes it to its text in the given font, with the image
		/// and the padding the tab paints around them.
		/// </summary>
		internal void SetBounds(int x, int y, int width, int height, Graphics g, Font font)
		{
			if (width == 0)
			{
				StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
				sf.FormatFlags |= StringFormatFlags.NoWrap;
				width = (int)Math.Ceiling(g.MeasureString(GetActualName(), font, 9999, sf).Width);
				sf.Dispose();
				if (image != null)
					width += image.Width + 4;
				width += 12;
			}
			Bounds = new Rectangle(x, y, width, height);
		}

		/// <summary>
		/// Places the tab without measuring it.
		/// </summary>
		internal void SetBoundsInternal(int x, int y, int width, int height)
		{
			Bounds = new Rectangle(x, y, width, height);
		}

		/// <summary>
		/// The text the tab shows; derived selectors may add to the name.
		/// </summary>
		internal virtual string GetActualName()
		{
			return Name;
		}

		/// <summary>
		/// Asks for the tab to be repainted. The selector is no control: derived classes pass
		/// this on to the control that holds them.
		/// </summary>
		protected virtual void Invalidate()
		{
		}

		/// <summary>
		/// Asks for the tabs to be laid out again after a change of size. Derived classes pass
		/// this on to the control that holds them.
		/// </summary>
		protected virtual void RefreshLayout()
		{
		}

		/// <summary>
		/// Paints the tab; called by the control that holds it. Without an override the tab is
		/// painted by <see cref="Paint(Graphics)"/>.
		/// </summary>
		protected internal virtual void OnPaint(Graphics g)
		{
			Paint(g);
		}
		#endregion ////////////////////////

		#region Dispose ////////////////////////
		/// <summary>
		/// Releases the brushes of the selector.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Releases the brushes of the selector; derived classes release their own parts and
		/// call this.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && !disposed)
			{
				disposed = true;
				if (backBrush != null)
					backBrush.Dispose();
				if (foreBrush != null)
					foreBrush.Dispose();
				if (selectedBackBrush != null)
					selectedBackBrush.Dispose();
				if (selectedForeBrush != null)
					selectedForeBrush.Dispose();
			}
		}
		#endregion ////////////////////////
	}
}
