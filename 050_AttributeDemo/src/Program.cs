using System;

namespace AttributeDemo
{
    class Program
    {
        [STAThreadAttribute]
        // STAThreadAttribute indicates that the COM threading model for the
        // application is single-threaded apartment.
        static void Main(string[] args)
        {
            var someClass = new ClassWithError();

            someClass.DoSomething();

            // Keep the console open.
            Console.ReadLine();
        }
    }
}
