using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Pelmero.Drawing;
using Pelmero.Windows.Forms.Docking.Utils;

namespace Pelmero.Windows.Forms.Docking.Theme
{
	/// <summary>
	/// The theme of the body containers of the tool and document windows: the brush behind their
	/// pages.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DockContainerTheme : ICloneable, IDisposable, IBrushNotify
	{
		#region Fields
		private bool		disposed;
		private DockTheme	dockTheme;
		private BrushEx		backBrush;
		#endregion

		#region Constructors
		/// <summary>
		/// Builds a theme with the default brush.
		/// </summary>
		public DockContainerTheme()
		{
			backBrush = DefaultBackBrush;
			backBrush.NotifyItem = this;
		}

		/// <summary>
		/// Builds a copy of the template with its own brush. A null template throws
		/// NullReferenceException.
		/// </summary>
		public DockContainerTheme(DockContainerTheme themeTemplate)
		{
			backBrush = new BrushEx(themeTemplate.BackBrush);
			backBrush.NotifyItem = this;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Links this theme to the dock theme its changes are reported to.
		/// </summary>
		internal void AssignDockTheme(DockTheme theme)
		{
			dockTheme = theme;
		}

		/// <summary>
		/// Tells the subscribers, then the owning dock theme, that a repaint is needed.
		/// </summary>
		public virtual void OnRepaintRequest()
		{
			if (RepaintRequest != null)
				RepaintRequest(this, EventArgs.Empty);

			if (dockTheme != null)
				dockTheme.NotifyRepaintRequest();
		}

		/// <summary>
		/// The brush is written with the invariant culture.
		/// </summary>
		public override string ToString()
		{
			return "[" + backBrush.ToString(CultureInfo.InvariantCulture) + "]";
		}

		/// <summary>
		/// Two container themes are equal when their brushes are.
		/// </summary>
		public override bool Equals(object obj)
		{
			DockContainerTheme other = obj as DockContainerTheme;
			if (other == null)
				return false;

			return other.BackBrush.Equals(BackBrush);
		}

		/// <summary>
		/// Returns the hash code of this instance.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Resets the BackBrush to its default value.
		/// </summary>
		public virtual void ResetBackBrush()
		{
			BackBrush = DefaultBackBrush;
		}

		/// <summary>
		/// Determines whether the BackBrush property needs to be serialized.
		/// </summary>
		protected internal virtual bool ShouldSerializeBackBrush()
		{
			return !backBrush.Equals(DefaultBackBrush);
		}
		#endregion

		#region Properties
		/// <summary>
		/// A new brush on every read, so a reset gives the theme a brush of its own.
		/// </summary>
		protected virtual BrushEx DefaultBackBrush
		{
			get
			{
				return new BrushEx(SystemColors.Control);
			}
		}

		/// <summary>
		/// Gets or sets the brush that paints the background of the containers.
		/// </summary>
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public virtual BrushEx BackBrush
		{
			get
			{
				return backBrush;
			}
			set
			{
				if (value == null)
					throw new ArgumentException(SR.GetString("brushExCannotBeNull"), "BackBrush");

				if (backBrush != value)
				{
					backBrush = value;
					backBrush.NotifyItem = this;
					OnRepaintRequest();
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the containers are requested to repaint.
		/// </summary>
		public event EventHandler RepaintRequest;
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Returns a copy with its own brush, no dock theme and no subscribers.
		/// </summary>
		public virtual object Clone()
		{
			return new DockContainerTheme(this);
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Releases the brush; a second call does nothing.
		/// </summary>
		public void Dispose()
		{
			if (!disposed)
			{
				backBrush.Dispose();
				disposed = true;
			}
		}
		#endregion

		#region IBrushNotify Members
		/// <summary>
		/// A change inside the brush only needs a repaint.
		/// </summary>
		public void OnBrushChanged(BrushEx brush)
		{
			OnRepaintRequest();
		}
		#endregion
	}
}
