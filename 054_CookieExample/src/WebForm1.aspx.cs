using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace CookieExample
{
	/// <summary>
	/// Summary description for WebForm1.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label userGreeting;
		protected System.Web.UI.WebControls.Button submitButton;
		protected System.Web.UI.WebControls.TextBox userName;
		protected System.Web.UI.WebControls.Label userLabel;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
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

		private void submitButton_Click(object sender, System.EventArgs e)
		{
			//create cookie
			HttpCookie aCookie = new HttpCookie("User Name");
			
			//create datetime object for storing date and time
			DateTime now = DateTime.Now;
			 
			//set cookie value
			aCookie.Value = userName.Text;
			
			// the next line sets the cookie to expire in 5 hours from now
			aCookie.Expires = now.AddHours(5);				

			//add cookie to response
			Response.Cookies.Add(aCookie);
		}

		private void WebForm1_PreRender(object sender, System.EventArgs e)
		{
			//get cookie
			HttpCookie aCookie;
			aCookie = Request.Cookies.Get("User Name");

			if (aCookie != null)
			{
				// keep cookie value in a variable (cookieValue)
				string cookieValue = aCookie.Value;

				if ( cookieValue != null )
				{
					if (!cookieValue.Equals(String.Empty))	// if cookie has a value
					{
						//hide label, text box and submit button
						submitButton.Visible  = false;
						userLabel.Visible     = false;
						userName.Visible      = false;

						//set welcome message
						userGreeting.Text = "Thank you " + HttpUtility.HtmlEncode(cookieValue) + " for entering your name.";
					}
				}
			}
		}
	}
}
