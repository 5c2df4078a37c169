/*
 * A button that draws nothing itself: OnPaint skips the base and only raises Painting, so without
 * a subscriber the button stays blank.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Pelmero.Web.Docking
{
	 [ToolboxItem(false)]
	public class DockSpecialButton : Button
	{
		public DockSpecialButton()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer,true);

            ForeColor = System.Drawing.SystemColors.ControlDarkDark;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (Painting != null)
				Painting(this,e);
		}

		public event	PaintEventHandler Painting;
	}
}
