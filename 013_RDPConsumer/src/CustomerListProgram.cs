/*
 * Queries all customers through a remote data provider connection to a web service, prints the
 * first three columns of each row separated by tabs, then closes the reader and the connection.
 */
using System;
using CALDEMEX.LorveNix.RemoteDataProvider;

namespace RDPConsumer
{
	class CustomerListProgram
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			RDPConnection conn = new RDPConnection("http://localhost/DataService/DataHost.asmx");
			conn.Open();
			RDPCommand comm = conn.CreateCommand();
			comm.CommandText = "SELECT * FROM Customers";
			comm.CommandType = System.Data.CommandType.Text;
			RDPDataReader dr = comm.ExecuteReader(System.Data.CommandBehavior.Default);
			while (dr.Read())
				Console.WriteLine("{0}\t{1}\t\t\t{2}", dr.GetString(0), dr.GetString(1), dr.GetString(2));
			dr.Close();
			conn.Close();
			// Blocks until a line is entered, which keeps the printed list on screen.
			Console.ReadLine();
		}
	}
}
