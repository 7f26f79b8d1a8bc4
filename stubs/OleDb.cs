// Stand-in for System.Data.OleDb, which Mono does not implement and whose Jet provider and
// Access file can't be had here. It holds only what WebForm1 calls and does no database work of
// its own: every command goes to System.Data.Odbc, with unixODBC and the PostgreSQL ODBC driver
// behind it. ODBC takes the same ? placeholders, so the page's SQL runs as it is written.
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.IO;

namespace System.Data.OleDb
{
	// Each member names the ODBC type that its column has in PostgreSQL.
	public enum OleDbType
	{
		Currency = OdbcType.Decimal,
		DBDate = OdbcType.Date,
		VarWChar = OdbcType.NVarChar
	}

	public sealed class OleDbConnection
	{
		internal readonly OdbcConnection Odbc = new OdbcConnection();
		private string connectionString;

		// The Jet connection string names an Access file at a Windows path; its base name,
		// TurkeyHunts, is the ODBC data source defined in conf/odbc.ini.
		public string ConnectionString
		{
			get { return connectionString; }
			set
			{
				DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
				builder.ConnectionString = value;
				string file = ((string)builder["Data Source"]).Replace('\\', '/');
				Odbc.ConnectionString = "DSN=" + Path.GetFileNameWithoutExtension(file);
				connectionString = value;
			}
		}

		public ConnectionState State
		{
			get { return Odbc.State; }
		}

		public void Open()
		{
			Odbc.Open();
		}

		public void Close()
		{
			Odbc.Close();
		}
	}

	public sealed class OleDbCommand
	{
		internal readonly OdbcCommand Odbc = new OdbcCommand();
		private OleDbConnection connection;
		private readonly OleDbParameterCollection parameters;

		public OleDbCommand()
		{
			parameters = new OleDbParameterCollection(Odbc.Parameters);
		}

		public string CommandText
		{
			get { return Odbc.CommandText; }
			set { Odbc.CommandText = value; }
		}

		public CommandType CommandType
		{
			get { return Odbc.CommandType; }
			set { Odbc.CommandType = value; }
		}

		public OleDbConnection Connection
		{
			get { return connection; }
			set
			{
				connection = value;
				Odbc.Connection = value.Odbc;
			}
		}

		public OleDbParameterCollection Parameters
		{
			get { return parameters; }
		}

		public int ExecuteNonQuery()
		{
			return Odbc.ExecuteNonQuery();
		}
	}

	public sealed class OleDbParameterCollection
	{
		private readonly OdbcParameterCollection odbc;

		internal OleDbParameterCollection(OdbcParameterCollection odbc)
		{
			this.odbc = odbc;
		}

		public OleDbParameter Add(OleDbParameter value)
		{
			odbc.Add(value.Odbc);
			return value;
		}
	}

	public sealed class OleDbParameter
	{
		internal readonly OdbcParameter Odbc;

		public OleDbParameter(string name, object value)
		{
			Odbc = new OdbcParameter(name, value);
		}

		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
		{
			Odbc = new OdbcParameter(name, (OdbcType)dataType, size, srcColumn);
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
		{
			Odbc = new OdbcParameter(parameterName, (OdbcType)dbType, size, direction, isNullable, precision, scale, srcColumn, srcVersion, value);
		}
	}

	// The four commands are kept for the page; Fill runs the select command through ODBC with
	// the adapter's own TableMappings.
	public sealed class OleDbDataAdapter : DbDataAdapter
	{
		public new OleDbCommand SelectCommand { get; set; }
		public new OleDbCommand InsertCommand { get; set; }
		public new OleDbCommand UpdateCommand { get; set; }
		public new OleDbCommand DeleteCommand { get; set; }

		public override int Fill(DataSet dataSet)
		{
			return Fill(dataSet, 0, 0, DefaultSourceTableName, SelectCommand.Odbc, CommandBehavior.Default);
		}
	}
}
