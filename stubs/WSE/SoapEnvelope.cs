// Stands in for WSE 2.0's SoapEnvelope and SoapContext (Microsoft.Web.Services2): the members 008 and 036 call,
// and the sending over soap.tcp: one envelope per TCP connection to host:8081, written as a length-prefixed
// UTF-8 string (BinaryWriter), the answer of a request read back the same way.
using System;
using System.IO;
using System.Net.Sockets;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Web.Services2.Addressing;

namespace Microsoft.Web.Services2
{
	public class SoapEnvelope : XmlDocument
	{
		internal const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
		internal const string WsaNs = "http://schemas.xmlsoap.org/ws/2004/03/addressing";
		readonly SoapContext context = new SoapContext();

		public SoapEnvelope()
		{
			AppendChild(CreateElement("soap", "Envelope", SoapNs));
		}

		public SoapContext Context
		{
			get { return context; }
		}

		public XmlElement Body
		{
			get { return DocumentElement["Body", SoapNs]; }
		}

		public XmlElement CreateBody()
		{
			return Body ?? (XmlElement)DocumentElement.AppendChild(CreateElement("soap", "Body", SoapNs));
		}

		public void SetBodyObject(object obj)
		{
			StringWriter text = new StringWriter();
			using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
				new XmlSerializer(obj.GetType()).Serialize(writer, obj);
			CreateBody().InnerXml = text.ToString();
		}

		// Writes the addressing headers, sends the envelope to soap.tcp://host/path and, for a request, reads the answer.
		internal SoapEnvelope Send(Uri to, bool request)
		{
			XmlElement header = CreateElement("soap", "Header", SoapNs);
			DocumentElement.PrependChild(header);
			header.AppendChild(CreateElement("wsa", "Action", WsaNs)).InnerText = context.Addressing.Action.Value;
			header.AppendChild(CreateElement("wsa", "To", WsaNs)).InnerText = to.ToString();
			if (request)
				header.AppendChild(CreateElement("wsa", "MessageID", WsaNs)).InnerText = "uuid:" + Guid.NewGuid();
			using (TcpClient client = new TcpClient(to.Host, to.Port == -1 ? 8081 : to.Port))
			{
				NetworkStream stream = client.GetStream();
				new BinaryWriter(stream).Write(OuterXml);
				if (!request)
					return null;
				SoapEnvelope answer = new SoapEnvelope();
				answer.LoadXml(new BinaryReader(stream).ReadString());
				return answer;
			}
		}
	}

	public class SoapContext
	{
		readonly AddressingHeaders addressing = new AddressingHeaders();

		public AddressingHeaders Addressing
		{
			get { return addressing; }
		}
	}
}
