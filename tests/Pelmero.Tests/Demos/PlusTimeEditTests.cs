using System;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusTimeEditTests
	{
		private static readonly DateTime Designed = new DateTime(2005, 6, 25, 16, 11, 45);

		private static void Key(PlusTimePicker picker, Keys key)
		{
			Raise(picker, "OnKeyDown", new KeyEventArgs(key));
		}

		private static void Type(PlusTimePicker picker, string digits)
		{
			foreach (char c in digits)
				Raise(picker, "OnKeyPress", new KeyPressEventArgs(c));
		}

		[Fact]
		public void TheShownFieldsAreEditedByKeysDigitsAndSpinButtons()
		{
			using (Form form = new global::PlusTimeEdit.Form1())
			{
				form.Show();
				PlusTimePicker full = Field<PlusTimePicker>(form, "plusTimePicker1");
				Assert.Equal(Designed, full.CurrentTime);
				Key(full, Keys.Right);
				Key(full, Keys.Right);
				Key(full, Keys.Up);
				Assert.Equal(Designed.AddSeconds(1), full.CurrentTime);
				Key(full, Keys.Left);
				Type(full, "07");
				Assert.Equal(new DateTime(2005, 6, 25, 16, 7, 46), full.CurrentTime);

				PlusTimePicker noSeconds = Field<PlusTimePicker>(form, "plusTimePicker5");
				Key(noSeconds, Keys.Right);
				Key(noSeconds, Keys.Right);
				Key(noSeconds, Keys.Up);
				Assert.Equal(Designed.AddMinutes(1), noSeconds.CurrentTime);

				PlusTimePicker noMinutes = Field<PlusTimePicker>(form, "plusTimePicker9");
				Key(noMinutes, Keys.Right);
				Click(noMinutes, noMinutes.Width - 4, 4);
				Assert.Equal(Designed.AddSeconds(1), noMinutes.CurrentTime);
				Click(noMinutes, noMinutes.Width - 4, noMinutes.Height - 4);
				Click(noMinutes, noMinutes.Width - 4, noMinutes.Height - 4);
				Assert.Equal(Designed.AddSeconds(-1), noMinutes.CurrentTime);

				PlusTimePicker hot = Field<PlusTimePicker>(form, "plusTimePicker16");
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
				Key(picker, Keys.Right);
				Key(picker, Keys.Right);
				for (int i = 0; i < 15; i++)
					Key(picker, Keys.Up);
				Assert.Equal(new DateTime(2005, 6, 25, 16, 11, 0), picker.CurrentTime);
				Key(picker, Keys.Down);
				Assert.Equal(new DateTime(2005, 6, 25, 16, 11, 59), picker.CurrentTime);

				Key(picker, Keys.Left);
				Key(picker, Keys.Left);
				Key(picker, Keys.Left);
				Type(picker, "00");
				Key(picker, Keys.Down);
				Assert.Equal(new DateTime(2005, 6, 25, 23, 11, 59), picker.CurrentTime);
				Type(picker, "29");
				Assert.Equal(9, picker.CurrentTime.Hour);
				Type(picker, "2");
				Type(picker, "3");
				Assert.Equal(23, picker.CurrentTime.Hour);
			}
		}
	}
}
