/*
 * Replaces the request's user on every request that carries a forms login cookie.
 * Application_AuthenticateRequest reads that cookie, decrypts it into a ticket, wraps the ticket's
 * name in a CustomIdentity, and passes it to CustomPrincipal, whose constructor loads the roles.
 * The result becomes Context.User, which pages such as _default read. Requests without a readable
 * cookie keep whatever user they already had.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

using System.Web.Security;

using CustomSecurity.Classes;

namespace CustomSecurity
{
	/// <summary>
	/// Summary description for Global.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Global()
		{
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{

		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{

		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{
			// The cookie name comes from the forms authentication settings, so it follows the
			// configured name rather than a fixed string.
			String cookieName = FormsAuthentication.FormsCookieName;
			HttpCookie authCookie = Context.Request.Cookies [cookieName];

			if (null == authCookie)
			{
				// There is no authentication cookie.
				return;
			}

			FormsAuthenticationTicket authTicket = null;
			// Decrypt throws on a value it cannot decrypt or parse. Catching that and returning
			// treats a damaged cookie the same as a missing one.
			try
			{
				authTicket = FormsAuthentication.Decrypt(authCookie.Value);
			}
			catch
			{
				return;
			}

			if (null == authTicket)
			{
				// Cookie failed to decrypt.
				return;
			}

			// Create an Identity object
			CustomIdentity id = new CustomIdentity(authTicket.Name);

			// This principal will flow throughout the request.
			CustomPrincipal principal = new CustomPrincipal(id);
			
			// Attach the new principal object to the current HttpContext object
			Context.User = principal;
		}
	

		protected void Application_Error(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}
			
		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
