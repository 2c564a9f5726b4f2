/*
 * Shared base that holds the event, raises it with a caller-given sender label, and prints sender
 * and receiver for handlers.
 */
using System;

namespace Events
{
	internal abstract class AbstractClass: ISomeInterface
	{
		public abstract void SomeEventHandler(string sender);
		public abstract void PerformSomeEvent();

		public virtual event SomeDelegate SomeEvent;

		protected void PerformSomeEventInternal(string sender)
		{
			// With no subscribers the event is null, so raising it would throw.
			if (SomeEvent != null)
				SomeEvent(sender);
		}

		protected void SomeEventHandlerInternal(string sender, string receiver)
		{
			Console.WriteLine("Some Event has been handled.");
			Console.WriteLine("Sender is: [" + sender + "]");
			Console.WriteLine("Receiver is: [" + receiver + "]");
			Console.WriteLine("--------------------------------");
		}
	}
}
