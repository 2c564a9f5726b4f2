/*
 * Runs text commands against a remote SOAP service and turns the DataSet it returns into ADO.NET
 * results. Each execute method builds a new DataHost proxy, points it at the URL held in the
 * connection's ConnectionString, and makes one blocking call. ExecuteReader wraps the first
 * returned table in an RDPDataReader, ExecuteScalar picks its first cell, and ExecuteNonQuery
 * keeps only the row count.
 */
using System;
using System.Data;
using CALDEMEX.LorveNix.RemoteDataProvider.RemoteDataHost;

namespace CALDEMEX.LorveNix.RemoteDataProvider
{
	public class RDPCommand : IDbCommand
	{
		private string cmdText;
		private RDPConnection connection=null;
		private UpdateRowSource urs;
		private RDPParameterCollection parameters=null;

		public RDPCommand()
		{
			cmdText = "";
		}

		public RDPCommand(string commandText)
		{
			cmdText = commandText;
		}

		public RDPCommand(string commandText, RDPConnection connection)
		{
			cmdText = commandText;
			this.connection = connection;
		}

		public void Cancel()
		{
			throw new NotSupportedException("Cancel method not supported by the RDP.");
		}

		public void Prepare()
		{
			throw new NotSupportedException("Prepare method not supported by the RDP.");
		}

		/// <summary>
		/// The getter always reports Text, and the setter accepts only Text, throwing
		/// NotSupportedException for StoredProcedure or TableDirect.
		/// </summary>
		public CommandType CommandType
		{
			get
			{
				return CommandType.Text;
			}
			set
			{
				// Check commandtype
				if(value != CommandType.Text)
					throw new NotSupportedException("Only text commands are supported by the RDP Provider.");
			}
		}

		// Shared by all ExecuteReader overloads
		private RDPDataReader GetReader()
		{
			int rowsAffected;
			// A new proxy is made on every call, so nothing is cached between executions.
			// Connection must be set beforehand, because its ConnectionString is read here and
			// used as the endpoint URL in place of the proxy's default.
			DataHost proxy = new DataHost();
			proxy.Url = connection.ConnectionString;
			DataSet data = proxy.ExecuteDataSet(cmdText, out rowsAffected);
			// Only the first table of the DataSet is exposed, so a reader never has a second
			// result set. The DataSet must hold at least one table.
			RDPDataReader reader = new RDPDataReader(data.Tables[0], connection);
			return reader;
		}

		public RDPDataReader ExecuteReader(CommandBehavior behavior)
		{
			return GetReader();
		}

		IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior)
		{
			return GetReader();
		}

		IDataReader IDbCommand.ExecuteReader()
		{
			return GetReader();
		}

		public object ExecuteScalar()
		{
			int rowsAffected;
			DataHost proxy = new DataHost();
			proxy.Url = connection.ConnectionString;
			DataSet data = proxy.ExecuteDataSet(cmdText, out rowsAffected);
			// An empty first table gives null; otherwise the result is column 0 of row 0. For
			// example, rows (7, x) and (9, y) yield 7.
			return data.Tables[0].Rows.Count == 0 ? null : data.Tables[0].Rows[0][0];
		}

		public int ExecuteNonQuery()
		{
			int rowsAffected;
			DataHost proxy = new DataHost();
			proxy.Url = connection.ConnectionString;
			// The DataSet is discarded, and the result is the row count the service returns as its
			// out value.
			DataSet data = proxy.ExecuteDataSet(cmdText, out rowsAffected);
			return rowsAffected;
		}

		public int CommandTimeout
		{
			get
			{
				// Ignored, since RDP provides no mechanism for adjusting timeouts.
				return 0; 
			}
			set
			{
				// Not implemented
			}
		}

		public IDbDataParameter CreateParameter()
		{
			return (IDbDataParameter)new RDPParameter();
		}

		public IDbConnection Connection
		{
			get
			{
				return connection;
			}
			set
			{
				connection = (RDPConnection)value;
			}
		}

		public UpdateRowSource UpdatedRowSource
		{
			get
			{
				return urs;
			}
			set
			{
				urs = value;
			}
		}

		public string CommandText
		{
			get
			{
				return cmdText;
			}
			set
			{
				cmdText = value;
			}
		}

		public IDataParameterCollection Parameters
		{
			get
			{
				return parameters;
			}
		}

		public IDbTransaction Transaction
		{
			get
			{
				throw new NotSupportedException("Transactions not supported by RDP.");
			}
			set
			{
				throw new NotSupportedException("Transactions not supported by RDP.");
			}
		}

		//	Implement IDisposable.
		public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue
			GC.SuppressFinalize(this);
		}

		// Implementation of Dispose pattern.
		private void Dispose(bool disposing)
		{
		}
	}
}
