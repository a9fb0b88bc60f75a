using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using Lanlavik.ComponentModel;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Progiciel.Windows.Configuration;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Windows;

namespace Lanlavik.Progiciel.Windows
{
    /// <summary>
    /// Application cliente du progiciel : informations du produit, description de l'application,
    /// gestionnaire de démarrage (authentification, licence, mises à jour) et ouverture/fermeture de session.
    /// </summary>
    public class Application : ApplicationBase
    {
        #region Champs

        private MasterInformations _masterInformations;
        private ApplicationDescription _applicationInfo;

        #endregion

        #region Propriétés

        /// <summary>
        /// Application en cours.
        /// </summary>
        public static new Application Current
        {
            get { return ApplicationBase.Current as Application; }
        }

        /// <summary>
        /// Informations du produit installé, lues dans le répertoire de l'application.
        /// </summary>
        public MasterInformations MasterInformations
        {
            get
            {
                if (_masterInformations == null)
                {
                    _masterInformations = MasterInformations.Load(ApplicationPath);
                }

                return _masterInformations;
            }
        }

        /// <summary>
        /// Description de l'application en cours ; elle est aussi transmise à <see cref="ConfigDeployment.ApplicationInformations"/>.
        /// </summary>
        public ApplicationDescription ApplicationInfo
        {
            get
            {
                if (_applicationInfo == null)
                {
                    _applicationInfo = new ApplicationDescription
                    {
                        ApplicationName = MasterInformations.ApplicationName,
                        ApplicationRadical = SetupParameters.Default.Client.RadicalApplication,
                        ApplicationPath = ApplicationPath,
                        Version = ApplicationVersion.ToString(),
                        VersionBaseMin = VersionBaseMin == null ? null : VersionBaseMin.ToString(),
                        VersionBaseMax = VersionBaseMax == null ? null : VersionBaseMax.ToString(),
                        ExpiryDate = ExpiryDate,
                        ActivationMinVersion = ActivationMinVersion
                    };
                    ConfigDeployment.ApplicationInformations = _applicationInfo;
                }

                return _applicationInfo;
            }
        }

        /// <summary>
        /// Plus petite version de base acceptée par l'application ; null si l'application n'en fixe pas.
        /// </summary>
        public virtual Version VersionBaseMin
        {
            get { return null; }
        }

        /// <summary>
        /// Plus grande version de base acceptée par l'application ; null si l'application n'en fixe pas.
        /// </summary>
        public virtual Version VersionBaseMax
        {
            get { return null; }
        }

        /// <summary>
        /// Date après laquelle l'application ne démarre plus.
        /// </summary>
        public virtual DateTime ExpiryDate
        {
            get
            {
                throw new NotSupportedException("Vous devez définir une date d'expiration (ExpiryDate) au niveau de votre objet Application");
            }
        }

        /// <summary>
        /// Millésime du produit.
        /// </summary>
        public int Millesime
        {
            get { return MasterInformations.Millesime; }
        }

        /// <summary>
        /// Numéro de la version dans le millésime (version mineure de l'application).
        /// </summary>
        public int MillesimeVersion
        {
            get { return ApplicationVersion.Minor; }
        }

        /// <summary>
        /// Chemin de la bibliothèque d'interopérabilité native (paramètre d'application "InteropDllPath",
        /// relatif au répertoire de l'application).
        /// </summary>
        public virtual string InteropDllPath
        {
            get
            {
                string path = ConfigurationManager.AppSettings["InteropDllPath"];
                if (string.IsNullOrEmpty(path))
                {
                    path = "Interop.dll";
                }

                return Path.IsPathRooted(path) ? path : Path.Combine(ApplicationPath, path);
            }
        }

        /// <summary>
        /// Répertoire des vidéos d'aide.
        /// </summary>
        public virtual string VideosPath
        {
            get { return Path.Combine(ApplicationPath, "Videos"); }
        }

        /// <summary>
        /// Contrôle principal de l'application.
        /// </summary>
        public ApplicationControl ApplicationControl { get; private set; }

        /// <summary>
        /// Titre de la fenêtre principale.
        /// </summary>
        public string MainWindowTitle
        {
            get { return MainWindow == null ? null : MainWindow.Title; }
            set
            {
                if (MainWindow != null)
                {
                    MainWindow.Title = value;
                }
            }
        }

