namespace Pelmero.PlusPad
{
	/// <summary>
	/// Answers to an overwrite confirmation.
	/// </summary>
	public enum OverwriteConf 
	{
		/// <summary>
		/// The explicit values are fixed, so they must not be renumbered if they are stored or
		/// cast.
		/// </summary>
		Yes=0,
		YesAll=1,
		No=2,
		NoAll=3,
		Cancel=4
	};
}
