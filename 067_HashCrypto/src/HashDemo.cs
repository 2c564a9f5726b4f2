/*
 * Encodes one fixed sentence, then prints a keyed TripleDES MAC and SHA-1 and MD5 digests of those
 * same bytes, each as hex with its length.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace HashCrypto
{
	class HashDemo
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Create a string value and encode as a byte array.
			string val = "The quick brown fox ran over the lazy dog with a 50 horsepower lawnmower. The carnage was horrible.";
			string key = "ABCDEFGHIJKLMNOPQRSTUVWX";

			// UTF-16 gives two bytes per character, so these hashes differ from those of the
			// text's UTF-8 bytes.
			byte[] encodedBytes = Encoding.Unicode.GetBytes(val);
			// The 24 ASCII characters give a 24-byte key, a length TripleDES accepts.
			byte[] keyBytes = Encoding.ASCII.GetBytes(key);
			
			MACTripleDES myHasher = new MACTripleDES(keyBytes);
			byte[] hashedBytes = myHasher.ComputeHash(encodedBytes);
			// The MAC is one 8-byte TripleDES block.
			Console.WriteLine("Phase has been hashed to {0} bytes length.", hashedBytes.Length);
			Console.WriteLine(BitConverter.ToString(hashedBytes));
			
			//SHA1
			SHA1Managed mySHA1er = new SHA1Managed();
			byte[] shaedBytes = mySHA1er.ComputeHash(encodedBytes);
			Console.WriteLine("SHA1 has produced a hash that is {0} bytes long.", shaedBytes.Length);
			Console.WriteLine(BitConverter.ToString(shaedBytes));
			
			//MD5
			MD5CryptoServiceProvider myMD5er = new MD5CryptoServiceProvider();
			byte[] md5edBytes = myMD5er.ComputeHash(encodedBytes);
			Console.WriteLine("MD5 has produced a hash that is {0} bytes long.", md5edBytes.Length);
			Console.WriteLine(BitConverter.ToString(md5edBytes));
			
			// Keeps the console open until Enter is pressed.
			Console.ReadLine();
		}
	}
}
