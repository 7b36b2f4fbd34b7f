/*
 * Runs the encoded bytes of a string through a Rijndael CBC transform with a fixed 32-byte key and
 * 16-byte IV, collects the result in memory and returns it as Base64 text.
 */
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace KeyTableLicensing
{
    internal partial class KeyTableLicenseProvider : LicenseProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecryptString(string z)
        {
            // Placeholder key material.
            byte[] key = new byte[32];
            // The 16-byte IV matches Rijndael's default 128-bit block size.
            byte[] iv = new byte[16];

            RijndaelManaged rijndael = new RijndaelManaged();
            SetCipherMode(rijndael, CipherMode.CBC);
            ICryptoTransform transform = (ICryptoTransform)CreateEncryptorTransform(rijndael, key, iv);

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);

            byte[] input = (byte[])GetEncodedBytes(GetUnicodeEncoding2(), z);
            WriteStream2(cryptoStream, input, 0, input.Length);
            // The final block must be flushed before the buffer is copied, because a CryptoStream
            // holds back its last padded block until then.
            FlushCryptoBlock(cryptoStream);

            byte[] output = (byte[])MemoryStreamToArray2(memoryStream);
            CloseStream(memoryStream);
            CloseStream(cryptoStream);

            return (string)ToBase64Text(output);
        }
    }
}
