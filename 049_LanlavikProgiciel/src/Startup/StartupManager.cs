using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

using Microsoft.Win32;

using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data.Authentication;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Cette classe centralise la logique de démarrage du progiciel.
    /// L'attribut <see cref="StartupManager.IsAuthenticationActivated"/> permet de
    /// préciser si l'authentification est requise pour utiliser le progiciel.
    /// </summary>
    public class StartupManager : Lanlavik.Startup.StartupManagerBase
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="StartupManager"/>.
        /// </summary>
        /// <param name="serviceProviderDescription">Description du fournisseur de services.</param>
        /// <param name="domainsProviderDescription">Description du fournisseur d'informations sur les domaines.</param>
        /// <param name="licenceProviderDescription">Description du fournisseur de licence.</param>
        /// <param name="updateProviderDescription">Description du fournisseur de mises à jour.</param>
        /// <param name="savingProviderDescription">Description du service de sauvegarde</param>
        /// <param name="initializaionInputProviderDescription">Description du fournisseur d'entrées utilisateur lors du démarrage.</param>
        /// <param name="authenticationInputDescription">Description du fournisseur d'entrées utilisateur pour l'authentification.</param>
        /// <param name="applicationInfoProviderDescription">Description du fournisseur d'informations sur l'application.</param>
        /// <param name="databaseProviderDescription">Description du fournisseur de base de données.</param>
        /// <param name="licenceInputProvider">Description du fournisseur des entrees utilisateurs du module de vérification de licence.</param>
        /// <param name="isDebugMode">True pour utiliser le mode d'exécution de débogage sinon false.</param>
        /// <remarks>
        /// Pour utiliser le mode d'exécution de débogage, mettre le paramètre <paramref name="isDebugMode"/> à true.
        /// <para>
        /// Le mode de débogage ajoute des traces supplémentaires de type non exception
        /// pour faciliter les investigations liées aux erreurs de démarrage du progiciel.
        /// </para>
        /// </remarks>
        public StartupManager(
            ComponentModel.IObjectDescription serviceProviderDescription,
            ComponentModel.IObjectDescription domainsProviderDescription,
            ComponentModel.IObjectDescription licenceProviderDescription,
            ComponentModel.IObjectDescription updateProviderDescription,
            ComponentModel.IObjectDescription savingProviderDescription,
            ComponentModel.IObjectDescription initializaionInputProviderDescription,
            ComponentModel.IObjectDescription authenticationInputDescription,
            ComponentModel.IObjectDescription applicationInfoProviderDescription,
            ComponentModel.IObjectDescription databaseProviderDescription,
            ComponentModel.IObjectDescription licenceInputProvider,
            bool isDebugMode)
            : base(serviceProviderDescription)
        {
            // Debug mode wraps the domains provider in a tracing decorator; the other providers
            // are registered unwrapped.
            IsDebugMode = isDebugMode;
            // Authentication is on by default; callers may turn it off through the property.
            IsAuthenticationActivated = true;

            if (IsDebugMode)
            {
                ComponentModel.DecoratorDescriptionHelper.TranslateFor<IDomainsProvider, TracingDomainsProviderDecorator>(IProvidersHelper.IDomainsProviderDescription, domainsProviderDescription);
            }
            else
            {
                ComponentModel.DecoratorDescriptionHelper.TranslateFor<IDomainsProvider>(IProvidersHelper.IDomainsProviderDescription, domainsProviderDescription);
            }

            IProvidersHelper.ProtectionProviderDescription.TranslateFor(licenceProviderDescription);
            IProvidersHelper.SetupProviderDescription.TranslateFor(updateProviderDescription);
            IProvidersHelper.SavingProviderDescription.TranslateFor(savingProviderDescription);
            IProvidersHelper.InitializationInputProviderDescription.TranslateFor(initializaionInputProviderDescription);
            IProvidersHelper.ApplicationInfoProviderDescription.TranslateFor(applicationInfoProviderDescription);
            // The same description is registered under both keys, so ApplicationInfoProvider and
            // IApplicationInfoProvider resolve from it.
            IProvidersHelper.IApplicationInfoProviderDescription.TranslateFor(applicationInfoProviderDescription);
            IProvidersHelper.AuthenticationInputProviderDescription.TranslateFor(authenticationInputDescription);
            IProvidersHelper.DataBaseProviderDescription.TranslateFor(databaseProviderDescription);
            IProvidersHelper.ProtectionInputProviderDescription.TranslateFor(licenceInputProvider);
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Obtient ou définit une valeur indiquant si l'authentification est active. 
        /// </summary>
        public bool IsAuthenticationActivated { get; set; }

        #region Fournisseurs

        /// <summary>
        /// Obtient le fournisseur d'informations sur les domaines.
        /// </summary>
        public IDomainsProvider DomainsProvider
        {
            get { return InstanceFor<IDomainsProvider>(IProvidersHelper.IDomainsProviderDescription); }
        }

        /// <summary>
        /// Obtient le fournisseur de protection.
        /// </summary>
        protected ILicenceProvider ProtectionProvider
        {
            get { return InstanceFor<ILicenceProvider>(IProvidersHelper.ProtectionProviderDescription); }
        }

        /// <summary>
        /// Obtient le fournisseur d'entrées utilisateurs du module de vérification de licence.
        /// </summary>
        public Lanlavik.Progiciel.Data.Licence.ILicenceInputProvider LicenceInputProvider
        {
            get { return InstanceFor<Lanlavik.Progiciel.Data.Licence.ILicenceInputProvider>(IProvidersHelper.ProtectionInputProviderDescription); }
        }

        /// <summary>
        /// Obtient le fournisseur de mises à jour.
        /// </summary>
        public Deployment.IDeploymentProvider SetupProvider
        {
            get { return InstanceFor<Deployment.IDeploymentProvider>(IProvidersHelper.SetupProviderDescription); }
        }

        /// <summary>
        /// Obtient le fournisseur de sauvegarde.
        /// </summary>
        protected IBackupProvider SavingProvider
        {
            get { return InstanceFor<IBackupProvider>(IProvidersHelper.SavingProviderDescription); }
        }

        /// <summary>
        /// Obtient le fournisseur d'entrées utilisateur lors du démarrage.
        /// </summary>
        protected IInitializationInputProvider InitializationInputProvider
        {
            get { return InstanceFor<IInitializationInputProvider>(IProvidersHelper.InitializationInputProviderDescription); }
        }

        /// <summary>
        /// Obtient le fournisseur d'entrées utilisateur pour l'authentification.
        /// </summary>
        protected IAuthenticationInputProvider AuthenticationInputProvider
        {
            get { return InstanceFor<IAuthenticationInputProvider>(IProvidersHelper.AuthenticationInputProviderDescription); }
        }

        /// <summary>
        /// Obtient le fournisseur d'informations sur l'application.
        /// </summary>
        public IApplicationInfoProvider ApplicationInfoProvider
        {
            get { return InstanceFor<IApplicationInfoProvider>(IProvidersHelper.ApplicationInfoProviderDescription); }
        }

        /// <summary>
        /// Obtient le fournisseur de base de données.
        /// </summary>
        public IDataBaseProvider DataBaseProvider
        {
            get { return InstanceFor<IDataBaseProvider>(IProvidersHelper.DataBaseProviderDescription); }
        }

        #endregion Fournisseurs

        #endregion Propriétés

        #region Méthodes Publiques

        /// <summary>
        /// Effectue les traitements de fermeture du progiciel.
        /// </summary>
        public override void Closing()
        {
        }

        /// <summary>
        /// Effectue le démarrage du progiciel.
        /// </summary>
        /// <param name="startupBr">Eventuelles violations rencontrées lors de ce démarrage</param>
        /// <param name="userDirectoryInfo">
        ///     Informations sur le mode de gestion des utilisateurs défini dans la base de données 
        ///     Informations sur les utilisateurs communes à tous les projets (qu'ils soient gérés par Security ou non)
        ///     Pour chaque utilisateur: il peut EN PLUS y avoir des informations spécifiques au projet.
        /// </param>
        /// <param name="forcingMode">Le mode forcing.</param>
        /// <returns>
        /// <c>StartedResult</c> si le progiciel est correctement démarré sinon <c>CloseForViolations</c>.
        /// </returns>
        public Data.Domain.StartedResult Startup(out BusinessResult startupBr, out Data.Domain.UserDirectoryInfo userDirectoryInfo, ForcingMode forcingMode)
        {
            // Recorded only once per process, because the flag is static.
            MeasureStartupTime();

            Data.Domain.StartedResult isSuccessful;

            ApplicationDescription appInfo;

            // Each pass redoes startup from scratch. "continue" happens only after forcingMode has
            // been changed: reset to None after a cancelled forced flow, or set from
            // Authenticate's mustRedoStartup. Every other exit returns directly, except the final
            // break.
            while (true)
            {
                ApplicationInfoProvider.IdentificationKind = Deployment.IdentificationKind.Interactive;

                // Per-pass state is reset here so a previous pass's result, user info or
                // violations never leak into the next one.
                isSuccessful = Data.Domain.StartedResult.CloseForViolations;

                var autoLogin = false;

                Data.Domain.ClientAuthenticationInfo firstUserAuthenticationInfo = null;
                userDirectoryInfo = null;

                startupBr = new BusinessResult();

                // A user already in context skips startup entirely. The result is then
                // OkWithAuthentication with an empty startupBr and a null userDirectoryInfo.
                if (ApplicationInfoProvider.GetCurrentUserFromContext() != null)
                {
                    return Data.Domain.StartedResult.OkWithAuthentication;
                }

                Data.Domain.StartupGeneralConfiguration startupInfo = null;

                appInfo = ApplicationInfoProvider.ApplicationInfo;
                ApplicationInfoProvider.SendParametersToNative(); // informe le natif des libellés permettant les finalisations de client

                try
                {
                    //Initialisation des services disponibles en cours de démarrage
                    InitializeServicesLocation();

                    // startupBr is replaced by the out value, not merged.
                    startupInfo = DomainsProvider.GetStartupGeneralConfiguration(appInfo, out startupBr);

                    if (startupInfo != null && startupInfo.ApplicationDomainsList != null)
                    {
                        // Only Closed databases are listed. The warning does not stop startup;
                        // only violations in startupBr do.
                        var domainsDatabasesClosed = startupInfo.ApplicationDomainsList.Where(domain => domain.DomainLocation.DataBaseState == Data.Domain.DataBaseState.Closed);

                        if (domainsDatabasesClosed.Any())
                        {
                            string databasesClosed = string.Empty;

                            //On ne veut pas afficher plusieurs fois le même nom de base
                            foreach (Data.Domain.DomainContextInformation domain in domainsDatabasesClosed)
                            {
                                // Several domains on the same database produce one line. Example:
                                // two domains on "Compta" give "- Compta\n" once.
                                if (!databasesClosed.Contains(domain.DomainLocation.DataBaseName))
                                {
                                    databasesClosed += "- " + domain.DomainLocation.DataBaseName + "\n";
                                }
                            }

                            AuthenticationInputProvider.OnWarning(FrameworkResources.Instance.GetString("Startup.Errors.AutoCloseDatabaseError", databasesClosed.ToString()));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Recovery applies only to a remote configuration whose server endpoint was
                    // not found, wrapped as the inner exception. Every other exception reaches the
                    // bare throw below with its original stack trace.
                    if (Lanlavik.ServiceModel.ServiceProvider.Instance.CurrentConfigurationType == Lanlavik.ServiceModel.Configuration.ConfigurationType.Reseau
                        && ex.InnerException != null && ex.InnerException is System.ServiceModel.EndpointNotFoundException)
                    {
                        BusinessResult checkDeploymentBr = new BusinessResult();
                        string notificationMode = SetupParameters.Default.Client.NotificationMode;

                        // With mode "None" (case-insensitive) no check runs and checkDeploymentBr
                        // stays empty.
                        if (!string.Equals(notificationMode, "None", StringComparison.OrdinalIgnoreCase))
                        {
                            //Indentification des MAJ disponibles
                            if (SetupProvider.CheckAndPrepareAvailableUpdates(ApplicationInfoProvider.ApplicationInfo, Lanlavik.Deployment.UpdateKindFiltersV1.Application, out checkDeploymentBr))
                            {
                                // Restart so the prepared applicative updates can install.
                                return Data.Domain.StartedResult.Restart;
                            }

                            //On vérifie si il y a des mises à jours applicatives en attente d'installation
                            //Au boot suivant, si il y a des mises à jours en attente, elles sont lancées
                            if (SetupProvider.HasPendingUpdates())
                            {
                                SetupProvider.CancelSetup();

                                // Violations are cleared so the caller restarts without reporting
                                // the connection failure. The pending updates then run at the next
                                // boot.
                                startupBr.Violations.Clear();

                                return Data.Domain.StartedResult.Restart;
                            }
                        }

                        startupBr.Merge(checkDeploymentBr);
                        // A Warning or worse from the update check ends startup. Only
                        // CompatibilityBreakingServicesRevision restarts; anything else closes.
                        if (startupBr.HasViolations(BusinessViolationLevel.Warning))
                        {
                            //La connexion à Azure a expirée (crypto) donc une nouvelle version est dispo, on relance l'application pour telecharger les nouveaux fichiers de déploiements
                            if (startupBr.HasViolations(Lanlavik.Data.BusinessErrorKinds.DeploymentRef.CompatibilityBreakingServicesRevision))
                            {
                                return Data.Domain.StartedResult.Restart;
                            }

                            return Data.Domain.StartedResult.CloseForViolations;
                        }

                        //Suite à une rétrogradation d'application avec restauration de base du texte 2802, le TbIntrevenant est assez souvent
                        //vide pour les clients en Saas et la connexion est impossible car on vient mettre à jour le lien entre TbIntervenant et TbUtilisateur
                        //en fonction de l'email.
                        //Dans ce cas on va relancer la configuration pour télécharger le setup parent

                        System.IO.DirectoryInfo dir = System.IO.Directory.GetParent(Lanlavik.CommandLineHelper.ExeName);
                        // Without this file the original exception is rethrown.
                        string bellatroFile = System.IO.Path.Combine(dir.FullName, "dirinfo.bellatro");
                        if (System.IO.File.Exists(bellatroFile))
                        {
                            IO.IniDocument iniDocument = new IO.IniDocument(bellatroFile);
                            string appRef = iniDocument.Sections["Isasetup"].GetValue("Origin");

                            // When the marker file names an application with the same radical as
                            // the running one, the original exception is rethrown. Only a
                            // different linked application becomes a message naming it.
                            if (string.Equals(Lanlavik.Progiciel.Deployment.Patch.LayerDescription.GetRadicalApp(appRef), Lanlavik.Progiciel.Deployment.Patch.LayerDescription.GetRadicalApp(Lanlavik.ServiceModel.Configuration.ConfigDeployment.ApplicationInformations.ApplicationRadical), StringComparison.OrdinalIgnoreCase))
                            {
                                throw;
                            }

                            // A missing key or an empty description falls through to rethrowing
                            // the original exception.
                            RegistryKey subKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Lanlavik\Applications\" + appRef);


                            string description = subKey?.GetValue("Description") as string;
                            if (!string.IsNullOrEmpty(description))
                            {
                                string message = FrameworkResources.Instance.GetString("Startup.Errors.MustUpdateLinkedApplication", description);
                                throw new InvalidOperationException(message);
                            }
                        }
                    }

                    throw;
                }

                //Si le démarrage contient des violations, on ne va pas plus loin
                if (startupBr.HasViolations())
                {
                    return Data.Domain.StartedResult.CloseForViolations;
                }

                //Initialisation AppInsights à partir de la configuration du serveur (qui peut donc overrider la configuration locale)
                InitializeAppInsightsLogFromServerConfiguration(startupInfo);

                userDirectoryInfo = startupInfo.UserDirectoryInfo;

                // Valoriser les paramètres de type chiffrement
                ServiceApplicationConfigurationHelper.ServerConfiguration = startupInfo.ServerConfiguration;
                ServiceApplicationConfigurationHelper.UseEmbeddedSecurity = startupInfo.UserDirectoryInfo.UseEmbeddedSecurity;
                Data.Domain.User.EncryptPassword = ServiceApplicationConfigurationHelper.UseEmbeddedSecurity;
                Data.Domain.AuthenticationInfo.EncryptPassword = ServiceApplicationConfigurationHelper.UseEmbeddedSecurity;
                InitializationInputProvider.ActivateFunctions(userDirectoryInfo);

                string currentDomainDataSetLabel = null;

                var isHostingApp = false;

                // Hosted, or at least one domain listed, counts as hosting. Only then is domain
                // initialization skipped, unless a forcing mode asks for it.
                if (DomainsProvider.IsHostedApp() || (startupInfo.ApplicationDomainsList != null && startupInfo.ApplicationDomainsList.Any()))
                {
                    isHostingApp = true;
                }

                //on test si il y a une méthode ou un libellé particulier lorsqu'un domaine a été trouvé
                if (!isHostingApp && startupInfo.OldSqlServerInstances != null && !startupInfo.OldSqlServerInstances.IsEmpty())
                {
                    startupBr.Merge(ApplicationInfoProvider.BeforeDomainInitialization(appInfo, startupInfo.OldSqlServerInstances, null));
                    if (startupBr.HasViolations(BusinessViolationLevel.Warning))
                    {
                        return Data.Domain.StartedResult.CloseForViolations;
                    }

                    startupInfo = DomainsProvider.GetStartupGeneralConfiguration(appInfo, out startupBr);

                    if (DomainsProvider.IsHostedApp() || (startupInfo.ApplicationDomainsList != null && startupInfo.ApplicationDomainsList.Any()))
                    {
                        isHostingApp = true;
                    }
                }

                // Domain initialization runs when there is no domain, or when a forcing mode asks
                // for creation, restoration or conversion even though domains exist.
                if (!isHostingApp || forcingMode == ForcingMode.DomainCreation || forcingMode == ForcingMode.DomainRestoration || forcingMode == ForcingMode.Conversion)
                {
                    if (startupBr.HasViolations())
                    {
                        //#2168 Dans le cas d'une restauration de base sans aucun domaine applicatif (Possible car à l'installation on ne créé aucun domaine), le message meant sertir de rien.
                        return Data.Domain.StartedResult.CloseForViolations;
                    }

                    Lanlavik.Progiciel.Data.Authentication.UsersManagementMode usersManagementMode = Lanlavik.Progiciel.Data.Authentication.UsersManagementMode.NotManaged;

                    Data.Domain.DomainCreationResponse domainCreationMode;

                    // Forced creation and restoration skip the prompt. Conversion, forced or
                    // chosen by the user, switches to Managed users, which makes CreateDomain call
                    // ConvertToDomain instead of CreateDomain.
                    switch (forcingMode)
                    {
                        case ForcingMode.Conversion:
                            usersManagementMode = UsersManagementMode.Managed;
                            domainCreationMode = InitializationInputProvider.GetDomainCreationMode(out startupBr);
                            break;
                        case ForcingMode.DomainCreation:
                            domainCreationMode = Data.Domain.DomainCreationResponse.Creation;
                            break;
                        case ForcingMode.DomainRestoration:
                            domainCreationMode = Data.Domain.DomainCreationResponse.Restoration;
                            break;
                        default:

                            // Au démarrage de n'importe quelle application Lanlavik (email, messagerie, ...), si une base Kynaspace est détectée,
                            // alors on redirige vers le flux de conversion  
                            domainCreationMode = InitializationInputProvider.GetDomainCreationMode(out startupBr);
                            if (domainCreationMode == Data.Domain.DomainCreationResponse.Conversion)
                            {
                                usersManagementMode = UsersManagementMode.Managed;
                            }

                            if (startupBr.HasViolations())
                            {
                                // A user cancel in the creation-mode prompt cancels setup and
                                // restarts; any other violation closes.
                                if (startupBr.HasViolations(Data.FrameworkBusinessErrorKinds.DomainRef.StartupCanceled))
                                {
                                    SetupProvider.CancelSetup();

                                    return Data.Domain.StartedResult.Restart;
                                }

                                return Data.Domain.StartedResult.CloseForViolations;
                            }

                            break;
                    }

                    switch (domainCreationMode)
                    {
                        //il faut ramener la base du setup et aller chercher la base du domaine actif
                        case Data.Domain.DomainCreationResponse.Restoration:

                            // The cache is invalidated before the success check so any later read
                            // sees the restored state, whatever the outcome.
                            bool backupRestored = SavingProvider.RestoreNewDomain(appInfo, out startupBr);

                            DomainsProvider.InvalidateDomainsCache();

                            if (!startupBr.IsSuccess)
                            {
                                return Data.Domain.StartedResult.CloseForViolations;
                            }

                            // Cancel if no backup restored and left unattended mode
                            if (startupBr.IsSuccess && !backupRestored)
                            {
                                if (forcingMode != ForcingMode.None)
                                {
                                    forcingMode = ForcingMode.None;
                                    continue;
                                }

                                SetupProvider.CancelSetup();
                                return Data.Domain.StartedResult.Restart;
                            }

                            break;

                        case Data.Domain.DomainCreationResponse.Creation:
                        case Data.Domain.DomainCreationResponse.Conversion:

                            // Besides the location, CreateDomain provides the first user's
                            // credentials and the autoLogin flag passed to Authenticate.
                            var domainLocation = CreateDomain(appInfo, out firstUserAuthenticationInfo, out autoLogin, usersManagementMode, domainCreationMode, out startupBr);

                            if (domainLocation != null)
                            {
                                currentDomainDataSetLabel = domainLocation.DataSetLabel;
                            }

                            if (startupBr.HasViolations())
                            {
                                if (startupBr.HasViolations(Data.FrameworkBusinessErrorKinds.DomainRef.StartupCanceled))
                                {
                                    // Same fallback as a cancelled restoration: a forced creation
                                    // or conversion retries once as a normal pass, and a normal
                                    // pass restarts.
                                    if (forcingMode != ForcingMode.None)
                                    {
                                        forcingMode = ForcingMode.None;
                                        continue;
                                    }

                                    SetupProvider.CancelSetup();
                                    return Data.Domain.StartedResult.Restart;
                                }

                                return Data.Domain.StartedResult.CloseForViolations;
                            }

                            // Provisional result; a successful authentication below may replace it
                            // with OkWithAuthentication.
                            isSuccessful = Data.Domain.StartedResult.OkWithoutAuthentication;

                            InstanceFor<IDomainsProvider>(IProvidersHelper.IDomainsProviderDescription).InvalidateDomainsCache();

                            break;

                        case Data.Domain.DomainCreationResponse.Cancel:
                            SetupProvider.CancelSetup();

                            return Data.Domain.StartedResult.Restart;

                        // Any response other than the four handled values closes startup.
                        default:
                            return Data.Domain.StartedResult.CloseForViolations;
                    }

                    // #3196 Après une restauration, on reinitialise la liste des domaines dans la licence
                    if (domainCreationMode == Data.Domain.DomainCreationResponse.Restoration
                        && startupInfo.ApplicationDomainsList != null && startupInfo.ApplicationDomainsList.Any())
                    {
                        var oldList = startupInfo.ApplicationDomainsList;
                        startupInfo = DomainsProvider.GetStartupGeneralConfiguration(appInfo, out startupBr);
                        var newElements = startupInfo.ApplicationDomainsList.Except(oldList, new Data.Domain.DomainContextInformationEqualityComparer()).ToList();

                        if (newElements.Count == 1)
                        {
                            //Si nous avons 1 élément dans la liste cela veut dire que le ce domaine vient tout juste d'être restauré donc on a
                            //plus qu'à se connecter
                            var el = newElements[0];
                            firstUserAuthenticationInfo = new Data.Domain.ClientAuthenticationInfo { DomainId = el.DomainId };
                            currentDomainDataSetLabel = el.DataSetLabel;
                        }
                    }
                    else
                    {
                        startupInfo = DomainsProvider.GetStartupGeneralConfiguration(appInfo, out startupBr);
                    }

                    // userDirectoryInfo is refreshed from the configuration read after
                    // initialization.
                    userDirectoryInfo = startupInfo.UserDirectoryInfo;
                }

                // Local setup updates are checked only for Product hosting. Notification mode
                // "Server" or "None" (case-insensitive) skips the check. Remote clients filter on
                // LocalServicesSetups, local installs on LocalSetups.
                if (DomainsProvider.HostingType == Data.Domain.HostingType.Product)
                {
                    var checkDeploymentBr = new BusinessResult();

                    string notificationMode = SetupParameters.Default.Client.NotificationMode;

                    var checkApp = !string.Equals(notificationMode, "Server", StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(notificationMode, "None", StringComparison.OrdinalIgnoreCase);

                    bool isClient = Lanlavik.ServiceModel.ServiceProvider.Instance.CurrentConfigurationType == Lanlavik.ServiceModel.Configuration.ConfigurationType.Reseau;

                    if (checkApp && SetupProvider.CheckAndPrepareAvailableUpdates(ApplicationInfoProvider.ApplicationInfo,
                        isClient ? Lanlavik.Deployment.UpdateKindFiltersV1.LocalServicesSetups : Lanlavik.Deployment.UpdateKindFiltersV1.LocalSetups, out checkDeploymentBr))
                    {
                        return Data.Domain.StartedResult.Restart;
                    }

                    startupBr.Merge(checkDeploymentBr);

                    if (startupBr.HasViolations(BusinessViolationLevel.Warning))
                    {
                        //La connexion à Azure a expirée (crypto) donc une nouvelle version est dispo, on relance l'application pour telecharger les nouveaux fichiers de déploiements
                        if (startupBr.HasViolations(Lanlavik.Data.BusinessErrorKinds.DeploymentRef.CompatibilityBreakingServicesRevision))
                        {
                            return Data.Domain.StartedResult.Restart;
                        }

                        return Data.Domain.StartedResult.CloseForViolations;
                    }
                }
                // The flag is set only while Authenticate runs. A Startup call on the same
                // instance during that time skips authentication and keeps the isSuccessful
                // already chosen. The finally block clears the flag even if Authenticate throws.
                if (IsAuthenticationActivated && !_isAuthenticationPending)
                {
                    bool isDomainInitialized = false;

                    ForcingMode mustRedoStartup = ForcingMode.None;
                    Data.Licence.InstalledLicence installedLicence = null;

                    //Début de la phase d'authentification
                    try
                    {
                        _isAuthenticationPending = true;

                        // startupBr is replaced by Authenticate's result, not merged.
                        Authenticate(firstUserAuthenticationInfo, false, out isDomainInitialized, autoLogin,
                            out mustRedoStartup, startupInfo.AuthenticationSpecificCasesInfo, currentDomainDataSetLabel, out installedLicence, out startupBr);

                    }
                    finally
                    {
                        _isAuthenticationPending = false;
                    }

                    MetricsHelper.Start("Tools", "LoginDuration");

                    ApplicationInfoProvider.SendParametersToNative(); // informe le natif des libellés permettant les finalisations de client

                    // These two violations close startup whatever mustRedoStartup or the licence
                    // say.
                    if (startupBr.HasViolations(Lanlavik.Progiciel.Data.FrameworkBusinessErrorKinds.DomainRef.UnsupportedDomainDatabase) ||
                        startupBr.HasViolations(Data.FrameworkBusinessErrorKinds.DomainRef.DomainIdNotFound))
                    {
                        return Data.Domain.StartedResult.CloseForViolations;
                    }
                    // A cancelled login lands here: Authenticate adds StartupCanceled and leaves
                    // the licence null, so startup restarts rather than closing. ClientIdNotFound
                    // is the one exception and closes. The StartupCanceled branch further down is
                    // reached only when a licence was returned.
                    if ((mustRedoStartup == ForcingMode.None) && ((installedLicence == null) || (installedLicence.Validity == Data.Licence.CheckValidity.LicenceValidity.NotExpected)))
                    {
                        //On peut bien arriver avec une licence noll lorsque le DownloadNewClientConfiguration a echoue
                        //(ie: new client code fourni n'existe pas dans le CMS)
                        if (startupBr.HasViolations(Data.FrameworkBusinessErrorKinds.DomainRef.ClientIdNotFound))
                        {
                            return Data.Domain.StartedResult.CloseForViolations;
                        }

                        SetupProvider.CancelSetup();

                        // On force alors un relancement de l'application car il faut revérifier la totalité du démarrage, les hypothèses ne sont plus valables
                        return Data.Domain.StartedResult.Restart;
                    }
                    else if (mustRedoStartup != ForcingMode.None)
                    {
                        // Authenticate asked for a forced flow. The next pass runs domain
                        // initialization in that mode even though domains exist.
                        forcingMode = mustRedoStartup;

                        continue;  //Do startup again
                    }
                    else
                    {
                        if ((startupBr.HasViolations()))

                        {
                            if (startupBr.HasViolations(Data.FrameworkBusinessErrorKinds.DomainRef.StartupCanceled))
                            {
                                SetupProvider.CancelSetup();
                                return Data.Domain.StartedResult.Restart;
                            }

                            if (startupBr.HasViolations(BusinessViolationLevel.Warning))
                            {
                                return Data.Domain.StartedResult.CloseForViolations;
                            }
                        }

                        if (isDomainInitialized)
                        {
                            isSuccessful = Data.Domain.StartedResult.OkWithAuthentication;
                        }
                        else
                        {
                            isSuccessful = Data.Domain.StartedResult.OkWithoutAuthentication;
                        }
                    }
                }
                break;
            }

            // Reached only through break. Returns inside the loop leave appInfo.CurrentBaseVersion
            // untouched.
            appInfo.CurrentBaseVersion = ServiceApplicationConfigurationHelper.CurrentBaseVersion;

            // Le nouveau setup disponible mais la configuration est faite sur une base 
            // locale obsolete => on relance donc l'application.
            if (startupBr.HasViolations(Data.FrameworkBusinessErrorKinds.DeploiementRef.NewClientSetupAvailable))
            {
                // The violation is removed so the caller does not report it, then setup is
                // cancelled and the application restarts.
                startupBr.Clear(Data.FrameworkBusinessErrorKinds.DeploiementRef.NewClientSetupAvailable);

                SetupProvider.CancelSetup();

                return Data.Domain.StartedResult.Restart;
            }

            return isSuccessful;
        }

        private static bool _startupTimeMeasured;
        /// <summary>
        /// The static flag limits the measure to the first call in the process, whatever the
        /// instance or loop pass.
        /// </summary>
        private static void MeasureStartupTime()
        {
            if (!_startupTimeMeasured)
            {
                // la mesure de durée doit se faire au premier démarrage applicatif suivant immédiatement qu'on a créé le Trace Listener AppInsights
                MetricsHelper.TimeSinceApplicationStart("Tools", "StartupTime");

                _startupTimeMeasured = true;
            }
        }

        //Mises à jour suite à l'appel du serveur
        private static void InitializeAppInsightsLogFromServerConfiguration(Data.Domain.StartupGeneralConfiguration startupConfiguration)
        {
            // Both branches save the server's key, even an empty one, so the next launch starts
            // from the server's last choice. Only a non-empty key turns the trace listener on for
            // this run.
            if (!string.IsNullOrEmpty(startupConfiguration.ServerConfiguration.AppInsightsInstrumentationKey))
            {
                DiagnosticsParameters.Default.LastAppInsightsServiceConfiguration.EnableNotifications = true;
                DiagnosticsParameters.Default.LastAppInsightsServiceConfiguration.InstrumentationKey = startupConfiguration.ServerConfiguration.AppInsightsInstrumentationKey;
                DiagnosticsParameters.Default.LastAppInsightsServiceConfiguration.Save();

                //Le 1er passage dans ce code a activé le Trace Listener
                //Sauf que les tentatives de mesure de démarrage viennent avant
                //Il faudra un deuxième passage supplémentaire
                Lanlavik.Diagnostics.Tracing.AppInsightsTraceListener.AppInsightsInstrumentationKey = startupConfiguration.ServerConfiguration.AppInsightsInstrumentationKey;
                Lanlavik.Diagnostics.Tracing.AppInsightsTraceListener.IsAppInsightsTraceLogEnabled = true;
            }
            else
            {
                DiagnosticsParameters.Default.LastAppInsightsServiceConfiguration.EnableNotifications = false;
                DiagnosticsParameters.Default.LastAppInsightsServiceConfiguration.InstrumentationKey = startupConfiguration.ServerConfiguration.AppInsightsInstrumentationKey;
                DiagnosticsParameters.Default.LastAppInsightsServiceConfiguration.Save();

                //Le 1er passage dans ce code n'active pas le trace listener car il n'y en a pas
                //Il faut mesurer à partir des lignes de commande directement
            }
        }

        /// <summary>
        /// Permet de savoir si l'on doit initialiser la base d'un domaine en utilisant une version de base de donnée plus ancienne.
        /// </summary>
        internal static bool InitDomainInOlderSqlVersion
        {
            get { return CommandLineParameters.Default.DomainInitialization.InitDomainInOldVersion.Value; }
        }

        private Data.Domain.DomainLocation CreateDomain(ApplicationDescription currentApplicationInfo, out Data.Domain.ClientAuthenticationInfo firstUserAuthenticationInfo,
            out bool autoLogin, Data.Authentication.UsersManagementMode usersManagementMode, Data.Domain.DomainCreationResponse domainCreationMode, out BusinessResult startupBr)
        {
            startupBr = new BusinessResult();

            firstUserAuthenticationInfo = null;
            autoLogin = false;

            //En mode flux de conversion on arrive sur cette méthode alors qu'il n'y a vraiment aucun domaine (pas même par défaut)
            //En mode flux classique il y aura toujours au moin le domaine par défaut. (Ce qui n'est pas le cas avec Application serveur)
            Data.Domain.DomainInitializationInfo domainInitializationInfo = InitializationInputProvider.GetDomainInitializationInfo(usersManagementMode, out startupBr);

            // si on n'a pas reçu de demande d'initialisation ou si des erreurs sont survenues, on n'interrompt le démarrage du progiciel
            if (domainInitializationInfo == null || startupBr.HasViolations())
            {
                return null;
            }

            // Forcer le type l'initialisation (création ou restauration)
            domainInitializationInfo.DomainCreationMode = domainCreationMode;

            //Pour Client hébergé, le domaine viendra toujours de la licence
            if (domainInitializationInfo.LicenceInfo.Licence.Domain == null || domainInitializationInfo.LicenceInfo.Licence.Domain.Id < 0)
            {
                startupBr.Violations.Add(Data.FrameworkBusinessErrorKinds.DomainRef.DomainIdNotFound, BusinessViolationLevel.Warning);
                return null;
            }

            string currentSqlServerName = string.Empty;

            if (domainInitializationInfo.DataBaseInitializationInfo != null && !string.IsNullOrEmpty(domainInitializationInfo.DataBaseInitializationInfo.DataSource))
            {
                currentSqlServerName = domainInitializationInfo.DataBaseInitializationInfo.DataSource;
            }
            else
            {
                // si on a pas de sql server a l'initialisation on le recupere 
                BusinessResult<IEnumerable<SqlServerInstance>> sqlServerInstances = Lanlavik.ServiceModel.ServiceProviderHelper<Domain.IApplicationInitializationService>.Instance.GetSqlServerInstancesVersionFiltered(InitDomainInOlderSqlVersion);

                // Empty list: a successful call raises SqlServerInstanceNotFound, and a failed one
                // passes on the service's violations.
                if (sqlServerInstances.Value.IsEmpty())
                {
                    if (sqlServerInstances.IsSuccess)
                    {
                        startupBr.Violations.Add(Data.FrameworkBusinessErrorKinds.StartupRef.SqlServerInstanceNotFound, BusinessViolationLevel.Warning);
                    }
                    else
                    {
                        startupBr.Merge(sqlServerInstances);
                    }
                    return null;
                }

                // A single instance is taken without asking. With several, the user chooses, and
                // startupBr is replaced by that prompt's result.
                if (sqlServerInstances.Value.Count() == 1)
                {
                    currentSqlServerName = sqlServerInstances.Value.First().Name;
                }
                else
                {
                    currentSqlServerName = InitializationInputProvider.GetCurrentSqlServerInstance(sqlServerInstances.Value, out startupBr);
                }

                // Le sql server doit être renseigné pour la suite du traitement
                if (domainInitializationInfo.DataBaseInitializationInfo != null)
                {
                    domainInitializationInfo.DataBaseInitializationInfo.DataSource = currentSqlServerName;
                }
            }

            // gestion du wait dialog
            Wait uniqueWait = null;

            // The wait dialog is optional. Failure to create it is swallowed, and finally stops it
            // only if it was created.
            try
            {
                uniqueWait = new Wait();
                uniqueWait.Start(WaitDialogMode.Jauge, WaitOptions.None, 1, FrameworkResources.Instance.GetString("Startup.StartupManager.DomainCreationWaitTitle"), FrameworkResources.Instance.GetString("Startup.StartupManager.DomainCreationWaitStatus"));
                uniqueWait.Status = FrameworkResources.Instance.GetString("Startup.StartupManager.DomainCreationWaitStatus");
            }
            catch (ArgumentNullException)
            {
                //Une erreur peut survenir lors de la création du wait si il est instancié lors du démarrage d'un serveur windows service.
            }

            Data.Domain.DomainLocation currentDomainLocation;

            Domain.DomainInitializationResponse result;

            try
            {
                // The admin's domain is always taken from the licence before calling the service.
                domainInitializationInfo.DomainAdmin.Domain = domainInitializationInfo.LicenceInfo.Licence.Domain;

                if (usersManagementMode == UsersManagementMode.NotManaged)
                {
                    // création de domaine via l'auth embarquée (avant on passait par la restauration en mode restauration de 3096.bak)

                    // Appel du service de création du domaine, avec les informations préparées
                    result = DataBaseProvider.CreateDomain(currentSqlServerName, currentApplicationInfo, domainInitializationInfo, out startupBr);

                    currentDomainLocation = result.CreatedDomain;
                }
                else
                {
                    result = DataBaseProvider.ConvertToDomain(currentSqlServerName, currentApplicationInfo, domainInitializationInfo, out startupBr);

                    currentDomainLocation = result.CreatedDomain;
                }

                DomainsProvider.InvalidateDomainsCache();
            }
            finally
            {
                if (uniqueWait != null)
                {
                    uniqueWait.Stop();
                }
            }

            if (startupBr.HasViolations())
            {
                return null;
            }

            // Managed mode with a login returned by the service uses that first user and logs in
            // automatically. Otherwise credentials come from the licence and the admin. autoLogin
            // is set only for NotManaged, so a managed domain without a returned login still
            // prompts.
            if (result != null && result.FirstUserAuthenticationInfo != null &&
                !String.IsNullOrEmpty(result.FirstUserAuthenticationInfo.UserLogin) &&
                usersManagementMode == UsersManagementMode.Managed)
            {
                firstUserAuthenticationInfo = result.FirstUserAuthenticationInfo;
                autoLogin = true;
            }
            else
            {
                //On prépare l'autologn
                firstUserAuthenticationInfo = new Data.Domain.ClientAuthenticationInfo
                {
                    DomainId = domainInitializationInfo.LicenceInfo.Licence.Domain.Id,
                    UserLogin = domainInitializationInfo.DomainAdmin.Login,
                    ClientId = domainInitializationInfo.LicenceInfo.Licence.ClientId
                };

                FillPasswords(firstUserAuthenticationInfo, domainInitializationInfo.DomainAdmin);

                if (usersManagementMode == UsersManagementMode.NotManaged)
                {
                    autoLogin = true;
                }
            }

            //#2130 #2090
            ApplicationInfoProvider.SetCurrentDomainInContext(domainInitializationInfo.LicenceInfo.Licence.Domain.Id, currentDomainLocation.DataSetLabel);

            return currentDomainLocation;
        }

        /// <summary>
        /// S'authentifie auprès du progiciel.
        /// </summary>
        /// <param name="preAuthenticationInfo">Informations pré-authentification si déjà connues.</param>
        /// <param name="checkedAccess">Indique si la vérification d'accès à la base au début de l'authentification est faite.</param>
        /// <param name="isApplicationDomainInitialized">True si le domaine est en cours d'initialisation.</param>
        /// <param name="autoLogin">Indique si la connexion doit se faire sans reprise de saisie défaut</param>
        /// <param name="forcingMode">Permet d'indiquer si on souhaite forcer une restauration, ou une création, etc.</param>
        /// <param name="authenticationSpecificCases">Informations sur les cas spécifiques d'authentification</param>
        /// <param name="domainDataSetLabel">Libellé du Dataset choisi .</param>
        /// <param name="installedLicence">Licence installée.</param>
        /// <param name="businessResult">Résultat contenant d'éventuelles violations.</param>
        /// <returns>L'utilisateur authentifié sinon une valeur nulle.</returns>
        public virtual Data.Domain.User Authenticate(Data.Domain.ClientAuthenticationInfo preAuthenticationInfo, bool checkedAccess, out bool isApplicationDomainInitialized, bool autoLogin, out ForcingMode forcingMode,
            Data.Domain.AuthenticationSpecificCases authenticationSpecificCases, string domainDataSetLabel, out Data.Licence.InstalledLicence installedLicence, out BusinessResult businessResult)
        {


            // authenticationSpecificCases must not be null; the other inputs may be.
            Requires.NotNull(authenticationSpecificCases, "authenticationSpecificCases");

            isApplicationDomainInitialized = false;
            forcingMode = ForcingMode.None;
            installedLicence = null;
            businessResult = new BusinessResult();

            ApplicationDescription appInfo = ApplicationInfoProvider.ApplicationInfo;
            Data.Domain.User authenticatedUser = null;
            string licenceNumber = null;

            //Il s'agit d'un client cas particulier
            if (!DomainsProvider.IsHostedApp() && (IsSingleUserDomain(authenticationSpecificCases) && IsSingleDomain(authenticationSpecificCases) && IsNotFilled(preAuthenticationInfo)))
            {
                Data.Domain.UserLocation singleUser = authenticationSpecificCases.UniqueUsersList.First();

                preAuthenticationInfo = new Data.Domain.ClientAuthenticationInfo
                {
                    DomainId = singleUser.LocatedUser.Domain.Id,
                    DomainName = singleUser.LocatedUser.Domain.Name,
                    UserLogin = singleUser.LocatedUser.Login,
                };

                domainDataSetLabel = singleUser.DataSetLabel;

                FillPasswords(preAuthenticationInfo, singleUser.LocatedUser);
            }

            // The domain context must be set before authenticating so the calls target that
            // domain. UseRefreshToken makes the server's refresh token produce a new token.
            if (preAuthenticationInfo != null)
            {
                //#2130 #2090
                ApplicationInfoProvider.SetCurrentDomainInContext(preAuthenticationInfo.DomainId, domainDataSetLabel);

                //Specifie qu'il faut prendre le refresh token du serveur pour récupérer un nouveau token à l'authentification
                preAuthenticationInfo.UseRefreshToken = true;
            }

            // Interactive path when nothing is prefilled or autoLogin is false. The prompt may
            // change domainDataSetLabel through ref.
            if (preAuthenticationInfo == null || !autoLogin)
            {
                BusinessResult<StartupAuthenticationResult> authenticationResult = AuthenticationInputProvider.Authenticate(null, preAuthenticationInfo, ref domainDataSetLabel);

                businessResult.Merge(authenticationResult);

                if (!businessResult.IsSuccess)
                {
                    return null;
                }

                Data.Domain.AuthenticationResult authnResult = authenticationResult?.Value?.AuthnResult;
                authenticatedUser = authnResult?.User;
                licenceNumber = authenticationResult?.Value?.ClientId;
                isApplicationDomainInitialized = authnResult?.IsApplicationDomainInitialized ?? isApplicationDomainInitialized;

                forcingMode = authenticationResult?.Value?.ForcingMode ?? forcingMode;

                // A forcing mode from the prompt clears the domain context and returns null;
                // Startup then runs another pass in that mode.
                if (forcingMode != ForcingMode.None)
                {
                    ClearDomainInContext();

                    return null;
                }
            }
            else
            {
                // Silent path: prefilled credentials with autoLogin go straight to IAuthentication
                // without a prompt.
                Authentication.IAuthentication authenticationProvider = InstanceFor<Authentication.IAuthentication>(IProvidersHelper.IAuthenticationDescription);

                BusinessResult<Data.Domain.AuthenticationResult> authenticationResult = authenticationProvider.Authenticate(preAuthenticationInfo, checkedAccess);

                businessResult.Merge(authenticationResult);

                if (!businessResult.IsSuccess)
                {
                    return null;
                }

                Data.Domain.AuthenticationResult authnResult = authenticationResult?.Value;

                authenticatedUser = authnResult?.User;
                bool? isInitialized = authnResult?.IsApplicationDomainInitialized;
                isApplicationDomainInitialized = isInitialized.Value;
                licenceNumber = preAuthenticationInfo.ClientId;
            }

            // No user and no violation counts as a cancel. StartupCanceled is added at level
            // NotSet, with no licence, so Startup restarts.
            if (!businessResult.IsSuccess || authenticatedUser == null)
            {
                ClearDomainInContext();

                businessResult.Violations.Add(Data.FrameworkBusinessErrorKinds.DomainRef.StartupCanceled, BusinessViolationLevel.Error);

                return null;
            }
            else
            {
                //#2130 #2090
                ApplicationInfoProvider.SetCurrentDomainInContext(authenticatedUser.Domain.Id, domainDataSetLabel);

                ApplicationInfoProvider.SetCurrentInfoInContext(authenticatedUser, null);

                // Controle de compatibilité  #2233
                if ((CommandLineParameters.Default?.Action?.IgnoreDatabaseVersion == false)
                    && (SetupParameters.Default?.Client?.IgnoreDatabaseVersion == false))
                {
                    IEnumerable<Data.Domain.DomainContextInformation> domains = DomainsProvider.GetApplicationDomainsList(licenceNumber, appInfo, out var domainsBr)
                        .Cast<Data.Domain.DomainContextInformation>()
                        .Where(domain => domain.DataSetLabel.Equals(domainDataSetLabel, StringComparison.OrdinalIgnoreCase) && domain.DomainId == authenticatedUser.Domain.Id);

                    businessResult.Merge(domainsBr);

                    ServiceApplicationConfigurationHelper.CurrentBaseVersion = domains.First().DomainLocation.VersionBase;

                    Data.Domain.DatabaseStatus dbStatus = Data.Domain.DomainSqlHelper.GetDomainStatus(appInfo, ServiceApplicationConfigurationHelper.CurrentBaseVersion);

                    // Le client n'a pas de flux pour l'instant, donc on retourne une erreur
                    if (dbStatus == Data.Domain.DatabaseStatus.NotCompliant3
                        || (dbStatus == Data.Domain.DatabaseStatus.NotCompliant4
                        && string.IsNullOrEmpty(ServiceApplicationConfigurationHelper.NewClientSetupUrlBase)))
                    {
                        string messageResourceKey = null;
                        if (dbStatus == Data.Domain.DatabaseStatus.NotCompliant3)
                        {
                            messageResourceKey = "Startup.Authentication.OverDatabaseVersion";
                        }
                        else if (dbStatus == Data.Domain.DatabaseStatus.NotCompliant4)
                        {
                            messageResourceKey = "Startup.Authentication.UnderDatabaseVersion";
                        }

                        businessResult.Violations.Add(Data.FrameworkBusinessErrorKinds.DomainRef.UnsupportedDomainDatabase,
                           BusinessViolationLevel.Warning, Lanlavik.Data.Internal.ResourceTypes.Framework, messageResourceKey, new object[] { appInfo.Version, ServiceApplicationConfigurationHelper.CurrentBaseVersion });

                        return null;
                    }
                }

                var operationAvailablesDomains = DomainsProvider.GetApplicationDomainsList(licenceNumber, appInfo, out var domainsByAuthenticationInfoBr);
                businessResult.Merge(domainsByAuthenticationInfoBr);

                // Matches the authenticated user's domain id and the chosen dataset label,
                // ignoring case.
                IEnumerable<Data.Domain.DomainContextInformation> userDomains = operationAvailablesDomains.Cast<Data.Domain.DomainContextInformation>().Where(domain => authenticatedUser.Domain.Id == domain.DomainLocation.Id && domain.DomainLocation.DataSetLabel.Equals(domainDataSetLabel, StringComparison.OrdinalIgnoreCase));

                if (userDomains.Any())
                {
                    ServiceApplicationConfigurationHelper.CurrentBaseVersion = userDomains.First().DomainLocation.VersionBase;

                    // An empty licence number falls back to the domain's ClientId. If still empty,
                    // ClientIdNotFound is raised, and Startup closes on it.
                    if (string.IsNullOrEmpty(licenceNumber))
                    {
                        licenceNumber = userDomains.First().ClientId;
                    }

                    if (string.IsNullOrEmpty(licenceNumber))
                    {
                        businessResult.Violations.Add(Data.FrameworkBusinessErrorKinds.DomainRef.ClientIdNotFound, BusinessViolationLevel.Warning, Lanlavik.Data.Internal.ResourceTypes.Framework, "Startup.Errors.ClientIdNotFound");
                    }
                    else
                    {
                        installedLicence = ProtectionProvider.CheckLicence(licenceNumber, authenticatedUser.Domain.Id, appInfo.ApplicationName, LicenceInputProvider, ApplicationInfoProvider, authenticatedUser, out var businessResultCheckLicence);

                        businessResult.Merge(businessResultCheckLicence);
                    }
                }
                else
                {
                    businessResult.Violations.Add(Data.FrameworkBusinessErrorKinds.DomainRef.DomainIdNotFound, BusinessViolationLevel.Warning, Lanlavik.Data.Internal.ResourceTypes.Framework, "Startup.Errors.DomainIdNotFound");
                }

                // Any failure, or no licence, notifies an invalid licence and returns null.
                // Startup then restarts or closes depending on the violations.
                if (!businessResult.IsSuccess || installedLicence == null)
                {
                    ApplicationInfoProvider.NotifyInvalidLicence();

                    return null;
                }

                // A demo licence needs confirmation except on an employee machine. Declining
                // returns a null licence without a violation, which makes Startup restart.
                if (installedLicence.IsDemo
                    && !Licence.InternalProtection.InternalLicenceProvider.IsEmployeeMachine(
                        LicenceInputProvider.IsInteractiveSession(),
                        out Guid ticket,
                        out BusinessResult bizlicenceResult))
                {
                    if (!LicenceInputProvider.AskConfirmation(FrameworkResources.Instance.GetString("Licence.Licence.DemoLicenceMessage") + "\n\n" + FrameworkResources.Instance.GetString("Licence.Licence.ConfirmSpecialUsageConditions"),
                        FrameworkResources.Instance.GetString("Licence.Licence.DemoLicenceCaption")))
                    {
                        installedLicence = null;
                        return null;
                    } 
                }

                if (installedLicence == null)
                {
                    throw new ArgumentNullException("installedLicence");
                }

                // Si la licence correspond à un client école
                if (installedLicence.ClientKind == Data.Licence.ClientKind.School)
                {
                    if (!LicenceInputProvider.AskConfirmation(FrameworkResources.Instance.GetString("Licence.Licence.SchoolLicenceMessage") + "\n\n" + FrameworkResources.Instance.GetString("Licence.Licence.ConfirmSpecialUsageConditions"),
                        FrameworkResources.Instance.GetString("Licence.Licence.SchoolLicenceCaption")))
                    {
                        installedLicence = null; 
                        return null;
                    }
                }

                // Context is set again, this time with the licence; before the licence check it
                // was set with null.
                ApplicationInfoProvider.SetCurrentInfoInContext(authenticatedUser, installedLicence);

                DoSuccessfulLoginTracing(authenticatedUser);

                MetricsHelper.Start("Tools", "SessionDuration");

                return authenticatedUser;
            }
        }
        #endregion Méthodes Publiques

        #region Méthodes privées
        private static void DoSuccessfulLoginTracing(Data.Domain.User authenticatedUser)
        {
            var props = new Lanlavik.Diagnostics.Tracing.TraceEventParameters();
            if (authenticatedUser != null && authenticatedUser.ClientPassword != null)
            {
                // Only "Yes" or "No" is recorded, never the password itself.
                bool hasPwd = authenticatedUser.ClientPassword.Length > 0;
                props.SetProperty("HasPassword", hasPwd ? "Yes" : "No");
            }
            Lanlavik.Diagnostics.Trace.TrackEvent("Tools.Login", props);
        }

        private void ClearDomainInContext()
        {
            // -1 means no domain, the same sentinel IsNotFilled tests.
            ApplicationInfoProvider.SetCurrentDomainInContext(-1, null);

            // On réinitialise le token actif, permet le démarrage de la session
            // Par défaut le token est writeTransac car les démarrages modifient des connexions et des mots de passe lorsqu'on a fait une restauration par exemple
            // Il faut donc remettre un token ReadOnly car on vient de faire un login sur une base qui n'est pas active (car on vient de la restaurée)
            ServiceModel.ClientContext.Current.AccessToken = null;
        }

        private static void FillPasswords(Data.Domain.AuthenticationInfo authenticationInfo, Data.Domain.User user)
        {
            authenticationInfo.ClientPassword = user.ClientPassword;
            // The user's Password is stored as EncryptedUserPass; ClientPassword is copied as is.
            authenticationInfo.EncryptedUserPass = user.Password;
        }

        private static bool IsNotFilled(Data.Domain.ClientAuthenticationInfo preAuthenticationInfo)
        {
            // A null info or a DomainId of -1 counts as not prefilled.
            return preAuthenticationInfo == null || preAuthenticationInfo.DomainId == -1;
        }

        private static bool IsSingleDomain(Data.Domain.AuthenticationSpecificCases authenticationSpecificCases)
        {
            // True when UniqueUsersList holds exactly one entry; DomainUsersState is not consulted
            // here.
            return authenticationSpecificCases.UniqueUsersList != null && authenticationSpecificCases.UniqueUsersList.Count == 1;
        }

        private static bool IsSingleUserDomain(Data.Domain.AuthenticationSpecificCases authenticationSpecificCases)
        {
            return authenticationSpecificCases.DomainUsersState == Data.Domain.DomainUsersState.OnlyOne;
        }

        #endregion Méthodes privées

        #region Attributs

        /// <summary>
        /// Instance field: it guards repeated Startup calls only on the same StartupManager.
        /// </summary>
        private bool _isAuthenticationPending = false;

        #endregion Attributs
    }
}
