// Stands in for COM+ (System.EnterpriseServices): the component attributes the parts use.
namespace System.EnterpriseServices
{
	public enum SynchronizationOption { Disabled, NotSupported, Supported, Required, RequiresNew }

	public enum TransactionOption { Disabled, NotSupported, Supported, Required, RequiresNew }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class EventClassAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class SynchronizationAttribute : Attribute
	{
		public SynchronizationAttribute(SynchronizationOption val)
		{
			Value = val;
		}

		public SynchronizationOption Value { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class TransactionAttribute : Attribute
	{
		public TransactionAttribute(TransactionOption val)
		{
			Value = val;
		}

		public TransactionOption Value { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class EventTrackingEnabledAttribute : Attribute
	{
		public EventTrackingEnabledAttribute(bool val)
		{
			Value = val;
		}

		public bool Value { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ComponentAccessControlAttribute : Attribute
	{
		public ComponentAccessControlAttribute() : this(true)
		{
		}

		public ComponentAccessControlAttribute(bool val)
		{
			Value = val;
		}

		public bool Value { get; private set; }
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

		public string Role { get; set; }

		public bool SetEveryoneAccess { get; set; }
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
			Enabled = true;
			Default = "";
		}

		public string Default { get; set; }

		public bool Enabled { get; set; }
	}
}
