/*
 * Holds the service URL that RDPCommand uses as its endpoint and keeps an Open or Closed flag for
 * IDbConnection callers. Open and Close only switch that flag and never contact the service.
 * CreateCommand hands out commands already bound to this connection, and database switching and
 * transactions throw NotSupportedException.
 */
using System;
using System.Data;

namespace CALDEMEX.LorveNix.RemoteDataProvider
{
	public class RDPConnection: IDbConnection
	{
		private ConnectionState state;
		private string connectionString;

		public RDPConnection()
		{
			state = ConnectionState.Closed;
			connectionString = "";
		}

		public RDPConnection(string connString)
		{
			state = ConnectionState.Closed;
			connectionString = connString;
		}

		public void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException("RDP does not dynamic change of Database.");
		}

		public IDbTransaction BeginTransaction(IsolationLevel il)
		{
			throw new NotSupportedException("Transactions not supported in RDP.");
		}

		IDbTransaction IDbConnection.BeginTransaction()
		{
			throw new NotSupportedException("Transactions not supported in RDP.");
		}

		public ConnectionState State
		{
			get
			{
				return state;
			}
		}

		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
			set
			{
				connectionString = value;
			}
		}

		IDbCommand IDbConnection.CreateCommand()
		{
			RDPCommand cmd = new RDPCommand();
			// Binding the connection here lets the command read ConnectionString when it executes;
			// both CreateCommand overloads do the same.
			cmd.Connection = this;
			return cmd;
		}

		public RDPCommand CreateCommand()
		{
			RDPCommand cmd = new RDPCommand();
			cmd.Connection = this;
			return cmd;
		}

		public void Open()
		{
			state = ConnectionState.Open;
		}

		public void Close()
		{
			state = ConnectionState.Closed;
		}

		public string Database
		{
			get
			{
				return "";
			}
		}

		public int ConnectionTimeout
		{
			get
			{
				return 0;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue
			GC.SuppressFinalize(this);
		}

		// Implementation of Dispose pattern.
		private void Dispose(bool disposing)
		{
			// Disposing an open connection closes it, which only resets the state flag.
			if(state == ConnectionState.Open)
				Close();
		}
	}
}
