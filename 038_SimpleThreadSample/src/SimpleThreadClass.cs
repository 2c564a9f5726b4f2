/*
 * Main logs each step as it wraps a static method in a ThreadStart delegate, builds a thread
 * around it and starts it, and the worker prints one greeting.
 */
using System;
using System.Threading;

namespace SimpleThreadSample
{
    class SimpleThreadClass
    {
        [STAThread]
        static void Main(string[] args)
        {
            Console.WriteLine("{Main Thread} Creating the thread start delegate.");
            
            // Wrap the SimpleThreadClass.SimpleWorkerThreadMethod() method 
            // in a ThreadStart delegate. 
            // This does not start the thread.
            ThreadStart simpleWorkerDelegate = new ThreadStart(SimpleWorkerThreadMethod);
            
            Console.WriteLine("{Main Thread} Creating the worker thread.");
            Thread simpleThread = new Thread(simpleWorkerDelegate);

            
            // Start the thread
            Console.WriteLine("{Main Thread} Starting the worker thread.");
            // Main returns without Join, but a new Thread is a foreground thread by default, so
            // the process stays alive until the worker has printed.
            simpleThread.Start();
        }

        /// <summary>
        /// This runs on the worker thread only after Start, so its line always follows the
        /// "Starting" message.
        /// </summary>
        public static void SimpleWorkerThreadMethod()
        {
            Console.WriteLine("Hello from the worker thread.");
        }
    }

}
