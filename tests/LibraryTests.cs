/*
 * Calls the libraries' public members in process, with no part run. It checks return values,
 * traced text and console text, and XML serialisation. Process-wide state is touched in two
 * places: Trace.Listeners and Console.Out. Each is set up before the call and restored in a
 * finally block, so other tests are not left writing into this test's writer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using CALDEMEX.LorveNix.Chapter12.AssemblyIntro;
using WebServiceConsumer.AmazonSearchService;
using Xunit;

namespace Tests
{
    // The libraries through their public calls, as a program referencing them uses them.
    public class LibraryTests
    {
        [Fact]
        public void MessageOneIsTheLibraryWelcome()
        {
            Assert.Equal("Welcome from the library assembly!", SimpleApplicationLibrary.MessageContainer.MessageOne);
        }

        [Fact]
        public void CasLibraryGivesItsMessageAndPassesTheWriteDemand()
        {
            // This checks only the message. The trace checks below cover the Imperative class.
            Assert.Equal("This message is from a protected method.", new CASLibrary.PublisherProtected().GetMessage());
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                new CASLibrary.Imperative().CreateFile();
                new CASLibrary.Imperative().CreateAnotherFile();
            }
            finally
            {
                // This runs even when a demand throws, so the shared listener list never keeps
                // this writer.
                Trace.Listeners.Remove(listener);
            }
            // Contains: tests of other classes may trace at the same time.
            Assert.Contains("About to demand Write Permissions on myfile.txt\n", log.ToString().Replace("\r", ""));
            Assert.Contains("Completed demand for Write Permissions.\n", log.ToString().Replace("\r", ""));
            Assert.Contains("Executing CreateAnotherFile\n", log.ToString().Replace("\r", ""));
        }

        [Fact]
        public void InvokeDelegateWritesTheMessage()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // Console.Out is process-wide, so it is swapped only around the one call.
            Console.SetOut(output);
            try { new OldDelegates.MessageInvoker().InvokeDelegate("through the delegate"); }
            finally { Console.SetOut(console); }
            Assert.Contains("through the delegate" + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void AddressCollectionAddsGetsSetsAndCopies()
        {
            var list = new AddressCollection.AddressCollection();
            var oslo = new AddressCollection.Address { Id = "1", City = "Oslo", Country = "Norway", StreetAddress2 = "Floor 2" };
            // Add returns the index of the new item: 0 for the first and 1 for the second.
            Assert.Equal(0, list.Add(oslo));
            Assert.Equal(1, list.Add(new AddressCollection.Address { City = "Bergen" }));
            // Same checks that GetItem returns the stored object itself.
            Assert.Same(oslo, list.GetItem(0));

            var copy = new AddressCollection.Address { City = "Old" };
            // Copy overwrites the fields of copy with those of item 0, so its City "Old" becomes
            // "Oslo".
            copy.Copy(list.GetItem(0));
            // SetItem replaces item 1 in place, so the count stays at 2.
            list.SetItem(1, copy);
            Assert.Equal(new[] { "1", "Oslo", "Norway", "Floor 2" },
                new[] { list.GetItem(1).Id, list.GetItem(1).City, list.GetItem(1).Country, list.GetItem(1).StreetAddress2 });
            Assert.Equal(2, list.Count);

            // Copy with null leaves every field as it was.
            copy.Copy(null);
            Assert.Equal("Oslo", copy.City);
        }

        [Fact]
        public void AssemblyToolReadsItsAssemblyResourcesAndDomain()
        {
            // The version after "Version=" is not checked.
            Assert.StartsWith("Assembly Name: AssemblyIntro, Version=", AssemblyTool.GetAssemblyInfo());
            Assert.Equal("First embedded value", AssemblyTool.GetDataNodeValue(1));
            Assert.Equal("Second embedded value", AssemblyTool.GetDataNodeValue(2));
            // An index with no data node gives the text "No node found", not an exception.
            Assert.Equal("No node found", AssemblyTool.GetDataNodeValue(3));
            Assert.Equal("Hello from the Strings resources", AssemblyTool.GetResourceString("Greeting"));
            string info = new AssemblyTool().GetAppDomainInfo();
            Assert.Contains("AppDomain: " + AppDomain.CurrentDomain.FriendlyName, info);
            // The tab and newline fix how each loaded assembly is listed.
            Assert.Contains("\tLoaded Assembly: AssemblyIntro\n", info);
        }

        [Fact]
        public void SearchServiceTypesSerialiseInTheirNamespace()
        {
            const string ns = "http://xml.amazon.com/AWSProductData/2004-08-01";
            // Shared gets an empty request and Request gets two. This checks that an empty object
            // is still written and that the array length survives a round trip.
            var search = new ItemSearch { SubscriptionId = "S1", Shared = new ItemSearchRequest(), Request = new[] { new ItemSearchRequest(), new ItemSearchRequest() } };
            var text = new StringWriter();
            new XmlSerializer(typeof(ItemSearch)).Serialize(text, search);
            string xml = text.ToString();
            // The empty Shared element must carry the service namespace itself.
            Assert.Contains("<Shared xmlns=\"" + ns + "\" />", xml);
            var back = (ItemSearch)new XmlSerializer(typeof(ItemSearch)).Deserialize(new StringReader(xml));
            Assert.Equal(2, back.Request.Length);
            Assert.Equal("S1", back.SubscriptionId);
        }
    }
}
