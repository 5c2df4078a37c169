using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Pelmero.Windows.Forms
{
	/// <summary>
	/// A <see cref="PlusTextBox"/> that keeps its text in the shape of a <see cref="Mask"/>: '#'
	/// takes a digit, '@' a letter, '^' a letter made upper case, '&amp;' a letter or a digit; every
	/// other character of the mask is a literal that stays. Empty slots show '_'.
	/// </summary>
	public class PlusMaskedTextBox : PlusTextBox
	{
		#region Fields
		private const char Blank = '_';
		private static readonly string[] PredefinedMasks = { "", "(###)-###-####", "##/##/####", "###.###.###.###", "#####-####", "###-##-####" };

		private string mask = "";
		private TextMasks predefinedMask = TextMasks.None;
		private bool enableExtendedBehavior;
		#endregion

		#region Properties
		/// <summary>The shape of the text; setting it empties every slot.</summary>
		[Category("Behavior"), DefaultValue("")]
		public string Mask
		{
			get { return mask; }
			set
			{
				mask = value == null ? "" : value;
				predefinedMask = TextMasks.None;
				if (mask.Length > 0) Text = Empty(mask);
			}
		}

		/// <summary>One of the masks known by name; None leaves <see cref="Mask"/> as it is.</summary>
		[Category("Behavior"), DefaultValue(TextMasks.None)]
		public TextMasks PredefinedMask
		{
			get { return predefinedMask; }
			set
			{
				if (value != TextMasks.None) Mask = PredefinedMasks[(int)value];
				predefinedMask = value;
			}
		}

		/// <summary>Whether typing goes through the mask: typed characters fill the slots and the
		/// caret passes over the literals; Backspace and Delete empty a slot.</summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool EnableExtendedBehavior
		{
			get { return enableExtendedBehavior; }
			set { enableExtendedBehavior = value; }
		}

		private bool Masking
		{
			get { return enableExtendedBehavior && mask.Length > 0 && !ReadOnly; }
		}
		#endregion

		#region Mask rules
		/// <summary>The character a slot of the mask makes of <paramref name="c"/>, or '\0' when the
		/// slot refuses it or <paramref name="slot"/> is a literal.</summary>
		internal static char Accept(char slot, char c)
		{
			switch (slot)
			{
				case '#': return char.IsDigit(c) ? c : '\0';
				case '@': return char.IsLetter(c) ? c : '\0';
				case '^': return char.IsLetter(c) ? char.ToUpper(c) : '\0';
				case '&': return char.IsLetterOrDigit(c) ? c : '\0';
			}
			return '\0';
		}

		private static bool IsSlot(char slot)
		{
			return slot == '#' || slot == '@' || slot == '^' || slot == '&';
		}

		/// <summary>The mask with every slot empty.</summary>
		internal static string Empty(string mask)
		{
			StringBuilder text = new StringBuilder(mask);
			for (int i = 0; i < mask.Length; i++)
				if (IsSlot(mask[i])) text[i] = Blank;
			return text.ToString();
		}

		/// <summary><paramref name="text"/> in the shape of <paramref name="mask"/>: a text already
		/// in shape stays; any other gives its characters to the slots in order, each slot passing
		/// over what it refuses (literals and blanks among them).</summary>
		internal static string Fit(string mask, string text)
		{
			if (InShape(mask, text)) return text;
			StringBuilder result = new StringBuilder(Empty(mask));
			int next = 0;
			for (int i = 0; i < mask.Length; i++)
			{
				if (!IsSlot(mask[i])) continue;
				while (next < text.Length)
				{
					char c = Accept(mask[i], text[next++]);
					if (c == '\0') continue;
					result[i] = c;
					break;
				}
			}
			return result.ToString();
		}

		private static bool InShape(string mask, string text)
		{
			if (text.Length != mask.Length) return false;
			for (int i = 0; i < mask.Length; i++)
			{
				if (IsSlot(mask[i]) ? text[i] != Blank && Accept(mask[i], text[i]) != text[i] : text[i] != mask[i]) return false;
			}
			return true;
		}

		// The first slot at or after the position, or -1.
		private int NextSlot(int position)
		{
			for (int i = position; i < mask.Length; i++)
				if (IsSlot(mask[i])) return i;
			return -1;
		}

		// The last slot at or before the position, or -1.
		private int PreviousSlot(int position)
		{
			for (int i = position; i >= 0; i--)
				if (IsSlot(mask[i])) return i;
			return -1;
		}
		#endregion

		#region Editing
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || !Masking) return;
			if (e.KeyChar == '\b')
			{
				e.Handled = true;
				if (SelectionLength > 0) Clear(SelectionStart, SelectionLength);
				else Clear(PreviousSlot(SelectionStart - 1), 1);
				return;
			}
			// Other control characters are the clipboard and selection shortcuts.
			if (char.IsControl(e.KeyChar)) return;
			e.Handled = true;
			int slot = NextSlot(SelectionStart);
			if (slot < 0) return;
			char c = Accept(mask[slot], e.KeyChar);
			if (c == '\0') return;
			if (SelectionLength > 0) Clear(SelectionStart, SelectionLength);
			StringBuilder text = new StringBuilder(Text);
			text[slot] = c;
			Text = text.ToString();
			int next = NextSlot(slot + 1);
			SelectionStart = next < 0 ? mask.Length : next;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || !Masking || e.KeyCode != Keys.Delete) return;
			e.Handled = true;
			int start = SelectionStart;
			if (SelectionLength > 0) Clear(start, SelectionLength);
			else
			{
				int slot = NextSlot(start);
				while (slot >= 0 && Text[slot] == Blank) slot = NextSlot(slot + 1);
				Clear(slot, 1);
			}
			SelectionStart = start;
		}

		// Empties the slots of the range and leaves the caret at its start.
		private void Clear(int start, int length)
		{
			if (start < 0) return;
			StringBuilder text = new StringBuilder(Text);
			for (int i = start; i < start + length && i < mask.Length; i++)
				if (IsSlot(mask[i])) text[i] = Blank;
			Text = text.ToString();
			SelectionStart = start;
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			// A paste or a Text of another shape is brought back into the mask.
			if (Masking && !InShape(mask, Text))
			{
				Text = Fit(mask, Text);
				return;
			}
			base.OnTextChanged(e);
		}
		#endregion
	}
}
