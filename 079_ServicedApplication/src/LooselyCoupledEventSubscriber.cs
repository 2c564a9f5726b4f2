/*
 * Subscribes to the event interface and shows each delivered event message in a message box.
 */
using System.EnterpriseServices;

namespace ServicedApplication
{
	public class LooselyCoupledEventSubscriber: ServicedComponent , ILooselyCoupledEvent
	{
		public void EventMethod(string evtMessage)
		{
			System.Windows.Forms.MessageBox.Show(evtMessage, "Event Subscriber");
		}

	}
}
