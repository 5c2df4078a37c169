/*
 * Shows the gradient label demo form and samples snapshots of its labels: colours at fixed pixels,
 * a search for the text colour anywhere in one label, and one label's alignment property.
 */
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class GradientLabelDemoTests
	{
		[Fact]
		public void TheDemoFormPaintsItsSixLabels()
		{
			using (Form form = new global::GradientLabel.Form1())
			{
				form.Show();
				// One DoEvents pass lets the shown form handle pending messages; each Snapshot
				// then draws the control into its own bitmap.
				Application.DoEvents();
				Assert.Equal(6, form.Controls.Count);

				Color label1Left = Snapshot(form.Controls["gradientLabel1"]).GetPixel(4, 30);
				Assert.True(label1Left.R > 150 && label1Left.B < 100, "gradientLabel1 starts red");

				Bitmap label6 = Snapshot(form.Controls["gradientLabel6"]);
				Assert.Equal(Color.FromArgb(255, 76, 76).ToArgb(), label6.GetPixel(20, 5).ToArgb());
				// Contains scans every pixel, so this passes wherever the text is drawn, as long
				// as at least one pixel has exactly that colour.
				Assert.True(Contains(label6, c => c.ToArgb() == Color.FromArgb(255, 252, 0).ToArgb()), "gradientLabel6 paints its text with its ForeBrush");

				Pelmero.Windows.Forms.GradientLabel label4 = (Pelmero.Windows.Forms.GradientLabel)form.Controls["gradientLabel4"];
				Assert.Equal(SystemColors.ActiveCaption.ToArgb(), Snapshot(label4).GetPixel(0, 20).ToArgb());
				Assert.Equal(ContentAlignment.TopCenter, label4.TextAlignment);
			}
		}
	}
}
