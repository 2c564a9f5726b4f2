/*
 * The login page that the forms authentication settings name: issues the forms ticket for the name
 * entered and returns to the page that was asked for (default.aspx when none was).
 */
using System;
using System.Web.Security;

namespace CustomSecurity
{
	/// <summary>
	/// Summary description for login.
	/// </summary>
	public class login : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox userName;
		protected System.Web.UI.WebControls.Button loginButton;

		private void loginButton_Click(object sender, System.EventArgs e)
		{
			FormsAuthentication.RedirectFromLoginPage(userName.Text, false);
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
		}
		#endregion
	}
}
