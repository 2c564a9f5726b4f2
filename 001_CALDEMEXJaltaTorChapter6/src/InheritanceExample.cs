/*
 * Main creates one base and one derived object and passes each to a helper typed for the base
 * class, so the same inherited greeting prints twice.
 */
using System;

namespace CALDEMEX.JaltaTor.Chapter6
{
	// The Base Class
	public class BaseClass
	{
		public void SomeMethod() => Console.WriteLine("Hello from the base class.");
	}

	// The inherited class
	public class DerivedClass : BaseClass
	{
	}

	internal class InheritanceExample
	{
		protected static void InvokeSomeMethod (BaseClass bc) => bc.SomeMethod();

		[STAThread]
		static void Main(string[] args)
		{
			var b1 = new BaseClass();
			var d1 = new DerivedClass();

			InvokeSomeMethod (b1);
			// DerivedClass converts implicitly to BaseClass and runs the inherited method
			// unchanged.
			InvokeSomeMethod (d1);
 
			Console.WriteLine ("*** Press the enter key to continue ***");
			// Waits for Enter so the output stays visible.
			Console.ReadLine();
		}
	}																  
}
