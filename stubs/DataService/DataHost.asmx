<%@ WebService Language="C#" Class="DataHost" %>
// Stands in for the data web service behind 076's RemoteDataHost.DataHost proxy (served by the web host at
// /DataService/DataHost.asmx): ExecuteDataSet runs the command text on the SQL Server stand-in and returns the
// rows it selects and the number of rows it changed (-1 for a query).
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;

[WebService(Namespace = "http://www.bookpress.example/samples/webservices")]
public class DataHost : WebService
{
	[WebMethod]
	public DataSet ExecuteDataSet(string cmdText, out int rowsAffected)
	{
		using (SqlConnection conn = new SqlConnection("server=localhost; user id=sa; password=password; initial catalog=Northwind;"))
		{
			conn.Open();
			using (SqlDataReader reader = new SqlCommand(cmdText, conn).ExecuteReader())
			{
				DataSet data = new DataSet();
				data.Load(reader, LoadOption.OverwriteChanges, "Table");
				rowsAffected = reader.RecordsAffected;
				return data;
			}
		}
	}
}
