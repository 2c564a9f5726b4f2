/*
 * Provides GetMessage, which returns the same constant message string on every call.
 */
using System.Security.Permissions;

namespace CASLibrary
{
    public class PublisherProtected
    {
        public string GetMessage()
        {
            return "This message is from a protected method.";
        }
    }
}
