using System;
using System.Diagnostics;

namespace Caldemex.JaltaTor.WindowsEventLogDemo
{
    class EventLogDemo
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Create the source, if it does not exist.
            if (!EventLog.SourceExists("EventLogSource"))
            {
                EventLog.CreateEventSource("EventLogSource", "EventLogDemo");
                Console.WriteLine("A new event log was created.");
            }
                

            //Create an EventLog instance and assign it a source.
            EventLog myLog = new EventLog();
            myLog.Source = "EventLogSource"; 

            // Write an Information type entry.
            myLog.WriteEntry("This is a sample log entry", 
                EventLogEntryType.Information);
        }
    }
}
