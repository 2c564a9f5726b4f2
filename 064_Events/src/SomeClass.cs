/*
 * Raises the event as "Some class" and handles it as receiver "Some Class".
 */
namespace Events
{
	class SomeClass: AbstractClass, ISomeInterface
	{
		public override void PerformSomeEvent()
		{
			PerformSomeEventInternal("Some class");
		}

		public override void SomeEventHandler(string sender)
		{
			SomeEventHandlerInternal(sender, "Some Class");
		}
	}
}
