/*
 * Builds machine-bound identifier strings and supports license checks around them. Each hardware
 * source is read from WMI (BIOS, network adapters, baseboard, processor, computer system product)
 * or from a firmware table, and the result is cached in a static field guarded by a read flag.
 * ComputeHardwareHash and ComputeMachineKey pass their input through DecryptString and format the
 * first 16 bytes as dashed hex. The file also reads and writes named streams through native file
 * calls and verifies RSA signatures. Many object-typed one-line wrappers over reflection,
 * registry, stream, encoding and crypto calls are kept out of inlining.
 */
#pragma warning disable
using b = System.Runtime.CompilerServices;
using k = System.Convert;
using u = System.Text.Encoding;
namespace KeyTableLicensing
{
	partial class KeyTableLicenseProvider: System.ComponentModel.LicenseProvider
	{
		/// <summary>
		/// Calls ComputeHardwareHash only for its side effect on the hardwareHash field; the key
		/// itself comes from a decoded constant, with keyPrefix prepended when non-empty, passed
		/// through DecryptString.
		/// </summary>
		static internal string ComputeMachineKey()
		{
			ComputeHardwareHash();
			machineKey = Lookups.StringDecoder.Get(8766);
			if (keyPrefix.Length > 0)
				machineKey = keyPrefix + machineKey;
			machineKey = DecryptString(machineKey);
			// UTF-16 gives two bytes per character, so only the first 8 characters of the
			// decrypted text reach the key, and fewer than 8 characters makes the loop below index
			// past the array.
			byte[] keyBytes = u.Unicode.GetBytes(machineKey);
			machineKey = "";
			int index;
			for (index = 0; index < 16; index++)
				machineKey += keyBytes[index].ToString("X2");
			// 32 hex digits wrapped in dashes give 34 characters. The inserts at 9, 14, 19 and 24
			// each account for the dash added before them, giving groups of 8-4-4-4-12, e.g.
			// "-0A1B2C3D-4E5F-6071-8293-A4B5C6D7E8F9-".
			machineKey = "-" + machineKey + "-";
			machineKey = machineKey.Insert(9, "-");
			machineKey = machineKey.Insert(14, "-");
			machineKey = machineKey.Insert(19, "-");
			machineKey = machineKey.Insert(24, "-");
			return machineKey;
		}

		/// <summary>
		/// Returns the named property of the first instance whose property can be read and
		/// converted to text, even if that text is empty. An instance whose value is null makes
		/// ToString throw, which is caught so the next instance is tried. Any failure creating or
		/// enumerating the class yields "".
		/// </summary>
		static internal string QueryWmiProperty(string className, string propertyName)
		{
			string propertyValue = "";
			try
			{
				System.Management.ManagementClass managementClass = new System.Management.ManagementClass(className);
				System.Management.ManagementObjectCollection instances = managementClass.GetInstances();
				foreach (System.Management.ManagementObject instance in instances)
				{
					if (propertyValue == "")
					{
						try
						{
							propertyValue = instance[propertyName].ToString();
							break;
						} catch { propertyValue = ""; }

					} 
				}

			} catch { propertyValue = ""; }

			return propertyValue;
		}

		/// <summary>
		/// Behaves like QueryWmiProperty but takes an already fetched collection, so one query can
		/// serve several properties, each call enumerating the collection again.
		/// </summary>
		static internal string ReadFirstProperty(System.Management.ManagementObjectCollection instances, string propertyName)
		{
			string propertyValue = "";
			try
			{
				foreach (System.Management.ManagementObject instance in instances)
				{
					if (propertyValue == "")
					{
						try
						{
							propertyValue = instance[propertyName].ToString();
							break;
						} catch { propertyValue = ""; }

					} 
				}

			} catch { propertyValue = ""; }

			return propertyValue;
		}


		/// <summary>
		/// Unlike the readers above this does not catch, so a failing class lookup reaches the
		/// caller.
		/// </summary>
		static internal System.Management.ManagementObjectCollection GetWmiInstances(string className)
		{
			System.Management.ManagementClass managementClass;
			managementClass = new System.Management.ManagementClass(className);
			return managementClass.GetInstances();
		}


