using System;
using System.Runtime.InteropServices;

namespace Lanlavik.Progiciel.Deployment.Patch
{
	/// <summary>
	/// Appels au gestionnaire de services Windows (advapi32).
	/// </summary>
	internal static class NativeMethods
	{
		internal const uint SC_MANAGER_ENUMERATE_SERVICE = 0x0004;

		internal const uint SERVICE_QUERY_CONFIG = 0x0001;

		internal const uint SERVICE_WIN32 = 0x00000030;

		internal const uint SERVICE_STATE_ALL = 0x00000003;

		/// <summary>
		/// Configuration d'un service (QUERY_SERVICE_CONFIG).
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		internal struct ServiceConfigInfo
		{
			public int ServiceType;
			public int StartType;
			public int ErrorControl;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string BinaryPathName;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string LoadOrderGroup;
			public int TagId;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string Dependencies;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string ServiceStartName;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string DisplayName;
		}

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern IntPtr OpenSCManager(string machineName, string databaseName, uint desiredAccess);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern IntPtr OpenService(IntPtr scManager, string serviceName, uint desiredAccess);

		[DllImport("advapi32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool CloseServiceHandle(IntPtr handle);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool EnumServicesStatusEx(IntPtr scManager, int infoLevel, uint serviceType, uint serviceState, IntPtr services, uint bufferSize, out uint bytesNeeded, out uint servicesReturned, ref uint resumeHandle, string groupName);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool QueryServiceConfig(IntPtr service, IntPtr serviceConfig, int bufferSize, ref int bytesNeeded);
	}
}
