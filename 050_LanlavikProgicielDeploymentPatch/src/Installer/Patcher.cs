/*
 * Applies patch archives found next to the running executable to installed applications whose
 * folders are read from the registry, restoring the original files of an installation if copying
 * fails partway. Static Patch builds a Patcher and runs ExecutePatch, which reads package
 * descriptions, maps them to target directories grouped by installation root, verifies them, and
 * then installs them; FinalizePatch runs afterwards whatever happens. Installing extracts each
 * package into a temporary folder, backs up every file it replaces, and copies the new files in. A
 * TemporaryFileHelper in the configuration directory carries services to restart, applied
 * revisions and sessions to relaunch from one chained patcher process to the next, and only the
 * last patch in a chain restarts services and the application. The wait form is static, so the
 * show, close and idle handlers share it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lanlavik.Progiciel.Deployment.Patch.Utils;
using Lanlavik.Progiciel.Deployment.Patch.Utils.PatchLogger;
using Microsoft.Win32;

namespace Lanlavik.Progiciel.Deployment.Patch.Installer
{
    /// <summary>
    /// Holds one patch run: the flags given by the caller, the package and installation
    /// descriptions found, and the folders used for extraction and backup.
    /// </summary>
    internal sealed class Patcher
    {
        /// <summary>
        /// In CheckPackageFiles, any archive entry whose name contains this text is exempt from the
        /// allowed-file check.
        /// </summary>
        internal const string LayerDescriptionName = "LayerDescription";

        /// <summary>
        /// Subfolder of the base directory that each package is extracted into; it is deleted and
        /// recreated for every layer.
        /// </summary>
        internal const string TemporaryFolderName = "TMP";

        /// <summary>
        /// Subfolder of the base directory that holds the backups for one installation; it is
        /// emptied before each installation and deleted after it.
        /// </summary>
        internal const string TemporaryBackupFolderName = "TMPBackup";

        /// <summary>
        /// Read under HKEY_LOCAL_MACHINE and tried first; the WOW6432Node key below is used only
        /// when this one yields no directory.
        /// </summary>
        internal const string LanlavikApplicationsKey = @"SOFTWARE\Lanlavik\Applications\";

        internal const string LanlavikApplicationsKey64 = @"SOFTWARE\WOW6432Node\Lanlavik\Applications\";

        /// <summary>
        /// Subkey whose value names, not their data, are tested as installation directories.
        /// </summary>
        internal const string LanlavikApplicationInstallPathsKey = "InstallPaths";

        /// <summary>
        /// Used both as one of the two accepted layer names and as the subfolder appended to the
        /// LastInstallPrograms registry path.
        /// </summary>
        internal const string Services = "Services";

        /// <summary>
        /// The only accepted layer name besides Services; at most one package may carry it.
        /// </summary>
        internal const string Clients = "Client";

        /// <summary>
        /// Filled by CreatePackageDescriptions with one entry per zip archive, in enumeration
        /// order; the first entry is the reference for the coherency checks.
        /// </summary>
        internal readonly List<PackageDescription> _packagesDescriptions = new List<PackageDescription>();

        /// <summary>
        /// Collects errors and success messages for the run; its IsSuccess value decides what
        /// FinalizePatch records and shows.
        /// </summary>
        private readonly PatchErrorManager _patchErrorManager;

        /// <summary>
        /// Shared state kept in the configuration directory so that chained patcher processes see
        /// what earlier ones recorded; only the last patch deletes it.
        /// </summary>
        private readonly TemporaryFileHelper _temporaryFileHelper;

        /// <summary>
        /// One entry per distinct installation root directory, each holding the layer directories
        /// to patch under that root.
        /// </summary>
        private readonly List<InstallDescription> installDescriptions = new List<InstallDescription>();

        private readonly bool _launchPostPatchProcess;

        /// <summary>
        /// Static so that ShowWaitForm, CloseWaitForm and the Idle handler work on the same single
        /// form.
        /// </summary>
        private static WaitForm _waitForm;

        /// <summary>
        /// Set when the registry lists at least one directory for a package's application;
        /// CheckApplicationsForCoherency uses it to choose its error message.
        /// </summary>
        private bool _hasFoundAtLeastOneAvailableCorrepondingApplication;

        /// <summary>
        /// Reset to false whenever a later package finds registry directories, so it reflects the
        /// directory checks of the last such package.
        /// </summary>
        private bool _hasFoundAtLeastOneAlreadyPatchedApplication;

        /// <summary>
        /// The negation of the result of ManageProcessesAndServicesRunning for the current
        /// installation; CopyFile uses it to choose the error id.
        /// </summary>
        private bool _areAllServicesStopped;

        private readonly bool _isSilent;

        private readonly bool _isAppRestartScheduled;

        private readonly bool _isForcedMode;

        private readonly bool _isScheduledInstallation;

        /// <summary>
        /// Created lazily by TemporaryFolder; never read directly elsewhere, because that property
        /// refreshes it first.
        /// </summary>
        private DirectoryInfo _temporaryFolder;

        private DirectoryInfo _temporaryBackupFolder;

        private string _applicationName;

        private Version _applicationVersion;

        /// <summary>
        /// Stores the caller's flags; the restart flag is true only when the caller passed a
        /// non-empty application path.
        /// </summary>
        internal Patcher(
            bool isSilent,
            string temporaryConfigDirectoryPath,
            bool isForcedMode,
            bool isAppRestartScheduled,
            bool isScheduledInstallation,
            bool launchPostPatchProcess)
        {
            this._isSilent = isSilent;
            this._isAppRestartScheduled = isAppRestartScheduled;
            this._isScheduledInstallation = isScheduledInstallation;
            this._isForcedMode = isForcedMode;
            // The error manager gets this instance so it can read the patcher's state while it
            // builds messages.
            this._patchErrorManager = new PatchErrorManager(this);
            // Opens the shared state from the configuration directory, which may already hold data
            // written by earlier patches in a chain.
            this._temporaryFileHelper = new TemporaryFileHelper(temporaryConfigDirectoryPath);
            this._launchPostPatchProcess = launchPostPatchProcess;
        }

        internal bool IsSilent => this._isSilent;

        public bool IsAppRestartScheduled => this._isAppRestartScheduled;

        internal bool IsForcedMode => this._isForcedMode;

        internal bool IsScheduledInstallation => this._isScheduledInstallation;

        /// <summary>
        /// Highest patch revision across all packages, set by CreatePackageDescriptions; for
        /// packages whose patches have revisions {12, 15} and {14} it is 15, and it is recorded as
        /// applied only on success.
        /// </summary>
        internal int RelevantRevision { get; set; }

        /// <summary>
        /// Returns BaseDirectory\TMP, building the DirectoryInfo once and refreshing it on later
        /// reads, because the folder is deleted and recreated while the cached Exists value would
        /// otherwise go stale.
        /// </summary>
        internal DirectoryInfo TemporaryFolder
        {
            get
            {
                if (this._temporaryFolder == null)
                {
                    this._temporaryFolder = new DirectoryInfo(Path.Combine(GetCurrentDirectory(), TemporaryFolderName));
                }
                else
                {
                    this._temporaryFolder.Refresh();
                }

                return this._temporaryFolder;
            }
        }

        /// <summary>
        /// Same lazy build and refresh as TemporaryFolder, for BaseDirectory\TMPBackup.
        /// </summary>
        private DirectoryInfo TemporaryBackupFolder
        {
            get
            {
                if (this._temporaryBackupFolder == null)
                {
                    this._temporaryBackupFolder = new DirectoryInfo(Path.Combine(GetCurrentDirectory(), TemporaryBackupFolderName));
                }
                else
                {
                    this._temporaryBackupFolder.Refresh();
                }

                return this._temporaryBackupFolder;
            }
        }

        /// <summary>
        /// Base directory of the app domain: where zip packages are searched and where both
        /// temporary folders are created.
        /// </summary>
        private static string GetCurrentDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Taken from the first layer of the first installation; it is cached only once non-null,
        /// so it is read again on each call until an installation exists.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                if (this._applicationName == null)
                {
                    var install = this.InstallDescriptions.FirstOrDefault();

                    if (install != null && install.LayerPaths.Any())
                    {
                        var description = install.LayerPaths.First().Value.LayerDescription;
                        this._applicationName = description.Application;
                    }
                }

                return this._applicationName;
            }
        }

        /// <summary>
        /// A Version defaults to null, so the value is looked up again on each call until an
        /// installation with a layer exists.
        /// </summary>
        public Version ApplicationVersion
        {
            get
            {
                if (this._applicationVersion == default(Version))
                {
                    var install = this.InstallDescriptions.FirstOrDefault();

                    if (this.InstallDescriptions.Count > 0 && install.LayerPaths.Count > 0)
                    {
                        var description = install.LayerPaths.First().Value.LayerDescription;
                        this._applicationVersion = description.Version;
                    }
                }
                return this._applicationVersion;
            }
        }

        internal List<InstallDescription> InstallDescriptions => this.installDescriptions;

        /// <summary>
        /// Entry point for one patch in a possible chain: applies the packages beside this
        /// executable, then either starts the next patcher or, for the last one, restarts services
        /// and the application. It returns whether this patch succeeded.
        /// </summary>
        public static bool Patch(
            bool patcherIsSilent,
            string configDirPath,
            IEnumerable<string> chainedCommand = null,
            string appToRestartPath = null,
            bool isForcedMode = false,
            bool isScheduledInstallation = false,
            bool launchPostPatchProcess = false,
            string startingAppPath = "")
        {
            // Session 0 is where Windows services run and has no interactive desktop, so the run
            // is forced silent there.
            if (Process.GetCurrentProcess().SessionId == 0)
            {
                patcherIsSilent = true;
            }

            // The wait form also appears in silent mode when an application restart is scheduled
            // without forced mode, matching the condition FinalizePatch uses for its messages.
            if (!patcherIsSilent || (!string.IsNullOrEmpty(appToRestartPath) && !isForcedMode))
            {
                ShowWaitForm();
            }

            var patchInstaller = new Patcher(patcherIsSilent, configDirPath, isForcedMode, !string.IsNullOrEmpty(appToRestartPath), isScheduledInstallation, launchPostPatchProcess);
            // The first chained entry is the next patcher executable and the rest are handed on to
            // it, so an empty or null chain means this is the last patch.
            var isLastPatch = chainedCommand == null || !chainedCommand.Any();

            bool patchHasBeenApplied = patchInstaller.ExecutePatch(isLastPatch);

            if (patchHasBeenApplied)
            {
                if (!isLastPatch)
                {
                    // The current culture is passed on so the next patcher shows its messages in
                    // the same language.
                    StartNextPatchAsync(patcherIsSilent, configDirPath, chainedCommand, appToRestartPath, isForcedMode, ResourceHelper.CurrentCulture, launchPostPatchProcess, startingAppPath);
                }
                else
                {
                    // When any service was recorded for restart, waits 5 seconds before the
                    // post-patch launch and the application restart.
                    if (patchInstaller._temporaryFileHelper.GetServicesToReboot().Any())
                    {
                        Thread.Sleep(5000);
                    }

                    if (launchPostPatchProcess)
                    {
                        LaunchPostPatchInApp(patchInstaller, startingAppPath);
                    }

                    RestartApplication(appToRestartPath, isForcedMode, patchInstaller);
                }

                // Every successful patch pauses another 5 seconds, whether it is last in the chain
                // or starts the next patcher.
                Thread.Sleep(5000);
            }

            // The shared state is deleted only by the last patch, even on failure; a failing
            // intermediate patch starts no successor and leaves the file in place.
            if (isLastPatch)
            {
                patchInstaller._temporaryFileHelper.DeleteTemporaryFile();
            }

            return patchHasBeenApplied;
        }

        /// <summary>
        /// Starts the application with the applied-revision parameters plus a post-patch action and
        /// waits up to 15 seconds for it to exit; nothing happens if the path is empty or the file
        /// is missing.
        /// </summary>
        private static void LaunchPostPatchInApp(Patcher patchInstaller, string applicationPath)
        {
            var parameters = CreateRestartParameters(patchInstaller);
            parameters += " /IP.Action.Type=PostPatchProcess";
            if (!string.IsNullOrEmpty(applicationPath) && File.Exists(applicationPath))
            {
                var processId = LaunchMostLimitedApp(applicationPath, parameters);
                if (processId != 0)
                {
                    // Process.GetProcessById throws when the process has already exited, and that
                    // case is ignored.
                    try
                    {
                        var launchedApplication = Process.GetProcessById(processId);
                        launchedApplication.WaitForExit(15000);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Relaunches the application in the active user session; in forced mode it also starts it
        /// in every other session recorded as needing a restart, skipping the session already used.
        /// </summary>
        private static void RestartApplication(string applicationPath, bool isForcedMode, Patcher patchInstaller)
        {
            var parameters = CreateRestartParameters(patchInstaller);
            if (!string.IsNullOrEmpty(applicationPath))
            {
                LaunchMostLimitedApp(applicationPath, parameters);
                if (isForcedMode)
                {
                    // Distinct stops a session recorded by several chained patches from getting
                    // more than one launch.
                    IEnumerable<uint> sessions = patchInstaller._temporaryFileHelper.GetSessionsWhichNeedsRestart().Distinct();

                    // With no active session this becomes 0, so every recorded session other than
                    // 0 gets a launch.
                    uint sessionUsedToLaunchApplication = ApplicationUtils.GetCurrentActiveUserSessionID().GetValueOrDefault();
                    foreach (var sessionID in sessions)
                    {
                        if (sessionID != sessionUsedToLaunchApplication)
                        {
                            PROCESS_INFORMATION processInformation;
                            ApplicationUtils.StartProcess(applicationPath, parameters, sessionID, out processInformation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the started process id, or 0 when nothing was launched. When elevated or in
        /// session 0 it first tries the active user session through ApplicationUtils.StartProcess;
        /// in an elevated interactive session it falls back to a direct launch, while in session 0
        /// it does not. A non-elevated caller launches directly.
        /// </summary>
        private static int LaunchMostLimitedApp(string applicationPath, string parameters)
        {
            int currentSessionId = Process.GetCurrentProcess().SessionId;

            if (new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator) || currentSessionId == 0)
            {
                uint? activeUserSessionID = ApplicationUtils.GetCurrentActiveUserSessionID();

                PROCESS_INFORMATION pi = default(PROCESS_INFORMATION);
                if (activeUserSessionID.HasValue &&
                ApplicationUtils.StartProcess(applicationPath, parameters, activeUserSessionID.Value, out pi) &&
                pi.hProcess != IntPtr.Zero)
                {
                    return (int)pi.dwProcessId;
                }

                // Reached when there is no active session or the start gave no process handle; a
                // direct launch from session 0 is not attempted.
                if (!activeUserSessionID.HasValue || pi.hProcess == IntPtr.Zero)
                {
                    if (currentSessionId != 0)
                    {
                        return LaunchApp(applicationPath, parameters);
                    }
                }
            }
            else
            {
                return LaunchApp(applicationPath, parameters);
            }

            return 0;
        }

        /// <summary>
        /// Joins the applied revisions with dots: revisions 12 and 15 give
        /// /IP.Deployment.AppliedPatches="12.15", and no revisions give an empty string.
        /// </summary>
        private static string CreateRestartParameters(Patcher patchInstaller)
        {
            string parameters = string.Empty;

            var allAppliedRevisions = patchInstaller._temporaryFileHelper.GetAllAppliedRevisions();

            if (allAppliedRevisions != null && allAppliedRevisions.Any())
            {
                parameters += "/IP.Deployment.AppliedPatches=\"" + string.Join(".", allAppliedRevisions) + "\"";
            }

            return parameters;
        }

        /// <summary>
        /// Starts through the shell with the executable's own folder as working directory and
        /// returns the new process id after a 100 ms pause.
        /// </summary>
        private static int LaunchApp(string applicationPath, string paramters)
        {
            var application = new Process()
            {
                StartInfo =
                {
                    FileName = applicationPath,
                    Arguments = paramters,
                    WorkingDirectory = new FileInfo(applicationPath).Directory.FullName,
                    UseShellExecute = true
                }
            };

            application.Start();
            Thread.Sleep(100);
            return application.Id;
        }

        /// <summary>
        /// Starts the next patcher without waiting for it. For a chain of a.exe, b.exe, c.exe it
        /// runs a.exe with this run's flags, culture, configuration directory and paths, then "
        /// \"b.exe\" \"c.exe\"", so each patcher consumes one link of the chain.
        /// </summary>
        private static void StartNextPatchAsync(bool isSilent, string configDirectorypath, IEnumerable<string> chainedCommand, string applicationPath, bool isForcedMode, CultureInfo cultureInfo, bool launchPostPatch, string startingApp)
        {
            var p = new Process();

            var patcherPath = chainedCommand.ElementAt(0);
            p.StartInfo.FileName = patcherPath;
            p.StartInfo.WorkingDirectory = new FileInfo(patcherPath).Directory.FullName;

            string chainedPatches = string.Empty;

            for (int i = 1; i < chainedCommand.Count(); i++)
            {
                chainedPatches += " \"" + chainedCommand.ElementAt(i) + "\"";
            }

            // The flags appear only when set, and the culture is written by its ToString name, so
            // every process in the chain gets the same settings.
            p.StartInfo.Arguments = (isSilent ? "-Q " : string.Empty)
                + (isForcedMode ? "-F " : string.Empty)
                + (launchPostPatch ? "-PostPatch " : string.Empty)
                + " -CultureInfo=" + cultureInfo
                + " -Dir=\"" + configDirectorypath + "\""
                + (!string.IsNullOrEmpty(applicationPath) ? " -App=\"" + applicationPath + "\"" : string.Empty)
                + (!string.IsNullOrEmpty(startingApp) ? " -StartApp=\"" + startingApp + "\"" : string.Empty)
                + chainedPatches;
            p.StartInfo.UseShellExecute = true;
            p.Start();
        }

        /// <summary>
        /// Reads, verifies and installs in that order. Any exception is turned into a generic error
        /// and logged, and FinalizePatch always runs and provides the returned result, so the
        /// initial true value is overwritten.
        /// </summary>
        private bool ExecutePatch(bool isLastPatch = true)
        {
            bool ret = true;
            try
            {
                this.GetPatchesInformations();
                this.VerifyPatchBeforApply();
                this.InstallPatch();
            }
            catch (PatchOperationException details)
            {
                this._patchErrorManager.AddGenericError(details);
                this._patchErrorManager.Log();
            }
            catch (Exception ex)
            {
                this._patchErrorManager.AddGenericError(new PatchOperationException("Unexpected Error : ", "UnexpectedError", ex));
                this._patchErrorManager.Log();
            }
            finally
            {
                ret = this.FinalizePatch(isLastPatch);
            }

            return ret;

        }

        /// <summary>
        /// Logs, restarts services on the last patch or on any failure, records the revision on
        /// success and shows the result. After a successful intermediate patch services stay
        /// stopped for the next patch in the chain.
        /// </summary>
        private bool FinalizePatch(bool isLastPatch)
        {
            this._patchErrorManager.Log();

            var success = this._patchErrorManager.IsSuccess;
            var allServicesStarted = true;
            if (isLastPatch || !success)
            {
                allServicesStarted = ProcessUtils.StartServices(this._temporaryFileHelper.GetServicesToReboot(), this._patchErrorManager);
            }

            if (success)
            {
                this._temporaryFileHelper.AddRevisions(this.RelevantRevision);
            }

            // The UI branch matches the condition Patch used to show the wait form; success
            // messages appear only when no restart is scheduled, and failures show the collected
            // error text.
            if (!this.IsSilent || (this.IsAppRestartScheduled && !this.IsForcedMode))
            {
                // The non-short-circuit & on two bools gives the same result as &&.
                if (!this.IsAppRestartScheduled & success)
                {
                    CloseWaitForm();
                    if (allServicesStarted)
                    {
                        MessageBox.Show(ResourceHelper.GetString("PatchSuccess"));
                    }
                    else
                    {
                        MessageBox.Show(ResourceHelper.GetString("PatchSuccessWithRestart"));
                    }
                }
                else if (!success)
                {
                    CloseWaitForm();
                    MessageBox.Show(this._patchErrorManager.GetErrorMessage());
                }
            }

            return success;
        }

        /// <summary>
        /// Closing is skipped when no form was created or it has already been disposed, so it can
        /// be called more than once.
        /// </summary>
        private static void CloseWaitForm()
        {
            if (Patcher._waitForm != null && !Patcher._waitForm.IsDisposed)
            {
                Patcher._waitForm.Close();
            }
        }

        /// <summary>
        /// Installation descriptions are built from the package descriptions, so the packages must
        /// be read first.
        /// </summary>
        private void GetPatchesInformations()
        {
            this.CreatePackageDescriptions();
            this.CreateInstallationDescriptions();
        }

        /// <summary>
        /// Groups target directories by their parent folder, compared without case: X\Services and
        /// X\Client become one installation rooted at X with two layer entries.
        /// </summary>
        private void CreateInstallationDescriptions()
        {
            foreach (var patchPackageDescription in this._packagesDescriptions)
            {
                var targetDirectories = this.GetTargetDirectories(patchPackageDescription.LayerDescription);

                foreach (var targetDir in targetDirectories)
                {
                    var rootDir = targetDir.Parent;
                    var install = this.InstallDescriptions.FirstOrDefault(install1 => String.Equals(install1.RootDirectory.FullName, rootDir.FullName, StringComparison.OrdinalIgnoreCase));
                    if (install == null)
                    {
                        install = new InstallDescription(rootDir);
                        this.InstallDescriptions.Add(install);
                    }

                    install.AddLayerDirectory(targetDir, patchPackageDescription);
                }
            }
        }

        /// <summary>
        /// Only the folder's own files are searched; a registered folder with no .exe directly
        /// inside is not treated as a target.
        /// </summary>
        private static bool DirectoryHasAtLeastOneExecutable(DirectoryInfo directory)
        {
            return directory.EnumerateFiles("*.exe", SearchOption.TopDirectoryOnly).Any();
        }

        /// <summary>
        /// Reads a description from every zip in the base directory, then sets RelevantRevision to
        /// the highest patch revision across all of them. Max throws if a package lists no patches,
        /// but GetPackageDescription has already rejected that case.
        /// </summary>
        private void CreatePackageDescriptions()
        {
            foreach (var currentPackage in new DirectoryInfo(GetCurrentDirectory()).EnumerateFiles("*.zip"))
            {
                PackageDescription packageDescription = GetPackageDescription(currentPackage);
                packageDescription.PackageArchive = currentPackage;
                this._packagesDescriptions.Add(packageDescription);
            }

            if (this._packagesDescriptions.Any())
            {
                this.RelevantRevision = this._packagesDescriptions.Max(package => package.LayerDescription.Patches.Max(patch => patch.Revision));
            }
        }

        /// <summary>
        /// Copies one extracted package into one layer directory. Each archive file gets its source
        /// and destination paths, existing destinations are backed up before being overwritten, and
        /// each destination is recorded in backupFiles so InstallPatch can roll back.
        /// </summary>
        private void ApplyPatch(
            PackageDescription patchPackageDescription,
            DirectoryInfo targetDirectory,
            Dictionary<string, List<string>> backupFiles)
        {
            List<FileDescription> patchFiles =
                    patchPackageDescription.Files;

            // Backups are kept in a subfolder named after the layer, so two layers of the same
            // installation do not share backup paths.
            var temporaryBackupFolder = new DirectoryInfo(Path.Combine(this.TemporaryBackupFolder.FullName, patchPackageDescription.LayerDescription.Layer));
            temporaryBackupFolder.Create();

            foreach (FileDescription patchFile in patchFiles)
            {
                // By default the source mirrors the file's folder path inside the archive under
                // the extraction folder.
                var patchFilePath = new FileInfo(Path.Combine(this.TemporaryFolder.FullName, patchFile.TargetPath, patchFile.Name));

                var filesTotBeReplaced = new List<FileInfo>();

                bool addToBackupFiles = false;
                // Only the first patch entry of the package manifest is consulted. Each targeted
                // file with the same name adds a destination under the layer directory, and the
                // source comes from the last match's SourcePath.
                foreach (var targetedFile in patchPackageDescription.LayerDescription.Patches[0].TargetedFiles)
                {
                    if (string.Equals(targetedFile.Name, patchFilePath.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        addToBackupFiles = true;
                        patchFilePath = new FileInfo(Path.Combine(this.TemporaryFolder.FullName, targetedFile.SourcePath, patchFile.Name));
                        filesTotBeReplaced.Add(new FileInfo(Path.Combine(targetDirectory.FullName, targetedFile.TargetPath, patchFile.Name)));
                    }
                }

                // System file targets are expanded environment paths outside the installation, so
                // %SystemRoot%\System32 becomes the real Windows system folder.
                foreach (var systemFile in patchPackageDescription.LayerDescription.Patches[0].SystemFiles)
                {
                    if (string.Equals(systemFile.Name, patchFilePath.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        addToBackupFiles = true;
                        patchFilePath = new FileInfo(Path.Combine(this.TemporaryFolder.FullName, systemFile.SourcePath, patchFile.Name));
                        filesTotBeReplaced.Add(new FileInfo(Path.Combine(Environment.ExpandEnvironmentVariables(systemFile.TargetPath), patchFile.Name)));
                    }
                }

                // The default destination is used only when neither a targeted file nor a system
                // file matched the name.
                if (!addToBackupFiles)
                {
                    filesTotBeReplaced.Add(new FileInfo(Path.Combine(targetDirectory.FullName, patchFile.TargetPath, patchFile.Name)));
                }

                foreach (var fileToBeReplaced in filesTotBeReplaced)
                {
                    // Backups mirror the full target path inside a folder per layer. Only the
                    // first existing copy is kept, because the copy is skipped once the backup
                    // exists.
                    var backupFilePath = Path.Combine(temporaryBackupFolder.FullName, fileToBeReplaced.FullName.Replace(":", string.Empty).TrimStart(Path.DirectorySeparatorChar));
                    if (File.Exists(fileToBeReplaced.FullName))
                    {
                        // A read-only destination aborts the package with an exception, which
                        // makes InstallPatch roll back this installation.
                        if (fileToBeReplaced.IsReadOnly)
                        {
                            throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ReadOnlyFile"), fileToBeReplaced.FullName), "ReadOnlyFile");
                        }

                        if (!File.Exists(backupFilePath))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(backupFilePath));
                            File.Copy(fileToBeReplaced.FullName, backupFilePath);
                        }
                    }
                    else
                    {
                        bool isAllowed;
                        // A missing destination is accepted only for files the helper reports as
                        // allowed, or for the patch manifest and its schema; anything else aborts.
                        if (!(FileSystemHelper.FileAllowedInPatch(patchFilePath, out isAllowed) && isAllowed) && !string.Equals(patchFilePath.Name, LayerDescription.PatchManifestName, StringComparison.OrdinalIgnoreCase)  && !string.Equals(patchFilePath.Name, LayerDescription.PatchManifestSchemaName, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("NonExistentFileError"), fileToBeReplaced.FullName), "NonExistentFileError");
                        }
                    }

                    // The package's manifest is never copied over an existing one; it is copied
                    // only when missing, and then the destination manifest gets the new patch
                    // entry appended.
                    if (string.Equals(patchFilePath.Name, LayerDescription.PatchManifestName, StringComparison.OrdinalIgnoreCase))
                    {
                        if (!fileToBeReplaced.Exists)
                        {
                            CopyFile(patchFilePath, fileToBeReplaced);
                        }

                        UpdateLayerManifest(patchPackageDescription, fileToBeReplaced.Directory);
                    }
                    else
                    {
                        CopyFile(patchFilePath, fileToBeReplaced);
                    }

                    // Targets are recorded even when no backup file was made because the file was
                    // new. Rollback then skips a backup path that does not exist.
                    if (!backupFiles.TryGetValue(backupFilePath, out List<string> backupFile))
                    {
                        backupFile = new List<string>();
                        backupFiles.Add(backupFilePath, backupFile);
                    }

                    backupFile.Add(fileToBeReplaced.FullName);
                }
            }
        }

        /// <summary>
        /// Creates the destination folder and overwrites the file. On an I/O or access error it
        /// records an application error, whose id depends on whether all services were stopped,
        /// then retries for about a minute; if that fails it records and throws DefinitiveIOError.
        /// Other exception types propagate unchanged.
        /// </summary>
        private void CopyFile(FileInfo fileToCopy, FileInfo fileToBeReplaced)
        {
            try
            {
                Directory.CreateDirectory(fileToBeReplaced.DirectoryName);
                File.Copy(fileToCopy.FullName, fileToBeReplaced.FullName, true);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                string errorText = string.Empty;
                string errorId = string.Empty;
                if (!this._areAllServicesStopped)
                {
                    errorText = "Erreur lors de la copie du fichier " + fileToBeReplaced.FullName + ", les services n'ont pas été éteints : " + ex.ToString();
                    errorId = "IOErrorWithUnstoppedServices";
                }
                else
                {
                    errorText = "Erreur lors de la copie du fichier " + fileToBeReplaced.FullName + " : " + ex.ToString();
                    errorId = "IOError";
                }

                this._patchErrorManager.AddApplicationError(new PatchOperationException(errorText, errorId, ex));
                if (!RetryCopy(fileToCopy, fileToBeReplaced))
                {
                    var finalException = new PatchOperationException("Echec de la copie  de " + fileToBeReplaced.FullName, "DefinitiveIOError", ex);
                    this._patchErrorManager.AddGenericError(finalException);
                    throw finalException;
                }
            }
        }

        /// <summary>
        /// Tries the copy every 200 ms until it succeeds or the 60-second delay task completes. The
        /// first try comes 200 ms after the first failure, so there are at most about 300 tries,
        /// fewer when copies are slow.
        /// </summary>
        private bool RetryCopy(FileInfo fileToCopy, FileInfo fileToBeReplaced)
        {
            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Delay(60000);
            Stopwatch watch = Stopwatch.StartNew();
            bool isSuccessful = false;
            do
            {
                System.Threading.Tasks.Task.Delay(200).Wait();
                if (task.IsCompleted)
                {
                    break;
                }

                try
                {
                    File.Copy(fileToCopy.FullName, fileToBeReplaced.FullName, true);
                    isSuccessful = true;
                    // The success and its elapsed time are recorded in the error manager so the
                    // log shows how long the file stayed locked.
                    this._patchErrorManager.AddGenericError(new PatchOperationException("Succès de la copie au bout de " + watch.Elapsed.ToString(), "FileCopySucess"));
                }
                catch (Exception)
                {
                }
            }
            while (!isSuccessful);

            watch.Stop();
            return isSuccessful;
        }

        /// <summary>
        /// Reads the destination manifest, appends the package's first patch stamped with the local
        /// time, sets the layer revision to that patch's revision, raises the
        /// compatibility-breaking revision only when the patch's value is higher, and writes the
        /// manifest back. A layer at revision 7 given patch 9 ends at 9.
        /// </summary>
        internal static void UpdateLayerManifest(PackageDescription patchPackageDescription, DirectoryInfo targetDirectory)
        {
            var manifestFile = new FileInfo(Path.Combine(targetDirectory.FullName, LayerDescription.PatchManifestName));
            LayerDescription destinationLayerDescription = LayerDescription.GetLayerDescriptionFromManifest(manifestFile);
            LayerPatchDescription patchToAdd = patchPackageDescription.LayerDescription.Patches[0];
            patchToAdd.ApplicationDate = DateTime.Now.ToString(CultureInfo.InvariantCulture);
            destinationLayerDescription.Patches.Add(patchToAdd);
            destinationLayerDescription.Revision = patchToAdd.Revision;
            if (patchToAdd.LastCompatibilityBreakingServicesRevision > destinationLayerDescription.LastCompatibilityBreakingServicesRevision)
            {
                destinationLayerDescription.LastCompatibilityBreakingServicesRevision = patchToAdd.LastCompatibilityBreakingServicesRevision;
            }

            LayerDescription.WriteLayerDescriptionToManifest(destinationLayerDescription, manifestFile.FullName);
        }

        /// <summary>
        /// Returns the registered directories whose layer manifest accepts this patch and that
        /// contain an executable, and updates the two found-application flags used to choose error
        /// messages later.
        /// </summary>
        private List<DirectoryInfo> GetTargetDirectories(LayerDescription patchLayerDescription)
        {
            var correspondingDir = new List<DirectoryInfo>();
            var searchedApplicationPrograms = GetProgramsDirectoryInRegistry(patchLayerDescription.RadicalApplication);

            if (searchedApplicationPrograms.Any())
            {
                this._hasFoundAtLeastOneAvailableCorrepondingApplication = true;
                this._hasFoundAtLeastOneAlreadyPatchedApplication = false;
            }

            foreach (DirectoryInfo searchedApplicationProgram in searchedApplicationPrograms)
            {
                bool alreadyApplied;
                // alreadyApplied is set by the check even when the directory has no executable, so
                // an up-to-date layer still counts as already patched.
                if (IsTargetDirectoryHasCompatibleLayer(patchLayerDescription, searchedApplicationProgram, out alreadyApplied) && DirectoryHasAtLeastOneExecutable(searchedApplicationProgram))
                {
                    correspondingDir.Add(searchedApplicationProgram);
                    this._patchErrorManager.AddLogDirectories(searchedApplicationProgram);
                }

                if (alreadyApplied)
                {
                    this._hasFoundAtLeastOneAlreadyPatchedApplication = true;
                }
            }

            return correspondingDir;
        }

        /// <summary>
        /// Collects directories from the main key and, only if that finds none, from the
        /// WOW6432Node key. When neither finds any it throws, with the last exception text as the
        /// reason if there was one, which stops the whole run.
        /// </summary>
        private static List<DirectoryInfo> GetProgramsDirectoryInRegistry(string application)
        {
            string errorMessage = string.Empty;
            List<DirectoryInfo> potentialDirectories = new List<DirectoryInfo>();

            bool success = ExtractPotentialDirFromRegistry(application, LanlavikApplicationsKey, potentialDirectories, out errorMessage);
            if (!success)
            {
                success = ExtractPotentialDirFromRegistry(application, Patcher.LanlavikApplicationsKey64, potentialDirectories, out errorMessage);
            }

            if (!success)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, "{0} : {1},", ResourceHelper.GetString("NoApplicationToPatch"), ResourceHelper.GetString("ApplicationsKeyNotFound")), "ApplicationsKeyNotFound");
                }
                else
                {
                    throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, "{0} : {1},", ResourceHelper.GetString("NoApplicationToPatch"), errorMessage), "NoApplicationToPatch");
                }
            }

            return potentialDirectories;
        }

        /// <summary>
        /// Returns true once at least one existing directory was added. Directories from
        /// InstallPaths value names come first; the LastInstallPrograms folder with Services
        /// appended is used only when none of those exist. An exception sets errorMessage and
        /// returns whatever was found before it.
        /// </summary>
        private static bool ExtractPotentialDirFromRegistry(string application, string applicationKeyString, List<DirectoryInfo> potentialDirectories, out string errorMessage)
        {
            bool ret = false;
            errorMessage = string.Empty;
            try
            {
                var applicationsKey = Registry.LocalMachine.OpenSubKey(applicationKeyString);
                if (applicationsKey != null)
                {
                    // A subkey with a trailing W is preferred: for application Abc, AbcW is opened
                    // first and Abc only if AbcW is absent.
                    var wApplication = applicationsKey.OpenSubKey(application + "W") ?? applicationsKey.OpenSubKey(application);

                    if (wApplication != null)
                    {
                        var installPathKey = wApplication.OpenSubKey(Patcher.LanlavikApplicationInstallPathsKey);
                        if (installPathKey != null)
                        {
                            foreach (var potentielInstallKey in installPathKey.GetValueNames())
                            {
                                // Value names that do not exist as directories on this machine are
                                // ignored.
                                if (Directory.Exists(potentielInstallKey))
                                {
                                    ret = true;
                                    potentialDirectories.Add(new DirectoryInfo(potentielInstallKey));
                                }
                            }
                        }

                        if (!ret)
                        {
                            var wApplicationInstallationDir = wApplication.GetValue("LastInstallPrograms") as string;

                            if (!string.IsNullOrEmpty(wApplicationInstallationDir))
                            {
                                var programsDirectory = Path.Combine(wApplicationInstallationDir, Patcher.Services);
                                if (Directory.Exists(programsDirectory))
                                {
                                    potentialDirectories.Add(new DirectoryInfo(programsDirectory));
                                    ret = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                errorMessage = e.ToString();
                return ret;
            }

            return ret;
        }

        private static void ShowWaitForm()
        {
            if (Patcher._waitForm != null && !Patcher._waitForm.IsDisposed)
            {
                // get out of here if one exists and has not been disposed of
                return;
            }

            // create a new instance of the status Form
            // must be done in this thread
            Patcher._waitForm = new WaitForm();
            Patcher._waitForm.TopMost = true;
            Patcher._waitForm.StartPosition = FormStartPosition.CenterScreen;
            Patcher._waitForm.Show();
            Patcher._waitForm.Refresh();

            // hook this to determine when any events are done to
            // close the Wait Cursor form
            Application.Idle += new EventHandler(OwnerIdle);

            return;
        }

        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal by method and
        /// target; the form closes on the first idle event after it is shown.
        /// </summary>
        private static void OwnerIdle(object sender, EventArgs e)
        {
            // guess we are done with any events so
            // release the event handler and
            // close the Wait Cursor form
            Application.Idle -= new EventHandler(OwnerIdle);
            CloseWaitForm();

            return;
        }

        /// <summary>
        /// The first two checks throw and stop the run; CheckPatchesApplicability only records
        /// errors for packages that matched no directory.
        /// </summary>
        internal void VerifyPatchBeforApply()
        {
            this.CheckPackagesForCoherency();
            this.CheckApplicationsForCoherency();
            this.CheckPatchesApplicability();
        }

        /// <summary>
        /// Handles installations one by one: stops their processes and services, then extracts and
        /// applies each layer. A failure restores the backups for that installation only and
        /// records an error before the next installation is tried, and failing to stop processes
        /// skips the installation.
        /// </summary>
        internal void InstallPatch()
        {
            try
            {
                foreach (var install in this.InstallDescriptions)
                {
                    // Marked before any work, so an installation skipped because processes could
                    // not be stopped still counts as treated.
                    install.HasBeenTreated = true;
                    this._patchErrorManager.CurrentInstall = install;

                    try
                    {
                        this._areAllServicesStopped = !ProcessUtils.ManageProcessesAndServicesRunning(install, this._temporaryFileHelper, this.IsSilent, this.IsForcedMode, this._patchErrorManager);
                    }
                    catch (PatchOperationException details)
                    {
                        this._patchErrorManager.AddApplicationError(details);
                        continue;
                    }
                    catch (Exception e)
                    {
                        this._patchErrorManager.AddApplicationError(new PatchOperationException("UnexpectedError : ", "UnexpectedError", e));
                        continue;
                    }

                    var backupFiles = new Dictionary<string, List<string>>();

                    // Backups and the rollback map are fresh for each installation, so a rollback
                    // never restores files belonging to another installation.
                    if (this.TemporaryBackupFolder.Exists)
                    {
                        FileSystemHelper.DeleteDirectorySafe(this.TemporaryBackupFolder.FullName, true);
                    }

                    this.TemporaryBackupFolder.Create();

                    try
                    {
                        foreach (var layerPath in install.LayerPaths)
                        {
                            // Extraction into an existing file fails, so the folder is deleted and
                            // recreated empty before each package is extracted.
                            if (this.TemporaryFolder.Exists)
                            {
                                FileSystemHelper.DeleteDirectorySafe(this.TemporaryFolder.FullName, true);
                            }

                            this.TemporaryFolder.Create();

                            var targetDirectory = layerPath.Key;
                            var patchPackageDescription = layerPath.Value;

                            ZipFile.ExtractToDirectory(patchPackageDescription.PackageArchive.FullName, this.TemporaryFolder.FullName);

                            this.ApplyPatch(patchPackageDescription, targetDirectory, backupFiles);

                            if (this.TemporaryFolder.Exists)
                            {
                                FileSystemHelper.DeleteDirectorySafe(this.TemporaryFolder.FullName, true);
                            }
                        }

                        this._patchErrorManager.AddApplicationSuccessMessage(ResourceHelper.GetString("PatchesSuccessfullyApplied"));
                    }
                    catch (Exception e)
                    {
                        // Rollback copies every backup over each original path recorded for it. A
                        // new file that had no backup has no source here, so it is skipped.
                        foreach (var backupFile in backupFiles)
                        {
                            if (!File.Exists(backupFile.Key))
                            {
                                continue;
                            }

                            foreach (var originalFilePath in backupFile.Value)
                            {
                                File.Copy(backupFile.Key, originalFilePath, true);
                            }
                        }

                        // Errors from this installation are recorded as application errors,
                        // keeping their own id when they are already PatchOperationException.
                        if (e is PatchOperationException)
                        {
                            this._patchErrorManager.AddApplicationError((PatchOperationException)e);
                        }
                        else
                        {
                            this._patchErrorManager.AddApplicationError(new PatchOperationException("Erreur inattendu pendant la copie (voir inner) ", "UnexpectedErrorWhilePatching", e));
                        }
                    }
                    finally
                    {
                        // Both temporary folders are removed after every installation, whether it
                        // succeeded, rolled back or threw.
                        if (this.TemporaryFolder.Exists)
                        {
                            FileSystemHelper.DeleteDirectorySafe(this.TemporaryFolder.FullName, true);
                        }

                        if (this.TemporaryBackupFolder.Exists)
                        {
                            FileSystemHelper.DeleteDirectorySafe(this.TemporaryBackupFolder.FullName, true);
                        }
                    }
                }
            }
            finally
            {
                this._patchErrorManager.CurrentInstall = null;
            }
        }

        /// <summary>
        /// True when the folder's manifest has the same application and layer (case-sensitive), the
        /// same major, minor and build, a revision at least the patch's MinRevision, an accepted
        /// model id, and a revision below the patch's. With MinRevision 8 and patch revision 12, a
        /// layer at 10 qualifies, a layer at 12 sets isAlreadyPatched, and a layer at 5 gives plain
        /// false.
        /// </summary>
        internal static bool IsTargetDirectoryHasCompatibleLayer(LayerDescription patchLayerDescription, DirectoryInfo potentialTargetDirectory, out bool isAlreadyPatched)
        {
            isAlreadyPatched = false;
            var layerDescription = new FileInfo(Path.Combine(potentialTargetDirectory.FullName, LayerDescription.PatchManifestName));

            if (layerDescription.Exists)
            {
                try
                {
                    LayerDescription destinationLayerDescription = LayerDescription.GetLayerDescriptionFromManifest(layerDescription);
                    if (destinationLayerDescription != null && destinationLayerDescription.Revision >= patchLayerDescription.Patches[0].MinRevision && string.Equals(destinationLayerDescription.RadicalApplication, patchLayerDescription.RadicalApplication, StringComparison.Ordinal) && string.Equals(destinationLayerDescription.Layer, patchLayerDescription.Layer, StringComparison.Ordinal) && destinationLayerDescription.Version.Major == patchLayerDescription.Version.Major && destinationLayerDescription.Version.Minor == patchLayerDescription.Version.Minor && destinationLayerDescription.Version.Build == patchLayerDescription.Version.Build)
                    {
                        if (IsRequiredModeleIdEmpty(patchLayerDescription.Patches[0].RequiredModeleId) || patchLayerDescription.Patches[0].RequiredModeleId.ToList().Contains(destinationLayerDescription.ModeleId))
                        {
                            if (destinationLayerDescription.Revision < patchLayerDescription.Patches[0].Revision)
                            {
                                return true;
                            }
                            else
                            {
                                isAlreadyPatched = true;
                                return false;
                            }
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// No model restriction applies when the list is null, empty, or holds only Guid.Empty.
        /// </summary>
        private static bool IsRequiredModeleIdEmpty(IEnumerable<Guid> requiredModeleId)
        {
            return requiredModeleId == null || !requiredModeleId.Any() || (requiredModeleId.Count() == 1 && Equals(requiredModeleId.FirstOrDefault(), Guid.Empty));
        }

        /// <summary>
        /// Reads the manifest entry of the archive into a LayerDescription, rejects packages
        /// without patches, and lists every file entry. An entry "bin/x64/a.dll" gives Name "a.dll"
        /// and TargetPath "bin/x64/", trailing separator kept.
        /// </summary>
        internal static PackageDescription GetPackageDescription(FileInfo package)
        {
            var packageDescription = new PackageDescription();
            ZipArchive zipArchive = ZipFile.OpenRead(package.FullName);

            var layerStream = zipArchive.GetEntry(LayerDescription.PatchManifestName).Open();
            packageDescription.LayerDescription = LayerDescription.GetLayerDescriptionFromStream(layerStream);

            LayerDescription layerDescription = packageDescription.LayerDescription;

            if (layerDescription.Patches.Count == 0)
            {
                throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("PackageDoesNotContainsPatches"), layerDescription.RadicalApplication, layerDescription.Version), "PackageDoesNotContainsPatches");
            }

            foreach (ZipArchiveEntry entry in zipArchive.Entries)
            {
                string entryName = entry.Name;
                // Directory entries have an empty Name and are skipped.
                if (string.IsNullOrEmpty(entryName))
                {
                    continue;
                }

                // Removing the name from the end of the full entry path leaves the folder prefix,
                // which is empty for files at the archive root.
                string targetPath = (entry.FullName).Remove(entry.FullName.Length - entryName.Length);
                packageDescription.Files.Add(new FileDescription() { Name = entryName, TargetPath = targetPath });
            }

            return packageDescription;
        }

        /// <summary>
        /// When no installation was found, the most specific message wins: already patched, then
        /// found but incompatible, then nothing found.
        /// </summary>
        private void CheckApplicationsForCoherency()
        {
            if (this.InstallDescriptions.FirstOrDefault() == null)
            {
                if (this._hasFoundAtLeastOneAlreadyPatchedApplication)
                {
                    throw new PatchOperationException(ResourceHelper.GetString("ApplicationFoundMoreRecent"), "ApplicationFoundMoreRecent");
                }
                else if (this._hasFoundAtLeastOneAvailableCorrepondingApplication)
                {
                    throw new PatchOperationException(ResourceHelper.GetString("NoCompatibleApplicationFoundToPatch"), "NoCompatibleApplicationFoundToPatch");
                }
                else
                {
                    throw new PatchOperationException(ResourceHelper.GetString("NoApplicationToPatch"), "NoApplicationToPatch");
                }
            }
        }

        /// <summary>
        /// Uses the first package as reference and then checks the layer names. The mismatch test
        /// throws only when a package differs from the first in application, model id and version
        /// all at once.
        /// </summary>
        private void CheckPackagesForCoherency()
        {
            var firstPackage = this._packagesDescriptions.FirstOrDefault();
            if (firstPackage == null)
            {
                throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("NoPackageFoundNearExecutable"), Patcher.GetCurrentDirectory()), "NoPackageFoundNearExecutable");
            }

            var radicalApplication = firstPackage.LayerDescription.RadicalApplication;
            var packageVersion = firstPackage.LayerDescription.Version;
            var modeleIdAllowedToApply = firstPackage.LayerDescription.ModeleId;

            foreach (var package in this._packagesDescriptions)
            {
                if (!string.Equals(package.LayerDescription.RadicalApplication, radicalApplication, StringComparison.Ordinal) &&
                    package.LayerDescription.ModeleId != modeleIdAllowedToApply &&
                    package.LayerDescription.Version != packageVersion)
                {
                    throw new PatchOperationException(ResourceHelper.GetString("MultipleApplicationsInPatch"), "MultipleApplicationsInPatch");
                }
            }

            // Layer names must be exactly Client or Services, compared case-sensitively, and each
            // may appear in at most one package.
            PackageDescription invalidPackage = this._packagesDescriptions.FirstOrDefault(P => !string.Equals(P.LayerDescription.Layer, Clients, StringComparison.Ordinal) && !string.Equals(P.LayerDescription.Layer, Services, StringComparison.Ordinal));
            if (invalidPackage != null)
            {
                throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("InvalidLayerError"), invalidPackage.LayerDescription.Layer), "InvalidLayerError");
            }

            if (this._packagesDescriptions.Count(P => string.Equals(P.LayerDescription.Layer, Clients, StringComparison.Ordinal)) > 1)
            {
                throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("MultipleLayerError"), Clients), "MultipleLayerError");
            }

            if (this._packagesDescriptions.Count(P => string.Equals(P.LayerDescription.Layer, Services, StringComparison.Ordinal)) > 1)
            {
                throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("MultipleLayerError"), Services), "MultipleLayerError");
            }
        }

        /// <summary>
        /// Records an error for each package that no installation uses. FileInfo has no equality
        /// overload, so the comparison is by reference to the package's own archive object.
        /// </summary>
        private void CheckPatchesApplicability()
        {
            foreach (var package in this._packagesDescriptions)
            {
                bool hasBeenApplied = this.InstallDescriptions.Any(install => install.LayerPaths.Values.Any(layer => layer.PackageArchive == package.PackageArchive));
                if (!hasBeenApplied)
                {
                    var layerDescription = package.LayerDescription;
                    var layerPatch = layerDescription.Patches[0];
                    this._patchErrorManager.AddGenericError(new PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("NoInstallationFoundToPatch"), layerPatch.Revision, layerDescription.Layer, layerDescription.Version, layerPatch.MinRevision), "NoInstallationFoundToPatch"));
                }
            }
        }

        /// <summary>
        /// Throws on the first file that the helper does not allow, unless its name contains the
        /// layer description name; the out value is not read here.
        /// </summary>
        internal void CheckPackageFiles()
        {
            foreach (var package in this._packagesDescriptions)
            {
                foreach (var file in package.Files)
                {
                    bool pdbAllowed;
                    if (!FileSystemHelper.FileAllowedInPatch(Path.Combine(file.TargetPath, file.Name), out pdbAllowed) && !file.Name.Contains(Patcher.LayerDescriptionName))
                    {
                        throw new PatchOperationException(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("UnexpectedFileError"), file.Name, package.LayerDescription.Patches[0].Revision.ToString(CultureInfo.InvariantCulture), package.LayerDescription.Application, package.LayerDescription.Layer), "UnexpectedFileError");
                    }
                }
            }
        }
    }
}
