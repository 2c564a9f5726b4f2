/*
 * Writes messages through Trace and Debug, which share one indent level, so Debug.Indent also
 * indents Trace output and Trace.Unindent undoes it for both.
 */
using System;
using System.Diagnostics;

namespace TraceListeners
{
	internal class TraceListeners
	{
        [STAThread]
        static void Main(string[] args)
        {
            Trace.WriteLine("Some Trace information");
            Debug.Indent();
            Debug.WriteLine("Indented Debug information");
            Trace.WriteLine("Indented Trace information");
            Trace.Unindent();
            Debug.WriteLine("Some Debug information");
        }
	}
}
