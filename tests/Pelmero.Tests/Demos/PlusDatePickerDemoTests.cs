/*
 * Tests the date picker demo. Every calendar opens showing February 2004 with the 17th current.
 * Clicks near the top corners browse months without moving the current date, and picking a cell
 * from a neighbouring month shows that month. Two calendars' colours are sampled. The theory
 * checks that the grid's first cell follows the culture's first day of the week and that cells
 * after the month's end use the other-month colour.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using Pelmero.PlusSuite.Samples;
using Pelmero.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusDatePickerDemoTests
	{
		/// <summary>The month the picker shows: its grid's third week always lies in it.</summary>
		private static DateTime Shown(PlusDatePicker picker)
		{
			// FirstVisibleDate is the grid's first cell, and the cell 14 days later falls in the
			// third week. Example: a grid starting 26 January 2004 gives 9 February, and so 1
			// February.
			DateTime day = picker.FirstVisibleDate.AddDays(14);
			return new DateTime(day.Year, day.Month, 1);
		}

		[Fact]
		public void CalendarsOpenOnTheDesignedDayAndBrowseAndPick()
		{
			using (PlusDatePickerDemo form = new PlusDatePickerDemo())
			{
				form.Show();
				for (int i = 1; i <= 6; i++)
				{
					PlusDatePicker each = Field<PlusDatePicker>(form, "plusDatePicker" + i);
					Assert.Equal(new DateTime(2004, 2, 1), Shown(each));
					Assert.Equal(new DateTime(2004, 2, 17), each.CurrentDate);
				}

				PlusDatePicker picker = Field<PlusDatePicker>(form, "plusDatePicker1");
				// A click at the top right moves the view forward one month and one at the top
				// left moves it back. From March, two back clicks give January, while CurrentDate
				// stays the 17 February.
				Click(picker, picker.Width - 5, 5);
				Assert.Equal(new DateTime(2004, 3, 1), Shown(picker));
				Click(picker, 5, 5);
				Click(picker, 5, 5);
				Assert.Equal(new DateTime(2004, 1, 1), Shown(picker));
				Assert.Equal(new DateTime(2004, 2, 17), picker.CurrentDate);

				// The last cell of January's grid is a February day: picking it shows February.
				RectangleF cell = picker.CellRectangle(41);
				DateTime day = picker.FirstVisibleDate.AddDays(41);
				Click(picker, (int)(cell.X + cell.Width / 2), (int)(cell.Y + cell.Height / 2));
				Assert.Equal(day, picker.CurrentDate);
				Assert.Equal(new DateTime(2004, 2, 1), Shown(picker));

				PlusDatePicker red = Field<PlusDatePicker>(form, "plusDatePicker3");
				RectangleF redCell = red.CellRectangle(10);
				Assert.Equal(Color.Red.ToArgb(), Snapshot(red).GetPixel((int)redCell.X + 1, (int)redCell.Y + 1).ToArgb());
				Color trueBlueHeader = Snapshot(Field<PlusDatePicker>(form, "plusDatePicker6")).GetPixel(30, 3);
				Assert.True(trueBlueHeader.B > 150 && trueBlueHeader.R < 120, "TrueBlue paints a blue header");
			}
		}

		/// <summary>
		/// 1 February 2004 was a Sunday, so the Sunday-first en-US grid starts on it, while the
		/// Monday-first de-DE grid starts on Monday 26 January.
		/// </summary>
		[Theory]
		[InlineData("en-US", 2004, 2, 1)]
		[InlineData("de-DE", 2004, 1, 26)]
		public void TheGridStartsWithTheWeekTheMonthStartsIn(string culture, int year, int month, int day)
		{
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
			try
			{
				using (PlusDatePickerDemo form = new PlusDatePickerDemo())
				{
					form.Show();
					PlusDatePicker picker = Field<PlusDatePicker>(form, "plusDatePicker1");
					DateTime first = new DateTime(year, month, day);
					Assert.Equal(first, picker.FirstVisibleDate);

					Bitmap shot = Snapshot(picker);
					// This is the cell index of 29 February, the last day of the leap month; the
					// next index is 1 March. Example: under de-DE, 26 January plus 34 days is 29
					// February, and under en-US the index is 28.
					int february29 = (new DateTime(2004, 2, 29) - first).Days;
					RectangleF inMonth = picker.CellRectangle(february29);
					RectangleF nextMonth = picker.CellRectangle(february29 + 1);
					Assert.Equal(picker.BackColor.ToArgb(), shot.GetPixel((int)inMonth.X + 1, (int)inMonth.Y + 1).ToArgb());
					Assert.Equal(picker.OtherMonthBackColor.ToArgb(), shot.GetPixel((int)nextMonth.X + 1, (int)nextMonth.Y + 1).ToArgb());
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}
	}
}
