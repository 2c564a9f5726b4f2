// Stands in for WSE 2.0's addressing and messaging classes (Microsoft.Web.Services2.Addressing, .Messaging):
// the members 008 and 036 call.
using System;
using Microsoft.Web.Services2.Addressing;

namespace Microsoft.Web.Services2.Addressing
{
	public class Action
	{
		internal readonly string Value;

		public Action(string value)
		{
			Value = value;
		}
	}

	public class AddressingHeaders
	{
		public Action Action;
	}

	public class EndpointReference
	{
		internal readonly Uri Address;

		public EndpointReference(Uri address)
		{
			Address = address;
		}
	}
}

namespace Microsoft.Web.Services2.Messaging
{
	[AttributeUsage(AttributeTargets.Method)]
	public class SoapMethodAttribute : Attribute
	{
		/// <summary>
		/// The action is not kept here: the action sent is the method name given to
		/// SendRequestResponse, whereas WSE takes it from this attribute.
		/// </summary>
		public SoapMethodAttribute(string action)
		{
		}
	}

	public class SoapClient
	{
		readonly EndpointReference destination;

		protected SoapClient(EndpointReference destination)
		{
			this.destination = destination;
		}

		// Sends the envelope with the method's action and returns the answer.
		protected SoapEnvelope SendRequestResponse(string methodName, SoapEnvelope envelope)
		{
			envelope.Context.Addressing.Action = new Addressing.Action(methodName);
			return envelope.Send(destination.Address, true);
		}
	}

	public class SoapSender
	{
		readonly Uri destination;

		public SoapSender(Uri destination)
		{
			this.destination = destination;
		}

		public void Send(SoapEnvelope envelope)
		{
			envelope.Send(destination, false);
		}
	}
}
