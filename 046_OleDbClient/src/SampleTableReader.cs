/*
 * Reads every SampleTable row, sorted by Description, from an Access file through Jet OLE DB into
 * a DataSet, then prints each row's ID and Description.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace OleDbClient
{
	class SampleTableReader
	{
		[STAThread]
		static void Main(string[] args)
		{
			OleDbConnection conn  = 
				new OleDbConnection(@"Provider=Microsoft.JET.OLEDB.4.0;Data Source=..\..\testdatabase.mdb");
			conn.Open();

			OleDbCommand cmd  =conn.CreateCommand();
			cmd.CommandText = "SELECT * FROM SampleTable ORDER BY Description";
			cmd.CommandType = CommandType.Text;

			DataSet ds = new DataSet();
			OleDbDataAdapter da = new OleDbDataAdapter(cmd);
			// Fill leaves the already-open connection open, and the single result set becomes
			// Tables[0].
			da.Fill(ds);

			foreach (DataRow row in ds.Tables[0].Rows)
				Console.WriteLine("{0}\t{1}", row["ID"], row["Description"]);

			cmd.Dispose();
			conn.Close();

			// Waits for Enter so the output stays visible.
			Console.ReadLine();
		}
	}
}
