/*
 * Enforces time-based and count-based license limits through timer callbacks on a license state
 * object. The day-count, elapsed-day and usage-count trackers each take the SyncRoot lock, update
 * the state, and save its encrypted form to three places: a registry value, a file beside the
 * owning assembly and a file under common application data. Each then compares the state with
 * configured limits. When a limit is reached, the tracker reports an expired status to the host,
 * stops or closes the host's listener and disposes its own timer. It may also show a message,
 * disable the main window and end the process, either at once or through a delayed recheck timer.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;
using System.IO;
using System.Numerics;
using Microsoft.Win32;

namespace KeyTableLicensing
{
	#region KeyTableLicenseProvider

	partial class KeyTableLicenseProvider : LicenseProvider
	{
		#region Specific classes for different license policies

		internal partial class CustomRsa : System.Security.Cryptography.RSA
		{
			private const int FormatVersion1 = 1;
			private const int FormatVersion2 = 2;
			/// <summary>
			/// Static, so every instance shares these two arrays; they start null.
			/// </summary>
			private static byte[] ModulusBytes = null;
			private static byte[] ExponentBytes = null;
			/// <summary>
			/// Held in bytes: the sized constructor divides bits by 8, so 2048 gives 256, the same
			/// as the parameterless default; 1020 would truncate to 127.
			/// </summary>
			private int KeySize;
			private BigInteger PrimeP;
			private BigInteger PrimeQ;
			private BigInteger ExponentP;
			private BigInteger ExponentQ;
			private BigInteger Coefficient;
			private BigInteger PrivateExponent;
			private BigInteger Modulus;
			private BigInteger Exponent;
			public CustomRsa()
			{KeySize = 256;}
			public CustomRsa(int Key_size)
			{this.KeySize = Key_size/8;}
		}

		/// <summary>
		/// Counts timer ticks that fall on or after the configured expiry date, and acts once its
		/// trigger rule is met.
		/// </summary>
		private class DayCountTracker
		{
			/// <summary>
			/// With logging allowed, the expiry action runs only on the tick where CurrentCount
			/// equals this value exactly.
			/// </summary>
			internal int TriggerAt;
			internal int CurrentCount;
			/// <summary>
			/// Partner tracker: each expired tick here raises its ShownCount, and its expired ticks
			/// raise CurrentCount here, so each counter gets increments from both trackers.
			/// </summary>
			internal ElapsedDaysTracker DayTracker;
			/// <summary>
			/// Disposed when the expiry action runs, which stops further scheduled callbacks from
			/// this timer.
			/// </summary>
			internal Timer CheckTimer;
			private IByteVerifier Config;
			private ILicenseCipher State;
			private Type OwnerType;
			private byte[] Key = new byte[]{};
			private byte[] Salt = new byte[]{};
			/// <summary>
			/// Key and Salt are passed to State.Encrypt on every save; the arguments replace the
			/// empty arrays from the initialisers.
			/// </summary>
			public DayCountTracker(IByteVerifier config, ILicenseCipher
 state, Type ownerType, byte[] key, byte[] salt)
			{
				Key = new byte[]{};
				Salt = new byte[]{};
				this.Config = config;
				this.State = state;
				OwnerType = ownerType;
				Key = key;
				Salt = salt;
			}
			/// <summary>
			/// Timer callback. While State.CreatedOn is not in the future, it moves that date
			/// forward to now and saves the state; on every tick it then checks the date against
			/// the expiry date.
			/// </summary>
			internal void OnCheckTick(object timerState)
			{
				bool lockTaken = false;
				object lockObject = null;
				try
				{
					// Entering with ref lockTaken lets the finally block release the lock only
					// when it was actually acquired, even if Enter throws.
					System.Threading.Monitor.Enter(lockObject = SyncRoot,ref lockTaken);
					// A result of zero or more means now is at or after CreatedOn. If the clock is
					// set back, say CreatedOn is 10:00 and now is 09:00, the stored value stays at
					// 10:00 and nothing is saved this tick.
					if (DateTime.Compare(DateTime.Now,State.CreatedOn) >= 0)
					{
						State.CreatedOn = DateTime.Now;
						try
						{
							// The key path is ProductKey plus RegistrySubKey plus a decoded
							// suffix. The hive is LocalMachine when UseLocalMachine() is true,
							// otherwise CurrentUser, and it is chosen again before each open or
							// create.
							string rootPath = EncodedStrings.ProductKey;
							string subPath = RegistrySubKey+Lookups.StringDecoder.Decode(15602);
							RegistryKey hive = Microsoft.Win32.Registry.CurrentUser;
							if (UseLocalMachine())
							hive = Microsoft.Win32.Registry.LocalMachine;
							RegistryKey registryKey = hive.OpenSubKey(rootPath+subPath,false);
							// A key that cannot be opened read-only is created first; SetValue
							// then uses the writable handle from the reopen that follows.
							if (registryKey == null)
							{
								hive = Microsoft.Win32.Registry.CurrentUser;
								if (UseLocalMachine())
								hive = Microsoft.Win32.Registry.LocalMachine;
								registryKey = hive.CreateSubKey(rootPath+subPath);
							}
							hive = Microsoft.Win32.Registry.CurrentUser;
							if (UseLocalMachine())
							hive = Microsoft.Win32.Registry.LocalMachine;
							registryKey = hive.OpenSubKey(rootPath+subPath,true);
							if (registryKey != null)
							{
								// Each of the three saves calls Encrypt again on the current
								// state; a failure in one save is swallowed and does not block the
								// next.
								registryKey.SetValue(Lookups.StringDecoder.Decode(15608),State.Encrypt(Key,Salt));
								registryKey.Close();
							}
						}
						catch
						{
						}
						try
						{
							// Second copy: SafeHashValue writes it to the directory of the owner
							// type's assembly, but only when that location is a non-empty path to
							// an existing file.
							if (Lookups.StringDecoder.GetAssemblyLocation(OwnerType.Assembly).ToString().Length > 0&&System.IO.File.Exists(Lookups.StringDecoder.GetAssemblyLocation(OwnerType.Assembly).ToString()))
							SafeHashValue(System.IO.Path.GetDirectoryName(Lookups.StringDecoder.GetAssemblyLocation(OwnerType.Assembly).ToString()),LicenseFileName,State.Encrypt(Key,Salt));
						}
						catch
						{
						}
						try
						{
							// Third copy: FileMode.Create truncates any old file, and the content
							// is the encrypted string as UTF-16 bytes. The path is plain
							// concatenation, so any separators must come from CountKey.
							FileStream stream = new FileStream(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)+EncodedStrings.CountKey+LicenseFileName,FileMode.Create,FileAccess.ReadWrite);
							byte[] bytes = System.Text.Encoding.Unicode.GetBytes(State.Encrypt(Key,Salt));
							stream.Write(bytes,0,bytes.Length);
							stream.Close();
						}
						catch
						{
						}
					}
					if (State.CreatedOn >= Config.ExpiryDate)
					{
						DayTracker.ShownCount++;
						CurrentCount++;
						// && binds tighter than ||. With logging, the action fires only when
						// CurrentCount equals TriggerAt, so a TriggerAt of 3 fires on count 3 and
						// never on 4. Without logging, it fires whenever the count is above zero,
						// which is every expired tick.
						if (Config.AllowLogging&&TriggerAt == CurrentCount||(!Config.AllowLogging&&CurrentCount > 0))
						{
							try
							{
								// The listener state is read again for the second check, so the
								// second step depends on whatever state the first step leaves.
								d.HostContext.GetCurrent().ReportStatus(MessageKind.CallbackHandler.Expired);
								if (d.HostContext.GetCurrent().GetListenerState() == ActivationState.ListenerArgs.Running)
								d.HostContext.GetCurrent().StopListener(d.HostContext.GetCurrent().GetListener());
								if (d.HostContext.GetCurrent().GetListenerState() == ActivationState.ListenerArgs.Suspended)
								d.HostContext.GetCurrent().CloseListener(d.HostContext.GetCurrent().GetListener());
								CheckTimer.Dispose();
								if (Config.AllowVirtualMachine)
								{
									string message = Config.CustomerName;
									// The two placeholders become the expiry date and the current
									// time, each in the default DateTime format of the current
									// culture.
									message = message.Replace(EncodedStrings.NotesKey,Config.ExpiryDate.ToString());
									message = message.Replace(EncodedStrings.ResourceKey,DateTime.Now.ToString());
									if (Config.AllowOfflineUse)
									{
										// Fallback that ends the process after 90000 ms, whether
										// or not ShowMessage has returned; the main window is then
										// disabled before the message appears.
										RecheckTimerTask.RecheckTimer = new Timer(new TimerCallback(new RecheckTimerTask().OnRecheckTick),null,90000,30000);
										try
										{
											EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle,false);
										}
										catch
										{
										}
									}
									ShowMessage(message);
								}
								if (Config.AllowOfflineUse)
								{
									try
									{
										// Exit code 1. If the call throws, return still leaves
										// through the finally block, which releases the lock.
										TerminateProcess(GetCurrentProcess(),1);
									}
									catch
									{
									}
									return;
								}
							}
							catch
							{
							}
						}
					}

				}
				finally
				{
					if (lockTaken)
					System.Threading.Monitor.Exit(lockObject);
				}
			}
		}

		/// <summary>
		/// Adds whole days elapsed since State.ExpiresOn to a running total kept in State.MaxUsers,
		/// saves it, and acts once the total passes the grace period.
		/// </summary>
		private class ElapsedDaysTracker
		{
			
			/// <summary>
			/// With logging allowed, the action fires only when ShownCount equals this value.
			/// </summary>
			internal int LimitCount;
			internal int ShownCount;
			internal DayCountTracker UsageTracker;
			internal Timer CheckTimer;
			private IByteVerifier Config;
			private ILicenseCipher State;
			private Type OwnerType;
			private byte[] Key = new byte[]{};
			private byte[] Salt = new byte[]{};
			public ElapsedDaysTracker(IByteVerifier config, ILicenseCipher
 state, Type ownerType, byte[] key, byte[] salt)
			{
				Key = new byte[]{};
				Salt = new byte[]{};
				this.Config = config;
				this.State = state;
				OwnerType = ownerType;
				Key = key;
				Salt = salt;
			}
			internal void OnDayTick(object timerState)
			{
				bool lockTaken = false;
				object lockObject = null;
				try
				{
					System.Threading.Monitor.Enter(lockObject = SyncRoot,ref lockTaken);
					int previousDays = State.MaxUsers;
					// The condition holds whenever the absolute day difference is non-zero. For
					// example, if ExpiresOn is midnight two days ago and the time is now 05:00,
					// Days is 2, so a total of 3 becomes 5. Because Abs is used, a clock set back
					// by days also adds to the total.
					if (previousDays != State.MaxUsers+System.Math.Abs(DateTime.Now.Subtract(State.ExpiresOn).Days))
					{
						State.MaxUsers = State.MaxUsers+System.Math.Abs(DateTime.Now.Subtract(State.ExpiresOn).Days);
						// Storing midnight of today makes the next difference count whole days;
						// later ticks on the same day give 0 and skip the save.
						DateTime today = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day);
						State.ExpiresOn = today;
						d.HostContext.GetCurrent().SetElapsedDays(State.MaxUsers);
						try
						{
							string rootPath = EncodedStrings.ProductKey;
							string subPath = RegistrySubKey+Lookups.StringDecoder.Decode(15614);
							RegistryKey hive = Microsoft.Win32.Registry.CurrentUser;
							if (UseLocalMachine())
							hive = Microsoft.Win32.Registry.LocalMachine;
							RegistryKey registryKey = hive.OpenSubKey(rootPath+subPath,false);
							if (registryKey == null)
							{
								hive = Microsoft.Win32.Registry.CurrentUser;
								if (UseLocalMachine())
								hive = Microsoft.Win32.Registry.LocalMachine;
								registryKey = hive.CreateSubKey(rootPath+subPath);
							}
							hive = Microsoft.Win32.Registry.CurrentUser;
							if (UseLocalMachine())
							hive = Microsoft.Win32.Registry.LocalMachine;
							registryKey = hive.OpenSubKey(rootPath+subPath,true);
							if (registryKey != null)
							{
								registryKey.SetValue(Lookups.StringDecoder.Decode(15620),State.Encrypt(Key,Salt));
								registryKey.Close();
							}
						}
						catch
						{
						}
						try
						{
							if (Lookups.StringDecoder.GetAssemblyLocation(OwnerType.Assembly).ToString().Length > 0&&System.IO.File.Exists(Lookups.StringDecoder.GetAssemblyLocation(OwnerType.Assembly).ToString()))
							SafeHashValue(System.IO.Path.GetDirectoryName(Lookups.StringDecoder.GetAssemblyLocation(OwnerType.Assembly).ToString()),LicenseFileName,State.Encrypt(Key,Salt));
						}
						catch
						{
						}
						try
						{
							FileStream stream = new FileStream(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)+EncodedStrings.CountKey+LicenseFileName,FileMode.Create,FileAccess.ReadWrite);
							byte[] bytes = System.Text.Encoding.Unicode.GetBytes(State.Encrypt(Key,Salt));
							stream.Write(bytes,0,bytes.Length);
							stream.Close();
						}
						catch
						{
						}

					}
					// An elapsed total above the grace period counts as an expired tick for both
					// trackers. The firing rule matches OnCheckTick's, here using LimitCount and
					// ShownCount.
					if (State.MaxUsers > Config.GracePeriodDays)
					{
						UsageTracker.CurrentCount++;
						ShownCount++;
						if (Config.AllowLogging&&LimitCount == ShownCount||(!Config.AllowLogging&&ShownCount > 0))
						{
							try
							{
								d.HostContext.GetCurrent().ReportStatus(MessageKind.CallbackHandler.Expired);
								if (d.HostContext.GetCurrent().GetListenerState() == ActivationState.ListenerArgs.Running)
								d.HostContext.GetCurrent().StopListener(d.HostContext.GetCurrent().GetListener());
								if (d.HostContext.GetCurrent().GetListenerState() == ActivationState.ListenerArgs.Suspended)
								d.HostContext.GetCurrent().CloseListener(d.HostContext.GetCurrent().GetListener());
								CheckTimer.Dispose();
								if (Config.AllowHardwareChange)
								{
									// MaxUsers already exceeds GracePeriodDays here, so the result
									// is negative and is clamped: 32 elapsed days over a 30-day
									// grace give -2, shown as 0.
									int remaining = Config.GracePeriodDays-State.MaxUsers;
									if (remaining < 0)
									remaining = 0;
									// Three placeholders in the configured text become the elapsed
									// days, the grace period and the remaining days.
									string message = Config.CompanyName;
									message = message.Replace(EncodedStrings.VersionKey,State.MaxUsers.ToString());
									message = message.Replace(EncodedStrings.OwnerKey,Config.GracePeriodDays.ToString());
									message = message.Replace(EncodedStrings.SerialKey,remaining.ToString());
									if (Config.AllowOfflineUse)
									{
										RecheckTimerTask.RecheckTimer = new Timer(new TimerCallback(new RecheckTimerTask().OnRecheckTick),null,90000,30000);
										try
										{
											EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle,false);
										}
										catch
										{
										}
									}
									ShowMessage(message);
								}
								if (Config.AllowOfflineUse)
								{
									try
									{
										TerminateProcess(GetCurrentProcess(),1);
									}
									catch
									{
									}
									return;
								}
							}
							catch
							{
							}
						}
					}

				}
				finally
				{
					if (lockTaken)
					System.Threading.Monitor.Exit(lockObject);
				}
			}
		}

		/// <summary>
		/// Raises the usage count by one on every tick, saves it, and acts when the count reaches
		/// the configured limit.
		/// </summary>
		private class UsageCountTracker
		{
			
			internal Timer CheckTimer;
			private IByteVerifier Config;
			private ILicenseCipher State;
			private Type OwnerType;
			private byte[] Key = new byte[]{};
			private byte[] Salt = new byte[]{};
			public UsageCountTracker(IByteVerifier config, ILicenseCipher
 state, Type ownerType, byte[] key, byte[] salt)
			{
				Key = new byte[]{};
				Salt = new byte[]{};
				this.Config = config;
				this.State = state;
				OwnerType = ownerType;
				Key = key;
				Salt = salt;
			}
			internal void OnCountTick(object timerState)
			{
				bool lockTaken = false;
				object lockObject = null;
				try
				{
					System.Threading.Monitor.Enter(lockObject = SyncRoot,ref lockTaken);
					// The increment happens before any check, so each callback, including one
					// after the limit, adds one.
					State.SeatCount++;
					d.HostContext.GetCurrent().SetUsageCount(State.SeatCount);
					try
					{
						string rootPath = EncodedStrings.ProductKey;
						string subPath = RegistrySubKey+Lookups.StringDecoder.Decode(15626);
						RegistryKey hive = Microsoft.Win32.Registry.CurrentUser;
						if (UseLocalMachine())
						hive = Microsoft.Win32.Registry.LocalMachine;
						RegistryKey registryKey = hive.OpenSubKey(rootPath+subPath,false);
						if (registryKey == null)
						{
							hive = Microsoft.Win32.Registry.CurrentUser;
							if (UseLocalMachine())
							hive = Microsoft.Win32.Registry.LocalMachine;
							registryKey = hive.CreateSubKey(rootPath+subPath);
						}
						hive = Microsoft.Win32.Registry.CurrentUser;
						if (UseLocalMachine())
						hive = Microsoft.Win32.Registry.LocalMachine;
						registryKey = hive.OpenSubKey(rootPath+subPath,true);
						if (registryKey != null)
						{
							registryKey.SetValue(Lookups.StringDecoder.Decode(15632),State.Encrypt(Key,Salt));
							registryKey.Close();
						}
					}
					catch
					{
					}
					try
					{
						if (Lookups.StringDecoder.GetAssemblyLocation(OwnerType.Assembly).ToString().Length > 0&&System.IO.File.Exists(Lookups.StringDecoder.GetAssemblyLocation(OwnerType.Assembly).ToString()))
						SafeHashValue(System.IO.Path.GetDirectoryName(Lookups.StringDecoder.GetAssemblyLocation(OwnerType.Assembly).ToString()),LicenseFileName,State.Encrypt(Key,Salt));
					}
					catch
					{
					}
					try
					{
						FileStream stream = new FileStream(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)+EncodedStrings.CountKey+LicenseFileName,FileMode.Create,FileAccess.ReadWrite);
						byte[] bytes = System.Text.Encoding.Unicode.GetBytes(State.Encrypt(Key,Salt));
						stream.Write(bytes,0,bytes.Length);
						stream.Close();
					}
					catch
					{
					}
					// The limit is read from Config.CheckIntervalMinutes. No counter gate applies,
					// so every tick at or past the limit runs the action again until the timer's
					// disposal takes effect.
					if (State.SeatCount >= Config.CheckIntervalMinutes)
					{
						d.HostContext.GetCurrent().ReportStatus(MessageKind.CallbackHandler.Expired);
						if (d.HostContext.GetCurrent().GetListenerState() == ActivationState.ListenerArgs.Running)
						d.HostContext.GetCurrent().StopListener(d.HostContext.GetCurrent().GetListener());
						if (d.HostContext.GetCurrent().GetListenerState() == ActivationState.ListenerArgs.Suspended)
						d.HostContext.GetCurrent().CloseListener(d.HostContext.GetCurrent().GetListener());
						CheckTimer.Dispose();
						if (Config.AllowDowngrade)
						{
							// With SeatCount at or above the limit this is at most 0: a limit of
							// 10 and a count of 10 give 0, and a count of 12 gives -2, which is
							// clamped to 0.
							int remaining = Config.CheckIntervalMinutes-State.SeatCount;
							if (remaining < 0)
							remaining = 0;
							string message = Config.DeactivationUrl;
							message = message.Replace(EncodedStrings.PasswordKey,State.SeatCount.ToString());
							message = message.Replace(EncodedStrings.SaltKey,Config.CheckIntervalMinutes.ToString());
							message = message.Replace(EncodedStrings.EditionKey,remaining.ToString());
							if (Config.AllowOfflineUse)
							{
								RecheckTimerTask.RecheckTimer = new Timer(new TimerCallback(new RecheckTimerTask().OnRecheckTick),null,90000,30000);
								try
								{
									EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle,false);
								}
								catch
								{
								}
							}
							ShowMessage(message);
						}
						// There is no return here, but control still reaches the finally block
						// that releases the lock.
						if (Config.AllowOfflineUse)
						{
							try
							{
								TerminateProcess(GetCurrentProcess(),1);
							}
							catch
							{
							}
						}
					}

				}
				finally
				{
					if (lockTaken)
					System.Threading.Monitor.Exit(lockObject);
				}
			}

		}

		private partial class ExpiryWatchdog
		{
			/// <summary>
			/// This callback takes no lock. It disposes ReminderTimer first so that it does not
			/// tick again, then reports expiry and handles the listener as the trackers do.
			/// </summary>
			internal void OnTimerTick(object timerState)
			{
				try
				{
					ReminderTimer.Dispose();
				}
				catch
				{
				}

				try
				{
					d.HostContext.GetCurrent().ReportStatus(MessageKind.CallbackHandler.Expired);
					if (d.HostContext.GetCurrent().GetListenerState() == ActivationState.ListenerArgs.Running)
					d.HostContext.GetCurrent().StopListener(d.HostContext.GetCurrent().GetListener());
					if (d.HostContext.GetCurrent().GetListenerState() == ActivationState.ListenerArgs.Suspended)
					d.HostContext.GetCurrent().CloseListener(d.HostContext.GetCurrent().GetListener());
					// When AllowUpgrade is set, the 90-second fallback timer starts before the
					// message, whether or not offline use is allowed.
					if (Settings.AllowUpgrade)
					{
						RecheckTimerTask.RecheckTimer = new Timer(new TimerCallback(new RecheckTimerTask().OnRecheckTick),null,90000,30000);
						if (Settings.AllowOfflineUse)
						{
							try
							{
								EnableWindow(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle,false);
							}
							catch
							{
							}
						}
						// The configured text is shown as it is, with no placeholders replaced.
						string message = Settings.ValidationUrl;
						ShowMessage(message);
					}
					if (Settings.AllowOfflineUse)
					{
						try
						{
							TerminateProcess(GetCurrentProcess(),1);
						}
						catch
						{
						}
					}

				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// One static slot holds the fallback timer, so a second start overwrites the reference to
		/// the first.
		/// </summary>
		private class RecheckTimerTask
		{
			internal static Timer RecheckTimer;
			public RecheckTimerTask()
			{}
			/// <summary>
			/// The first tick, after 90000 ms, disposes whatever timer is in the slot at that
			/// moment and then ends the process with exit code 1.
			/// </summary>
			internal void OnRecheckTick(object timerState)
			{
				RecheckTimer.Dispose();
				try
				{
					TerminateProcess(GetCurrentProcess(),1);
				}
				catch
				{
				}
			}
		}
		#endregion

		#region HandleHolder
		/// <summary>
		/// Pairs any object with a native handle. The explicit cast and ToHandle both return
		/// Handle, so a holder converts wherever an IntPtr is needed.
		/// </summary>
		[ComVisible(true)]
		internal struct HandleHolder
		{
			internal object Payload;
			internal IntPtr Handle;
			public HandleHolder(object payload,IntPtr handle)
			{
				Payload = payload ;
				Handle = handle ;
			}
			public object GetPayload()
			{return Payload;}
			public IntPtr GetHandle()
			{return Handle;}
			public static explicit operator IntPtr(HandleHolder holder)
			{return holder.Handle;}
			public static IntPtr ToHandle(HandleHolder holder)
			{return holder.Handle;}
		}
		#endregion

		#region LicenseValidator
		/// <summary>
		/// The attribute makes LicenseManager ask KeyTableLicenseProvider for licenses on behalf of
		/// this class.
		/// </summary>
		[LicenseProvider(typeof(KeyTableLicenseProvider))]
		private class LicenseValidator
		{
			private void ValidateLicense()
			{
				// The checked type is found from a metadata token through TokenResolver. Validate
				// throws LicenseException when the provider grants no valid license for that type.
				LicenseManager.Validate(Type.GetTypeFromHandle(TokenResolution.TokenResolver.ResolveTypeHandle(33554458)));
			}
		}
		#endregion

		#region ProviderLicense class
		/// <summary>
		/// The license object handed back through LicenseManager; LicenseKey returns the key given
		/// to the constructor.
		/// </summary>
		private class ProviderLicense:License
		{
			private object Owner;
			private string Key;
			public ProviderLicense(object owner,string key)
			{
				Owner = owner ;
				Key = key ;
			}
			public override string LicenseKey
			{
				get {return Key;}
			}
			/// <summary>
			/// There is nothing to release, since the object holds only references.
			/// </summary>
			public override void Dispose()
			{
			}

		}
		#endregion
	}
	#endregion
}
