using System.IO;
using Xunit;

namespace Tests
{
    // The XML data parts, each reading the data it ships with.
    public class XmlDataTests
    {
        [Fact]
        public void P026_LastPhoneOfEachCompany()
        {
            string output = Part.Run("026");
            Assert.Contains("Count of nodes that match to XPath query: 2", output);
            Assert.Contains("1. Name: <cell-phone>. Value: Smartphone with a camera.", output);
            Assert.Contains("2. Name: <cell-phone>. Value: Compact phone with a camera.", output);
        }

        [Fact]
        public void P037_ListsElements()
        {
            string output = Part.Run("037");
            Assert.Contains("Name: <companies>; Depth: 0; Attributes count: 0;", output);
            Assert.Contains("   Name: <company>; Depth: 1; Attributes count: 1;", output);
            Assert.Contains("         Name: <cell-phone>; Depth: 3; Attributes count: 2;", output);
        }

        [Fact]
        public void P040_WritesHtmlTable()
        {
            string html = Path.Combine(Part.Folder("040"), "..", "..", "sample.html");
            File.Delete(html);
            Part.Run("040");
            Assert.Contains("<tr><td>Siemens</td><td>MC-60</td><td>2003</td><td>Compact phone with a camera</td></tr>", File.ReadAllText(html));
        }

        [Fact]
        public void P061_SchemaAndBooks()
        {
            string output = Part.Run("061", "\n");
            Assert.Contains("Table: Chapter", output);
            Assert.Contains("Relation: BookChapters, Nested: True", output);
            Assert.Contains("2 Authors Found.", output);
            Assert.Contains("Book XML Basics\n\tChapter: Elements\n\tChapter: Attributes\nBook Data Sets", output);
        }

        [Fact]
        public void P088_TypedDataSetsPrintBooks()
        {
            string output = Part.Run("088", "\n");
            Assert.Contains("Book : XML Basics, Written by Ann Smith\n\tChapter : Elements, Pages 12", output);
            Assert.Contains("---\nBook: Typed Data, Written by Cy Lee\n\tChapter: Annotations, Pages 15\n\tChapter: Relations, Pages 9", output);
        }

        [Fact]
        public void P094_WalksTree()
        {
            string output = Part.Run("094");
            Assert.Contains("   Node: <company>. Count of attributes: 1.", output);
            Assert.Contains("         Node: <cell-phone>. Count of attributes: 2.\n            Node: Sturdy phone with Snake. ", output);
        }
    }
}
