/*
 * Checks, for each of three demo forms, that focusing the description text box on the description
 * tab ends with the focus on the form's button. The test waits by pumping the message loop for up
 * to two seconds, so a focus change made later through posted messages still counts.
 */
using System;
using System.Windows.Forms;
using Pelmero.PlusSuite.Samples;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class DescriptionFocusTests
	{
		[Theory]
		[InlineData(typeof(PopupPanelDemo))]
		[InlineData(typeof(PlusDatePickerDemo))]
		[InlineData(typeof(PlusDatePickerComboDemo))]
		public void TheDescriptionHandsTheFocusToExit(Type demo)
		{
			using (Form form = (Form)Activator.CreateInstance(demo))
			{
				form.Show();
				Field<TabControl>(form, "tabDemo").SelectedTab = Field<TabPage>(form, "tabDescription");
				Field<TextBox>(form, "tbDescription").Focus();
				Assert.True(Pump(() => Field<Button>(form, "button").Focused));
				Application.DoEvents();
			}
		}
	}
}
