/*
 * Recreates test.txt empty in the working directory, deleting any old copy first, then waits for
 * Enter.
 */
using System;
using System.IO;

namespace CALDEMEX.RenneNex.Chapter7 {
    class FileExample {
        [STAThread]
        static void Main(string[] args) {
            string path = "test.txt";
            if (File.Exists(path))
                File.Delete(path);

            // Create returns an open stream, and closing it releases the file handle.
            File.Create(path).Close();
            Console.WriteLine("The file was created.");
            Console.ReadLine();
        }
    }
}
