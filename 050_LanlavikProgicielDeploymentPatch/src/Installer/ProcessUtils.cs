/*
 * Finds the Windows services and processes that run from the directories a patch installs into,
 * and gets them out of the way before files are replaced. Directories come from each layer path of
 * the install description, its targeted subdirectories and any substituted path DriveHelper
 * reports. A service or process matches when its executable lies under one of them.
 * ManageProcessesAndServicesRunning kills, waits for or prompts about plain processes, then stops
 * the services, recording stopped services and killed processes' sessions through
 * TemporaryFileHelper; StartServices is called separately with services to bring back. Lookup
 * failures that should not abort a scan go to PatchErrorManager instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanlavik.Progiciel.Deployment.Patch.Utils.MaintenanceService;

namespace Lanlavik.Progiciel.Deployment.Patch.Installer;

internal static class ProcessUtils
{
	/// <summary>
	/// Builds the list of directories first, then scans services. Only a Running or Paused service
	/// whose host executable's directory falls under a collected directory is returned. A failed
	/// substituted-path lookup or a failed path read for one service is logged, and the scan goes
	/// on.
	/// </summary>
	public static List<WindowsService> GetApplicationRunningServices(InstallDescription installDescription, PatchErrorManager patchErrorManager)
	{
		List<string> directories = new List<string>();
		List<WindowsService> runningServices = new List<WindowsService>();
		foreach (KeyValuePair<DirectoryInfo, PackageDescription> layerPath in installDescription.LayerPaths)
		{
			DirectoryInfo targetDirectory = layerPath.Key;
			// ContainsDirectory is a prefix test, so a directory already covered by a listed
			// parent is not added again; with C:\App listed, C:\App\Bin is skipped.
			if (!directories.ContainsDirectory(targetDirectory.FullName))
			{
				directories.Add(Path.GetFullPath(targetDirectory.FullName));
			}
			foreach (LayerPatchDescription patch in layerPath.Value.LayerDescription.Patches)
			{
				foreach (FileDescription targetedFile in patch.TargetedFiles)
				{
					// Each targeted file's TargetPath is resolved against the layer directory.
					// Only paths that name existing directories are added, so targets that are
					// plain files add nothing.
					string targetPath = Path.GetFullPath(Path.Combine(targetDirectory.FullName, targetedFile.TargetPath));
					if (Directory.Exists(targetPath) && !directories.ContainsDirectory(targetPath))
					{
						directories.Add(targetPath);
					}
				}
			}
			try
			{
				LookForSubstituedServicePath(patchErrorManager, directories, targetDirectory);
			}
			catch (Exception ex)
			{
				string message = string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("FailedAtQueryingSubstPath"), ex.ToString());
				patchErrorManager.AddGenericError(new Utils.PatchLogger.PatchOperationException(message, "FailedAtQuerySubstring"));
			}
		}
		// The returned services are filtered here, so stopped ones never reach the path check.
		foreach (WindowsService service in WindowsService.GetServices(Array.Empty<string>()))
		{
			if (service.Status != ServiceControllerStatus.Running && service.Status != ServiceControllerStatus.Paused)
			{
				continue;
			}
			string actualHostProcessExecutablePath = service.ActualHostProcessExecutablePath;
			if (string.IsNullOrEmpty(actualHostProcessExecutablePath))
			{
				continue;
			}
			try
			{
				// The test uses the executable's directory, so a host exe directly in a collected
				// directory, or anywhere below it, matches.
				string directoryName = Path.GetDirectoryName(actualHostProcessExecutablePath);
				if (directoryName != null && directories.ContainsDirectory(directoryName))
				{
					runningServices.Add(service);
				}
			}
			catch (Exception ex)
			{
				string message = string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ErrorWhileGetServicePath"), ex.ToString());
				patchErrorManager.AddGenericError(new Utils.PatchLogger.PatchOperationException(message, "ErrorWhileGetServicePath"));
			}
		}
		return runningServices;
	}

	/// <summary>
	/// Runs when DriveHelper returns a path that differs, ignoring case, from the layer directory.
	/// The difference is logged as a generic error, and the substituted path is added if it exists,
	/// so services started through that other path are found as well.
	/// </summary>
	private static void LookForSubstituedServicePath(PatchErrorManager patchErrorManager, List<string> directories, DirectoryInfo targetDirectory)
	{
		string substitutedPath = DriveHelper.TryGetPathFromRegistry(targetDirectory.FullName);
		if (substitutedPath != null && !string.Equals(substitutedPath, targetDirectory.FullName, StringComparison.OrdinalIgnoreCase))
		{
			patchErrorManager.AddGenericError(new Utils.PatchLogger.PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("SubstituedPathFound"), targetDirectory, substitutedPath), "SubstituedPathFound"));
			string fullPath = Path.GetFullPath(substitutedPath);
			if (Directory.Exists(fullPath) && !directories.ContainsDirectory(fullPath))
			{
				directories.Add(fullPath);
			}
		}
	}

	/// <summary>
	/// Trims trailing slashes from both sides and checks, ignoring case, whether the compared path
	/// starts with any listed entry. Example: the list holds "C:\App\" and the compared path is
	/// "c:\app\bin\". This becomes "c:\app\bin", which starts with "C:\App", so the result is true.
	/// </summary>
	private static bool ContainsDirectory(this List<string> directoriesInfo, string comparedDirectoryInfo)
	{
		string comparedPath = Path.GetFullPath(comparedDirectoryInfo).TrimEnd(new char[2] { '/', '\\' });
		foreach (string directory in directoriesInfo)
		{
			string trimmedDirectory = directory.TrimEnd(new char[2] { '/', '\\' });
			if (comparedPath.StartsWith(trimmedDirectory, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Per layer, collects processes whose main module is an exe found under the layer directory,
	/// then repeats the search under a substituted path if one exists. The same list object is
	/// filled across all layers.
	/// </summary>
	internal static List<Process> GetApplicationsRunningProcesses(InstallDescription installDescription, PatchErrorManager patchErrorManager)
	{
		List<Process> runningProcesses = new List<Process>();
		foreach (KeyValuePair<DirectoryInfo, PackageDescription> layerPath in installDescription.LayerPaths)
		{
			DirectoryInfo targetDir = layerPath.Key;
			PackageDescription packageDescription = layerPath.Value;
			GetRunningProcessFromDir(runningProcesses, targetDir, packageDescription);
			runningProcesses = TryGetSubstituteProcess(patchErrorManager, runningProcesses, targetDir, packageDescription);
		}
		return runningProcesses;
	}

	private static void GetRunningProcessFromDir(List<Process> runningProcess, DirectoryInfo targetDir, PackageDescription packageDescription)
	{
		// Every .exe below the layer directory, recursively, is a candidate. For the "Services"
		// layer, executables named RadicalApplication + ".Application.exe" anywhere under the
		// parent directory are added too.
		List<string> executableNames = targetDir.EnumerateFiles("*.exe", SearchOption.AllDirectories).Select((FileInfo E) => E.FullName)
			.ToList();
		if (string.Equals(packageDescription.LayerDescription.Layer, "Services", StringComparison.Ordinal))
		{
			executableNames.AddRange(targetDir.Parent.EnumerateFiles(packageDescription.LayerDescription.RadicalApplication + ".Application.exe", SearchOption.AllDirectories).Select((FileInfo E) => E.FullName));
		}
		foreach (Process item in Process.GetProcesses().Where(delegate(Process process)
		{
			// Reading MainModule can throw for processes this one cannot inspect; those are
			// treated as non-matching instead of failing the search.
			try
			{
				return executableNames.Any((string execName) => string.Equals(execName, process.MainModule.FileName, StringComparison.OrdinalIgnoreCase));
			}
			catch
			{
				return false;
			}
		}))
		{
			if (!runningProcess.Contains(item))
			{
				runningProcess.Add(item);
			}
		}
	}

	/// <summary>
	/// Mirrors LookForSubstituedServicePath for processes. Any exception is logged instead of
	/// thrown, and the list it was given is returned with any extra matches.
	/// </summary>
	private static List<Process> TryGetSubstituteProcess(PatchErrorManager patchErrorManager, List<Process> runningProcess, DirectoryInfo targetDir, PackageDescription packageDescription)
	{
		try
		{
			string substitutedPath = DriveHelper.TryGetPathFromRegistry(targetDir.FullName);
			if (substitutedPath != null && !string.Equals(substitutedPath, targetDir.FullName, StringComparison.OrdinalIgnoreCase))
			{
				patchErrorManager.AddGenericError(new Utils.PatchLogger.PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("SubstituedPathFound"), targetDir, substitutedPath), "SubstituedPathFound"));
				DirectoryInfo substitutedDirectory = new DirectoryInfo(substitutedPath);
				if (substitutedDirectory.Exists)
				{
					GetRunningProcessFromDir(runningProcess, substitutedDirectory, packageDescription);
				}
			}
		}
		catch (Exception ex)
		{
			string message = string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("FailedAtQueryingSubstPath"), ex.ToString());
			patchErrorManager.AddGenericError(new Utils.PatchLogger.PatchOperationException(message, "FailedAtQueryingSubstPath"));
		}
		return runningProcess;
	}

	/// <summary>
	/// Services are collected first so that processes hosting them are left to StopServices instead
	/// of being killed or waited on. Each other process is killed when isForced is set, waited for
	/// when isSilent is set, and waited for with a prompt otherwise. Any of these throws if the
	/// process stays alive, which ends the method before any service is stopped. The return value
	/// says whether every service stopped; hosts are awaited only in that case.
	/// </summary>
	internal static bool ManageProcessesAndServicesRunning(InstallDescription installDescription, TemporaryFileHelper temporaryServiceFileHelper, bool isSilent, bool isForced, PatchErrorManager patchErrorManager)
	{
		List<WindowsService> currentAppServicesToReboot = GetApplicationRunningServices(installDescription, patchErrorManager);
		List<Process> runningProcesses = new List<Process>();
		runningProcesses.AddRange(GetApplicationsRunningProcesses(installDescription, patchErrorManager));
		foreach (Process process in runningProcesses.Where(delegate(Process process)
		{
			try
			{
				// Drops processes whose main module path equals a matched service's host
				// executable. A process whose module cannot be read is also dropped, because the
				// catch returns false.
				return !currentAppServicesToReboot.Any((WindowsService service) => string.Equals(service.ActualHostProcessExecutablePath, process.MainModule.FileName, StringComparison.OrdinalIgnoreCase));
			}
			catch
			{
				return false;
			}
		}))
		{
			if (isForced)
			{
				DisposeBlockingProcess(process, temporaryServiceFileHelper);
			}
			else if (isSilent)
			{
				WaitBlockingProcess(process);
			}
			else
			{
				WaitAndPromptUserForBlockingProcess(process);
			}
		}
		bool servicesStopped = StopServices(currentAppServicesToReboot, temporaryServiceFileHelper);
		if (servicesStopped)
		{
			WaitForClosingHosts(currentAppServicesToReboot);
		}
		return servicesStopped;
	}

	/// <summary>
	/// Waits up to 30 s for each service's host process to exit and throws ServiceStillRunning if
	/// it is still alive. For the two error codes treated as access denial, it falls back to
	/// polling. ArgumentNullException is rethrown before the broader ArgumentException handler,
	/// which, like InvalidOperationException, means the host is already gone and is ignored.
	/// </summary>
	private static void WaitForClosingHosts(List<WindowsService> currentAppServicesToReboot)
	{
		foreach (WindowsService service in currentAppServicesToReboot)
		{
			try
			{
				Process hostProcess = Process.GetProcessById(service.HostProcessId);
				if (!hostProcess.HasExited)
				{
					hostProcess.WaitForExit(30000);
					hostProcess.Refresh();
					if (!hostProcess.HasExited)
					{
						throw new Utils.PatchLogger.PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ServiceStillRunning"), Environment.NewLine + service.DisplayName), "ServiceStillRunning");
					}
				}
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				if (ex.NativeErrorCode == 5 || ex.NativeErrorCode == 299)
				{
					if (!WaitForUnaccessibleProcessToClose(service.HostProcessId))
					{
						throw new Utils.PatchLogger.PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ServiceStillRunning"), Environment.NewLine + service.DisplayName), "ServiceStillRunning");
					}
					continue;
				}
				throw;
			}
			catch (ArgumentNullException)
			{
				throw;
			}
			catch (ArgumentException)
			{
			}
			catch (InvalidOperationException)
			{
			}
		}
	}

	/// <summary>
	/// Polls for up to 20 s by reading the process's main module. While the read fails with one of
	/// the two access codes, it keeps looping. Any other outcome ends the loop with true: a
	/// successful read, a process that no longer exists, or another error code. At timeout,
	/// accessDenied is still true, so the result is false.
	/// </summary>
	private static bool WaitForUnaccessibleProcessToClose(int processId)
	{
		bool accessDenied = true;
		System.Threading.Tasks.Task timeout = System.Threading.Tasks.Task.Delay(20000);
		do
		{
			if (timeout.IsCompleted)
			{
				break;
			}
			accessDenied = false;
			try
			{
				_ = Process.GetProcessById(processId).MainModule.FileName;
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				if (ex.NativeErrorCode == 5 || ex.NativeErrorCode == 299)
				{
					accessDenied = true;
				}
			}
			catch (ArgumentException)
			{
			}
			catch (InvalidOperationException)
			{
			}
		}
		while (accessDenied);
		return !accessDenied;
	}

	/// <summary>
	/// The first wait lasts 30 s and each retry 5 s, and each is followed by a 1 s pause and
	/// Refresh before HasExited is checked. If the process is still alive, a Retry/Cancel box names
	/// it when possible. Retry loops again; any other answer throws ApplicationStillRunning.
	/// </summary>
	private static void WaitAndPromptUserForBlockingProcess(Process process)
	{
		bool retry;
		bool firstWait = true;
		string applicationName = CreateApplicationDisplayString(process);
		do
		{
			retry = false;
			process.WaitForExit(firstWait ? 30000 : 5000);
			firstWait = false;
			Thread.Sleep(1000);
			process.Refresh();
			if (!process.HasExited)
			{
				DialogResult dialogResult = MessageBox.Show(string.IsNullOrEmpty(applicationName) ? ResourceHelper.GetString("ApplicationStillRunning") : string.Format(ResourceHelper.GetString("ApplicationWithNameStillRunning"), applicationName), ResourceHelper.GetString("Update"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (dialogResult != DialogResult.Cancel && dialogResult == DialogResult.Retry)
				{
					retry = true;
					continue;
				}
				throw new Utils.PatchLogger.PatchOperationException(ResourceHelper.GetString("ApplicationStillRunning"), "ApplicationStillRunning");
			}
		}
		while (retry);
	}

	/// <summary>
	/// Gives "name : title", or just the name when there is no window title. It gives an empty
	/// string if reading either property throws, and the caller then shows the generic message.
	/// </summary>
	private static string CreateApplicationDisplayString(Process process)
	{
		string result = string.Empty;
		try
		{
			result = process.ProcessName + (string.IsNullOrEmpty(process.MainWindowTitle) ? "" : (" : " + process.MainWindowTitle));
		}
		catch (Exception)
		{
		}
		return result;
	}

	/// <summary>
	/// The silent variant allows one 30 s wait plus a 1 s pause, shows no prompt, and throws if the
	/// process survives.
	/// </summary>
	private static void WaitBlockingProcess(Process process)
	{
		process.WaitForExit(30000);
		Thread.Sleep(1000);
		process.Refresh();
		if (!process.HasExited)
		{
			throw new Utils.PatchLogger.PatchOperationException(ResourceHelper.GetString("ApplicationStillRunning"), "ApplicationStillRunning");
		}
	}

	/// <summary>
	/// An already-exited process is skipped. Otherwise its session id is written to the temporary
	/// file before Kill, so the session is recorded even if the kill then fails. It throws if the
	/// process outlives the 30 s wait and 1 s pause.
	/// </summary>
	private static void DisposeBlockingProcess(Process process, TemporaryFileHelper temporaryFileHelper)
	{
		process.Refresh();
		if (!process.HasExited)
		{
			temporaryFileHelper.AddSessionToRestart((uint)process.SessionId);
			process.Kill();
			process.WaitForExit(30000);
			Thread.Sleep(1000);
			process.Refresh();
			if (!process.HasExited)
			{
				throw new Utils.PatchLogger.PatchOperationException(ResourceHelper.GetString("ApplicationStillRunning"), "ApplicationStillRunning");
			}
		}
	}

	/// <summary>
	/// Services already Stopped or StopPending are skipped, are not recorded and do not affect the
	/// result. A stop goes through the controller first, then ServiceControllerHelper by name. A
	/// service is recorded for reboot only after it reaches Stopped within 60 s. A failure marks
	/// the result false, but the loop still tries the remaining services.
	/// </summary>
	private static bool StopServices(List<WindowsService> servicesToReboot, TemporaryFileHelper temporaryServiceFileHelper)
	{
		bool result = true;
		foreach (WindowsService service in servicesToReboot)
		{
			bool stopped = true;
			service.Refresh();
			if (service.Status != ServiceControllerStatus.Stopped && service.Status != ServiceControllerStatus.StopPending)
			{
				try
				{
					service.Controller.Stop();
				}
				catch
				{
					try
					{
						ServiceControllerHelper.StopService(service.ServiceName);
					}
					catch
					{
						stopped = false;
					}
				}
				if (stopped)
				{
					try
					{
						service.Controller.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 60));
						temporaryServiceFileHelper.AddServicesToReboot(service.ServiceName);
					}
					catch
					{
						stopped = false;
					}
				}
				if (!stopped)
				{
					result = false;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Starts each service not Running or StartPending, through the controller first and
	/// ServiceControllerHelper second, then waits up to 20 s. Start failures and wait timeouts are
	/// logged and make the result false; other exceptions from the wait reach the caller.
	/// </summary>
	internal static bool StartServices(List<WindowsService> servicesToReboot, PatchErrorManager errorManager)
	{
		bool result = true;
		foreach (WindowsService service in servicesToReboot)
		{
			service.Refresh();
			if (service.Status != ServiceControllerStatus.Running && service.Status != ServiceControllerStatus.StartPending)
			{
				try
				{
					service.Controller.Start();
				}
				catch
				{
					try
					{
						ServiceControllerHelper.StartService(service.ServiceName);
					}
					catch (Exception ex)
					{
						errorManager.AddGenericError(new Utils.PatchLogger.PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ErrorStartingService"), service.ServiceName, ex.Message), "ErrorStartingService", ex));
						result = false;
					}
				}
				if (result)
				{
					try
					{
						service.Controller.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 20));
					}
					catch (System.ServiceProcess.TimeoutException ex)
					{
						errorManager.AddGenericError(new Utils.PatchLogger.PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ErrorStartingService"), service.ServiceName, ex.Message), "ErrorStartingService", ex));
						result = false;
					}
				}
			}
		}
		return result;
	}
}
