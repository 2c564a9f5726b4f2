/*
 * Loads an XML file and prints its node tree depth-first from the root, indenting three spaces per
 * level. NavigateTree moves one shared navigator down and back up recursively, and DisplayNode
 * prints each node, leaving the navigator where it found it.
 */
using System;
using System.Xml.XPath;

namespace XPathSample {
	class XPathNavigatorSample {
		[STAThread]
		static void Main(string[] args) {
			// The path is resolved against the current working directory.
			XPathDocument doc = new XPathDocument("../../sample.xml");
			XPathNavigator nav = doc.CreateNavigator();
			nav.MoveToRoot();
			NavigateTree(nav, 0);
		}

		static void NavigateTree(XPathNavigator xpathNavigator, int depth) {
			if (xpathNavigator.HasChildren) {
				xpathNavigator.MoveToFirstChild();
				DisplayNode(xpathNavigator, depth);
				depth++;
				// The recursive call ends on this same child, so MoveToNext below can walk its
				// siblings.
				NavigateTree(xpathNavigator, depth);        //recursive step
				depth--;
				while (xpathNavigator.MoveToNext()) {
					DisplayNode(xpathNavigator, depth);
					depth++;
					NavigateTree(xpathNavigator, depth);    //recursive step
					depth--;
				}
				// This restores the node this call started on for the caller's sibling loop.
				xpathNavigator.MoveToParent();
			}
		}

		static void DisplayNode(XPathNavigator xpathNavigator, int depth) {
			string padding;
			padding = new string(' ', depth * 3);
			//If it's a text node, write out the text value and return.
			if (xpathNavigator.NodeType == System.Xml.XPath.XPathNodeType.Text) {
				System.Console.Out.WriteLine(padding + "Node: " + xpathNavigator.Value + ". ");
				return;
			}
			System.Console.Out.Write(padding + "Node: <" + xpathNavigator.Name + ">. ");
			if (xpathNavigator.HasAttributes) {
				// Starting at 1 counts the attribute that MoveToFirstAttribute lands on, so three
				// attributes give 1 plus two successful moves, which is 3.
				int count = 1;
				xpathNavigator.MoveToFirstAttribute();
				while (xpathNavigator.MoveToNextAttribute())
					count = count + 1;
				System.Console.Out.Write("Count of attributes: " + count + ".");

				//move back to the original element.
				xpathNavigator.MoveToParent();
			}
			System.Console.Out.WriteLine();
		}
	}
}
