namespace Lanlavik.Progiciel.Deployment.Patch.Installer
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;

    using Lanlavik.Progiciel.Deployment.Patch.Utils;
    using Lanlavik.Progiciel.Deployment.Patch.Utils.PatchLogger;

    /// <summary>
    /// The patch error manager
    /// </summary>
    /// <remarks>
    /// The _patchLogger instance property is not thread safe!!
    /// </remarks>
    internal class PatchErrorManager
    {
        /// <summary>
        /// The parameter file name
        /// </summary>
        internal const string ParameterFileName = "Parameter.Setup.Config";

        /// <summary>
        /// The log folder path
        /// </summary>
        internal const string LogFolderPath = @"Deployment\Patch";

        /// <summary>
        /// The log file name
        /// </summary>
        internal const string LogFileName = "log";

        /// <summary>
        /// This logger is static and shared by every instance, and the setter replaces it for all
        /// of them at once. Log hands it the whole manager, not a snapshot.
        /// </summary>
        private static IPatchLogger _patchLogger = new XmlPatchLogger();

        /// <summary>
        /// The patcher 
        /// </summary>
        private readonly Patcher _ownerPatcher;

        /// <summary>
        /// The log directories dictionary
        /// <para>Key is the application full path, value is the log folder</para>
        /// </summary>
        private Dictionary<string, DirectoryInfo> _logDirectoriesDict;

        /// <summary>
        /// The patch errors list
        /// </summary>
        private IList<PatchErrorItem> _patchErrors;

        private DateTime _lastLogDateTime = DateTime.MinValue;

        /// <summary>
        /// The current install
        /// </summary>
        private InstallDescription _currentInstall;

        /// <summary>
        /// Initializes a new instance of the <see cref="PatchErrorManager"/> class.
        /// </summary>
        /// <param name="patcher">The patcher</param>
        public PatchErrorManager(Patcher patcher)
        {
            this._ownerPatcher = patcher;
        }

        /// <summary>
        /// Gets or sets the logger.
        /// </summary>
        /// <value>
        /// The logger.
        /// </value>
        internal static IPatchLogger PatchLogger
        {
            get
            {
                return _patchLogger;
            }

            set
            {
                _patchLogger = value;
            }
        }

        /// <summary>
        /// Gets the owner patcher.
        /// </summary>
        /// <value>
        /// The owner patcher.
        /// </value>
        internal Patcher OwnerPatcher
        {
            get
            {
                return this._ownerPatcher;
            }
        }

        /// <summary>
        /// Gets the log directories dictionary.
        /// <para>Key is the application full path, value is the log folder</para>
        /// </summary>
        /// <value>
        /// The log directories dictionary.
        /// </value>
        internal Dictionary<string, DirectoryInfo> LogDirectoriesDict
        {
            get
            {
                if (this._logDirectoriesDict == null)
                {
                    this._logDirectoriesDict = new Dictionary<string, DirectoryInfo>();
                }

                return this._logDirectoriesDict;
            }
        }

        /// <summary>
        /// Gets the patch errors.
        /// </summary>
        /// <value>
        /// The patch errors.
        /// </value>
        internal IList<PatchErrorItem> PatchErrors
        {
            get
            {
                if (this._patchErrors == null)
                {
                    this._patchErrors = new List<PatchErrorItem>();
                }

                return this._patchErrors;
            }
        }

        /// <summary>
        /// Lazily filters the full list against the time of the last successful Log, and includes
        /// items stamped exactly at that moment. Before the first Log the bound is
        /// DateTime.MinValue, so every item qualifies. Clear resets the list but not the mark.
        /// </summary>
        internal IEnumerable<PatchErrorItem> PatchErrorsSinceLastLog
        {
            get
            {
                return this.PatchErrors.Where(item =>
                {
                    return item.TimeStamp >= this._lastLogDateTime;
                });
            }
        }

        public InstallDescription CurrentInstall
        {
            get
            {
                return this._currentInstall;
            }

            set
            {
                this._currentInstall = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is success.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is success; otherwise, <c>false</c>.
        /// </value>
        public bool IsSuccess
        {
            get
            {
                // Only ApplicationSuccess and None count as non-failures. An empty list therefore
                // reports success, and so does a list that holds only success entries.
                return !this.PatchErrors.Any(error => error.ErrorType != PatchErrorType.ApplicationSuccess && error.ErrorType != PatchErrorType.None);
            }
        }

        /// <summary>
        /// Adds the application success message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void AddApplicationSuccessMessage(string message)
        {
            try
            {
                this.PatchErrors.Add(this.CreatePatchErrorItem(message, "ApplicationSuccess", PatchErrorType.ApplicationSuccess));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error occurred while logging a successful installation " + ex.ToString());
            }
        }


        /// <summary>
        /// Adds the generic error.
        /// </summary>
        /// <param name="e">The exception</param>
        public void AddGenericError(PatchOperationException e)
        {
            // The outer message comes first and each inner exception is appended beneath it,
            // outermost to innermost. A null exception still records an entry, with an empty
            // message and a null message id.
            var message = string.Empty;

            if (e != null)
            {
                message = ResourceHelper.GetString("ErrorEntry") + e.Message + Environment.NewLine + e.StackTrace;

                var innerEx = e.InnerException;
                while (innerEx != null)
                {
                    message += Environment.NewLine + ResourceHelper.GetString("InternalErrorEntry") + innerEx.Message
                        + Environment.NewLine + "StackTrace : " + innerEx.StackTrace;

                    innerEx = innerEx.InnerException;
                }
            }

            this.AddGenericError(message, e != null ? e.MessageId : null);
        }

        /// <summary>
        /// Adds the application error.
        /// </summary>
        /// <param name="e">The PatchOperationException</param>
        public void AddApplicationError(PatchOperationException e)
        {
            // This builds the same text as AddGenericError. The entry is also copied into the
            // current install's Errors, so GetErrorMessage can list it under that application.
            var message = string.Empty;

            if (e != null)
            {
                message = ResourceHelper.GetString("ErrorEntry") + e.Message + Environment.NewLine + e.StackTrace;

                var innerEx = e.InnerException;
                while (innerEx != null)
                {
                    message += Environment.NewLine + ResourceHelper.GetString("InternalErrorEntry") + innerEx.Message
                               + Environment.NewLine + "StackTrace : " + innerEx.StackTrace;

                    innerEx = innerEx.InnerException;
                }
            }

            this.AddApplicationError(message, e != null ? e.MessageId : null);
        }

        /// <summary>
        /// Adds the generic error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="messageId">The xaml message id</param>
        private void AddGenericError(string message, string messageId)
        {
            try
            {
                this.PatchErrors.Add(this.CreatePatchErrorItem(message, messageId, PatchErrorType.Generic));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error occurred while logging a generic error " + ex.ToString());
            }
        }

        /// <summary>
        /// Adds the application error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="messageId">The messageId.</param>
        private void AddApplicationError(string message, string messageId)
        {
            try
            {
                // Save information in the current install description, if there is one
                if (this.CurrentInstall != null && this.CurrentInstall.Errors != null)
                {
                    this.CurrentInstall.Errors.Add(message);
                }

                this.PatchErrors.Add(this.CreatePatchErrorItem(message, messageId, PatchErrorType.Application));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error occurred while logging a successful installation " + ex.ToString());
            }
        }

        /// <summary>
        /// Logs this instance.
        /// </summary>
        public void Log()
        {
            try
            {
                _patchLogger.Log(this);

                // The mark is taken after the logger returns. An item created while Log runs has a
                // timestamp earlier than the mark, so it never appears in PatchErrorsSinceLastLog.
                // If the logger throws, the mark stays put and the same items are offered again on
                // the next call.
                this._lastLogDateTime = DateTime.Now;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error occurred while logging errors : " + e.ToString());
            }
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <returns>the error message</returns>
        public string GetErrorMessage()
        {
            var sb = new StringBuilder();

            sb.AppendLine(ResourceHelper.GetString("IssuesDuringInstallation"));

            // The first pass lists every non-success entry, application errors included. The
            // second pass lists install.Errors, so an application error can appear twice in the
            // text.
            foreach (var error in this.PatchErrors)
            {
                if (error.ErrorType != PatchErrorType.ApplicationSuccess)
                {
                    sb.AppendLine(error.Message);
                }
            }

            foreach (var install in this._ownerPatcher.InstallDescriptions)
            {
                if (install.HasError)
                {
                    // This reads the version of the first layer path and the parent of the root
                    // directory. An install with errors must therefore have at least one layer
                    // path and a root that is not a drive root.
                    sb.AppendLine(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ApplicationNotPatched"), install.Application, install.LayerPaths.First().Value.LayerDescription.Version.ToString(), install.RootDirectory.Parent.FullName));
                    foreach (var error in install.Errors)
                    {
                        sb.AppendLine(error);
                    }
                }
                else if (install.HasBeenTreated)
                {
                    sb.AppendLine(string.Format(CultureInfo.InvariantCulture, ResourceHelper.GetString("ApplicationSuccessfullyPatched"), install.Application, install.RootDirectory.Parent.FullName));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Adds the log directories.
        /// </summary>
        /// <param name="layerDirectory">The layer directory.</param>
        public void AddLogDirectories(DirectoryInfo layerDirectory)
        {
            // Each step that finds nothing returns quietly: no settings file, no log path setting,
            // or a configured folder that does not exist. Only the Deployment\Patch subfolder is
            // ever created.
            var fiParameterFile = new FileInfo(Path.Combine(layerDirectory.FullName, ParameterFileName));
            if (!fiParameterFile.Exists)
            {
                return;
            }

            var logPath = GetLogPathFromConfigFile(fiParameterFile);
            if (string.IsNullOrEmpty(logPath))
            {
                return;
            }

            // A relative setting is resolved against the layer directory. An absolute setting
            // replaces it entirely, because Path.Combine discards the first part when the second
            // is rooted.
            var dirLog = new DirectoryInfo(Path.Combine(layerDirectory.FullName, logPath));
            if (!dirLog.Exists)
            {
                return;
            }

            dirLog = new DirectoryInfo(Path.Combine(dirLog.FullName, LogFolderPath));
            if (!dirLog.Exists)
            {
                Directory.CreateDirectory(dirLog.FullName);
            }

            // The key is the layer's parent, the application folder. The first layer registered
            // for an application keeps its log folder, and later layers are ignored.
            var appFolderPath = layerDirectory.Parent.FullName;
            if (!this.LogDirectoriesDict.ContainsKey(appFolderPath))
            {
                this.LogDirectoriesDict.Add(appFolderPath, dirLog);
            }
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            this.PatchErrors.Clear();
        }

        /// <summary>
        /// Gets the log path from the parameter config file.
        /// </summary>
        /// <param name="parameter">The parameter file</param>
        /// <returns>
        /// The log path
        /// </returns>
        private static string GetLogPathFromConfigFile(FileInfo parameter)
        {
            try
            {
                // The settings file is opened for reading only. Every failure, whether open, parse
                // or lookup, yields an empty string, which the caller treats as having no log folder.
                using (var fs = new FileStream(parameter.FullName, FileMode.Open, FileAccess.Read))
                {
                    var doc = new XmlDocument();
                    doc.Load(fs);

                    var nodes = doc.GetElementsByTagName("setting").OfType<XmlElement>();
                    // The setting name is matched exactly, including case. Only the first matching
                    // setting is used, and only the first child element named exactly "value".
                    var preferences =
                        nodes.FirstOrDefault(E => string.Equals(E.GetAttributeValue<string>("name", AttributeRequirement.AttributeCanBeIgnored), "ApplicationParamsDirectoryPath", StringComparison.Ordinal));
                    if (preferences != null)
                    {
                        var setting = preferences.ChildNodes.OfType<XmlElement>().FirstOrDefault(N => string.Equals(N.Name, "value", StringComparison.Ordinal));
                        if (setting != null)
                        {
                            // The text is trimmed so that whitespace from the XML formatting
                            // around the path does not end up in the resolved folder.
                            return setting.InnerText.Trim(); 
                        }
                    }
                }
            }
            catch
            {
                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Creates the patch error item.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="messageId">The message localizable field identifier.</param>
        /// <param name="errorType">Type of the error.</param>
        /// <returns>the patch error item</returns>
        private PatchErrorItem CreatePatchErrorItem(string message, string messageId, PatchErrorType errorType)
        {
            var error = new PatchErrorItem();

            error.TimeStamp = DateTime.Now;
            // Application and ApplicationSuccess items dereference CurrentInstall.RootDirectory,
            // so CurrentInstall must be set before they are added. A null CurrentInstall throws
            // here, and the caller's catch only traces the failure, so the entry is lost without
            // notice.
            if (errorType == PatchErrorType.Application || errorType == PatchErrorType.ApplicationSuccess)
            {
                error.ApplicationPath = this.CurrentInstall.RootDirectory.FullName;
            }

            error.Message = message;
            error.MessageId = messageId;
            error.ApplicationName = this._ownerPatcher.ApplicationName;
            if (this._ownerPatcher.ApplicationVersion != null)
            {
                error.ApplicationVersion = this._ownerPatcher.ApplicationVersion.ToString();
            }

            error.ErrorType = errorType;
            error.IsScheduledInstallation = this._ownerPatcher.IsScheduledInstallation;
            error.IsFresh = true;
            error.HasBeenSent = false;

            // Each item records the highest patch revision of the first "Client" package and of
            // the first "Services" package, or -1 when no such package exists. Max throws on a
            // package with no patches; that exception escapes to the Add* caller, which traces it
            // and drops the entry.
            var clientPackage = this._ownerPatcher._packagesDescriptions.FirstOrDefault(pack =>
                                                                                        pack.LayerDescription.Layer == "Client");
            if (clientPackage != null)
            {
                error.ClientRevision = clientPackage.LayerDescription.Patches.Max(patch => patch.Revision);
            }
            else
            {
                error.ClientRevision = -1;
            }

            var servicePackage = this._ownerPatcher._packagesDescriptions.FirstOrDefault(pack =>
                                                                                         pack.LayerDescription.Layer == "Services");
            if (servicePackage != null)
            {
                error.ServiceRevision = servicePackage.LayerDescription.Patches.Max(patch => patch.Revision);
            }
            else
            {
                error.ServiceRevision = -1;
            }

            return error;
        }
    }
}
