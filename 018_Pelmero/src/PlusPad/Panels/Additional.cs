using System;
using System.Windows.Forms;

namespace Pelmero.PlusPad.Panels
{
	/// <summary>
	/// The extensions of a PAD file: the ASP, ESC and TPA memberships, the MSN flag and the
	/// PADRING text. MainForm writes a section only when it is ticked or filled.
	/// </summary>
	public class Additional : PadPanel
	{
		public CheckBox chkASP;
		public TextBox tbASPMember;
		public CheckBox chkESC;
		public TextBox tbESCMember;
		public CheckBox chkTPA;
		public TextBox tbTPAMember;
		public ComboBox cbLicense;
		public CheckBox chkMSN;
		public TextBox tbPadRing;

		public Additional()
		{
			this.fieldWidth = 300;
			AddCaption("ASP");
			chkASP = AddCheckBox("ASP member");
			tbASPMember = AddTextBox("Member number:");
			AddCaption("ESC");
			chkESC = AddCheckBox("ESC member");
			tbESCMember = AddTextBox("Member number:");
			AddCaption("TPA");
			chkTPA = AddCheckBox("TPA member");
			tbTPAMember = AddTextBox("Member number:");
			cbLicense = AddComboBox("Trial licence type:", new string[] {"Trialware", "Time-limited trial", "Feature-limited trial"});
			AddCaption("MSN");
			chkMSN = AddCheckBox("32-bit program");
			AddCaption("PADRING");
			tbPadRing = AddTextBox("PADRING text:", 4);
		}
	}
}
