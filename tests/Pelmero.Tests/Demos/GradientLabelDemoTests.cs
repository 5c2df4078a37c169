using System.Drawing;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;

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
				Application.DoEvents();
				Assert.Equal(6, form.Controls.Count);

				Color label1Left = Snapshot(form, "gradientLabel1").GetPixel(4, 30);
				Assert.True(label1Left.R > 150 && label1Left.B < 100, "gradientLabel1 starts red");

				Bitmap label6 = Snapshot(form, "gradientLabel6");
				Assert.Equal(Color.FromArgb(255, 76, 76).ToArgb(), label6.GetPixel(20, 5).ToArgb());
				Assert.True(ContainsColor(label6, Color.FromArgb(255, 252, 0)), "gradientLabel6 paints its text with its ForeBrush");

				Pelmero.Windows.Forms.GradientLabel label4 = (Pelmero.Windows.Forms.GradientLabel)form.Controls["gradientLabel4"];
				Assert.Equal(SystemColors.ActiveCaption.ToArgb(), Snapshot(form, "gradientLabel4").GetPixel(0, 20).ToArgb());
				Assert.Equal(ContentAlignment.TopCenter, label4.TextAlignment);
			}
		}

		private static Bitmap Snapshot(Form form, string name)
		{
			Control label = form.Controls[name];
			Bitmap bitmap = new Bitmap(label.Width, label.Height);
			label.DrawToBitmap(bitmap, new Rectangle(0, 0, label.Width, label.Height));
			return bitmap;
		}

		private static bool ContainsColor(Bitmap bitmap, Color color)
		{
			for (int x = 0; x < bitmap.Width; x++)
				for (int y = 0; y < bitmap.Height; y++)
					if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()) return true;
			return false;
		}
	}
}
