using System;
using System.Threading;

namespace EventClass
{
	/// <summary>
	/// Sample class representing the value
	/// that will be protected for access.
	/// </summary>
	public class ClassCounter
	{
		public ClassCounter(){}

		protected int m_iCounter = 0;
		public void Increment() {m_iCounter++;}
		public int Counter { get { return m_iCounter; } }
	}

/// <summary>
/// This class is to synchronize two threads
/// around a shared resource inside <see cref="ClassCounter"/>:
/// one reads the counter and signals the other,
/// which can only increment the counter after the signal.
/// </summary>
public class EventClass
{
	public EventClass () {}
	protected ClassCounter m_protectedResource = new ClassCounter();
	protected ManualResetEvent m_manualResetEvent = new ManualResetEvent(false);

	// ThreadOne will wait until an event is signaled.
	// After the event is signaled, Thread One will work with the shared resource
	// (in this case, we'll increment Counter) and finish its execution.
	protected void ThreadOneMethod()
	{
		m_manualResetEvent.WaitOne();
		m_protectedResource.Increment();
		Console.WriteLine ("{Thread One} - Current value of counter: " + m_protectedResource.Counter.ToString());
	}

	// ThreadTwo reads the shared resource and then signals the event,
	// releasing ThreadOne, which is blocked in the .WaitOne() method.
	protected void ThreadTwoMethod()
	{
		Console.WriteLine ("{Thread Two} - Current value of counter: " + m_protectedResource.Counter.ToString());
		m_manualResetEvent.Set();
	}
	[STAThread]
	static void Main(string[] args)
	{
		EventClass EvCl = new EventClass();
		Thread ThreadOne = new Thread (new ThreadStart(EvCl.ThreadOneMethod)); 
		Thread ThreadTwo = new Thread (new ThreadStart(EvCl.ThreadTwoMethod)); 

		ThreadOne.Start ();
		ThreadTwo.Start ();
		Console.ReadLine();
	}
}
}
