using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Drawing;

namespace Pelmero.Windows.Forms
{
	/// <summary>A panel whose background is painted with a <see cref="BrushEx"/>.</summary>
	public class GradientPanel : Panel, IBrushNotify
	{
		private BrushEx backBrush;

		public GradientPanel()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer
				| ControlStyles.ResizeRedraw, true);
		}

		/// <summary>The brush that fills the panel; null fills it with BackColor.</summary>
		[Category("Appearance")]
		public BrushEx BackBrush
		{
			get { return backBrush; }
			set
			{
				if (backBrush != null && backBrush.NotifyItem == this) backBrush.NotifyItem = null;
				backBrush = value;
				if (backBrush != null) backBrush.NotifyItem = this;
				Invalidate();
			}
		}

		/// <summary>Repaints the panel with the changed brush.</summary>
		public void OnBrushChanged(BrushEx brush)
		{
			Invalidate();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (backBrush == null)
			{
				base.OnPaintBackground(e);
				return;
			}
			Rectangle r = ClientRectangle;
			e.Graphics.FillRectangle(backBrush.GetBrush(r), r);
		}
	}
}
