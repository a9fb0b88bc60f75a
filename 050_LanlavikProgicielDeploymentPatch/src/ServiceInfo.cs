using System;
using System.Runtime.InteropServices;

namespace Lanlavik.Progiciel.Deployment.Patch
{
	/// <summary>
	/// État d'un service tel que le rend le gestionnaire de services (SERVICE_STATUS_PROCESS).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct ServiceInfo
	{
		internal int serviceType;
		internal int currentState;
		internal int controlsAccepted;
		internal int win32ExitCode;
		internal int serviceSpecificExitCode;
		internal int checkPoint;
		internal int waitHint;
		internal int processId;
		internal int serviceFlags;
	}
}
