using System;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Package;
using Lanlavik.Data.Process;
using Lanlavik.Progiciel.Data.Backup;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Trace = Lanlavik.Diagnostics.Trace;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Base des fournisseurs de sauvegardes : une sauvegarde ou une restauration est un traitement du serveur, préparé,
    /// lancé puis suivi par son état ; le paquet d'une sauvegarde rangée en local descend vers le poste, celui d'une
    /// restauration depuis un dossier local monte vers le serveur.
    /// </summary>
    public abstract class BackupDataProviderBase : BusinessDataProviderBase, IBackupDataProviderBase
    {
        /// <summary>
        /// Délai entre deux lectures de l'état d'un traitement.
        /// </summary>
        protected static readonly TimeSpan ProcessPollingDelay = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Base du fournisseur : la configuration des services sera reprise de celle du singleton principal au premier appel.
        /// </summary>
        protected BackupDataProviderBase()
        {
            ChangeConfigNeed = true;
        }

        /// <summary>
        /// La configuration des services doit être reprise de celle du singleton principal avant le prochain appel.
        /// </summary>
        protected bool ChangeConfigNeed { get; set; }

        /// <summary>
        /// Service des sauvegardes.
        /// </summary>
        public abstract IBackupBaseService ServiceInstance { get; }

        /// <summary>
        /// Service des sauvegardes, opérations sans réponse.
        /// </summary>
        public abstract IBackupBaseOneWayService ServiceInstanceOneWay { get; }

        /// <summary>
        /// Service des sauvegardes, transferts de fichiers.
        /// </summary>
        public abstract IBackupBaseStreamingService ServiceInstanceTransfert { get; }

        /// <summary>
        /// Filtre des paquets recherchés.
        /// </summary>
        public PackageFilter PackageFilter { get; set; }

        /// <summary>
        /// Les données du domaine sont sur le site du client : configurations locale, autonome, réseau, client ou serveur.
        /// </summary>
        public bool UseLocalData
        {
            get
            {
                switch (ServiceProvider.Instance.CurrentConfigurationType)
                {
                    case ConfigurationType.Local:
                    case ConfigurationType.Standalone:
                    case ConfigurationType.Reseau:
                    case ConfigurationType.Client:
                    case ConfigurationType.Server:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Emplacements de sauvegarde déclarés.
        /// </summary>
        public BackupLocationCollection GetBackupLocations(ref BusinessResult br)
        {
            br = br ?? new BusinessResult();
            BusinessResult<BackupLocationCollection> result = ServiceInstance.GetBackupLocations();
            br.Merge(result);
            return result.Value;
        }

        /// <summary>
        /// Emplacement de sauvegarde du serveur.
        /// </summary>
        public BackupLocation GetBackupLocationServer(ref BusinessResult br)
        {
            br = br ?? new BusinessResult();
            BusinessResult<BackupLocation> result = ServiceInstance.GetBackupLocationServer();
            br.Merge(result);
            return result.Value;
        }

        /// <summary>
        /// Place libre de l'emplacement : lue sur le poste pour un dossier local, demandée au serveur sinon.
        /// </summary>
        public long GetAvailableSpace(BackupLocation location, ref BusinessResult br)
        {
            br = br ?? new BusinessResult();
            if (location != null && location.LocationKind == BackupLocationKind.Local)
            {
                return WorkSpaceManager.GetFreeSpace(location, br);
            }

            BusinessResult<long> result = ServiceInstance.GetAvailableSpace(location);
            br.Merge(result);
            return result.Value;
        }

        /// <summary>
        /// Contrôle la place de travail du serveur pour la sauvegarde <paramref name="description"/>.
        /// </summary>
        public void ControlFreeSpaceForWorking(ContainerRootDescription description, ref BusinessResult br)
        {
            br = br ?? new BusinessResult();
            br.Merge(ServiceInstance.ControlFreeSpaceForWorking(description));
        }

        /// <summary>
        /// Génère la sauvegarde : le serveur la produit ; rangée en local, son paquet descend ensuite vers le poste.
        /// </summary>
        public void Generate(GenerateArgs genArgs, IBackupProcessMonitor monitor, ref BusinessResult br)
        {
            br = br ?? new BusinessResult();
            Requires.NotNull(genArgs, "genArgs");
            ChangeConfigNeed = true;
            if (monitor != null)
            {
                monitor.Start(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.BackupInProgress", CultureInfo.CurrentUICulture));
            }

            Guid idProcess = Guid.NewGuid();
            try
            {
                br.Merge(ServiceInstance.CreateBackupProcess(idProcess, genArgs));
                if (br.IsSuccess)
                {
                    ServiceInstanceOneWay.StartProcess(idProcess);
                    WaitForProcess(idProcess, monitor, br);
                }

                if (br.IsSuccess)
                {
                    if (genArgs.LocationToStoreBackup != null && genArgs.LocationToStoreBackup.LocationKind == BackupLocationKind.Local)
                    {
                        TransfertBackupToLocal(idProcess, genArgs, br);
                    }
                    else
                    {
                        BusinessResult<PackageFileInfo> package = ServiceInstance.GetProcessPackage(idProcess);
                        br.Merge(package);
                        if (package.IsSuccess && package.Value != null)
                        {
                            BackupLocationStoredEventArgs stored = new BackupLocationStoredEventArgs(package.Value, new BusinessResult());
                            BackupLocationManager_Stored(this, stored);
                            br.Merge(stored.BR);
                        }
                    }
                }
            }
            catch (CommunicationException exception)
            {
                br.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.InternalErrorBackup", exception.Message);
            }
            finally
            {
                if (monitor != null)
                {
                    monitor.End(br);
                }
            }
        }

        /// <summary>
        /// Restaure la sauvegarde : le traitement est préparé, le paquet d'un dossier local monte vers le serveur, puis le
        /// serveur restaure.
        /// </summary>
        public void Restore(RestoreArgs restArgs, IBackupProcessMonitor monitor, ref BusinessResult br)
        {
            br = br ?? new BusinessResult();
            if (restArgs == null || restArgs.BackupFileInfo == null)
            {
                br.AddError(BusinessErrorKinds.BackupServices.RestoreArgsIncorrect, ResourceTypes.Framework, "Backup.Common.InvalidBackupFileNameErrorMessage");
                return;
            }

            ChangeConfigNeed = true;
            if (monitor != null)
            {
                monitor.Start(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.RestoreInProgress", CultureInfo.CurrentUICulture));
            }

            Guid idProcess = Guid.NewGuid();
            try
            {
                BusinessResult created;
                InternalCreateRestoreProcess(idProcess, restArgs, out created);
                br.Merge(created);

                if (br.IsSuccess && restArgs.BackupFileInfo.Location != null && restArgs.BackupFileInfo.Location.LocationKind == BackupLocationKind.Local)
                {
                    using (FileStream content = File.OpenRead(restArgs.BackupFileInfo.FileName))
                    {
                        ServiceInstanceTransfert.UploadPackage(new BackupPackageUploadMessage { IdProcess = idProcess, Content = content });
                    }
                }

                if (br.IsSuccess)
                {
                    ServiceInstanceOneWay.StartProcess(idProcess);
                    WaitForProcess(idProcess, monitor, br);
                }
            }
            catch (Exception exception) when (exception is CommunicationException || exception is IOException || exception is UnauthorizedAccessException)
            {
                br.AddError(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase, ResourceTypes.Framework, "Backup.Common.InternalErrorBackup", exception.Message);
            }
            finally
            {
                if (monitor != null)
                {
                    monitor.End(br);
                }
            }
        }

        /// <summary>
        /// Paquets de l'emplacement : lus dans le dossier pour un emplacement local, demandés au serveur sinon ; chaque
        /// paquet qui ne passe pas le filtre porte ses raisons dans <see cref="PackageFileInfo.FilterResult"/>.
        /// </summary>
        public PackageFileInfoCollection ResearchMatchBackupsFrom(BackupLocation location, PackageFilter filter, bool recursiveSearch, string fileName, out BusinessResult br)
        {
            br = new BusinessResult();
            PackageFilter packageFilter = filter ?? PackageFilter;
            PackageFileInfoCollection packages = new PackageFileInfoCollection();
            if (location == null)
            {
                br.AddError(BusinessErrorKinds.BackupServices.RestoreArgsIncorrect, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
                return packages;
            }

            if (location.LocationKind == BackupLocationKind.Local)
            {
                try
                {
                    foreach (BackupFileInfo package in BackupDescriptionHelper.ReadPackages(location, location.Description.Path, recursiveSearch, fileName))
                    {
                        packages.Add(package);
                    }
                }
                catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is ArgumentException)
                {
                    br.AddError(BusinessErrorKinds.BackupServices.RestoreArgsIncorrect, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage", exception.Message);
                }
            }
            else
            {
                BusinessResult<PackageFileInfoCollection> found = ServiceInstance.ResearchMatchBackupsFrom(location, packageFilter, recursiveSearch, fileName);
                br.Merge(found);
                if (found.Value != null)
                {
                    packages = found.Value;
                }
            }

            if (packageFilter != null)
            {
                foreach (PackageFileInfo package in packages)
                {
                    BusinessResult passed = packageFilter.PassFilter(package.ContainerRootDescription);
                    package.FilterResult = passed.AllErrors().Count > 0 ? passed.GetAllViolationMessages() : null;
                }
            }

            return packages;
        }

        /// <summary>
        /// Prépare sur le serveur le traitement de restauration <paramref name="idProcess"/>.
        /// </summary>
        protected virtual void InternalCreateRestoreProcess(Guid idProcess, RestoreArgs restArgs, out BusinessResult br)
        {
            br = new BusinessResult();
            br.Merge(ServiceInstance.CreateRestoreProcess(idProcess, restArgs));
        }

        /// <summary>
        /// Descend vers le dossier local de <paramref name="genArgs"/> le paquet produit par le traitement <paramref name="idProcess"/>.
        /// </summary>
        protected virtual void TransfertBackupToLocal(Guid idProcess, GenerateArgs genArgs, BusinessResult br)
        {
            BusinessResult<PackageFileInfo> package = ServiceInstance.GetProcessPackage(idProcess);
            br.Merge(package);
            if (!package.IsSuccess || package.Value == null)
            {
                return;
            }

            string target = Path.Combine(genArgs.LocationToStoreBackup.Description.Path, Path.GetFileName(package.Value.FileName));
            PackageFileInfo stored = new PackageFileInfo(package.Value.ContainerRootDescription, genArgs.LocationToStoreBackup, target);
            BusinessResult storeResult = new BusinessResult();
            try
            {
                using (Stream source = ServiceInstanceTransfert.DownloadPackage(idProcess))
                using (FileStream destination = File.Create(target))
                {
                    source.CopyTo(destination);
                }

                BackupLocationManager_Stored(this, new BackupLocationStoredEventArgs(stored, storeResult));
            }
            catch (Exception exception) when (exception is CommunicationException || exception is IOException || exception is UnauthorizedAccessException)
            {
                storeResult.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage", exception.Message);
                BackupLocationManagerStoringError(this, new BackupLocationErrorEventArgs(stored, storeResult));
            }

            br.Merge(storeResult);
        }

        /// <summary>
        /// Paquet rangé dans son emplacement : rangé dans un dossier local, le fichier doit s'y trouver.
        /// </summary>
        protected virtual void BackupLocationManager_Stored(object sender, BackupLocationStoredEventArgs e)
        {
            if (e.PackageFileInfo != null && e.PackageFileInfo.Location != null && e.PackageFileInfo.Location.LocationKind == BackupLocationKind.Local
                && !File.Exists(e.PackageFileInfo.FileName))
            {
                e.BR.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.InvalidPathErrorMessage");
            }
        }

        /// <summary>
        /// Paquet non rangé : l'erreur est tracée.
        /// </summary>
        protected virtual void BackupLocationManagerStoringError(object sender, BackupLocationErrorEventArgs e)
        {
            AddResultToLog(e.BR);
        }

        /// <summary>
        /// Trace les violations d'un résultat en échec.
        /// </summary>
        protected static void AddResultToLog(BusinessResult br)
        {
            if (br != null && !br.IsSuccess)
            {
                foreach (BusinessViolation violation in br.AllViolations())
                {
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "ViolationError : {0} => {1}", violation.ErrorKind, violation.Message));
                }
            }
        }

        /// <summary>
        /// Suit l'état du traitement <paramref name="idProcess"/> jusqu'à sa fin et reporte son résultat dans <paramref name="br"/>.
        /// </summary>
        private void WaitForProcess(Guid idProcess, IBackupProcessMonitor monitor, BusinessResult br)
        {
            WorkStateProcessus lastState = WorkStateProcessus.Newed;
            while (true)
            {
                BusinessResult<BackupStatusInfo> status = ServiceInstance.GetProcessStatus(idProcess);
                if (!status.IsSuccess || status.Value == null)
                {
                    br.Merge(status);
                    if (br.IsSuccess)
                    {
                        br.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.InternalErrorBackup");
                    }

                    return;
                }

                WorkStateProcessus state = status.Value.State;
                switch (state)
                {
                    case WorkStateProcessus.Finished:
                        br.Merge(status.Value.Result);
                        return;
                    case WorkStateProcessus.Error:
                    case WorkStateProcessus.Cancelled:
                    case WorkStateProcessus.Discarded:
                        br.Merge(status.Value.Result);
                        if (br.IsSuccess)
                        {
                            br.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.InternalErrorBackup");
                        }

                        return;
                }

                if (monitor != null && state != lastState)
                {
                    monitor.Progress(state.ToString());
                }

                lastState = state;
                Thread.Sleep(ProcessPollingDelay);
            }
        }
    }
}
