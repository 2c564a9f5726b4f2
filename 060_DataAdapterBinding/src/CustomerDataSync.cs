/*
 * Loads customer rows from SQL Server into a DataSet through a SqlDataAdapter, then edits one row,
 * adds one and marks another deleted in memory. A single Update call then writes all three changes
 * back. The four commands share one connection, which stays open until Update has run.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DataAdapterBinding
{
	class CustomerDataSync
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			SqlConnection conn;
			SqlCommand select;
			SqlCommand update;
			SqlCommand insert;
			SqlCommand delete;


			conn = new SqlConnection("server=localhost; User ID=sa; Password=YOUR_PASSWORD; Initial Catalog=Northwind;");
			conn.Open();


			select = conn.CreateCommand();
			select.CommandText =
				"SELECT CustomerID, CompanyName, ContactName, ContactTitle FROM Customers";
			select.CommandType = CommandType.Text;

			update = conn.CreateCommand();
			update.CommandText =
				"UPDATE Customers SET CompanyName = @CompanyName, ContactName = @ContactName, " +
				"ContactTitle = @ContactTitle WHERE CustomerID = @CustomerID";

			// The fourth argument names the source column: during Update the adapter copies that
			// column's value from each changed row into the parameter, so it must match a SELECT
			// column.
			update.Parameters.Add(new SqlParameter("@CompanyName", SqlDbType.NVarChar, 40, "CompanyName"));
			update.Parameters.Add(new SqlParameter("@ContactName", SqlDbType.NVarChar, 30, "ContactName"));
			update.Parameters.Add(new SqlParameter("@ContactTitle", SqlDbType.NVarChar, 30, "ContactTitle"));
			update.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.NChar, 5, "CustomerID"));

			insert = conn.CreateCommand();
			insert.CommandType = CommandType.Text;
			insert.CommandText =
				"INSERT INTO Customers(CustomerID,CompanyName, ContactName, ContactTitle) " +
				"VALUES(@CustomerID, @CompanyName, @ContactName, @ContactTitle)";

			insert.Parameters.Add(new SqlParameter("@CompanyName", SqlDbType.NVarChar, 40, "CompanyName"));
			insert.Parameters.Add(new SqlParameter("@ContactName", SqlDbType.NVarChar, 30, "ContactName"));
			insert.Parameters.Add(new SqlParameter("@ContactTitle", SqlDbType.NVarChar, 30, "ContactTitle"));
			insert.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.NChar, 5, "CustomerID"));

			delete = conn.CreateCommand();
			delete.CommandText =
				"DELETE Customers WHERE CustomerID = @CustomerID";

			delete.Parameters.Add(new SqlParameter("@CustomerID", SqlDbType.NChar, 5, "CustomerID"));

			// Update picks a command per row by RowState: Modified uses UpdateCommand, Added uses
			// InsertCommand, Deleted uses DeleteCommand.
			SqlDataAdapter adapt = new SqlDataAdapter(select);
			adapt.UpdateCommand = update;
			adapt.InsertCommand = insert;
			adapt.DeleteCommand = delete;

			DataSet dataset = new DataSet();

			// Fill creates table 0 and marks every loaded row Unchanged.
			adapt.Fill(dataset);
			
			// This needs at least one row, and the edit marks row 0 Modified.
			dataset.Tables[0].Rows[0]["CompanyName"] = "Modified";

			DataRow row = dataset.Tables[0].NewRow();

			row["CustomerID"] = "ORBCO";
			row["CompanyName"] = "Orbital Trading Company";
			row["ContactName"] = "Jane Sample";
			row["ContactTitle"] = "Owner";

			// Rows.Add appends the row, so index 5 below still refers to a loaded row when six or
			// more were filled.
			dataset.Tables[0].Rows.Add(row);

			// Delete only marks the row, and it throws if fewer than six rows exist.
			dataset.Tables[0].Rows[5].Delete();

			// Sends one statement for each changed row, here three, then accepts the changes.
			adapt.Update(dataset);

			conn.Close();

			Console.WriteLine("DB changes commited.");
			Console.ReadLine();
		}
	}
}
