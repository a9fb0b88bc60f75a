using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Backup;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Package;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Backup;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Rights;
using Trace = Lanlavik.Diagnostics.Trace;

namespace Lanlavik.Progiciel.Backup
{
    /// <summary>
    /// INTERNAL PURPOSE
    /// Manage Backup Process
    /// - BackupManager is a class :
    ///     - That uses BackupController to determinate the Way the backup or restore is launched (Interface graphique or Console)
    ///     - That uses BackupService object to manage backup parameters.
    /// </summary>
    public class BackupManager : DescriptableObjectContextOwnerBase
    {
        #region IBackupController

        /// <summary>
        /// Provide an instance of <see cref="IBackupController"/>. 
        /// </summary>
        public static RefObjectDescription<IBackupController> ControllerDescription = new RefObjectDescription<IBackupController>();

        #endregion

        #region IBackupDataProvider

        /// <summary>
        /// Reference to the backup export File drive
        /// </summary>
        public static RefObjectDescription<IBackupDataProvider> BackupDataProviderDescription = new RefObjectDescription<IBackupDataProvider>();

        #endregion

        #region ApplicationInitializationDataProviderDescription
        /// <summary>
        /// Reference to the application configuration usefully's for a some treatment.
        /// </summary>
        public static RefObjectDescription<IApplicationInitializationDataProvider> ApplicationInitializationDataProviderDescription = new RefObjectDescription<IApplicationInitializationDataProvider>();
        #endregion

        /// <summary>
        /// Auto wrap Backup Context.
        /// </summary>
        public BackupContext CurrentBackupContext { get; set; }

        /// <summary>
        /// Auto wrap backup kind that is launch.
        /// </summary>
        public BackupTriggerType TriggerType { get; set; }

        /// <summary>
        /// Auto wrap the type of content to manage.
        /// </summary>
        public BackupContentType ContentType { get; set; }

        /// <summary>
        /// Auto wrap the type of restore to manage.
        /// </summary>
        public bool RestoreNewDomain { get; set; }

        /// <summary>
        /// Get a new instance of <see cref="IBackupDataProvider"/>
        /// </summary>
        public IBackupDataProvider DataProvider
        {
            get
            {
                // A new instance is resolved from the static description on every read, so a
                // provider configured through one read may not be the one returned by the next.
                return InstanceFor(BackupDataProviderDescription);
            }
        }

        /// <summary>
        /// Get a new instance of <see cref="IBackupController"/>
        /// </summary>
        public IBackupController Controller
        {
            get
            {
                // A new instance is resolved on each read. The static methods set the description
                // before reading this.
                return InstanceFor(ControllerDescription);
            }
        }

        #region Methods

