/*
 * Wires three handlers to one object's event, then raises it once, printing one block per handler.
 */
using System;
using System.Runtime.CompilerServices;

namespace Events
{
	class SomeApplication
	{
		public static void SomeEventStaticHandler(string sender)
		{
			Console.WriteLine("Some Event has been handled.");
			Console.WriteLine("Sender is: [" + sender + "]");
			Console.WriteLine("Receiver is: [Some Application]");
			Console.WriteLine("--------------------------------");
		}

		[STAThread]
		static void Main(string[] args)
		{
			var someObj1 = new SomeClass();
			var someObj2 = new AnotherClass();
			// Handlers run in subscription order: SomeClass, then AnotherClass, then the static
			// one, all with sender "Some class".
			someObj1.SomeEvent += someObj1.SomeEventHandler;
			someObj1.SomeEvent += someObj2.SomeEventHandler;
			someObj1.SomeEvent += SomeEventStaticHandler;
			someObj1.PerformSomeEvent();
		}
	}
}
