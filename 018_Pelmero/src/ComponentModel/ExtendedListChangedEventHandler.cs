namespace Pelmero.ComponentModel
{
	/// <summary>Handles a change reported with <see cref="ExtendedListChangedEventArgs"/>.</summary>
	public delegate void ExtendedListChangedEventHandler(object sender, ExtendedListChangedEventArgs e);
}
