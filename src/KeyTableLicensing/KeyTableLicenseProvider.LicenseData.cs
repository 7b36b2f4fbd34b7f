/*
 * Holds the decoded key strings and the license record type for KeyTableLicenseProvider, plus many
 * small static helpers that each make one framework call on arguments typed as object.
 * EncodedStrings fills all of its fields once, in its static constructor, by passing fixed indices
 * to Lookups.StringDecoder.d8HpS6ZxN after Startup.StartupGate.EnsureInitialized has run.
 * ILicenseCipher.LoadFromEncrypted decrypts a Base64 Rijndael CBC payload and reads it as UTF-16
 * text of '|'-separated name/value pairs. It compares each name with those EncodedStrings fields
 * to decide which of its own fields to set. The helpers cast their object arguments back to the
 * expected type, so an argument of any other type throws InvalidCastException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace KeyTableLicensing
{
	internal partial class KeyTableLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// Static string table; the instance constructor only runs the startup gate, and every
		/// value lives in the static fields.
		/// </summary>
		internal class EncodedStrings
		{
			internal static string ProductKey;

			internal static string ConfigName;

			internal static string CountKey;

			internal static string BigCountKey;

			internal static string DateFormat;

			internal static string SectionKey;

			internal static string SeparatorKey;

			internal static string RecordKey;

			internal static string ExpiryDateKey;

			internal static string IssueDateKey;

			internal static string LicenseTypeKey;

			internal static string MarkerKey;

			internal static string VersionKey;

			internal static string SerialKey;

			internal static string EditionKey;

			internal static string OwnerKey;

			internal static string NotesKey;

			internal static string ResourceKey;

			internal static string PathKey;

			internal static string HostKey;

			internal static string PortKey;

			internal static string UserKey;

			internal static string PasswordKey;

			internal static string SaltKey;

			internal static string LicenseKey2;

			internal static string SeatCountKey;

			internal static string VersionNumberKey;

			internal static string EditionNumberKey;

			internal static string SerialNumberKey;

			internal static string ExpiryKey;

			internal static string IssueKey;

			internal static string OwnerNameKey;

			internal static string NoteKey;

			internal static string TrailerKey;

			public EncodedStrings()
			{
				Startup.StartupGate.EnsureInitialized();
			}

			/// <summary>
			/// The runtime runs this once, before the first access to any static field, so
			/// LoadFromEncrypted always compares against filled values. The gate call comes first
			/// so the decoder is used only after startup initialization.
			/// </summary>
			static EncodedStrings()
			{
				Startup.StartupGate.EnsureInitialized();
				// Each field takes the decoder's result for one fixed index; the indices rise in
				// step with the field order and must stay paired with their field.
				ProductKey = Lookups.StringDecoder.d8HpS6ZxN(9892);
				ConfigName = Lookups.StringDecoder.d8HpS6ZxN(9942);
				CountKey = Lookups.StringDecoder.d8HpS6ZxN(9958);
				BigCountKey = Lookups.StringDecoder.d8HpS6ZxN(9996);
				DateFormat = Lookups.StringDecoder.d8HpS6ZxN(10028);
				SectionKey = Lookups.StringDecoder.d8HpS6ZxN(10066);
				SeparatorKey = Lookups.StringDecoder.d8HpS6ZxN(10108);
				RecordKey = Lookups.StringDecoder.d8HpS6ZxN(10150);
				ExpiryDateKey = Lookups.StringDecoder.d8HpS6ZxN(10188);
				IssueDateKey = Lookups.StringDecoder.d8HpS6ZxN(10226);
				LicenseTypeKey = Lookups.StringDecoder.d8HpS6ZxN(10272);
				MarkerKey = Lookups.StringDecoder.d8HpS6ZxN(10306);
				VersionKey = Lookups.StringDecoder.d8HpS6ZxN(10368);
				SerialKey = Lookups.StringDecoder.d8HpS6ZxN(10400);
				EditionKey = Lookups.StringDecoder.d8HpS6ZxN(10426);
				OwnerKey = Lookups.StringDecoder.d8HpS6ZxN(10456);
				NotesKey = Lookups.StringDecoder.d8HpS6ZxN(10480);
				ResourceKey = Lookups.StringDecoder.d8HpS6ZxN(10518);
				PathKey = Lookups.StringDecoder.d8HpS6ZxN(10550);
				HostKey = Lookups.StringDecoder.d8HpS6ZxN(10592);
				PortKey = Lookups.StringDecoder.d8HpS6ZxN(10628);
				UserKey = Lookups.StringDecoder.d8HpS6ZxN(10666);
				PasswordKey = Lookups.StringDecoder.d8HpS6ZxN(10700);
				SaltKey = Lookups.StringDecoder.d8HpS6ZxN(10736);
				LicenseKey2 = Lookups.StringDecoder.d8HpS6ZxN(10764);
				SeatCountKey = Lookups.StringDecoder.d8HpS6ZxN(10770);
				VersionNumberKey = Lookups.StringDecoder.d8HpS6ZxN(10776);
				EditionNumberKey = Lookups.StringDecoder.d8HpS6ZxN(10782);
				SerialNumberKey = Lookups.StringDecoder.d8HpS6ZxN(10788);
				ExpiryKey = Lookups.StringDecoder.d8HpS6ZxN(10794);
				IssueKey = Lookups.StringDecoder.d8HpS6ZxN(10800);
				OwnerNameKey = Lookups.StringDecoder.d8HpS6ZxN(10806);
				NoteKey = Lookups.StringDecoder.d8HpS6ZxN(10812);
				TrailerKey = Lookups.StringDecoder.d8HpS6ZxN(10820);
			}
		}

		internal partial class ILicenseCipher
		{
			/// <summary>
			/// The fields keep constructor defaults unless the decrypted payload holds a matching
			/// name.
			/// </summary>
			internal DateTime CreatedOn;

			internal DateTime ExpiresOn;

			internal int Edition;

			internal int SeatCount;

			internal int MaxUsers;

			internal ulong MachineCode;

			internal int Edition2;

			internal string Owner;

			private string notes;

			/// <summary>
			/// Defaults: both dates are today at midnight, MaxUsers is 1, the other numeric fields
			/// are 0, and the strings are empty rather than null.
			/// </summary>
			public ILicenseCipher()
			{
				Startup.StartupGate.EnsureInitialized();
				CreatedOn = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				ExpiresOn = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				MaxUsers = 1;
				Owner = "";
				notes = "";
			}

			/// <summary>
			/// The Base64 decode and decryption lie outside the try block, so malformed Base64, a
			/// wrong key or IV, or bad padding throws to the caller instead of returning false. A
			/// false result means a value failed to parse, and any fields set before that pair keep
			/// their new values.
			/// </summary>
			internal bool LoadFromEncrypted(string text, byte[] key, byte[] iv)
			{
				byte[] array = Convert.FromBase64String(text);
				// RijndaelManaged keeps its default 128-bit block and PKCS7 padding, so the IV
				// must be 16 bytes and the key 16, 24 or 32 bytes.
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				rijndaelManaged.Mode = CipherMode.CBC;
				ICryptoTransform transform = rijndaelManaged.CreateDecryptor(key, iv);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
				cryptoStream.Write(array, 0, array.Length);
				// Flushing the final block strips the padding and writes the last plaintext block;
				// reading the MemoryStream before this would miss it.
				cryptoStream.FlushFinalBlock();
				byte[] array2 = memoryStream.ToArray();
				memoryStream.Close();
				cryptoStream.Close();
				// The plaintext is read as UTF-16 little-endian, so the data must have been
				// encoded that way before encryption.
				text = Encoding.Unicode.GetString(array2, 0, array2.Length);
				try
				{
					string[] array3 = text.Split(new char[1]
					{
						'|'
					});
					// Tokens are read as name/value pairs; with an odd count the last token is
					// dropped, for example "A|1|B|2|C" gives two pairs and ignores "C". Unmatched
					// names are skipped, and a repeated name leaves the last value.
					for (int i = 0; i < array3.Length / 2; i++)
					{
						// The comparison is ordinal and case-sensitive against the decoded
						// EncodedStrings values.
						if (array3[i * 2] == EncodedStrings.LicenseKey2)
						{
							Edition = ParseInt(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == EncodedStrings.SeatCountKey)
						{
							SeatCount = ParseInt(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == EncodedStrings.VersionNumberKey)
						{
							// The value paired with VersionNumberKey goes to MaxUsers.
							MaxUsers = ParseInt(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == EncodedStrings.EditionNumberKey)
						{
							Edition2 = ParseInt(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == EncodedStrings.SerialNumberKey)
						{
							// The value paired with SerialNumberKey goes to MachineCode.
							MachineCode = ParseUlong(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == EncodedStrings.ExpiryKey)
						{
							// The value paired with ExpiryKey goes to CreatedOn, and the next
							// branch sends IssueKey's value to ExpiresOn.
							CreatedOn = ParseDate(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == EncodedStrings.IssueKey)
						{
							ExpiresOn = ParseDate(array3[i * 2 + 1]);
						}
						else if (array3[i * 2] == EncodedStrings.OwnerNameKey)
						{
							Owner = array3[i * 2 + 1];
						}
					}
				}
				catch
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// True only on an exact ordinal match with the decoded string at index 10826; null or
			/// any other text gives false.
			/// </summary>
			internal bool IsAffirmative(string text)
			{
				if (text == Lookups.StringDecoder.d8HpS6ZxN(10826))
				{
					return true;
				}
				return false;
			}

			internal int ParseInt(string text)
			{
				// Null gives 0; non-numeric text throws FormatException and values outside the
				// Int32 range throw OverflowException, which LoadFromEncrypted turns into false.
				return Convert.ToInt32(text);
			}

			internal ulong ParseUlong(string text)
			{
				// Null gives 0; a negative number or one above UInt64.MaxValue throws
				// OverflowException.
				return Convert.ToUInt64(text);
			}

			/// <summary>
			/// Reads a fixed-width date: characters 0 to 3 are the year, 4 to 5 the month, 6 to 7
			/// the day, and any characters after those eight are ignored. Text shorter than eight
			/// characters makes Substring throw ArgumentOutOfRangeException, and an impossible
			/// month or day makes the DateTime constructor throw.
			/// </summary>
			internal DateTime ParseDate(string text)
			{
				string value = text.Substring(0, 4);
				string value2 = text.Substring(4, 2);
				string value3 = text.Substring(6, 2);
				return new DateTime(Convert.ToInt32(value), Convert.ToInt32(value2), Convert.ToInt32(value3));
			}
		}

		/// <summary>
		/// Each wrapper below carries NoInlining, so it stays a separate frame on the call stack.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppDomainGetAssemblies(object domain)
		{
			return ((AppDomain)domain).GetAssemblies();
		}

		/// <summary>
		/// Call EnumeratorMoveNext and get true before reading DictionaryEntryKey or
		/// DictionaryEntryValue; reading first throws InvalidOperationException. Hashtable order is
		/// not defined.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object HashtableGetEnumerator(object table)
		{
			return ((Hashtable)table).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DictionaryEntryKey(object enumerator)
		{
			return ((IDictionaryEnumerator)enumerator).Key;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DictionaryEntryValue(object enumerator)
		{
			return ((IDictionaryEnumerator)enumerator).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EnumeratorMoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// Fills the whole buffer with bytes from the given Random.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RandomFillBytes(object random, object buffer)
		{
			((Random)random).NextBytes((byte[])buffer);
		}

		/// <summary>
		/// Throws ArgumentException when the range runs past either array; overlapping ranges in
		/// one array copy as if through a temporary buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyArray(object source, int sourceIndex, object destination, int destinationIndex, int length)
		{
			Array.Copy((Array)source, sourceIndex, (Array)destination, destinationIndex, length);
		}

		/// <summary>
		/// Output length is four characters for each started group of three bytes: 5 bytes give 8
		/// characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64Segment(object bytes, int offset, int length)
		{
			return Convert.ToBase64String((byte[])bytes, offset, length);
		}

		/// <summary>
		/// GetCallingAssembly reports the assembly of the method that called this wrapper;
		/// NoInlining keeps that from shifting to a frame further up the stack.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCallingAssemblyObject()
		{
			return Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Uses Assembly's inequality operator, so two nulls count as equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AssembliesDiffer(object first, object second)
		{
			return (Assembly)first != (Assembly)second;
		}

		/// <summary>
		/// Returns the zero-based index at which the item was added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ListAdd(object list, object item)
		{
			return ((ArrayList)list).Add(item);
		}

		/// <summary>
		/// GetEntryAssembly can return null when the process was not started from a managed
		/// executable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntryAssemblyObject()
		{
			return Assembly.GetEntryAssembly();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExecutingAssemblyObject()
		{
			return Assembly.GetExecutingAssembly();
		}

		/// <summary>
		/// Ordinal replacement of every occurrence; an empty oldValue throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ListItemAt(object list, int index)
		{
			return ((ArrayList)list)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceNames(object assembly)
		{
			return ((Assembly)assembly).GetManifestResourceNames();
		}

		/// <summary>
		/// Upper-cases with the current culture, so results can differ between machines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object text)
		{
			return ((string)text).ToUpper();
		}

		/// <summary>
		/// Returns the count actually read, which may be less than requested, and 0 at end of
		/// stream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadStream(object stream, object buffer, int offset, int count)
		{
			return ((Stream)stream).Read((byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ListCount(object list)
		{
			return ((ArrayList)list).Count;
		}

		/// <summary>
		/// Returns whatever ZcKyuamUM returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppFolderPath()
		{
			return ZcKyuamUM();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppBaseDirectory(object domain)
		{
			return ((AppDomain)domain).BaseDirectory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		/// <summary>
		/// Returns -1 when the item is absent; matching uses Equals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ListIndexOf(object list, object item)
		{
			return ((ArrayList)list).IndexOf(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppDomainSetupInfo(object domain)
		{
			return ((AppDomain)domain).SetupInformation;
		}

		/// <summary>
		/// PrivateBinPath is null when none was set for the domain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrivateBinPath(object setup)
		{
			return ((AppDomainSetup)setup).PrivateBinPath;
		}

		/// <summary>
		/// Returns null when no data is stored under that name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDomainData(object domain, object name)
		{
			return ((AppDomain)domain).GetData((string)name);
		}

		/// <summary>
		/// Searches only the top directory and returns full paths; a missing directory throws
		/// DirectoryNotFoundException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryFiles(object path, object pattern)
		{
			return Directory.GetFiles((string)path, (string)pattern);
		}

		/// <summary>
		/// Each call returns a new Process object for the current process.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentProcessObject()
		{
			return Process.GetCurrentProcess();
		}

		/// <summary>
		/// Zero when the process has no main window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr GetMainWindowHandle(object process)
		{
			return ((Process)process).MainWindowHandle;
		}

		/// <summary>
		/// Passes the text to ShowMessage unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowMessageText(object text)
		{
			ShowMessage((string)text);
		}

		/// <summary>
		/// Local time; two calls can return different values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// This wrapper and the ones that follow cast the source to RecordStorage.IEventSource and
		/// forward to one of its members, passing the value unchanged; the setter names do not
		/// indicate what each member does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ActivationState.ListenerArgs ReadHeader(object source)
		{
			return ((RecordStorage.IEventSource)source).mF0lOwQMi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MessageKind.CallbackHandler ReadBody(object source)
		{
			return ((RecordStorage.IEventSource)source).si95jlsOR();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagOne(object source, bool value)
		{
			((RecordStorage.IEventSource)source).D2t5VWdBa1(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagTwo(object source, bool value)
		{
			((RecordStorage.IEventSource)source).MG5JqbsBX(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountOne(object source, int value)
		{
			((RecordStorage.IEventSource)source).ssQYHodfq(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountTwo(object source, int value)
		{
			((RecordStorage.IEventSource)source).bySCkuXQs(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagThree(object source, bool value)
		{
			((RecordStorage.IEventSource)source).dnljYF4Cx(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDateValue(object source, DateTime value)
		{
			((RecordStorage.IEventSource)source).cw(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagFour(object source, bool value)
		{
			((RecordStorage.IEventSource)source).v8DUG5Sk1(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountThree(object source, int value)
		{
			((RecordStorage.IEventSource)source).g048LRRtl(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountFour(object source, int value)
		{
			((RecordStorage.IEventSource)source).l6RtBEpJo(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagFive(object source, bool value)
		{
			((RecordStorage.IEventSource)source).eHwqNOj31(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountFive(object source, int value)
		{
			((RecordStorage.IEventSource)source).RlO7L1B5j(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountSix(object source, int value)
		{
			((RecordStorage.IEventSource)source).sTrR9M3nl(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagSix(object source, bool value)
		{
			((RecordStorage.IEventSource)source).e2k5axiw2J(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountSeven(object source, int value)
		{
			((RecordStorage.IEventSource)source).mQPAhUbZG(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagSeven(object source, bool value)
		{
			((RecordStorage.IEventSource)source).EyBE1gOqq(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountEight(object source, int value)
		{
			((RecordStorage.IEventSource)source).HVQ4dPFRH(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadValue(object source)
		{
			return ((RecordStorage.IEventSource)source).OjI5301L1Q();
		}

		/// <summary>
		/// Removes all entries; capacity is not reduced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearSortedList(object list)
		{
			((SortedList)list).Clear();
		}

		/// <summary>
		/// A duplicate key throws ArgumentException and a null key throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSortedEntry(object list, object key, object value)
		{
			((SortedList)list).Add(key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagEight(object source, bool value)
		{
			((RecordStorage.IEventSource)source).cv(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNameText(object source, object text)
		{
			((RecordStorage.IEventSource)source).VJtwny8cB((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCodeText(object source, object text)
		{
			((RecordStorage.IEventSource)source).db((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagNine(object source, bool value)
		{
			((RecordStorage.IEventSource)source).IsP5FoHLfc(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagTen(object source, bool value)
		{
			((RecordStorage.IEventSource)source).dc(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagEleven(object source, bool value)
		{
			((RecordStorage.IEventSource)source).DmV5ucUQa0(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagTwelve(object source, bool value)
		{
			((RecordStorage.IEventSource)source).Dog5xBDnBh(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagThirteen(object source, bool value)
		{
			((RecordStorage.IEventSource)source).khS5DPheoJ(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagFourteen(object source, bool value)
		{
			((RecordStorage.IEventSource)source).OaJ5XZKxgC(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagFifteen(object source, bool value)
		{
			((RecordStorage.IEventSource)source).SeX5ZM8kTo(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCountNine(object source, int value)
		{
			((RecordStorage.IEventSource)source).Lnv516x44T(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlagSixteen(object source, bool value)
		{
			((RecordStorage.IEventSource)source).ph35vMPNwm(value);
		}

		/// <summary>
		/// Name without path or extension.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProcessName(object process)
		{
			return ((Process)process).ProcessName;
		}

		/// <summary>
		/// Takes a name without ".exe"; returns an empty array when no process matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindProcessesByName(object name)
		{
			return Process.GetProcessesByName((string)name);
		}

		/// <summary>
		/// Math.Abs(int.MinValue) throws OverflowException because the positive value does not fit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AbsoluteValue(int value)
		{
			return Math.Abs(value);
		}

		/// <summary>
		/// Negative, zero or positive by tick count only; DateTimeKind is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareDates(DateTime first, DateTime second)
		{
			return DateTime.Compare(first, second);
		}

		/// <summary>
		/// Compares ticks the same way as CompareDates, so equal times give true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNotEarlier(DateTime first, DateTime second)
		{
			return first >= second;
		}

		/// <summary>
		/// Returns a constant and has no side effects; AlwaysFalse2, TrueStub and FalseStub are the
		/// same.
		/// </summary>
		internal static bool AlwaysTrue2()
		{
			return true;
		}

		internal static bool AlwaysFalse2()
		{
			return false;
		}

		/// <summary>
		/// Set the mode before CreateEncryptorTransform, since a transform uses the mode in force
		/// when it is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCipherMode2(object algorithm, CipherMode mode)
		{
			((SymmetricAlgorithm)algorithm).Mode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateEncryptorTransform(object algorithm, object key, object iv)
		{
			return ((SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv);
		}

		/// <summary>
		/// Returns the same UTF-16 little-endian encoding that LoadFromEncrypted decodes with.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding2()
		{
			return Encoding.Unicode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodedBytes(object encoding, object text)
		{
			return ((Encoding)encoding).GetBytes((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStream2(object stream, object buffer, int offset, int count)
		{
			((Stream)stream).Write((byte[])buffer, offset, count);
		}

		/// <summary>
		/// Must be called once after the last write and before MemoryStreamToArray2, or the final
		/// padded block is missing from the output.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushCryptoBlock(object stream)
		{
			((CryptoStream)stream).FlushFinalBlock();
		}

		/// <summary>
		/// ToArray copies the contents and still works after the stream is closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MemoryStreamToArray2(object stream)
		{
			return ((MemoryStream)stream).ToArray();
		}

		/// <summary>
		/// Closing a CryptoStream also closes the stream it wraps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object stream)
		{
			((Stream)stream).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64Text(object bytes)
		{
			return Convert.ToBase64String((byte[])bytes);
		}

		internal static bool TrueStub()
		{
			return true;
		}

		internal static bool FalseStub()
		{
			return false;
		}
	}
}
