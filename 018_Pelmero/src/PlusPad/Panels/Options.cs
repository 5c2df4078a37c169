using System;
using System.Windows.Forms;

namespace Pelmero.PlusPad.Panels
{
	/// <summary>
	/// How a PAD file is written: the encoding of its declaration and the languages whose
	/// descriptions it carries besides English.
	/// </summary>
	public class Options : PadPanel
	{
		public ComboBox cbEncoding;
		public CheckedListBox lbProgramLanguage;

		public Options()
		{
			cbEncoding = AddComboBox("Encoding:", new PlusPadProject().XMLEncodings);
			// The names are those of PadLanguages, without spaces: the PAD writer keeps a
			// description only when its element name is in the list.
			lbProgramLanguage = AddCheckedList("Include languages:", Enum.GetNames(typeof(PadInfo.PadLanguages)), 140);
		}

		/// <summary>
		/// True when the language is ticked, so its description page is shown even while empty.
		/// </summary>
		public bool IsLanguageForced(PadInfo.PadLanguages language)
		{
			return lbProgramLanguage.CheckedItems.Contains(language.ToString());
		}
	}
}
