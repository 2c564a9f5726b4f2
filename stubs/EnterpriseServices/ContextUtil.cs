// Stands in for COM+ (System.EnterpriseServices): the object context of the running component call
// (security, transaction vote) and the role checks of its caller, who is the current user.
namespace System.EnterpriseServices
{
	public sealed class ContextUtil
	{
		[ThreadStatic] internal static Type Component;
		[ThreadStatic] static bool consistent, done;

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
			get
			{
				ComponentAccessControlAttribute access = (ComponentAccessControlAttribute)Attribute.GetCustomAttribute(Current, typeof(ComponentAccessControlAttribute));
				return access != null && access.Value;
			}
		}

		public static void SetComplete()
		{
			if (Current != null)
				consistent = done = true;
		}

		public static void SetAbort()
		{
			if (Current != null)
			{
				consistent = false;
				done = true;
			}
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
