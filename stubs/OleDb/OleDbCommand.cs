// Stands in for the Jet OLE DB provider's command (System.Data.OleDb.OleDbCommand), which Mono's
// System.Data does not implement. It holds its SQL text, connection and parameters; the data
// adapter runs the text through SQLite.
using System.Collections.Generic;
using System.ComponentModel;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : Component
	{
		private readonly List<OleDbParameter> parameters = new List<OleDbParameter>();

		public string CommandText { get; set; }

		public OleDbConnection Connection { get; set; }

		public List<OleDbParameter> Parameters
		{
			get { return parameters; }
		}
	}
}
