/*
 * Appends a sentence to a StringBuilder through a StringWriter that wraps it, then reads the
 * combined text back character by character with a StringReader and prints it.
 */
using System;
using System.Text;
using System.IO;

namespace CALDEMEX.RenneNex.Chapter7 {
  class StringReaderWriterExample {
    [STAThread]
    static void Main(string[] args) {
      string msg1 = "This is a message from the Visual C#.NET Book.";

      StringBuilder msg2Str = new StringBuilder(msg1);

      // Writing dynamically to the StringBuilder instance
      using (StringWriter stringWriter = new StringWriter(msg2Str)) {
        stringWriter.Write(" This text was added dynamically.");
      }

      using (StringReader stringReader = new StringReader(msg2Str.ToString())) {
        int buffer;

        // Read returns -1 once the text is used up, which ends the loop.
        while((buffer = stringReader.Read()) != -1)
          Console.Write((char)buffer);
      }

      Console.ReadLine();
    }
  }
}
