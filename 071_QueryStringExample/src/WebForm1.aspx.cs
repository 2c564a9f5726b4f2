using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace QueryStringExample
{
	/// <summary>
	/// If an existing query string name exist in the URL then a "thank you" for entering the name is
	/// displayed otherwise a form to enter a name in the web site as well as event handling code.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputHidden userNameState;
		protected System.Web.UI.WebControls.TextBox userName;
		protected System.Web.UI.WebControls.Label userLabel;
		protected System.Web.UI.WebControls.Label userGreeting;
		protected System.Web.UI.WebControls.Button submitButton;
	
		private void Page_Load(object sender, EventArgs e)
		{
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.submitButton.Click += new System.EventHandler(this.submitButton_Click);
			this.Load += new System.EventHandler(this.Page_Load);
			this.PreRender += new System.EventHandler(this.WebForm1_PreRender);
		}
		#endregion

		private void submitButton_Click(object sender, EventArgs e)
		{
			Response.Redirect("http://localhost/QueryStringExample/QueryStringExample.aspx?userName="+HttpUtility.UrlEncode(userName.Text));
		}

		private void WebForm1_PreRender(object sender, System.EventArgs e)
		{
	//if the query string name is not null or blank then display "thank you" and hide the input portion of
	//of the web page
	if (Request.QueryString["userName"] != null && !Request.QueryString["userName"].Equals(""))
			{
				submitButton.Visible               = false;
				userLabel.Visible                  = false;
				userName.Visible                   = false;
				userGreeting.Text        = "Thank you "+HttpUtility.HtmlEncode(Request.QueryString["userName"])+" for entering your name.";
			}
		}
	}
}
