/*
 * When Page_Load runs, writes a plain report of the current user's name and role checks into the
 * page response, or a single notice for anonymous visitors.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using CustomSecurity.Classes;


namespace CustomSecurity
{
	/// <summary>
	/// Summary description for _default.
	/// </summary>
	public class _default : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			// When Global has replaced the user, this is CustomIdentity's check for a non-null
			// name.
			if (User.Identity.IsAuthenticated)
			{
								
				Response.Write("You are authenticated.<br>");
				Response.Write("Your name is : <b>" + User.Identity.Name + "</b><br>");
				Response.Write("You are in the Users Role? : " + User.IsInRole("Users").ToString() + "<BR>");
				Response.Write("You are in the Administrators Role? : " + User.IsInRole("Administrators").ToString() + "<BR>");
				
				// IsInAllRoles is not part of IPrincipal, so this cast relies on Global having set
				// a CustomPrincipal as Context.User for authenticated requests.
				CustomPrincipal cust = (CustomPrincipal)User;

				Response.Write("You are in both Administrators and Programmers : " + cust.IsInAllRoles("Administrators|Programmers").ToString() + "<BR>");
				// String concatenation converts the bool implicitly, so this prints True or False
				// just like the line above.
				Response.Write("You are in Administrators, Programmers, and Users? : " + cust.IsInAllRoles("Administrators|Programmers|Users") + "<BR>");

			}
			else
				Response.Write("You are not an authenticated user.");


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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
