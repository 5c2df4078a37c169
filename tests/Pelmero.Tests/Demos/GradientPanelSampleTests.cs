/*
 * Drives the gradient panel sample. Clicking a panel, raised straight through its OnClick, must
 * put that panel in the property grid, and changing its brush must repaint it. The second test
 * checks that a brush value outside zero to one is refused both by the property's converter, which
 * is how the grid reads typed text, and by the setter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Drawing;
using Pelmero.PlusSuite.Samples;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class GradientPanelSampleTests
	{
		[Fact]
		public void AClickedPanelGoesToTheGridAndItsEditsRepaintIt()
		{
			using (GradientPanelSample form = new GradientPanelSample())
			{
				form.Show();
				PropertyGrid grid = Field<PropertyGrid>(form, "propertyGrid1");
				GradientPanel inner = Field<GradientPanel>(form, "gradientPanel10");
				Raise(inner, "OnClick", EventArgs.Empty);
				Assert.Same(inner, grid.SelectedObject);
				Assert.Equal(SystemColors.Window.ToArgb(), Snapshot(inner).GetPixel(20, 20).ToArgb());

				GradientPanel panel = Field<GradientPanel>(form, "gradientPanel1");
				Raise(panel, "OnClick", EventArgs.Empty);
				Assert.Same(panel, grid.SelectedObject);
				// Paints are counted by the handler, and the DoEvents pass flushes paints still
				// pending from the click. The reset that follows means only paints caused by the
				// brush change are counted.
				int paints = 0;
				panel.Paint += delegate { paints++; };
				Application.DoEvents();
				paints = 0;
				panel.BackBrush.GradientMode = BrushGradientMode.Solid;
				Assert.True(Pump(() => paints > 0), "a change of the brush repaints the panel");
				// After the switch to a solid brush, the middle pixel of the panel is red.
				Assert.Equal(Color.Red.ToArgb(), Snapshot(panel).GetPixel(panel.Width / 2, panel.Height / 2).ToArgb());
			}
		}

		[Fact]
		public void ABrushValueOutsideZeroToOneIsRefused()
		{
			using (GradientPanelSample form = new GradientPanelSample())
			{
				form.Show();
				PropertyGrid grid = Field<PropertyGrid>(form, "propertyGrid1");
				GradientPanel panel = Field<GradientPanel>(form, "gradientPanel2");
				Raise(panel, "OnClick", EventArgs.Empty);
				BrushEx brush = ((GradientPanel)grid.SelectedObject).BackBrush;
				// The grid reads the typed text through the property's converter, then sets it.
				PropertyDescriptor focus = TypeDescriptor.GetProperties(brush)["BellShapeFocus"];
				Assert.Throws<ArgumentOutOfRangeException>(() => focus.Converter.ConvertFromString("5"));
				Assert.Throws<ArgumentOutOfRangeException>(() => brush.BellShapeFocus = 5);
				// After both refusals the focus is still 0.5, so the rejected value was not
				// stored.
				Assert.Equal(0.5f, brush.BellShapeFocus);
			}
		}
	}
}
