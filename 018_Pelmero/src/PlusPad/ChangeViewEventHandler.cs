/*
 * Declares the delegate type for handlers that take a source object and ChangeViewEventArgs.
 */
namespace Pelmero.PlusPad
{
	public delegate void ChangeViewEventHandler(object source, ChangeViewEventArgs e);
}
