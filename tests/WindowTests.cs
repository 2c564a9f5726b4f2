/*
 * Starts window programs with Part.Start and watches them through xdotool, which lists windows
 * whose titles match a pattern and sends key presses to them. WaitFor polls Windows until a
 * matching title appears or about thirty seconds pass. Each test checks that the window shows up,
 * stops or drives the process, then searches the text Part.Finish returns.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    // The window parts, under the X display that .ci/run starts (Xvfb), driven with xdotool.
    public class WindowTests
    {
        internal static string Xdotool(string arguments)
        {
            // Only standard output is read and returned. Standard error is redirected, so it stays
            // off the test console.
            var info = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var xdotool = Process.Start(info))
            {
                string output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return output;
            }
        }

        static string[] Windows(string name)
        {
            // xdotool search prints one window id per line. No match prints nothing, which gives
            // an empty array. The name is a title regex passed in single quotes.
            return Xdotool("search --name '" + name + "'").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static string[] WaitFor(string name)
        {
            // Makes 150 tries 200 ms apart, about 30 seconds. After a hit it searches again to
            // return the ids.
            for (int i = 0; i < 150; i++, Thread.Sleep(200))
                if (Windows(name).Length > 0)
                    return Windows(name);
            return new string[0];
        }

        [Fact]
        public void P057_OpensOwnerDrawnWindow()
        {
            using (var process = Part.Start("057"))
            {
                Assert.NotEmpty(WaitFor("^Form1$"));
                // Waits a further 1.5 seconds so that an exit soon after the window appears is
                // caught.
                Thread.Sleep(1500);
                Assert.False(process.HasExited);
                process.Kill();
                Assert.DoesNotContain("Exception", Part.Finish(process));
            }
        }

        [Fact]
        public void P059_TraceGoesToMessageBoxesThatWaitForOk()
        {
            using (var process = Part.Start("059"))
            {
                Assert.NotEmpty(WaitFor("^Some Category$"));
                int boxes = 0;
                // Polls up to 100 rounds of 200 ms until the process exits. In each round it
                // presses Return in every OK box found, counting one per press.
                for (int i = 0; i < 100 && !process.HasExited; i++, Thread.Sleep(200))
                    foreach (string button in Windows("^OK$"))
                    {
                        Xdotool("key --window " + button + " Return");
                        boxes++;
                        Thread.Sleep(500);
                    }
                string output = Part.Finish(process);
                Assert.True(boxes >= 2);
                Assert.Contains("Some Category: Some Trace information", output);
                Assert.Contains("Some Debug information", output);
            }
        }
    }
}
