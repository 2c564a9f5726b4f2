using System;
using System.IO;

namespace CALDEMEX.RenneNex.Chapter7 {
internal class StreamReaderWriterExample {

  public static void CreateFile(string filePath)
  {

   // create (or overwrite) a stream writer
  
   using (StreamWriter sw = new StreamWriter(filePath))

   {

    // write some data to the file

    sw.WriteLine("This is Line One.");

    sw.WriteLine("This is Line Two.");

    sw.WriteLine("This is Line Three.");

    sw.WriteLine("This is Line Four.");

    sw.WriteLine("Just to be different Line Five.");

   } // close

   

   // notify the user

   Console.WriteLine("File created with data using the StreamWriter class.");

   

  } // CreateFile

  

  public static void OutputFile(string filePath) {  

  // use a stream reader to read the contents of the above

  // created file

   

   using(StreamReader sr = new StreamReader(filePath)) 
   {
       
       string line;

       // read the file until there are no data bytes remaining

       while(sr.Peek() > 0) {

        line = sr.ReadLine();

        Console.WriteLine(line);

       } // while

   } // using

 } // OutputFile


 [STAThread]
 private static void Main(string[] args) {

  // check whether a filename is specified at command line

  if(args.Length < 1)
   Console.WriteLine("usage FileStreamExample {filename}");

  else {

   // check whether the specified file exists

   if(File.Exists(args[0]))

    OutputFile(args[0]);

   else

    CreateFile(args[0]);

   Console.ReadLine();

  } // else

 } // Main

} // class StreamReaderWriterExample
} // namespace
