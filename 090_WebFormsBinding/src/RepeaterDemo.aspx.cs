/*
 * Queries every customer on each request and binds the resulting DataSet to a repeater, which
 * renders only what its templates define. OnInit calls InitializeComponent to attach Page_Load to
 * the Load event before base initialization.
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

	public class RepeaterDemo : System.Web.UI.Page {
		
		protected System.Web.UI.WebControls.Repeater rptCustomer;
		
		private void Page_Load(object sender, System.EventArgs e) {
			String connectionString = ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString;
			SqlConnection conn = new SqlConnection(connectionString);
			conn.Open();
			SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM Customers", conn);
			DataSet dataset = new DataSet();
			adapter.Fill(dataset, "Customers");
			conn.Close();
			// No DataMember is given, so the repeater binds to the DataSet's first table,
			// Customers.
			rptCustomer.DataSource = dataset;
			// Page.DataBind binds this page and every child control, so the repeater is filled
			// again on postbacks too.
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
