/*
 * Drives the time pickers of the time edit demo with arrow keys, digits and spin-button clicks.
 * Each change is checked against the time the form starts with. The checks cover the hidden-field
 * variants, wrapping of a field without carrying into the next, clamping of typed hours, and the
 * border colour switching on mouse enter.
 */
using System;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusTimeEditTests
	{
		/// <summary>
		/// The time the demo's pickers show when the form opens. Every expected time is built from
		/// it.
		/// </summary>
		private static readonly DateTime Designed = new DateTime(2005, 6, 25, 16, 11, 45);

		[Fact]
		public void TheShownFieldsAreEditedByKeysDigitsAndSpinButtons()
		{
			using (Form form = new global::PlusTimeEdit.Form1())
			{
				form.Show();
				PlusTimePicker full = Field<PlusTimePicker>(form, "plusTimePicker1");
				Assert.Equal(Designed, full.CurrentTime);
				// Two Rights move from hours to seconds, and Up adds one second there.
				PlusInput.KeyDown(full, Keys.Right);
				PlusInput.KeyDown(full, Keys.Right);
				PlusInput.KeyDown(full, Keys.Up);
				Assert.Equal(Designed.AddSeconds(1), full.CurrentTime);
				PlusInput.KeyDown(full, Keys.Left);
				// Left goes back to minutes, and the two typed digits set them to 7. The second of
				// 46 from before stays.
				PlusInput.Type(full, "07");
				Assert.Equal(new DateTime(2005, 6, 25, 16, 7, 46), full.CurrentTime);

				PlusTimePicker noSeconds = Field<PlusTimePicker>(form, "plusTimePicker5");
				PlusInput.KeyDown(noSeconds, Keys.Right);
				PlusInput.KeyDown(noSeconds, Keys.Right);
				PlusInput.KeyDown(noSeconds, Keys.Up);
				// On the picker without seconds the same keys end on minutes, so Up adds a minute.
				Assert.Equal(Designed.AddMinutes(1), noSeconds.CurrentTime);

				PlusTimePicker noMinutes = Field<PlusTimePicker>(form, "plusTimePicker9");
				// With minutes hidden, one Right reaches the seconds. Clicks near the top right
				// and bottom right corners hit the up and down spin buttons: up once, then down
				// twice, gives -1 s in all.
				PlusInput.KeyDown(noMinutes, Keys.Right);
				Click(noMinutes, noMinutes.Width - 4, 4);
				Assert.Equal(Designed.AddSeconds(1), noMinutes.CurrentTime);
				Click(noMinutes, noMinutes.Width - 4, noMinutes.Height - 4);
				Click(noMinutes, noMinutes.Width - 4, noMinutes.Height - 4);
				Assert.Equal(Designed.AddSeconds(-1), noMinutes.CurrentTime);

				PlusTimePicker hot = Field<PlusTimePicker>(form, "plusTimePicker16");
				// Pixel (0, 5) is on the left border. It changes from the normal to the hot border
				// colour once OnMouseEnter is raised.
				Assert.Equal(hot.BorderColorNormal.ToArgb(), Snapshot(hot).GetPixel(0, 5).ToArgb());
				Raise(hot, "OnMouseEnter", EventArgs.Empty);
				Assert.Equal(hot.BorderColorHot.ToArgb(), Snapshot(hot).GetPixel(0, 5).ToArgb());
			}
		}

		[Fact]
		public void FieldsWrapAtTheirEndsWithoutCarryAndDigitsStayInRange()
		{
			using (Form form = new global::PlusTimeEdit.Form1())
			{
				form.Show();
				PlusTimePicker picker = Field<PlusTimePicker>(form, "plusTimePicker2");
				PlusInput.KeyDown(picker, Keys.Right);
				PlusInput.KeyDown(picker, Keys.Right);
				// Fifteen steps from 45 reach 60. The seconds wrap to 0 and the minute stays 11,
				// with no carry.
				for (int i = 0; i < 15; i++)
					PlusInput.KeyDown(picker, Keys.Up);
				Assert.Equal(new DateTime(2005, 6, 25, 16, 11, 0), picker.CurrentTime);
				PlusInput.KeyDown(picker, Keys.Down);
				Assert.Equal(new DateTime(2005, 6, 25, 16, 11, 59), picker.CurrentTime);

				// Three Lefts from the seconds leave the focus on the hours. After "00", Down
				// wraps hour 0 to 23 on the same day.
				PlusInput.KeyDown(picker, Keys.Left);
				PlusInput.KeyDown(picker, Keys.Left);
				PlusInput.KeyDown(picker, Keys.Left);
				PlusInput.Type(picker, "00");
				PlusInput.KeyDown(picker, Keys.Down);
				Assert.Equal(new DateTime(2005, 6, 25, 23, 11, 59), picker.CurrentTime);
				// 29 is no hour, so the second digit replaces the first and leaves 9. Typed one
				// key at a time, 2 then 3 give 23.
				PlusInput.Type(picker, "29");
				Assert.Equal(9, picker.CurrentTime.Hour);
				PlusInput.Type(picker, "2");
				PlusInput.Type(picker, "3");
				Assert.Equal(23, picker.CurrentTime.Hour);
			}
		}
	}
}
