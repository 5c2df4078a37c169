/*
 * Builds the program panel in three columns: program and category fields, then files, expiration
 * and includes, then the checked lists of systems and languages. Values made of several parts,
 * such as the release date, the sizes and the expiry date, are created unplaced with NewComboBox
 * or NewTextBox. AddRow then lays them on one row and watches each for ChangeOccured.
 */
using System;
using System.Windows.Forms;

namespace Pelmero.PlusPad.Panels
{
	/// <summary>
	/// The program, file, expiration and category fields of a PAD file. The lists offer the
	/// values that PadInfo's validation accepts.
	/// </summary>
	public class ProgramInfo : PadPanel
	{
		public TextBox tbProgramName;
		public TextBox tbVersion;
		public ComboBox cbReleaseDay;
		public ComboBox cbReleaseMonth;
		public ComboBox cbReleaseYear;
		public ComboBox cbProgramType;
		public ComboBox cbProgramStatus;
		public ComboBox cbInstallSupport;
		public TextBox tbCostUSD;
		public TextBox tbCostOther;
		public ComboBox cbCostOtherCode;
		public ComboBox cbClass;
		public ComboBox cbSpecificCateg;
		public TextBox tbPossibleCateg;
		public TextBox tbSysReq;
		public TextBox tbRecentChanges;
		public TextBox tbLongFilename;
		public TextBox tbVersionedFilename;
		public TextBox tbPreviousFilename;
		public TextBox tbGenericfilename;
		public TextBox tbSizeBytes;
		public TextBox tbSizeK;
		public TextBox tbSizeMB;
		public CheckBox chkHasExpire;
		public TextBox tbNumberOfDays;
		public ComboBox cbExpiresBasedOn;
		public ComboBox cbExpDay;
		public ComboBox cbExpMonth;
		public ComboBox cbExpYear;
		public TextBox tbOtherExp;
		public CheckBox chkDirectX;
		public CheckBox chkJava;
		public CheckBox chkVBRun;
		public CheckedListBox lbSupportedOS;
		public CheckedListBox lbProgramLanguage;

		private static readonly string[] OperatingSystems = new string[] {
			"Win 3.1x", "Win95", "Win98", "WinME", "WinNT 3.x", "WinNT 4.x", "WinXP", "Windows2000", "Windows2003",
			"Windows CE", "Unix", "Linux", "Linux Console", "Linux Gnome", "Linux GPL", "Linux Open Source", "MS-DOS",
			"AS/400", "OS/2", "OS/2 Warp", "OS/2 Warp 4", "MAC 68k", "Mac PPC", "Mac OS X", "Mac Other", "Palm OS 1.0",
			"Palm OS 2.0", "Palm OS 2.1", "Palm OS 3.0", "Palm OS 3.1", "Palm OS 3.2", "Pocket PC", "RIM", "Symbian",
			"OpenVMS", "Netware", "BEOS", "Java", "Not Applicable"};

		/// <summary>
		/// These texts fill this panel's lbProgramLanguage, apart from the PadLanguages names that
		/// Options lists.
		/// </summary>
		private static readonly string[] Languages = new string[] {
			"Arabic", "Chinese", "Czech", "Danish", "English", "Finnish", "French", "German", "Greek", "Hindi",
			"Hungarian", "Italian", "Japanese", "Korean", "Other", "Polish", "Portuguese", "Russian", "Spanish",
			"Swedish", "Turkish", "Urdu", "Vietnamese", "Yiddish"};

		public ProgramInfo()
		{
			AddCaption("Program");
			tbProgramName = AddTextBox("Program name:");
			tbVersion = AddTextBox("Version:");
			// Numbers gives two-digit texts, "01" to "31" here and "01" to "12" for months, and
			// the year list holds the 300 entries 1900 to 2199. The boxes stay editable, so a
			// typed value outside the list is kept.
			cbReleaseDay = NewComboBox(Numbers(1, 31));
			cbReleaseMonth = NewComboBox(Numbers(1, 12));
			cbReleaseYear = NewComboBox(Numbers(1900, 2199));
			// Three controls on one row share the 180 field width: (180 - 2 * 4) / 3 = 57 each,
			// spaced 4 apart, on a row 21 high given here rather than read from a box.
			AddRow("Release (d/m/y):", 21, cbReleaseDay, cbReleaseMonth, cbReleaseYear);
			cbProgramType = AddComboBox("Type:", new string[] {"Shareware", "Freeware", "Adware", "Demo", "Commercial", "Data Only"});
			cbProgramStatus = AddComboBox("Release status:", new string[] {"Major Update", "Minor Update", "New Release", "Beta", "Alpha", "Media Only"});
			cbInstallSupport = AddComboBox("Install support:", new string[] {"Install and Uninstall", "Install Only", "No Install Support", "Uninstall Only"});
			tbCostUSD = AddTextBox("Cost (USD):");
			tbCostOther = AddTextBox("Other cost:");
			cbCostOtherCode = AddComboBox("Other currency:", Info.Currencies);
			AddCaption("Category");
			cbClass = AddComboBox("Category class:", Info.Classes);
			cbSpecificCateg = AddComboBox("Specific category:", Info.Categories);
			tbPossibleCateg = AddTextBox("Other categories:");
			tbSysReq = AddTextBox("Requirements:");
			// Three lines make a multiline box 14 * 3 + 6 = 48 high with a vertical scroll bar.
			tbRecentChanges = AddTextBox("Recent changes:", 3);

			NextColumn();
			AddCaption("Files");
			tbLongFilename = AddTextBox("Long filename:");
			tbVersionedFilename = AddTextBox("Versioned name:");
			tbPreviousFilename = AddTextBox("Previous name:");
			tbGenericfilename = AddTextBox("Generic name:");
			tbSizeBytes = NewTextBox(1);
			tbSizeK = NewTextBox(1);
			tbSizeMB = NewTextBox(1);
			AddRow("Size (bytes/K/MB):", 21, tbSizeBytes, tbSizeK, tbSizeMB);
			AddCaption("Expiration");
			// AddCheckBox shows its text on the box itself and leaves the row's label empty, on a
			// row 20 high.
			chkHasExpire = AddCheckBox("Has expire info");
			tbNumberOfDays = AddTextBox("Expire count:");
			cbExpiresBasedOn = AddComboBox("Based on:", new string[] {"Days", "Uses", "Either/Or"});
			cbExpDay = NewComboBox(Numbers(1, 31));
			cbExpMonth = NewComboBox(Numbers(1, 12));
			cbExpYear = NewComboBox(Numbers(1900, 2199));
			AddRow("Expires (d/m/y):", 21, cbExpDay, cbExpMonth, cbExpYear);
			tbOtherExp = AddTextBox("Other info:");
			AddCaption("Includes");
			chkDirectX = AddCheckBox("DirectX");
			chkJava = AddCheckBox("Java VM");
			chkVBRun = AddCheckBox("VB runtime");

			// The third column starts at left 8 + 2 * 315 = 638, equal to the width the base
			// constructor gives the panel, so it lies past that width and is reached through
			// AutoScroll.
			NextColumn();
			AddCaption("Supported systems");
			// Both lists check on a single click and report the edit through ItemCheck, which
			// fires before the item's checked state changes.
			lbSupportedOS = AddCheckedList("Operating systems:", OperatingSystems, 200);
			lbProgramLanguage = AddCheckedList("Languages:", Languages, 200);
		}
	}
}
