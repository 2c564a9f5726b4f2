/*
 * Starts a worker thread that prints a greeting in an endless loop, lets it run until Enter is
 * pressed, then aborts it and waits for it to end. The abort surfaces inside the worker as an
 * exception, which its catch block prints.
 */
using System;

using System.Threading;

namespace SimpleThreadSample
{
   class SimpleAbortThreadClass
   {
	  [STAThread]
	  static void Main(string[] args)
	  {
	     Console.WriteLine ("{Main Thread} Creating the thread start delegate.");
	     ThreadStart threadstartdelegate = new ThreadStart(SimpleWorkerThreadMethod);
	     Console.WriteLine ("{Main Thread} Creating the worker thread.");
	     Thread workerthread = new Thread(threadstartdelegate);
	     Console.WriteLine ("{Main Thread} Starting the worker thread.");
	     workerthread.Start();
	     Console.ReadLine ();
	     // Abort raises ThreadAbortException inside the worker, the only way its endless loop
	     // exits.
	     workerthread.Abort();
	     Console.WriteLine ("{Main Thread} Aborting worker thread.");
	     // Join blocks until the worker's catch block has run.
	     workerthread.Join ();
	     Console.WriteLine ("{Main Thread} Worker Thread Terminated.");
	     Console.ReadLine ();
	  }

	  public static void SimpleWorkerThreadMethod()
	  {
	     try
	     {
		int count = 0;
		while(true)
		{
		   Console.WriteLine ("Hello from the worker thread.");
		   Thread.Sleep (1);
		   count = count + 1;
		}

	     }
	     catch(Exception e)
	     {
		Console.WriteLine (e.ToString() + " Exception caught.");
	     }
	  }
   }
}
