namespace Lanlavik.Progiciel.Backup
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.Backup;
    using Lanlavik.Data.Internal;
    using Lanlavik.Data.Package;
    using Lanlavik.Data.Process;
    using Lanlavik.Progiciel.Data.Backup;
    using Lanlavik.Progiciel.Data.Domain;
    using Lanlavik.Progiciel.Licence.InternalProtection;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Configuration;

    /// <summary>
    /// Provides the assets to create quickly GUI about the assets of the backup process.
    /// </summary>
    public class BackupDataProvider : BackupDataProviderBase, IBackupDataProvider, IBackupDataProviderBase
    {
        #region Fields
        /// <summary>
        /// A converter to convert an interface <see cref="IBackupDataProvider"/> instance to a <see cref="BackupDataProvider"/> instance.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "Reviewed.")]
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification = "As the same name.")]
        public static readonly ObjectDescription<BackupDataProvider> Description = new ObjectDescription<BackupDataProvider>(ObjectScope.Application);
        #endregion

        #region Properties

        /// <summary>
        /// Gets the instance of the backup service used to provide work services.
        /// </summary>
        /// <value>A contract of a backup service with CRUD oppsss.</value>
        [SuppressMessage("Microsoft.Performance", "CA1819", Justification = "Because it is the general design of the property.")]
        public override IBackupBaseService ServiceInstance
        {
            get
            {
                // The configuration is synchronized with the main singleton at most once per
                // raised flag. Clearing the flag afterwards lets later reads reuse the current
                // configuration.
                if (ChangeConfigNeed)
                {
                    ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
                }

                ChangeConfigNeed = false;

                return ServiceProviderHelper<IBackupService>.Instance;
            }
        }

        /// <summary>
        /// Gets the instance of the backup service used for one way methods to provide work services.
        /// </summary>
        /// <value>A contract of a backup service with 'oneway' services for optimization oppsss.</value>
        [SuppressMessage("Microsoft.Performance", "CA1819", Justification = "Because it is the general design of the property.")]
        public override IBackupBaseOneWayService ServiceInstanceOneWay
        {
            get
            {
                // Same one-shot reconfiguration as ServiceInstance. The flag is shared, so
                // whichever service property is read first consumes it.
                if (ChangeConfigNeed)
                {
                    ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
                }

                ChangeConfigNeed = false;

                return ServiceProviderHelper<IBackupOneWayService>.Instance;
            }
        }

        /// <summary>
        /// Gets the instance of the backup service used for file transfers to provide work services.
        /// </summary>
        /// <value>A contract of a backup service with streaming oppsss.</value>
        [SuppressMessage("Microsoft.Performance", "CA1819", Justification = "Because it is the general design of the property.")]
        public override IBackupBaseStreamingService ServiceInstanceTransfert
        {
            get
            {
                // Same one-shot reconfiguration as the other service properties. It shares the
                // same flag.
                if (ChangeConfigNeed)
                {
                    ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
                }

                ChangeConfigNeed = false;

                return ServiceProviderHelper<IBackupStreamingService>.Instance;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Check all preconditions needed to restore and change restore data.
        /// </summary>
        /// <param name="idProcess">The identifier of the process.</param>
        /// <param name="restArgs">The current arguments to restore.</param>
        /// <param name="br">The business result to get the violations.</param>
        protected override void InternalCreateRestoreProcess(Guid idProcess, RestoreArgs restArgs, out BusinessResult br)
        {
            br = new BusinessResult();
            try
            {
                BackupDescription backupDescrRoot = null;
                if (restArgs != null && restArgs.BackupFileInfo != null && restArgs.BackupFileInfo.ContainerRootDescription != null)
                {
                    backupDescrRoot = restArgs.BackupFileInfo.ContainerRootDescription as BackupDescription;
                }

                if (backupDescrRoot != null)
                {
                    // A backup without a BaseLabel and restored into the existing domain skips
                    // every label check.
                    if (backupDescrRoot.BaseLabel != null && !restArgs.RestoreNewDomain)
                    {
                        // The comparison ignores case with the invariant culture, so "abc" and
                        // "ABC" name the same data set.
                        if (!CurrentClientContext.DataSetLabel.Equals(backupDescrRoot.BaseLabel, StringComparison.InvariantCultureIgnoreCase))
                        {
                            br.Violations.Add(BusinessErrorKinds.BackupServices.DataBaseControlError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.ServerErrors.ControlBeforeRestoreDataSetLabelDif");
                        }
                    }
                    else if (restArgs.RestoreNewDomain)
                    {
                        if (restArgs.BackupFileInfo.NeedNewDataSetLabel)
                        {
                            if (restArgs.NewDataSetLabel == null)
                            {
                                br.Violations.Add(BusinessErrorKinds.BackupServices.RestoreArgsIncorrect, BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.ServerErrors.NewDomainToRestoreIsKnown", backupDescrRoot.IdDomain);
                            }

                            // The label is upper-cased with the invariant culture before the
                            // character check, so the authorized set is only ever compared against
                            // upper-case characters.
                            restArgs.NewDataSetLabel = restArgs.NewDataSetLabel.ToUpper(CultureInfo.InvariantCulture);
                            // The check stops at the first unauthorized character, so at most one
                            // violation of this kind is added, however many characters are wrong.
                            foreach (char chr in restArgs.NewDataSetLabel)
                            {
                                if (!BackupDescriptionHelper.AuthorizedCharsDataSetLabel.Contains(chr))
                                {
                                    br.Violations.Add(BusinessErrorKinds.BackupServices.RestoreArgsIncorrect, BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.ServerErrors.ControlBeforeRestoreDataSetLabelWrong", backupDescrRoot.IdDomain);
                                    break;
                                }
                            }

                            // The slashes are replaced only after the character check, so a label
                            // holding '\' or '/' is judged on those original characters. The
                            // existence check and the base name both use the replaced value.
                            restArgs.NewDataSetLabel = restArgs.NewDataSetLabel.Replace('\\', '_');
                            restArgs.NewDataSetLabel = restArgs.NewDataSetLabel.Replace('/', '_');
                            // The database lookup uses the final, replaced label, the same value
                            // later passed to GetFormatedBaseName. Changing the order would test a
                            // different name than the one restored.
                            if (ExistDataBase(string.Empty, backupDescrRoot.IdDomain, backupDescrRoot.BaseVersion, restArgs.NewDataSetLabel))
                            {
                                br.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase, BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.RestorationForm.NewDataSetLabelError");
                            }
                        }
                        else if (restArgs.NewDataSetLabel != null)
                        {
                            // When no new label is required but one is given, it is only sanitized
                            // for slashes. It is neither upper-cased nor checked against the
                            // authorized characters or existing databases.
                            restArgs.NewDataSetLabel = restArgs.NewDataSetLabel.Replace('\\', '_');
                            restArgs.NewDataSetLabel = restArgs.NewDataSetLabel.Replace('/', '_');
                        }

                        // The base name is rebuilt for every new-domain restore. When no label is
                        // required and none is given, a null label is passed.
                        restArgs.ContextConnection.BaseName = BackupDescriptionHelper.GetFormatedBaseName(backupDescrRoot, restArgs.NewDataSetLabel);
                    }
                }
            }
            catch (Exception)
            {
                // A violation is added here only when restoring into the existing domain. For a
                // new domain, or when restArgs is null, the exception leaves br as it was.
                if (restArgs != null && !restArgs.RestoreNewDomain)
                {
                    br.Violations.Add(BusinessErrorKinds.DatabaseRef.AccessorProcessCreateError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Errors.ProcessUncreated", idProcess);
                }
            }

            // The base process is created only when no check failed. Its out parameter replaces
            // br, so any warnings gathered above are not kept.
            if (br.IsSuccess)
            {
                base.InternalCreateRestoreProcess(idProcess, restArgs, out br);
            }
        }

        /// <summary>
        /// Gets the history of the backup.
        /// </summary>
        /// <param name="domainFilter">Domain filter used to restrict process informations.</param>
        /// <param name="br">A business result containing any error and the history of the backup.</param>
        /// <returns>All informations about the backu process.</returns>
        [SuppressMessage("Microsoft.ApiDesignGuidelines", "RS0027:PublicApiWithOptionalParameterMustBeEndInOverload", Justification = "See method summary.")]
        public IEnumerable<BackupFileInfo> GetHistory(DomainFilter domainFilter, out BusinessResult br)
        {
            br = new BusinessResult();

            DomainFilter myDomainFilter = domainFilter;
            BackupFilter myBackupFilterToPass = null;

            // Get the current filter if not defined.
            if (domainFilter == null)
            {
                // Only when the caller passes no domain filter is the current PackageFilter
                // reused. In that case it is already complete and is not sent to the service for
                // completion below.
                myBackupFilterToPass = PackageFilter as BackupFilter;
                if (myBackupFilterToPass != null)
                {
                    myDomainFilter = myBackupFilterToPass.DomainFilter;
                }
            }

            BusinessResult<Collection<BackupFileInfo>> bResult = (ServiceInstance as IBackupService).GetHistory(myDomainFilter);
            if (bResult.IsSuccess && bResult.Value != null && bResult.Value.Count > 0)
            {
                ////// Raise filter results.
                if (myBackupFilterToPass == null)
                {
                    // The filter is built from the caller's own domain filter and completed by the
                    // service before entries are checked.
                    myBackupFilterToPass = new BackupFilter() { DomainFilter = domainFilter };
                    BusinessResult<BackupFilter> bRes = (ServiceInstance as IBackupService).CompletPackageFilter(myBackupFilterToPass);
                    if (bRes.IsSuccess)
                    {
                        myBackupFilterToPass = bRes.Value;
                    }
                    else
                    {
                        // A failed completion is reported, but filtering still goes on with the
                        // uncompleted filter.
                        br.Merge(bRes);
                    }
                }

                int count = bResult.Value.Count;
                // The loop walks backwards so RemoveAt never shifts an index not yet visited. With
                // a count of 3, it visits 2, 1, then 0.
                for (int nCount = count - 1; nCount >= 0; nCount--)
                {
                    BusinessResult bResToCheck = myBackupFilterToPass.PassFilter(bResult.Value[nCount].BackupDescription);
                    if (bResToCheck != null && bResToCheck.AllErrors().Count > 0)
                    {
                        // Any error from the filter drops the entry. Entries with only warnings
                        // stay, and their warning messages are stored as FilterResult.
                        bResult.Value.RemoveAt(nCount);
                        continue;
                    }

                    bResult.Value[nCount].FilterResult = bResToCheck.GetAllViolationMessages(BusinessErrorKinds.BackupServices.BackupFilterWarning);
                }
            }

            // The service collection is filtered in place and returned as is. It is null or empty
            // when the service gave nothing.
            return bResult.Value;
        }

        /// <summary>
        /// Updates the history of the backup.
        /// </summary>
        /// <param name="backup">Informations about the pacjage file and the backup file.</param>
        /// <param name="statusInfo">Informations about the status of the backup operation.</param>
        /// <param name="br">A business result containing any error.</param>
        /// <returns>A boolean valid if the history has been updated.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2:out", Justification = "See method summary.")]
        public bool UpdateHistory(BackupFileInfo backup, BackupStatusInfo statusInfo, out BusinessResult br)
        {
            br = new BusinessResult();

            // Only a failed service result is merged into br. The returned flag is the service
            // value in every case.
            BusinessResult<bool> bResult = (ServiceInstance as IBackupService).UpdateHistory(backup, statusInfo);
            if (!bResult.IsSuccess)
            {
                br.Merge(bResult);
            }

            return bResult.Value;
        }

        /// <summary>
        /// Get constant parameters used to generate a backup.
        /// </summary>
        /// <param name="domainFilter">A domain filter to know what settings.</param>
        /// <param name="br">A business result containing any error.</param>
        /// <returns>An instance of <see cref="BackupSettings"/> with the parameters.</returns>
        public BackupSettings GetBackupSettings(DomainFilter domainFilter, out BusinessResult br)
        {
            br = new BusinessResult();

            DomainFilter myDomainFilter = domainFilter;

            // Get the current filter if not defined.
            if (domainFilter == null)
            {
                BackupFilter myBackupFilterToPass = PackageFilter as BackupFilter;
                if (myBackupFilterToPass != null)
                {
                    myDomainFilter = myBackupFilterToPass.DomainFilter;
                }
            }

            BusinessResult<BackupSettings> bResult = (ServiceInstance as IBackupService).GetSettings(myDomainFilter);
            if (!bResult.IsSuccess)
            {
                br.Merge(bResult);
            }

            return bResult.Value;
        }

        /// <summary>
        /// Get the current client context.
        /// </summary>
        public ClientContext CurrentClientContext
        {
            get
            {
                return ClientContext.Current;
            }
        }

        /// <summary>
        /// Gets the current configuration of the service provider.
        /// </summary>
        public ConfigurationType CurrentConfigurationType
        {
            get
            {
                return ServiceProvider.Instance.CurrentConfigurationType;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the client machine of the current session is an employee machine.
        /// </summary>
        public bool IsEmployeeMachine
        {
            get
            {
                Guid idMachine;
                BusinessResult br;
                // The machine identifier and business result produced by the licence check are not
                // used. Only the boolean is returned.
                return InternalLicenceProvider.IsEmployeeMachine(true, out idMachine, out br);
            }
        }

        /// <summary>
        /// Update settings in order to change the ina mode.
        /// </summary>
        /// <param name="settings">The expected settings.</param>
        /// <param name="br">A business result containing any error.</param>
        public void UpdateSettings(BackupSettings settings, out BusinessResult br)
        {
            br = new BusinessResult();

            BusinessResult<bool> bRes = (ServiceInstance as IBackupService).UpdateSettings(settings);
            if (!bRes.IsSuccess)
            {
                br.Merge(bRes);
            }
        }

        /// <summary>
        /// Get the size of already generated backup in order to evaluate it should corresponds to  a new backup.
        /// </summary>
        /// <param name="description">An instance of <see cref="BackupDescription"/> used to know the typology of the backup.</param>
        /// <param name="br">A business result containing any error.</param>
        /// <returns>The number of bytes of the estimated backup from the backup already generated.</returns>
        public long? GetBackupSizeEstimation(BackupDescription description, out BusinessResult br)
        {
            br = new BusinessResult();
            if (description == null)
            {
                br.Violations.Add(BusinessErrorKinds.BackupServices.GenerateArgsIncorrect, BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.ServerErrors.GenerateArgsError", "An size needed cann't be evaluated wihtout a description of the backup to generate.");
                // A missing description gives -1 rather than null, so callers can tell an argument
                // error apart from a service that returned no estimate.
                return -1L;
            }

            // Call the service.
            BusinessResult<long?> bRes = (ServiceInstance as IBackupService).GetEstimateSizeNextBackup(new DomainFilter(description), description.ContentType);
            if (!bRes.IsSuccess)
            {
                br.Merge(bRes);
            }

            return bRes.Value;
        }

        /// <summary>
        /// Gets the represented value of the differenciel contract of validation specified with a location.
        /// </summary>
        /// <param name="domainFilter">An instance of <see cref="DomainFilter"/> used to detect the main service representing the domain target.</param>
        /// <param name="location">Instance of <see cref="BackupLocation"/> used to know the target location.</param>
        /// <param name="br">A business result containing any error.</param>
        /// <returns>Returns true if the differenciel contract of validation is set.</returns>
        public bool GetValidationContract(DomainFilter domainFilter, BackupLocation location, out BusinessResult br)
        {
            br = new BusinessResult();

            DomainFilter myDomainFilter = domainFilter;

            // Get the current filter if not defined.
            if (domainFilter == null)
            {
                BackupFilter myBackupFilterToPass = PackageFilter as BackupFilter;
                if (myBackupFilterToPass != null)
                {
                    myDomainFilter = myBackupFilterToPass.DomainFilter;
                }
            }

            BusinessResult<bool> bRes = (ServiceInstance as IBackupService).GetValidationContract(myDomainFilter, location);
            if (!bRes.IsSuccess)
            {
                br.Merge(bRes);
            }

            return bRes.Value;
        }

        /// <summary>
        /// Sets the represented value of the differenciel contract of validation specified with a location.
        /// </summary>
        /// <param name="domainFilter">An instance of <see cref="DomainFilter"/> used to detect the main service representing the domain target.</param>
        /// <param name="location">Instance of <see cref="BackupLocation"/> used to know the target location.</param>
        /// <param name="br">A business result containing any error.</param>
        public void SetValidationContract(DomainFilter domainFilter, BackupLocation location, out BusinessResult br)
        {
            br = new BusinessResult();

            DomainFilter myDomainFilter = domainFilter;

            // Get the current filter if not defined.
            if (domainFilter == null)
            {
                BackupFilter myBackupFilterToPass = PackageFilter as BackupFilter;
                if (myBackupFilterToPass != null)
                {
                    myDomainFilter = myBackupFilterToPass.DomainFilter;
                }
            }

            BusinessResult<bool> bRes = (ServiceInstance as IBackupService).SetValidationContract(myDomainFilter, location);
            if (!bRes.IsSuccess)
            {
                br.Merge(bRes);
            }
        }

        /// <summary>
        /// Refactor the package file filter in order to complete informations on the client.
        /// </summary>
        /// <param name="packageFilter">The base filter to check from the client.</param>
        /// <returns>The package filter according to client environments.</returns>
        public BackupFilter CompletPackageFilter(PackageFilter packageFilter)
        {
            BusinessResult br = new BusinessResult();
            BusinessResult<BackupFilter> bRes = (ServiceInstance as IBackupService).CompletPackageFilter(packageFilter);
            // A failed call or a null value falls back to the argument cast as BackupFilter. That
            // fallback is null when the argument is another PackageFilter type.
            if (!bRes.IsSuccess || bRes.Value == null)
            {
                br.Merge(bRes);
                return packageFilter as BackupFilter;
            }

            return bRes.Value;
        }

        /// <summary>
        /// Control the existence of the database from the client side.
        /// </summary>
        /// <param name="applicationName">The name of the app.</param>
        /// <param name="idDomain">The identifier of the domain.</param>
        /// <param name="versionBase">The version of the database to restore.</param>
        /// <param name="dataSetLabel">The name of the database.</param>
        /// <returns>The result of the operation.</returns>
        public bool ExistDataBase(string applicationName, int idDomain, Version versionBase, string dataSetLabel)
        {
            BusinessResult<bool> bRes = (ServiceInstance as IBackupService).ExistDataBase(applicationName, idDomain, versionBase, dataSetLabel);
            // The Value is returned whatever the outcome of the call.
            return bRes.Value;
        }

        /// <summary>
        /// Gets remote backup to local.
        /// </summary>
        /// <param name="idProcess">The idenitfier of the process in progress.</param>
        /// <param name="genArgs">The captation arguments used to get the remote file.</param>
        /// <param name="br">A business result containing any error.</param>
        protected override void TransfertBackupToLocal(Guid idProcess, GenerateArgs genArgs, BusinessResult br)
        {
            // On s'assure d'être en local au moment d'initialiser la connexion.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();

            // On recherche si des backups sont en traitement.
            BusinessResult bRes = null;
            // The settings lookup needs a BackupDescription root. Any other root type keeps the
            // default turnover.
            BackupDescription backupDescr = genArgs.ContainerRootDescription as BackupDescription;
            BackupSettings backupSettings = null;
            if (backupDescr != null)
            {
                backupSettings = GetBackupSettings(new DomainFilter(backupDescr), out bRes);
            }

            // A turnover of 5 applies when the settings are unavailable or the call failed. bRes
            // is only null when backupSettings is also null, so the && never dereferences it.
            int turnover = 5;
            if (backupSettings != null && bRes.IsSuccess)
            {
                turnover = backupSettings.EndDomainTurnOver;
            }

            BackupFileInfo details = null;
            // DetectOldBackup returns the path of the backup to discard, or an empty value, and
            // fills details with its history entry.
            string fileName = BackupDescriptionHelper.DetectOldBackup(genArgs, turnover, br, ref details, false);

            // Pour les fichiers repérés en tant qu'anciens, on les supprime dans l'historique et .
            BusinessResult bResHist = null;
            // The file is deleted only when detection succeeded and the file is still on disk. Its
            // history entry is then marked Discarded.
            if (br.IsSuccess && !string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                File.Delete(fileName);
                UpdateHistory(details, new BackupStatusInfo(true, WorkStateProcessus.Discarded, null), out bResHist);
            }

            if (br.IsSuccess)
            {
                // The transfer starts only when nothing before it has failed.
                base.TransfertBackupToLocal(idProcess, genArgs, br);
            }

            // History update errors are merged only after the transfer, so a failed Discarded
            // update never prevents the transfer itself.
            br.Merge(bResHist);

            // Any failure, from detection, transfer or history, is recorded as an Error history
            // entry carrying br. details may still be null when nothing was detected.
            if (!br.IsSuccess)
            {
                bResHist = null;
                UpdateHistory(details, new BackupStatusInfo(true, WorkStateProcessus.Error, br), out bResHist);
                br.Merge(bResHist);
            }
        }

        /// <summary>
        /// Handles the Stored event of the backupLocationManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Data.Backup.BackupLocationStoredEventArgs"/> instance containing the event data.</param>
        protected override void BackupLocationManager_Stored(object sender, BackupLocationStoredEventArgs e)
        {
            // Only a successful store to an FTP location is recorded as a normal entry. Every
            // other case falls to the Error branch below.
            if (e.BR.IsSuccess && e.PackageFileInfo.Location.LocationKind == BackupLocationKind.Ftp)
            {
                base.BackupLocationManager_Stored(sender, e);

                // Enregistrement
                BusinessResult bResHist = null;
                // The base handler runs before the history entry is written, so its changes to
                // e.BR are part of the recorded status.
                UpdateHistory(new BackupFileInfo(e.PackageFileInfo.ContainerRootDescription, e.PackageFileInfo.Location, e.PackageFileInfo.FileName), new BackupStatusInfo(false, WorkStateProcessus.Discarded, e.BR), out bResHist);
                e.BR.Merge(bResHist);
            }
            else
            {
                // Enregistrement
                BusinessResult bResHist = null;
                // A store to a non-FTP location is recorded as Error even when e.BR reports
                // success.
                UpdateHistory(new BackupFileInfo(e.PackageFileInfo.ContainerRootDescription, e.PackageFileInfo.Location, e.PackageFileInfo.FileName), new BackupStatusInfo(true, WorkStateProcessus.Error, e.BR), out bResHist);
                e.BR.Merge(bResHist);
            }

            // Logging happens after the history result is merged, so the log includes history
            // update errors too.
            BackupDataProviderBase.AddResultToLog(e.BR);
        }

        /// <summary>
        /// Handles the ErrorStoring event of the backupLocationManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Data.Backup.BackupLocationErrorEventArgs"/> instance containing the event data.</param>
        protected override void BackupLocationManagerStoringError(object sender, BackupLocationErrorEventArgs e)
        {
            // The base handler runs first so the Error entry written below holds its result. The
            // history outcome is then merged back into e.BR.
            base.BackupLocationManagerStoringError(sender, e);

            // Enregistrement
            BusinessResult bResHist = null;
            UpdateHistory(new BackupFileInfo(e.PackageFileInfo.ContainerRootDescription, e.PackageFileInfo.Location, e.PackageFileInfo.FileName), new BackupStatusInfo(true, WorkStateProcessus.Error, e.BR), out bResHist);
            e.BR.Merge(bResHist);
        }
        #endregion
    }
}
