using System;
using System.IO;

namespace CALDEMEX.RenneNex.Chapter7
{
	
	class FileInfoReporter
	{
		[STAThread]
		static void Main(string[] args)
		{
			string pathName = "c:\\test.txt";
			
			// Create FileInfo object
			FileInfo file = new FileInfo(pathName);

			// Report on the last access time of the file and its length
			if (file.Exists)
				Console.WriteLine("The file: {0} was last accesed on {1} and contains {2} bytes of data.", 
					pathName, file.LastAccessTime, file.Length);
			else //Report that it does not exist
				Console.WriteLine("The file: {0} does not exist.", pathName);
			Console.ReadLine();
		} // end method Main
	} // end class
} // end namespace
