namespace Pelmero.Windows.Forms
{
	/// <summary>The look a control of the suite draws itself in.</summary>
	public enum ControlStyle
	{
		/// <summary>The control's own plain look.</summary>
		Normal,
		/// <summary>The classic raised 3-D look of Windows controls.</summary>
		Standard,
		/// <summary>A flat look with one-pixel borders.</summary>
		Flat,
		/// <summary>Flat until the mouse is over it, then raised.</summary>
		Popup,
		/// <summary>The system's 3-D look with two-pixel edges.</summary>
		System3D,
		/// <summary>A flat look with rounded corners.</summary>
		RoundedFlat,
		/// <summary>The Windows XP look, drawn.</summary>
		WinXP,
		/// <summary>The Office 2000 look.</summary>
		Office2000,
		/// <summary>The Office 2003 look.</summary>
		Office2003,
		/// <summary>The Office 2007 look.</summary>
		Office2007,
		/// <summary>The Visual Studio 2005 look.</summary>
		Whidbey,
		/// <summary>The Windows Vista look.</summary>
		Vista,
		/// <summary>A blue bar look that ignores the system theme.</summary>
		BlueBarNoTheme
	}
}
