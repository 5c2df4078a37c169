/*
 * Tests the date picker combo demo. The first test clicks near a combo's right edge, where the
 * drop-down button sits, finds the drop-down among the form's visible owned forms and clicks a
 * grid cell at the centre of its rectangle. It then checks the written text, the drop-down's
 * closing, a combo without a button and the border colour on focus. The second test, under a
 * German culture, steps one typed date through every predefined format and checks what leaving the
 * box does with a bad date and a good one.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Pelmero.PlusSuite.Samples;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusDatePickerComboDemoTests
	{
		/// <summary>The picker of the drop-down that the combo's button shows over the form, if any.</summary>
		private static PlusDatePicker DroppedDown(Form form)
		{
			// The first visible owned form is taken, and its first control is assumed to be the
			// picker; null comes back when none is visible, which the no-button check relies on.
			foreach (Form owned in form.OwnedForms)
				if (owned.Visible)
					return (PlusDatePicker)owned.Controls[0];
			return null;
		}

		[Fact]
		public void PickingADateWritesItInTheComboFormat()
		{
			using (PlusDatePickerComboDemo form = new PlusDatePickerComboDemo())
			{
				form.Show();
				PlusDatePickerCombo combo = Field<PlusDatePickerCombo>(form, "plusDatePickerCombo7");
				Click(combo, combo.Width - 4, combo.Height / 2);
				PlusDatePicker picker = DroppedDown(form);
				Assert.NotNull(picker);

				// Cell 20 of the grid holds FirstVisibleDate plus 20 days, so the click and the
				// expected date name the same day.
				DateTime day = picker.FirstVisibleDate.AddDays(20);
				RectangleF cell = picker.CellRectangle(20);
				Click(picker, (int)(cell.X + cell.Width / 2), (int)(cell.Y + cell.Height / 2));
				Assert.Equal(day.ToString("MM-dd-yy"), combo.InputBox.Text);
				Assert.False(picker.FindForm().Visible);

				PlusDatePickerCombo noButton = Field<PlusDatePickerCombo>(form, "plusDatePickerCombo2");
				Click(noButton, noButton.Width - 4, noButton.Height / 2);
				Assert.Null(DroppedDown(form));

				PlusDatePickerCombo green = Field<PlusDatePickerCombo>(form, "plusDatePickerCombo4");
				Assert.Equal(green.BorderColorNormal.ToArgb(), Snapshot(green).GetPixel(0, 5).ToArgb());
				green.InputBox.Focus();
				Assert.Equal(green.BorderColorHot.ToArgb(), Snapshot(green).GetPixel(0, 5).ToArgb());
			}
		}

		[Fact]
		public void EachFormatRewritesTheTypedDateAndBadTextReverts()
		{
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			// A culture whose date separator is not '/' shows that the slashes are literal.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				using (PlusDatePickerComboDemo form = new PlusDatePickerComboDemo())
				{
					form.Show();
					PlusDatePickerCombo combo = Field<PlusDatePickerCombo>(form, "plusDatePickerCombo4");
					combo.InputBox.Text = "20040217";
					DateTime day = new DateTime(2004, 2, 17);
					string month = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(2);
					string[] expected = {
						day.ToString("d"), day.ToString("D"), "17 " + month + " 2004", "17 " + month + " 04",
						"17 " + CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(2) + " 04",
						"02-17,2004", "02-17-04", "02/17/04", "-04-02-17", "20040217", "2004*02" };
					// Each format is set by casting the loop index to DateFormats, so expected[i]
					// must be the text for the enum value numbered i, starting at 0.
					for (int i = 0; i < expected.Length; i++)
					{
						combo.PredefinedFormat = (DateFormats)i;
						Assert.Equal(expected[i], combo.InputBox.Text);
					}

					combo.PredefinedFormat = DateFormats.MMDDSlashyy;
					// The invalid 30 February becomes 02/01/04 on leave. A valid 12/24/99 is kept,
					// and the drop-down then opens with 24 December 1999 as its current date.
					combo.InputBox.Text = "02/30/04";
					Raise(combo.InputBox, "OnLeave", EventArgs.Empty);
					Assert.Equal("02/01/04", combo.InputBox.Text);
					combo.InputBox.Text = "12/24/99";
					Raise(combo.InputBox, "OnLeave", EventArgs.Empty);
					Assert.Equal("12/24/99", combo.InputBox.Text);
					Click(combo, combo.Width - 4, combo.Height / 2);
					Assert.Equal(new DateTime(1999, 12, 24), DroppedDown(form).CurrentDate);
				}
			}
			finally
			{
				// Restoring the culture in finally stops the German culture from leaking into
				// later tests on this thread, even when an assertion fails.
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}
	}
}
