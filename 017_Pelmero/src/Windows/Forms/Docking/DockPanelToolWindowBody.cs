/*
 * Panel that fills a docked tool window's body area and takes its appearance from the dock theme
 * when one is active. It finds its owning window and the dock model by walking its parent chain:
 * body container, then tool window, then root dock container. It uses that chain to make its
 * window active on focus or on a mouse press. While themed, the theme's values replace the stored
 * border and back-brush values when read, and the ShouldSerialize overrides keep those theme
 * values out of designer code.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using Pelmero.Windows.Forms.Design;
using Pelmero.Windows.Forms.Docking.Theme;
using Pelmero.Windows.Forms.Docking.Design;

namespace Pelmero.Windows.Forms.Docking
{
	[DefaultEvent("Click")]
	[ToolboxItem(false)]
	[Designer(typeof(DockPanelToolWindowBodyDesigner))]
	public class DockPanelToolWindowBody : ExtendedPanel, IThemed
	{
		/// <summary>
		/// True once either the base control reports disposal or Dispose(true) has run here.
		/// </summary>
		internal bool IsDisposedInternal
		{
			get
			{
				return IsDisposed || disposed;
			}
		}

		#region Members
		private bool disposed;
		/// <summary>
		/// Selector given at construction or later through SetSelector; this class only stores and
		/// exposes it.
		/// </summary>
		private DockToolWindowSelector selector;
		// Stores whether the theme is enabled or disabled
		private bool themeEnabled = true;
		#endregion

		#region Constructors
		public DockPanelToolWindowBody()
		{
			this.Border3DStyle = Border3DStyle.Flat;
			this.BackColor = Color.White;

			this.Dock = DockStyle.Fill;
		}

		public DockPanelToolWindowBody(DockToolWindowSelector selector)
		{
			this.Border3DStyle = Border3DStyle.Flat;
			this.BackColor = Color.White;

			this.selector = selector;

			this.Dock = DockStyle.Fill;
		}
		#endregion

		#region Overridings
		/// <summary>
		/// When focus arrives, makes the owning tool window the manager's active window. It is
		/// skipped when the manager already reports that window active, and the comparison reads
		/// the manager through this body's own Model, which walks the parent chain.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			if ((ParentWindow != null) &&
				(ParentWindow.Model != null) &&
				(ParentWindow.Model.Manager != null) &&
				(Model.Manager.ActiveWindow != ParentWindow))
			{
				ParentWindow.Model.Manager.SetActiveWindow(ParentWindow);
			}
		}

		/// <summary>
		/// On a press, activates the owning tool window through its Active flag. When the window
		/// sits in a DockContainer with a root manager, it also calls SetActiveWindow. The base
		/// handler runs afterwards, so listeners see the window already active.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			DockToolWindowBodyContainer container = Parent as DockToolWindowBodyContainer;
			if (container != null)
			{
				DockPanelToolWindow window = container.Parent as DockPanelToolWindow;
				if (!window.Active)
				{
					window.Active = true;

					DockContainer rootContainer = window.Parent as DockContainer;
					if (rootContainer != null)
					{
						DockManager manager = rootContainer.RootManager;
						if (manager != null)
						{
							manager.SetActiveWindow(window);
						}
					}
				}
			}

			// Bubble the event
			base.OnMouseDown(e);
		}
		#endregion

		#region Internals
		internal void SetSelector(DockToolWindowSelector selector)
		{
			this.selector = selector;
		}
		#endregion

		#region Shadowed properties
		/// <summary>
		/// While themed, returns false so the theme's colour, read back through the overridden
		/// getter, is not written into designer code; otherwise only a value that differs from the
		/// default is serialized.
		/// </summary>
		protected override bool ShouldSerializeFlatBorderColor()
		{
			// Make sure the property is not overwritten when using 
			// the Theme.
			if (IsThemed)
			{
				return false;
			}
			else
			{
				return (FlatBorderColor != DefaultFlatBorderColor);
			}
		}

		protected override bool ShouldSerializeBorder3DStyle()
		{
			// Make sure the property is not overwritten when using 
			// the Theme.
			if (IsThemed)
			{
				return false;
			}
			else
			{
				return (Border3DStyle != DefaultBorder3DStyle);
			}
		}

		protected override bool ShouldSerializeBorder3DSide()
		{
			// Make sure the property is not overwritten when using 
			// the Theme.
			if (IsThemed)
			{
				return false;
			}
			else
			{
				return (Border3DSide != DefaultBorder3DSide);
			}
		}
		#endregion

		#region Public properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockToolWindowSelector Selector
		{
			get
			{
				return selector;
			}
		}

		/// <summary>
		/// While themed, the getter returns the body theme's brush and ignores the stored one. The
		/// setter always stores into the base, so a set value shows again once the theme is
		/// disabled or removed.
		/// </summary>
		public override Pelmero.Drawing.BrushEx BackBrush
		{
			get
			{
				if (IsThemed)
				{
					return Theme.ToolWindowTheme.BodyTheme.BackBrush;
				}
				else
				{
					return base.BackBrush;
				}
			}
			set
			{
				base.BackBrush = value;
			}
		}

		/// <summary>
		/// Same theme-first rule as BackBrush: the theme's colour wins while themed, and the stored
		/// value is kept for when it is not.
		/// </summary>
		[TypeConverter(typeof(ColorConverter))]
		[Editor(typeof(PlusColorEditor), typeof(UITypeEditor))]
		public override Color FlatBorderColor
		{
			get
			{
				if (IsThemed)
				{
					return Theme.ToolWindowTheme.BodyTheme.FlatBorderColor;
				}
				else
				{
					return base.FlatBorderColor;
				}
			}
			set
			{
				base.FlatBorderColor = value;
			}
		}

		/// <summary>
		/// The getter always returns Middle, whatever was set; the setter still stores the value in
		/// the base.
		/// </summary>
		[TypeConverter(typeof(Border3DSideConverter))]
		[Editor(typeof(Border3DSideEditor), typeof(UITypeEditor))]
		public override Border3DSide Border3DSide
		{
			get
			{
				return Border3DSide.Middle;
			}
			set
			{
				base.Border3DSide = value;
			}
		}

		/// <summary>
		/// Casts Parent to DockToolWindowBodyContainer, that one's parent to DockPanelToolWindow
		/// and that one's parent to DockContainer. It returns null as soon as any step is missing
		/// or of another type, as happens before the body is parented.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DockModel Model
		{
			get
			{
				var container = Parent as DockToolWindowBodyContainer;
				if (container != null)
				{
					var window = container.Parent as DockPanelToolWindow;
					if (window != null)
					{
						var rootContainer = window.Parent as DockContainer;
						if (rootContainer != null)
						{
							return rootContainer.RootModel;
						}
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Two-step walk of the same chain; null when the body is not inside a
		/// DockToolWindowBodyContainer.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockPanelToolWindow ParentWindow
		{
			get
			{
				var container = Parent as DockToolWindowBodyContainer;
				if (container != null)
				{
					var window = container.Parent as DockPanelToolWindow;
					return window;
				}

				return null;
			}
		}
		#endregion

		#region Shadowed properties
		/// <summary>
		/// These shadowed members only hide layout and state properties from the property grid and
		/// from code completion; each accessor passes straight through to the base.
		/// </summary>
		[DefaultValue(typeof(DockStyle), "Fill")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override DockStyle Dock
		{
			get
			{
				return base.Dock;
			}
			set
			{
				base.Dock = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override AnchorStyles Anchor
		{
			get
			{
				return base.Anchor;
			}
			set
			{
				base.Anchor = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new int TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}
		#endregion
		#region IThemed implementation
		/// <summary>
		/// Gets a flag to indicate whether a theme is active or not.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsThemed
		{
			get
			{
				return (ThemeEnabled && Theme != null);
			}
		}

		/// <summary>
		/// Gets or sets the flag to indicate whether the theme is 
		/// enabled or not.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Behavior")]
		public bool ThemeEnabled
		{
			get
			{
				return themeEnabled;
			}
			// Invalidates so that switching between themed and stored appearance is repainted.
			set
			{
				themeEnabled = value;
				InvalidateWindow();
			}
		}

		/// <summary>
		/// Gets the active theme for the window or parent form.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DockTheme Theme
		{
			// A theme comes only from a parent window that is itself themed; otherwise the result
			// is null, which also makes IsThemed false.
			get
			{
				if (ParentWindow != null)
				{
					if (ParentWindow.IsThemed)
					{
						return ParentWindow.Theme;
					}
				}

				return null;
			}
		}
		#endregion

		#region Overridings
		/// <summary>
		/// The flag is set only on Dispose(true); the base Dispose still runs on every call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Make sure we only trigger disposed events once
			if (!disposed)
			{
				if (disposing)
				{
					// Remember that we have been disposed
					disposed = true;
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
