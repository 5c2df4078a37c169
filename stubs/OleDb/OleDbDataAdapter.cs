// Stands in for the Jet OLE DB provider's data adapter (System.Data.OleDb.OleDbDataAdapter), which
// Mono's System.Data does not implement. Fill runs the select command's SQL text in the SQLite
// database its connection names and fills the data set through the adapter's table mappings.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbDataAdapter : DataAdapter
	{
		public OleDbCommand SelectCommand { get; set; }

		public OleDbCommand InsertCommand { get; set; }

		public OleDbCommand UpdateCommand { get; set; }

		public OleDbCommand DeleteCommand { get; set; }

		public override int Fill(DataSet dataSet)
		{
			using (SqliteConnection connection = SelectCommand.Connection.Open())
			using (SqliteCommand command = new SqliteCommand(SelectCommand.CommandText, connection))
			using (IDataReader reader = command.ExecuteReader())
				return Fill(dataSet, DbDataAdapter.DefaultSourceTableName, reader, 0, 0);
		}
	}
}
