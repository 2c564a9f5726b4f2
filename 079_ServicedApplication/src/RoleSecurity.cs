/*
 * Serviced component whose two methods return a status string chosen by the caller's COM+ role,
 * and which requires a transaction, synchronization and just-in-time activation.
 */
using System.EnterpriseServices;

namespace ServicedApplication
{
	[SynchronizationAttribute(SynchronizationOption.Required)]
	[TransactionAttribute(System.EnterpriseServices.TransactionOption.Required)]
	[EventTrackingEnabled(true)]
	[ComponentAccessControlAttribute]
	[JustInTimeActivation]
	[SecurityRole("App Administrator")]
	[SecurityRole("App User", true)]
	public class RoleSecurity : ServicedComponent
	{
		public string PerformAdministrativeAction()
		{
			if (ContextUtil.IsSecurityEnabled)
			{
				if (SecurityCallContext.CurrentCall.IsCallerInRole("App Administrator"))
					return "Task Completed";
				else
					return "Task Failed";
			}
			// When COM+ role checks are off, both methods skip the role test and return this
			// string.
			return "No Security Available";
		}
		
		public string PerformStandardAction()
		{
			if (ContextUtil.IsSecurityEnabled)
			{
				if (SecurityCallContext.CurrentCall.IsCallerInRole("App Administrator") ||
					SecurityCallContext.CurrentCall.IsCallerInRole("App User"))
					return "Task Completed by "
						+ SecurityCallContext.CurrentCall.DirectCaller.AccountName;
				else
					return "Task Failed";
			}
			return "No Security Available";
		}
	}
}
