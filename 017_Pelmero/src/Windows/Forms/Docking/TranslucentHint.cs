/*
 * Transparent window shown as a docking hint. MoveAway saves the window's location and parks it at
 * -1000,-1000, and MoveBack restores that location with the current size. The movedAway flag makes
 * repeated calls to either method do nothing.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Pelmero.Windows.Forms.Docking
{
	sealed class TranslucentHint : TransparentWindow
	{
		#region Members
		private Point savedPoint;
		private bool movedAway;
		#endregion

		#region Constructors
		public TranslucentHint()
		{
		}
		#endregion

		#region Public methods and members
		public void MoveAway()
		{
			if (!movedAway)
			{
				savedPoint = DesktopBounds.Location;
				MoveWindow(-1000, -1000);
				movedAway = true;
			}
		}

		public void MoveBack()
		{
			if (movedAway)
			{
				DesktopBounds = new Rectangle(savedPoint, DesktopBounds.Size);
				movedAway = false;
			}
		}

		public void ShowHint()
		{
			ShowHint(0, 0);
		}

		public void ShowHint(int x, int y)
		{
			Show(x, y, 95);
		}

		public void HideHint()
		{
			Hide();
		}
		#endregion

		#region Overridings
		/// <summary>
		/// Fills the window with the active caption colour and outlines it with the control colour;
		/// an empty rectangle draws nothing.
		/// </summary>
		protected override void Draw(Graphics g, Rectangle rectWin)
		{
			if (!rectWin.IsEmpty)
			{
				g.FillRectangle(SystemBrushes.ActiveCaption, rectWin);
				g.DrawRectangle(SystemPens.Control, rectWin);
			}
		}
		#endregion

		#region Public properties
		public bool IsAway
		{
			get
			{
				return movedAway;
			}
		}
		#endregion
	}
}
