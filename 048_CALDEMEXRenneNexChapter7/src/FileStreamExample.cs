/*
 * Prints a file as UTF-8 text on the console, taking its path from the first command-line
 * argument.
 */
using System;
using System.IO;
using System.Text;
namespace CALDEMEX.RenneNex.Chapter7 {
  class FileStreamExample {
    public static void OutputFile(string filePath) {
      FileInfo input = new FileInfo(filePath);
      if (input.Exists) {
        using(FileStream inputStream = input.OpenRead()){
          // Sized to the whole file; an empty file reads 0 bytes and prints nothing.
          Byte[] buffer = new Byte[input.Length];
          UTF8Encoding utf8 = new UTF8Encoding(true);
          int count;
          // Each chunk that Read returns prints on its own line.
          while((count=inputStream.Read(buffer,0,buffer.Length))>0)
            Console.WriteLine(utf8.GetString(buffer,0,count));
        }
      }
    }
    [STAThread]
    static void Main(string[] args) {
      if (args.Length<1)
        Console.WriteLine("usage FileStreamExample {filename}");
      else
        OutputFile(args[0]);
    }
  }
}
