// Stands in for the Jet OLE DB provider's parameter (System.Data.OleDb.OleDbParameter), which
// Mono's System.Data does not implement. It keeps what its constructors are given.
namespace System.Data.OleDb
{
	public sealed class OleDbParameter
	{
		private readonly string parameterName;
		private readonly OleDbType oleDbType;
		private readonly int size;
		private readonly ParameterDirection direction;
		private readonly bool isNullable;
		private readonly byte precision;
		private readonly byte scale;
		private readonly string sourceColumn;
		private readonly DataRowVersion sourceVersion;
		private readonly object value;

		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
			: this(name, dataType, size, ParameterDirection.Input, false, 0, 0, srcColumn, DataRowVersion.Current, null)
		{
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
		{
			this.parameterName = parameterName;
			this.oleDbType = dbType;
			this.size = size;
			this.direction = direction;
			this.isNullable = isNullable;
			this.precision = precision;
			this.scale = scale;
			this.sourceColumn = srcColumn;
			this.sourceVersion = srcVersion;
			this.value = value;
		}
	}
}
