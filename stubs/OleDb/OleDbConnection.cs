// Stands in for the Jet OLE DB provider's connection (System.Data.OleDb.OleDbConnection), which
// Mono's System.Data does not implement. The file that Data Source names is opened as an SQLite
// database through Mono.Data.Sqlite.
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : Component
	{
		public string ConnectionString { get; set; }

		/// <summary>
		/// Opens the database file named by Data Source, relative to the working directory
		/// (backslashes allowed). A missing file is an error naming its path, not a new database.
		/// </summary>
		internal SqliteConnection Open()
		{
			DbConnectionStringBuilder given = new DbConnectionStringBuilder();
			given.ConnectionString = ConnectionString;
			string path = Path.GetFullPath(((string)given["Data Source"]).Replace('\\', Path.DirectorySeparatorChar));
			if (!File.Exists(path))
				throw new FileNotFoundException("Could not find file '" + path + "'.", path);
			SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
			sqlite.DataSource = path;
			SqliteConnection connection = new SqliteConnection(sqlite.ConnectionString);
			connection.Open();
			return connection;
		}
	}
}
