/*
 * Runs the messaging parts and checks both what they print and what the receiving side logged.
 * Received polls the receiver's log for a given text. Each test puts a fresh GUID in its messages,
 * because the log builds up across runs and old lines must not count as found.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    // 008 and 036 send to the SOAP receiver (`./run soap`, which logs what it prints); 091 asks the search stand-in (`./run web`).
    public class MessagingTests
    {
        /// <summary>
        /// This polls up to 50 times, 100 ms apart. It returns the last read even when the text
        /// never appeared, so the caller's assertion shows the log.
        /// </summary>
        static string Received(string text)
        {
            string log = Path.Combine(Part.Root, "stubs", "SoapReceiver", "bin", "received.log"), seen = "";
            for (int i = 0; i < 50 && !seen.Contains(text); i++, Thread.Sleep(100))
                seen = File.ReadAllText(log);
            return seen;
        }

        [Fact]
        public void P008_LineSentAsRequestAndAnswered()
        {
            string line = "request " + Guid.NewGuid();
            string output = Part.Run("008", line + "\n");
            // This is an exact match, so the part may print only its prompt: no newline, no answer
            // text and no stderr.
            Assert.Equal("Type message to send below:", output);
            Assert.Contains("/MessageService ReceiveMessage: <string>" + line + "</string>", Received(line));
        }

        [Fact]
        public void P036_EachLineSentUntilBlank()
        {
            string id = Guid.NewGuid().ToString();
            string output = Part.Run("036", "one " + id + "\ntwo & " + id + "\n\nnot sent " + id + "\n");
            // Three prompts appear: two for the sent lines and one read the blank line that stops
            // the loop, so the line after it is never read.
            Assert.Equal(string.Concat(Enumerable.Repeat("Enter message to send (blank to quit): ", 3)), output);
            // The test waits on the last message sent. The "&" appears as "&amp;" because the
            // receiver logs the XML text.
            string log = Received("two &amp; " + id);
            Assert.Contains("/messages urn:messages:send: <msg>one " + id + "</msg>", log);
            Assert.Contains("/messages urn:messages:send: <msg>two &amp; " + id + "</msg>", log);
            Assert.DoesNotContain("not sent " + id, log);
        }

        [Fact]
        public void P091_KeywordSearchPrintsNamesFound()
        {
            Assert.Contains("2 items were returned in your search.\nLearning XML\nXML Schema Essentials\n", Part.Run("091", "xml\n\n"));
        }
    }
}
