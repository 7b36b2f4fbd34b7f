// Stand-in for the licensing product's runtime, which ships with that product and is not
// rebuilt here. It holds only the members that KeyTableLicenseProvider calls. The string
// decoder hides the product's strings, so it decodes none and returns an empty string; the
// licence-file verifier refuses every licence.
using System;
using System.Reflection;

namespace KeyTableLicensing.Lookups
{
	internal static class StringDecoder
	{
		internal static string Get(int index) { return ""; }
		internal static string d8HpS6ZxN(int index) { return ""; }
		internal static string Decode(int index) { return ""; }
		internal static object Decode(object value) { return ""; }
		internal static object GetAssemblyLocation(Assembly assembly) { return assembly.Location; }
	}
}

namespace KeyTableLicensing.Startup
{
	internal static class StartupGate
	{
		internal static void EnsureInitialized() { }
	}
}

namespace KeyTableLicensing.ActivationState
{
	internal enum ListenerArgs { Stopped, Running, Suspended }
}

namespace KeyTableLicensing.MessageKind
{
	internal enum CallbackHandler { None, Expired }
}

namespace KeyTableLicensing.d
{
	using KeyTableLicensing.ActivationState;
	using KeyTableLicensing.MessageKind;

	internal class HostContext
	{
		private static readonly HostContext current = new HostContext();
		internal static string ProductId = "";
		internal CallbackHandler Status;
		internal ListenerArgs ListenerState;
		internal int ElapsedDays;
		internal int UsageCount;

		internal static object GetProductId() { return ProductId; }
		internal static HostContext GetCurrent() { return current; }
		internal void ReportStatus(CallbackHandler status) { Status = status; }
		internal ListenerArgs GetListenerState() { return ListenerState; }
		internal object GetListener() { return this; }
		internal void StopListener(object listener) { ListenerState = ListenerArgs.Suspended; }
		internal void CloseListener(object listener) { ListenerState = ListenerArgs.Stopped; }
		internal void SetElapsedDays(int days) { ElapsedDays = days; }
		internal void SetUsageCount(int count) { UsageCount = count; }
	}
}

namespace KeyTableLicensing.RecordStorage
{
	using KeyTableLicensing.ActivationState;
	using KeyTableLicensing.MessageKind;

	internal interface IEventSource
	{
		void AddListener(ListenerArgs listener);
		void AddCallback(CallbackHandler handler);
		void RemoveCallback(CallbackHandler handler);
		void RaiseCallback(CallbackHandler handler);
		ListenerArgs mF0lOwQMi();
		CallbackHandler si95jlsOR();
		object OjI5301L1Q();
		void cw(DateTime value);
		void VJtwny8cB(string text);
		void db(string text);
		void D2t5VWdBa1(bool value);
		void MG5JqbsBX(bool value);
		void dnljYF4Cx(bool value);
		void v8DUG5Sk1(bool value);
		void eHwqNOj31(bool value);
		void e2k5axiw2J(bool value);
		void EyBE1gOqq(bool value);
		void cv(bool value);
		void IsP5FoHLfc(bool value);
		void dc(bool value);
		void DmV5ucUQa0(bool value);
		void Dog5xBDnBh(bool value);
		void khS5DPheoJ(bool value);
		void OaJ5XZKxgC(bool value);
		void SeX5ZM8kTo(bool value);
		void ph35vMPNwm(bool value);
		void ssQYHodfq(int value);
		void bySCkuXQs(int value);
		void g048LRRtl(int value);
		void l6RtBEpJo(int value);
		void RlO7L1B5j(int value);
		void sTrR9M3nl(int value);
		void mQPAhUbZG(int value);
		void HVQ4dPFRH(int value);
		void Lnv516x44T(int value);
	}
}

namespace KeyTableLicensing.TokenResolution
{
	internal static class TokenResolver
	{
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return typeof(TokenResolver).Module.ResolveType(token).TypeHandle;
		}
	}
}

namespace KeyTableLicensing
{
	/// <summary>
	/// The licence-file verifier. It refuses every licence; the properties are the policy the
	/// trackers read.
	/// </summary>
	internal class IByteVerifier
	{
		internal bool AllowDowngrade;
		internal bool AllowHardwareChange;
		internal bool AllowLogging;
		internal bool AllowOfflineUse;
		internal bool AllowUpgrade;
		internal bool AllowVirtualMachine;
		internal int CheckIntervalMinutes;
		internal int GracePeriodDays;
		internal DateTime ExpiryDate;
		internal string CompanyName = "";
		internal string CustomerName = "";
		internal string DeactivationUrl = "";
		internal string ValidationUrl = "";

		internal bool IsValidSignature(byte[] data) { return false; }
		internal bool LoadLicense(byte[] data) { return false; }
	}
}
