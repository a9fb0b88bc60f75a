/*
 * Turns command-line parameters into the arguments for a backup or a restore, with no screen, and
 * reports problems through the process exit code and console output. GenerateArgs and RestoreArgs
 * read CommandLineParameters.Default and pick a backup location, either a local folder checked on
 * disk or the first matching location recorded by DataProvider, then fill the args object.
 * RestoreArgs also searches that location for the named backup file and, for a restore into a new
 * domain, chooses a SQL Server data source through FundDataSource. Both methods turn a
 * CommandLineBackupException into Environment.ExitCode plus a business violation, and set the
 * returned Value to true, so the outcome is carried by the merged violations. ThrowBusinessResult
 * then prints the violation messages or sets exit code 0.
 */
namespace Lanlavik.Progiciel.Backup
{
	using System;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using Lanlavik.ComponentModel;
	using Lanlavik.Data;
	using Lanlavik.Data.Backup;
	using Lanlavik.Data.Internal;
	using Lanlavik.Data.Package;
	using Lanlavik.Diagnostics;
	using Lanlavik.Progiciel.Configuration;
	using Lanlavik.Progiciel.Data.Backup;
	using Lanlavik.Progiciel.Startup;
	using Lanlavik.ServiceModel;

    /// <summary>
    /// Cette classe propose les fonctions et services qui ont pour but de 
    /// lancer des procédures de sauvegardes et de restauration depuis une ligne de
    /// commande
    /// </summary>
    public class CommandLineBackupController : DescriptableObjectContextOwnerBase, IBackupController
    {
        #region Fields

        /// <summary>
        /// Description of the controller
        /// </summary>
        public static readonly IObjectDescription<CommandLineBackupController> Description = new ObjectDescription<CommandLineBackupController>(ObjectScope.Application);

        /// <summary>
        /// Cached monitor, null until ProcessMonitor is first read, then reused for the life of
        /// this controller.
        /// </summary>
        private IBackupProcessMonitor _processMonitor;

        #endregion

        #region Properties

        /// <summary>
        /// Exécutable sous forme de commande permettant de réaliser les traitements de sauvegarde 
        /// /restauration
        /// </summary>
        public IBackupDataProvider DataProvider
        {
            // The provider is resolved through InstanceFor on every read and is not stored in a
            // field of this class, so each call site works with whatever the object context hands
            // back.
            get { return this.InstanceFor<IBackupDataProvider>(BackupManager.BackupDataProviderDescription); }
        }

        /// <summary>
        /// Moniteur du process de sauvegarde/restauration 
        /// </summary>
        public IBackupProcessMonitor ProcessMonitor
        {
            get
            {
                // Only the first read builds the monitor and subscribes the handler, so
                // ProcessMonitorBeforeStart is attached once however often the property is read.
                if (_processMonitor == null)
                {
                    // Held through its CommandLineBackupProcessMonitor type so that its Starting
                    // event can be hooked before the instance is exposed as IBackupProcessMonitor.
                    CommandLineBackupProcessMonitor newProc = new OutputLogBackupProcessMonitor(false);
                    // When the monitored process starts, the handler refreshes the service
                    // configuration from the main singleton before any backup or restore work
                    // runs.
                    newProc.Starting += this.ProcessMonitorBeforeStart;
                    _processMonitor = newProc;
                }

                return _processMonitor;
            }
        }

        /// <summary>
        /// Stocke le résultat de la dernière opération de 
        /// sauvegarde/restauration
        /// </summary>
        public BusinessResult BackupBusinessResult { get; set; }

        #endregion

        #region Private Methode
        /// <summary>
        /// Writes a line "CodeError: N", where N is the integer value of the enum member, then the
        /// message, each to the console through LogMessage and to Trace at Warning level, then a
        /// blank console line. It never touches Environment.ExitCode, so a warning leaves the exit
        /// code unchanged.
        /// </summary>
        private static void LogWarning(CommandLineBackupError commandLineBackupError, string warningMessage)
        {
            // add to log file the error code
            string messageToLogger = string.Format(CultureInfo.InvariantCulture, "CodeError: {0}", (int)commandLineBackupError);

            LogMessage(messageToLogger);
            Trace.WriteLine(messageToLogger, TraceLevel.Warning);

            LogMessage(warningMessage);
            Trace.WriteLine(warningMessage, TraceLevel.Warning);
            LogMessage(string.Empty);
        }

