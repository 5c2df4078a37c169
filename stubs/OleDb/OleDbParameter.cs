// Stands in for the Jet OLE DB provider's parameter (System.Data.OleDb.OleDbParameter), which
// Mono's System.Data does not implement. The parameters belong to the insert, update and delete
// commands, which the form never runs, so nothing reads what the constructors are given.
namespace System.Data.OleDb
{
	public sealed class OleDbParameter
	{
		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
		{
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
		{
		}
	}
}
