/*
 * Creates a CASLibrary.PublisherProtected, prints its GetMessage result, then waits for a line of
 * input.
 */
using System;

namespace SomeOtherPublisher
{
    class ProtectedMessageDemo
    {
        [STAThread]
        static void Main(string[] args)
        {
            CASLibrary.PublisherProtected ab = new CASLibrary.PublisherProtected();

            Console.WriteLine(ab.GetMessage());
            // Keeps the console open until Enter is pressed, so the printed message stays visible.
            Console.ReadLine();
        }
    }
}
