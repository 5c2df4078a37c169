using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelmero.Drawing;

namespace Pelmero.Windows.Forms.Docking
{
	/// <summary>
	/// A panel whose background is painted with a <see cref="BrushEx"/>.
	/// </summary>
	[ToolboxItem(false)]
	public class PanelEx : Panel
	{
		#region Fields
		private BrushEx backBrush;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a panel painted with the default brush.
		/// </summary>
		public PanelEx()
		{
			backBrush = DefaultBackBrush;
			SetStyle(ControlStyles.ResizeRedraw, true);
		}
		#endregion

		#region Properties
		/// <summary>
		/// The brush that paints the background.
		/// </summary>
		[Category("Appearance"), Description("The brush that paints the background.")]
		public virtual BrushEx BackBrush
		{
			get { return backBrush; }
			set
			{
				backBrush = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The brush of a new panel.
		/// </summary>
		protected virtual BrushEx DefaultBackBrush
		{
			get { return new BrushEx(SystemColors.Control); }
		}

		/// <summary>
		/// Sets BackBrush back to its default.
		/// </summary>
		public virtual void ResetBackBrush()
		{
			BackBrush = DefaultBackBrush;
		}

		/// <summary>
		/// Whether the panel's own brush differs from its default; a brush a derived class shows
		/// in its place (a theme's) is not the panel's to write out.
		/// </summary>
		protected virtual bool ShouldSerializeBackBrush()
		{
			return !DefaultBackBrush.Equals(backBrush);
		}
		#endregion

		#region Painting
		/// <summary>
		/// Fills the panel with the BackBrush, then raises Paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			BrushEx brush = BackBrush;
			if (brush != null)
				e.Graphics.FillRectangle(brush.GetBrush(ClientRectangle), ClientRectangle);
			base.OnPaint(e);
		}
		#endregion
	}
}
