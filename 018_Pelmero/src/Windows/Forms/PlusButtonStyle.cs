namespace Pelmero.Windows.Forms
{
	/// <summary>How a <c>PlusButton</c> takes its look.</summary>
	public enum PlusButtonStyle
	{
		/// <summary>From its <c>ControlStyle</c>.</summary>
		Standard,
		/// <summary>The Windows XP button look.</summary>
		XP,
		/// <summary>From its normal, hover and pressed <see cref="VisualStyle"/>s.</summary>
		Custom
	}
}
