using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>A check box drawn in the look of its <see cref="ControlStyle"/>; with
	/// <see cref="ThreeState"/> a click goes on from checked to indeterminate.</summary>
	public class PlusCheckBox : PlusCheckBase
	{
		#region Fields
		private CheckState checkState = CheckState.Unchecked;
		private bool threeState;
		#endregion

		#region Properties
		/// <summary>True when checked or indeterminate.</summary>
		[Category("Appearance"), DefaultValue(false)]
		public bool Checked
		{
			get { return checkState != CheckState.Unchecked; }
			set
			{
				if (value != Checked) CheckState = value ? CheckState.Checked : CheckState.Unchecked;
			}
		}

		/// <summary>The state of the check; Indeterminate is taken whatever <see cref="ThreeState"/> is.</summary>
		[Category("Appearance"), DefaultValue(CheckState.Unchecked)]
		public CheckState CheckState
		{
			get { return checkState; }
			set { checkState = value; Invalidate(); }
		}

		/// <summary>Whether a click passes through the indeterminate state.</summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool ThreeState
		{
			get { return threeState; }
			set { threeState = value; }
		}
		#endregion

		protected override void Toggle()
		{
			if (checkState == CheckState.Unchecked) CheckState = CheckState.Checked;
			else if (checkState == CheckState.Checked && threeState) CheckState = CheckState.Indeterminate;
			else CheckState = CheckState.Unchecked;
		}

		protected override void DrawGlyph(Graphics g, Rectangle r, ControlState state, Color pressedBorder)
		{
			ControlStylePaint.DrawCheckBox(g, r, ControlStyle, state, checkState);
			if (!pressedBorder.IsEmpty)
				using (Pen pen = new Pen(pressedBorder))
					g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
		}
	}
}
