/*
 * Paints a notice in place of normal content: the clipped area is filled black and the message is
 * drawn in red 8-point Arial, centred both ways within that area.
 */
using System.Drawing;
using System.Windows.Forms; 

namespace Pelmero.PlusDock
{
	class LicensePainter
	{
		private LicensePainter()
		{ }

		internal static void PaintNoLicense(PaintEventArgs e)
		{
			string sFinal = "No license found.";

			e.Graphics.FillRectangle(Brushes.Black, e.ClipRectangle);

			StringFormat format = new StringFormat(StringFormat.GenericTypographic);

			format.Alignment	 = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;

			e.Graphics.DrawString(sFinal, new Font("Arial", 8), Brushes.Red, e.ClipRectangle, format);

			format.Dispose();
		}
	}
}
