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
            byte[] iv = new byte[16];

            RijndaelManaged rijndael = new RijndaelManaged();
            SetCipherMode(rijndael, CipherMode.CBC);
            ICryptoTransform transform = (ICryptoTransform)CreateCryptoTransform(rijndael, key, iv);

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);

            byte[] input = (byte[])ConvertInput(GetInputConverter(), z);
            WriteToStream(cryptoStream, input, 0, input.Length);
            FlushFinalBlock(cryptoStream);

            byte[] output = (byte[])GetStreamBytes(memoryStream);
            CloseStream(memoryStream);
            CloseStream(cryptoStream);

            return (string)DecodeOutput(output);
        }
    }
}
