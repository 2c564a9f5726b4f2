/*
 * Loads an XML file, selects the last cell-phone under each cell-phones element via XPath, then
 * prints the match count and each match's name and value.
 */
using System;
using System.Xml.XPath;

namespace XPathSample
{
	/// <summary>
	/// XPathNodeIteratorSample allows one pass forward iteration through the node-set.
	/// </summary>
	class XPathNodeIteratorSample
	{
		[STAThread]
		static void Main(string[] args)
		{
			XPathDocument doc = new XPathDocument(@"..\..\sample.xml");

			XPathNavigator nav = doc.CreateNavigator();
			// last() is evaluated per parent, so each cell-phones element with a cell-phone child
			// yields one match.
			XPathNodeIterator nodeIterator = nav.Select("//companies/company/cell-phones/cell-phone[last()]");

			int index = 0;
			Console.Out.WriteLine("Count of nodes that match to XPath query: " + nodeIterator.Count);
			while (nodeIterator.MoveNext())
			{
				// Pre-increment numbers matches from 1, and Value joins all descendant text.
				Console.Out.WriteLine((++index)+". Name: <" + nodeIterator.Current.Name + ">. Value: " + nodeIterator.Current.Value + ".");
			}
		}
	}
}
