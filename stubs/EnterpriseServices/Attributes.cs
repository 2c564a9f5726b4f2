// Stands in for COM+ (System.EnterpriseServices): the component attributes the parts use.
namespace System.EnterpriseServices
{
	/// <summary>
	/// Only Required is defined here; the System.EnterpriseServices enum also has Disabled,
	/// NotSupported, Supported and RequiresNew.
	/// </summary>
	public enum SynchronizationOption { Required }

	public enum TransactionOption { Required }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class EventClassAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class SynchronizationAttribute : Attribute
	{
		/// <summary>
		/// The option is ignored and not kept here, while the library's attribute exposes it
		/// through Value.
		/// </summary>
		public SynchronizationAttribute(SynchronizationOption val)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class TransactionAttribute : Attribute
	{
		public TransactionAttribute(TransactionOption val)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class EventTrackingEnabledAttribute : Attribute
	{
		public EventTrackingEnabledAttribute(bool val)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ComponentAccessControlAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class JustInTimeActivationAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class SecurityRoleAttribute : Attribute
	{
		public SecurityRoleAttribute(string role) : this(role, false)
		{
		}

		public SecurityRoleAttribute(string role, bool everyone)
		{
			Role = role;
			SetEveryoneAccess = everyone;
		}

		public string Role { get; }

		public bool SetEveryoneAccess { get; }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class AutoCompleteAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ConstructionEnabledAttribute : Attribute
	{
		public ConstructionEnabledAttribute()
		{
			Default = "";
		}

		public string Default { get; set; }
	}
}
