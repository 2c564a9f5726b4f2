/*
 * Exposes one shared greeting text for code using this library.
 */
namespace SimpleApplicationLibrary
{
    public class MessageContainer
    {

        /// <summary>
        /// Public static and not readonly, so any caller can reassign it.
        /// </summary>
        public static string MessageOne = "Welcome from the library assembly!";

    }
}
