/*
 * Runs a stored procedure for one fixed customer ID against the connection string named
 * "Northwind", loads its first result set into a DataSet, and prints each row's product name and
 * total to the console.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SqlClient 
{
	class OrderHistoryReport
	{
		[STAThread]
		static void Main(string[] args)
		{
			SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString);
			conn.Open();			
			SqlCommand cmd = conn.CreateCommand();
			cmd.CommandText = "CustOrderHist";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.VarChar, 5));
			cmd.Parameters[0].Value = "ALFKI";
			DataSet ds = new DataSet();
			SqlDataAdapter da = new SqlDataAdapter(cmd);
			// The connection is already open, so Fill leaves it open and it is closed explicitly
			// below.
			da.Fill(ds);
			Console.WriteLine("Order History for ALFKI\nItem\t\tTotal\n------------------------------------");		
			foreach (DataRow row in ds.Tables[0].Rows)
				Console.WriteLine("{0}\t\t{1}", row["ProductName"], row["Total"]);
			conn.Close();			
			// Waits for Enter so the console stays visible.
			Console.ReadLine();
		}
	}
}
