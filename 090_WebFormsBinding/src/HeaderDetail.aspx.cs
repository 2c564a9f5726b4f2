/*
 * Shows customers in one grid and, once a customer is picked, that customer's orders in a second
 * grid. Page_Load rebuilds the customer and order tables on every request, postbacks included, and
 * relates them by CustomerID. Load runs before postback events, so the grid's DataSource is
 * already the fresh DataSet when dgCustomers_ItemCommand casts it and reads child rows.
 */
namespace WebFormsBinding {
	using System;
	using System.ComponentModel;
	using System.Configuration;
	using System.Data.SqlClient;
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class HeaderDetail : System.Web.UI.Page {
		protected System.Web.UI.WebControls.DataGrid dgOrders;
		protected System.Web.UI.WebControls.DataGrid dgCustomers;
		
		private void Page_Load(object sender, System.EventArgs e) {
			LoadData();
			this.DataBind();
		}

		private void LoadData() {
			String connect = ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString;
			SqlConnection conn = new SqlConnection(connect);
			conn.Open();
			SqlDataAdapter custAdapter = new SqlDataAdapter("SELECT * FROM Customers", conn);
			// Joins Employees so that each order carries a single EmployeeName column, built from
			// the first and last name with a space between them.
			SqlDataAdapter ordersAdapter = new SqlDataAdapter("SELECT o.CustomerID, o.OrderID, EmployeeName = e.FirstName + ' ' + e.LastName FROM Orders o INNER JOIN Employees e ON o.EmployeeID = e.EmployeeID", conn);
			DataSet ds = new DataSet();
			custAdapter.Fill(ds, "Customers");
			ordersAdapter.Fill(ds, "Orders");
			conn.Close();
			// The relation creates constraints by default, so adding it throws if a CustomerID
			// repeats among customers or if an order names a customer that is not in the table.
			DataRelation dr = new DataRelation("CustOrders", ds.Tables["Customers"].Columns["CustomerID"], ds.Tables["Orders"].Columns["CustomerID"]);
			ds.Relations.Add(dr);
			dgCustomers.DataSource = ds;
			dgCustomers.DataMember = "Customers";
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e) {
			//
			// CODEGEN: This call is required by the ASP.NET Windows Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {    
			this.dgCustomers.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgCustomers_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void dgCustomers_ItemCommand(object source, DataGridCommandEventArgs e) {
			if(e.CommandName == "cmdSelectCustomer") {
				dgCustomers.SelectedIndex = e.Item.ItemIndex;
				// Relies on the grid's item index matching the row's position in the Customers
				// table.
				DataRow dr = ((DataSet)dgCustomers.DataSource).Tables["Customers"].Rows[dgCustomers.SelectedIndex];
				
				// Find the customer's name
				Response.Write("You selected " + dr["ContactName"].ToString());

				// Filter the view down to the customer's natural relationships
				DataRow [] childRows = dr.GetChildRows("CustOrders");
				dgOrders.DataSource = childRows;
				this.DataBind();
			}
		}
	}
}
