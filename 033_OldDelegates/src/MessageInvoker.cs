/*
 * Prints a message to the console by binding a private method to a nested delegate type and
 * invoking it.
 */
namespace OldDelegates
{
  public class MessageInvoker
  {
    public MessageInvoker()
    {
    }
    public void InvokeDelegate(string message)
    {
      // The delegate is bound to this instance, so invoking it runs HandleMessage with the same
      // message.
      MessageInvoker.HandleMessageDelegate handleMessageDelegate = new MessageInvoker.HandleMessageDelegate(HandleMessage);
      handleMessageDelegate(message);
    }
    private void HandleMessage(string message)
    {
      System.Console.WriteLine(message);
    }
    private delegate void HandleMessageDelegate(string message);
  }
}
