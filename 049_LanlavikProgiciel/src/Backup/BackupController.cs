/*
 * Validates and completes the arguments of a backup or restore of a business domain from a
 * BackupArgs object held by the controller, which supplies the storage kind, local path, file name
 * and new-domain options. GenerateArgs picks the storage location, local folder or first Edid
 * location, and checks free space against the provider's size estimate. RestoreArgs sets the
 * target connection, finds the backup file through ExploreBackupLocation and, for a restore into a
 * new domain, chooses a SQL Server instance with FundDataSource. Each step adds violations to a
 * business result, and later steps run only while that result is still successful.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Backup;
using Lanlavik.Data.Internal;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Data.Backup;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;

namespace Lanlavik.Progiciel.Backup
{
    /// <summary>
    /// Gestion des actions liées à la sauvegarde/restoration/verification d'une domaine métier
    /// </summary>
    public class BackupController : DescriptableObjectContextOwnerBase, IBackupController
    {
        /// <summary>
        /// Description global du composant.
        /// </summary>
        public static readonly IObjectDescription<BackupController> Description = new ObjectDescription<BackupController>(ObjectScope.Private);

        #region Private member

        /// <summary>
        /// Shared options read by every pass-through property below; a default instance is created
        /// by the parameterless constructor, but the other constructor stores whatever it is given,
        /// including null.
        /// </summary>
        private BackupArgs _properties;
        /// <summary>
        /// Created lazily by ProcessMonitor and then reused for the life of the controller.
        /// </summary>
        private Lanlavik.Data.Backup.IBackupProcessMonitor _processMonitor = null;

        #endregion Private member

        #region Properties

        /// <summary>
        /// The properties below read straight through _properties with no null check, so they need
        /// a non-null args object; only MonitoringType guards against null.
        /// </summary>
        public BackupArgs Properties
        {
            get { return _properties; }
            internal set { _properties = value; }
        }

        public BackupLocationKind LocationKind
        {
            get { return _properties.LocationKind; }
        }

        public string LocalPath
        {
            get { return _properties.LocalPath; }
        }

        public string BackupFileName
        {
            get { return _properties.BackupFileName; }
        }

        public bool RestoreNewDomain
        {
            get { return _properties.RestoreNewDomain; }
        }

        public string DataSourceOfNewDomain
        {
            get { return _properties.DataSourceOfNewDomain; }
        }

        public string NewDataSetLabel
        {
            get { return _properties.NewDataSetLabel; }
        }

        /// <summary>
        /// Falls back to WithoutDisplay when there are no args or when the stored kind is Unknow,
        /// so a controller built with null args still reports a usable monitoring mode.
        /// </summary>
        public BackupMonitoringType MonitoringType
        {
            get { return (_properties != null) && (_properties.MonitoringType != BackupMonitoringType.Unknow) ? _properties.MonitoringType : BackupMonitoringType.WithoutDisplay; }
        }

        /// <summary>
        /// Created on first access only; later changes to MonitoringType do not affect an already
        /// created monitor.
        /// </summary>
        public IBackupProcessMonitor ProcessMonitor
        {
            get
            {
                if (_processMonitor == null)
                {
                    // The flag passed to the output-log monitor is true only when the effective
                    // monitoring mode is WithoutDisplay.
                    var tmpMonitor = new OutputLogBackupProcessMonitor(MonitoringType == BackupMonitoringType.WithoutDisplay);
                    // Hooks the monitor's Starting event so that ProcessMonitorBeforeStart
                    // refreshes the service configuration just before the monitored process
                    // begins.
                    tmpMonitor.Starting += ProcessMonitorBeforeStart;
                    _processMonitor = tmpMonitor;
                }
                return _processMonitor;
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// default constructor
        /// </summary>
        public BackupController()
        {
            // Starts from empty options so that the pass-through properties can be read without a
            // null reference.
            _properties = new BackupArgs();
        }

        /// <summary>
        /// constructor with priority properties
        /// </summary>
        /// <param name="properties"></param>
        public BackupController(BackupArgs properties)
        {
            // Stores the caller's object itself, so later changes the caller makes to it are seen
            // by this controller.
            this._properties = properties;
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Generate the arguments to a Backup action.
        /// </summary>
        /// <param name="args">informations on the Action.</param>
        public BusinessResult<bool> GenerateArgs(GenerateArgs args)
        {
            // A null argument is a programming error and throws, whereas configuration problems
            // found later are returned as violations.
            if (args == null)
            {
                throw new ArgumentNullException("args", "The information of the action cann't be void.");
            }

            // The container root description must be a BackupDescription, because the user name is
            // written onto it and the provider's size estimate is computed from it.
            var description = args.ContainerRootDescription as BackupDescription;
            if (description == null)
            {
                throw new ArgumentNullException("args", "The information of the action would defined a progiciel's description.");
            }

            //Ajout de l'utilisateur authentifié sur la (sur)description
            if ((ClientContext.Current != null) && (ClientContext.Current.AuthenticatedUser != null))
            {
                // The backup description carries the login of the authenticated user only when a
                // client context with such a user exists; otherwise its user name is left as it
                // was.
                description.UserName = ClientContext.Current.AuthenticatedUser.Login;
            }

            // Marks the description as a backup triggered manually from the software before the
            // location and space checks run.
            ArgsHelper.UpdateDescriptionForDomainBackup(args, BackupTriggerType.ManualSoftware);

            //On ne remplace pas un backup
            args.ReplaceOldBackup = false;
            //Maintenance du contrôleur : vérification du support en cas de pb détecté, c'est à la charge d'IArchiveLocation de détecter le pb de manière "naturelle" quand on tente de lire ou écrire dans l'archive
            args.VerifyMedium = false;

            // Value starts as true; success or failure is carried by the violations added below
            // rather than by Value.
            var result = new BusinessResult<bool> { Value = true };
            // The same provider instance serves the Edid location lookup, the size estimate and
            // the remote free-space query.
            var dataProvider = InstanceFor<IBackupDataProvider>(BackupManager.BackupDataProviderDescription);

            // Only Local and Edid locations are accepted; any other kind ends in an invalid-path
            // error.
            switch (LocationKind)
            {
                case BackupLocationKind.Local:
                    // An absent local directory is reported as an error; the path is not created
                    // here.
                    if (Directory.Exists(LocalPath))
                    {
                        // The adjusted path returned here, not the raw LocalPath, is the one
                        // stored in the new location.
                        string checkedPath = WorkSpaceManager.CheckAndAdjustLocalPath(LocalPath, result);
                        if (result.IsSuccess)
                        {
                            //Création du group de recherche local
                            args.LocationToStoreBackup = new BackupLocation(Guid.NewGuid(), BackupLocationKind.Local, new BackupLocationDescriptionPath(
                                 FrameworkResources.Instance.GetStringByLanguage("Backup.Common.LabelLocalLocation", CultureInfo.CurrentUICulture), Environment.MachineName, checkedPath));
                            // Requires read and write access on the target, since a backup is
                            // written there; restore only requires read.
                            WorkSpaceManager.ControlState(args.LocationToStoreBackup, FileAccess.ReadWrite, result);
                        }
                    }
                    else
                    {
                        // The error kind and resource key used here are the ones for a missing
                        // search location.
                        result.Violations.Add(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError,
                                                              BusinessViolationLevel.Error,
                                                              ResourceTypes.Framework, "Backup.Common.LocationForBackupSearchMustExistError");
                    }
                    break;
                // Gets every configured location and keeps only those of the Edid kind.
                case BackupLocationKind.Edid:
                    BusinessResult locationsResult = null;
                    // The provider reports its problems through locationsResult, which is merged
                    // before the list is used.
                    BackupLocationCollection edidLocations = dataProvider.GetBackupLocations(ref locationsResult);
                    result.Merge(locationsResult);
                    BackupLocationCollection edidCollection = null;
                    // Filtering runs only when the lookup succeeded and returned at least one
                    // location of any kind.
                    if (result.IsSuccess && edidLocations!=null && edidLocations.Count >= 1)
                    {
                        edidCollection = edidLocations.GetLocations(BackupLocationKind.Edid);
                    }
                    if (edidCollection != null && edidCollection.Count >= 1)
                    {
                        // With several Edid locations, the first in collection order is used.
                        args.LocationToStoreBackup = edidCollection[0];
                    }
                    else
                    {
                        result.Violations.Add(BusinessErrorKinds.BackupServices.SettingsErrorsBase,
                                                              BusinessViolationLevel.Error,
                                                              ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
                    }
                    break;
                default:
                    // Reached for any location kind other than Local or Edid.
                    result.Violations.Add(BusinessErrorKinds.BackupServices.SettingsErrorsBase,
                                                              BusinessViolationLevel.Error,
                                                              ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
                    break;
            }

            // The space check is skipped as soon as location selection failed, so
            // args.LocationToStoreBackup is set whenever it runs.
            if (result.IsSuccess)
            {
                long? estimatedSize;
                //Calcul de l'espace nécessaire à la sauvegarde et de l'espace restant sur le média de stockage de la sauvegarde
                BusinessResult localResult;
                // A null estimate means no size could be computed; the free-space comparison below
                // is then skipped.
                estimatedSize = dataProvider.GetBackupSizeEstimation(args.ContainerRootDescription as BackupDescription, out localResult);
                result.Merge(localResult);
                // Free space comes from the local workspace for a Local location and from the data
                // provider for any other kind.
                long freeSpace = 0;
                if (args.LocationToStoreBackup.LocationKind == BackupLocationKind.Local)
                {
                    freeSpace = WorkSpaceManager.GetFreeSpace(args.LocationToStoreBackup, result);
                }
                else
                {
                    BusinessResult spaceResult = null;
                    freeSpace = dataProvider.GetAvailableSpace(args.LocationToStoreBackup, ref spaceResult);
                    result.Merge(spaceResult);
                }

                if (result.IsSuccess && estimatedSize.HasValue)//Si l'estimation a échoué, c'est le serveur qui tranchera au pire si il peut sauvegarder ou pas quoiqu'il arrive
                {
                    // Requires a 10% margin over the estimate: with an estimate of 1,000 units the
                    // threshold is 1,100, so 1,100 free is rejected and 1,101 passes. Free space
                    // equal to the threshold counts as insufficient.
                    if (freeSpace <= (estimatedSize.Value * 1.10))
                    {
                        result.Violations.Add(BusinessErrorKinds.BackupServices.WorkingFreeSpaceError,
                            BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.Common.NotEnoughSpaceOnMediumErrorMessage");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Completes restore arguments: target connection, backup file, and for a new domain its
        /// data source and data-set label; problems become violations, except an invalid new
        /// data-set label, which throws.
        /// </summary>
        public BusinessResult<bool> RestoreArgs(Lanlavik.Data.Backup.RestoreArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args", "The information of the action cann't be void.");
            }

            BusinessResult<bool> result = new BusinessResult<bool> { Value = true };
            // Without a file name nothing else is checked and the result carries only this error.
            if (String.IsNullOrEmpty(BackupFileName))
            {
                result.Violations.Add(BusinessErrorKinds.BackupServices.SettingsErrorsBase,
                    BusinessViolationLevel.Error,
                    ResourceTypes.Framework, "Backup.Common.InvalidBackupFileNameErrorMessage");
            }
            else
            {
                // Copies the new-domain choice onto args, which the later new-domain branch reads.
                args.RestoreNewDomain = RestoreNewDomain;

                var dataProvider = InstanceFor<IBackupDataProvider>(BackupManager.BackupDataProviderDescription);
                // When restoring over an existing domain and the current client context has a
                // positive domain id, the current database name becomes the restore target and the
                // data source is cleared.
                if (!RestoreNewDomain && dataProvider.CurrentClientContext != null && dataProvider.CurrentClientContext.DomainId > 0)
                {
                    args.ContextConnection.BaseName = dataProvider.CurrentClientContext.DataBaseName;
                    args.ContextConnection.DataSource = String.Empty;
                }
                else
                {
                    // Otherwise both names are cleared; for a new-domain restore they are filled
                    // later from the backup's own description.
                    args.ContextConnection.BaseName = String.Empty;
                    args.ContextConnection.DataSource = String.Empty;
                }

                BackupLocation locationToSearch = null;
                switch (LocationKind)
                {
                    // Unlike GenerateArgs, the local branch does not check that the directory
                    // exists first; CheckAndAdjustLocalPath and ControlState report problems
                    // through result.
                    case BackupLocationKind.Local:
                        string checkedPath = WorkSpaceManager.CheckAndAdjustLocalPath(LocalPath, result);
                        if (result.IsSuccess)
                        {
                            locationToSearch = new BackupLocation(Guid.NewGuid(), BackupLocationKind.Local, new BackupLocationDescriptionPath(
                                FrameworkResources.Instance.GetStringByLanguage("Backup.Common.LabelLocalLocation", CultureInfo.CurrentUICulture), Environment.MachineName, checkedPath));
                            // Restore only needs read access on the folder holding the backup.
                            WorkSpaceManager.ControlState(locationToSearch, FileAccess.Read , result);
                        }
                        break;
                    case BackupLocationKind.Edid:
                        BusinessResult locationsResult = null;
                        BackupLocationCollection edidLocations = dataProvider.GetBackupLocations(ref locationsResult);
                        result.Merge(locationsResult);
                        BackupLocationCollection edidCollection = null;
                        if (result.IsSuccess && edidLocations != null && edidLocations.Count >= 1)
                        {
                            edidCollection = edidLocations.GetLocations(BackupLocationKind.Edid);
                        }

                        // When no Edid location is configured and the current configuration type
                        // is EdidMwc, the server's backup location is asked for and used as the
                        // only candidate.
                        if ((edidCollection == null || edidCollection.Count < 1) && ServiceProvider.Instance.CurrentConfigurationType == ConfigurationType.EdidMwc)
                        {
                            BusinessResult serverResult = null;
                            BackupLocation edidServerLocation=dataProvider.GetBackupLocationServer(ref serverResult);
                            result.Merge(serverResult);
                            // A failed or empty server lookup leaves the collection empty, which
                            // falls through to the invalid-path error below.
                            if (result.IsSuccess && edidServerLocation != null)
                            {
                                if (edidCollection == null)
                                {
                                    edidCollection = new BackupLocationCollection();
                                }
                                edidCollection.Add(edidServerLocation);
                            }
                        }
                        
                        // As for backup, the first location in collection order is searched.
                        if (edidCollection != null && edidCollection.Count >= 1)
                        {
                            locationToSearch = edidCollection[0];
                        }
                        else
                        {
                            result.Violations.Add(BusinessErrorKinds.BackupServices.SettingsErrorsBase,
                                          BusinessViolationLevel.Error,
                                          ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
                        }
                        break;
                    default:
                        result.Violations.Add(BusinessErrorKinds.BackupServices.SettingsErrorsBase,
                                          BusinessViolationLevel.Error,
                                          ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
                        break;
                }

                // The file search runs only when a location was found without errors, so
                // locationToSearch is not null here.
                if (result.IsSuccess)
                {
                    BusinessResult localResult;
                    // Shows the wait status before the location is scanned.
                    Lanlavik.Wait.ShowWaitStatus();
                    // Stores the chosen package, or null, on args; the checks below interpret that
                    // outcome.
                    args.BackupFileInfo = ExploreBackupLocation(locationToSearch, BackupFileName, out localResult);
                    result.Merge(localResult);
                    // For a local package, the returned file name must still exist on disk,
                    // otherwise the restore is refused with an invalid-path error.
                    if (result != null && result.IsSuccess && args.BackupFileInfo != null && args.BackupFileInfo.Location != null &&
                        args.BackupFileInfo.Location.LocationKind == BackupLocationKind.Local && !File.Exists(args.BackupFileInfo.FileName))
                    {
                        result.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                          BusinessViolationLevel.Error,
                                          ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
                    }
                    else if (result != null && result.IsSuccess && LocationKind == BackupLocationKind.Local && args.BackupFileInfo == null)
                    {
                        // For a Local search, finding no package is an error here; for Edid
                        // locations a null package adds no extra error at this point.
                        result.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                          BusinessViolationLevel.Error,
                                          ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
                    }

                    // The steps below apply only to a restore into a new domain.
                    if (result != null && result.IsSuccess && args.RestoreNewDomain)
                    {
                        BackupDescription backupDescription = null;
                        // The backup's description is read from the found package; when it is
                        // missing, neither the base name nor the data source is set.
                        if (args.BackupFileInfo != null && args.BackupFileInfo.ContainerRootDescription != null)
                        {
                            backupDescription = args.BackupFileInfo.ContainerRootDescription as BackupDescription;
                        }

                        if (backupDescription != null)
                        {
                            // The new base name is derived from the backup's description rather
                            // than from the current context.
                            args.ContextConnection.BaseName = BackupDescriptionHelper.GetFormatedBaseName(backupDescription);
                            // Chooses an instance compatible with the SQL Server version recorded
                            // in the backup; its violations are merged so a missing instance fails
                            // the restore.
                            var fundedDataSource = FundDataSource(backupDescription.VersionSqlServer);
                            result.Merge(fundedDataSource);
                            if (fundedDataSource.IsSuccess)
                            {
                                args.ContextConnection.DataSource = fundedDataSource.Value;
                            }
                        }

                        // A new data-set label is validated only when the package reports that it
                        // needs one.
                        if (args.BackupFileInfo != null && backupDescription != null && args.BackupFileInfo.NeedNewDataSetLabel)
                        {
                            // Both label checks add the same resource key, so a missing label and
                            // a label already used give the same message.
                            if (NewDataSetLabel == null)
                            {
                                result.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                                      BusinessViolationLevel.Error,
                                                      ResourceTypes.Framework, "Backup.RestorationForm.NewDataSetLabelError");
                            }

                            // A label is refused when the provider reports an existing database
                            // for the backup's domain id, base version and that label.
                            if (dataProvider.ExistDataBase(String.Empty, backupDescription.IdDomain, backupDescription.BaseVersion, NewDataSetLabel))
                            {
                                result.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                                      BusinessViolationLevel.Error,
                                                      ResourceTypes.Framework, "Backup.RestorationForm.NewDataSetLabelError");
                            }

                            // On success the label is copied to args; on failure every message
                            // collected so far is thrown instead of returned.
                            if (result.IsSuccess)
                            {
                                args.NewDataSetLabel = NewDataSetLabel;
                            }
                            else
                            {
                                // The exception text is built from all violation messages in
                                // result, including those from earlier steps.
                                throw new CommandLineBackupException(result.GetAllViolationMessages());
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Réglages des sauvegardes : ce contrôleur, sans affichage, n'a pas d'écran de réglages.
        /// </summary>
        /// <param name="rights">Droit sur le Backup.</param>
        /// <returns>Resultat de validation.</returns>
        public BusinessResult ManageBackupSettings(RightType rights)
        {
            // This controller has no settings screen, so every call returns this same internal
            // error.
            BusinessResult result = new BusinessResult();
            result.AddError(BusinessErrorKinds.BackupServices.SettingsErrorsBase, ResourceTypes.Framework, "Backup.Common.InternalErrorBackup");
            return result;
        }

        /// <summary>
        /// Throw involve business exception.
        /// </summary>
        /// <param name="br">Business result.</param>
        public void ThrowBusinessResult(BusinessResult br)
        {
            // Merges the given result into the BR object of the shared args instead of raising an
            // exception, so the caller of the args reads it later.
            _properties.BR.Merge(br);
        }

        #endregion Public methods

        #region Protected methods

        /// <summary>
        /// Parcours les emplacements à la recherche de la sauvegarde de référence en sélectionnant la plus pertinente des sauvegardes
        /// </summary>
        /// <returns>Info de l'objet représentant le package de sauvegarde idéal.</returns>
        protected PackageFileInfo ExploreBackupLocation(BackupLocation locationToSearch, string fileName, out BusinessResult br)
        {
            // Returns the chosen package, or null; null with no violation means the provider
            // returned no list at all.
            br = new BusinessResult();
            PackageFileInfoCollection allBackups;

            //Crée la liste de toutes les sauvegardes correspond au critères de filtre demandé
            var dataProvider = InstanceFor<IBackupDataProvider>(BackupManager.BackupDataProviderDescription);
            if (locationToSearch != null && dataProvider != null)
            {
                BusinessResult localBr;
                // Passes the requested file name as the search criterion; the null and false
                // arguments are forwarded unchanged to the provider.
                allBackups = dataProvider.ResearchMatchBackupsFrom(locationToSearch, null, false, fileName, out localBr);
                br.Merge(localBr);

                // Stays -1 when the provider returns no list, which skips every branch below.
                int backupsCount = -1;
                if (allBackups != null)
                {
                    // Only packages that passed the filter count as candidates; filtered-out
                    // packages are kept only to explain a failure.
                    backupsCount = allBackups.NotFilteredPackagesCount;
                    if (br.IsSuccess)
                    {
                        if (backupsCount >= 1)
                        {
                            // Several matches are allowed: a warning carrying the count is added
                            // and the first match is still used.
                            if (backupsCount > 1)
                            {
                                br.Violations.Add(BusinessErrorKinds.BackupServices.RestoreArgsIncorrect, BusinessViolationLevel.Warning, ResourceTypes.Framework, "Backup.Common.ManyBackupForRestoringFund", backupsCount);
                            }
                            // With one match or more, the first unfiltered package in collection
                            // order is returned.
                            return allBackups.NotFilteredPackages.First();
                        }
                        else if (allBackups.Count > 0)
                        {
                            // When every package was filtered out, their filter reasons joined one
                            // per line become the message of an error. For example two packages
                            // with reasons A and B give a message of A, a newline, then B.
                            br.Violations.Add(BusinessErrorKinds.BackupServices.RestoreArgsIncorrect, BusinessViolationLevel.Error, ResourceTypes.Framework, allBackups.AllPackages.Select(package => package.FilterResult).Aggregate((i, j) => i + Environment.NewLine + j), backupsCount);
                        }
                    }
                }
            }
            else
            {
                br.Violations.Add(BusinessErrorKinds.BackupServices.RestoreArgsIncorrect, BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
            }

            // Reached when the location or provider is missing, the provider reported an error, or
            // no package exists.
            return null;
        }

        /// <summary>
        /// Handler for the monitor's Starting event, attached in ProcessMonitor.
        /// </summary>
        public void ProcessMonitorBeforeStart(Object sender, EventArgs e)
        {
            // Copies the main singleton's current configuration into the service provider before
            // the monitored process starts.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
        }

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// Picks the name of the SQL Server instance to restore a new domain into, given the SQL
        /// Server version stored in the backup, which may be null.
        /// </summary>
        private BusinessResult<string> FundDataSource(Version sqlOfbackup)
        {
            // Value starts empty and is only replaced once an instance is chosen.
            BusinessResult<string> result = new BusinessResult<string> { Value = String.Empty };
            var dataProvider = InstanceFor<IApplicationInitializationDataProvider>(BackupManager.ApplicationInitializationDataProviderDescription);
            var sqlServerInstancesResult = dataProvider.GetSqlServerInstances();
            result.Merge(sqlServerInstancesResult);
            // No instance list, or a successful but empty one, adds an error so that no selection
            // is attempted.
            if (sqlServerInstancesResult == null || sqlServerInstancesResult.IsSuccess && sqlServerInstancesResult.Value.Count() == 0)
            {
                result.Violations.Add(BusinessErrorKinds.BackupServices.NoDataSourceToRestoreError,
                                                              BusinessViolationLevel.Error,
                                                              ResourceTypes.Framework, "Backup.Common.NoInstanceSqlToRestoreBaseError");
            }

            if (result.IsSuccess)
            {
                // Candidates come from the collection built by MakeMinToMaxCollection, and First
                // on it gives the default choice in the branches below.
                SqlServerInstanceCollection supportedSqlServerInstances = SqlServerInstanceCollection.MakeMinToMaxCollection(sqlServerInstancesResult.Value);
                // With no explicit data source in the options an instance is chosen automatically;
                // otherwise the requested one is only validated.
                if (string.IsNullOrEmpty(DataSourceOfNewDomain))
                {
                    // Without a version in the backup there is nothing to match, so the first
                    // supported instance is taken.
                    if (sqlOfbackup == null)
                    {
                        result.Value = supportedSqlServerInstances.First().Name;
                    }
                    else
                    {
                        // Keeps the instances that GetAvailablesVersions reports as usable for the
                        // backup's version and takes the first of them.
                        SqlServerInstanceCollection availableSqlServerInstancesAccordingToBackup = supportedSqlServerInstances.GetAvailablesVersions(sqlOfbackup);
                        SqlServerInstance hightInstance = availableSqlServerInstancesAccordingToBackup.FirstOrDefault();
                        if (hightInstance == null)
                        {
                            // When no instance fits the backup's version, the first supported
                            // instance is used instead of failing.
                            hightInstance = supportedSqlServerInstances.First();
                        }
                        result.Value = hightInstance.Name;
                    }
                }
                else
                {
                    // The requested name is matched ignoring case with the invariant culture, and
                    // it is returned as written in the options, not as the instance spells it.
                    if (supportedSqlServerInstances.Any(item => item.Name.Equals(DataSourceOfNewDomain, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        result.Value = DataSourceOfNewDomain;
                    }
                    else
                    {
                        // An unknown requested instance is an error that names the requested data
                        // source.
                        result.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                              BusinessViolationLevel.Error,
                                              ResourceTypes.Framework, "Backup.Common.RestoreArgsDataSourceUnknownError", DataSourceOfNewDomain);
                    }
                }
            }

            return result;
        }
        #endregion Private methods
    }
}
