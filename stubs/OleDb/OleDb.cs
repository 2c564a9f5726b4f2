// Stands in for the Jet OLE DB provider (System.Data.OleDb): Mono has no OleDb and no Jet engine is
// here, so these classes, compiled into the part, read the connection's Data Source file as a SQLite
// database through Mono.Data.Sqlite. Only the members the parts call are here.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection
	{
		internal readonly SqliteConnection Sqlite;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder settings = new DbConnectionStringBuilder();
			settings.ConnectionString = connectionString;
			SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
			sqlite.DataSource = (string)settings["Data Source"];
			sqlite.FailIfMissing = true;
			Sqlite = new SqliteConnection(sqlite.ConnectionString);
		}

		public void Open()
		{
			Sqlite.Open();
		}

		public void Close()
		{
			Sqlite.Close();
		}

		public OleDbCommand CreateCommand()
		{
			return new OleDbCommand(Sqlite.CreateCommand());
		}
	}

	public sealed class OleDbCommand : IDisposable
	{
		internal readonly SqliteCommand Sqlite;

		internal OleDbCommand(SqliteCommand sqlite)
		{
			Sqlite = sqlite;
		}

		public string CommandText
		{
			get { return Sqlite.CommandText; }
			set { Sqlite.CommandText = value; }
		}

		public CommandType CommandType
		{
			set { Sqlite.CommandType = value; }
		}

		public void Dispose()
		{
			Sqlite.Dispose();
		}
	}

	public sealed class OleDbDataAdapter
	{
		readonly OleDbCommand selectCommand;

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			this.selectCommand = selectCommand;
		}

		public int Fill(DataSet dataSet)
		{
			using (SqliteDataAdapter adapter = new SqliteDataAdapter(selectCommand.Sqlite))
				return adapter.Fill(dataSet);
		}
	}
}
