/*
 * Shows that one object's DoSomething call depends on the reference type used: Main prints "Class
 * 2", then "Explicitly doing something.", then "Class 1".
 */
using System;

namespace MappingTheInterface
{
    class BaseWorker : SomeInterface
    {
        public void DoSomething()
        {
            Console.WriteLine("Doing something in Class 1.");
        }
    }

    class DerivedWorker : BaseWorker, SomeInterface
    {

        /// <summary>
        /// Listing SomeInterface again makes this explicit method replace BaseWorker's in the
        /// interface mapping.
        /// </summary>
        void SomeInterface.DoSomething()
        {
            Console.WriteLine("Explicitly doing something.");
        }

        /// <summary>
        /// This hides the non-virtual base method, so a call through a BaseWorker-typed reference
        /// still prints "Class 1".
        /// </summary>
        public new void DoSomething()
        {
            Console.WriteLine("Doing something in Class 2.");
        }
    }

    class MappingTheInterface
    {
        [STAThread]
        static void Main(string[] args)
        {
            var c = new DerivedWorker();

            c.DoSomething();
            ((SomeInterface)c).DoSomething();
            ((BaseWorker)c).DoSomething();

            Console.ReadLine();
        }
    }

    interface SomeInterface
    {
        void DoSomething();
    }
}
