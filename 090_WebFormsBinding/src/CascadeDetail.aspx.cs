/*
 * Three list boxes drill down from customers to their orders and then to the products in one
 * order. The customer list is filled only on the first request and is kept in view state after
 * that. Picking a customer queries that customer's orders and clears the order lines. Picking an
 * order queries its lines joined to product names. Each selection handler runs after Page_Load in
 * the same postback.
 */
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

namespace WebFormsBinding {
	public class CascadeDetail : System.Web.UI.Page {
		protected System.Web.UI.WebControls.ListBox lstCustomers;
		protected System.Web.UI.WebControls.ListBox lstOrders;
		protected System.Web.UI.WebControls.ListBox lstOrderDetails;


		private void Page_Load(object sender, System.EventArgs e) {
			// On postbacks the customer list keeps its items from view state, so the query and
			// binding setup are skipped.
			if(!this.Page.IsPostBack) {
				String connect = ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString;
				SqlConnection conn = new SqlConnection(connect);
				conn.Open();
				DataSet dataset = new DataSet();
				SqlDataAdapter custAdapter = new SqlDataAdapter("SELECT * FROM Customers", conn);
				custAdapter.Fill(dataset, "Customers");
				conn.Close();
				lstCustomers.DataSource = dataset;
				lstCustomers.DataMember = "Customers";
				// Each customer is shown by contact name, while SelectedValue carries the
				// CustomerID that the orders query uses.
				lstCustomers.DataTextField = "ContactName";
				lstCustomers.DataValueField = "CustomerID";
			}
			this.DataBind();					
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
			this.lstCustomers.SelectedIndexChanged += new System.EventHandler(this.lstCustomers_SelectedIndexChanged);
			this.lstOrders.SelectedIndexChanged += new System.EventHandler(this.lstOrders_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void lstCustomers_SelectedIndexChanged(object sender, System.EventArgs e) {
			String sCustomerId = lstCustomers.SelectedValue;
			String connect = ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString;
			SqlConnection conn = new SqlConnection(connect);
			conn.Open();
			SqlDataAdapter adapt = new SqlDataAdapter("SELECT * FROM Orders WHERE CustomerID=@CustomerID", conn);
			// The selected ID is passed as a parameter, which keeps it out of the SQL text.
			adapt.SelectCommand.Parameters.Add("@CustomerID", SqlDbType.NVarChar).Value = sCustomerId;
			DataSet dataset = new DataSet();
			adapt.Fill(dataset, "Orders");
			conn.Close();
			lstOrders.DataSource = dataset;
			lstOrders.DataMember = "Orders";
			lstOrders.DataValueField = "OrderID";
			// Orders are listed by their date text, while each item's value is the OrderID that
			// the order-lines query filters on.
			lstOrders.DataTextField = "OrderDate";
			// Setting the first order as selected here does not raise
			// lstOrders_SelectedIndexChanged, so the order lines stay empty until an order is
			// picked. A customer with no orders leaves the list without a selection.
			if(dataset.Tables["Orders"].Rows.Count > 0)
				lstOrders.SelectedIndex = 0;
			// Removes lines left from an earlier order, because they belong to the previous
			// customer.
			lstOrderDetails.Items.Clear();
			this.DataBind();
		}

		private void lstOrders_SelectedIndexChanged(object sender, System.EventArgs e) {
			String sOrderId = lstOrders.SelectedValue;
			String connect = ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString;
			SqlConnection conn = new SqlConnection(connect);
			conn.Open();
			// Joins Products so each line carries a ProductName to display, while ProductID stays
			// as the item value.
			SqlDataAdapter adapt = new SqlDataAdapter("SELECT od.*, p.ProductName FROM [Order Details] od  INNER JOIN Products p on od.ProductID = p.ProductID WHERE OrderID=@OrderID", conn);
			adapt.SelectCommand.Parameters.Add("@OrderID", SqlDbType.NVarChar).Value = sOrderId;
			DataSet dataset = new DataSet();
			adapt.Fill(dataset, "OrderDetails");
			conn.Close();
			lstOrderDetails.DataSource = dataset;
			lstOrderDetails.DataMember = "OrderDetails";
			lstOrderDetails.DataValueField = "ProductID";
			lstOrderDetails.DataTextField = "ProductName";
			if(dataset.Tables["OrderDetails"].Rows.Count > 0)
				lstOrderDetails.SelectedIndex = 0;
			this.DataBind();
		}
	}
}
