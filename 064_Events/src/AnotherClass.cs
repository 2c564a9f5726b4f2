/*
 * Raises the event as "Another class" and handles it as receiver "Another Class".
 */
namespace Events
{
	class AnotherClass: AbstractClass, ISomeInterface
	{
		public override void PerformSomeEvent()
		{
			PerformSomeEventInternal("Another class");
		}

		public override void SomeEventHandler(string sender)
		{
			SomeEventHandlerInternal(sender, "Another Class");
		}
	}
}
