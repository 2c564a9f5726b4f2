/*
 * Shows method hiding: Main builds a DerivedClass and calls SomeMethod through a variable of that
 * type, so the derived message prints, then waits for Enter.
 */
using System;

namespace CALDEMEX.JaltaTor.Chapter6 {

	public class BaseClass {
		public void SomeMethod() {
			System.Console.WriteLine("Hello from the base class.");
		}
	}

	public class DerivedClass : BaseClass {
		/// <summary>
		/// Because `new` hides rather than overrides, calling through a BaseClass-typed reference
		/// would print the base message instead.
		/// </summary>
		public new void SomeMethod() {
			System.Console.WriteLine("Hiding the inherited method.");
		}
	}

	class InheritanceExample {
		[STAThread]
		static void Main(string[] args) {	
			DerivedClass DerivedObject = new DerivedClass();
			DerivedObject.SomeMethod();
			
			Console.WriteLine("*** Press the enter key to continue ***");
			Console.ReadLine();				
		}
		
	}
}
