// Stands in for the Jet OLE DB provider's type codes (System.Data.OleDb.OleDbType), which Mono's
// System.Data does not implement: the one code the form's parameters name.
namespace System.Data.OleDb
{
	public enum OleDbType
	{
		VarChar = 200
	}
}