		/// <summary>
		/// The flag is set before the query, so a failed or empty read is cached and never retried
		/// in this process. The value is the BIOS serial, manufacturer and version joined without
		/// separators.
		/// </summary>
		static private string QueryWmiPrimaryId()
		{

			if (! primaryIdRead)
			{
				primaryIdRead = true;
				try
				{
					System.Management.ManagementObjectCollection instances = GetWmiInstances("SELECT * FROM Win32_BIOS");
					primaryId = ReadFirstProperty(instances, "SerialNumber")
						+ ReadFirstProperty(instances, "Manufacturer")
						+ ReadFirstProperty(instances, "Version");
				} catch { }     

				if (primaryId == "")
					primaryId = "";

			}

			return primaryId;
		}

		/// <summary>
		/// Despite its name, reads Win32_NetworkAdapter MAC addresses. It takes the first address
		/// that does not contain the literal fragment below and whose adapter's PNPDeviceID is
		/// neither listed RAS root. The result is cached like the other readers.
		/// </summary>
		static private string QueryDiskSerial()
		{
			if (! diskSerialRead)
			{
				diskSerialRead = true;
				try
				{
					string serial = string.Empty;
					_ = string.Empty;
					System.Management.ManagementClass adapterClass = new System.Management.ManagementClass("Win32_NetworkAdapter");
					System.Management.ManagementObjectCollection instances = adapterClass.GetInstances();
					foreach (System.Management.ManagementObject instance in instances)
					{
						try
						{

							if (
								(serial == string.Empty)
									&& (instance.Properties["MacAddress"] != null)
									&& (instance.Properties["MacAddress"].Value != null)
									)
							{
								serial = instance.Properties["MacAddress"].Value.ToString();
								if (serial.Length > 0)
								{
									if (serial.IndexOf("44:45:53:54:4F") >= 0)
										serial = "";
								}
								if ((instance.Properties["PNPDeviceID"] != null)
									&& (instance.Properties["PNPDeviceID"].Value != null))
								{
									if (instance.Properties["PNPDeviceID"].Value.ToString() == "ROOT\\RAS_ASYNC")
										serial = "";
									if (instance.Properties["PNPDeviceID"].Value.ToString() == "ROOT\\RASAGILEVPN")
										serial = "";
								}
								// An empty address moves on to the next adapter; the first
								// accepted one ends the scan.
								if (serial.Length == 0) { serial = string.Empty; } else { break; }
							}
						} catch { }
					}
					if (serial == string.Empty) { serial = ""; }
					diskSerial = serial;
					if (diskSerial.Length > 0)
					{
						// Keeps only the text after the last backslash. A usual MAC such as
						// "00:1A:2B:3C:4D:5E" has none and is kept whole.
						string[] segments = diskSerial.Split('\\');
						diskSerial = segments[segments.Length - 1];
					}

				} catch { diskSerial = ""; }

			}

			return diskSerial;
		}

