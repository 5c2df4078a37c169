/*
 * Drives the masked text box demo form with simulated keys and checks the shown text and caret.
 * Each check starts typing at the first slot through the Typed helper. The checks cover which
 * characters each mask accepts, how Backspace and Delete empty slots, and how text assigned to
 * Text is brought into the mask.
 */
using System.Windows.Forms;
using Pelmero.Windows.Forms;
using Xunit;

namespace Pelmero.Tests.Demos
{
	public class PlusMaskedTextBoxDemoTests
	{
		[Fact]
		public void TypedCharactersFillTheSlotsTheMasksAllow()
		{
			using (Form form = new Pelmero.PlusSuite.Samples.PlusMaskedTextBoxDemo())
			{
				form.Show();
				Application.DoEvents();
				// Ten digits fill the ten digit slots of the phone mask, and the brackets and
				// dashes stay as literals between them.
				Assert.Equal("(555)-123-4567", Typed(form, "plusMaskedTextBox1", "5551234567"));
				// Characters that fit no slot are refused without using one up, so "1a-2" only
				// writes 1 and 2.
				Assert.Equal("12___-_____-_____-_____", Typed(form, "plusMaskedTextBox15", "1a-2"));
				Assert.Equal("ab__-____-____-____", Typed(form, "plusMaskedTextBox17", "a1b"));
				Assert.Equal("ABC__-_____-_____-_____", Typed(form, "plusMaskedTextBox18", "aB7c"));
				Assert.Equal("a1b2____________", Typed(form, "plusMaskedTextBox19", "a1-b2"));

				// Backspace empties the slot before the caret, passing over the literal.
				PlusMaskedTextBox phone = PlusInput.Find<PlusMaskedTextBox>(form, "plusMaskedTextBox3");
				// This leaves "(555)-1__-____" with the caret after the 1. The first Backspace
				// empties that slot, and the second passes over ")-" to empty the third 5, which
				// leaves the caret at 3.
				Typed(form, "plusMaskedTextBox3", "5551");
				PlusInput.Type(phone, "\b\b");
				Assert.Equal("(55_)-___-____", phone.Text);
				Assert.Equal(3, phone.SelectionStart);
				// Delete empties the slot at the caret and leaves it there.
				phone.SelectionStart = 1;
				PlusInput.KeyDown(phone, Keys.Delete);
				Assert.Equal("(_5_)-___-____", phone.Text);
				Assert.Equal(1, phone.SelectionStart);

				// A pasted or assigned text is brought into the mask.
				phone.Text = "555 123 4567";
				Assert.Equal("(555)-123-4567", phone.Text);
			}
		}

		[Fact]
		public void TypingReplacesTheSelectionAndEachDeleteEmptiesTheNextFilledSlot()
		{
			using (Form form = new Pelmero.PlusSuite.Samples.PlusMaskedTextBoxDemo())
			{
				form.Show();
				Application.DoEvents();
				PlusMaskedTextBox ip = PlusInput.Find<PlusMaskedTextBox>(form, "plusMaskedTextBox2");
				Typed(form, "plusMaskedTextBox2", "192168001001");
				ip.SelectAll();
				PlusInput.Type(ip, "7");
				// Typing over a selection of the whole IP address empties every slot and writes
				// the 7 into the first one only.
				Assert.Equal("7__.___.___.___", ip.Text);

				PlusMaskedTextBox ssn = PlusInput.Find<PlusMaskedTextBox>(form, "plusMaskedTextBox10");
				Typed(form, "plusMaskedTextBox10", "123456789");
				// Index 4 is the slot that holds the 4 in "123-45-6789". The first Delete empties
				// it and keeps the caret there, so the second Delete empties the 5 after it.
				ssn.SelectionStart = 4;
				PlusInput.KeyDown(ssn, Keys.Delete);
				PlusInput.KeyDown(ssn, Keys.Delete);
				Assert.Equal("123-__-6789", ssn.Text);
			}
		}

		/// <summary>
		/// Puts the caret at 0 before typing, so the keys fill the mask from its first slot
		/// whatever earlier typing left behind. It returns the text that results.
		/// </summary>
		private static string Typed(Form form, string name, string keys)
		{
			PlusMaskedTextBox box = PlusInput.Find<PlusMaskedTextBox>(form, name);
			box.SelectionStart = 0;
			PlusInput.Type(box, keys);
			return box.Text;
		}
	}
}
