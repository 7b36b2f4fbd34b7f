/*
 * Provides this program's licence check through the .NET LicenseProvider model: GetLicense grants
 * a licence only when RunValidationCheck finds the licence file in the program folder and the
 * verifier accepts it. The static string fields start empty and each of six of them has a matching
 * bool flag that starts false; they are shared by every instance. ILicenseCipher.Encrypt turns the
 * licence fields into Rijndael-encrypted Base64, which LoadFromEncrypted reads back. CustomRsa
 * maps its BigInteger key parts to and from the big-endian arrays of RSAParameters and checks
 * signatures with plain modular exponentiation.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace KeyTableLicensing
{
	internal partial class KeyTableLicenseProvider : LicenseProvider
	{
		private static string keyPrefix = "";
		private static string machineKey = "";
		private static string hardwareHash = "";
		private static string primaryId = "";
		private static string diskSerial = "";
		private static string fallbackId = "";
		private static string macAddress = "";
		private static string baseboardId = "";
		private static string productUuid = "";
		private static bool primaryIdRead;
		private static bool diskSerialRead;
		private static bool fallbackIdRead;
		private static bool macAddressRead;
		private static bool baseboardIdRead;
		private static bool productUuidRead;

		/// <summary>
		/// One lock object shared by the whole class, internal so that code outside it can lock on
		/// it too.
		/// </summary>
		internal static readonly object SyncRoot = new object();
		internal static string RegistrySubKey = "\\License";
		/// <summary>
		/// Combined with the program's base directory in RunValidationCheck.
		/// </summary>
		internal static string LicenseFileName = "IntihalBulmaYazilimi.lic";
		/// <summary>
		/// The Win32 GENERIC_READ and GENERIC_WRITE access rights for CreateFile.
		/// </summary>
		private const uint genericRead = 0x80000000;
		private const uint genericWrite = 0x40000000;

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern uint CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern uint GetFileSize(uint handle, IntPtr fileSizeHigh);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool ReadFile(uint handle, byte[] buffer, uint numberOfBytesToRead, ref uint numberOfBytesRead, IntPtr overlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool WriteFile(uint handle, byte[] buffer, uint numberOfBytesToWrite, ref uint numberOfBytesWritten, IntPtr overlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CloseHandle(uint handle);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool TerminateProcess(IntPtr process, uint exitCode);

		[DllImport("kernel32.dll")]
		private static extern IntPtr GetCurrentProcess();

		[DllImport("user32.dll")]
		private static extern bool EnableWindow(IntPtr window, bool enable);

		/// <summary>
		/// iphlpapi's GetAdaptersInfo: 0 on success, 111 (ERROR_BUFFER_OVERFLOW) when the buffer is
		/// too small, with the size it needs written into bufferSize.
		/// </summary>
		[DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo")]
		private static extern int GetFirmwareTable(IntPtr buffer, ref long bufferSize);

		/// <summary>
		/// The leading part of IP_ADAPTER_INFO, up to the adapter's address: Length is its
		/// AddressLength and Data its Address.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		internal struct FirmwareTableRecord
		{
			internal IntPtr Next;
			internal uint ComboIndex;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			internal string AdapterName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
			internal string Description;
			internal uint Length;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			internal byte[] Data;
		}

		/// <summary>
		/// With no valid licence this throws LicenseException when the caller allows exceptions and
		/// otherwise returns null, which is how LicenseManager tells Validate apart from IsValid.
		/// </summary>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (RunValidationCheck())
				return new ProviderLicense(instance, type.FullName);
			if (allowExceptions)
				throw new LicenseException(type);
			return null;
		}

		/// <summary>
		/// True only when the licence file in the program's folder is there and the verifier
		/// accepts both its signature and its content.
		/// </summary>
		internal static bool RunValidationCheck()
		{
			// Uses the AppDomain base directory rather than the working directory, so the file is
			// found however the program is launched.
			string path = Path.Combine(ZcKyuamUM(), LicenseFileName);
			// A missing file fails without any read.
			if (!FileExists(path))
				return false;
			byte[] data = ReadFileBytes(path);
			IByteVerifier verifier = new IByteVerifier();
			// The && runs ValidateBytes only after VerifyBytes has passed, and both get the same
			// verifier.
			return VerifyBytes(verifier, data) && ValidateBytes(verifier, data);
		}

		internal static string ZcKyuamUM()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		internal static void ShowMessage(string text)
		{
			MessageBox.Show(text);
		}

		/// <summary>
		/// The trackers keep their state under the current user.
		/// </summary>
		internal static bool UseLocalMachine()
		{
			// Always false, so the current user's hive is chosen.
			return false;
		}

		/// <summary>
		/// The six flags as the bits of one number, the first flag the lowest bit.
		/// </summary>
		internal static int BuildFlags(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
		{
			// Example: BuildFlags(true, false, true, false, false, false) gives 1 | 4 = 5; the
			// result ranges from 0 to 63.
			bool[] flags = { first, second, third, fourth, fifth, sixth };
			int result = 0;
			for (int index = 0; index < flags.Length; index++)
				if (flags[index])
					result |= 1 << index;
			return result;
		}

		private partial class ExpiryWatchdog
		{
			internal System.Threading.Timer ReminderTimer;
			internal IByteVerifier Settings;
		}

		internal partial class ILicenseCipher
		{
			/// <summary>
			/// The inverse of LoadFromEncrypted: the fields as "key|value" pairs, UTF-16,
			/// encrypted with Rijndael in CBC mode and given as Base64.
			/// </summary>
			internal string Encrypt(byte[] key, byte[] iv)
			{
				// Names and values alternate with "|" as the separator, so no name or value may
				// contain "|". Dates are written as eight digits with the time of day dropped.
				string text = string.Join("|", new string[]
				{
					EncodedStrings.LicenseKey2, Edition.ToString(),
					EncodedStrings.SeatCountKey, SeatCount.ToString(),
					EncodedStrings.VersionNumberKey, MaxUsers.ToString(),
					EncodedStrings.EditionNumberKey, Edition2.ToString(),
					EncodedStrings.SerialNumberKey, MachineCode.ToString(),
					EncodedStrings.ExpiryKey, CreatedOn.ToString("yyyyMMdd"),
					EncodedStrings.IssueKey, ExpiresOn.ToString("yyyyMMdd"),
					EncodedStrings.OwnerNameKey, Owner
				});
				// The block size keeps its default of 128 bits, so iv must be 16 bytes, and key
				// must be a valid Rijndael key length (16, 24 or 32 bytes).
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				rijndaelManaged.Mode = CipherMode.CBC;
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateEncryptor(key, iv), CryptoStreamMode.Write);
				// UTF-16 little-endian, two bytes per char, which is what the reading side must
				// decode.
				byte[] plain = Encoding.Unicode.GetBytes(text);
				cryptoStream.Write(plain, 0, plain.Length);
				// Writes the final padded block; calling ToArray before this would lose it.
				cryptoStream.FlushFinalBlock();
				string result = Convert.ToBase64String(memoryStream.ToArray());
				cryptoStream.Close();
				return result;
			}
		}

		internal partial class CustomRsa
		{
			/// <summary>
			/// RSAParameters wants unsigned big-endian arrays, and private parts are filled only
			/// when asked for.
			/// </summary>
			public override RSAParameters ExportParameters(bool includePrivateParameters)
			{
				RSAParameters parameters = new RSAParameters();
				parameters.Modulus = ToBigEndian(Modulus);
				parameters.Exponent = ToBigEndian(Exponent);
				if (includePrivateParameters)
				{
					parameters.D = ToBigEndian(PrivateExponent);
					parameters.P = ToBigEndian(PrimeP);
					parameters.Q = ToBigEndian(PrimeQ);
					parameters.DP = ToBigEndian(ExponentP);
					parameters.DQ = ToBigEndian(ExponentQ);
					parameters.InverseQ = ToBigEndian(Coefficient);
				}
				return parameters;
			}

			/// <summary>
			/// Parts that are null in parameters become zero, so importing a public key alone
			/// leaves the private fields at zero.
			/// </summary>
			public override void ImportParameters(RSAParameters parameters)
			{
				Modulus = FromBigEndian(parameters.Modulus);
				Exponent = FromBigEndian(parameters.Exponent);
				PrivateExponent = FromBigEndian(parameters.D);
				PrimeP = FromBigEndian(parameters.P);
				PrimeQ = FromBigEndian(parameters.Q);
				ExponentP = FromBigEndian(parameters.DP);
				ExponentQ = FromBigEndian(parameters.DQ);
				Coefficient = FromBigEndian(parameters.InverseQ);
			}

			/// <summary>
			/// Opens the signature with the public key; it holds when the opened block ends with
			/// the hash of data.
			/// </summary>
			internal bool VerifyData(byte[] data, HashAlgorithm hash, byte[] signature)
			{
				byte[] digest = hash.ComputeHash(data);
				// Raw RSA s^e mod n. ToBigEndian strips leading zero bytes, so opened can be
				// shorter than the modulus.
				byte[] opened = ToBigEndian(BigInteger.ModPow(FromBigEndian(signature), Exponent, Modulus));
				if (opened.Length < digest.Length)
					return false;
				// Only the last digest.Length bytes are compared; with SHA-1 that is the final 20
				// bytes of the opened block.
				for (int index = 0; index < digest.Length; index++)
					if (opened[opened.Length - digest.Length + index] != digest[index])
						return false;
				return true;
			}

			private static BigInteger FromBigEndian(byte[] bytes)
			{
				if (bytes == null)
					return BigInteger.Zero;
				// The extra high zero byte keeps the value positive: {0x80} becomes {0x80, 0x00},
				// which is 128 rather than -128.
				byte[] little = new byte[bytes.Length + 1];
				for (int index = 0; index < bytes.Length; index++)
					little[index] = bytes[bytes.Length - 1 - index];
				return new BigInteger(little);
			}

			private static byte[] ToBigEndian(BigInteger value)
			{
				// ToByteArray is little-endian two's complement. 128 gives {0x80, 0x00}, and the
				// trailing sign byte is dropped to give {0x80}. Zero keeps its single byte.
				byte[] little = value.ToByteArray();
				int length = little.Length;
				if (length > 1 && little[length - 1] == 0)
					length--;
				byte[] big = new byte[length];
				for (int index = 0; index < length; index++)
					big[index] = little[length - 1 - index];
				return big;
			}
		}
	}
}
