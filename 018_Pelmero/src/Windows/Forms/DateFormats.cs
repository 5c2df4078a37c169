namespace Pelmero.Windows.Forms
{
	/// <summary>How a <see cref="PlusDatePickerCombo"/> writes its date; the names spell the
	/// pattern (for example ddMMMSpacedyy is "17 Feb 04").</summary>
	public enum DateFormats
	{
		/// <summary>The culture's short date.</summary>
		ShortDate,
		/// <summary>The culture's long date.</summary>
		LongDate,
		ddMMMMMSpacedyyyy,
		ddMMMMMSpacedyy,
		ddMMMSpacedyy,
		MMDashddCommayyyy,
		MMDashddDashyy,
		MMDDSlashyy,
		DashyyDashMMDashdd,
		yyyyMMdd,
		YYYYStarMM
	}
}
