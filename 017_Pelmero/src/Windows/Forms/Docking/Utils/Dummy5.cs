namespace Pelmero.Windows.Forms.Docking.Utils
{
	/// <summary>
	/// Defines an empty helper class.
	/// </summary>
	internal sealed class Dummy5
	{
		#region Construction

		/// <summary>
		/// Internal constructor, so instances can be created only inside this assembly.
		/// </summary>
		internal Dummy5()
		{

		}

		#endregion
	}
}
