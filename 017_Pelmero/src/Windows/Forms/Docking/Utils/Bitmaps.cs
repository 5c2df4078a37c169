using System.Drawing;

namespace Pelmero.Windows.Forms.Docking.Utils
{
	/// <summary>
	/// Images shared by the whole assembly; the model loads them from its resources and whoever
	/// draws reads them here.
	/// </summary>
	internal sealed class Bitmaps
	{
		private static Image checkBox;

		private Bitmaps()
		{
		}

		/// <summary>The check mark of checked menu items.</summary>
		public static Image CheckBox
		{
			get { return checkBox; }
			set { checkBox = value; }
		}
	}
}
