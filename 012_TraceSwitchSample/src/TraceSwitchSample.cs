/*
 * Writes three trace messages, each gated by whether the switch's configured level reaches that
 * message's severity.
 */
using System;
using System.Diagnostics;

namespace TraceSwitchSample
{
	class TraceSwitchSample
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Create a trace switch.

			TraceSwitch mySwitch = new TraceSwitch("SomeTraceSwitch", "TraceSwitch example");

			// Do some processing... trace appropriately.

			Trace.WriteLineIf(mySwitch.TraceWarning, "Some Warning message");

			Trace.WriteLineIf(mySwitch.TraceError, "Some Error message");

			// At level Warning, the first two messages print but this one does not, since Info
			// ranks above Warning.
			Trace.WriteLineIf(mySwitch.TraceInfo, "Some Info message");
		}
	}
}
