using System;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Messaging;

namespace SoapMessageSender
{
	class TextMessageSender
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// Construct our destination address
			Uri endpoint = new Uri("soap.tcp://localhost/messages");

			string txt = "-";
			while (txt != null && txt.Length > 0)
			{
				// Read from the console.
				System.Console.Write("Enter message to send (blank to quit): ");
				txt = System.Console.ReadLine();
				if (!String.IsNullOrEmpty(txt))
				{
					// Create a text message
					SoapEnvelope m = CreateTextMessage( txt );
					m.Context.Addressing.Action = 
						new Microsoft.Web.Services2.Addressing.Action("urn:messages:send");
				
					// Use the SOAP sender to send the message
					SoapSender sender = new SoapSender( endpoint );
					sender.Send( m );
				}
			}
		}

		// Helper function to create a SOAP envelope
		// that encapsulates some XML.
		static SoapEnvelope CreateTextMessage( string msg )
		{
			SoapEnvelope m = new SoapEnvelope( );
			m.CreateBody( );
			m.Body.InnerXml = "<msg>" + System.Security.SecurityElement.Escape( msg ) + "</msg>";
			return m;
		}
	}
}