		/// <summary>
		/// Asks GetFirmwareTable for a FirmwareTableRecord and returns its first record.Length data
		/// bytes as uppercase hex, e.g. bytes 0x0A, 0xFF give "0AFF". Any exception yields "".
		/// </summary>
		static internal string ReadFirmwareSerial()
		{
			string serial = string.Empty;
			try
			{
				long bufferSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(FirmwareTableRecord));
				System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(new System.IntPtr(bufferSize));
				int result = GetFirmwareTable(buffer, ref bufferSize);
				// A result of 111 means bufferSize now holds the size the call needs, so the
				// buffer is grown to it and the call repeated once.
				if (result == 111)
				{
					buffer = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(buffer, new System.IntPtr(bufferSize));
					result = GetFirmwareTable(buffer, ref bufferSize);
				}

				if (result == 0)
				{
					System.IntPtr recordPointer = buffer;

					FirmwareTableRecord record = (FirmwareTableRecord)System.Runtime.InteropServices.Marshal.PtrToStructure(
						recordPointer, typeof(FirmwareTableRecord));

					for (int index = 0; index < ((long)record.Length); index++)
					{
						serial += record.Data[index].ToString("X2");
					}

					System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);

				}
				else
					System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);

			} catch { }

			if (serial == string.Empty)
				serial = "";
			return serial;
		}

		private uint protocolVersion = 0x00000001;
		public KeyTableLicenseProvider()
		{
		}

		/// <summary>
		/// The fallbacks run only when the previous reader throws, not when it returns an empty
		/// string. A decoded constant is then appended and the text is hashed and formatted exactly
		/// as in ComputeMachineKey, including the 8-character minimum.
		/// </summary>
		static internal string ComputeHardwareHash()
		{
			hardwareHash = "";
			try
			{
				hardwareHash = QueryWmiPrimaryId();
			} catch {
				try
				{
					hardwareHash = QueryDiskSerial();
				} catch {
					try
					{
						hardwareHash = QueryWmiFallbackId();
					} catch
					{
						hardwareHash = "";
					}
				}
			} 
			hardwareHash += Lookups.StringDecoder.Get(8894);

			if (keyPrefix.Length > 0)
				hardwareHash = keyPrefix + hardwareHash;
			hardwareHash = DecryptString(hardwareHash);
			byte[] hashBytes = u.Unicode.GetBytes(hardwareHash);
			hardwareHash = "";
			int index;
			for (index = 0; index < 16; index++) hardwareHash += hashBytes[index].ToString("X2");
			hardwareHash = "-" + hardwareHash + "-";
			hardwareHash = hardwareHash.Insert(9, "-");
			hardwareHash = hardwareHash.Insert(14, "-");
			hardwareHash = hardwareHash.Insert(19, "-");
			hardwareHash = hardwareHash.Insert(24, "-");
			return hardwareHash;
		}

		/// <summary>
		/// Despite its name this writes value as ASCII into the named stream and returns the byte
		/// count written, e.g. "abc" gives 3. Any failure returns 0.
		/// </summary>
		static internal uint SafeHashValue(string path, string streamName, string value)
		{
			try
			{
				return ComputeNativeHash(value, path, streamName);
			} catch { }

			return 0;
		}

		/// <summary>
		/// Turns every failure of ReadNativeString, including its thrown path exception, into an
		/// empty string.
		/// </summary>
		static internal string TryReadNativeString(string path, string streamName)
		{
			try
			{
				return ReadNativeString(path, streamName);
			} catch { }

			return "";
		}

		static internal CustomRsa LoadRsaKey(string keyXml)
		{
			CustomRsa rsa = new CustomRsa();
			rsa.FromXmlString(keyXml);
			return rsa;
		}

		static internal bool VerifyLicenseSignature(CustomRsa rsa, byte[] data, byte[] signature)
		{
			return rsa.VerifyData(data, System.Security.Cryptography.HashAlgorithm.Create(Lookups.StringDecoder.Get(9022)), signature);
		}

		/// <summary>
		/// Stream.Read may return fewer bytes than asked, so reading repeats, advancing offset
		/// until the whole length is in the buffer.
		/// </summary>
		static internal byte[] ReadFileBytes(string file)
		{
			byte[] buffer;
			using (System.IO.FileStream stream = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
			{
				int offset = 0,
					count_total = (int)stream.Length,
					count;
				buffer = new byte[count_total];
				while (count_total > 0)
				{
					count = stream.Read(buffer, offset, count_total);
					offset = offset + count;
					count_total -= count;
				}
			}

			return buffer;
		}


		/// <summary>
		/// Opens the stream named by path, a decoded separator and streamName. A handle of
		/// uint.MaxValue is treated as failure and throws with the path as message. The content is
		/// read in one call and decoded as ASCII.
		/// </summary>
		static private string ReadNativeString(string path, string streamName)
		{
			uint handle = CreateFile(path + Lookups.StringDecoder.Get(9032) + streamName, genericRead, 1u, System.IntPtr.Zero, 3u, 0u, System.IntPtr.Zero);
			if (handle != uint.MaxValue)
			{
				uint size = GetFileSize(handle, System.IntPtr.Zero);
				byte[] data = new byte[size];
				uint bytesRead = 0;
				ReadFile(handle, data, size, ref bytesRead, System.IntPtr.Zero);
				CloseHandle(handle);
				return u.ASCII.GetString(data, 0, data.Length);
			}
			throw new System.Exception(path);
		}

		/// <summary>
		/// Opens the target for writing, writes the ASCII bytes and closes the handle before
		/// checking the write result. A failed write throws a Win32Exception built from the last
		/// error code.
		/// </summary>
		static private uint ComputeNativeHash(string value, string path, string streamName)
		{
			byte[] data = u.ASCII.GetBytes(value);
			uint bytesWritten = 0;

			uint handle = CreateFile(path + Lookups.StringDecoder.Get(9038) + streamName, genericWrite, 2u, 
				System.IntPtr.Zero, 2u, 0u, System.IntPtr.Zero);
			bool written = WriteFile(handle, data, (uint)data.Length, ref bytesWritten, System.IntPtr.Zero);
			CloseHandle(handle);
			if (! written)
				throw new System.ComponentModel.Win32Exception(System.Runtime.InteropServices.Marshal.GetLastWin32Error());
			return bytesWritten;
		}

		/// <summary>
		/// Returns the first non-empty Win32_BaseBoard serial number. An instance with an empty or
		/// unreadable value moves on to the next. The read flag is set after the attempt, so even a
		/// failed query is cached.
		/// </summary>
		static private string QueryWmiFallbackId()
		{
			if (! fallbackIdRead)
			{
				try
				{
					string serial = string.Empty;
					_ = string.Empty;
					System.Management.ManagementClass boardClass = new System.Management.ManagementClass("Win32_BaseBoard");
					System.Management.ManagementObjectCollection instances = boardClass.GetInstances();
					foreach (System.Management.ManagementObject instance in instances)
					{
						if (serial == string.Empty)
						{
							try
							{
								serial = instance.Properties["SerialNumber"].Value.ToString();
								if (serial.Length == 0) { serial = string.Empty; } else { break; }

							} catch { }

						}
					} 
					fallbackId = serial;
				}
				catch { }
				fallbackIdRead = true;

			} 


			if (fallbackId == string.Empty)
				fallbackId = "";

			return fallbackId;
		}

		/// <summary>
		/// Prefers the firmware table serial. Only when that is empty does it scan a WMI class
		/// whose name, like its property names, comes from decoded constants.
		/// </summary>
		static private string QueryMacAddress()
		{
			if (! macAddressRead)
			{
				try
				{
					string address = ReadFirmwareSerial();
					if (address.Length == 0)
					{
						address = string.Empty;
						System.Management.ManagementClass adapterClass = new System.Management.ManagementClass(Lookups.StringDecoder.Get(9212));
						System.Management.ManagementObjectCollection instances = adapterClass.GetInstances();
						foreach (System.Management.ManagementObject instance in instances)
						{
							if (address != string.Empty)
								break;
							try
							{
								// Needs one property present, a second whose value is boolean
								// true, a third present and a fourth non-empty. A null or
								// non-boolean second value throws on the cast, which skips that
								// instance.
								if (instance[Lookups.StringDecoder.Get(9282)] != null
									&& (bool)instance[Lookups.StringDecoder.Get(9304)]
									&& instance[Lookups.StringDecoder.Get(9326)] != null
									&& instance[Lookups.StringDecoder.Get(9350)].ToString().Length > 0)
								{
									// The value is upper-cased and every occurrence of a decoded
									// separator is removed, so different spellings of one address
									// compare equal.
									address = instance[Lookups.StringDecoder.Get(9374)].ToString().ToUpper();
									address = address.Replace(Lookups.StringDecoder.Get(9398), "");
								}
							} catch { }
						}
					}
					macAddress = address;
				}
				catch { }
				macAddressRead = true;
			}

			if (macAddress == string.Empty)
				macAddress = "";

			return macAddress;
		}

		/// <summary>
		/// Despite its name, joins the processor's UniqueID, ProcessorID, Name and Manufacturer
		/// without separators. The flag is set before the query, so a failure is cached as "".
		/// </summary>
		static private string QueryBaseboardId()
		{
			if (! baseboardIdRead)
			{
				try
				{
					baseboardIdRead = true;

					System.Management.ManagementObjectCollection instances = GetWmiInstances("SELECT * FROM Win32_Processor");
					baseboardId = ReadFirstProperty(instances, "UniqueID")
						+ ReadFirstProperty(instances, "ProcessorID")
						+ ReadFirstProperty(instances, "Name")
						+ ReadFirstProperty(instances, "Manufacturer");
				} catch
				{
					baseboardId = "";
				}
			}

			return baseboardId;
		}


		/// <summary>
		/// Reads the UUID of the first computer system product. QueryWmiProperty already returns ""
		/// on failure, and the flag set first caches that result.
		/// </summary>
		static private string QueryProductUuid()
		{
			if (! productUuidRead)
			{
				try
				{
					productUuidRead = true;
					productUuid = QueryWmiProperty("SELECT * FROM Win32_ComputerSystemProduct", "UUID");

				} catch
				{
					productUuid = "";
				}
			}

			return productUuid;
		}

		static internal bool AlwaysTrue()
		{
			return true;
		}

		static internal bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// This and the wrappers below take and return object and cast inside, so an argument of
		/// the wrong type throws InvalidCastException at the call. NoInlining keeps each as its own
		/// call frame.
		/// </summary>
		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetAssemblyFullName(object assembly)
		{
			return ((System.Reflection.Assembly)assembly).FullName;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetSortedListItem(object list, object key)
		{
			// The SortedList indexer returns null for a missing key instead of throwing.
			return ((System.Collections.SortedList)list)[key];
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
		{
			return System.Type.GetTypeFromHandle(handle);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetReferencedAssemblies2(object assembly)
		{
			return ((System.Reflection.Assembly)assembly).GetReferencedAssemblies();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetAssemblyName(object assembly)
		{
			return ((System.Reflection.Assembly)assembly).GetName();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetAssemblyNameFullName(object assemblyName)
		{
			return ((System.Reflection.AssemblyName)assemblyName).FullName;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal bool StringEquals(object left, object right)
		{
			// Compares string contents, so two nulls are equal and null never equals a non-null
			// string.
			return (string)left == (string)right;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetManifestResourceStream2(object assembly, object name)
		{
			return ((System.Reflection.Assembly)assembly).GetManifestResourceStream((string)name);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetReaderBaseStream(object reader)
		{
			return ((System.IO.BinaryReader)reader).BaseStream;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void SetStreamPosition(object stream, long position)
		{
			((System.IO.Stream)stream).Position = position;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal long GetStreamLength(object stream)
		{
			return ((System.IO.Stream)stream).Length;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object ReadBytes2(object reader, int count)
		{
			return ((System.IO.BinaryReader)reader).ReadBytes(count);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object InvokeComputeMachineKey()
		{
			// Recomputes the key, and the hardware hash with it, on every call; only the
			// individual hardware reads are cached.
			return ComputeMachineKey();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal bool InvokeValidationCheck()
		{
			return RunValidationCheck();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object OpenRegistrySubKey(object key, object name, bool writable)
		{
			// Returns null when the subkey does not exist.
			return ((Microsoft.Win32.RegistryKey)key).OpenSubKey((string)name, writable);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetRegistryValue(object key, object name)
		{
			// Returns null when the value name is absent.
			return ((Microsoft.Win32.RegistryKey)key).GetValue((string)name);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal bool VerifySignatureWithKey(object cipher, object text, object key, object vector)
		{
			return ((ILicenseCipher)cipher).LoadFromEncrypted((string)text, (byte[])key, (byte[])vector);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object DecodeString(object value)
		{
			return Lookups.StringDecoder.Decode(value);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal int GetStringLength(object value)
		{
			return ((string)value).Length;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal bool FileExists(object path)
		{
			// Returns false rather than throwing for a null, malformed or inaccessible path.
			return System.IO.File.Exists((string)path);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetDirectoryName(object path)
		{
			return System.IO.Path.GetDirectoryName((string)path);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object InvokeTryReadNativeString(object path, object streamName)
		{
			// Routes through TryReadNativeString, so a missing stream gives "" rather than an
			// exception.
			return TryReadNativeString((string)path, (string)streamName);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetFolderPath(System.Environment.SpecialFolder folder)
		{
			return System.Environment.GetFolderPath(folder);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetUnicodeEncoding()
		{
			return u.Unicode;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object InvokeReadFileBytes(object path)
		{
			return ReadFileBytes((string)path);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetEncodingString(object encoding, object bytes)
		{
			return ((u)encoding).GetString((byte[])bytes);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal int GetTickCount()
		{
			// TickCount is a signed 32-bit millisecond count that wraps to negative after about
			// 24.9 days of uptime, so callers should compare differences rather than raw values.
			return System.Environment.TickCount;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object CreateRegistrySubKey(object key, object name)
		{
			// Opens the subkey if it exists and creates it otherwise.
			return ((Microsoft.Win32.RegistryKey)key).CreateSubKey((string)name);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object TransformBytes(object cipher, object data, object key)
		{
			return ((ILicenseCipher)cipher).Encrypt((byte[])data, (byte[])key);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void SetRegistryValue(object key, object name, object value)
		{
			((Microsoft.Win32.RegistryKey)key).SetValue((string)name, value);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void CloseRegistryKey(object key)
		{
			((Microsoft.Win32.RegistryKey)key).Close();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal uint InvokeSafeHashValue(object path, object streamName, object value)
		{
			// Returns 0 on any failure, the same as a write of zero bytes.
			return SafeHashValue((string)path, (string)streamName, (string)value);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetEncodingBytes(object encoding, object text)
		{
			// ASCII encoding replaces each non-ASCII character with '?'.
			return ((u)encoding).GetBytes((string)text);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void WriteStream(object stream, object buffer, int offset, int count)
		{
			((System.IO.Stream)stream).Write((byte[])buffer, offset, count);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void CloseStream2(object stream)
		{
			((System.IO.Stream)stream).Close();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void SetCipherMode(object algorithm, System.Security.Cryptography.CipherMode mode)
		{
			((System.Security.Cryptography.SymmetricAlgorithm)algorithm).Mode = mode;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object CreateEncryptor2(object algorithm, object key, object vector)
		{
			return ((System.Security.Cryptography.SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])vector);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetAsciiEncoding()
		{
			// Returns a shared encoding instance; the same '?' replacement applies when it is used
			// for decoding or encoding.
			return u.ASCII;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object CombineFlags(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
		{
			return BuildFlags(first, second, third, fourth, fifth, sixth);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void FlushFinalBlock2(object stream)
		{
			((System.Security.Cryptography.CryptoStream)stream).FlushFinalBlock();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object MemoryStreamToArray(object stream)
		{
			return ((System.IO.MemoryStream)stream).ToArray();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object ToBase64String(object bytes)
		{
			return k.ToBase64String((byte[])bytes);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object FromBase64String(object text)
		{
			// Throws FormatException when the text is not valid Base64.
			return k.FromBase64String((string)text);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object CreateDecryptor2(object algorithm, object key, object vector)
		{
			return ((System.Security.Cryptography.SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])vector);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetEncodingStringRange(object encoding, object bytes, int index, int count)
		{
			return ((u)encoding).GetString((byte[])bytes, index, count);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal int IndexOfString(object text, object value)
		{
			// The single-string IndexOf is culture-sensitive and returns -1 when value is not
			// found.
			return ((string)text).IndexOf((string)value);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void CloseBinaryReader(object reader)
		{
			((System.IO.BinaryReader)reader).Close();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal bool VerifyBytes(object verifier, object data)
		{
			return ((IByteVerifier)verifier).IsValidSignature((byte[])data);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal bool ValidateBytes(object verifier, object data)
		{
			return ((IByteVerifier)verifier).LoadLicense((byte[])data);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal int ReadInt322(object reader)
		{
			return ((System.IO.BinaryReader)reader).ReadInt32();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetCurrentProductId()
		{
			// Reads the product id from d.HostContext on each call without caching.
			return d.HostContext.GetProductId();
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void SubscribeHandler(object source, ActivationState.ListenerArgs listener)
		{
			((RecordStorage.IEventSource)source).AddListener(listener);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void RegisterCallback(object source, MessageKind.CallbackHandler handler)
		{
			((RecordStorage.IEventSource)source).AddCallback(handler);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void UnregisterCallback(object source, MessageKind.CallbackHandler handler)
		{
			((RecordStorage.IEventSource)source).RemoveCallback(handler);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void NotifyListeners(object source, MessageKind.CallbackHandler handler)
		{
			((RecordStorage.IEventSource)source).RaiseCallback(handler);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal void SetSortedListItem(object list, object key, object value)
		{
			((System.Collections.SortedList)list)[key] = value;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetSubstring(object text, int startIndex, int length)
		{
			// Throws ArgumentOutOfRangeException when startIndex plus length runs past the end of
			// the text.
			return ((string)text).Substring(startIndex, length);
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal bool StringNotEquals(object left, object right)
		{
			return (string)left != (string)right;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal System.ComponentModel.LicenseUsageMode GetLicenseUsageMode(object context)
		{
			// Reports whether the license context is for design time or runtime use.
			return ((System.ComponentModel.LicenseContext)context).UsageMode;
		}

		[b::MethodImpl(b::MethodImplOptions.NoInlining)]
		static internal object GetCurrentAppDomain()
		{
			return System.AppDomain.CurrentDomain;
		}
	}
}
