/*
 * Holds one user's identity and the role names read for that user from ~/users.xml on the server.
 * The constructor loads the roles at once, so every new principal reads and parses the file.
 * IsInRole and IsInAllRoles then answer only from the in-memory collection.
 */
using System;
using System.Security.Principal;
using System.Collections.Specialized;
using System.Xml;		   
using System.Web;


namespace CustomSecurity.Classes
{
	/// <summary>
	/// Summary description for CustomPrincipal.
	/// </summary>
	public class CustomPrincipal : IPrincipal
	{
		// Private fields - the user identity and roles for this principal
		private IIdentity identity;
		private StringCollection sc = new StringCollection();

		public CustomPrincipal(IIdentity identity)
		{
			this.identity=identity;
			LoadRolesFromDataSource();
		}


		// This is called by the constructor to initialize the role collection
		private void LoadRolesFromDataSource()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(HttpContext.Current.Server.MapPath("~/users.xml"));
			// The quoted name selects the first user element anywhere in the file whose id
			// attribute equals it. A user with no such element ends up with no roles.
			XmlNode node = doc.SelectSingleNode("//user[@id=" + XPathLiteral(identity.Name) + "]");

			if (node == null)
				return;

			foreach(XmlNode roleNode in node.SelectNodes("role"))
				sc.Add(roleNode.Attributes.GetNamedItem("name").Value);
		}

		// Builds an XPath string literal that matches the value exactly
		private static string XPathLiteral(string value)
		{
			if (value == null)
				value = "";

			if (value.IndexOf('"') < 0)
				return "\"" + value + "\"";

			if (value.IndexOf('\'') < 0)
				return "'" + value + "'";

			// When both quote kinds are present, a"b'c becomes concat("a", '"', "b'c"): the value
			// is split at each double quote, and that quote is supplied as a single-quoted piece.
			return "concat(\"" + value.Replace("\"", "\", '\"', \"") + "\")";
		}


		// Returns the identity of the principal (Required by IPrincipal interface)
		public IIdentity  Identity
		{
			get { return this.identity; }
		}

		// Implements the IsInRole method of IPrincipal.
		public bool IsInRole(string role)
		{
			return sc.Contains(role);
		}

		public bool IsInAllRoles(string roleList)
		{
			bool bInRole = true;

			// "Administrators|Programmers" gives two names, and each must be in the collection.
			// Matching is exact and case-sensitive.
			string[] roles = roleList.Split('|');

			foreach(string role in roles)
			{
				if (!sc.Contains(role))
					bInRole = false;

			}

			return bInRole;

		}

	
	}
}
