/*
 * Switches the client between its local and network service configurations, keeps the chosen type
 * and data folder in the saved client parameters, and reconnects the user after a switch. At
 * startup, ChargeDerniereConfigUtilisee reads the saved type and folder and passes them to
 * ChargementConfiguration. ChargementConfiguration changes the ServiceProvider configuration,
 * rebuilds the window title, and falls back to Local when the network folder or connection fails.
 * It then pushes the data folder to the interop layer. SwitchConfiguration confirms with the user,
 * captures the credentials, logs off, picks the other type and its folder, saves and loads it,
 * then logs back in through ReconnexionAuDomaine. The current type is always read from
 * ServiceProvider.Instance, so each step sees what the previous ChargementConfiguration applied.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Data;
using Lanlavik.CFGIP;
using Lanlavik.CFGIP.Common;
using Lanlavik.Diagnostics;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Domain;
using Lanlavik.Progiciel;
using Lanlavik.Windows;
using Lanlavik.CFGIP.Common.Interop;
using Lanlavik.IO;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Startup;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Data.MasterInformations;
using ParametersFolderList = Lanlavik.Compta.Parameters;
using System.IO;
using Lanlavik.Security;

namespace Lanlavik.CFGIP.Common.ConfigurationClient
{
    /// <summary>
    /// Fournit les méthodes pour la gestion des configurations du client.
    /// </summary>
    public static class ConfigurationClientTraitement
    {
        #region "Propriétés"
        /// <summary>
        /// Set to true only when a forced fallback to Local happens or when computing a target
        /// folder throws; nothing in this class sets it back to false.
        /// </summary>
        private static bool _affichageMessageBasculeLocaleForcee = false;
        /// <summary>
        /// Only stored here; no method of this class reads it.
        /// </summary>
        private static bool _configurationCommandLinePresent = false;

        /// <summary>
        /// Accède à un booléen
        /// </summary>
        public static bool AffichageMessageBasculeLocalForcee
        {
            get { return _affichageMessageBasculeLocaleForcee; }
            set { _affichageMessageBasculeLocaleForcee = value; }
        }

        /// <summary>
        /// Accède à un booléen
        /// </summary>
        public static bool ConfigurationCommandLinePresent
        {
            get { return _configurationCommandLinePresent; }
            set { _configurationCommandLinePresent = value; }
        }

        /// <summary>
        /// Accède au type de configuration.
        /// </summary>
        public static ConfigurationType ConfigurationCommandLine { get; set; }

        /// <summary>
        /// Accède au chemin de la base de donnée.
        /// </summary>
        public static String CheminBasesParadoxCommandLine { get; set; }
        #endregion

        #region "Méthodes"
        /// <summary>
        /// Charge la dernière configuration utilisée.
        /// </summary>
        public static void ChargeDerniereConfigUtilisee()
        {
            // Nothing is loaded on a first run, when no type has been saved yet. If the saved type
            // is "FAH", ChargeDernierCheminBasesParadox throws NotImplementedException and no
            // configuration is loaded.
            if (ParametersFolderList.Default.ClientConfiguration.DerniereConfigurationType != null)
            {
                ConfigurationType typeConfig = ChargeDerniereConfiguration();
                string cheminBasesParadox = ChargeDernierCheminBasesParadox(typeConfig);

                ChargementConfiguration("ConfigClienteStandard", typeConfig, cheminBasesParadox);
            }
        }

        /// <summary>
        /// Charge la dernière configuration utilisée.
        /// </summary>
        /// <returns>Retourne le type de configuration.</returns>
        public static ConfigurationType ChargeDerniereConfiguration()
        {
            // Starts from the active type, so a null or unrecognised saved string returns the
            // current configuration unchanged.
            ConfigurationType typeConfig = TypeConfigurationCourante;
            if (ParametersFolderList.Default.ClientConfiguration.DerniereConfigurationType != null)
            {
                // The saved strings "Local", "Reseau" and "FAH" must match what
                // EnregistreConfiguration writes; matching ignores case.
                if (String.Equals(ParametersFolderList.Default.ClientConfiguration.DerniereConfigurationType, "Local", StringComparison.CurrentCultureIgnoreCase))
                {
                    typeConfig = ConfigurationType.Local;
                }
                else if (String.Equals(ParametersFolderList.Default.ClientConfiguration.DerniereConfigurationType, "Reseau", StringComparison.CurrentCultureIgnoreCase))
                {
                    typeConfig = ConfigurationType.Reseau;
                }
                else if (String.Equals(ParametersFolderList.Default.ClientConfiguration.DerniereConfigurationType, "FAH", StringComparison.CurrentCultureIgnoreCase))
                {
                    typeConfig = ConfigurationType.FAH;
                }
            }
            return typeConfig;
        }

        /// <summary>
        /// Charge le chemin de la dernière base de donnée utilisée.
        /// </summary>
        /// <param name="typeConfig">Le type de configuration pour la construction du chemin de la base de donnée.</param>
        /// <returns>Retourne le chemin de la dernière base de donnée utilisée.</returns>
        private static String ChargeDernierCheminBasesParadox(ConfigurationType typeConfig)
        {
            // Returns an empty string when the matching saved folder is null or the type is
            // neither Local, Reseau nor FAH. Callers treat an empty result as "no folder known".
            String cheminBasesParadox = String.Empty;
            if (typeConfig == ConfigurationType.Local && ParametersFolderList.Default.ClientConfiguration.CheminBasesLocal != null)
            {
                cheminBasesParadox = ParametersFolderList.Default.ClientConfiguration.CheminBasesLocal;
            }
            else if (typeConfig == ConfigurationType.Reseau && ParametersFolderList.Default.ClientConfiguration.CheminBasesReseau != null)
            {
                cheminBasesParadox = ParametersFolderList.Default.ClientConfiguration.CheminBasesReseau;
            }
            else if (typeConfig == ConfigurationType.FAH)
            {
                // Any caller that passes FAH gets this exception, including
                // SauvegardeConfigurationInstalleeSiNecessaire when the active type is FAH.
                throw new NotImplementedException("FAH non supporté");
            }
            return cheminBasesParadox;
        }

        /// <summary>
        /// Met à jour le Titre de la application.
        /// </summary>
        public static void MiseAJourTitreApplication()
        {
            StringBuilder texteTitreApplication = new StringBuilder();
            // The default title text is the application name from MasterInformations. For the
            // Iwcow radical with a Tag from 1 to 99, the name can be replaced by the one read from
            // the ini file.
            string appName = Lanlavik.Progiciel.Windows.Application.Current.MasterInformations.ApplicationName;
            // Prendre le nom spécifique de l'appli pour IWCOFF.
            if (ClientContext.Current.RadicalApplication == RadicalApplication.Iwcow.ToString() && Lanlavik.Progiciel.Windows.Application.Current.MasterInformations.Tag >= 1 && Lanlavik.Progiciel.Windows.Application.Current.MasterInformations.Tag < 100)
            {
                // Le Nom de l'appli ne fait pas partie des info fournit par le cfg mais on sait qu'il est stocké dans ce fichier
                string pathIni = System.IO.Path.GetDirectoryName(Lanlavik.Progiciel.Windows.Application.Current.InteropDllPath) + @"\cow.ini";
                // The ini file is looked up in the folder of InteropDllPath. If the file is
                // missing, or its NomAppli value in section Isawin is null or empty, the default
                // name is kept.
                if (File.Exists(pathIni))
                {
                    IniDocument document = new IniDocument(pathIni);
                    if (document != null)
                    {
                        string nomAppili = document.Sections["Isawin"].GetValue("NomAppli");
                        // Ignorer le cas ou c'est un tableau pour faire le test EmptyOrNull
                        if (!Lanlavik.Data.EnumerableHelper.IsNullOrEmpty<char>(nomAppili))
                        {
                            appName = nomAppili;
                        }
                    }
                }
            }
            texteTitreApplication.Append(appName);
            texteTitreApplication.Append(" ");
            // The Millesime is formatted with the invariant culture, so its digits do not change
            // with the user's regional settings.
            texteTitreApplication.Append(Convert.ToString(Lanlavik.Progiciel.Windows.Application.Current.MasterInformations.Millesime, System.Globalization.CultureInfo.InvariantCulture));
            if (ClientContext.Current.RadicalApplication == RadicalApplication.Iwcow.ToString())
            {
                texteTitreApplication.Append(" - ");
                texteTitreApplication.Append(ApplicationResources.Instance.GetString("CFGIP.Common.ConfigurationClientTraitement.HorsEntreprise"));
            }

            // The "[Local]" or "[Réseau]" suffix only appears when both connections are installed,
            // because only then can the user switch. Example: name "X", Millesime 7, Iwcow, both
            // installed on Local gives "X 7 - <HorsEntreprise text> - [<Local label>]".
            if (PlusieursConnexionsInstallees)
            {
                texteTitreApplication.Append(string.Format(System.Globalization.CultureInfo.CurrentCulture, " - [{0}]", LibelleConfigServiceCourant));
            }

            Lanlavik.Progiciel.Windows.Application.Current.MainWindow.Title = texteTitreApplication.ToString();
        }

        /// <summary>
        /// Charge la configuration recue en parametres.
        /// </summary>
        /// <param name="nomConfigurationCliente">Le nom de la configuration cliente.</param>
        /// <param name="typeConfiguration">Le type de configuration.</param>
        /// <param name="cheminBasesParadox">Le chemin de la base de donnée.</param>
        public static void ChargementConfiguration(string nomConfigurationCliente, ConfigurationType typeConfiguration, string cheminBasesParadox)
        {
            // The configuration is applied first, so TypeConfigurationCourante and the title below
            // already reflect the requested type.
            ServiceProvider.Instance.ChangeConfig(nomConfigurationCliente, typeConfiguration, true);

            MiseAJourTitreApplication();

            // The network check only runs when a local fallback exists: the active type is Reseau,
            // both connections are installed, and a local folder has been saved. Otherwise a
            // failing network is not detected here.
            if (TypeConfigurationCourante == ConfigurationType.Reseau && PlusieursConnexionsInstallees && !String.IsNullOrEmpty(ChargeDernierCheminBasesParadox(ConfigurationType.Local)))
            {
                try
                {
                    // The saved network folder wins over the argument; the argument is used only
                    // when nothing has been saved for Reseau.
                    String cheminBasePdxReseau = ChargeDernierCheminBasesParadox(ConfigurationType.Reseau);
                    if (String.IsNullOrEmpty(cheminBasePdxReseau))
                    {
                        cheminBasePdxReseau = cheminBasesParadox;
                    }

                    if (!System.IO.Directory.Exists(cheminBasePdxReseau))
                    {
                        // A missing folder is turned into an exception so it takes the same
                        // fallback path as a failed connection test.
                        throw new System.IO.DirectoryNotFoundException();
                    }

                    ServiceProviderHelper<IGestionBase>.Instance.TestConnection();
                }
                catch(Exception ex)
                {
                    Trace.Write(ex);

                    // Force la bascule en Local
                    AffichageMessageBasculeLocalForcee = true;
                    String cheminBasePdxLocal = ChargeDernierCheminBasesParadox(ConfigurationType.Local);
                    ChargementConfiguration(nomConfigurationCliente, ConfigurationType.Local, cheminBasePdxLocal);
                    EnregistreConfiguration(ConfigurationType.Local, cheminBasePdxLocal);
                    return;
                }
            }

            // The interop service is disposed right after use, so it is created again on each
            // load. The folder sent is the argument, even when the network check above used a
            // saved folder instead.
            using (CFGIPEntreeAppliInteropService interop = new CFGIPEntreeAppliInteropService())
            {
                interop.MiseAJourPathData(cheminBasesParadox);
            }
        }

        /// <summary>
        /// Enregistre la configuration choisie par le client dans les parametres dans le client.
        /// </summary>
        /// <param name="typeConfig">Le type de configuration.</param>
        /// <param name="cheminBasesParadox">Le chemin de la base de donnée.</param>
        public static void EnregistreConfiguration(ConfigurationType typeConfig, String cheminBasesParadox)
        {
            // Only Local and Reseau store a folder. FAH records just the type, and any other value
            // changes nothing but still triggers Save.
            if (typeConfig == ConfigurationType.Local)
            {
                ParametersFolderList.Default.ClientConfiguration.DerniereConfigurationType = "Local";
                ParametersFolderList.Default.ClientConfiguration.CheminBasesLocal = cheminBasesParadox;
            }
            else if (typeConfig == ConfigurationType.Reseau)
            {
                ParametersFolderList.Default.ClientConfiguration.DerniereConfigurationType = "Reseau";
                ParametersFolderList.Default.ClientConfiguration.CheminBasesReseau = cheminBasesParadox;
            }
            else if (typeConfig == ConfigurationType.FAH)
            {
                ParametersFolderList.Default.ClientConfiguration.DerniereConfigurationType = "FAH";
            }

            // Both the type and the folder are persisted together by this single Save, after the
            // branch has set them.
            ParametersFolderList.Default.Save();
        }

        /// <summary>
        /// Calcul le chemin de la base de donnée locale ou réseau correspondante.
        /// </summary>
        /// <param name="domaineId">Id du domaine choisi par l'utilisateur.</param>
        /// <param name="nomConfigurationCliente">Nom de la configuration cliente.</param>
        /// <param name="typeConfiguration">Le type de configuration.</param>
        /// <returns>Retourne le BusinessResult vers le chemin de la base de donnée locale ou réseau calculé.</returns>
        static BusinessResult<String> CalculCheminBasePdxCorrespondant(int domaineId, string nomConfigurationCliente, ConfigurationType typeConfiguration)
        {
            // The result starts with an empty value. If StartupManager is null, the method skips
            // to the checks below and reports BasculeImpossible.
            BusinessResult<String> cheminBasePdxCorrespondant = new BusinessResult<String>();
            cheminBasePdxCorrespondant.Value = String.Empty;

            if (Lanlavik.Progiciel.Windows.Application.Current.StartupManager != null)
            {
                try
                {
                    BusinessResult resultGetDomains;

                    // A separate ServiceProvider is built for the target configuration on a cloned
                    // client context, so the active ServiceProvider.Instance is not changed. It is
                    // disposed in the finally block.
                    ServiceProvider servicePrv = new ServiceProvider(nomConfigurationCliente, typeConfiguration, ClientContext.Current.Clone());
                    try
                    {
                        IEnumerable<DomainContextInformation> listeDomaines = servicePrv.GetService<IAuthenticationService>().GetDomainsList(null, Lanlavik.Progiciel.Windows.Application.Current.StartupManager.ApplicationInfoProvider.ApplicationInfo, out resultGetDomains);
                        // Errors from GetDomainsList are merged into the result, so a failed call
                        // makes IsSuccess false and skips the existence checks at the end.
                        cheminBasePdxCorrespondant.Merge(resultGetDomains);
                        if (resultGetDomains.IsSuccess)
                        {
                            List<String> listeCheminBasePdxCorrespondants = new List<string>();
                            foreach (DomainContextInformation domaineInfo in listeDomaines)
                            {
                                // Each domain's folder is the directory of its DataBaseName,
                                // normalised to exactly one trailing backslash. Example:
                                // "D:\Data\A\base.db" gives "D:\Data\A\", and "D:\Data\A\" gives
                                // the same string, so duplicates collapse.
                                String cheminBasePdx = System.IO.Path.GetDirectoryName(domaineInfo.DomainLocation.DataBaseName).TrimEnd('\\') + @"\";
                                // Only entries of the requested domain are kept, and each folder
                                // is added once.
                                if (domaineInfo.DomainId == domaineId && !listeCheminBasePdxCorrespondants.Contains(cheminBasePdx))
                                {
                                    listeCheminBasePdxCorrespondants.Add(cheminBasePdx);
                                }
                            }
                            if (listeCheminBasePdxCorrespondants.Count > 0)
                            {
                                // When the domain has several folders, the last one after a
                                // default string sort is chosen. Example: "D:\B\" and "D:\A\" sort
                                // to A, B, and "D:\B\" is returned.
                                listeCheminBasePdxCorrespondants.Sort();
                                cheminBasePdxCorrespondant.Value = listeCheminBasePdxCorrespondants[listeCheminBasePdxCorrespondants.Count - 1];
                            }
                        }
                    }
                    finally
                    {
                        if (servicePrv != null)
                        {
                            servicePrv.Dispose();
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any exception while listing domains marks the forced-fallback flag. It is
                    // then recorded with the ThrownError kind, which SwitchConfiguration uses to
                    // skip its warning dialog.
                    AffichageMessageBasculeLocalForcee = true;

                    cheminBasePdxCorrespondant.AddError(BusinessErrorKinds.IORef.ThrownError, exc.Message);

                    Trace.Write(exc);
                }
            }

            // A successful lookup can still fail here: an empty value gives BasculeImpossible with
            // the domain id, and a folder missing on disk gives
            // BasculeImpossibleRepertoireNonTrouve with that folder.
            if (cheminBasePdxCorrespondant.IsSuccess)
            {
                if (String.IsNullOrEmpty(cheminBasePdxCorrespondant.Value))
                {
                    cheminBasePdxCorrespondant.AddError(BusinessErrorKindsCFGIP.BasculeLocalReseauErreur, "CFGIP.Common.ConfigurationClientTraitement.BasculeImpossible", domaineId);
                }
                else if (!System.IO.Directory.Exists(cheminBasePdxCorrespondant.Value))
                {
                    cheminBasePdxCorrespondant.AddError(BusinessErrorKindsCFGIP.BasculeLocalReseauErreur, "CFGIP.Common.ConfigurationClientTraitement.BasculeImpossibleRepertoireNonTrouve", cheminBasePdxCorrespondant.Value);
                }
            }
            return cheminBasePdxCorrespondant;
        }

        /// <summary>
        /// Enregistre la config demarré par le Client du Confignodeploy si la config est vide.
        /// </summary>
        public static void SauvegardeConfigurationInstalleeSiNecessaire()
        {
            // When a folder is already saved for the active type, nothing is written. Otherwise
            // the folder currently known to the interop layer is saved, so the configuration being
            // left can be restored later.
            ConfigurationType typeConfigCourant = TypeConfigurationCourante;
            if (string.IsNullOrEmpty(ChargeDernierCheminBasesParadox(typeConfigCourant)))
            {
                using (CFGIPEntreeAppliInteropService interop = new CFGIPEntreeAppliInteropService())
                {
                    String cheminPdx = interop.DonnerPathDataCourant();
                    // An empty folder from the interop layer is only traced, leaving the saved
                    // parameters untouched.
                    if(!string.IsNullOrEmpty(cheminPdx))
                    {
                        EnregistreConfiguration(typeConfigCourant, cheminPdx);
                    }
                    else
                    {
                        Trace.Write("SauvegardeConfigurationInstalleeSiNecessaire : Le chemin paradox est vide.", TraceLevel.Verbose);
                    }
                }
            }
            
        }
        
        /// <summary>
        /// Switch de la configuration locale à reseau et reseau à local.
        /// </summary>
        public static void SwitchConfiguration()
        {
            // The confirmation text names the target: going to the network when Local is active,
            // otherwise going to local. Any answer other than OK cancels the switch.
            if (DialogBox.Confirm(TypeConfigurationCourante == ConfigurationType.Local ? ApplicationResources.Instance.GetString("CFGIP.Common.ConfigurationClientTraitement.ConfirmationConnexionReseau"):ApplicationResources.Instance.GetString("CFGIP.Common.ConfigurationClientTraitement.ConfirmationConnexionLocal")) == System.Windows.MessageBoxResult.OK)
            {
                // Runs before LogOff so the folder of the configuration being left is saved while
                // the interop layer can still report it.
                SauvegardeConfigurationInstalleeSiNecessaire();
                int domaine = ClientContext.Current.DomainId;
                String dataSetLabel = ClientContext.Current.DataSetLabel;
                String login = ClientContext.Current.AuthenticatedUser.Login;
                // The domain, dataset label, login and clear-text password are copied before
                // LogOff; ReconnexionAuDomaine uses these copies to log back in.
                String password = SecureStringHelper.ConvertToString(ClientContext.Current.AuthenticatedUser.ClientPassword);
                ConfigurationType typeConfigCourant = TypeConfigurationCourante;

                // If LogOff returns false, nothing is switched and the current session stays open.
                if (Lanlavik.Progiciel.Windows.Application.Current.LogOff())
                {
                    // Only two directions exist: Local goes to Reseau, and any other type goes to
                    // Local.
                    ConfigurationType typeConfigBascule = typeConfigCourant == ConfigurationType.Local ? ConfigurationType.Reseau : ConfigurationType.Local;
                    String cheminBasePdx = ChargeDernierCheminBasesParadox(typeConfigBascule);
                    if (String.IsNullOrEmpty(cheminBasePdx))
                    {
                        BusinessResult<String> resultBase = CalculCheminBasePdxCorrespondant(domaine, "ConfigClienteStandard", typeConfigBascule);
                        if (!resultBase.IsSuccess)
                        {
                            // Only the first violation is checked. Errors from a thrown exception
                            // were already traced, so only business errors, such as no folder or a
                            // missing folder, are shown to the user.
                            if (resultBase.Violations[0].ErrorKind != BusinessErrorKinds.IORef.ThrownError)
                            {
                                DialogBox.Warning(resultBase.Violations[0].Message, System.Windows.MessageBoxButton.OK);
                            }
                            // When no target folder can be found, the switch is abandoned and the
                            // current type is reloaded with its saved folder, so the user is still
                            // logged back in.
                            typeConfigBascule = typeConfigCourant;
                            cheminBasePdx = ChargeDernierCheminBasesParadox(typeConfigBascule);
                        }
                        else
                        {
                            cheminBasePdx = resultBase.Value;
                            // A newly computed folder is saved right away so later switches can
                            // use ChargeDernierCheminBasesParadox without asking the server again.
                            EnregistreConfiguration(typeConfigBascule, cheminBasePdx);
                        }
                    }

                    // The configuration is loaded and then saved. If ChargementConfiguration
                    // forced a fallback to Local, this save then writes typeConfigBascule and its
                    // folder over the Local choice saved inside that call.
                    ChargementConfiguration("ConfigClienteStandard", typeConfigBascule, cheminBasePdx);
                    EnregistreConfiguration(typeConfigBascule, cheminBasePdx); // effacer la dernière date de connexion mais pas très grave
                    // When the automatic login fails, the normal application startup is run
                    // instead.
                    if (!ReconnexionAuDomaine(domaine, dataSetLabel, login, password))
                    {
                        Lanlavik.Progiciel.Windows.Application.Current.Started();
                    }
                }
            }
        }

        /// <summary>
        /// Cette méthode reprend la méthode AuthenticateAnonymous de Main.cs et avec quelques adaptations.
        /// </summary>
        /// <param name="domaine">Le domaine.</param>
        /// <param name="dataSetLabel">Le label du dataSet.</param>
        /// <param name="login">Le login de l'utilisateur.</param>
        /// <param name="password">Le password de l'utilisateur.</param>
        /// <returns>True si la reconnexion s'est bien passé; Si non False.</returns>
        private static bool ReconnexionAuDomaine(int domaine, String dataSetLabel, String login, String password)
        {
            BusinessResult startupResult;
            UserDirectoryInfo userInfo;
            bool reconnexionReussie = false;

            try
            {
                BusinessResult result;
                // The domain list comes from the active ServiceProvider, so it already reflects
                // the configuration just loaded by SwitchConfiguration.
                IEnumerable<DomainContextInformation> domainsInfo = ServiceProviderHelper<IAuthenticationService>.Instance.GetDomainsList(null, Lanlavik.Progiciel.Windows.Application.Current.StartupManager.ApplicationInfoProvider.ApplicationInfo, out result);
                if (result.IsSuccess)
                {
                    int compteur = 0;
                    String libelleJeuDonneeTrouve = String.Empty;
                    bool domaineBaseNemoTrouve = false;
                    // Counts the datasets of the domain whose base version is compatible and picks
                    // which label to log in with.
                    foreach (DomainContextInformation domainInfo in domainsInfo)
                    {
                        // Compter les domaines dont la base est compatible. En Nemo on avait ( (en usage normal) comptabase.Infodossier.VersionDonnee == BaseInformation.VersionMaxSupportee.ToString()).
                        if (domaine == domainInfo.DomainId && IsBaseCompatible(domainInfo.DomainLocation.VersionBase))
                        {
                            compteur++;
                            // The label follows each compatible match until the one equal to
                            // dataSetLabel is found, and then stays fixed. Example: compatible
                            // labels A, B, C with B requested gives A, then B with the flag set,
                            // and C is skipped, so B is used.
                            if (!domaineBaseNemoTrouve)
                            {
                                libelleJeuDonneeTrouve = domainInfo.DataSetLabel;
                            }
                            if (String.Equals(dataSetLabel, domainInfo.DataSetLabel, StringComparison.OrdinalIgnoreCase))
                            {
                                domaineBaseNemoTrouve = true;
                            }
                        }
                    }

                    // Appeler la partie de Main.cs qui nous interesse
                    // si sur le domaine on a un seul jeu de donnée le prendre sinon celui qui a été passé en paramètre
                    if (domaineBaseNemoTrouve || compteur == 1)
                    {
                        // The saved credentials are handed to the by-code startup through the
                        // provider, which returns them unchanged in GetAuthenticationInfo.
                        ConfigurationClientByCodeInfoProvider clientByCodeInfoProvider = new ConfigurationClientByCodeInfoProvider(domaine, libelleJeuDonneeTrouve, login, password);

                        switch (Lanlavik.Progiciel.Windows.Application.Current.BuildStartupManager(StartupMode.ByCodeMode, clientByCodeInfoProvider).Startup(out startupResult, out userInfo, ForcingMode.None))
                        {
                            case StartedResult.FailedByUserDataError:
                                reconnexionReussie = false;
                                break;
                            case StartedResult.FailedUnknownOrInvalidIdentification:
                                reconnexionReussie = false;
                                break;
                            // Only Logged counts as success, and only it raises
                            // OnAuthenticationSuccess, with a null sender.
                            case StartedResult.Logged:
                                reconnexionReussie = true;
                                if (OnAuthenticationSuccess != null)
                                {
                                    OnAuthenticationSuccess(null, new EventArgs());
                                }
                                break;
                            default:
                                reconnexionReussie = false;
                                break;
                        }
                    }
                    else 
                    {
                        reconnexionReussie = false;
                    }
                }
                else
                {
                    reconnexionReussie = false;
                }

            }
            catch (Exception)
            {
                // Any exception, including an invalid version string passed to IsBaseCompatible,
                // ends in a failed reconnection. The caller then runs the normal startup.
                reconnexionReussie = false;
            }

            return reconnexionReussie;
        }

        /// <summary>
        /// Vérifie que la version de la base passé impose est comprise dans l'interval attendu. Attendu len Nemo [versionBaseMaxLicence, versionBaseMaxLicenceMoins1].
        /// </summary>
        /// <param name="versionBase">la version de la base à vérifier.</param>
        /// <returns>True si tous est ok faux non.</returns>
        public static bool IsBaseCompatible(string versionBase)
        {
            // Throws when versionBase is null or not a valid version string. Only the major and
            // minor parts are compared.
            Version versionBdd = new Version(versionBase);
            // Version fin et Version debut avec minorversion ignoré.
            versionBdd = new Version(versionBdd.Major, versionBdd.Minor);
            // Version fin.
            Version versionMaxSupportee = new Version(Lanlavik.ServiceModel.Configuration.ConfigDeployment.ApplicationInformations.VersionBaseMax);
            versionMaxSupportee = new Version(versionMaxSupportee.Major, versionMaxSupportee.Minor);
            // Version début
            // For the Nemo case.
            Version versionMinSupportee = new Version(versionMaxSupportee.Major, Math.Max(0, versionMaxSupportee.Minor - 1));
            return versionBdd.CompareTo(versionMaxSupportee) <= 0 && versionBdd.CompareTo(versionMinSupportee) >= 0;
        }

        /// <summary>
        /// Force le chargement de la configuration cliente avec les paramètres passés par le command line (ConfigurationCommandLine et CheminBasesParadoxCommandLine).
        /// </summary>
        public static void ChargementConfigurationCommandLine()
        {
            // ConfigurationCommandLine and CheminBasesParadoxCommandLine must be set before
            // calling. Unlike ChargeDerniereConfigUtilisee, nothing is read from the saved
            // parameters.
            ChargementConfiguration("ConfigClienteStandard", ConfigurationCommandLine, CheminBasesParadoxCommandLine);
        }

        /// <summary>
        /// Permet de connaitre les possibilité du client en ce qui concerne la configuration.
        /// </summary>
        public static bool PlusieursConnexionsInstallees
        {
            get
            {
                bool connexionLocalInstallee = false;
                bool connexionReseauInstallee = false;
                // Only installed configurations named "ConfigClienteStandard", ignoring case, for
                // the current application radical are considered.
                foreach (InstalledClientConfiguration configInstalledByNemo in ConfigDeployment.GetInstalledClientConfigurations(ClientContext.Current.RadicalApplication))
                {
                    if ("ConfigClienteStandard".Equals(configInstalledByNemo.ConfigurationName, StringComparison.OrdinalIgnoreCase))
                    {
                        if (configInstalledByNemo.ConfigurationType == ConfigurationType.Local)
                        {
                            connexionLocalInstallee = true;
                        }

                        if (configInstalledByNemo.ConfigurationType == ConfigurationType.Reseau)
                        {
                            connexionReseauInstallee = true;
                        }
                    }
                }

                // True only when both a Local and a Reseau entry exist. This gates the title
                // suffix and the network fallback check.
                return connexionLocalInstallee && connexionReseauInstallee;
            }
        }

        /// <summary>
        /// Le libelle du switch.
        /// </summary>
        public static String LibelleConfigServiceCourant
        {
            get
            {
                // Returns the localised label for Local or Reseau and an empty string for any
                // other type, such as FAH.
                if (ServiceProvider.Instance.CurrentConfigurationType == ConfigurationType.Local)
                {
                    return ApplicationResources.Instance.GetStringByLanguage("CFGIP.Common.ConfigurationClientTraitement.Local", System.Globalization.CultureInfo.CurrentCulture);
                }
                else if (ServiceProvider.Instance.CurrentConfigurationType == ConfigurationType.Reseau)
                {
                    return ApplicationResources.Instance.GetStringByLanguage("CFGIP.Common.ConfigurationClientTraitement.Reseau", System.Globalization.CultureInfo.CurrentCulture);
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Type de l'accès courant.
        /// </summary>
        public static ConfigurationType TypeConfigurationCourante
        {
            get
            {
                return ServiceProvider.Instance.CurrentConfigurationType;
            }
        }

        /// <summary>
        /// Evenement signalant un login réussi.
        /// </summary>
        public static event EventHandler<EventArgs> OnAuthenticationSuccess;
#endregion
    }
}
