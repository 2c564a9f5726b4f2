/*
 * Demonstrates calling methods through delegates: Main binds two instance methods of one SomeClass
 * object to a parameterless delegate type, combines them into one multicast delegate and invokes
 * it, then binds a static string method to a second delegate type and prints its returned value.
 * Console output follows the call order in Main.
 */
namespace Delegates
{
    using System;

    internal delegate void AnotherDelegate();

    internal class SomeClass
    {
        public void SomeMethod()
        {
            Console.WriteLine("SomeClass.SomeMethod non static method has been invoked ...");
        }

        public void AnotherMethod()
        {
            Console.WriteLine("SomeClass.AnotherMethod non static method has been invoked ...");
        }
    }

    internal delegate string SomeDelegate(string someStringValue);

    public class SomeApplication
    {
        private static string SomeMethod(string someStringValue)
        {
            Console.WriteLine("SomeApplication.SomeMethod static method has been invoked with parameter [" + someStringValue + "] ...");
            // For input "abc" this returns "[abc] was passed to SomeMethod ...".
            return "[" + someStringValue + "] was passed to SomeMethod ...";
        }
        
        [STAThread]
        private static void Main(string[] args)
        {
            Console.WriteLine("Invocation of the non static SomeClass.SomeMethod method through AnotherDelegate example [in]");
            SomeClass someClassInstance = new SomeClass();
            // Both delegates capture someClassInstance as their target, so each call runs on that
            // same object.
            AnotherDelegate someDelegateInstance = new AnotherDelegate(someClassInstance.SomeMethod);
            AnotherDelegate anotherDelegateInstance = new AnotherDelegate(someClassInstance.AnotherMethod);
            
            // Combine returns Delegate, hence the cast; the combined list keeps argument order,
            // SomeMethod then AnotherMethod.
            AnotherDelegate combinedDelegate = (AnotherDelegate) AnotherDelegate.Combine(someDelegateInstance, anotherDelegateInstance);
            
            // One call runs both targets in turn.
            combinedDelegate();
            
            Console.WriteLine("Invocation of the non static SomeClass.SomeMethod and SomeClass.AnotherMethod methods" +
                                " through AnotherDelegate Combination example [out]");
            
            Console.WriteLine();
            
            Console.WriteLine("Invocation of the static SomeApplication.SomeMethod method through SomeDelegate example [in]");
            // No target object is bound, since SomeMethod is static.
            SomeDelegate someDelegate = new SomeDelegate(SomeMethod);
            string someOtherString = someDelegate("Some string value");
            Console.WriteLine(someOtherString);
            Console.WriteLine("Invocation of the static SomeApplication.SomeMethod method through SomeDelegate example [out]");
        }
    }
}
