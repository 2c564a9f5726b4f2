/*
 * Encrypts input.txt with DES, RC2, Rijndael and TripleDES at once, reading 100-byte chunks and
 * writing each chunk to four CryptoStreams over separate output files. Each algorithm uses a fresh
 * random key and IV kept only in its provider object.
 */
using System;
using System.Security.Cryptography;
using System.IO;
namespace SecretKeyCrypto {
class MultiCipherEncryptor {
[STAThread]
static void Main(string[] args) {
byte[] BuffPlain = new byte[100];
FileStream fsin = new FileStream("input.txt", FileMode.Open, FileAccess.Read);
long NumBytesProcessed = 0;
// FileSize is read once up front, and the loop ends when the running total reaches it.
long FileSize = fsin.Length;
int len;

DESCryptoServiceProvider des = new DESCryptoServiceProvider();
des.GenerateKey();
des.GenerateIV();
FileStream fsout = new FileStream("outputDES.txt", FileMode.Create, FileAccess.Write);
// DES gets its key and IV passed explicitly, while the other three encryptors use their provider's
// current Key and IV.
CryptoStream csEncrypt = new CryptoStream(fsout, des.CreateEncryptor(des.Key, des.IV), CryptoStreamMode.Write);

RC2CryptoServiceProvider rc2CSP = new RC2CryptoServiceProvider();
rc2CSP.GenerateIV();
rc2CSP.GenerateKey();
FileStream fsout2 = new FileStream("outputRC2.txt", FileMode.Create, FileAccess.Write);
CryptoStream csEncrypt2 = new CryptoStream(fsout2, rc2CSP.CreateEncryptor(), CryptoStreamMode.Write);

RijndaelManaged rijn = new RijndaelManaged();
rijn.GenerateIV();
rijn.GenerateKey();
FileStream fsout3 = new FileStream("outputRM.txt", FileMode.Create, FileAccess.Write);
CryptoStream csEncrypt3 = new CryptoStream(fsout3, rijn.CreateEncryptor(), CryptoStreamMode.Write);

TripleDESCryptoServiceProvider tripledes = new TripleDESCryptoServiceProvider();
tripledes.GenerateIV();
tripledes.GenerateKey();
FileStream fsout4 = new FileStream("output3DES.txt", FileMode.Create, FileAccess.Write);
CryptoStream csEncrypt4 = new CryptoStream(fsout4, tripledes.CreateEncryptor(), CryptoStreamMode.Write);

while(NumBytesProcessed < FileSize) {
// Read may return fewer than 100 bytes, so len bounds each write; a 250-byte file reads 100, 100,
// then 50.
len = fsin.Read(BuffPlain, 0, 100);
System.Diagnostics.Debug.WriteLine("Read " + len.ToString() + " bytes.");
csEncrypt.Write(BuffPlain, 0, len);
csEncrypt2.Write(BuffPlain, 0, len);
csEncrypt3.Write(BuffPlain, 0, len);
csEncrypt4.Write(BuffPlain, 0, len);
NumBytesProcessed = NumBytesProcessed + len;
Console.WriteLine("{0} Bytes Read.", NumBytesProcessed);
}

// Closing each CryptoStream writes its final padded block, so the output files are incomplete
// until this runs.
csEncrypt.Close();
csEncrypt2.Close();
csEncrypt3.Close();
csEncrypt4.Close();
fsout.Close();
fsin.Close();
}
}
}
