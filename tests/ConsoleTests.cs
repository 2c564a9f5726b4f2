/*
 * Runs each console part as its own process through Part and checks what it prints, or the files
 * it leaves in its output folder. Part.Run writes all of stdin at once, closes it and waits, which
 * suits parts that read only at the end. Tests that must act while a part runs use Part.Start,
 * then Part.Finish. The text checked is stdout with stderr appended after it, so error text can
 * also fail an exact match. Files are deleted before a run, so finding them afterwards shows that
 * this run wrote them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    // The console parts that need only a build, run as their user runs them.
    public class ConsoleTests
    {
        /// <summary>
        /// The first value names the part and the rest fill the params array. Each snippet is
        /// checked on its own with Contains, so the order of the snippets within the output is not
        /// tested. For example, the three snippets of 026 may appear in any order.
        /// </summary>
        [Theory]
        [InlineData("001", "Hello from the base class.\nHello from the base class.")]
        [InlineData("002", "Some Trace information")]
        [InlineData("003", "This message is from a protected method.")]
        [InlineData("007", "This is a message from the Visual C#.NET Book. This text was added dynamically.")]
        [InlineData("011", "Some Trace information\n    Indented Debug information\n    Indented Trace information\nSome Debug information")]
        [InlineData("016", "<<High Pitched>> Hi!\nYo!")]
        [InlineData("017", "Walking on all fours....\nWalking errect....")]
        [InlineData("021", "Item 9\n*************\nItem 1\n")]
        [InlineData("022", "Item 0\n*************\nItem 8\n")]
        [InlineData("025", "name=\"MC60\" year=\"2000\">\n  <description>Some description</description>")]
        [InlineData("026", "Count of nodes that match to XPath query: 2", "1. Name: <cell-phone>. Value: Smartphone with a camera.", "2. Name: <cell-phone>. Value: Compact phone with a camera.")]
        [InlineData("027", "Bark.. Bark\nummmmm... I see a bird!\nPlease don't eat me mister cat!")]
        [InlineData("028", "Some Trace information\n    Indented Debug information\n    Indented Trace information\nSome Debug information")]
        [InlineData("029", "This message is from a protected method.")]
        [InlineData("030", "Hiding the inherited method.")]
        [InlineData("032", "Item 6\nItem 8\nItem 9")]
        [InlineData("034", "True\nFalse\nTrue\nFalse\nTrue\nFalse\nTrue\nFalse\nTrue\nFalse\nFalse\nFalse")]
        [InlineData("035", "This is a message from the Visual C#.NET Book.")]
        [InlineData("037", "Name: <companies>; Depth: 0; Attributes count: 0;", "   Name: <company>; Depth: 1; Attributes count: 1;", "         Name: <cell-phone>; Depth: 3; Attributes count: 2;")]
        [InlineData("038", "{Main Thread} Starting the worker thread.\nHello from the worker thread.")]
        [InlineData("042", "*************\nItem 7")]
        [InlineData("043", "Doing something in Class 2.\nExplicitly doing something.\nDoing something in Class 1.")]
        [InlineData("044", "Item 9\n*************\nItem 7\nItem 7")]
        [InlineData("050", "Something went wrong!\nThe person you need to blame is Alex Morgan @ author@mail.example")]
        [InlineData("051", "Hello!\n<<High Pitched>> Hi!\nWoof!\nMeow!")]
        [InlineData("053", "Calculator: value - 15; last operation - addition\nMethod [Subtraction] has been invoked successfully.\nCalculator: value - 5;")]
        [InlineData("056", "Authors of SomeMethod method: \nAnother Author (Developer)\nMain Author (Manager)")]
        [InlineData("061", "Table: Chapter", "Relation: BookChapters, Nested: True", "2 Authors Found.", "Book XML Basics\n\tChapter: Elements\n\tChapter: Attributes\nBook Data Sets")]
        [InlineData("062", "SomeClass.AnotherMethod non static method has been invoked ...", "[Some string value] was passed to SomeMethod ...")]
        [InlineData("063", "<company name=\"Siemens\">\n<cell-phones>\n<cell-phone year=\"2003\" name=\"MC-60\">Some Description of MC-60 cell phone</cell-phone>")]
        [InlineData("064", "Receiver is: [Some Class]\n--------------------------------\nSome Event has been handled.\nSender is: [Some class]\nReceiver is: [Another Class]")]
        [InlineData("065", "Value stored in 'StoreThis': Needs to be stored. \nValue Stored in DoNotStoreThis: ** NO VALUE **")]
        [InlineData("067", "SHA1 has produced a hash that is 20 bytes long.")]
        [InlineData("070", "The signature used to sign the hash has been verified.\nRSA-encrypted data is 128 bytes long.\nRSA-decrypted string is Encrypt THIS!.")]
        [InlineData("073", "PrintWheels\nEquals", "Porsche -> SportsCar -> Car -> Object")]
        [InlineData("078", "Jordan lives at 123 Nowhere Street in Raleigh, NC 27615")]
        [InlineData("081", "Average grade in the class is: 79.05\nThe smartest person in the class is: Avery\nThe least smartest person in the class is: Emery")]
        [InlineData("082", "{Thread Two} - Current value of counter: 0\n{Thread One} - Current value of counter: 1")]
        [InlineData("086", "Feb has 28 days.\nMar has 31 days.")]
        [InlineData("088", "Book : XML Basics, Written by Ann Smith\n\tChapter : Elements, Pages 12", "---\nBook: Typed Data, Written by Cy Lee\n\tChapter: Annotations, Pages 15\n\tChapter: Relations, Pages 9")]
        [InlineData("093", "<xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"Chapter\" type=\"ChapterType\" />")]
        [InlineData("094", "   Node: <company>. Count of attributes: 1.", "         Node: <cell-phone>. Count of attributes: 2.\n            Node: Sturdy phone with Snake. ")]
        public void PrintsWhatItsCodeSays(string part, params string[] expected)
        {
            // The single "\n" on stdin answers a closing wait for Enter. Removing "\r" lets CRLF
            // output match the "\n" in the expected text, so "a\r\nb" becomes "a\nb".
            string output = Part.Run(part, "\n").Replace("\r", "");
            foreach (string line in expected)
                Assert.Contains(line, output);
        }

        [Fact]
        public void P012_TraceSwitchShowsTheLevelsItAllows()
        {
            // No stdin is given, so the part must end without waiting for a key.
            string output = Part.Run("012");
            // The warning and error lines must follow each other directly, and the info line below
            // must be missing, to show that the switch filters by level.
            Assert.Contains("Some Warning message\nSome Error message", output);
            Assert.DoesNotContain("Some Info message", output);
        }

        [Theory]
        [InlineData("006")]
        [InlineData("015")]
        public void PrintsNothing(string part)
        {
            // This is an exact match on stdout plus stderr, so any error output also fails the
            // test.
            Assert.Equal("", Part.Run(part));
        }

        [Fact]
        public void P018_CreatesTestFile()
        {
            string file = Path.Combine(Part.Folder("018"), "test.txt");
            // File.Delete does nothing when the file is already gone, so the first run after a
            // build passes this line too.
            File.Delete(file);
            Assert.Contains("The file was created.", Part.Run("018", "\n"));
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void P019_ReportsTheFileOrItsAbsence()
        {
            // The part's path c:\test.txt resolves to test.txt inside a folder named "c:" below
            // its output folder.
            string file = Path.Combine(Part.Folder("019"), "c:", "test.txt");
            File.Delete(file);
            Assert.Contains("The file: c:\\test.txt does not exist.", Part.Run("019", "\n"));
            // The part runs a second time against a five-byte file, so its report must give 5 as
            // the byte count.
            File.WriteAllText(file, "12345");
            Assert.Contains("and contains 5 bytes of data.", Part.Run("019", "\n"));
        }

        [Fact]
        public void P039_CreatesMovesAndListsDirectory()
        {
            string output = Part.Run("039", "\n");
            // Exactly ten lines must name a file in the moved directory. The last two checks show
            // that the directory was moved and not copied: Test9 is in the new place, and the old
            // directory is gone.
            Assert.Equal(10, output.Split('\n').Count(l => l.StartsWith("File: c:\\DirectoryMovedHere") && l.EndsWith("exists in Directory: c:\\DirectoryMovedHere")));
            Assert.True(File.Exists(Path.Combine(Part.Folder("039"), "c:", "DirectoryMovedHere", "Test9")));
            Assert.False(Directory.Exists(Path.Combine(Part.Folder("039"), "c:", "InitialDirectory")));
        }

        [Fact]
        public void P040_WritesHtmlTable()
        {
            // The output folder ends in src/bin/Debug, so going up two levels puts sample.html in
            // the part's src folder.
            string html = Path.Combine(Part.Folder("040"), "..", "..", "sample.html");
            File.Delete(html);
            Part.Run("040");
            Assert.Contains("<tr><td>Siemens</td><td>MC-60</td><td>2003</td><td>Compact phone with a camera</td></tr>", File.ReadAllText(html));
        }

        [Fact]
        public void P041_ThreadPoolWorkItemRunsBeforeEnter()
        {
            using (var process = Part.Start("041"))
            {
                // The part stays open until Enter, and the pause gives the pool item time to print
                // first.
                Thread.Sleep(3000);
                process.StandardInput.WriteLine();
                string output = Part.Finish(process);
                Assert.Contains("{Thread Pool} The data passed to the Thread Pool is '", output);
                Assert.Contains("{Main Thread} Exiting the process.", output);
            }
        }

        [Fact]
        public void P045_WritesTraceLog()
        {
            string log = Path.Combine(Part.Folder("045"), "trace.log");
            File.Delete(log);
            Part.Run("045");
            // This is an exact match, so the Debug line must come before the Trace line, each must
            // end its own line, and nothing else may be in the log.
            Assert.Equal("Some Debug information\nSome Trace information\n", File.ReadAllText(log).Replace("\r", ""));
        }

        [Theory]
        [InlineData("014", "EventLogTraceListenerSample", "Some Trace information")]
        [InlineData("047", "EventLogSource", "This is a sample log entry")]
        public void WritesToTheEventLog(string part, string source, string message)
        {
            // The start time is set back one second to allow for the coarse resolution of file
            // write times. Only log files written since then count, so entries from earlier runs
            // can't pass.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Part.Run(part);
            string logs = Path.Combine(Part.Root, ".eventlog");
            // The check passes when at least one recent entry holds both the source and the
            // message.
            Assert.Contains(Directory.GetFiles(logs, "*.log", SearchOption.AllDirectories)
                .Where(f => File.GetLastWriteTime(f) >= start).Select(File.ReadAllText),
                entry => entry.Contains("Source: " + source) && entry.Contains(message));
        }

        [Fact]
        public void P048_PrintsFileOrUsage()
        {
            // With no argument the part prints its usage text.
            Assert.Contains("usage FileStreamExample {filename}", Part.Run("048"));
            string file = Path.Combine(Part.Folder("048"), "c:", "some.txt");
            File.WriteAllText(file, "some text of the file");
            // The argument c:\some.txt resolves to the file written just above in the part's "c:"
            // folder.
            Assert.Contains("some text of the file", Part.Run("048", "", @"c:\some.txt"));
        }

        [Fact]
        public void P077_EncryptsInputWithFourCiphers()
        {
            // The input is 163 bytes long. Each of the four cipher outputs must be at least that
            // long, since ciphertext is no shorter than its input.
            Assert.Contains("163 Bytes Read.", Part.Run("077"));
            foreach (string name in new[] { "DES", "RC2", "RM", "3DES" })
                Assert.True(new FileInfo(Path.Combine(Part.Folder("077"), "output" + name + ".txt")).Length >= 163);
        }

        // Thread two may pulse before thread one waits; thread one must still go on and the part end, in every run.
        [Fact]
        public void P068_PulseAllReleasesWaitingThread()
        {
            // The race shows up in only some runs, so one run proves little.
            for (int run = 0; run < 20; run++)
                using (var process = Part.Start("068"))
                {
                    // Closing stdin at once ends any read the part makes for Enter.
                    process.StandardInput.Close();
                    // A process that hangs is killed after 10 s, so Finish still returns what it
                    // printed. The output check comes first, so a hang that printed both lines
                    // fails only at the ended check.
                    bool ended = process.WaitForExit(10000);
                    if (!ended)
                        process.Kill();
                    Assert.Contains("{Thread Two} - Current value of counter: 0\n{Thread One} - Current value of counter: 1", Part.Finish(process).Replace("\r", ""));
                    Assert.True(ended);
                }
        }

        [Fact]
        public void P072_EachReadIsPrintedOrCountedAsBlocked()
        {
            // Empty lines remain after the split. They are excluded below because All is true on
            // an empty string.
            string[] lines = Part.Run("072", "\n").Replace("\r", "").Split('\n');
            var counts = System.Text.RegularExpressions.Regex.Match(string.Join("\n", lines), @"Reader Blocks (\d+), Writer Blocks (\d+)");
            Assert.True(counts.Success);
            // Lines made only of digits are reads that were printed. Together with the reader
            // block count they must make 200; for example, 150 digit lines and "Reader Blocks 50"
            // pass. The writer count is not checked.
            Assert.Equal(200, lines.Count(l => l.Length > 0 && l.All(char.IsDigit)) + int.Parse(counts.Groups[1].Value));
        }

        [Fact]
        public void P080_AbortsWorkerOnEnter()
        {
            using (var process = Part.Start("080"))
            {
                // The pause lets the worker print before Enter makes the main thread abort it.
                Thread.Sleep(2000);
                process.StandardInput.WriteLine();
                process.StandardInput.Close();
                string output = Part.Finish(process);
                Assert.Contains("Hello from the worker thread.", output);
                Assert.Contains("{Main Thread} Aborting worker thread.", output);
                Assert.Contains("{Main Thread} Worker Thread Terminated.", output);
            }
        }

        [Fact]
        public void P084_WritesThenPrintsFileOrUsage()
        {
            Assert.Contains("usage FileStreamExample {filename}", Part.Run("084", "\n"));
            File.Delete(Path.Combine(Part.Folder("084"), "lines.txt"));
            Assert.Contains("File created with data using the StreamWriter class.", Part.Run("084", "\n", "lines.txt"));
            Assert.Contains("This is Line One.\nThis is Line Two.\nThis is Line Three.\nThis is Line Four.\nJust to be different Line Five.",
                Part.Run("084", "\n", "lines.txt").Replace("\r", ""));
        }

        [Fact]
        public void P066_MovesImportedFilesToArchive()
        {
            // The part's c:\import and c:\archive paths lie in this "c:" folder.
            string folder = Path.Combine(Part.Folder("066"), "c:");
            string archived = Path.Combine(folder, "archive", "dropped.txt"), movedIn = Path.Combine(folder, "archive", "moved.txt");
            // Clearing both targets first means that finding them later proves the part moved them
            // during this run.
            File.Delete(archived);
            File.Delete(movedIn);
            using (var process = Part.Start("066"))
            {
                // The part creates the import folder itself. The test waits up to 50 × 200 ms = 10
                // s for it, plus one more second before dropping files there.
                for (int i = 0; i < 50 && !Directory.Exists(Path.Combine(folder, "import")); i++)
                    Thread.Sleep(200);
                Thread.Sleep(1000);
                File.WriteAllText(Path.Combine(folder, "import", "dropped.txt"), "to archive");
                File.WriteAllText(Path.Combine(folder, "moved.txt"), "moved in");
                // One file is created inside import and the other is moved in from outside, so the
                // part must handle both ways a file arrives.
                File.Move(Path.Combine(folder, "moved.txt"), Path.Combine(folder, "import", "moved.txt"));
                // Both files must reach the archive within 100 × 200 ms = 20 s before Enter ends
                // the part.
                for (int i = 0; i < 100 && !(File.Exists(archived) && File.Exists(movedIn)); i++)
                    Thread.Sleep(200);
                process.StandardInput.WriteLine();
                // The message joins the part's own folder name to the file name with "/", giving
                // mixed separators.
                Assert.Contains("Moving c:\\import/dropped.txt to the archive directory.", Part.Finish(process));
            }
            // The file contents are read only after the using block has waited for the part to
            // end.
            Assert.Equal("to archive", File.ReadAllText(archived));
            Assert.Equal("moved in", File.ReadAllText(movedIn));
        }
    }
}
