namespace Pelmero.Windows.Forms
{
	/// <summary>The color scheme of a <see cref="PlusDatePicker"/>'s header and selection.</summary>
	public enum DatePickerStyle
	{
		/// <summary>A plain header in the picker's own colors.</summary>
		Standard,
		/// <summary>A blue gradient header with white text.</summary>
		TrueBlue,
		/// <summary>A silver gradient header with black text.</summary>
		Silver
	}
}
