using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Contexte de trace : informations sur l'application et le serveur
    /// </summary>
    public class TraceContext
    {
        /// <summary>
        /// Détermine si les journaux doivent contenir la requête SQL
        /// solution ThreadStatic utilisée pour limiter les flux sortants dans les logs
        /// </summary>
        internal static bool EnableSQLInformation
        {
            // The flag is per thread, so a value set on one thread never affects what another
            // thread reads.
            get
            {
                // A [ThreadStatic] initializer runs only on the first thread, so every other
                // thread starts at null; null here means "not set yet" and becomes true.
                if (_enableSQLInformation == null)
                {
                    _enableSQLInformation = true;
                }

                return _enableSQLInformation.Value;
            }

            set
            {
                _enableSQLInformation = value;
            }
        }

        /// <summary>
        /// Each thread keeps its own copy, so SQL logging can be turned off for one flow of work
        /// without touching the others.
        /// </summary>
        [ThreadStatic]
        private static bool? _enableSQLInformation = null;

        /// <summary>
        /// Initialisation du contexte de trace
        /// </summary>
        public TraceContext()
        {
            // Runs first, so the cached file name and creation date are copied into this instance
            // before the framework version fields are set.
            InitializeGlobalInformations();

            // This is the assembly that holds TraceContext, not the host application, so these two
            // fields describe the framework.
            var frameworkAssembly = Assembly.GetExecutingAssembly();
            var frameworkAssemblyName = frameworkAssembly.GetName();

            FrameworkAssemblyVersion = frameworkAssemblyName.Version.ToString();
            FrameworkAssemblyName = frameworkAssemblyName.Name;

            // Starts as an empty dictionary, so callers can add entries without checking for null.
            ExtendedProperties = new Dictionary<string, string>();
        }

        /// <summary>
        /// These three statics are shared by all instances, so the process file is looked up only
        /// once per process.
        /// </summary>
        private static bool _isApplicationFileNameInitialized = false;
        private static string _cachedApplicationFileName = "";
        private static DateTime _cachedApplicationFileCreationDate = DateTime.MinValue;

        private void InitializeGlobalInformations()
        {
            // The flag is not locked. Two threads building their first contexts at the same time
            // may both do the lookup, but both store the same values.
            if (!_isApplicationFileNameInitialized)
            {
                // MainModule is the host executable, for example a service or a test runner, not
                // this library.
                string applicationFileName = Process.GetCurrentProcess().MainModule.FileName;
                _cachedApplicationFileName = applicationFileName;
                FileInfo applicationFileInfo = new FileInfo(applicationFileName);
                // CreationTime is read in local time. If the file is missing, FileInfo returns a
                // fixed placeholder date instead of throwing.
                _cachedApplicationFileCreationDate = applicationFileInfo.CreationTime;
                // The flag is set only after both values are stored. If the lookup throws, the
                // next constructor tries again.
                _isApplicationFileNameInitialized = true;
            }

            // Each instance gets its own copy of the cached values, so a caller that changes them
            // changes only that context.
            ApplicationFileName = _cachedApplicationFileName;
            ApplicationFileCreationDate = _cachedApplicationFileCreationDate;
        }

        /// <summary>
        /// Chemin de l'exécutable
        /// </summary>
        public string ApplicationFileName { get; set; }

        /// <summary>
        /// Date de création de l'exécutable
        /// </summary>
        public DateTime ApplicationFileCreationDate { get; set; }

        /// <summary>
        /// Gets or Sets ApplicationName
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Nom de la configuration de l'instance du fournisseur de services
        /// </summary>
        public string ServiceProviderInstanceConfigurationName { get; set; }

        /// <summary>
        /// Type de la configuration de l'instance du fournisseur de services
        /// </summary>
        public string ServiceProviderInstanceConfigurationType { get; set; }

        /// <summary>
        /// Version du Framework
        /// </summary>
        public string FrameworkAssemblyVersion { get; set; }

        /// <summary>
        /// Nom du Framework
        /// </summary>
        public string FrameworkAssemblyName { get; set; }

        /// <summary>
        /// ApplicationVersion
        /// </summary>
        public string ApplicationVersion { get; set; }

        /// <summary>
        /// Gets ou sets SqlVersion
        /// </summary>
        public string SqlVersion { get; set; }

        /// <summary>
        /// Gets ou sets SqlEdition
        /// </summary>
        public string SqlEdition { get; set; }

        /// <summary>
        /// Gets ou sets SqlDataSource
        /// </summary>
        public string SqlDataSource { get; set; }

        /// <summary>
        /// Gets ou sets OSVersion
        /// </summary>
        public string OSVersion { get; set; }

        /// <summary>
        /// Gets ou sets WindowsUserId
        /// </summary>
        public string WindowsUserId { get; set; }

        /// <summary>
        /// Gets or sets IsCurrentContextAvailable. 
        /// Indique que certaines données du contexte de connexion ne sont pas à jours.
        /// </summary>
        public bool IsCurrentContextAvailable { get; set; }

        /// <summary>
        /// Gets or sets CurrentContextUnavailabilityReason
        /// Renseigné lorsque IsCurrentContextAvailable=false.
        /// </summary>
        public string CurrentContextUnavailabilityReason { get; set; }

        /// <summary>
        /// Gets ou sets ClientId
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// Gets ou sets DomainId
        /// </summary>
        public int? DomainId { get; set; }

        /// <summary>
        /// Gets ou sets UserId
        /// </summary>
        public string ApplicationUserId { get; set; }

        /// <summary>
        /// Gets or sets the Current culture
        /// </summary>
        public CultureInfo CurrentCulture { get; set; }

        /// <summary>
        /// Gets ou sets CurrentForm
        /// </summary>
        public string CurrentForm { get; set; }

        /// <summary>
        /// Informations spécifiques à l'application à inscrire dans les journaux
        /// </summary>
        public string SpecificApplicationInformationsForLog { get; set; }

        /// <summary>
        /// Dossier d'écriture Application Insights
        /// </summary>
        public string AppInsightsFolder { get; set; }

        /// <summary>
        /// Version du OS du serveur de bases de données
        /// </summary>
        public string SqlServerHostPlatform { get; set; }

        /// <summary>
        /// Version Windows de l'hôte du serveur de bases de données
        /// </summary>
        public string SqlServerHostWindowsVersion { get; set; }

        /// <summary>
        /// Release Windows de l'hôte du serveur de bases de données
        /// </summary>
        public string SqlServerHostWindowsRelease { get; set; }

        /// <summary>
        /// RAM
        /// </summary>
        public string SqlServerHostPhysicalMemory { get; set; }

        /// <summary>
        /// Proc.
        /// </summary>
        public string SqlServerHostProcessorCount { get; set; }

        /// <summary>
        /// Gets the ExtenedProperties
        /// </summary>
        internal Dictionary<string, string> ExtendedProperties { get; set; }

        /// <summary>
        /// Détermine si l'application est en environnement Azure
        /// </summary>
        public bool IsAzure { get; set; }

        /// <summary>
        /// Détermine si l'application est en environnement Azure FAH
        /// </summary>
        public bool IsFAH { get; set; }
    }
}
