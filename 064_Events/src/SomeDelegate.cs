/*
 * Event signature: a handler takes one sender string and returns nothing.
 */
namespace Events
{
	internal delegate void SomeDelegate(string sender);
}