        /// <summary>
        /// Gestionnaire du dernier démarrage.
        /// </summary>
        public StartupManager StartupManager { get; private set; }

        /// <summary>
        /// Contexte des sauvegardes du domaine de la session : l'application (radical du contexte client), sa
        /// version, le client, le domaine et le jeu de données ouverts.
        /// </summary>
        public Lanlavik.Progiciel.Data.ServiceModel.BackupContext CurrentBackupContext
        {
            get
            {
                RadicalApplication radical;
                string radicalName = ClientContext.Current.RadicalApplication;
                if (string.IsNullOrEmpty(radicalName) || !Enum.TryParse(radicalName, true, out radical) || !Enum.IsDefined(typeof(RadicalApplication), radical))
                {
                    radical = RadicalApplication.None;
                }

                return new Lanlavik.Progiciel.Data.ServiceModel.BackupContext
                {
                    DomainFilter = new DomainFilter(radical, ApplicationVersion, ClientContext.Current.ClientId, ClientContext.Current.DomainId, ClientContext.Current.DataSetLabel)
                };
            }
        }

        #endregion

        #region Fournisseurs du démarrage

        /// <summary>
        /// Description du fournisseur de services.
        /// </summary>
        protected virtual IObjectDescription ServiceProviderDescription
        {
            get { return null; }
        }

        /// <summary>
        /// Description du fournisseur d'informations sur les domaines.
        /// </summary>
        protected virtual IObjectDescription DomainsProviderDescription
        {
            get { return null; }
        }

        /// <summary>
        /// Description du fournisseur de licence.
        /// </summary>
        protected virtual IObjectDescription LicenceProviderDescription
        {
            get { return Lanlavik.Progiciel.Licence.LicenceProvider.Description; }
        }

        /// <summary>
        /// Description du fournisseur de mises à jour pour le mode de démarrage donné : celui que l'application a choisi.
        /// </summary>
        protected virtual IObjectDescription GetUpdateProviderDescription(StartupMode mode)
        {
            return ((IObjectDescription)IProvidersHelper.SetupProviderDescription).TranlateDescription;
        }

        /// <summary>
        /// Description du fournisseur de sauvegarde.
        /// </summary>
        protected virtual IObjectDescription SavingProviderDescription
        {
            get { return null; }
        }

        /// <summary>
        /// Description du fournisseur d'entrées utilisateur du démarrage pour le mode donné.
        /// </summary>
        protected virtual IObjectDescription GetInitializationInputProviderDescription(StartupMode mode)
        {
            if (mode == StartupMode.CommandLineMode)
            {
                return Lanlavik.Progiciel.Startup.CommandLineInputProviders.CommandLineInitializationInputProvider.Description;
            }

            return mode == StartupMode.ByCodeMode ? ByCodeInitializationInputProvider.Description : null;
        }

