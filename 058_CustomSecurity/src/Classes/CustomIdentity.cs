/*
 * Carries the user name taken from the login ticket. It counts as authenticated whenever a name is
 * present, even an empty one, and always reports the type Custom.
 */
using System.Security.Principal;


namespace CustomSecurity.Classes
{
	/// <summary>
	/// Summary description for CustomIdentity.
	/// </summary>
	public class CustomIdentity : IIdentity
	{

		private string name = null;

		public CustomIdentity(string name)
		{
			this.name=name;
		}

		// implementation of the IIdentity interface
		public bool IsAuthenticated
		{
			get 
			{
				return name != null;
			}
		}

		// name of the user
		public string Name
		{
			get { return name; }
		}
		// type of authentication used
		public string AuthenticationType
		{
			get { return "Custom"; }
		}


	}
}
