using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>A radio button drawn in the look of its <see cref="ControlStyle"/>; checking it
	/// unchecks the other radio buttons of its container.</summary>
	public class PlusRadioButton : PlusCheckBase
	{
		private bool isChecked;

		/// <summary>Whether the button is the chosen one of its container.</summary>
		[Category("Appearance"), DefaultValue(false)]
		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				if (value && Parent != null)
					foreach (Control sibling in Parent.Controls)
					{
						PlusRadioButton radio = sibling as PlusRadioButton;
						if (radio != null && radio != this) radio.Checked = false;
					}
				Invalidate();
			}
		}

		protected override void Toggle()
		{
			Checked = true;
		}

		protected override void DrawGlyph(Graphics g, Rectangle r, ControlState state, Color pressedBorder)
		{
			ControlStylePaint.DrawRadioButton(g, r, ControlStyle, state, isChecked);
			if (pressedBorder.IsEmpty) return;
			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = new Pen(pressedBorder))
				g.DrawEllipse(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
			g.SmoothingMode = mode;
		}
	}
}
