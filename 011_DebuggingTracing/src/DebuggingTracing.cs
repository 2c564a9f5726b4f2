/*
 * Writes messages through Trace and Debug, which share one indent level, so indenting through
 * either class shifts output from both.
 */
using System;

namespace DebuggingTracing
{
	class DebuggingTracing
	{
		[STAThread]
		static void Main(string[] args)
		{
			System.Diagnostics.Trace.WriteLine ("Some Trace information");
			System.Diagnostics.Debug.Indent ();
			System.Diagnostics.Debug.WriteLine ("Indented Debug information");
			System.Diagnostics.Trace.WriteLine ("Indented Trace information");
			// This Trace call undoes the Debug.Indent above, so the last line prints unindented.
			System.Diagnostics.Trace.Unindent ();
			System.Diagnostics.Debug.WriteLine ("Some Debug information");
		}
	}
}
