/*
 * Defines a COM+ event class; COM+ delivers each EventMethod call to its registered subscribers.
 */
using System.EnterpriseServices;

namespace ServicedApplication
{
	public interface ILooselyCoupledEvent
	{
		void EventMethod(string evtMessage);
	}

	[EventClass]
	public class LooselyCoupledEvent : ServicedComponent, ILooselyCoupledEvent
	{
		public void EventMethod(string evtMessage)
		{
		}

	}

}
