using System;
using System.Threading;

// "SimpleThreadPool.cs"
//    Demonstrating a simple .NET thread pool sample.  The CLR's thread pool is being used
//    to execute a .NET delegate, via its "QueueUserWorkItem ()" method.
namespace SimpleThreadSample
{
    public class SimpleThreadPool
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Console.WriteLine ("{Main Thread} Queing the work item.");
            ThreadPool.QueueUserWorkItem (new WaitCallback (ThreadPoolThreadMethod), "This is a state message");
            Console.WriteLine ("{Main Thread} Press the 'Enter' key to exit the process.");
            Console.ReadLine();
            Console.WriteLine ("{Main Thread} Exiting the process.");
        }

        private static void ThreadPoolThreadMethod (object stateObject)
        {
            Console.WriteLine ("{Thread Pool} The data passed to the Thread Pool is '" + stateObject + "'");
        }
    }
}
