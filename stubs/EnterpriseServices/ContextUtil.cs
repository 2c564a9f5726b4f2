// Stands in for COM+ (System.EnterpriseServices): the object context of the running component call
// (security; a transaction vote goes nowhere, as no transaction is kept) and the role checks of its
// caller, who is the current user.
namespace System.EnterpriseServices
{
	public sealed class ContextUtil
	{
		[ThreadStatic] internal static Type Component;

		ContextUtil()
		{
		}

		internal static Type Current
		{
			get
			{
				if (Component == null)
					throw new InvalidOperationException("There is no COM+ object context.");
				return Component;
			}
		}

		public static bool IsSecurityEnabled
		{
			get { return Attribute.IsDefined(Current, typeof(ComponentAccessControlAttribute)); }
		}

		public static void SetComplete()
		{
		}

		public static void SetAbort()
		{
		}
	}

	public sealed class SecurityIdentity
	{
		internal SecurityIdentity(string accountName)
		{
			AccountName = accountName;
		}

		public string AccountName { get; private set; }
	}

	// Role members are set by an administrator; none are set here, so only a role marked for everyone
	// holds the caller.
	public sealed class SecurityCallContext
	{
		readonly Type component;

		SecurityCallContext(Type component)
		{
			this.component = component;
		}

		public static SecurityCallContext CurrentCall
		{
			get { return new SecurityCallContext(ContextUtil.Current); }
		}

		public SecurityIdentity DirectCaller
		{
			get { return new SecurityIdentity(Environment.UserDomainName + "\\" + Environment.UserName); }
		}

		public bool IsCallerInRole(string role)
		{
			foreach (SecurityRoleAttribute attribute in Attribute.GetCustomAttributes(component, typeof(SecurityRoleAttribute)))
				if (attribute.Role == role)
					return attribute.SetEveryoneAccess;
			return false;
		}
	}
}
