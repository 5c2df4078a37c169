namespace Pelmero.Windows.Forms
{
	/// <summary>The border drawn around a part of a window: none, a line or a 3-D edge.</summary>
	public enum PlusBorderStyle
	{
		/// <summary>No border.</summary>
		None,
		/// <summary>A raised two-pixel 3-D edge, as a window frame.</summary>
		Normal,
		/// <summary>A two-pixel line.</summary>
		Flat,
		/// <summary>A one-pixel line.</summary>
		FlatThin,
		/// <summary>A raised one-pixel 3-D edge.</summary>
		Raised,
		/// <summary>A sunken two-pixel 3-D edge.</summary>
		Sunken,
		/// <summary>A three-pixel line.</summary>
		Solid
	}
}
