namespace Pelmero.Windows.Forms
{
	/// <summary>The masks a <see cref="PlusMaskedTextBox"/> knows by name.</summary>
	public enum TextMasks
	{
		/// <summary>A mask of one's own.</summary>
		None,
		/// <summary>(###)-###-####</summary>
		Phone,
		/// <summary>##/##/####</summary>
		Date,
		/// <summary>###.###.###.###</summary>
		IPAddress,
		/// <summary>#####-####</summary>
		ZipCode,
		/// <summary>###-##-####</summary>
		SSN
	}
}
