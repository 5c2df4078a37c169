/*
 * Clicks each of the Overwrite dialog's five buttons in turn and checks the answer it reports. It
 * then shows the dialog once more without clicking, so the final check proves that a new showing
 * starts at Cancel.
 */
using System.Windows.Forms;
using Pelmero.PlusPad;
using Xunit;

namespace Pelmero.Tests.PlusPad
{
	public class OverwriteTests
	{
		private static Button ButtonOf(Form dialog, string text)
		{
			// Buttons are matched by caption, mnemonic ampersands included, and a caption that is
			// not found gives null.
			foreach (Control c in dialog.Controls)
				if (c.Text == text) return (Button)c;
			return null;
		}

		[Fact]
		public void EachButtonGivesItsAnswerAndEveryShowingStartsAtCancel()
		{
			using (Overwrite dialog = new Overwrite())
			{
				string[] texts = {"&Yes", "Yes to &all", "&No", "N&o to all", "Cancel"};
				OverwriteConf[] answers = {OverwriteConf.Yes, OverwriteConf.YesAll, OverwriteConf.No, OverwriteConf.NoAll, OverwriteConf.Cancel};
				for (int i = 0; i < texts.Length; i++)
				{
					dialog.Show();
					ButtonOf(dialog, texts[i]).PerformClick();
					Assert.Equal(answers[i], dialog.OverwriteResult);
					dialog.Hide();
				}
				dialog.Show();
				Assert.Equal(OverwriteConf.Cancel, dialog.OverwriteResult);
			}
		}
	}
}
