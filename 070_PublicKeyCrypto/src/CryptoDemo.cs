using System;
using System.Text;
using System.Security.Cryptography;

namespace PublicKeyCrypto{
	class CryptoDemo{

    	[STAThread]
    	static void Main(string[] args){
    		//possible input
      		string message = "The quick brown fox pulled a sub-machine gun on the lazy dog.";

      		byte[] inputBytes = Encoding.ASCII.GetBytes(message);

      		// Create the DSA and hashing services.
      		SHA1Managed sha = new SHA1Managed();
      		byte[] hash = sha.ComputeHash(inputBytes);
      		DSACryptoServiceProvider dsa = new DSACryptoServiceProvider();
      		DSASignatureFormatter dsaFormatter = new DSASignatureFormatter(dsa);

      		dsaFormatter.SetHashAlgorithm("SHA1");
      		// Create the signature for the hashed data.
      		byte[] signature = dsaFormatter.CreateSignature(hash);

      		DSASignatureDeformatter dsaDeformatter = new DSASignatureDeformatter(dsa);
      		dsaDeformatter.SetHashAlgorithm("SHA1");
      		if(dsaDeformatter.VerifySignature(hash, signature))
        		Console.WriteLine("The signature used to sign the hash has been verified.");
      		else
        		Console.WriteLine("The signature used to sign the hash does not match the hash.");
      
       
  			// Create the message to RSA-encrypt.
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
    		UnicodeEncoding ByteConverter = new UnicodeEncoding();
    	 	byte[] dataToEncrypt = ByteConverter.GetBytes("Encrypt THIS!");

			// Encrypt the message.
    		byte[] encryptedData = rsa.Encrypt(dataToEncrypt, false);
			Console.WriteLine("RSA-encrypted data is {0} bytes long.", encryptedData.Length);
      
			// Pass the data to DECRYPT and boolean flag specifying no OAEP padding.
			byte[] decryptedData = rsa.Decrypt(encryptedData, false);
			Console.WriteLine("RSA-decrypted string is {0}.", ByteConverter.GetString(decryptedData));
	        Console.ReadLine();
      
		}        
	}
}
