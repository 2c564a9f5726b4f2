/*
 * Recreates a fixed directory, moves it to a second path, fills it with ten empty files, lists
 * them and waits for Enter.
 */
using System;
using System.IO;

namespace CALDEMEX.RenneNex.Chapter7
{
    class DirectoryExample
    {
        [STAThread]
        static void Main(string[] args)
        {
            string StartDirectory = @"c:\InitialDirectory";
            string NewDirectory = @"c:\DirectoryMovedHere";

            if (Directory.Exists(StartDirectory))
            {
                Directory.Delete(StartDirectory, true);
            }

            Directory.CreateDirectory(StartDirectory);

            if (Directory.Exists(NewDirectory))
            {
                // Directory.Move throws if the destination already exists, so any earlier copy is
                // removed first.
                Directory.Delete(NewDirectory, true);
            }

            Directory.Move(StartDirectory, NewDirectory);
            for (int I = 0; I < 10; I++)
            {
                string FileName = NewDirectory + "\\Test" + I.ToString();
                // File.Create returns an open stream, and closing it at once releases the handle;
                // names run Test0 to Test9.
                File.Create(FileName).Close();
            }

            string[] files = Directory.GetFiles(NewDirectory, "*.*");
            for (int i = 0; i < files.Length; i++)
            {
                Console.WriteLine("File: {0} exists in Directory: {1}", files[i], NewDirectory);
            }

            // Keeps the console open until Enter.
            Console.ReadLine();
        }
    }
}
