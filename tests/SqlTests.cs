/*
 * Checks parts that work on the SQL database by running them and then reading the tables directly.
 * Query runs one statement on its own connection. Reseed loads the seed script again before and
 * after the test that changes data, so a failure can't leave changed rows for later tests.
 */
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace Tests
{
    // The parts on the SQL Server stand-in (./run sql, started by .ci/run). Test classes that change or read
    // its data share this collection, so they don't run beside each other.
    [Collection("SQL Server")]
    public class SqlTests
    {
        const string Connect = "server=localhost; user id=sa; password=password; initial catalog=Northwind;";

        static object Query(string sql, string customerId = null)
        {
            using (var conn = new SqlConnection(Connect))
            {
                conn.Open();
                var command = new SqlCommand(sql, conn);
                if (customerId != null)
                    command.Parameters.AddWithValue("@CustomerID", customerId);
                return command.ExecuteScalar();
            }
        }

        // Loads the seed again, as a fresh start of the stand-in does.
        static void Reseed()
        {
            // The whole seed script is sent as one batch, and its result is ignored.
            Query(File.ReadAllText(Path.Combine(Part.Root, "stubs", "SqlServer", "Northwind.sql")));
        }

        [Fact]
        public void DataAdapterUpdatesInsertsAndDeletesThenFailsOnTheDuplicate()
        {
            Reseed();
            try
            {
                // In the first run the part updates ALFKI, inserts ORBCO and deletes BLAUS. The
                // next three queries check each of these.
                Assert.Contains("DB changes commited.", Part.Run("060"));
                Assert.Equal("Modified", Query("SELECT CompanyName FROM Customers WHERE CustomerID = @CustomerID", "ALFKI"));
                Assert.Equal("Orbital Trading Company", Query("SELECT CompanyName FROM Customers WHERE CustomerID = @CustomerID", "ORBCO"));
                Assert.Null(Query("SELECT CustomerID FROM Customers WHERE CustomerID = @CustomerID", "BLAUS"));
                // The second run tries to insert ORBCO again, which is already present. The part
                // must report the SqlException and not claim to have committed.
                string second = Part.Run("060");
                Assert.Contains("System.Data.SqlClient.SqlException", second);
                Assert.DoesNotContain("DB changes commited.", second);
            }
            finally
            {
                // This runs whether or not the assertions pass.
                Reseed();
            }
        }

        [Fact]
        public void CustOrderHistReportsAlfki()
        {
            // Rows are listed by product name, each as item, two tabs and total.
            Assert.Contains("Order History for ALFKI\nItem\t\tTotal\n------------------------------------\n"
                + "Aniseed Syrup\t\t26\nChai\t\t15\nGrandma's Boysenberry Spread\t\t21\nQueso Cabrales\t\t2\nTofu\t\t15\n", Part.Run("083"));
        }

        [Fact]
        public void ComDataReadIntoDataSet()
        {
            // The first line checks the XML the part prints. The other two check the table count,
            // row count and first row it reports.
            string output = Part.Run("004");
            Assert.Contains("<ContactName>Christina Berglund</ContactName>", output);
            Assert.Contains("Data from COM object returned 1 tables, first table named Customers with 8 rows.", output);
            Assert.Contains("First customer: ALFKI, Company Alfreds Futterkiste", output);
        }
    }
}
