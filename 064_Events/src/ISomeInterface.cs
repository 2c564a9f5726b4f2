/*
 * Contract: an event, a method that raises it, and a matching handler.
 */
namespace Events
{
	internal interface ISomeInterface
	{
		event SomeDelegate SomeEvent;
		void PerformSomeEvent();
		void SomeEventHandler(string sender);
	}
}
