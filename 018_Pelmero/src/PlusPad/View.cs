namespace Pelmero.PlusPad
{
	/// <summary>
	/// Views of a pad file.
	/// </summary>
	public enum View 
	{
		/// <summary>
		/// The explicit numbers fix each view's integer value, which may be stored or cast.
		/// </summary>
		Edit=0,
		Raw=1,
		Validation=2,
		Formated=3
	};
}
