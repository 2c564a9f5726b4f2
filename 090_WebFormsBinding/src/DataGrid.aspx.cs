/*
 * Fills a DataSet with every row of the Customers table on each request, postbacks included, and
 * binds it to a data grid. InitializeComponent attaches Page_Load to the page's Load event, and
 * OnInit runs it before handing off to the base class.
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

	public class DataGrid : System.Web.UI.Page {
		protected System.Web.UI.WebControls.DataGrid dgCustomers;

		private void Page_Load(object sender, System.EventArgs e) {
			String connect = ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString;
			SqlConnection conn = new SqlConnection(connect);
			conn.Open();
			SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM Customers", conn);
			DataSet dataset = new DataSet();
			adapter.Fill(dataset, "Customers");
			conn.Close();
			// No DataMember is set, so the grid shows the first table in the DataSet, which here
			// is the only one, Customers.
			dgCustomers.DataSource = dataset;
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
