using System;
using System.Windows.Forms;

namespace Pelmero.PlusPad.Panels
{
	/// <summary>
	/// The distribution permissions and licence agreement of a PAD file.
	/// </summary>
	public class Permissions : PadPanel
	{
		public TextBox tbDistrAgreement;
		public TextBox tbEula;

		public Permissions()
		{
			this.fieldWidth = 470;
			tbDistrAgreement = AddTextBox("Distribution permissions:", 10);
			tbEula = AddTextBox("End user licence agreement:", 16);
		}
	}
}
