/*
 * Exposes public fields and methods that data-binding expressions can read, and calls DataBind on
 * every load so those expressions are evaluated against this page instance.
 */
namespace WebFormsBinding {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class SimpleBinding : System.Web.UI.Page {
		
		/// <summary>
		/// Each request gets a new page object, so these values start at 30, 30 and red every time.
		/// </summary>
		public int width = 30;
		public int height = 30;
		public Color Color = Color.Red;

		private void Page_Load(object sender, System.EventArgs e) {
			this.DataBind();
		}

		/// <summary>
		/// Returns constant text; a binding expression calls it each time DataBind runs.
		/// </summary>
		public string myFunction() {
			return("This came from a bound function call");
		}

		public string GetPanelText() {
			return("This is inside a panel");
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
