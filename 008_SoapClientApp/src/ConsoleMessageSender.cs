/*
 * Reads one line typed at the console, puts it in the body of a SOAP envelope and sends it over
 * soap.tcp to the local MessageService, using a SoapClient subclass that tags the request with the
 * "ReceiveMessage" action.
 */
using System;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Addressing;
using Microsoft.Web.Services2.Messaging;

namespace SoapClientApp
{
	class ConsoleMessageSender
	{
		[STAThread]
		static void Main(string[] args)
		{
			Uri messageServiceEndpoint = new Uri("soap.tcp://localhost/MessageService");
			EndpointReference destination = new EndpointReference(messageServiceEndpoint);
			MessagingSoapClient client = new MessagingSoapClient(destination);
			Console.Write("Type message to send below:");
			string myMessage = Console.ReadLine();
			SoapEnvelope mySoapEnvelope = new SoapEnvelope();
			// The typed line becomes the body object; an empty line is still sent.
			mySoapEnvelope.SetBodyObject(myMessage);
			client.SendReceiveMessage(mySoapEnvelope);
		}
	}



	public class MessagingSoapClient : SoapClient
	{
		// Constructor
		public MessagingSoapClient(EndpointReference destination)
			: base(destination)
		{
		}

		[SoapMethod("ReceiveMessage")]
		public void SendReceiveMessage(SoapEnvelope env)
		{
			// Any reply envelope is discarded, since neither this method nor Main reads it.
			base.SendRequestResponse("ReceiveMessage", env);
		}

	}
}
