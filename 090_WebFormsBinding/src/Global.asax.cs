/*
 * Holds the application, session and request lifecycle hooks, all of which do nothing. ASP.NET
 * finds these handlers by their names, so filling any one in changes behaviour for every page.
 */
namespace WebFormsBinding {
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;

	public class Global : System.Web.HttpApplication {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Creates the components container through InitializeComponent when ASP.NET constructs the
		/// application object.
		/// </summary>
		public Global() {
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e) {

		}
 
		protected void Session_Start(Object sender, EventArgs e) {

		}

		protected void Application_BeginRequest(Object sender, EventArgs e) {

		}

		protected void Application_EndRequest(Object sender, EventArgs e) {

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e) {

		}

		/// <summary>
		/// Exceptions that pages leave unhandled reach here; while this is empty, the default error
		/// handling applies.
		/// </summary>
		protected void Application_Error(Object sender, EventArgs e) {

		}

		/// <summary>
		/// Session_End is raised only for in-process session state.
		/// </summary>
		protected void Session_End(Object sender, EventArgs e) {

		}

		protected void Application_End(Object sender, EventArgs e) {

		}
			
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
