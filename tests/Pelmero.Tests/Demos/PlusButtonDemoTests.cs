/*
 * Checks that two buttons of the button demo paint the look of their state. For one button, the
 * face colour at a fixed pixel is sampled before, during and after a press; for the other, the
 * top-middle pixel shows a ring colour only while the mouse is over it. PlusInput raises the mouse
 * events directly, without real input.
 */
using System.Drawing;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusButtonDemoTests
	{
		[Fact]
		public void TheButtonsShowTheLookOfTheirState()
		{
			using (Form form = new Pelmero.PlusSuite.Samples.PlusButtonDemo())
			{
				form.Show();
				Application.DoEvents();

				// "Styled 4": green face, light green while pressed.
				PlusButton styled4 = PlusInput.Find<PlusButton>(form, "plusButton12");
				Assert.Equal(Color.FromArgb(0, 193, 0).ToArgb(), Snapshot(styled4).GetPixel(10, 10).ToArgb());
				PlusInput.Enter(styled4);
				PlusInput.Down(styled4);
				Assert.Equal(Color.FromArgb(152, 255, 152).ToArgb(), Snapshot(styled4).GetPixel(10, 10).ToArgb());
				PlusInput.Up(styled4);
				PlusInput.Leave(styled4);
				Assert.Equal(Color.FromArgb(0, 193, 0).ToArgb(), Snapshot(styled4).GetPixel(10, 10).ToArgb());

				// "Standard XP Theme": the orange ring of the XP look only under the mouse.
				PlusButton xp = PlusInput.Find<PlusButton>(form, "plusButton16");
				Color ring = Color.FromArgb(248, 179, 48);
				// Before Enter the top-middle pixel must differ from the ring colour, so the
				// equality after Enter shows that hovering alone draws the ring.
				Assert.NotEqual(ring.ToArgb(), Snapshot(xp).GetPixel(xp.Width / 2, 1).ToArgb());
				PlusInput.Enter(xp);
				Assert.Equal(ring.ToArgb(), Snapshot(xp).GetPixel(xp.Width / 2, 1).ToArgb());
				PlusInput.Leave(xp);
			}
		}
	}
}
