using System;
using System.Diagnostics;

namespace EventLogTraceListenerSample
{
	class EventLogTraceListenerSample
	{
		[STAThread]
		static void Main(string[] args)
		{
			EventLogTraceListener myTraceListener =
				new EventLogTraceListener("EventLogTraceListenerSample");

			// Add the event log trace listener to the collection.
			Trace.Listeners.Add(myTraceListener);

			// Write output to the event log.
			Debug.WriteLine("Some Debug information");
			Trace.WriteLine("Some Trace information");
			Trace.Flush();
		}
	}
}
