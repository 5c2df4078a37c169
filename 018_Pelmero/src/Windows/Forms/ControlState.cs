namespace Pelmero.Windows.Forms
{
	/// <summary>The state a part of a control is painted in.</summary>
	public enum ControlState
	{
		/// <summary>Idle.</summary>
		Normal,
		/// <summary>Under the mouse.</summary>
		Hot,
		/// <summary>Held down by the mouse or the keyboard.</summary>
		Pressed,
		/// <summary>Not enabled.</summary>
		Disabled
	}
}
