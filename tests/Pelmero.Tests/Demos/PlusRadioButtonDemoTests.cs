/*
 * Clicks radio buttons on the radio button demo form and checks that checking one clears the
 * others of its own container only.
 */
using System.Windows.Forms;
using Xunit;

namespace Pelmero.Tests.Demos
{
	public class PlusRadioButtonDemoTests
	{
		[Fact]
		public void ClickingARadioUnchecksTheOthersOfItsGroupOnly()
		{
			using (Form form = new global::PlusRadioButton.Form1())
			{
				form.Show();
				Application.DoEvents();
				// The type is written in full because PlusRadioButton also names the demo's
				// namespace, as global::PlusRadioButton.Form1 above shows.
				Pelmero.Windows.Forms.PlusRadioButton radio1 = PlusInput.Find<Pelmero.Windows.Forms.PlusRadioButton>(form, "plusRadioButton1");
				Pelmero.Windows.Forms.PlusRadioButton radio2 = PlusInput.Find<Pelmero.Windows.Forms.PlusRadioButton>(form, "plusRadioButton2");
				Pelmero.Windows.Forms.PlusRadioButton other = PlusInput.Find<Pelmero.Windows.Forms.PlusRadioButton>(form, "plusRadioButton4");
				Assert.False(radio1.Checked || radio2.Checked || other.Checked);

				// radio1 and other sit in different groups, so both stay checked.
				PlusInput.Click(radio1);
				PlusInput.Click(other);
				Assert.True(radio1.Checked && other.Checked);

				// radio2 shares radio1's group, so checking it clears radio1 and leaves other as
				// it was.
				PlusInput.Click(radio2);
				Assert.True(radio2.Checked);
				Assert.False(radio1.Checked);
				Assert.True(other.Checked, "groupBox2 is another group");

				// A second click keeps the choice.
				PlusInput.Key(radio2, Keys.Space);
				Assert.True(radio2.Checked);
			}
		}
	}
}
