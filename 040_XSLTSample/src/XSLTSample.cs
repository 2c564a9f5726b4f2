/*
 * Transforms sample.xml with the sample.xslt stylesheet and writes the result to sample.html,
 * using paths relative to the working directory.
 */
using System;

namespace XSLTSample
{
	internal class XSLTSample
	{
		[STAThread()]
		static void Main(string[] args)
		{
			System.Xml.Xsl.XslTransform transformer = new System.Xml.Xsl.XslTransform();
			System.Xml.XPath.XPathDocument document = new System.Xml.XPath.XPathDocument("../../sample.xml");
			System.Xml.XmlTextWriter output = new System.Xml.XmlTextWriter("../../sample.html", null);

			transformer.Load("../../sample.xslt");
			transformer.Transform(document, null, output);
			// Close flushes the buffered writer, so without it sample.html may be left incomplete.
			output.Close();
		}
	}
}
