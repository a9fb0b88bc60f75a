/*
 * Finds, downloads, unpacks and starts updates for the installed application, and keeps the one
 * candidate update in the shared AcquiredPackageDescription. GetDeploymentProviderInfos builds a
 * snapshot of the local layers, revisions and any linked application from autoinst ini files and
 * patch manifests. CheckAndPrepareAvailableUpdates sends that snapshot through UpdaterServiceProxy
 * and copies the answer into AcquiredPackageDescription. GetSetupRunContext then downloads and
 * extracts either the patch packages or a full setup, and LaunchSetupIfExist starts the result,
 * either through the local deployment service or as a shell process. The flags UpdateIsStarted,
 * _isUpdateContextReady and the static _isAlreadyLaunchingSetup tie these calls together, and the
 * call order is check, then prepare, then launch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using LayerDescription = Lanlavik.Progiciel.Deployment.Patch.LayerDescription;
using WindowsService = Lanlavik.Progiciel.Deployment.Patch.WindowsService;
using Lanlavik.Data.Package;
using Lanlavik.Deployment;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.Platform;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Windows;
using Trace = Lanlavik.Diagnostics.Trace;
using TraceLevel = Lanlavik.Diagnostics.TraceLevel;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Implements IDeploymentProvider. Many public entry points are virtual, so a derived provider
    /// can replace a single step while the shared state (AcquiredPackageDescription, the readiness
    /// and started flags) stays here.
    /// </summary>
    public class DeploymentProviderBase : IDeploymentProvider
    {
        /// <summary>
        /// True once GetSetupRunContext has run for the current description. Each new check resets
        /// it. LaunchSetupIfExist reads it to decide whether it still has to download and extract
        /// before launching.
        /// </summary>
        private bool _isUpdateContextReady;

        /// <summary>
        /// Contains the update process status.
        /// </summary>
        public bool UpdateIsStarted { get; set; }

        /// <summary>
        /// Is the running application restarted after the update ?
        /// </summary>
        protected bool Restart { get; set; }

        /// <summary>
        /// Check if a new setup for the provider is available.
        /// </summary>
        /// <returns> True if a new setup is available.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        public virtual bool CheckAndPrepareAvailableUpdates(ApplicationDescription applicationInfos, UpdateKindFiltersV1 filter, out BusinessResult br)
        {
            // The flag is cleared before any request, because a successful check replaces the
            // description. Without this reset, a new update would be launched with the files
            // prepared for the previous one.
            _isUpdateContextReady = false;
            var isUpdateAvailable = false;
            br = new BusinessResult();
            // This is null when UpdaterServiceProxy has no autoinst path. In that case no request
            // is sent, and the method returns false with an empty result.
            var deploymentProviderInfos = GetDeploymentProviderInfos(applicationInfos);
            if (deploymentProviderInfos != null)
            {
                BusinessResult<SetupDescriptionInfo> getUpdatesResult;
                try
                {
                    // Filter selects the update kinds the server may return;
                    // CheckAndPreparePatchUpdates passes Patch, LaunchCentralizedUpdates passes
                    // All. An exception here propagates to the caller after the finally block has
                    // run.
                    getUpdatesResult = CheckUpdates(deploymentProviderInfos, filter);
                    // Violations are traced and merged even when a value also came back, so
                    // warnings reach the caller together with a usable update.
                    if (getUpdatesResult.HasViolations())
                    {
                        Trace.WriteLine(getUpdatesResult.GetAllViolationMessages());
                        br.Merge(getUpdatesResult);
                    }

                    // Only a successful, non-null description is stored. Storing it also wipes the
                    // previous temporary extract folder, and it is what makes HasPendingUpdates
                    // return true.
                    if (getUpdatesResult.IsSuccessAndNotNull)
                    {
                        PreparePackageDescriptionForUpdate(getUpdatesResult.Value);
                        isUpdateAvailable = true;
                    }
                }
                finally
                {
                    // GetDeploymentProviderInfos writes a temporary file and passes its path as
                    // LocalConnectionTest. The finally removes it whether CheckUpdates succeeds,
                    // reports violations or throws.
                    if (File.Exists(deploymentProviderInfos.SetupInfos.LocalConnectionTest))
                    {
                        File.Delete(deploymentProviderInfos.SetupInfos.LocalConnectionTest);
                    }
                }
            }
            // br only holds violations from the server. A false return with an empty br means no
            // update was found, or that no autoinst path was set.
            return isUpdateAvailable;
        }

        /// <summary>
        /// Check the available parameter updates from the server and returns an <c>BusinessResult</c>.
        /// </summary>
        /// <returns>The result containing the server setup description. </returns>
        /// <param name="applicationInfos">The application information needed for the update check</param>
        /// <param name="specificUpdate">If not null, only the update with the specific id will be checked. </param>
        public virtual BusinessResult LaunchParamUpdates(ApplicationDescription applicationInfos, Guid? specificUpdate)
        {
            // The base provider has no parameter update mechanism. It returns a fresh
            // BusinessResult without contacting any server and ignores specificUpdate; a derived
            // provider overrides this to do real work.
            return new BusinessResult();
        }

        /// <summary>
        /// Prepare an already filled <see cref="SetupDescriptionInfo"/> for
        /// the future update.
        /// </summary>
        /// <param name="packageDescription"></param>
        public void PreparePackageDescriptionForUpdate(SetupDescriptionInfo packageDescription)
        {
            Requires.NotNull(packageDescription, "packageDescription");
            // Description and FileLocationInfo are overwritten. PackagesDescriptions is appended
            // to, so only ClearPackageInfos (reached through CancelSetup) empties that list.
            AcquiredPackageDescription.Description = packageDescription.Description;
            AcquiredPackageDescription.FileLocationInfo = packageDescription.FileLocationInfo;
            if (packageDescription.PackagesDescriptions.Any())
                AcquiredPackageDescription.PackagesDescriptions.AddRange(packageDescription.PackagesDescriptions);

            // Deletes the TempExtractDirectory that a previous download left under the extract
            // folder. A failure here is only traced, so preparing the description never fails
            // because of leftover files.
            CleanLastSetupFolder();
        }

        /// <summary>
        /// Update server. Download, and launch setup.
        /// </summary>
        /// <param name="applicationInfo"> Informations about the application. </param>
        /// <param name="updateResult">Returns the result of the  search</param>
        /// <returns>Returns true if an update has been found.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        public virtual bool LaunchCentralizedUpdates(ApplicationDescription applicationInfo, out BusinessResult updateResult)
        {
            updateResult = new BusinessResult();

            // A null applicationInfo is only traced. The next condition then skips all work, and
            // false is returned with an empty result.
            if (applicationInfo == null)
                Trace.Write(
                    "Erreur lors de l'appel à la recherche de mise à jour, Infos Applicative vide");
            // Centralized updates run only when the client's DownloadServer is "Centralized"
            // (case-insensitive). With any other value the method returns false without checking.
            if (applicationInfo != null
                && string.Equals(SetupParameters.Default.Client.DownloadServer, "Centralized", StringComparison.OrdinalIgnoreCase))
            {
                // NotificationMode decides whether an update found here is started by the client.
                // With "Server" or "None" the launch is left to the server-side notification, so
                // even a found update falls through to the error path below.
                var mode = SetupParameters.Default.Client.NotificationMode;
                // Once an update has started in this process, no further check is made and false
                // is returned.
                if (!UpdateIsStarted)
                {
                    BusinessResult checkResult;
                    // Checks every update kind, not only patches. This also refills
                    // AcquiredPackageDescription and clears _isUpdateContextReady, so
                    // GetSetupRunContext will prepare the new files.
                    var launch = CheckAndPrepareAvailableUpdates(applicationInfo, UpdateKindFiltersV1.All, out checkResult);
                    //Nous avons déjà vérifieé les patchs dans la partie CheckAndPreparePatchUpdates
                    if (String.Equals(mode, "Server", StringComparison.OrdinalIgnoreCase)
                        || String.Equals(mode, "None", StringComparison.OrdinalIgnoreCase))
                    {
                        //NOTHING TO DO -> Server setup notifaction
                    }
                    else if (launch)
                    {
                        // Marking the update as started makes later calls to this method and to
                        // LaunchPatchUpdates return false without a new check.
                        UpdateIsStarted = true;
                        return true;
                    }

                    // Reached whenever no launch happened. Check violations are passed on. A
                    // successful check that led to no launch adds the UnsupportedDomainDatabase
                    // error, so the caller gets an error rather than a bare false. For example,
                    // with mode "Server" and an update found, launch is true but the empty branch
                    // is taken, the error is added and false is returned.
                    updateResult.Merge(checkResult);
                    if (checkResult.IsSuccess)
                    {
                        updateResult.AddError(Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds.DomainRef.UnsupportedDomainDatabase,
                                              "Startup.Authentication.OverDatabaseVersionWithoutUpdate");
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Patch-only counterpart of LaunchCentralizedUpdates, without the "Centralized"
        /// requirement. It returns true, and sets UpdateIsStarted, only when
        /// CheckAndPreparePatchUpdates has acquired a patch-carrying package.
        /// </summary>
        public virtual bool LaunchPatchUpdates(ApplicationDescription applicationInfo, out BusinessResult patchResult)
        {
            patchResult = new BusinessResult();
            var mode = SetupParameters.Default.Client.NotificationMode;
            // Patches are checked only while nothing has started and NotificationMode is neither
            // "Server" nor "None" (case-insensitive). Otherwise the result stays empty and false
            // is returned.
            var canCheckPatchs = !UpdateIsStarted && !String.Equals(mode, "Server", StringComparison.OrdinalIgnoreCase) &&
                                       !String.Equals(mode, "None", StringComparison.OrdinalIgnoreCase);
            if (canCheckPatchs)
            {
                BusinessResult checkPatchResult;
                if (CheckAndPreparePatchUpdates(applicationInfo, out checkPatchResult))
                {
                    UpdateIsStarted = true;
                    return true;
                }
                // A check that found no patch still hands its violations to the caller through
                // patchResult.
                patchResult.Merge(checkPatchResult);
            }
            return false;
        }

        /// <summary>
        /// Asks the server only when no description is held yet. If an earlier check already
        /// acquired anything, false is returned with an empty br and the held description is kept.
        /// </summary>
        public virtual bool CheckAndPreparePatchUpdates(ApplicationDescription applicationInfos, out BusinessResult br)
        {
            br = new BusinessResult();
            if (AcquiredPackageDescription.Description == null)
            {
                // The inner call replaces br, so its violations become this method's result.
                CheckAndPrepareAvailableUpdates(applicationInfos, UpdateKindFiltersV1.Patch, out br);
                // A non-patch package found with the Patch filter still stays in
                // AcquiredPackageDescription, but the method reports false because only patch
                // carriers count here.
                if (AcquiredPackageDescription.IsPatchCarrier)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Static, so it is shared by every provider instance in the process. LaunchSetupIfExist
        /// sets it on its first call and nothing in this class resets it, so later calls do
        /// nothing, even after a failure.
        /// </summary>
        private static bool _isAlreadyLaunchingSetup;

        /// <summary>
        /// Only forgets the acquired description and packages. Downloaded files,
        /// _isUpdateContextReady and UpdateIsStarted are left as they are.
        /// </summary>
        public void CancelSetup()
        {
            ClearPackageInfos();
        }

        protected void ClearPackageInfos()
        {
            // A null Description is what HasPendingUpdates, GetSetupRunContext and
            // CheckAndPreparePatchUpdates test to mean "nothing acquired".
            AcquiredPackageDescription.Description = null;
            AcquiredPackageDescription.PackagesDescriptions.Clear();
        }

        /// <summary>
        /// Read from the client setup parameters once, when the instance is created. It can be
        /// replaced through ParamsFolder, and it is the root under which patch packages are
        /// downloaded.
        /// </summary>
        private string _paramsFolder = SetupParameters.Default.Client.ApplicationParamsDirectoryPath;

        /// <summary>
        /// Downloads and extracts the acquired package so that LaunchSetupIfExist can start it. It
        /// does nothing when no description is held.
        /// </summary>
        public void GetSetupRunContext()
        {
            if (AcquiredPackageDescription.Description != null)
            {
                try
                {
                    // Patch carriers are fetched package by package into the params folder. Any
                    // other description is handled as a single full setup in the extract folder,
                    // with backup and rollback.
                    if (AcquiredPackageDescription.IsPatchCarrier)
                    {
                        PreparePatchesContext(ParamsFolder);
                    }
                    else
                    {
                        PrepareSetupContext();
                    }
                }
                finally
                {
                    // The flag is set in finally, so a failed preparation still counts as ready
                    // and LaunchSetupIfExist will not retry the download. The exception itself
                    // still propagates.
                    _isUpdateContextReady = true;
                }
            }
        }

        /// <summary>
        /// Reads the model id and the ini document from autoinst files. Each provider instance has
        /// its own reader.
        /// </summary>
        private AutoInstProvider _autoInstProvider { get; } = new AutoInstProvider();

        /// <summary>
        /// Builds or refreshes the updater settings record for this application and stores it back
        /// through UpdaterServiceProxy. The whole step is skipped when modelId is empty.
        /// </summary>
        public virtual void SetLastAuthenticationInformations(string applicationName,
            string applicationPath, string clientId, Version currentVersion, IdentificationKind identificationKind, string modelId, int clientLayerRevision, int serviceRevision)
        {
            if (!String.IsNullOrEmpty(modelId))
            {
                try
                {
                    // Reads any record already stored for this application; a null Value means no
                    // record exists yet.
                    var res = UpdaterServiceProxy.GetUpdaterSettings(applicationName, applicationPath);
                    // Snapshot of the configured application. It supplies the linked applications
                    // and the hosting flag used below.
                    var t = GetDeploymentProviderInfos(ConfigDeployment.ApplicationInformations);
                    if (res.IsSuccess)
                    {
                        var setting = res.Value;
                        // With no stored record, a new one is created. Its planning values come
                        // from the first linked application that has a stored record, and the
                        // defaults are used otherwise.
                        if (setting == null)
                        {
                            setting = new ApplicationUpdaterSettingsV1(applicationName, applicationPath);
                            if (t.SetupInfos.LinkedApplications.IsNotNullOrEmpty())
                            {
                                // The loop stops at the first linked application whose record
                                // exists (break below). A linked application without a record
                                // applies the defaults, but the loop goes on, so a later linked
                                // record can still override them. Errors for one linked
                                // application are only traced.
                                foreach (var item in t.SetupInfos.LinkedApplications)
                                {
                                    try
                                    {
                                        var linkedSetting = UpdaterServiceProxy.GetUpdaterSettings(item.Value, item.Key);
                                        if(!linkedSetting.IsSuccess)
                                        {
                                            Trace.WriteLine("Une erreur s'est produit pendant la récupération des données d'une application liée : "+ linkedSetting.GetAllViolationMessages());
                                        }
                                        else if (linkedSetting.Value == null)
                                        {
                                            // Default planning values: 600 before the first
                                            // update, a download time of 22 * 60 = 1320, and 180
                                            // for both parameter and patch updates, with
                                            // recommended updates enabled.
                                            setting.PlanningSettings.DelayBeforeFirstUpdates = 600;
                                            setting.PlanningSettings.DownloadScheduledTime = 22 * 60;
                                            setting.PlanningSettings.ParamUpdateScheduledTime = 180;
                                            setting.PlanningSettings.PatchUpdateScheduledTime = 180;
                                            setting.RecommendedUpdates = true;
                                        }
                                        else
                                        {
                                            // All four planning values and RecommendedUpdates are
                                            // copied from the linked application, so both
                                            // applications share the same schedule.
                                            setting.PlanningSettings.DelayBeforeFirstUpdates = linkedSetting.Value.PlanningSettings.DelayBeforeFirstUpdates;
                                            setting.PlanningSettings.DownloadScheduledTime = linkedSetting.Value.PlanningSettings.DownloadScheduledTime;
                                            setting.PlanningSettings.ParamUpdateScheduledTime = linkedSetting.Value.PlanningSettings.ParamUpdateScheduledTime;
                                            setting.PlanningSettings.PatchUpdateScheduledTime = linkedSetting.Value.PlanningSettings.PatchUpdateScheduledTime;
                                            setting.RecommendedUpdates = linkedSetting.Value.RecommendedUpdates;


                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Trace.WriteLine("Une erreur s'est produit pendant la récupération des données d'une application liée : "+ ex.ToString());
                                    }
                                }

                            }
                            else
                            {
                                setting.PlanningSettings.DelayBeforeFirstUpdates = 600;
                                setting.PlanningSettings.DownloadScheduledTime = 22 * 60;
                                setting.PlanningSettings.ParamUpdateScheduledTime = 180;
                                setting.PlanningSettings.PatchUpdateScheduledTime = 180;
                                setting.RecommendedUpdates = true;
                            }
                            // Periodicity is set here only for a newly created record: 3600 in
                            // "Server" mode, and 84600 (23.5 hours) in any other mode.
                            if (String.Equals(SetupParameters.Default.Client.NotificationMode, "Server", StringComparison.OrdinalIgnoreCase))
                            {
                                setting.PlanningSettings.UpdatePeriodicity = 3600; // 1 hour
                            }
                            else
                            {
                                setting.PlanningSettings.UpdatePeriodicity = 84600; // 23 hour 30 min
                            }
                        }

                        // A stored record with a zero periodicity gets the same mode-based
                        // default. For example, an existing record with 0 in a mode other than
                        // "Server" is saved with 84600.
                        if (setting.PlanningSettings.UpdatePeriodicity == 0)
                        {
                            if (String.Equals(SetupParameters.Default.Client.NotificationMode, "Server", StringComparison.OrdinalIgnoreCase))
                            {
                                setting.PlanningSettings.UpdatePeriodicity = 3600; // 1 hour
                            }
                            else
                            {
                                setting.PlanningSettings.UpdatePeriodicity = 84600; // 23 hour 30 min
                            }
                        }

                        // A zero delay before the first update is replaced by the same 600 used
                        // for new records.
                        if (setting.PlanningSettings.DelayBeforeFirstUpdates == 0)
                        {
                            setting.PlanningSettings.DelayBeforeFirstUpdates = 600;
                        }

                        // From here on, the fields are overwritten on every call from the running
                        // process and the setup parameters, whether the record is new or stored.
                        setting.BinaryName = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().CodeBase);
                        // An unset DownloadEnabled parameter counts as enabled.
                        setting.DownloadEnabled = SetupParameters.Default.Client.DownloadEnabled ?? true;
                        setting.IdentificationKind = (int)identificationKind;
                        setting.CurrentVersion = currentVersion;
                        setting.DownloadServer = SetupParameters.Default.Client.DownloadServer;
                        setting.ClientLayerRevision = clientLayerRevision;
                        // A serviceRevision of -1 means the caller does not know it. The revision
                        // is then read from the local Services manifest, and it is 0 when that
                        // manifest is missing or unreadable.
                        setting.ServiceLayerRevision = serviceRevision != -1 ? serviceRevision : GetLocalServiceRevision();
                        // Derived from the same DownloadServer value stored just above: true only
                        // for "Centralized", compared case-insensitively.
                        setting.IsUsingCentralizedServer = String.Equals(SetupParameters.Default.Client.DownloadServer, "Centralized", StringComparison.OrdinalIgnoreCase);

                        if(t!=null)
                        {
                            // IsFah mirrors IsHosted, which GetDeploymentProviderInfos sets when
                            // the hosting type is not None.
                            setting.IsFah = t.ApplicationInfos.IsHosted;
                        }

                        try
                        {
                            // FrameworkVersion is the version of the assembly that contains this
                            // class. If it cannot be read, the failure is traced and the field
                            // keeps its previous value.
                            var assembly = Assembly.GetExecutingAssembly();
                            var currentFramework = assembly.GetName();
                            var frameVersion = currentFramework.Version;
                            setting.FrameworkVersion = frameVersion;
                        }
                        catch (Exception)
                        {
                            Trace.WriteLine("Impossible d'acquérir la version du FrameWork");
                        }

                        // When clientId is not yet listed (case-insensitive), a record that is not
                        // IsFah keeps only the new id, while an IsFah record adds it to the list.
                        // For example, ids ["A"] with new id "b" become ["b"], or ["A","b"] when
                        // IsFah is set.
                        if (!setting.ClientIds.Any(id => string.Equals(id, clientId, StringComparison.OrdinalIgnoreCase)))
                        {
                            if (!setting.IsFah)
                                setting.ClientIds.Clear();
                            setting.ClientIds.Add(clientId);
                        }

                        // The record always ends with exactly one model id, the current one.
                        setting.ModelIds.Clear();
                        setting.ModelIds.Add(modelId);

                        // Linked applications are replaced by the current snapshot, so links that
                        // no longer exist on disk disappear from the stored record.
                        setting.LinkedApplications.Clear();

                        if (t?.SetupInfos?.LinkedApplications.IsNotNullOrEmpty() is true)
                            foreach (var item in t.SetupInfos.LinkedApplications)
                            {
                                setting.LinkedApplications.Add(item.Key, item.Value);
                            }

                        // The record is saved only when the initial read succeeded. If that read
                        // failed, nothing is written and no error is raised.
                        UpdaterServiceProxy.SetUpdaterSettings(setting);


                    }
                }
#pragma warning disable CA1031 // Modifiez 'FeedUpdaterSettings' pour qu'il intercepte les exceptions de types plus spécifiques que 'Exception' ou rethrow
                catch (Exception)
#pragma warning restore CA1031 // Modifiez 'FeedUpdaterSettings' pour qu'il intercepte les exceptions de types plus spécifiques que 'Exception' ou rethrow
                {

                    // Any exception is swallowed only when NotificationMode is "None". In every
                    // other mode it is rethrown to the caller with its original stack.
                    if (!String.Equals(SetupParameters.Default.Client.NotificationMode, "None", StringComparison.OrdinalIgnoreCase))
                    {
                        throw;
                    }
                }
            }
            else
            {
                // An empty model id is traced only when DownloadEnabled is explicitly true, and an
                // unset value stays silent here.
                if(SetupParameters.Default.Client.DownloadEnabled == true)
                    Trace.WriteLine("Impossible de déterminer le modelId (fichier autoinst.ini non trouvé)");
            }

        }

        public string GetModelKey()
        {
            // Reads the model id from the autoinst file that UpdaterServiceProxy points to.
            return _autoInstProvider.GetModelId(UpdaterServiceProxy.AutoInstPath);
        }

        /// <summary>
        /// Send a notification if server methode does not get adress to notify user after update
        /// </summary>
        /// <param name="applicationName"> Name of the running application.</param>
        /// <param name="applicationPath"> Path of the running application.</param>
        /// <returns>false if server notification methode get no address.</returns>
        public virtual bool CheckAndInformAboutLackingNotificationMeans(string applicationName, string applicationPath)
        {
            // Only "Server" mode relies on notification addresses. Every other mode returns true
            // without reading any settings.
            if (string.Equals(SetupParameters.Default.Client.NotificationMode, "Server", StringComparison.OrdinalIgnoreCase))
            {
                var localDeploymentSettings = GetLocalDeploymentSettings(applicationName, applicationPath);
                // Returns false only when the local settings could be read and list no address.
                // Settings that could not be read (null) are treated as fine, and true is
                // returned.
                if (localDeploymentSettings != null
                    && !localDeploymentSettings.NotifyAddresses.Any())
                {
                    Trace.WriteLine("No means of notification has been established to inform the user of updates. "
                                    + "You should set a mail address using the update parameters windows in your application.");
                    return false;
                }
            }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        public virtual void LaunchSetupIfExist(bool isForcedUpdate = false, bool isQuietUpdate = false, bool postPatchProcess = false)
        {
            // This guard prevents a second launch in the same process. It is set before any work,
            // so an exception below also blocks later attempts.
            if (!_isAlreadyLaunchingSetup)
            {
                _isAlreadyLaunchingSetup = true;
                // Prepares the files lazily when a check stored a description but
                // GetSetupRunContext has not run since.
                if (!_isUpdateContextReady && AcquiredPackageDescription.Description != null)
                {
                    GetSetupRunContext();
                }

                // Patch route: at least one package must exist and the first one must have an
                // extracted executable. Otherwise nothing is started and no error is raised.
                if (AcquiredPackageDescription.IsPatchCarrier)
                {
                    var packagesDescriptions = AcquiredPackageDescription.PackagesDescriptions;
                    if (packagesDescriptions.Any()
                        && !string.IsNullOrEmpty(packagesDescriptions[0].ExecutablePath))
                    {
                        // The first package's executable is started, and the other packages are
                        // passed to it as arguments.
                        var patchesProcess = GetProcessToLaunchPatches(packagesDescriptions, isForcedUpdate, isQuietUpdate, postPatchProcess);
                        Trace.WriteLine("Déploiement : Lancement de la mise à jour via la ligne de commande " + (patchesProcess?.StartInfo?.FileName ?? "[null]") + " " + (patchesProcess?.StartInfo?.Arguments ?? "[null]"));
                        patchesProcess.Start();
                        UpdateIsStarted = true;
                        LogProcessIdIfPossible(patchesProcess);
                    }
                }
                else if (!String.IsNullOrEmpty(AcquiredPackageDescription.ExecutablePath))
                {
                    // For File and Custom transfers, the downloaded archive is copied next to the
                    // updater service. Any failure there is only traced, and the launch continues.
                    HandleSynchronousDownload();

                    var appDescription = UpdaterServiceProxy.CurrentProviderInfos.ApplicationInfos;

                    // The local deployment service is asked to run the update when the user cannot
                    // elevate or the setup executable is not Authenticode-signed. If no active
                    // session exists, the method returns without starting anything. If the service
                    // refuses, the code falls through to the direct launch below.
                    if (CurrentUserUnableToElevate() || !AuthenticodeTools.IsSignedExe(AcquiredPackageDescription.ExecutablePath))
                    {
                        var sessionNumber = OSHelper.GetCurrentActiveUserSessionId();
                        if (!sessionNumber.HasValue)
                        {
                            Trace.WriteLine("Pas de session active trouvée");
                            return;
                        }
                        // The service needs the description id and the active session number, so
                        // that the update can run in the logged-on user's session.
                        var startResult = UpdaterServiceProxy.LocalDeploymentService.StartUpdate(appDescription.ApplicationName, appDescription.ApplicationPath, AcquiredPackageDescription.Description.Id.Value, sessionNumber.Value);
                        if (startResult.IsSuccess)
                        {
                            UpdateIsStarted = true;
                            return;
                        }
                    }

                    // Direct launch through the shell with the "runas" verb, so Windows asks for
                    // elevation. The arguments are the options built by GetSetupOptions.
                    var updaterApplicationProcess = new Process();
                    var processStartInfo = updaterApplicationProcess.StartInfo;
                    processStartInfo.FileName = AcquiredPackageDescription.ExecutablePath;
                    processStartInfo.Arguments = AcquiredPackageDescription.Options;
                    processStartInfo.UseShellExecute = true;
                    processStartInfo.Verb = "runas";
                    Trace.WriteLine("Déploiement : Lancement de la mise à jour via la ligne de commande " + (processStartInfo.FileName ?? "[null]") + " " + (processStartInfo.Arguments ?? "[null]"));
                    updaterApplicationProcess.Start();
                    UpdateIsStarted = true;
                    LogProcessIdIfPossible(updaterApplicationProcess);
                }
                else if (AcquiredPackageDescription.Description != null)
                {
                    throw new FileNotFoundException(
                        "Update available, but file setup.exe was not found. Error while downloading or decompressing setup.");
                }
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        private static bool CurrentUserUnableToElevate()
        {
            // When the helper cannot tell, it returns false, and this method also returns false.
            // An unknown elevation right is therefore treated as able to elevate.
            return WindowsRightsHelper.TryToKnowIfCurrentUserAbleToElevate(out bool isAbleToElevate, out var _) && !isAbleToElevate;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "La moindre erreur impose un lancement par ligne de commande standard")]
        private void HandleSynchronousDownload()
        {
            try
            {
                if (this.IsSynchronousDownload())
                {
                    // Takes the first installed Windows service whose name starts with "IS-US-"
                    // (case-insensitive). If there is none, the throw below sends control to the
                    // catch, which only traces.
                    var updaterServiceName = ServiceController.GetServices().FirstOrDefault(ser => ser.ServiceName.StartsWith("IS-US-", StringComparison.OrdinalIgnoreCase))?.ServiceName;
                    if (updaterServiceName != null)
                    {
                        // The quotes around the service executable path are trimmed, and the
                        // folder two levels above the executable's directory is the root. For
                        // example, C:\X\Updater\bin\svc.exe gives C:\X, and the archive goes to
                        // C:\X\data\Param.US\Deployment\Downloaded\.
                        var updaterServicePath = new FileInfo(WindowsService.GetServiceExecutablePath(updaterServiceName).Trim('\"')).Directory.Parent.Parent.FullName;
                        var dataUpdaterExtractPath = Path.Combine(updaterServicePath, "data\\Param.US\\Deployment\\Downloaded\\");
                        if (!Directory.Exists(dataUpdaterExtractPath))
                            Directory.CreateDirectory(dataUpdaterExtractPath);
                        var fileToCopyPath = Path.Combine(dataUpdaterExtractPath, new FileInfo(this.LastTempDownloadedArchive).Name);
                        // Copies the archive kept in LastTempDownloadedArchive under its own file
                        // name, replacing a file of the same name from an earlier run.
                        File.Copy(LastTempDownloadedArchive, fileToCopyPath, true);
                    }
                    else
                    {
                        throw new NotSupportedException("Impossible de trouver le service Updater.");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Erreur pendant le lancement de la mise à jour en local coté client, le setup sera lancé via les méthodes conventionnelles de windows : " + ex.ToString());
            }
        }

        private bool IsSynchronousDownload()
        {
            // Only the File and Custom transfer protocols count as synchronous, so only they
            // trigger the copy in HandleSynchronousDownload.
            return AcquiredPackageDescription.FileLocationInfo.Protocol == FileTransferProtocol.File
                   || AcquiredPackageDescription.FileLocationInfo.Protocol == FileTransferProtocol.Custom;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        private static void LogProcessIdIfPossible(Process patchesProcess)
        {
            // Process.Id can throw, for instance when shell execution did not produce a process of
            // its own. The error is swallowed so that logging never turns a started update into a
            // failure.
            try
            {
                Trace.WriteLine($"Déploiement : Mise à jour lancée via le process PID:{patchesProcess.Id}");
            }
            catch (Exception)
            {
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        public virtual void NotifyNewSetup(string newSetupLink)
        {
            // The base provider only traces a localized message built from the resource key and
            // the link. Derived providers can override it to actually notify someone.
            Trace.Write(String.Format(CultureInfo.CurrentCulture,
                Lanlavik.FrameworkResources.Instance.GetString(
                    "Setup.Errors.NewClientSetupAvailable"), newSetupLink));
        }

        private static BusinessResult<SetupDescriptionInfo> CheckUpdates(DeploymentProviderInfos setupProviderInfos,
            UpdateKindFiltersV1 filter)
        {
            // A thin pass-through to UpdaterServiceProxy.GetUpdates. Exceptions are not handled
            // here; they reach CheckAndPrepareAvailableUpdates.
            var getUpdatesResult = UpdaterServiceProxy.GetUpdates(setupProviderInfos, filter);

            return getUpdatesResult;
        }



        /// <summary>
        /// Collects everything the update server needs about this installation: the layers marked
        /// present in autoinst, client and service revisions, hosting, model id, OS, a temporary
        /// connection-test file and any linked application. It returns null when no autoinst path
        /// is known.
        /// </summary>
        public virtual DeploymentProviderInfos GetDeploymentProviderInfos(ApplicationDescription applicationInfos)
        {
            var setupProviderInfos = new DeploymentProviderInfos() { ApplicationInfos = applicationInfos };
            var autoInstpath = UpdaterServiceProxy.AutoInstPath;
            if (string.IsNullOrEmpty(autoInstpath))
                return null;

            var autoInst = _autoInstProvider.GetIniDocument(autoInstpath);

            bool isUsingRemote;
            Progiciel.Data.Domain.HostingType hostringType;
            int localServiceLayerRevision;
            int localserviceLastCompatibilityBreakingServicesRevision;
            try
            {
                // The service configuration is refreshed first so that the remote, hosting and
                // revision values reflect the current settings.
                ServiceApplicationConfigurationHelper.RefreshConfiguration();
                isUsingRemote = ServiceApplicationConfigurationHelper.IsUsingRemoteServices;
                hostringType = ServiceApplicationConfigurationHelper.HostingType;
                localServiceLayerRevision = ServiceApplicationConfigurationHelper.ServiceLayerRevision;
                localserviceLastCompatibilityBreakingServicesRevision = ServiceApplicationConfigurationHelper.BreakingServiceLayerRevision;
            }
#pragma warning disable CA1031 // Modifiez 'GetDeploymentProviderInfos' pour qu'il intercepte les exceptions de types plus spécifiques que 'Exception' ou rethrow
            catch (Exception ex)
#pragma warning restore CA1031 // Modifiez 'GetDeploymentProviderInfos' pour qu'il intercepte les exceptions de types plus spécifiques que 'Exception' ou rethrow
            {
                //Pas de service
                //On laisse le modèle client s'ouvrir alors que le modèle service n'est pas lancé afin qu'il puisse mettre à jour tous les modèles
                var isEndpointMissing = false;
                // Walks the InnerException chain. If any level is an EndpointNotFoundException,
                // the services are unreachable and local defaults are used. Any other exception is
                // rethrown. For example, a wrapper whose inner exception is
                // EndpointNotFoundException gives no remote services, hosting None and revisions
                // 0.
                Exception tempEx = ex;
                do
                {
                    if (tempEx is System.ServiceModel.EndpointNotFoundException)
                    {
                        isEndpointMissing = true;
                        tempEx = null;
                    }
                    else
                    {
                        tempEx = tempEx.InnerException;
                    }
                }
                while (tempEx != null);

                if (isEndpointMissing)
                {
                    isUsingRemote = false;
                    hostringType = Progiciel.Data.Domain.HostingType.None;
                    localServiceLayerRevision = 0;
                    localserviceLastCompatibilityBreakingServicesRevision = 0;
                }
                else
                {
                    throw;
                }

            }
            // Any hosting type other than None marks the application as hosted.
            setupProviderInfos.ApplicationInfos.IsHosted = hostringType != Progiciel.Data.Domain.HostingType.None;
            //On regarde le layer client présent
            var layerSection = autoInst.Sections[DeploymentConst.AutoInstLayerSection];
            var clientLayerInfo = layerSection.GetValue(DeploymentConst.AutoInstClientLayerKey);
            var databaseLayerInfo = layerSection.GetValue(DeploymentConst.AutoInstDatabaseLayerKey);
            var serviceLayerInfo = layerSection.GetValue(DeploymentConst.AutoInstServicesLayerKey);

            var isClientLayerPresent = clientLayerInfo.Equals(DeploymentConst.AutoInstLayerPresentValue);
            var isServiceLayerPresent = serviceLayerInfo.Equals(DeploymentConst.AutoInstLayerPresentValue);
            var isDatabaseLayerPresent = databaseLayerInfo.Equals(DeploymentConst.AutoInstLayerPresentValue);

            // Client revisions come from the current layer description. Service revisions come
            // from the local Services manifest, and each is 0 when that manifest is missing.
            var clientRevision = LayerDescription.RevisionNumberForCurrentLayer;
            var clientBreakingRevision = LayerDescription.GetLastCompatibilityBreakingServicesRevisionForCurrentLayer();
            var serviceRevision = GetLocalServiceRevision();
            var serviceBreakingRevision = GetLocalServiceLastCompatibilityBreakingServicesRevision();

            var modelId = LayerDescription.GetModeleIdForCurrentLayer();

            // A uniquely named temp file ("IS-" plus a new GUID) that holds the current time. Its
            // path travels in SetupInfos.LocalConnectionTest, and CheckAndPrepareAvailableUpdates
            // deletes it after the check.
            var localConnectionTestFile = new FileInfo(Path.Combine(Path.GetTempPath(), "IS-" + Guid.NewGuid().ToString()));

            if (localConnectionTestFile.Exists)
            {
                localConnectionTestFile.Delete();
            }

            // The temp directory is created if needed, so that CreateText below does not fail on a
            // missing folder.
            if (!localConnectionTestFile.Directory.Exists)
            {
                localConnectionTestFile.Directory.Create();
            }

            using (StreamWriter writer = localConnectionTestFile.CreateText())
            {
                writer.Write(DateTime.Now);
            }

            var setupInfos = new SetupInfos(isClientLayerPresent, isServiceLayerPresent,
                isDatabaseLayerPresent, clientRevision, serviceRevision, clientBreakingRevision, serviceBreakingRevision, localServiceLayerRevision, localserviceLastCompatibilityBreakingServicesRevision, modelId,
                ExtendedOSHelper.CurrentOSInfo, localConnectionTestFile.FullName, isUsingRemote);

            // A linked application is detected from a witness file named radical + "W.ini" in the
            // application folder, using its CFGI section. Any failure is traced and leaves the
            // application without a link.
            string linkedAppAutoInstName = string.Empty;
            string linkedAppPath = string.Empty;
            try
            {
                var radical = LayerDescription.GetRadicalForCurrentLayer();
                var autoInstFilename = radical + "W.ini";
                var autoInstPath = Path.Combine(ConfigDeployment.ApplicationInformations.ApplicationPath, autoInstFilename);
                if (!File.Exists(autoInstPath))
                {
                    Trace.WriteLine("Impossible de trouver le fichier témoin de l'application associée (si existante)", TraceLevel.Verbose);
                }
                else
                {
                    var linkedAutoInstIni = new IniDocument(autoInstPath);
                    var section = linkedAutoInstIni.Sections.FirstOrDefault(iniSection => string.Equals(iniSection.Name, "CFGI", StringComparison.OrdinalIgnoreCase));

                    if (section != null)
                    {
                        // The radical picks the keys to read. For CO and CP, the path comes from
                        // PathExeGcGi, and the name is "IS-" plus RadicalAppliGcGi with trailing W
                        // removed, so "GCW" gives "IS-GC". GC maps to "IS-CO" and GI to "IS-CP",
                        // with the path taken from PathExeCompta. Trailing backslashes are trimmed
                        // from paths.
                        if (string.Equals(radical, "CO", StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(radical, "CP", StringComparison.OrdinalIgnoreCase))
                        {
                            linkedAppPath = section.GetValue("PathExeGcGi")?.TrimEnd('\\');
                            linkedAppAutoInstName = "IS-" + section.GetValue("RadicalAppliGcGi")?.TrimEnd('W');
                        }
                        else if (string.Equals(radical, "GC", StringComparison.OrdinalIgnoreCase) || string.Equals(radical, "GI", StringComparison.OrdinalIgnoreCase))
                        {
                            linkedAppPath = section.GetValue("PathExeCompta")?.TrimEnd('\\');
                            if (string.Equals(radical, "GC", StringComparison.OrdinalIgnoreCase))
                            {
                                linkedAppAutoInstName = "IS-CO";
                            }
                            else if (string.Equals(radical, "GI", StringComparison.OrdinalIgnoreCase))
                            {
                                linkedAppAutoInstName = "IS-CP";
                            }
                        }
                    }

                    // A link is recorded only when both name and path are known. The path is the
                    // key and the name is the value, which is the order that
                    // TryToGetLinkedAppDescriptorFile and SetLastAuthenticationInformations
                    // expect.
                    if (linkedAppAutoInstName.IsNotNullOrEmpty() && linkedAppPath.IsNotNullOrEmpty())
                    {
                        setupInfos.LinkedApplications.Add(linkedAppPath, linkedAppAutoInstName);
                    }
                }
            }
#pragma warning disable CA1031 // Modifiez 'GetDeploymentProviderInfos' pour qu'il intercepte les exceptions de types plus spécifiques que 'Exception' ou rethrow
            catch (Exception ex)
#pragma warning restore CA1031 // Modifiez 'GetDeploymentProviderInfos' pour qu'il intercepte les exceptions de types plus spécifiques que 'Exception' ou rethrow
            {
                Trace.WriteLine("Une erreur s'est produite pendant la récupération du témoin .ini : " + ex.ToString() + Environment.NewLine + ex.StackTrace + Environment.NewLine + "Fin de la trace.");
            }

            // Linked applications found above are turned into full descriptors when their patch
            // manifest can be read.
            TryToGetLinkedAppDescriptorFile(setupInfos);

            setupProviderInfos.SetupInfos = setupInfos;
            return setupProviderInfos;
        }

        private void TryToGetLinkedAppDescriptorFile(SetupInfos setupInfos)
        {
            try
            {
                foreach (var item in setupInfos.LinkedApplications)
                {
                    var file = new FileInfo(Path.Combine(item.Key, "Client", LayerDescription.PatchManifestName));
                    if (file.Exists)
                    {
                        var layerDescription = LayerDescription.GetLayerDescriptionFromManifest(file);
                        setupInfos.LinkedApplicationsInfos.Add(new DeploymentProviderInfos()
                        {
                            ApplicationInfos = new ApplicationDescription()
                            {
                                ApplicationName = item.Value,
                                ApplicationPath = item.Key,
                                Version = layerDescription.Version.ToString(3)
                            },
                            SetupInfos = new SetupInfos(true, true, true, 0, 0, 0, 0, 0, 0, Guid.Empty, ExtendedOSHelper.CurrentOSInfo, string.Empty, false)
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Erreur lors de l'identification de la seconde application : {0}", ex));
                // Any failure discards every descriptor gathered so far, so the list holds either
                // all readable linked applications or none.
                setupInfos.LinkedApplicationsInfos.Clear();
            }
        }

        private Lanlavik.Deployment.ApplicationUpdaterSettingsV1 GetLocalDeploymentSettings(string applicationName, string applicationPath)
        {
            try
            {
                // Queries the local deployment service, not
                // UpdaterServiceProxy.GetUpdaterSettings. An error result or an exception is
                // traced, and null is returned.
                var settings = UpdaterServiceProxy.LocalDeploymentService.GetUpdaterSettings(applicationName, applicationPath);
                if (settings.IsSuccess)
                {
                    return settings.Value;
                }
                else
                {
                    Trace.WriteLine(settings.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return null;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        private static void CleanLastSetupFolder()
        {
            // The temporary extract directory sits inside the current extract folder, which
            // matches where GetSetupFile unpacks.
            var lastExtractFolder = PackageRetrievalHelper.GetExtractFolder();

            var extractFolder = Path.Combine(lastExtractFolder, DeploymentConst.TempExtractDirectory);

            try
            {
                if (Directory.Exists(extractFolder))
                {
                    DirectoryHelper.Delete(extractFolder, true);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture,
                    "Erreur lors de la suppression des fichiers de déploiement temporaire : {0}", ex.Message));
            }
        }


        /// <summary>
        /// Prepare the setup context for future setup.exe launch.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        private void PrepareSetupContext()
        {
            // Swaps folders so that a failed download never leaves the previous setup lost. The
            // existing extract folder is moved to the backup (the old backup is deleted first),
            // the new setup is downloaded into the extract folder, and the backup is deleted on
            // success. On failure, the new folder is deleted, the backup is moved back, and
            // ExecutablePath is cleared before the exception is rethrown.
            var lastExtractDirectory = PackageRetrievalHelper.GetExtractFolder();
            var extractFolder = lastExtractDirectory;
            var backupExtractFolder = PackageRetrievalHelper.GetBackupExtractFolder();

            try
            {
                try
                {
                    if (Directory.Exists(lastExtractDirectory))
                    {
                        DirectoryHelper.Delete(backupExtractFolder, true);
                        Directory.Move(lastExtractDirectory, backupExtractFolder);
                    }
                }
                catch (IOException)
                {
                    // If the folder cannot be moved, for example because a file in it is locked,
                    // the setup goes to a sibling folder with "2" appended, so ...\Extract becomes
                    // ...\Extract2.
                    extractFolder = extractFolder + "2";
                }


                if (!Directory.Exists(extractFolder))
                {
                    Directory.CreateDirectory(extractFolder);
                }

                GetSetupFile(extractFolder, AcquiredPackageDescription);

                try
                {
                    DirectoryHelper.Delete(backupExtractFolder, true);
                }
                catch (Exception ex)
                {
                    // A backup that cannot be removed is only traced, because the new setup is
                    // already in place.
                    Trace.WriteLine("Erreur lors de la suppression du backup de setup : " + ex.ToString());
                }
            }
            catch (Exception)
            {
                DirectoryHelper.Delete(extractFolder, true);
                if (Directory.Exists(backupExtractFolder))
                {
                    Directory.Move(backupExtractFolder, extractFolder);
                }

                // Clearing the path means no half-extracted setup can later be started. The
                // rethrow then reaches GetSetupRunContext.
                AcquiredPackageDescription.ExecutablePath = string.Empty;
                throw;
            }
        }



        private void GetSetupFile(string outDirectoryPath, SetupDescriptionInfo acquiredSetupDescription)
        {
            // The wait status stays on during download and extraction, and the finally turns it
            // off even when either step throws.
            Wait.EnableWaitStatus();
            try
            {
                var downloadInfo = acquiredSetupDescription.FileLocationInfo;
                var setupDescription = acquiredSetupDescription.Description;

                // AcquireUpdate downloads into outDirectoryPath and returns the archive path. When
                // it fails, ExecutablePath and Options are not set here.
                var acquireUpdateResult = UpdaterServiceProxy.AcquireUpdate(acquiredSetupDescription, outDirectoryPath);

                if (acquireUpdateResult.IsSuccess)
                {
                    var extractFolder = Path.Combine(outDirectoryPath, DeploymentConst.TempExtractDirectory);

                    // The archive path is kept for HandleSynchronousDownload, which copies it for
                    // the updater service.
                    LastTempDownloadedArchive = acquireUpdateResult.Value;

                    Unpack(acquireUpdateResult.Value, extractFolder);

                    var extractDirectory = Path.Combine(outDirectoryPath, DeploymentConst.TempExtractDirectory);

                    // Executable and options are both read from the extracted tree. A null
                    // executable makes LaunchSetupIfExist report a missing setup.
                    acquiredSetupDescription.ExecutablePath = GetCorrectSetupExecutable(extractDirectory);
                    acquiredSetupDescription.Options = GetSetupOptions(extractDirectory, Restart);
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        private static string GetCorrectSetupExecutable(string extractFolder)
        {
            if (!string.IsNullOrEmpty(extractFolder))
            {
                var di = new DirectoryInfo(extractFolder);
                if (di.Exists)
                {
                    try
                    {
                        // The dual setup launcher is preferred anywhere in the tree. Otherwise the
                        // first SetupName file is used. If neither exists, First throws, the catch
                        // traces it and null is returned.
                        var dualSetupLauncher = di.GetFiles(DeploymentConst.DualSetupLauncher, SearchOption.AllDirectories).FirstOrDefault();
                        if (dualSetupLauncher != null)
                        {
                            return dualSetupLauncher.FullName;
                        }

                        return di.GetFiles(DeploymentConst.SetupName, SearchOption.AllDirectories).First().FullName;
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("Une erreur non-bloquante s'est produite pendant la récupération de l’exécutable de la mise à jour: " + ex.Message);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the setup command line as wait, model, restart, autoinst and quit options, joined
        /// by single spaces. An empty option leaves an extra space.
        /// </summary>
        private string GetSetupOptions(string setupFolder, bool restart)
        {
            var modelOption = string.Empty;
            var autoInstOption = string.Empty;
            var quitOption = string.Empty;
            var restartOption = string.Empty;
            var waitOption = string.Empty;
            var files = Directory.GetFiles(setupFolder, "*" + DeploymentConst.SetupModeleExtention,
                SearchOption.AllDirectories);
            var autoInstPath = GetAutoInstPath();

            autoInstOption = GetAutoInstOption(autoInstPath);

            // Model choice: with no model file there is no model option, and with one file that
            // file is used. With several files, each file's ModelKey is compared with the autoinst
            // model id; the NoModelKey value gives no model option. A missing autoinst, an empty
            // model id or no match throws PackageException. For example, with three files where
            // the second holds "M2" and autoinst says "M2", the second file is chosen.
            if (files.Length > 0)
            {
                if (files.Length == 1)
                    modelOption += string.Format(CultureInfo.CurrentCulture,
                        DeploymentConst.SetupOptionsWithModel, files.First());
                else
                {
                    // Multi modele
                    if (string.IsNullOrEmpty(autoInstPath))
                    {
                        throw new PackageException("Autoinst.ini not found");
                    }
                    var modelKey = _autoInstProvider.GetModelId(autoInstPath);

                    if (!string.IsNullOrEmpty(modelKey))
                    {
                        if (!string.Equals(modelKey, DeploymentConst.NoModelKey, StringComparison.Ordinal))
                        {
                            var foundModel = string.Empty;
                            foreach (var item in files)
                            {
                                var indexIni = new IniDocument(item, IniFileType.SetupModeleStyle);

                                var ky = indexIni.Sections[DeploymentConst.ModelKeySection].GetValue(DeploymentConst.ModelKey);

                                // The comparison is ordinal, so a key that differs only in case
                                // does not match and leads to the "Model file not found"
                                // exception.
                                if (string.Equals(ky, modelKey, StringComparison.Ordinal))
                                {
                                    foundModel = item;
                                    break;
                                }
                            }

                            if (!string.IsNullOrEmpty(foundModel))
                            {
                                modelOption = string.Format(CultureInfo.CurrentCulture,
                                    DeploymentConst.SetupOptionsWithModel, foundModel);
                            }
                            else
                            {
                                throw new PackageException("Model file not found");
                            }
                        }
                    }
                    else
                    {
                        throw new PackageException("No model key in autoinst.inf");
                    }
                }
            }

            // The restart option names the current executable through CommandLineHelper.ExeName,
            // so the setup can start the application again afterwards.
            if (restart)
            {
                restartOption = string.Format(CultureInfo.CurrentCulture, DeploymentConst.SetupOptionsWithRestart,
                    CommandLineHelper.ExeName);
            }

            waitOption = DeploymentConst.SetupOptionsWithWaiting;
            quitOption = DeploymentConst.SetupOptionsQuitWithoutConfirm;
            var optionstr = "{0} {1} {2} {3} {4}";

            return string.Format(CultureInfo.CurrentCulture, optionstr, waitOption, modelOption, restartOption,
                autoInstOption, quitOption);
        }

        private static string GetAutoInstPath()
        {
            var autoInstPath = UpdaterServiceProxy.AutoInstPath;
            // For the CO and CP radicals (exact, case-sensitive), the linked application's
            // autoinst is used whenever UpdaterServiceProxy provides one.
            if ((String.Equals(ConfigDeployment.ApplicationInformations.ApplicationRadical, "CO", StringComparison.Ordinal)
                 || String.Equals(ConfigDeployment.ApplicationInformations.ApplicationRadical, "CP", StringComparison.Ordinal))
                 && !string.IsNullOrEmpty(UpdaterServiceProxy.LinkedAutoInstPath))
            {
                autoInstPath = UpdaterServiceProxy.LinkedAutoInstPath;
            }

            return autoInstPath;
        }

        internal static string GetAutoInstOption()
        {
            // Gives callers elsewhere in the assembly the same option, built with the same path
            // selection.
            return GetAutoInstOption(GetAutoInstPath());
        }

        private static string GetAutoInstOption(string autoinstpath)
        {
            string option = string.Empty;

            // No autoinst path means no autoinst option, rather than an option with an empty path.
            if (!string.IsNullOrEmpty(autoinstpath))
            {
                option = string.Format(CultureInfo.CurrentCulture, DeploymentConst.SetupOptionsAutoInst, autoinstpath);
            }

            return option;
        }

        /// <summary>
        /// Unpacks a setup into the given folder.
        /// </summary>
        /// <param name="tempPackageName">Path of the downloaded file.</param>
        /// <param name="extractFolder"> folder where the package is extracted.</param>
        private static void Unpack(string tempPackageName, string extractFolder)
        {
            // Extracts the whole package into extractFolder through SetupPackageHelper.
            SetupPackageHelper.ExtractPackage(tempPackageName, extractFolder);
        }

        /// <summary>
        /// Set by GetSetupFile after each successful download and read by
        /// HandleSynchronousDownload.
        /// </summary>
        internal string LastTempDownloadedArchive { get; set; }

        /// <summary>
        /// Prepare the patches context for future patch launch.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        private void PreparePatchesContext(string paramsFolder)
        {
            // Patches go to PatchDestinationFolder under the params folder. Its previous contents
            // are removed so that only the current packages are there.
            var di = new DirectoryInfo(Path.Combine(paramsFolder, DeploymentConst.PatchDestinationFolder));
            try
            {
                if (di.Exists)
                {
                    DirectoryHelper.Delete(di.FullName, true);
                }
                // DirectoryInfo keeps its state from creation, so Refresh is needed after the
                // deletion; otherwise Exists could still report the deleted folder and Create
                // would be skipped.
                Thread.Sleep(10);
                di.Refresh();
                if (!di.Exists)
                {
                    di.Create();
                }
            }
            catch (IOException)
            {
                Trace.WriteLine("Premiere erreur lors de la récupération des patchs, passage sur un dossier secondaire...");
                // On an IOException, the patches go to a sibling folder with "2" appended, which
                // is created if missing but not emptied.
                di = new DirectoryInfo(di.FullName + "2");
                if (!di.Exists)
                {
                    di.Create();
                }
            }

            // Each package is downloaded in list order and gets its own ExecutablePath. The first
            // one is the package later started by GetProcessToLaunchPatches.
            foreach (var patch in AcquiredPackageDescription.PackagesDescriptions)
            {
                GetPatchFile(di, patch);
            }
        }

        private static void GetPatchFile(DirectoryInfo outDirectory, SetupDescriptionInfo acquiredPackageDescription)
        {
            Wait.EnableWaitStatus();
            try
            {
                var downloadInfo = acquiredPackageDescription.FileLocationInfo;
                var setupDescription = acquiredPackageDescription.Description;

                // ExecutablePath is set only when the download succeeded and the archive file
                // really exists. Otherwise it keeps its earlier value.
                var acquireUpdateResult = UpdaterServiceProxy.AcquireUpdate(acquiredPackageDescription, outDirectory.FullName);

                if (acquireUpdateResult.IsSuccess
                    && File.Exists(acquireUpdateResult.Value))
                {
                    acquiredPackageDescription.ExecutablePath =
                        UnpackPackageAndGetExecutablePath(acquireUpdateResult.Value);
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Starts the first package's executable from its own folder and passes the other package
        /// executables as quoted full paths. For example, with Restart set, packages
        /// C:\p\a\setup.exe and C:\p\b\setup.exe, program C:\app\x.exe and culture fr-FR, the
        /// arguments are -App="C:\app\x.exe" -Dir="C:\p\a"  -CultureInfo=fr-FR "C:\p\b\setup.exe"
        /// -StartApp="C:\app\x.exe".
        /// </summary>
        private Process GetProcessToLaunchPatches(List<SetupDescriptionInfo> packagesDescriptions, bool isForcedUpdate, bool isQuietUpdate, bool launchPostPatchProcess)
        {
            var patchesProcess = new Process();
            var startInfo = patchesProcess.StartInfo;
            var firstSetupPath = packagesDescriptions.First().ExecutablePath;
            var setupFolderPath = new FileInfo(firstSetupPath).DirectoryName;

            startInfo.FileName = firstSetupPath;
            startInfo.WorkingDirectory = new FileInfo(firstSetupPath).DirectoryName;
            var otherProcesses = string.Empty;
            for (var i = 1; i < packagesDescriptions.Count; i++)
            {
                otherProcesses = otherProcesses + "\"" + new FileInfo(packagesDescriptions[i].ExecutablePath).FullName + "\" ";
            }

            // The first command-line argument is the path of the running program. It is passed to
            // the patch launcher both for restart and as the application to start.
            var currentAssemblyPath = System.Environment.GetCommandLineArgs()[0];

            startInfo.Arguments = (Restart ? "-App=\"" + currentAssemblyPath + "\" " : string.Empty)
                                  + "-Dir=\"" + setupFolderPath + "\"  -CultureInfo=" + System.Globalization.CultureInfo.CurrentUICulture?.ToString() + " " + otherProcesses
                                  + " -StartApp=\"" + currentAssemblyPath + "\"";

            // Optional flags are appended in a fixed order: -Q when quiet, -F when forced,
            // -PostPatch, and -Planned when the scheduled-installation flag is on the current
            // command line.
            if (isQuietUpdate)
            {
                startInfo.Arguments += " -Q";
            }

            if (isForcedUpdate)
            {
                startInfo.Arguments += " -F";
            }

            if (launchPostPatchProcess)
            {
                startInfo.Arguments += " -PostPatch";
            }

            if (CommandLineHelper.GetBooleanFlag(DeploymentConst.ScheduledInstallationFlag))
            {
                startInfo.Arguments += " -Planned";
            }

            startInfo.UseShellExecute = true; //to use shell execute we need to run the application as Administrator

            return patchesProcess;
        }


        private static int GetLocalServiceRevision()
        {
            // Stays 0 when the Services manifest is missing or the revision attribute cannot be
            // read.
            int localDbRevision = 0;
            TryGetLocalServiceAttributeValue<int>(LayerDescription.RevisionAttribute, ref localDbRevision, AttributeRequirement.ValueRequired);
            return localDbRevision;
        }

        private static int GetLocalServiceLastCompatibilityBreakingServicesRevision()
        {
            // Same lookup as GetLocalServiceRevision, for the last compatibility-breaking
            // revision; 0 when unavailable.
            int localBreakingServiceRevision = 0;
            TryGetLocalServiceAttributeValue<int>(LayerDescription.LastCompatibilityBreakingServicesRevisionAttribute, ref localBreakingServiceRevision, AttributeRequirement.ValueRequired);
            return localBreakingServiceRevision;
        }


        private static bool TryGetLocalServiceAttributeValue<TType>(string attributeName, ref TType value, AttributeRequirement attributeRequirement)
        {
            bool success = false;
            var assemblyPath = PathUtils.GetCurrentAssemblyPath();

            // The manifest is looked up in a Services folder beside the current assembly's folder.
            // For example, C:\app\Client gives C:\app\Client\..\Services\ plus the manifest name.
            var manifestPath = System.IO.Path.Combine(assemblyPath, $"..\\Services\\", LayerDescription.PatchManifestName);

            if (System.IO.File.Exists(manifestPath))
            {
                success = LayerDescriptionHelper.TryGetValueInManisfest<TType>(manifestPath, attributeName, ref value, attributeRequirement);

                // A missing manifest returns false silently. Only a manifest that exists but
                // cannot be read is traced.
                if (!success)
                {
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "An error occurred while acquiring local service {0}", attributeName));
                }
            }
            else
            {
                success = false;
            }

            return success;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        private static string UnpackPackageAndGetExecutablePath(string localArchivePath)
        {
            // Unpacks a downloaded patch archive and returns the path of the executable to run.
            // The target folder is the archive name with ".exe" removed (every occurrence,
            // case-sensitive). For example, D:\dl\Patch1.exe on a local drive extracts to
            // D:\dl\Patch1.
            var patchesPackageFile = new FileInfo(localArchivePath);

            var destinationPath = String.Empty;

            try
            {
                // An archive on a network drive is extracted into a fresh unique local temp
                // directory instead. Any error here is traced, and extraction then falls back to
                // the folder next to the archive.
                if (new DriveInfo(localArchivePath.Substring(0, 2)).DriveType == DriveType.Network)
                {
                    var tempPath = DirectoryHelper.CreateUniqueTempDirectory();
                    destinationPath = Path.Combine(tempPath, patchesPackageFile.Name.Replace(".exe", String.Empty));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Erreur lors de la création de dossier temporaire : " + Environment.NewLine + ex.ToString());
            }

            if (destinationPath.IsNullOrEmpty())
            {
                destinationPath = Path.Combine(patchesPackageFile.Directory.FullName,
              patchesPackageFile.Name.Replace(".exe", String.Empty));
            }


            // setup.exe will be located in the archive. It will handle files that it find among archive destination folder.
            SetupPackageHelper.ExtractPackage(patchesPackageFile.FullName, destinationPath);

            // If the archive contains the native stub ini, its [setup] command names the launcher.
            // That path is resolved relative to the extraction folder and used only if the file
            // exists. Read errors are traced.
            var nativePath = Path.Combine(destinationPath, DeploymentConst.NativeStubFile);

            var setupNativePath = string.Empty;
            // new UpdateClient way, with a native stub located ine the archive
            if (File.Exists(nativePath))
            {
                try
                {
                    var iniDoc = new IniDocument(nativePath);

                    var setupCommand =
                        iniDoc.Sections["setup"].GetValue("command");

                    var stubPath = GetPathFromExecutionString(setupCommand, destinationPath);


                    var actualSetupPath = Path.Combine(destinationPath, stubPath);

                    if (File.Exists(actualSetupPath))
                    {
                        setupNativePath = actualSetupPath;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Error while reading package : " + ex.Message);
                }
            }



            // Otherwise we'll have a setups embbeded folders
            if (String.IsNullOrEmpty(setupNativePath))
            {
                // The fallback is SetupName at the extraction root. Its existence is not checked
                // here, so callers receive a path even when no such file was extracted.
                setupNativePath = Path.Combine(destinationPath, DeploymentConst.SetupName);
            }

            return setupNativePath;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lot d'erreur potentiel possible, que l'on doit tout attraper")]
        private static string GetPathFromExecutionString(string command, string directoryPath)
        {
            var result = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(command))
                {
                    return string.Empty;
                }

                if (command.Contains('\"'))
                {
                    result = command.Split(new char[] { '\"'})[1];
                }
                else
                {
                    result = command.Split(new char[] { ' ' })[0];
                }

                // An unquoted command whose first token does not exist is scanned at each ".exe"
                // in turn, and the first prefix that exists under the folder is returned. For
                // example, My Setup.exe /q: "My" is not found, then "My Setup.exe" is found and
                // returned. If nothing matches, the result is empty.
                if (!File.Exists(Path.Combine(directoryPath, result))
                    && !command.StartsWith("\"", StringComparison.OrdinalIgnoreCase))
                {
                    result = string.Empty;
                    var index = command.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
                    while (index != -1)
                    {
                        var buffer = command.Substring(0, index + 4);
                        if (File.Exists(Path.Combine(directoryPath, buffer)))
                        {
                            result = buffer;
                            break;
                        }

                        index = command.IndexOf(".exe", index + 4, StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            catch
            {
                // Any exception is traced with the command, and the partial result is returned,
                // which is empty if the error came before the split.
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Error while unpacking patch, no file found for command : \"{0}\"", command));
                return result;
            }
            return result;
        }

        public bool HasPendingUpdates()
        {
            // True as soon as a description has been acquired, even before anything has been
            // downloaded or prepared.
            return AcquiredPackageDescription.Description != null;
        }

        /// <summary>
        /// One instance lives for the whole provider lifetime. Checks and CancelSetup change its
        /// fields rather than replacing it, so references to it held by callers stay valid.
        /// </summary>
        public SetupDescriptionInfo AcquiredPackageDescription { get; } = new SetupDescriptionInfo();

        /// <summary>
        /// Root folder for patch downloads, used by GetSetupRunContext. Set it before preparation
        /// for it to take effect.
        /// </summary>
        internal string ParamsFolder
        {
            get => _paramsFolder;
            set => _paramsFolder = value;
        }

        public virtual BusinessResult PostPatchProcess()
        {
            // The base provider has no post-patch work. It returns a fresh result, and derived
            // providers override this to do real processing.
            return new BusinessResult();
        }
    }
}
