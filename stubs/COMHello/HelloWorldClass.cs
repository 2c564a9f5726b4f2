// Stands in for the COM server COMHello (class HelloWorldClass): GetMyData returns the Customers table,
// read from the SQL Server stand-in (stubs/SqlServer), as DataSet XML.
using System.Data;
using System.Data.SqlClient;

namespace COMHello
{
	public class HelloWorldClass
	{
		public string GetMyData()
		{
			using (SqlConnection conn = new SqlConnection("server=localhost; user id=sa; password=password; initial catalog=Northwind;"))
			{
				DataSet ds = new DataSet();
				new SqlDataAdapter("SELECT * FROM Customers", conn).Fill(ds, "Customers");
				return ds.GetXml();
			}
		}
	}
}
