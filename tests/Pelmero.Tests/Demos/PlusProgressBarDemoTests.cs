/*
 * Checks the progress bar demo's Start/Stop button, which animates the bars, and checks the value
 * clamping and fill geometry of a standalone PlusProgressBar. The animation checks pump the
 * message loop for a fixed time so that the timer's ticks can run. They then confirm that the
 * bar's value stops changing after Stop or after a tab switch.
 */
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusProgressBarDemoTests
	{
		/// <summary>
		/// Waits a span of wall-clock time while processing window messages every 5 ms, so that
		/// timer events raised in that span are handled.
		/// </summary>
		private static void Run(int milliseconds)
		{
			System.DateTime end = System.DateTime.Now.AddMilliseconds(milliseconds);
			while (System.DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
		}

		[Fact]
		public void StartAnimatesTheBarsAndStopOrATabSwitchHaltsThem()
		{
			using (Form form = new Pelmero.PlusSuite.Samples.PlusProgressBarDemo())
			{
				form.Show();
				Application.DoEvents();
				PlusButton start = PlusInput.Find<PlusButton>(form, "plusButton1");
				PlusProgressBar bar7 = PlusInput.Find<PlusProgressBar>(form, "plusProgressBar7");
				Assert.Equal(50, bar7.Value);

				// Space presses the button, which starts the animation and changes its caption to
				// Stop.
				PlusInput.Key(start, Keys.Space);
				Assert.Equal("Stop", start.Text);
				// Maximum 60, step 10: it moves and stays in range (it passes 50 again on its way).
				Assert.True(Pump(() => bar7.Value != 50));
				Assert.InRange(bar7.Value, 0, 60);

				PlusInput.Key(start, Keys.Space);
				Assert.Equal("Start", start.Text);
				// The value is read right after Stop, and after 100 ms of pumped messages it must
				// be the same.
				int stopped = bar7.Value;
				Run(100);
				Assert.Equal(stopped, bar7.Value);

				PlusInput.Key(start, Keys.Space);
				TabControl tabs = PlusInput.Find<TabControl>(form, "tabDemo");
				// Switching the tab while the bars run stops them and puts the caption back to
				// Start.
				tabs.SelectedIndex = 1;
				Assert.Equal("Start", start.Text);
				stopped = bar7.Value;
				Run(100);
				Assert.Equal(stopped, bar7.Value);
			}
		}

		[Fact]
		public void TheValueStaysInRangeAndFillsItsShare()
		{
			using (PlusProgressBar bar = new PlusProgressBar())
			{
				bar.Size = new System.Drawing.Size(104, 24);
				// Values past either end are clamped, so 250 gives 100 and 100 - 500 gives 0.
				bar.Value = 250;
				Assert.Equal(100, bar.Value);
				bar.Value -= 500;
				Assert.Equal(0, bar.Value);
				bar.Value = 80;
				bar.Maximum = 60;
				Assert.Equal(60, bar.Value);
				// A Minimum above Maximum raises Maximum to match, and the value moves to 70.
				bar.Minimum = 70;
				Assert.Equal(70, bar.Maximum);
				Assert.Equal(70, bar.Value);

				bar.Minimum = 0;
				bar.Maximum = 200;
				bar.Value = 50;
				// Frame 1 and gaps 2 leave a band of 98 x 18; a quarter of it is done.
				Assert.Equal(new System.Drawing.Rectangle(3, 3, 24, 18), bar.DoneRectangle);
				bar.Orientation = Orientation.Vertical;
				// Vertically the quarter is 18 / 4 = 4.5, cut to 4, filled from the bottom of the
				// band, so y = 3 + 18 - 4 = 17.
				Assert.Equal(new System.Drawing.Rectangle(3, 17, 98, 4), bar.DoneRectangle);
			}
		}
	}
}
