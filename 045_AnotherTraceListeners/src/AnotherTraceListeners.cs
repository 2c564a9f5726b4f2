using System;
using System.IO;
using System.Diagnostics;

namespace AnotherTraceListeners
{
    class AnotherTraceListeners
    {
        [STAThread]
        static void Main(string[] args)
        {
            //Create TextWriterListener: 
            FileStream fstream =
                new FileStream("trace.log", FileMode.Create);
            TextWriterTraceListener TWTLstream =
                new TextWriterTraceListener(fstream);

            // Add TextWriterTraceListener to Listeners collection:
            Trace.Listeners.Add(TWTLstream);

            // Write debug output: 
            Debug.WriteLine("Some Debug information");

            // Write trace output: 
            Trace.WriteLine("Some Trace information");

            // Close the log file: 
            Trace.Flush();
            fstream.Close();
        }
    }
}
