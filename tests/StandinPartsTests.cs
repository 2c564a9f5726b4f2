/*
 * Runs parts whose system services are replaced, checking their output and, for 085, the text of a
 * message box. The box is found and answered with xdotool commands: ctrl+c copies its text to the
 * clipboard and Return closes it. Tests in this collection never run in parallel, so no other
 * window test can close that box first.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // The parts on the COM+, WMI, winmm and Jet OLE DB stand-ins; run alone, after the others, so that
    // no other window test answers 085's message box.
    [CollectionDefinition("Stand-in parts", DisableParallelization = true)]
    public class StandinPartsCollection
    {
    }

    [Collection("Stand-in parts")]
    public class StandinPartsTests
    {
        [Fact]
        public void P085_SharedPropertyRolesAndEventToSubscriberBox()
        {
            using (var process = Part.Start("085"))
            {
                string box = "", window = "";
                // This waits up to 150 × 200 ms = 30 s for a window titled exactly "Event
                // Subscriber". The anchors in the pattern rule out other titles, and the loop
                // stops early if the part exits.
                for (int i = 0; i < 150 && window == "" && !process.HasExited; i++, Thread.Sleep(200))
                    window = WindowTests.Xdotool("search --name '^Event Subscriber$'").Trim();
                if (window != "")
                {
                    // This retries up to 20 times, 500 ms apart, since the copy can fail before
                    // the box is ready.
                    for (int i = 0; i < 20 && box == ""; i++)
                    {
                        Thread.Sleep(500);
                        WindowTests.Xdotool("key --window " + window + " ctrl+c");
                        box = Clipboard.GetText();
                    }
                    // Return closes the box so the part can end. When no window was found, box
                    // stays empty and the last assertion fails.
                    WindowTests.Xdotool("key --window " + window + " Return");
                }
                string output = Part.Finish(process);
                Assert.Contains("Value obtained from SPMGetter: Hello World", output);
                Assert.Contains("Administrative result: Task Failed", output);
                // The standard role's result names the user running the tests, as domain\name.
                Assert.Contains("Standard result: Task Completed by " + Environment.UserDomainName + "\\" + Environment.UserName, output);
                Assert.Contains("Hello to all client events!", box);
            }
        }

        [Fact]
        public void P079_TransactionsRunTheirSqlOnTheServer()
        {
            var component = new ServicedApplication.SampleClass();
            // This calls the component in process and expects its transaction to end in a
            // SqlException.
            Assert.Throws<SqlException>(() => component.AutoTransaction("data"));
        }

        [Fact]
        public void P092_PublishesInstanceThenFiresEventOnEnter()
        {
            string output = Part.Run("092", "\n\n");
            int instance = output.IndexOf("WMI instance published: WMIDemoProvider StringVariable=This is a demonstration of a string variable");
            int prompt = output.IndexOf("Press the Return Button to Fire an Event!");
            int fired = output.IndexOf("WMI event fired: WMIDemo_SampleEvent booleanVariable=True integerVariable=7");
            // All three texts must be found and appear in this order: instance, prompt, event.
            // IndexOf gives -1 when a text is missing. The output is passed as the failure
            // message.
            Assert.True(instance >= 0 && prompt > instance && fired > prompt, output);
        }

        [Fact]
        public void P031_StartupSoundReachesWinmm()
        {
            Assert.Contains(@"winmm: playing C:\windows\media\Windows XP Startup.wav (format 1, 1 channel(s), 8000 Hz, 8 bit, 0 data bytes, flags 0)", Part.Run("031"));
        }

        [Fact]
        public void P046_SampleTableOrderedByDescription()
        {
            // The rows are in alphabetical order of description, each shown as id, tab,
            // description.
            Assert.Contains("2\tBolt\n4\tGear\n5\tNut\n3\tSprocket\n1\tWidget\n", Part.Run("046", "\n"));
        }
    }
}
