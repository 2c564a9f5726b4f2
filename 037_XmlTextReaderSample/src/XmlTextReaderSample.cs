using System;
using System.Xml;

namespace XmlTextReaderSample
{
	class XmlTextReaderSample
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Create a reader over the XML file.
			XmlTextReader r = new XmlTextReader("sample.xml");

			// Parse the file and display each of the elements.
			Console.Out.WriteLine("Set of element in the 'sample.xml' document:");
			while (r.Read())
				if (r.NodeType == XmlNodeType.Element)
				{
					Console.Out.WriteLine(new string(' ', r.Depth * 3) + 
						"Name: <" + r.Name + ">; " + "Depth: " + r.Depth + "; " +
						"Attributes count: " + r.AttributeCount + ";");
				}
		}
	}
}
