/*
 * Keeps a submitted name across requests by storing it in a hidden form field rather than
 * server-side state. The button's Click handler writes the field, and the PreRender handler reads
 * it to swap the input form for a greeting.
 */
namespace HiddenVariableStateExample
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlInputHidden userNameState;
		protected System.Web.UI.WebControls.TextBox userName;
		protected System.Web.UI.WebControls.Label userLabel;
		protected System.Web.UI.WebControls.Label userGreeting;
		protected System.Web.UI.WebControls.Button submitButton;

#region manually-generated code

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			submitButton.Click += new System.EventHandler(submitButton_Click);
			this.Load += new System.EventHandler(Page_Load);
			this.PreRender += new System.EventHandler(WebForm1_PreRender);
		}

		private void submitButton_Click(object sender, System.EventArgs e)
		{
			// The hidden field's value is posted back with the form, so the name survives later
			// requests.
			userNameState.Value = userName.Text;
		}

		private void WebForm1_PreRender(object sender, System.EventArgs e)
		{
			string userNameValue = userNameState.Value;
			// PreRender runs after Click, so the greeting appears on the same request that submits
			// the name; a missing or empty value leaves the form visible.
			if (userNameValue != null && !userNameValue.Equals(string.Empty))
			{
				submitButton.Visible = false;
				userLabel.Visible = false;
				userName.Visible = false;
				// The name comes from posted input, so it is HTML-encoded before being placed in
				// the label.
				userGreeting.Text = "Thank you " + HttpUtility.HtmlEncode(userNameValue) + " for entering your name.";
			}
		}
		#endregion
	}
}
