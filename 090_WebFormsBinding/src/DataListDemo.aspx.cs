/*
 * Loads all customers into a DataSet on every request, postbacks included, and binds them to a
 * data list whose item templates decide how each row is shown. OnInit calls InitializeComponent to
 * wire Page_Load to Load before the base class raises Init.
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

	public class DataListDemo : System.Web.UI.Page {
		protected System.Web.UI.WebControls.DataList dlCustomers;
		
		private void Page_Load(object sender, System.EventArgs e) {
			String connectionString = ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString;
			SqlConnection conn = new SqlConnection(connectionString);
			conn.Open();
			SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM Customers", conn);
			DataSet dataset = new DataSet();
			adapter.Fill(dataset, "Customers");
			conn.Close();
			// With no DataMember set, the list binds to the DataSet's first table, the Customers
			// table filled just above.
			dlCustomers.DataSource = dataset;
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
