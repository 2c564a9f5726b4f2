/*
 * Declares an empty public class in the library namespace, with no members.
 */
namespace CASLibrary
{
    public class PlaceholderClass
    {
    }
}