        /// <summary>
        /// Description du fournisseur d'entrées utilisateur de l'authentification pour le mode donné.
        /// </summary>
        protected virtual IObjectDescription GetAuthenticationInputProviderDescription(StartupMode mode)
        {
            switch (mode)
            {
                case StartupMode.ByCodeMode:
                    return ByCodeAuthenticationInputProvider.Description;
                case StartupMode.CommandLineMode:
                    return Lanlavik.Progiciel.Startup.CommandLineInputProviders.CommandLineAuthenticationInputProvider.Description;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Description du fournisseur d'informations sur l'application.
        /// </summary>
        protected virtual IObjectDescription ApplicationInfoProviderDescription
        {
            get { return Lanlavik.Progiciel.Windows.Startup.ApplicationInfoProvider.Description; }
        }

        /// <summary>
        /// Description du fournisseur de base de données.
        /// </summary>
        protected virtual IObjectDescription DataBaseProviderDescription
        {
            get { return null; }
        }

        /// <summary>
        /// Description du fournisseur des entrées utilisateur de la vérification de licence.
        /// </summary>
        protected virtual IObjectDescription LicenceInputProviderDescription
        {
            get { return null; }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Initialise l'application avec son contrôle principal, puis lance le démarrage.
        /// </summary>
        public virtual void Initialize(ApplicationControl applicationControl)
        {
            ApplicationControl = applicationControl;
            ConfigDeployment.ApplicationInformations = ApplicationInfo;
            WindowInitialize();
        }

        /// <summary>
        /// Injections du client du progiciel : l'authentification du démarrage et le contexte de ses jetons.
        /// </summary>
        protected override void ConfigureDependencyInjections()
        {
            base.ConfigureDependencyInjections();
            ClientFrameworkExtensions.ConfigureInternalDependencyInjections();
        }

        /// <summary>
        /// Crée le gestionnaire de démarrage pour le mode donné, avec les fournisseurs de l'application ;
        /// en mode par code, <paramref name="byCodeAuthenticationInfoProvider"/> donne l'authentification.
        /// </summary>
        public StartupManager BuildStartupManager(StartupMode mode, IByCodeAuthenticationInfoProvider byCodeAuthenticationInfoProvider = null)
        {
            StartupManager manager = new StartupManager(
                ServiceProviderDescription,
                DomainsProviderDescription,
                LicenceProviderDescription,
                GetUpdateProviderDescription(mode),
                SavingProviderDescription,
                GetInitializationInputProviderDescription(mode),
                GetAuthenticationInputProviderDescription(mode),
                ApplicationInfoProviderDescription,
                DataBaseProviderDescription,
                LicenceInputProviderDescription,
                IsDebugMode);

            if (mode == StartupMode.ByCodeMode)
            {
                manager.InstanceFor(ByCodeAuthenticationInputProvider.Description).ExternalAuthenticationInfoProvider = byCodeAuthenticationInfoProvider;
            }

            StartupManager = manager;
            return manager;
        }

        /// <summary>
        /// Lance le démarrage (authentification, licence, mises à jour) ; l'application démarrée prend la main
        /// (<see cref="ApplicationBase.Start"/>), elle se ferme si le démarrage ne la démarre pas, et se relance
        /// dans un nouveau processus quand il le demande.
        /// </summary>
        public virtual BusinessResult LaunchStartingProcess()
        {
            BusinessResult startupResult;
            UserDirectoryInfo userDirectoryInfo;
            StartupMode mode = IsVisualApplication ? StartupMode.VisualMode : StartupMode.CommandLineMode;

            StartedResult started = BuildStartupManager(mode).Startup(out startupResult, out userDirectoryInfo, ForcingMode.None);
            if (started == StartedResult.Restart)
            {
                using (Process processusCourant = Process.GetCurrentProcess())
                {
                    Process.Start(new ProcessStartInfo(processusCourant.MainModule.FileName) { UseShellExecute = false });
                }
            }

            if (started != StartedResult.OkWithAuthentication && started != StartedResult.OkWithoutAuthentication)
            {
                Close();
            }
            else
            {
                Start();
            }

            return startupResult ?? new BusinessResult();
        }

        /// <summary>
        /// Relance le démarrage après une fermeture de session.
        /// </summary>
        public virtual void Started()
        {
            LaunchStartingProcess();
        }

        /// <summary>
        /// Ferme la session en cours (fenêtres secondaires fermées, contexte vidé).
        /// </summary>
        public bool LogOff()
        {
            return LogOff(true, false, false);
        }

        /// <summary>
        /// Ferme la session en cours.
        /// </summary>
        /// <param name="closeWindows">Ferme les fenêtres autres que la fenêtre principale.</param>
        /// <param name="closeStartupManager">Termine le gestionnaire de démarrage de la session.</param>
        /// <param name="keepDomain">Garde le domaine et le jeu de données dans le contexte.</param>
        /// <returns>true si la session est fermée.</returns>
        public virtual bool LogOff(bool closeWindows, bool closeStartupManager, bool keepDomain)
        {
            if (closeWindows)
            {
                foreach (Window window in this.Windows.Cast<Window>().Where(w => w != MainWindow).ToList())
                {
                    window.Close();
                }
            }

            if (closeStartupManager && StartupManager != null)
            {
                StartupManager.Closing();
                StartupManager = null;
            }

            ClientContext.Current.AuthenticatedUser = null;
            ClientContext.Current.InstalledLicence = null;
            if (!keepDomain)
            {
                ClientContext.Current.DomainId = -1;
                ClientContext.Current.DataSetLabel = null;
            }

            return true;
        }

        /// <summary>
        /// Donne à la fenêtre principale l'icône du fichier donné.
        /// </summary>
        public void SetMainWindowIcon(string iconPath)
        {
            if (MainWindow != null && File.Exists(iconPath))
            {
                MainWindow.Icon = BitmapFrame.Create(new Uri(iconPath, UriKind.Absolute));
            }
        }

        #endregion
    }
}
