// Declares the namespace Pelmero.Shared, which Docking/DockDocumentHeaderControlBox.cs imports but
// from which nothing is used; no assembly here holds it.
namespace Pelmero.Shared
{
}
