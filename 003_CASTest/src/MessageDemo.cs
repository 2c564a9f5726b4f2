/*
 * Builds one library object, writes its message to the console, then waits for input.
 */
using System;

namespace CASTest {
    class MessageDemo {
        [STAThread]
        static void Main(string[] args) {
          CASLibrary.PublisherProtected c = new CASLibrary.PublisherProtected();
          Console.WriteLine(c.GetMessage());
          // Blocks until Enter is pressed, so the output can be read before the program ends.
          Console.ReadLine();
        }
    }
}