        /// <summary>
        /// Displays only error messages
        /// </summary>
        /// <param name="br">The result business to show</param>
        private static void LogBusinessResult(BusinessResult br)
        {
            // A successful result produces no output; on failure the messages of the violations
            // returned by AllViolations are written one per console line.
            if (br.IsSuccess == false)
            {
                BusinessViolationCollection bvc = br.AllViolations();
                BusinessViolationCollection cvc = br.AllViolations();
                if ((bvc == null || bvc.Count == 0) && (cvc != null || bvc.Count > 0))
                {
                    foreach (BusinessViolation item in cvc)
                    {
                        LogMessage(item.Message);
                    }
                }
                else if (bvc != null || bvc.Count > 0)
                {
                    foreach (BusinessViolation item in bvc)
                    {
                        LogMessage(item.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Prefixes the numeric error code, then logs the rest like any package failure.
        /// </summary>
        private static void LogException(CommandLineBackupException clbe)
        {
            LogMessage(string.Format(CultureInfo.InvariantCulture, "CodeError: {0}", (int)clbe.CodeError));
            // The cast picks the PackageException overload instead of recursing into this one, and
            // it compiles because CommandLineBackupException derives from PackageException.
            LogException(clbe as PackageException);
        }

        /// <summary>
        /// The message and a blank separator go to the console, while the exception object itself
        /// goes to Trace.
        /// </summary>
        private static void LogException(PackageException pe)
        {
            LogMessage(pe.Message);
            LogMessage(string.Empty);
            Trace.Write(pe);
        }

        /// <summary>
        /// Logs a message
        /// </summary>
        /// <param name="logMessage">The message to log</param>
        private static void LogMessage(string logMessage)
        {
            // Each message is written to both standard output and standard error, and each stream
            // is flushed at once, so a line appears twice when both streams go to the same
            // console. Console.WriteLine is used only when Console.Error is null.
            try
            {
                if (Console.Out != null)
                {
                    Console.Out.WriteLine(logMessage);
                    Console.Out.Flush();
                }

                if (Console.Error != null)
                {
                    Console.Error.WriteLine(logMessage);
                    Console.Error.Flush();
                }
                else
                {
                    Console.WriteLine(logMessage);
                }
            }
            catch (ObjectDisposedException ode)
            {
                // A disposed or failing console stream is turned into a traced PackageException,
                // so these two exception types never leave LogMessage and logging can't abort the
                // operation being reported.
                PackageException pe = new PackageException(ode.Message);
                Trace.Write(pe);
            }
            catch (IOException ioe)
            {
                PackageException pe = new PackageException(ioe.Message);
                Trace.Write(pe);
            }
        }
        #endregion

        #region IBackupController Members

        /// <inheritdoc />
        public virtual BusinessResult<bool> GenerateArgs(GenerateArgs args)
        {
            // Missing args throw out of the method, unlike the parameter problems further down,
            // which are caught and turned into violations.
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args), "The information of the action cann't be void.");
            }

            // The root description must be a BackupDescription. A null value or any other type
            // also raises ArgumentNullException.
            BackupDescription backupDescription = args.ContainerRootDescription as BackupDescription;
            if (backupDescription == null)
            {
                throw new ArgumentNullException(nameof(args), "The information of the action would defined a progiciel's description.");
            }

            // Collects the violations of every step. Its content becomes the outcome of the
            // returned result.
            BusinessResult br = new BusinessResult();

            try
            {
                // The command-line login is put on the description before any validation, so it is
                // already set even when a later step fails.
                backupDescription.UserName = CommandLineParameters.Default.Authentication.Login;

                string strValArg;
                BackupLocation backupLocation = null;

                // LocationKind is required. Its absence exits with LocationTypeArgsError.
                if (string.IsNullOrEmpty(CommandLineParameters.Default.Backup.LocationKind))
                {
                    throw new CommandLineBackupException("The parameter 'LocationKind' has not been provided.",
                                                         CommandLineBackupError.LocationTypeArgsError);
                }

                BackupLocationKind locationToSaveKind;
                WebLocationType locationWebType = WebLocationType.Undefined;
                try
                {
                    // Enum.Parse is called without ignoreCase, so "Local" gives
                    // BackupLocationKind.Local while "local" throws ArgumentException and ends as
                    // LocationTypeArgsError. A numeric string such as "0" is also accepted.
                    locationToSaveKind = (BackupLocationKind)Enum.Parse(typeof(BackupLocationKind), CommandLineParameters.Default.Backup.LocationKind);
                }
                catch (ArgumentException ae)
                {
                    throw new CommandLineBackupException("RadicalApplication is fault.",
                                                         CommandLineBackupError.LocationTypeArgsError, ae);
                }

                // Local takes its folder straight from the command line. Every other kind is
                // looked up among the locations recorded by DataProvider.
                switch (locationToSaveKind) 
                {
                    case BackupLocationKind.Local:
                        // A local backup needs LocationPath.
                        if (string.IsNullOrEmpty(CommandLineParameters.Default.Backup.LocationPath))
                        {
                            throw new CommandLineBackupException("Parameter LocationPath has not been provided",
                                                                 CommandLineBackupError.LocationUseToStoreError);
                        }

                        // A missing folder is recorded as a violation instead of thrown, so it
                        // reaches the IsSuccess check below and becomes LocationUseToStoreError
                        // carrying that violation's message.
                        if (!Directory.Exists(CommandLineParameters.Default.Backup.LocationPath))
                        {
                            br.Violations.Add(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError,
                                              BusinessViolationLevel.Error,
                                              ResourceTypes.Framework,
                                              "Backup.Common.LocationForBackupSearchMustExistError");
                        }
                        else
                        {
                            // The returned, possibly adjusted path is the one stored in the new
                            // location. Any problem it finds goes into br.
                            strValArg = WorkSpaceManager.CheckAndAdjustLocalPath(CommandLineParameters.Default.Backup.LocationPath, br);
                            if (br.IsSuccess)
                            {
                                // Each run builds a new location with a fresh Guid, labelled with
                                // the localized local-location text and this machine's name.
                                backupLocation = new BackupLocation(Guid.NewGuid(), BackupLocationKind.Local,
                                                                    new BackupLocationDescriptionPath(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.LabelLocalLocation",
                                                                                                                                                       CultureInfo.CurrentUICulture),
                                                                                                        Environment.MachineName,
                                                                                                        strValArg));

                                // Read-write access is checked because a backup writes into the
                                // folder. Failures land in br.
                                WorkSpaceManager.ControlState(backupLocation, FileAccess.ReadWrite, br);
                            }
                        }
                        // Any violation from the existence, path or access checks stops the backup
                        // with the first violation's message and LocationUseToStoreError.
                        if (!br.IsSuccess)
                        {
                            throw new CommandLineBackupException(br.Violations[0].Message,
                                                                 CommandLineBackupError.LocationUseToStoreError);
                        }
                        
                        break;
                    default:
                        BusinessResult brbl = null;
                        // brbl starts as null and is filled by the provider through ref. It is
                        // merged into br so its violations reach the returned result.
                        BackupLocationCollection blc = DataProvider.GetBackupLocations(ref brbl);

                        br.Merge(brbl);
                        BackupLocationCollection bklSelected = null;
                        
                        // Requires a successful lookup and at least one recorded location.
                        // Otherwise the process exits with LocationsRecordedError, using the first
                        // violation's message or a generic text.
                        if (brbl.IsSuccess && blc != null && blc.Count >= 1)
                        {
                            if (locationToSaveKind == BackupLocationKind.WebLocation)
                            {
                                // A web location also needs LocationWebType, which is parsed with
                                // the same case-sensitive rules as LocationKind.
                                if (string.IsNullOrEmpty(CommandLineParameters.Default.Backup.LocationWebType))
                                {
                                    throw new CommandLineBackupException("Parameter LocationWebType has not been provided", CommandLineBackupError.WebLocationTypeArgsError);
                                }
                                try
                                {
                                    locationWebType = (WebLocationType)Enum.Parse(typeof(WebLocationType), CommandLineParameters.Default.Backup.LocationWebType);
                                }
                                catch (ArgumentException ae)
                                {
                                    throw new CommandLineBackupException("LocationWebType is fault.",
                                                                         CommandLineBackupError.WebLocationTypeArgsError, ae);
                                }

                                // Keeps only the recorded locations of the requested web type.
                                bklSelected = blc.GetLocationsForWebLocation(locationWebType);
                            }
                            else
                            {
                                // Keeps only the recorded locations of the requested kind.
                                bklSelected = blc.GetLocations(locationToSaveKind);
                            }
                        }
                        else
                        {
                            throw new CommandLineBackupException(br.Violations.Count > 0 ? br.Violations[0].Message : "Any location is recorded.",
                                                                 CommandLineBackupError.LocationsRecordedError);
                        }

                        // Check presence and access rigth
                        if (bklSelected != null && bklSelected.Count >= 1)
                        {
                            // The first match is used. Any further matches are ignored here
                            // without a warning, whereas RestoreArgs logs one.
                            backupLocation = bklSelected[0];
                        }
                        else
                        {
                            throw new CommandLineBackupException("Any location is available.",
                                                                 CommandLineBackupError.LocationUseToStoreError);
                        }
                        
                        break;
                }
                // Runs only once a location has been chosen, and marks the backup as triggered
                // manually.
                ArgsHelper.UpdateDescriptionForDomainBackup(args, BackupTriggerType.Manual);

                // Copied from the command line whatever the location kind.
                args.ReplaceOldBackup = CommandLineParameters.Default.Backup.ReplaceOldBackup.Value;

                // A location that is still null at this point ends the run with
                // LocationUseToStoreError.
                if (backupLocation != null)
                {
                    args.LocationToStoreBackup = backupLocation;
                }
                else
                {
                    throw new CommandLineBackupException("The location asked isn't available.",
                                                         CommandLineBackupError.LocationUseToStoreError);
                }
            }
            catch (CommandLineBackupException clbe)
            {
                // The exit code becomes the integer of the error kind so calling scripts can tell
                // failure reasons apart. The violation text prefers ExplainedError and falls back
                // to the exception message.
                Environment.ExitCode = (int)clbe.CodeError;
                LogException(clbe);
                br.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                  BusinessViolationLevel.Error,
                                  ResourceTypes.Framework,
                                  "Backup.Common.CmdLineRestoreArgsError",
                                  string.IsNullOrEmpty(clbe.ExplainedError) ? clbe.Message : clbe.ExplainedError);
            }
            catch (PackageException pee)
            {
                // The data base is not available                
                LogException(pee);
                // This catch must follow the CommandLineBackupException one because that type
                // derives from PackageException. A plain PackageException is logged and recorded
                // but leaves Environment.ExitCode unchanged.
                br.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                  BusinessViolationLevel.Error, ResourceTypes.Framework,
                                  "Backup.Common.CmdLineRestoreArgsError", pee.Message);
            }

