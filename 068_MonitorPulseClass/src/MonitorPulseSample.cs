/*
 * Two threads share one counter, locked by Monitor on the counter object. The second thread prints
 * the count, sets a flag and wakes waiters. Only then does the first thread increment and print,
 * so the output reads 0 and then 1.
 */
using System;
using System.Threading;

namespace MonitorPulseClass
{
	public class ClassCounter
	{
		public void Increment()  { m_iCounter++; }
		public int Counter{ get{ return m_iCounter; } }
		protected int m_iCounter = 0;
	}

	public class MonitorPulseClass	
	{
		protected ClassCounter m_protectedResource = new ClassCounter();
		/// <summary>
		/// Set before PulseAll so that a pulse sent before thread one starts waiting is not lost,
		/// because thread one checks this flag and skips the wait.
		/// </summary>
		protected bool m_pulsed = false;
	   
		protected void ThreadOneMethod()
		{
			int iValue;
           
			Monitor.Enter(m_protectedResource);
			try 
			{
				// The loop rechecks the flag after each wake-up, because Wait releases the lock
				// and reacquires it before it returns.
				while (!m_pulsed)
					Monitor.Wait(m_protectedResource);
               
				m_protectedResource.Increment();
				iValue = m_protectedResource.Counter; 
               
				Console.WriteLine("{Thread One} - Current value of counter: " + iValue.ToString());            
			}
			finally
			{
				Monitor.Exit(m_protectedResource);
			}
		}

		protected void ThreadTwoMethod()
		{
			int iValue;
           
			Monitor.Enter(m_protectedResource);
			try 
			{
				iValue = m_protectedResource.Counter;

				Console.WriteLine("{Thread Two} - Current value of counter: " + iValue.ToString());
               
				m_pulsed = true;
				Monitor.PulseAll(m_protectedResource);					
			}
			finally
			{
				Monitor.Exit(m_protectedResource);
			}
		}

		[STAThread()]
		static void Main(string[] args)
		{
			MonitorPulseClass monitorPulseDemo = new MonitorPulseClass();

			Thread myThreadOne     =  new Thread( new ThreadStart(monitorPulseDemo.ThreadOneMethod));
			Thread myThreadTwo     =  new Thread( new ThreadStart(monitorPulseDemo.ThreadTwoMethod));
            
			myThreadOne.Start();

			myThreadTwo.Start();

			// Keeps the process open until Enter is pressed.
			Console.ReadLine();
           
		}
	}
}
