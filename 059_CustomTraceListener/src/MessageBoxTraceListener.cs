/*
 * Sends every Write and WriteLine overload of a trace listener to a message box, with the category
 * as the box caption. Object arguments become text through ToString, and calls without a category
 * get an empty caption.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CustomTraceListener
{ 
    public class MessageBoxTraceListener : TraceListener
    {
        public override void Write(string message)
        {
            WriteMessage(message);
        }

        public override void Write(object o)
        {
            WriteMessage(o);
        }

        public override void Write(string message, string category)
        {
            WriteMessage(message, category);
        }

        public override void Write(object o, String category)
        {
            WriteMessage(o, category);
        }

        /// <summary>
        /// No line ending is added, so WriteLine shows the same box as Write.
        /// </summary>
        public override void WriteLine(string message)
        {
            WriteMessage(message);
        }

        public override void WriteLine(object o)
        {
            WriteMessage(o);
        }

        public override void WriteLine(string message, string category)
        {
            WriteMessage(message, category);
        }

        public override void WriteLine(object o, string category)
        {
            WriteMessage(o, category);
        }

        /// <summary>
        /// Output without a category goes to the two-argument form with an empty caption.
        /// </summary>
        private void WriteMessage(object message)
        {
            WriteMessage(message.ToString(), "");
        }

        private void WriteMessage(object message, string category)
        {
            // MessageBox.Show waits until the user closes the box, so each trace call holds up its
            // caller.
            MessageBox.Show(message.ToString(), category);
        }
    }
}
