namespace Pelmero.Windows.Forms
{
	/// <summary>Ready-made ways a <see cref="PlusNumericUpDown"/> shows its value.</summary>
	public enum SpecialNumericFormat
	{
		/// <summary>As DecimalPlaces and ThousandSeparator say.</summary>
		None,
		/// <summary>A whole number grouped in thousands: 12,345.</summary>
		Thousand,
		/// <summary>Two decimals, grouped in thousands: 12,345.00.</summary>
		TwoDecimalSeparator
	}
}
