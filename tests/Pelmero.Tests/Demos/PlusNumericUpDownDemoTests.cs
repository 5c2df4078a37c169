/*
 * Exercises the numeric up-down demo and a standalone PlusNumericUpDown. The demo checks drive the
 * spin buttons with clicks and the inner TextBox with keys, then check wrapping, rounding to the
 * shown decimals, clamping at the ends and read-only refusal of typed text. The standalone check
 * sets the range so that it squeezes the value, then reads FormatValue under each format setting.
 */
using System.Globalization;
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusNumericUpDownDemoTests
	{
		[Fact]
		public void ButtonsKeysAndTypingChangeTheValues()
		{
			using (Form form = new Pelmero.PlusSuite.Samples.PlusNumericUpDownDemo())
			{
				form.Show();
				Application.DoEvents();

				// #5: 0..10 by 2 from 5, wrapping; its buttons stand at the right, up above down.
				PlusNumericUpDown wrap = PlusInput.Find<PlusNumericUpDown>(form, "plusNumericUpDown5");
				// A point 5 pixels in from the right edge lies on the button column. A y of 3 hits
				// the upper (up) button and Height - 3 hits the lower (down) one.
				int x = wrap.Width - 5;
				// From 5 in steps of 2 the value goes to 7, then 9. The third click passes 10 and
				// wraps to 0, and the down click below wraps back to 10.
				for (int i = 0; i < 3; i++) Click(wrap, x, 3);
				Assert.Equal(0D, wrap.Value);
				Click(wrap, x, wrap.Height - 3);
				Assert.Equal(10D, wrap.Value);

				// #2: two decimals, step 0.5; typing is taken on Enter and rounded.
				PlusNumericUpDown twoDecimals = PlusInput.Find<PlusNumericUpDown>(form, "plusNumericUpDown2");
				TextBox edit = (TextBox)twoDecimals.Controls[0];
				// The text is written in the current culture so that its decimal separator is the
				// one the box parses.
				edit.Text = 1.236.ToString(CultureInfo.CurrentCulture);
				PlusInput.Key(edit, Keys.Enter);
				// Enter takes the typed 1.236, and two decimals round it to 1.24. An Up step of
				// 0.5 then gives 1.74.
				Assert.Equal(1.24, twoDecimals.Value);
				PlusInput.Key(edit, Keys.Up);
				Assert.Equal(1.74, twoDecimals.Value);
				Assert.Equal(1.74.ToString("#,##0.00", CultureInfo.CurrentCulture), edit.Text);
				// Text that does not parse is dropped on Enter, and the box shows the last value
				// again in its two-decimal format.
				edit.Text = "abc";
				PlusInput.Key(edit, Keys.Enter);
				Assert.Equal(1.74.ToString("#,##0.00", CultureInfo.CurrentCulture), edit.Text);

				// #4: steps of 0.1234 stay on four decimals, and stop at the ends.
				PlusNumericUpDown fourDecimals = PlusInput.Find<PlusNumericUpDown>(form, "plusNumericUpDown4");
				TextBox edit4 = (TextBox)fourDecimals.Controls[0];
				for (int i = 0; i < 3; i++) PlusInput.Key(edit4, Keys.Up);
				// Three steps of 0.1234 from 0 give 0.3702, kept on four decimals.
				Assert.Equal(0.3702, fourDecimals.Value);
				fourDecimals.Value = 99.95;
				// 99.95 + 0.1234 = 100.0734 lies past the maximum, so the value stops at 100.
				PlusInput.Key(edit4, Keys.Up);
				Assert.Equal(100D, fourDecimals.Value);

				// #9 is read-only: typing is refused, the arrows still work.
				PlusNumericUpDown readOnly = PlusInput.Find<PlusNumericUpDown>(form, "plusNumericUpDown9");
				TextBox edit9 = (TextBox)readOnly.Controls[0];
				// On the read-only box Enter leaves the value at 0 although the text reads 42.
				// Only the arrow key changes it.
				edit9.Text = "42";
				PlusInput.Key(edit9, Keys.Enter);
				Assert.Equal(0D, readOnly.Value);
				PlusInput.Key(edit9, Keys.Up);
				Assert.Equal(1D, readOnly.Value);
			}
		}

		[Fact]
		public void TheRangeHoldsTheValueAndTheFormatsShowIt()
		{
			using (PlusNumericUpDown box = new PlusNumericUpDown())
			{
				box.Minimum = -100;
				box.Value = -500;
				Assert.Equal(-100D, box.Value);
				box.Value = 50;
				// Lowering Maximum below the current 50 pulls the value down to 20.
				box.Maximum = 20;
				Assert.Equal(20D, box.Value);
				// Raising Minimum above Maximum lifts Maximum to 30 as well, and the value
				// follows.
				box.Minimum = 30;
				Assert.Equal(30D, box.Maximum);
				Assert.Equal(30D, box.Value);

				box.Maximum = 5000;
				// With no decimals, 1234.5 rounds up to 1235 rather than to the even 1234.
				box.Value = 1234.5;
				Assert.Equal(1235D, box.Value);
				// By default the text has thousand separators and no decimals, as "N0" gives.
				Assert.Equal(1235.0.ToString("N0", CultureInfo.CurrentCulture), box.FormatValue());
				box.ThousandSeparator = false;
				Assert.Equal("1235", box.FormatValue());
				box.SpecialFormat = SpecialNumericFormat.TwoDecimalSeparator;
				Assert.Equal(1235.0.ToString("#,##0.00", CultureInfo.CurrentCulture), box.FormatValue());
			}
		}
	}
}
