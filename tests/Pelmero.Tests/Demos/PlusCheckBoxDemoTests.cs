/*
 * Drives the check box demo through PlusInput. Clicks and the space key cycle a three-state box,
 * and clicks toggle a two-state box. A press released outside the box is ignored, and
 * ProcessMnemonic answers only for the box's mnemonic letter.
 */
using System.Windows.Forms;
using Xunit;
using static Pelmero.Tests.Demos.DemoDriver;

namespace Pelmero.Tests.Demos
{
	public class PlusCheckBoxDemoTests
	{
		[Fact]
		public void ClickSpaceAndMnemonicToggleTheBoxes()
		{
			using (Form form = new global::PlusCheckBox.Form1())
			{
				form.Show();
				Application.DoEvents();

				// The designer sets Indeterminate before ThreeState; the state must survive.
				Pelmero.Windows.Forms.PlusCheckBox threeState = PlusInput.Find<Pelmero.Windows.Forms.PlusCheckBox>(form, "plusCheckBox3");
				Assert.Equal(CheckState.Indeterminate, threeState.CheckState);
				// The cycle traced here for the three-state box runs Indeterminate, Unchecked,
				// Checked, then by Space back to Indeterminate.
				PlusInput.Click(threeState);
				Assert.Equal(CheckState.Unchecked, threeState.CheckState);
				PlusInput.Click(threeState);
				Assert.Equal(CheckState.Checked, threeState.CheckState);
				PlusInput.Key(threeState, Keys.Space);
				Assert.Equal(CheckState.Indeterminate, threeState.CheckState);

				Pelmero.Windows.Forms.PlusCheckBox twoState = PlusInput.Find<Pelmero.Windows.Forms.PlusCheckBox>(form, "plusCheckBox2");
				PlusInput.Click(twoState);
				Assert.False(twoState.Checked);
				PlusInput.Click(twoState);
				Assert.Equal(CheckState.Checked, twoState.CheckState);

				// A press that leaves the box before release does nothing.
				PlusInput.Enter(twoState);
				PlusInput.Down(twoState);
				PlusInput.Leave(twoState);
				// The release is raised at (-5, -5), outside the control and after the mouse has
				// left it, so the box must stay checked.
				Raise(twoState, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, -5, -5, 0));
				Assert.True(twoState.Checked);

				// "U&nchecked": Alt+N.
				Pelmero.Windows.Forms.PlusCheckBox first = PlusInput.Find<Pelmero.Windows.Forms.PlusCheckBox>(form, "plusCheckBox1");
				Assert.True(PlusInput.Mnemonic(first, 'n'));
				Assert.True(first.Checked);
				// A letter that is not the box's mnemonic returns false and changes nothing.
				Assert.False(PlusInput.Mnemonic(first, 'x'));
			}
		}
	}
}
