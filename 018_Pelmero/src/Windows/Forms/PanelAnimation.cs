namespace Pelmero.Windows.Forms
{
	/// <summary>How a <see cref="PopupPanel"/> comes onto or leaves the screen.</summary>
	public enum PanelAnimation
	{
		/// <summary>It appears or disappears at once.</summary>
		None,
		/// <summary>It slides in from, or out to, the nearer screen edge.</summary>
		Slide,
		/// <summary>It fades in or out.</summary>
		Fade
	}
}