            // Value is true even on failure, so callers and ThrowBusinessResult must judge the
            // outcome from the merged violations.
            BusinessResult<bool> rebResult = new BusinessResult<bool>();
            rebResult.Value = true;
            rebResult.Merge(br);

            return rebResult;
        }

		/// <inheritdoc />
		public virtual BusinessResult<bool> RestoreArgs(RestoreArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args), "The information of the action cann't be void.");
            }

            // Gathers violations from the location lookup, the file search and the data source
            // choice.
            BusinessResult br = new BusinessResult();

            try
            {
                // The backup file name is required. It is the name searched for later in the
                // chosen location.
                if (string.IsNullOrEmpty(CommandLineParameters.Default.RestoreBackup.BackupFileName))
                {
                    throw new CommandLineBackupException("The parameter 'BackupFileName' has not been provided.",
                                                         CommandLineBackupError.BackupFileToResearchArgsError);
                }

                // Defaults to restoring into the current domain. It is changed only when the
                // NewDomain parameter carries a value.
                args.RestoreNewDomain = false;
                if (CommandLineParameters.Default.RestoreBackup.NewDomain.HasValue && CommandLineParameters.Default.RestoreBackup.NewDomain.HasValue)
                {
                    args.RestoreNewDomain = CommandLineParameters.Default.RestoreBackup.NewDomain.Value;
                }

                // With a current context whose DomainId is above zero, the restore targets that
                // context's database. The data source is blanked in both branches and is only
                // filled later for a new-domain restore.
                if (DataProvider.CurrentClientContext != null && DataProvider.CurrentClientContext.DomainId > 0)
                {
                    args.ContextConnection.BaseName = DataProvider.CurrentClientContext.DataBaseName;
                    args.ContextConnection.DataSource = string.Empty;
                }
                else
                {
                    args.ContextConnection.BaseName = string.Empty;
                    args.ContextConnection.DataSource = string.Empty;
                }
                BackupLocation backupLocation = null;

                WebLocationType locationWebType = WebLocationType.Undefined;
                // LocationKind is required for a restore as well, and is read from the
                // RestoreBackup section.
                if (string.IsNullOrEmpty(CommandLineParameters.Default.RestoreBackup.LocationKind))
                {
                    throw new CommandLineBackupException("Parameter LocationKind has not been provided",
                                                         CommandLineBackupError.LocationTypeArgsError);
                }

                BackupLocationKind locationToSaveKind;
                try
                {
                    // Same case-sensitive parsing as for a backup: an unknown name ends with
                    // LocationTypeArgsError.
                    locationToSaveKind = (BackupLocationKind)Enum.Parse(typeof(BackupLocationKind), CommandLineParameters.Default.RestoreBackup.LocationKind);
                }
                catch (ArgumentException ae)
                {
                    throw new CommandLineBackupException("LocationKind is fault.",
                                                         CommandLineBackupError.LocationTypeArgsError, ae);
                }

                switch (locationToSaveKind)
                {
                    case BackupLocationKind.Local:
                        // A local restore needs LocationPath. Its absence exits with
                        // LocationWhereUseBackupError.
                        if (string.IsNullOrEmpty(CommandLineParameters.Default.RestoreBackup.LocationPath))
                        {
                            throw new CommandLineBackupException("Parameter LocationPath has not been provided",
                                                                 CommandLineBackupError.LocationWhereUseBackupError);
                        }
                        else
                        {
                            // The location keeps the path exactly as given. Only the violations of
                            // CheckAndAdjustLocalPath are used, not its returned path.
                            backupLocation = new BackupLocation(Guid.NewGuid(), BackupLocationKind.Local,
                                                                new BackupLocationDescriptionPath(FrameworkResources.Instance.GetStringByLanguage("Backup.Common.LabelLocalLocation",
                                                                                                                                                   CultureInfo.CurrentUICulture),
                                                                                                    Environment.MachineName,
                                                                                                    CommandLineParameters.Default.RestoreBackup.LocationPath));

                            WorkSpaceManager.CheckAndAdjustLocalPath(CommandLineParameters.Default.RestoreBackup.LocationPath, br);
                            if (br.IsSuccess)
                            {
                                // Read access is enough, since a restore only reads from the
                                // folder, and it is checked only when the path check passed.
                                WorkSpaceManager.ControlState(backupLocation, FileAccess.Read, br);
                            }

                            // Any path or access violation ends the run with its first message and
                            // LocationWhereUseBackupError.
                            if (!br.IsSuccess)
                            {
                                throw new CommandLineBackupException(br.Violations[0].Message,
                                                                     CommandLineBackupError.LocationWhereUseBackupError);
                            }
                        }
                        break;
                    default:
                        // Here br itself is passed by ref, so the provider's violations land
                        // directly in the result.
                        BackupLocationCollection bklHabilited = DataProvider.GetBackupLocations(ref br);
                        BackupLocationCollection bklSelected = null;
                        // Requires a successful lookup with at least one enabled location before
                        // filtering by kind.
                        if (br.IsSuccess && bklHabilited != null && bklHabilited.Count >= 1)
                        {
                            if (locationToSaveKind == BackupLocationKind.WebLocation)
                            {
                                if (string.IsNullOrEmpty(CommandLineParameters.Default.RestoreBackup.LocationWebType))
                                {
                                    throw new CommandLineBackupException("Parameter LocationWebType has not been provided", CommandLineBackupError.WebLocationTypeArgsError);
                                }
                                try
                                {
                                    locationWebType = (WebLocationType)Enum.Parse(typeof(WebLocationType), CommandLineParameters.Default.RestoreBackup.LocationWebType);
                                }
                                catch (ArgumentException ae)
                                {
                                    throw new CommandLineBackupException("LocationWebType is fault.",
                                                                         CommandLineBackupError.WebLocationTypeArgsError, ae);
                                }

                                bklSelected = bklHabilited.GetLocationsForWebLocation(locationWebType);
                            }
                            else
                            {
                                bklSelected = bklHabilited.GetLocations(locationToSaveKind);
                            }
                        }
                        else
                        {
                            // Thrown as a PackageException, so the catch below records it without
                            // setting Environment.ExitCode.
                            throw new PackageException(br.Violations.Count > 0 ? br.Violations[0].Message : "Any location is recorded.");
                        }

                        // In a network configuration, a Server restore with no matching recorded
                        // location falls back to the server location returned by the provider.
                        if ((bklSelected == null || bklSelected.Count < 1)
                            && locationToSaveKind == BackupLocationKind.Server 
                            && ServiceProvider.Instance.CurrentConfigurationType == Lanlavik.ServiceModel.Configuration.ConfigurationType.Reseau)
                        {
                            // A failed server lookup adds violations to br and leaves the list
                            // empty, which then ends in LocationsRecordedError below.
                            BackupLocation blServer = DataProvider.GetBackupLocationServer(ref br);
                            if (br.IsSuccess && blServer != null)
                            {
                                if (bklSelected == null)
                                {
                                    bklSelected = new BackupLocationCollection();
                                }
                                bklSelected.Add(blServer);
                            }
                        }

                        // Check presence and access rigth
                        if (bklSelected != null && bklSelected.Count >= 1)
                        {
                            // The first location is used. With three matches, for example, the
                            // warning "Many location fund (3); The first is used." is logged and
                            // the exit code is left alone.
                            backupLocation = bklSelected[0];
                            if (bklSelected.Count > 1)
                            {
                                LogWarning(CommandLineBackupError.LocationsRecordedError,
                                           string.Format(CultureInfo.InvariantCulture, "Many location fund ({0}); The first is used.", bklSelected.Count));
                            }
                        }
                        else
                        {
                            throw new CommandLineBackupException("Any location is available.",
                                                                 CommandLineBackupError.LocationsRecordedError);
                        }
                        break;
                }

                Wait.ShowWaitStatus();
                bool recursive;
                // Recursive search is off unless the RecursiveSearch parameter carries a value.
                if (CommandLineParameters.Default.RestoreBackup.RecursiveSearch.HasValue && CommandLineParameters.Default.RestoreBackup.RecursiveSearch.HasValue)
                {
                    recursive = CommandLineParameters.Default.RestoreBackup.RecursiveSearch.Value;
                }
                else
                {
                    recursive = false;
                }

                // Looks in the chosen location for backups matching the file name. The search's
                // violations are merged into br.
                BusinessResult<PackageFileInfo> brP = ExploreBackupLocation(backupLocation,
                                                                             recursive,
                                                                             CommandLineParameters.Default.RestoreBackup.BackupFileName);
                br.Merge(brP);
                if (brP != null && brP.IsSuccess)
                {
                    // Set only when the search succeeded.
                    args.BackupFileInfo = brP.Value;
                }

                // No backup found, or a failed search that left BackupFileInfo null, ends the run
                // with BackupNotFundError.
                if (args.BackupFileInfo == null)
                {
                    throw new CommandLineBackupException("Any backup was fund in location defined.",
                                                         CommandLineBackupError.BackupNotFundError);
                }

                // Define the target data source for a restoration in another domain 
                if (args.RestoreNewDomain)
                {
                    // For a new domain, the database name comes from the backup's own description
                    // and the data source comes from a SQL Server instance chosen to suit the
                    // backup's version.
                    BackupDescription backupDescription = null;
                    if (args.BackupFileInfo != null && (args.BackupFileInfo.ContainerRootDescription != null))
                    {
                        backupDescription = args.BackupFileInfo.ContainerRootDescription as BackupDescription;
                    }

                    if (backupDescription != null)
                    {
                        args.ContextConnection.BaseName = BackupDescriptionHelper.GetFormatedBaseName(backupDescription);

                        // Required version of archive to restore
                        BusinessResult<string> brFds = FundDataSource(backupDescription.VersionSqlServer as Version);
                        // A failed data source choice becomes a violation in br, and DataSource
                        // keeps its blank value.
                        br.Merge(brFds);
                        if (brFds.IsSuccess)
                        {
                            args.ContextConnection.DataSource = brFds.Value;
                        }
                    }

                    // When the backup asks for a new data set label, the label must be supplied
                    // and must not name an existing database for that domain and base version.
                    // Both cases add the same violation.
                    if (args.BackupFileInfo.NeedNewDataSetLabel)
                    {
                        // test NewDataSetLabel value if any
                        if (CommandLineParameters.Default.RestoreBackup.NewDataSetLabel == null)
                        {
                            br.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                              BusinessViolationLevel.Error,
                                              ResourceTypes.Framework,
                                              "Backup.RestorationForm.NewDataSetLabelError");
                        }
                        else if (DataProvider.ExistDataBase(string.Empty, backupDescription.IdDomain,
                                       backupDescription.BaseVersion, CommandLineParameters.Default.RestoreBackup.NewDataSetLabel))
                        {
                            br.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                              BusinessViolationLevel.Error,
                                              ResourceTypes.Framework,
                                              "Backup.RestorationForm.NewDataSetLabelError");
                        }

                        // br.IsSuccess also reflects earlier violations, such as one from
                        // FundDataSource, so any of them stops the restore here.
                        if (br.IsSuccess)
                        {
                            args.NewDataSetLabel = CommandLineParameters.Default.RestoreBackup.NewDataSetLabel;
                        }
                        else
                        {
                            // The message joins every violation in br.
                            throw new CommandLineBackupException(br.GetAllViolationMessages());
                        }
                    }
                }
            }
            catch (CommandLineBackupException clbe)
            {
                // Sets the exit code and logs before deciding whether to add a violation.
                Environment.ExitCode = (int)clbe.CodeError;
                LogException(clbe);
                // A violation is added only when br has none yet, so when br already holds
                // violations, such as those behind the exception a few lines up, they stand alone.
                if (br.IsSuccess)
                {
                    br.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                       BusinessViolationLevel.Error, ResourceTypes.Framework,
                                       "Backup.Common.CmdLineRestoreArgsError",
                                       string.IsNullOrEmpty(clbe.ExplainedError) ? clbe.Message : clbe.ExplainedError);
                }

            }
            catch (PackageException pee)
            {
                // The data base is not available                
                LogException(pee);
                // Same rule as above: a PackageException's message is recorded only when br is
                // still successful, and the exit code is left unchanged.
                if (br.IsSuccess)
                {
                    br.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                       BusinessViolationLevel.Error, ResourceTypes.Framework,
                                       "Backup.Common.CmdLineRestoreArgsError", pee.Message);
                }

            }

            // As for a backup, Value is true and the outcome lies in the merged violations.
            BusinessResult<bool> rebResult = new BusinessResult<bool>();
            rebResult.Value = true;
            rebResult.Merge(br);

            return rebResult;

        }

        /// <summary>
        /// Réglages des sauvegardes : ce contrôleur, sans affichage, n'a pas d'écran de réglages.
        /// </summary>
        /// <param name="rights">Droit sur le Backup.</param>
        /// <returns>Resultat de validation.</returns>
        public BusinessResult ManageBackupSettings(Lanlavik.Rights.RightType rights)
        {
            // This controller has no settings screen, so this method returns the same error result
            // every time and ignores the rights argument.
            BusinessResult result = new BusinessResult();
            result.AddError(BusinessErrorKinds.BackupServices.SettingsErrorsBase, ResourceTypes.Framework, "Backup.Common.InternalErrorBackup");
            return result;
        }

        /// <inheritdoc />
        public virtual void ThrowBusinessResult(BusinessResult br)
        {
            // On failure the violation messages are printed and the exit code keeps whatever the
            // earlier catch clauses set. On success the exit code is forced to 0.
            if (br.IsSuccess == false)
            {
                LogBusinessResult(br);
            }
            else
            {
                // SUCCESS
                Environment.ExitCode = 0;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Researches packages inside a given location.
        /// </summary>
        /// <param name="locationToSearch">Location where to search inside</param>
        /// <param name="recursiveSearch">Kind of search</param>
        /// <param name="fileName"></param>
        /// <returns>BusinessResult with the first PackageFileInfo matching research criterium</returns>
        protected BusinessResult<PackageFileInfo> ExploreBackupLocation(BackupLocation locationToSearch, bool recursiveSearch, string fileName)
        {
            // Filled only when the location is not null.
            PackageFileInfoCollection piList;

            // With a null location the result has no violation and a null Value, which RestoreArgs
            // then turns into BackupNotFundError.
            BusinessResult<PackageFileInfo> brPI = new BusinessResult<PackageFileInfo>();
            if (locationToSearch != null)
            {
                BusinessResult brInter;
                // Passes null for the second search argument. Violations from the search come back
                // through brInter.
                piList = DataProvider.ResearchMatchBackupsFrom(locationToSearch, null, recursiveSearch, fileName, out brInter);
                brPI.Merge(brInter);
                int nbBackups = 0;

                if (brPI.IsSuccess && piList != null)
                {
                    // The count is taken from the unfiltered packages, and the choice below uses
                    // that same list.
                    nbBackups = piList.NotFilteredPackagesCount;
                    if (nbBackups >= 1)
                    {
                        if (nbBackups > 1)
                        {
                            // With two matches, for example, "Many backup fund (2); The first is
                            // used." is logged as a warning, and the first package is still
                            // chosen.
                            LogWarning(CommandLineBackupError.ManyBackupFundError,
                                       string.Format(CultureInfo.InvariantCulture, "Many backup fund ({0}); The first is used.", nbBackups));
                        }
                        // A count of zero leaves Value at its default, so no backup is reported as
                        // found.
                        brPI.Value = piList.NotFilteredPackages.First();
                    }
                }
            }

            return brPI;
        }

        /// <summary>
        /// event external source manager
        /// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event arguments.</param>
		public void ProcessMonitorBeforeStart(object sender, EventArgs e)
        {
            // Ignores sender and e. It only refreshes the service configuration before the
            // monitored process starts.
            ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
        }

        /// <summary>
        /// On recherche les datasource capable de restaurer la version de base de Sql Server demandé
        /// </summary>
        /// <param name="sqlOfbackup">Version mini de la backup à restituer</param>
        /// <returns></returns>
        private BusinessResult<string> FundDataSource(Version sqlOfbackup)
        {
            BusinessResult<string> bre = new BusinessResult<string>();
            // Starts as an empty string, so a failed search yields an empty data source.
            bre.Value = string.Empty;

            IApplicationInitializationDataProvider initializationProvider = InstanceFor<IApplicationInitializationDataProvider>(BackupManager.ApplicationInitializationDataProviderDescription);

            // Lists the SQL Server instances available on this setup, with their own result.
            BusinessResult<ReadOnlyCollection<SqlServerInstance>> brInstanceSql = initializationProvider.GetSqlServerInstances();

            bre.Merge(brInstanceSql);

            // A null result, or a successful but empty instance list, gives
            // NoInstanceSqlToRestoreBaseError. The Count call on the value runs only when the
            // merge left bre successful.
            if (brInstanceSql == null || (bre.IsSuccess && brInstanceSql.Value.Count() == 0))
            {
                bre.Violations.Add(BusinessErrorKinds.BackupServices.NoDataSourceToRestoreError,
                                 BusinessViolationLevel.Error,
                                 ResourceTypes.Framework,
                                 "Backup.Common.NoInstanceSqlToRestoreBaseError");
            }

            if (bre.IsSuccess)
            {
                // Every choice below is made from this collection built by MakeMinToMaxCollection.
                SqlServerInstanceCollection sqlInstances = SqlServerInstanceCollection.MakeMinToMaxCollection(brInstanceSql.Value);
                // An explicit instance given on the command line takes precedence over automatic
                // choice.
                string dataSourceCmdLg = CommandLineParameters.Default.RestoreBackup.SqlServerInstance;

                // if any source fund by default choice the sql server must compatible whith the backup
                if (string.IsNullOrEmpty(dataSourceCmdLg))
                {
                    if (sqlOfbackup == null)
                    {
                        // Without a backup version, the first instance of the collection is taken.
                        bre.Value = sqlInstances.First().Name;
                    }
                    else
                    {
                        // Keeps the instances that GetAvailablesVersions accepts for the backup's
                        // version.
                        SqlServerInstanceCollection sqlInstancesVersionLarge = sqlInstances.GetAvailablesVersions(sqlOfbackup);
                        SqlServerInstance sqlFund = sqlInstancesVersionLarge.FirstOrDefault();
                        if (sqlFund == null)
                        {
                            // When no instance fits the version, the first instance is still used,
                            // so the version alone never fails this step.
                            sqlFund = sqlInstances.First();
                        }

                        bre.Value = sqlFund.Name;
                    }
                }
                else if (sqlInstances.Any(item => item.Name.Equals(dataSourceCmdLg, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // The match ignores case, so "sql01" matches an instance named "SQL01", and
                    // the value returned is the parameter as typed, not the instance's own
                    // spelling.
                    bre.Value = dataSourceCmdLg;
                }
                else
                {
                    // An instance name that matches no installed instance becomes a violation
                    // quoting that name, and Value stays empty.
                    bre.Violations.Add(BusinessErrorKinds.BackupServices.BackupRestoreErrorsBase,
                                       BusinessViolationLevel.Error,
                                       ResourceTypes.Framework,
                                       "Backup.Common.RestoreArgsDataSourceUnknownError", dataSourceCmdLg);
                }
            }

            return bre;
        }
        #endregion

    }
}
