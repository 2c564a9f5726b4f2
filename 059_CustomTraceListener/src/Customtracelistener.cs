/*
 * Adds a listener that shows trace output in message boxes, then sends one Trace and one Debug
 * message through it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CustomTraceListener
{
    class CustomTraceListener
    {
        [STAThread]
        static void Main(string[] args)
        {
            MessageBoxTraceListener tl = new MessageBoxTraceListener();
            
            Trace.Listeners.Add(tl);

            Trace.Write("Some Trace information", "Some Category");
            // Debug.Write is compiled only when DEBUG is defined, and it uses the same listener
            // collection as Trace.
            Debug.Write("Some Debug information");
        }
    }
}
