/*
 * Tests 010 and 013 run parts through the run script. The 076 tests call the provider's classes
 * directly against the data service URL. The collection attribute keeps these tests from running
 * beside SqlTests, which reseeds the same data.
 */
using System.Data;
using CALDEMEX.LorveNix.RemoteDataProvider;
using Xunit;

namespace Tests
{
    // 010 calls 024 through the web host (./run web passes /CALDEMEXSampleService/ to 024's remoting host);
    // 013 and 076 reach the DataService stand-in in the web host, which runs the SQL on the SQL Server stand-in.
    [Collection("SQL Server")]
    public class RemotingTests
    {
        const string DataService = "http://localhost/DataService/DataHost.asmx";

        [Fact]
        public void P010_ServerAnswersWithItsApplicationDomain()
        {
            // The blank line between the two lines and the host name show that the call ran in the
            // server's domain.
            Assert.Contains("Calling Some Method on the server\n\nThe application domain is: SampleServiceHost.exe\n", Part.Run("010", "\n"));
        }

        [Fact]
        public void P013_ListsCustomersThroughTheProvider()
        {
            string output = Part.Run("013", "\n");
            Assert.Contains("ANATR\tAna Trujillo Emparedados y helados\t\t\tAna Trujillo\n", output);
            Assert.Contains("AROUT\tAround the Horn\t\t\tThomas Hardy\n", output);
        }

        [Fact]
        public void P076_ExecuteScalarAndExecuteNonQuery()
        {
            var conn = new RDPConnection(DataService);
            conn.Open();
            RDPCommand command = conn.CreateCommand();
            command.CommandText = "SELECT ContactName FROM Customers WHERE CustomerID = 'ANATR'";
            Assert.Equal("Ana Trujillo", command.ExecuteScalar());
            command.CommandText = "SELECT ContactName FROM Customers WHERE CustomerID = 'NOONE'";
            // A query that matches no row gives null.
            Assert.Null(command.ExecuteScalar());
            command.CommandText = "UPDATE Customers SET ContactTitle = ContactTitle WHERE CustomerID IN ('ANATR', 'ANTON', 'NOONE')";
            // The IN list names three ids, but one matches no row, so two rows are affected.
            // Setting the column to itself leaves the shared data unchanged.
            Assert.Equal(2, command.ExecuteNonQuery());
        }

        [Fact]
        public void P076_DataAdapterFillsADataSet()
        {
            var adapter = new RDPDataAdapter();
            adapter.SelectCommand = new RDPCommand("SELECT EmployeeID, LastName FROM Employees", new RDPConnection(DataService));
            // The interface cast reaches ExecuteReader through IDbCommand. Column 1, LastName,
            // must report its type as System.String.
            Assert.Equal("System.String", ((IDbCommand)adapter.SelectCommand).ExecuteReader().GetDataTypeName(1));
            var data = new DataSet();
            // Fill returns the number of rows it added, which is five employees here.
            Assert.Equal(5, adapter.Fill(data));
            Assert.Equal("Fuller", data.Tables[0].Select("EmployeeID = 2")[0]["LastName"]);
        }
    }
}