        /// <summary>
        /// Generate the export.
        /// </summary>
        public BusinessResult<bool> Generate()
        {
            // Without a controller there is no way to collect arguments or report results, so the
            // call fails with an exception instead of returning a result.
            IBackupController ctrl = InstanceFor(ControllerDescription);

            if (ctrl == null)
            {
                throw new PackageException(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.InternalErrorBackup", CultureInfo.CurrentUICulture));
            }

            //Obtaining the configuration arguments for the backup.
            GenerateArgs args = new GenerateArgs();
            // The backup description is built from the current context's domain filter, so
            // CurrentBackupContext must be set before this method is called.
            args.ContainerRootDescription = new BackupDescription(CurrentBackupContext.DomainFilter, TriggerType, ContentType);

            // Create the configuration.
            ArgsHelper.CreateDefaultDescription(args);

            BusinessResult<bool> result = ctrl.GenerateArgs(args);
            // A successful result with Value false means the controller chose not to go on, for
            // example because the user cancelled. In that case nothing is generated and the result
            // is returned as it is.
            if (result.IsSuccess && result.Value)
            {
                // The violations of the real generation are merged into the result of the argument
                // step. Value is then overwritten so that it reads true only when both steps
                // succeeded.
                result.Merge(Generate(args));

                // Match validation to the result of backup.
                result.Value = result.IsSuccess;
            }

            return result;
        }

        /// <summary>
        /// Generate the export backup, with your proper <see cref="GenerateArgs"/>
        /// </summary>
        public BusinessResult Generate(GenerateArgs genArgs)
        {
            if (genArgs == null)
            {
                throw new BackupException(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.InternalErrorBackup", CultureInfo.CurrentUICulture));
            }

            IBackupController ctrl = InstanceFor(ControllerDescription);

            if (ctrl == null)
            {
                throw new BackupException(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.InternalErrorBackup", CultureInfo.CurrentUICulture));
            }

            Type ctrlType = ctrl.GetType();
            string ctrlName = null;
            if (ctrlType != null)
            {
                ctrlName = ctrlType.Name;
            }
            // Only a controller whose type name is "UIBackupController", compared ignoring case,
            // keeps the user destination from the arguments; any other controller has it forced to
            // None, so console, startup, exit and background runs never send the backup to a
            // user-chosen destination.
            if (ctrlName != null && !ctrlName.Equals("UIBackupController", StringComparison.InvariantCultureIgnoreCase))
            {
                genArgs.UserDestination = BackupUserDestination.None;
            }

            // A location to store the backup is required. Callers either let the controller choose
            // one or set it themselves, as the extranet method does.
            if (genArgs == null || !(genArgs.ContainerRootDescription is BackupDescription) || genArgs.LocationToStoreBackup == null)
            {
                throw new BackupException(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.InternalErrorBackup", CultureInfo.CurrentUICulture));
            }

            var result = new BusinessResult();

            try
            {
                // The free-space check runs before generation and fills the same result.
                // Generation only starts if the check left the result successful.
                DataProvider.ControlFreeSpaceForWorking(genArgs.ContainerRootDescription, ref result);

                if (result.IsSuccess)
                {
                    DataProvider.Generate(genArgs, ctrl.ProcessMonitor, ref result);
                }
            }
            finally
            {
                // This runs in the finally block, so the controller receives the result and the
                // violations are logged even when the free-space check or the generation throws; a
                // throw from here replaces any exception already in flight.
                ctrl.ThrowBusinessResult(result);
                // This is logged after the controller has seen the result. See AddResultToLog for
                // which results are written.
                AddResultToLog(result);
            }

            return result;
        }

        /// <summary>
        /// Restore the export
        /// </summary>
        public BusinessResult<bool> Restore()
        {
            IBackupController controller = InstanceFor(ControllerDescription);

            if (controller == null)
            {
                throw new BackupException(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.InternalErrorBackup", CultureInfo.CurrentUICulture));
            }

            var result = new BusinessResult<bool>();

            var restArgs = new RestoreArgs(RestoreNewDomain);
            // This starts as a successful null version. Both branches below replace it.
            BusinessResult<Version> result2 = new BusinessResult<Version> { Value = null };

            // For a new domain no server connection is established yet, so the highest version
            // among the available SQL Server instances is used. Otherwise the version of the
            // current connection is used.
            if (RestoreNewDomain)
            {
                // Getting the latest SQL Version if the Restore new domain
                result2 = GetVersionMaxDataSource();
            }
            else
            {
                // Getting the SQl Version if the Connexion established
                result2 = GetVersionCurrentDataSource();
            }

            result.Merge(result2);

            // A failed version lookup does not stop the restore here. Its violations are already
            // merged, so the IsSuccess check below skips the actual restore while the controller
            // is still asked for its arguments.
            if (result2.IsSuccess)
            {
                // The domain filter is rebuilt with the same fields plus the database server
                // version found above. The data provider's filter, when it is a BackupFilter, gets
                // the same instance, so the restore works against that version.
                CurrentBackupContext.DomainFilter = new DomainFilter(CurrentBackupContext.DomainFilter.RadicalApplication, CurrentBackupContext.DomainFilter.VersionApplication, CurrentBackupContext.DomainFilter.ClientIdentity, CurrentBackupContext.DomainFilter.IdDomain, CurrentBackupContext.DomainFilter.DatasetLabel, result2.Value);
                BackupFilter backupFilter = DataProvider.PackageFilter as BackupFilter;

                if (backupFilter != null)
                {
                    backupFilter.DomainFilter = CurrentBackupContext.DomainFilter;
                }
            }

            // The controller's Value replaces the earlier one. Only a successful merged result
            // with Value true leads to the real restore.
            BusinessResult<bool> result4 = controller.RestoreArgs(restArgs);
            result.Merge(result4);
            result.Value = result4.Value;

            if (result.IsSuccess && result.Value)
            {
                // Value is overwritten again from the merged success of the restore itself.
                result.Merge(Restore(restArgs));

                // Match validation to the result of backup.
                result.Value = result.IsSuccess;
            }

            return result;
        }

        /// <summary>
        /// Restore the export
        /// </summary>
        private BusinessResult Restore(RestoreArgs restArgs)
        {
            // The controller is resolved again from the static description, so it may be a
            // different instance from the one that produced the arguments.
            IBackupController ctrl = InstanceFor(ControllerDescription);

            if (ctrl == null)
            {
                throw new PackageException(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.InternalErrorBackup", CultureInfo.CurrentUICulture));
            }

            var result = new BusinessResult();

            try
            {
                // The flag passed to the RestoreArgs constructor is written again here from the
                // current property, so the data provider always sees the manager's value.
                restArgs.RestoreNewDomain = RestoreNewDomain;

                // The result is new at this point, so this check always passes. The data provider
                // is the only source of violations here.
                if (result.IsSuccess)
                {
                    DataProvider.Restore(restArgs, ctrl.ProcessMonitor, ref result);
                }
            }
            finally
            {
                ctrl.ThrowBusinessResult(result);
                AddResultToLog(result);
            }

            return result;
        }

        /// <summary>
        /// Get the datasource version
        /// </summary>
        private BusinessResult<Version> GetVersionMaxDataSource()
        {
            var result = new BusinessResult<Version>();
            result.Value = null;

            var start = InstanceFor(ApplicationInitializationDataProviderDescription);
            // When no initialization data provider is resolved, the result stays successful with a
            // null version. Restore() then rebuilds the domain filter with a null version.
            if (start != null)
            {
                BusinessResult<ReadOnlyCollection<SqlServerInstance>> sqlInstance = start.GetSqlServerInstances();
                // A null result, a failure, a null list or an empty list all lead here. A lookup
                // that reported success without any instance still gets an explicit error, so the
                // caller never sees success with a null version.
                if (sqlInstance == null || !sqlInstance.IsSuccess || sqlInstance.Value == null || sqlInstance.Value.Count() == 0)
                {
                    if (sqlInstance == null)
                    {
                        sqlInstance = new BusinessResult<ReadOnlyCollection<SqlServerInstance>>();
                    }

                    // A failed lookup keeps its own violations. Only an apparently successful
                    // result gets the generic "no instance to restore" error added.
                    if (sqlInstance.IsSuccess)
                    {
                        sqlInstance.Violations.Add(BusinessErrorKinds.BackupServices.NoDataSourceToRestoreError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.Common.NoInstanceSqlToRestoreBaseError");
                    }

                    result.Merge(sqlInstance);
                }
                else
                {
                    // The highest version across all reported instances is used.
                    SqlServerInstanceCollection instancesList = new SqlServerInstanceCollection(sqlInstance.Value);
                    result.Value = instancesList.GetMaxVersion;
                }
            }

            return result;
        }

        /// <summary>
        /// Get the datasource version
        /// </summary>
        private BusinessResult<Version> GetVersionCurrentDataSource()
        {
            var result = new BusinessResult<Version>();
            result.Value = null;

            var start = InstanceFor(ApplicationInitializationDataProviderDescription);
            if (start != null)
            {
                BusinessResult<SqlServerInstance> sqlInstance = start.GetCurrentSqlServerInstance();
                // Same rule as for the maximum version: any missing or failed instance turns into
                // an error, and success always carries the instance version.
                if (sqlInstance == null || !sqlInstance.IsSuccess || sqlInstance.Value == null)
                {
                    if (sqlInstance == null)
                    {
                        sqlInstance = new BusinessResult<SqlServerInstance>();
                    }

                    if (sqlInstance.IsSuccess)
                    {
                        sqlInstance.Violations.Add(BusinessErrorKinds.BackupServices.NoDataSourceToRestoreError, BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.Common.NoInstanceSqlToRestoreBaseError");
                    }

                    result.Merge(sqlInstance);
                }
                else
                {
                    // The version is taken from the instance of the current connection.
                    result.Value = sqlInstance.Value.Version;
                }
            }

            return result;
        }

        /// <summary>
        /// Permit management of backup services
        /// </summary>
        /// <param name="rights">Full right of User</param>
        /// <returns>Management Result</returns>
        public BusinessResult ManageBackupSettings(RightType rights)
        {
            // If a controller exists and returns null, the caller receives null.
            BusinessResult manageSettingsResult = null;
            IBackupController ctrl = InstanceFor(ControllerDescription);

            if (ctrl != null)
            {
                manageSettingsResult = ctrl.ManageBackupSettings(rights);

                // Only a failed result is handed to the controller to be thrown or shown. A null
                // result from the controller is returned to the caller as null.
                if (manageSettingsResult != null && !manageSettingsResult.IsSuccess)
                {
                    ctrl.ThrowBusinessResult(manageSettingsResult);
                }
            }
            else
            {
                // Without a resolved controller, no exception is thrown. An error result is
                // returned instead.
                manageSettingsResult = new BusinessResult();
                manageSettingsResult.Violations.Add(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, BusinessViolationLevel.Error, ResourceTypes.Framework, "Backup.Common.InternalErrorBackup");
            }

            return manageSettingsResult;
        }

        #endregion
        #region Internal Methods

        private void AddResultToLog(BusinessResult br)
        {
            // Only failed results are logged, one trace line per violation, including nested ones
            // as returned by AllViolations.
            if (br != null && !br.IsSuccess)
            {
                foreach (BusinessViolation br2 in br.AllViolations())
                {
                    Trace.WriteLine(
                        String.Format(CultureInfo.CurrentCulture, "ViolationError : {0} => {1}",
                                      br2.ErrorKind,
                                      br2.Message));
                }
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Permit management of backup services
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam>
        /// <param name="backupControllerDescription">Description of the backup controller</param>
        /// <param name="currentBackupContext">The BackupContext</param>
        /// <param name="rights">Full user right"/></param>
        /// <returns>Management Result</returns>
        public static BusinessResult ManageBackupSettings<T>(IObjectDescription<T> backupControllerDescription, BackupContext currentBackupContext, RightType rights) where T : IBackupController
        {
            // Only PackageException is converted into a result. Other exceptions propagate.
            try
            {
                var result = new BusinessResult<bool>();

                // Both the general backup right and write access on settings management are
                // required. Read-only access to settings management is refused.
                if (BackupFunctions.BackupFunction.RightType == RightType.None
                    || BackupFunctions.RightManageBackupSettingsFunction.RightType != RightType.Update)
                {
                    result.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.NoRightsForSvgSettingsErrorMessage");

                    return result;
                }

                var manager = new BackupManager();

                // The descriptions are static, so this redirects every BackupManager in the
                // process to these implementations. It must happen before DataProvider or
                // Controller is read below.
                ControllerDescription.TranslateFor(backupControllerDescription);
                BackupDataProviderDescription.TranslateFor(BackupDataProvider.Description);

                // Configuration of the PackageFilter
                manager.DataProvider.PackageFilter = new BackupFilter
                {
                    DomainFilter = currentBackupContext.DomainFilter
                };
                (manager.DataProvider.PackageFilter as BackupFilter).RestoreBackupPredicate = currentBackupContext.RestoreBackupPredicate;

                // A settings run is treated as a user-triggered backup.
                manager.ContentType = BackupContentType.Backup;
                manager.TriggerType = BackupTriggerType.User;
                manager.CurrentBackupContext = currentBackupContext;
                result.Merge(manager.ManageBackupSettings(rights));

                return result;
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        /// Manage the "domain" backup generation. Permit to manage the background process with specific information from webconfig.
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam>
        /// <param name="backupControllerDescription">The description of the bakup controller</param>
        /// <param name="currentBackupContext">The context backup</param>
        /// <returns>The result of the operation</returns>
        public static BusinessResult<bool> GenerateBackupCommandLine<T>(IObjectDescription<T> backupControllerDescription,

            BackupContext currentBackupContext)
            where T : IBackupController
        {
            try
            {
                // A command line run counts as an application start trigger.
                return GenerateBackupDomain(backupControllerDescription, currentBackupContext, BackupTriggerType.ApplicationStart);
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        /// Manage the "domain" backup generation. Return BackupResult object. User triggered.
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam>
        /// <param name="backupControllerDescription">The description of the bakup controller</param>
        /// <param name="currentBackupContext">The context backup</param>
        /// <returns>The result of the operation</returns>
        public static BusinessResult<bool> GenerateUserBackupDomain<T>(IObjectDescription<T> backupControllerDescription,

            BackupContext currentBackupContext)
            where T : IBackupController
        {
            try
            {
                // The user trigger is passed on and keeps the normal settings checks.
                return GenerateBackupDomain(backupControllerDescription, currentBackupContext, BackupTriggerType.User);
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        /// Manage the "domain" backup generation. Return BackupResult object
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam> 
        /// <param name="backupControllerDescription">The description of the bakup controller</param>
        /// <param name="currentBackupContext">The context backup</param>
        /// <returns>The result of the operation</returns>
        public static BusinessResult<bool> GenerateBackupEndDomain<T>(IObjectDescription<T> backupControllerDescription,
            BackupContext currentBackupContext)
            where T : IBackupController
        {
            try
            {
                // The exit trigger enables the BackupEndDomain checks in GenerateBackupDomain.
                return GenerateBackupDomain(backupControllerDescription, currentBackupContext, BackupTriggerType.ApplicationExit);
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        /// Manage the "domain" backup generation. Return BackupResult object
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam> 
        /// <param name="backupControllerDescription">The description of the bakup controller</param>
        /// <param name="currentBackupContext">The context backup</param>
        /// <param name="triggerType">Which type of trigger is asking for the generation</param>
        /// <returns>The result of the operation</returns>
        private static BusinessResult<bool> GenerateBackupDomain<T>(IObjectDescription<T> backupControllerDescription,
            BackupContext currentBackupContext, BackupTriggerType triggerType)
            where T : IBackupController
        {
            BackupManager manager = new BackupManager();

            // Initialization data is also configured here, so the version lookups during a restore
            // can resolve a provider.
            ControllerDescription.TranslateFor(backupControllerDescription);
            BackupDataProviderDescription.TranslateFor(BackupDataProvider.Description);
            ApplicationInitializationDataProviderDescription.TranslateFor(ApplicationInitializationDataProvider.Description);

            return GenerateBackupDomain(manager, currentBackupContext, triggerType);
        }

        /// <summary>
        /// Manage the "domain" backup generation. Return BackupResult object
        /// </summary>
        /// <param name="manager">The manager of the generation</param>
        /// <param name="currentBackupContext">The context backup</param>
        /// <param name="triggerType">Which type of trigger is asking for the generation</param>
        /// <returns>The result of the operation</returns>
        private static BusinessResult<bool> GenerateBackupDomain(BackupManager manager, BackupContext currentBackupContext, BackupTriggerType triggerType)
        {
            // Business Result.
            var result = new BusinessResult<bool>();

            // Generating requires any backup right other than none plus write access on the
            // generate function. Read-only access is refused with an error result instead of an
            // exception.
            if (BackupFunctions.BackupFunction.RightType == RightType.None
                || BackupFunctions.RightGenerateBackupFunction.RightType != RightType.Update)
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.NoRightsForBackupSvgErrorMessage");

                return result;
            }

            // Configuration of the PackageFilter
            manager.DataProvider.PackageFilter = new BackupFilter
            {
                DomainFilter = currentBackupContext.DomainFilter
            };
            (manager.DataProvider.PackageFilter as BackupFilter).RestoreBackupPredicate = currentBackupContext.RestoreBackupPredicate;

            BusinessResult finalResult = null;
            // Lecture des parametres de Backup
            BackupSettings backupSettings = manager.DataProvider.GetBackupSettings(currentBackupContext.DomainFilter, out finalResult);
            result.Merge(finalResult);

            // Le +backup n'est lancé que s'il est "Active"
            // mais aussi si l'action est AUTORISEE
            bool b = true;

            // An exit-triggered backup runs only on local data, only when the settings allow
            // BackupEndDomain, and only when that backup is active. For any other trigger, b stays
            // true.
            if (triggerType == BackupTriggerType.ApplicationExit)
            {
                if (manager.DataProvider.UseLocalData)
                {
                    if (backupSettings != null)
                    {
                        b = (((backupSettings.AuthorizedActions & BackupAuthorizedActions.BackupEndDomain) == BackupAuthorizedActions.BackupEndDomain) && backupSettings.IsEndDomainBackupActive);
                    }
                    else if (result.IsSuccess)
                    {
                        throw new BackupException("No settings found.");
                    }
                }
                else
                {
                    // With non-local data an exit-triggered backup is always skipped. The result
                    // can then be successful with Value false.
                    b = false;
                }
            }

            // Missing settings also skip the generation for every trigger. The result is returned
            // with Value false and with no error of its own.
            if (b && backupSettings != null && result.IsSuccess)
            {
                manager.ContentType = BackupContentType.Backup;
                manager.TriggerType = triggerType;
                manager.CurrentBackupContext = currentBackupContext;

                // The manager's properties must be set before Generate(), which builds the backup
                // description from the context, the trigger and the content type.
                var resultGenerateBackupDomain = manager.Generate();
                result.Merge(resultGenerateBackupDomain);
                result.Value = resultGenerateBackupDomain.Value;
            }

            return result;
        }

        /// <summary>
        /// Manage the "domain" backup generation. Return BackupResult object
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam> 
        /// <param name="backupControllerDescription">The description of the bakup controller</param>
        /// <param name="currentBackupContext">The context backup</param>
        /// <param name="userName">The user login</param>
        /// <returns>The result of the operation</returns>
        public static BusinessResult<bool> GenerateBackupDomainToExtranet<T>(
            IObjectDescription<T> backupControllerDescription,
            BackupContext currentBackupContext, string userName)
            where T : IBackupController
        {
            try
            {
                // Business Result.
                var result = new BusinessResult<bool>();

                // Sending to the extranet needs its own write right on top of any backup right
                // other than none.
                if (BackupFunctions.BackupFunction.RightType == RightType.None
                    || BackupFunctions.RightGenerateBackupToExtranetFunction.RightType != RightType.Update)
                {
                    result.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.NoRightsForExtranetBackupSvgErrorMessage");

                    return result;
                }

                BackupManager manager = new BackupManager();

                ControllerDescription.TranslateFor(backupControllerDescription);
                BackupDataProviderDescription.TranslateFor(BackupDataProvider.Description);

                // Configuration of the PackageFilter
                manager.DataProvider.PackageFilter = new BackupFilter
                {
                    DomainFilter = currentBackupContext.DomainFilter,
                };
                manager.ContentType = BackupContentType.Backup;
                manager.TriggerType = BackupTriggerType.User;
                manager.CurrentBackupContext = currentBackupContext;

                // Configuration pour le backup
                var genArgs = new GenerateArgs();
                genArgs.ContainerRootDescription = new BackupDescription(manager.CurrentBackupContext.DomainFilter,
                    manager.TriggerType, manager.ContentType);
                // The user name is set before the default description is built, so it becomes part
                // of the description passed to generation.
                genArgs.ContainerRootDescription.UserName = userName;

                // Creation de la configuration
                ArgsHelper.CreateDefaultDescription(genArgs);

                // Creation d'une description de backup d'un domaine
                ArgsHelper.UpdateDescriptionForDomainBackup(genArgs);

                // Application des valeurs utilisateurs
                genArgs.ReplaceOldBackup = true;

                //Write backup to the backup directory. Locale file.
                BusinessResult finalResult = null;
                // The location is cleared first, so it is only set when the configured backup
                // locations could be read and at least one exists.
                genArgs.LocationToStoreBackup = null;
                BackupLocationCollection backupLocationCollection = manager.DataProvider.GetBackupLocations(ref finalResult);
                result.Merge(finalResult);
                if (result.IsSuccess && backupLocationCollection != null && backupLocationCollection.Count > 0)
                {
                    // A fresh local location is built for each call. The configured locations are
                    // not used except to check that there is at least one.
                    genArgs.LocationToStoreBackup = new BackupLocation(Guid.NewGuid(), BackupLocationKind.Local, new BackupLocationDescriptionPath("Chemin local pour envoi eu SL", ".", @"C:\LocalExtranet"));
                }

                if (genArgs.LocationToStoreBackup == null)
                {
                    throw new BackupException("The destination 'Extranet' isn't found.");
                }

                // Appel du backup
                result.Merge(manager.Generate(genArgs));

                // Match validation to the result of backup.
                result.Value = result.IsSuccess;

                return result;
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        /// Manage the "domain" backup generation. Permit to manage the background process with specific information from webconfig.
        /// </summary>
        /// <param name="currentBackupContext">The context backup</param>
        /// <param name="applicationProperties">The informations about the process</param>
        /// <returns>The result of the operation</returns>
        public static BusinessResult<bool> GenerateBackupDomain(BackupContext currentBackupContext,
            BackupArgs applicationProperties)
        {
            try
            {
                BackupManager manager = new BackupManager();

                ControllerDescription.TranslateFor(BackupController.Description);
                BackupDataProviderDescription.TranslateFor(BackupDataProvider.Description);
                ApplicationInitializationDataProviderDescription.TranslateFor(ApplicationInitializationDataProvider.Description);

                // The properties from the caller can only be applied when the resolved controller
                // is a BackupController. Any other controller runs without them.
                var backupCtrl = manager.Controller as BackupController;

                if (backupCtrl != null)
                {
                    backupCtrl.Properties = applicationProperties;
                }

                // Background runs pass through the same rights check and settings checks as user
                // runs. The trigger type is the only difference.
                return GenerateBackupDomain(manager, currentBackupContext, BackupTriggerType.BackgroundProcess);
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        /// Manage the "domain" backup restoration. Permit to manage the background process with specific informations from commandLine.
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam>
        /// <param name="backupControllerDescription">The Backup Controller description</param>
        /// <param name="currentBackupContext">The context backup</param>
        /// <param name="newDomain">The boolean determined if the backup is restore to new domain or not</param>
        /// <returns>The result of the operation</returns>
        public static BusinessResult<bool> RestoreBackupCommandLine<T>(

            IObjectDescription<T> backupControllerDescription,

            BackupContext currentBackupContext, bool newDomain)
            where T : IBackupController
        {
            try
            {
                // A command line restore counts as an application start trigger.
                return RestoreBackupDomain(backupControllerDescription, currentBackupContext,
                    BackupTriggerType.ApplicationStart, newDomain);
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        ///  Manage the "domain" backup restoration. Restore backup for current domain (without param)
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam>
        /// <param name="backupControllerDescription">Description of the backup controller</param>
        /// <param name="currentBackupContext">The Backup Context</param>
        /// <returns></returns>
        public static BusinessResult<bool> RestoreUserBackupDomain<T>(

            IObjectDescription<T> backupControllerDescription,

            BackupContext currentBackupContext)

            where T : IBackupController
        {
            try
            {
                // Without a parameter, the restore always goes into the current domain.
                return RestoreUserBackupDomain(backupControllerDescription, currentBackupContext, false);
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        /// Manage the "domain" backup restoration. Restore backup for current or new domain
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam>
        /// <param name="backupControllerDescription">Description of the backup controller</param>
        /// <param name="currentBackupContext">The Backup Context</param>
        /// <param name="newDomain">Bool to create new domain</param>
        /// <returns></returns>
        public static BusinessResult<bool> RestoreUserBackupDomain<T>(IObjectDescription<T> backupControllerDescription,

            BackupContext currentBackupContext, bool newDomain)
            where T : IBackupController
        {
            try
            {
                return RestoreBackupDomain(backupControllerDescription, currentBackupContext, BackupTriggerType.User, newDomain);
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        /// Manage the "domain" backup restoration. Return RestoreResult object
        /// </summary>
        /// <param name="manager">The manager</param>
        /// <param name="currentBackupContext">The context backup</param>
        /// <param name="triggerType">Which type of trigger is asking for the restoration</param>
        /// <param name="newDomain">If backup is to the new domain</param>
        /// <returns>The result of the operation</returns>
        internal static BusinessResult<bool> RestoreBackupDomain(BackupManager manager, BackupContext currentBackupContext, BackupTriggerType triggerType, bool newDomain)
        {
            // Business Result.
            var result = new BusinessResult<bool>();

            // Restoring into a new domain from a logged-in session on an existing domain (DomainId
            // above zero) needs some backup right. Without a session or domain, this check does
            // not apply.
            if (newDomain && ClientContext.Current.DomainId > 0 && ClientContext.Current.AuthenticatedUser != null
                && BackupFunctions.BackupFunction.RightType == RightType.None)
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.NoRightsForRestoreSvgErrorMessage");

                return result;
            }

            // The && binds tighter than the ||. So a restore into the current domain always needs
            // write access on restore. A restore into a new domain needs write access on
            // new-domain restore only when a domain and a user are present.
            if (!newDomain && BackupFunctions.RightRestoreBackupFuntion.RightType != RightType.Update ||
                (newDomain && ClientContext.Current.DomainId > 0 && ClientContext.Current.AuthenticatedUser != null
                && BackupFunctions.RightRestoreBackupNewDomainFunction.RightType != RightType.Update))
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, "Backup.Common.NoRightsForRestoreSvgErrorMessage");

                return result;
            }

            // For a new domain, only the application radical and version are kept. The client
            // identity becomes empty, the domain id becomes -1 and the label becomes null, so the
            // backup is not matched to the current domain.
            if (newDomain)
            {
                currentBackupContext.DomainFilter = new DomainFilter(currentBackupContext.DomainFilter.RadicalApplication, currentBackupContext.DomainFilter.VersionApplication, string.Empty, -1, null);
            }

            // Configuration of the PackageFilter
            BackupFilter backupFilter = new BackupFilter
            {
                DomainFilter = currentBackupContext.DomainFilter
            };
            // The data provider may complete the filter or return a different instance, so the
            // predicate is set on the returned filter. A null return is stored as it is.
            backupFilter = manager.DataProvider.CompletPackageFilter(backupFilter);

            if (backupFilter != null)
            {
                backupFilter.RestoreBackupPredicate = currentBackupContext.RestoreBackupPredicate;
            }

            manager.DataProvider.PackageFilter = backupFilter;

            BusinessResult finalResult = null;

            BackupSettings backupSettings = manager.DataProvider.GetBackupSettings(currentBackupContext.DomainFilter, out finalResult);
            result.Merge(finalResult);

            // A restore runs only after a successful settings read that returned settings.
            // Otherwise Value stays false.
            if (result.IsSuccess && backupSettings != null)
            {
                manager.ContentType = BackupContentType.Backup;
                manager.TriggerType = triggerType;
                manager.CurrentBackupContext = currentBackupContext;

                manager.RestoreNewDomain = newDomain;
                var resultRestoreBackupDomain = manager.Restore();
                result.Merge(resultRestoreBackupDomain);
                result.Value = resultRestoreBackupDomain.Value;
            }

            return result;
        }

        /// <summary>
        /// Manage the "domain" backup restoration. Return RestoreResult object
        /// </summary>
        /// <typeparam name="T">Type of <see cref="IBackupController"/></typeparam>
        /// <param name="backupControllerDescription">Description of the backup controller</param>
        /// <param name="currentBackupContext">The context backup</param>
        /// <param name="triggerType">Which type of trigger is asking for the restoration</param>
        /// <param name="newDomain">If backup is to the new domain</param>
        /// <returns>The result of the operation</returns>
        private static BusinessResult<bool> RestoreBackupDomain<T>(IObjectDescription<T> backupControllerDescription,

            BackupContext currentBackupContext, BackupTriggerType triggerType, bool newDomain)
            where T : IBackupController
        {
            // The static descriptions are set up before the manager's data provider is first read.
            BackupManager manager = new BackupManager();

            ControllerDescription.TranslateFor(backupControllerDescription);
            BackupDataProviderDescription.TranslateFor(BackupDataProvider.Description);
            ApplicationInitializationDataProviderDescription.TranslateFor(ApplicationInitializationDataProvider.Description);

            return RestoreBackupDomain(manager, currentBackupContext, triggerType, newDomain);
        }

        /// <summary>
        /// Manage the "domain" backup restoration. Permit to manage the background process
        /// with specific information from webconfig.
        /// </summary>
        /// <param name="currentBackupContext">The context backup</param>
        /// <param name="applicationProperties">The informations about the process</param>
        /// <returns>The result of the operation</returns>
        public static BusinessResult<bool> RestoreBackupDomain(BackupContext currentBackupContext, BackupArgs applicationProperties)
        {
            try
            {
                BackupManager manager = new BackupManager();

                ControllerDescription.TranslateFor(BackupController.Description);
                BackupDataProviderDescription.TranslateFor(BackupDataProvider.Description);
                ApplicationInitializationDataProviderDescription.TranslateFor(ApplicationInitializationDataProvider.Description);

                var backupCtrl = manager.Controller as BackupController;

                if (backupCtrl != null)
                {
                    backupCtrl.Properties = applicationProperties;
                }

                // Call restore, it's not the same method that is called in an user restore triggering
                return RestoreBackupDomain(manager, currentBackupContext, BackupTriggerType.BackgroundProcess, applicationProperties.RestoreNewDomain);
            }
            catch (PackageException ex)
            {
                return PackageExceptionToBusinessResult(ex);
            }
        }

        /// <summary>
        /// Only PackageException is turned into a result; other exceptions reach the caller. The
        /// exception is traced, and its message becomes the error text.
        /// </summary>
        private static BusinessResult<bool> PackageExceptionToBusinessResult(PackageException exception)
        {
            Trace.Write(exception);

            var result = new BusinessResult<bool>();
            result.AddError(BusinessErrorKinds.BackupServices.BackupGeneralErrorsBase, ResourceTypes.Framework, exception.Message, null);

            return result;
        }
        #endregion
    }
}
