/*
 * Sequential, 4-byte-packed layout of one entry in the native service enumeration buffer that
 * GetServices walks: two wide-string pointers followed by a status block, with sizes for both
 * strides.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace Lanlavik.Progiciel.Deployment.Patch
{
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct ServiceStatusInfo
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string pServiceName;

		[MarshalAs(UnmanagedType.LPWStr)]
			internal string pDisplayName;
		internal ServiceInfo ServiceStatus;

		internal static readonly Int32 SizePack4 = Marshal.SizeOf(typeof(ServiceStatusInfo));
		internal static readonly Int32 SizePack8 = Marshal.SizeOf(typeof(ServiceStatusInfo)) + 4;
	}
}
