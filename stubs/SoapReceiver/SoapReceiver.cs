// Stands in for the WSE 2.0 services behind soap.tcp://localhost/MessageService (request-response, used by 008)
// and soap.tcp://localhost/messages (one-way, used by 036): listens on 127.0.0.1:8081, prints the path, action
// and body of each message it gets and answers each request. Framing as in stubs/WSE: one length-prefixed
// UTF-8 envelope per connection, the answer back on the same connection.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;

class SoapReceiver
{
	const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
	const string WsaNs = "http://schemas.xmlsoap.org/ws/2004/03/addressing";

	static void Main()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 8081);
		listener.Start();
		Console.WriteLine("listening on soap.tcp://localhost:8081 (MessageService, messages)");
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
		}
	}

	static void Serve(TcpClient client)
	{
		using (client)
		{
			try
			{
				NetworkStream stream = client.GetStream();
				XmlDocument message = new XmlDocument();
				message.LoadXml(new BinaryReader(stream).ReadString());
				XmlNamespaceManager ns = new XmlNamespaceManager(message.NameTable);
				ns.AddNamespace("s", SoapNs);
				ns.AddNamespace("a", WsaNs);
				string path = new Uri(message.SelectSingleNode("/s:Envelope/s:Header/a:To", ns).InnerText).AbsolutePath;
				string action = message.SelectSingleNode("/s:Envelope/s:Header/a:Action", ns).InnerText;
				XmlNode id = message.SelectSingleNode("/s:Envelope/s:Header/a:MessageID", ns);
				string body = message.SelectSingleNode("/s:Envelope/s:Body", ns).InnerXml;
				if (path != "/MessageService" && path != "/messages")
				{
					Console.WriteLine("{0}: no such service", path);
					return;
				}
				Console.WriteLine("{0} {1}: {2}", path, action, body);
				if (path == "/MessageService" && id != null)
					new BinaryWriter(stream).Write(string.Format(
						"<soap:Envelope xmlns:soap='{0}' xmlns:wsa='{1}'><soap:Header><wsa:Action>{2}Response</wsa:Action>" +
						"<wsa:RelatesTo>{3}</wsa:RelatesTo></soap:Header><soap:Body>{4}</soap:Body></soap:Envelope>",
						SoapNs, WsaNs, action, id.InnerText, body));
			}
			catch (Exception e)
			{
				Console.WriteLine("bad message: " + e.Message);
			}
		}
	}
}
