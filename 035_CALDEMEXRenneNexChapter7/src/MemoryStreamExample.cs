/*
 * Writes a fixed message into an in-memory stream one byte per character, rewinds it, then reads
 * each byte back and echoes it to the console.
 */
using System;
using System.IO;
namespace CALDEMEX.RenneNex.Chapter7 {
	class MemoryStreamExample {
		protected static void AddToStream(Stream stream,string stringMessage){
		  char[] messageChars = stringMessage.ToCharArray();
			for(int i=0;i<messageChars.Length;i++){
				// The cast keeps only each char's low byte.
				stream.WriteByte((byte)messageChars[i]);
			}
		}

		[STAThread]
		static void Main(string[] args){
			string stringMessage = "This is a message from the Visual C#.NET Book.";
			using (MemoryStream memoryStream = new MemoryStream()) {
				AddToStream(memoryStream,stringMessage);
				// Writing leaves Position at the end, so without rewinding the loop would read
				// nothing.
				memoryStream.Position = 0;
				while(memoryStream.Position < memoryStream.Length) {
					Console.Write((char)memoryStream.ReadByte());
				}
			}
			Console.ReadLine();
		}
	}
}
