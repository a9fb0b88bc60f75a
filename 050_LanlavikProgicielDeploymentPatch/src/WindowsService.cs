/*
 * Pairs a service's ServiceController with its host process id, exit codes, configured command
 * line and whether this process may control it. GetServices walks the native service list from the
 * service control manager. It matches each entry with a ServiceController, reads the entry's
 * configured command, tests an open for control rights, and yields one instance per entry. Refresh
 * re-runs that query for the service's own name and copies the results over.
 * ActualHostProcessExecutablePath turns the stored command into an executable path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ServiceProcess;

namespace Lanlavik.Progiciel.Deployment.Patch
{
	public class WindowsService
	{
		/// <summary>
		/// Computed on first use and cached: a pointer size of 8 bytes means a 64-bit process.
		/// </summary>
		private static bool? _is64bit;
		public ServiceController Controller { get; private set; }

		private static bool Is64bitProcess
		{
			get
			{
				if (!_is64bit.HasValue)
				{
					_is64bit = IntPtr.Size == 8;
				}
				return _is64bit.Value;
			}
		}
		private static bool Is64BitOS => Environment.Is64BitOperatingSystem;

		public int HostProcessId { get; private set; }
		public string HostProcessExecutionCommand { get; private set; }  // binaryPathName est l'équivalent de la propriété FileName de ProcessStartInfo
		public int LastWin32ExitCode { get; private set; }
		public int LastServiceExitCode { get; private set; }

		public bool IsCurrentProcessAllowedToControl { get; private set; }

		public string ServiceName => Controller.ServiceName;
		public string DisplayName => Controller.DisplayName;
		public ServiceControllerStatus Status => Controller.Status;

		public string ActualHostProcessExecutablePath
		{
			get
			{
				return GetActualPathToExecutable(HostProcessExecutionCommand?.Trim() ?? string.Empty);
			}
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture,
				"{0} | State : {1} | DisplayName : {2} ",
				ServiceName ?? "[None]",
				Status.ToString(),
				DisplayName ?? "[None]");
		}

		public void Refresh()
		{
			// Runs the native enumeration again, filtered to this name, and replaces every field,
			// Controller included, with the fresh values.
			var windowsService = GetServices(ServiceName).SingleOrDefault();

			Controller = windowsService.Controller;
			HostProcessId = windowsService.HostProcessId;
			HostProcessExecutionCommand = windowsService.HostProcessExecutionCommand;
			LastServiceExitCode = windowsService.LastServiceExitCode;
			LastWin32ExitCode = windowsService.LastWin32ExitCode;
			IsCurrentProcessAllowedToControl = windowsService.IsCurrentProcessAllowedToControl;
		}
		


		private WindowsService(ServiceController controller,
			int hostProcessId, string hostProcessBinaryPath, int lastWin32ExitCode, int lastServiceExitCode, bool hasSufficientRightsToStartAndStop)
		{
			Controller = controller;
			HostProcessId = hostProcessId;
			HostProcessExecutionCommand = hostProcessBinaryPath;
			LastServiceExitCode = lastServiceExitCode;
			LastWin32ExitCode = lastWin32ExitCode;
			IsCurrentProcessAllowedToControl = hasSufficientRightsToStartAndStop;
		}

		//  voir: https://www.switchonthecode.com/tutorials/csharp-tutorial-using-any-windows-service-from-your-application
		[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
		public static IEnumerable<WindowsService> GetServices(params string[] serviceNames)
		{
			// Runs lazily as an iterator: nothing is queried until enumeration starts. The finally
			// block closes the handle and frees the buffer when enumeration ends or the enumerator
			// is disposed.
			IntPtr scManagerHandle = IntPtr.Zero;
			IntPtr buf = IntPtr.Zero;
			// With no names, every enumerated service is yielded. Names are upper-cased for
			// case-insensitive matching, and filteredCount stops the loop once as many services as
			// names have been found. A name given twice keeps that count from reaching zero, so
			// the scan then runs to the end.
			bool isFiltered = serviceNames.Any();
			int filteredCount = serviceNames.Length;
			if (isFiltered)
			{
				serviceNames = serviceNames.Select<string, string>(T => T.ToUpperInvariant()).ToArray();
			}

			try
			{
				// Managed controllers are fetched once, then matched to native entries by name in
				// CreateWindowService.
				var managedServiceControllers = ServiceController.GetServices().ToList();

				scManagerHandle = NativeMethods.OpenSCManager(null, null, NativeMethods.SC_MANAGER_ENUMERATE_SERVICE);
				if (scManagerHandle != IntPtr.Zero)
				{
					uint bytesNeeded;
					uint resumeHandle = 0;
					uint iServicesReturned;
					// The first call passes no buffer and only learns the needed size in
					// bytesNeeded; the second call fills a buffer of that size.
					if (!NativeMethods.EnumServicesStatusEx(scManagerHandle, 0, NativeMethods.SERVICE_WIN32, NativeMethods.SERVICE_STATE_ALL, IntPtr.Zero, 0, out bytesNeeded, out iServicesReturned, ref resumeHandle, null))
					{
						buf = Marshal.AllocHGlobal((int)bytesNeeded);

						if (!NativeMethods.EnumServicesStatusEx(scManagerHandle, 0, NativeMethods.SERVICE_WIN32, NativeMethods.SERVICE_STATE_ALL, buf, bytesNeeded, out bytesNeeded, out iServicesReturned, ref resumeHandle, null))
						{
							throw new Win32Exception(Marshal.GetLastWin32Error());
						}

						var pointer = Is64bitProcess ? buf.ToInt64() : buf.ToInt32();

						for (int i = 0; i < iServicesReturned; i++)
						{
							var ssi = (ServiceStatusInfo)Marshal.PtrToStructure(new IntPtr(pointer), typeof(ServiceStatusInfo));
							if (!isFiltered || serviceNames.Contains(ssi.pServiceName.ToUpperInvariant()))
							{
								var service = CreateWindowService(scManagerHandle, managedServiceControllers, ssi);
								yield return service;
								if (isFiltered)
								{
									if (--filteredCount == 0)
									{
										yield break;
									}
								}
							}
							// Entries sit back to back; the stride is the 4-packed structure size
							// in a 32-bit process, and that size plus 4 in a 64-bit one.
							pointer += Is64bitProcess ? ServiceStatusInfo.SizePack8 : ServiceStatusInfo.SizePack4;
						}
					}
				}
			}
			finally
			{
				if (scManagerHandle != IntPtr.Zero)
				{
					NativeMethods.CloseServiceHandle(scManagerHandle);
				}
				if (buf != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(buf);
				}
			}
		}

		private static WindowsService CreateWindowService(IntPtr scManagerHandle, List<ServiceController> managedServiceControllers, ServiceStatusInfo serviceStatus)
		{
			// The controller is null when no managed controller shares the name, compared
			// case-insensitively.
			var controller = managedServiceControllers?.FirstOrDefault(SC => string.Equals(SC.ServiceName, serviceStatus.pServiceName, StringComparison.OrdinalIgnoreCase));
			string serviceExecutablePath = GetServiceExecutablePath(serviceStatus.pServiceName, scManagerHandle);
			bool hasSufficientRights = CurrentProcessHasSufficientRightToControlService(serviceStatus.pServiceName, scManagerHandle);

			

			return new WindowsService(controller,
				serviceStatus.ServiceStatus.processId,
				serviceExecutablePath,
				serviceStatus.ServiceStatus.win32ExitCode,
				serviceStatus.ServiceStatus.serviceSpecificExitCode,
				hasSufficientRights);
		}

		public static string GetServiceExecutablePath(string serviceName)
		{
			var serviceManager = NativeMethods.OpenSCManager(null, null, NativeMethods.SC_MANAGER_ENUMERATE_SERVICE);
			try
			{
				return GetServiceExecutablePath(serviceName, serviceManager);
			}
			finally
			{
				if (serviceManager != IntPtr.Zero)
				{
					NativeMethods.CloseServiceHandle(serviceManager);
				}
			}
		}

		/// <summary>
		/// Returns an empty string when the manager handle is zero, when the service cannot be
		/// opened, or when any step throws.
		/// </summary>
		public static string GetServiceExecutablePath(string serviceName, IntPtr scManager)
		{
			string returnValue = string.Empty;
			if (scManager != IntPtr.Zero)
			{
				var serviceHandle = NativeMethods.OpenService(scManager, serviceName, NativeMethods.SERVICE_QUERY_CONFIG);
				
				try
				{
					if (serviceHandle != IntPtr.Zero)
					{
						int needed = 0;
						// The first call with no buffer only reports the needed size; the second
						// fills a CoTaskMem buffer of that size, which is freed once the
						// configuration has been copied out.
						NativeMethods.QueryServiceConfig(serviceHandle, IntPtr.Zero, 0, ref needed);

						var ptr = Marshal.AllocCoTaskMem(needed);
						
						try
						{
							NativeMethods.QueryServiceConfig(serviceHandle, ptr, needed, ref needed);
							var config = (NativeMethods.ServiceConfigInfo)Marshal.PtrToStructure(ptr, typeof(NativeMethods.ServiceConfigInfo));
							returnValue = config.BinaryPathName;
						}
						finally
						{
							Marshal.FreeCoTaskMem(ptr);
						}
					}
				}
				catch
				{
				}
				finally
				{
					NativeMethods.CloseServiceHandle(serviceHandle);
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Méthode indiquant si l'application courante a les droits nécessaires pour démarrer et arrêter un service windows.
		/// </summary>
		/// <param name="serviceName">Nom du service</param>
		/// <param name="scManagerHandle">Handle retourné par l'appel à la fonction OpenSCManager</param>
		/// <returns>True si l'application a les droits. False sinon</returns>
		public static bool CurrentProcessHasSufficientRightToControlService(string serviceName, IntPtr scManagerHandle = default(IntPtr))
		{
			// When no manager handle is given, one is opened here and closed below; a supplied
			// handle stays owned by the caller.
			bool returnValue = false;
			bool ownsScManagerHandle = false;
			if (scManagerHandle == IntPtr.Zero)
			{
				scManagerHandle = NativeMethods.OpenSCManager(null, null, NativeMethods.SC_MANAGER_ENUMERATE_SERVICE);
				ownsScManagerHandle = true;
			}
			IntPtr serviceHandle = IntPtr.Zero;
			try
			{
				// The service is opened with the access mask shown; success means the current
				// process holds those rights, and the handle is closed right away.
				serviceHandle = NativeMethods.OpenService(scManagerHandle, serviceName, 0x00020170u);
				returnValue = (serviceHandle != IntPtr.Zero);
			}
			finally {
				if(serviceHandle != IntPtr.Zero)
				{
					NativeMethods.CloseServiceHandle(serviceHandle);
				}
				if (ownsScManagerHandle && scManagerHandle != IntPtr.Zero)
				{
					NativeMethods.CloseServiceHandle(scManagerHandle);
				}
			}
			return returnValue;
		}


		/// <summary>
		/// Quoted commands use the text between the first pair of quotes: "C:\Program
		/// Files\App\svc.exe" -run gives C:\Program Files\App\svc.exe. Unquoted commands use the
		/// text before the first space. The result is upper-cased, and any exception returns what
		/// was built so far.
		/// </summary>
		private static string GetActualPathToExecutable(string command)
		{
			string returnValue = string.Empty;
			try
			{
				if (string.IsNullOrEmpty(command))
				{
					return string.Empty;
				}
				if (command.Contains('\"'))
				{
					returnValue = command.Split('\"')[1];
				}
				else
				{
					returnValue = command.Split(' ')[0];
				}

				returnValue = returnValue.ToUpperInvariant();

				// A 32-bit process on a 64-bit OS sees System32 redirected, so that prefix is
				// rewritten to SysNative to reach the real 64-bit folder.
				if (!Is64bitProcess && Is64BitOS && returnValue.StartsWith(@"C:\WINDOWS\SYSTEM32\", StringComparison.OrdinalIgnoreCase))
				{
					returnValue = returnValue.Replace(@"C:\WINDOWS\SYSTEM32\", @"C:\Windows\SysNative\");
				}

				// Handles an unquoted command whose first word is not a file, such as C:\Program
				// Files\App\svc.exe -run, which gives C:\PROGRAM. Each prefix ending in .exe is
				// then tried in turn, and the first that exists is returned in its original case;
				// if none exists, the result is empty.
				if (!File.Exists(returnValue) && !command.StartsWith("\"", StringComparison.OrdinalIgnoreCase))
				{
					returnValue = string.Empty;

					for (int indexOfExe = command.IndexOf(".exe", StringComparison.OrdinalIgnoreCase); indexOfExe != -1; indexOfExe = command.IndexOf(".exe", indexOfExe + 4, StringComparison.OrdinalIgnoreCase))
					{
						var filePath = command.Substring(0, indexOfExe + 4);
						if (File.Exists(filePath))
						{
							returnValue = filePath;
							break;
						}
					}
				}
			}
			catch
			{
				return returnValue;
			}
			return returnValue;
		}
	}
}
