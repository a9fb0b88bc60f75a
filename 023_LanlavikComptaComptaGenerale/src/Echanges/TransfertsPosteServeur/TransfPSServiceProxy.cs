using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Static helper that builds service providers for the workstation-to-server transfers. It also
    /// checks that the local software version matches the one on the central server. Its
    /// configuration comes from the three settable static providers below, which are shared by all
    /// callers.
    /// </summary>
    public sealed class TransfPSServiceProxy : Lanlavik.ServiceModel.ServiceProviderHelper<ITransfPSService>
    {
        private const string configCoteClientServiceTransfPS = "ConfigClienteTransfPS";

        /// <summary>
        /// Constructeur
        /// </summary>
        private TransfPSServiceProxy() { }

        /// <summary>
        /// Permet de notifier sur un changement de patchSetup d'un poste, si l'on constate que
        /// le serveur central a un niveau supérieur et donc qu'il faut le télécharger depuis le répertoire serveur 
        /// (peut être utilisé en plugin, mis qu'à la connexion)
        /// </summary>
        public static INotificationControleVersion NotificationControleVersion { get; set; }

        /// <summary>
        /// Propriété permettant de fournir un service provider
        /// </summary>
        public static IFournisseurServiceProvider FournisseurServiceProvider { get; set; }

        /// <summary>
        /// Fournisseur d'infos ISAD
        /// </summary>
        public static IFournisseurInfosIsAd FournisseurInfosIsAd { get; set; }

        /// <summary>
        /// Permet d'obtenir un service provider permettant de faire des appels au service Externe des TransfertsPosteServeur d'un serveur distant
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode : Client ou Serveur.</param>
        /// <param name="adresseServeur">l'adresse du serveur distant</param>
        /// <param name="etiquetteBdd">l'étiquette BDD à utiliser</param>
        /// <param name="versionService">la version du service cherchée ou null si on cherche la dernière version</param>
        /// <returns>le service provider</returns>
        public static Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> ObtientServiceProviderTransfert(Lanlavik.ServiceModel.Description.ContextBase contexte, string adresseServeur, string etiquetteBdd, string versionService = null)
        {
            // Client-side calls use the dedicated client configuration name. Calls made inside a
            // server context use the default consume configuration instead.
            string name = configCoteClientServiceTransfPS;
            // Cas des appels provenant de la machine Serveur
            if (contexte is Lanlavik.Progiciel.ServiceModel.ServiceContext)
            {
                name = Lanlavik.Configuration.SetupParameters.Default.Service.DefaultConsumeConfigurationName;
            }

            // Without a version this asks for the latest service version, and with a version it
            // asks for that exact version.
            Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> brSP = null;
            if (string.IsNullOrEmpty(versionService))
            {
                brSP = Lanlavik.ServiceProviderDistantHelper.ObtenirServiceProviderDistant(contexte, adresseServeur, etiquetteBdd, name);
            }
            else
            {
                brSP = Lanlavik.ServiceProviderDistantHelper.ObtenirServiceProviderDistant(contexte, adresseServeur, etiquetteBdd, name, versionService);
            }
            // On teste la connexion
            try
            {
                // A reachability test. On any failure an error is added, but the provider is still
                // returned in Value, so callers must check IsSuccess.
                brSP.Value.GetService<Lanlavik.Compta.External.Echanges.TransfertsPosteServeur.ITransfPSExterneServiceV1>().TestConnection();
            }
            catch
            {
                brSP.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurServeurInaccessible, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurServeurInaccessible", adresseServeur);
            }
            return brSP;
        }

        /// <summary>
        /// Permet de vérifier que la version de l'appli centrale est bien cohérente avec la version courante (celle de la version embarquant cette dll).
        /// A partir de la vérification des préférences "client" de ce transfert de compta.
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode : Client ou Serveur.</param>
        /// <param name="versionServeur">la version de l'appli centrale</param>
        /// <returns>le delta de la comparaison sur les versions : 0 : cohérentes, inférieur à 0 : la version courante est en retrait par rapport à la version centrale, supérieur à 0 : cas impossible a priori</returns>
        private static Lanlavik.Data.BusinessResult<int> VerifierCoherenceVersionServeurCentral(Lanlavik.ServiceModel.Description.ContextBase contexte, out string versionServeur)
        {
            versionServeur = string.Empty;
            Lanlavik.Data.BusinessResult<int> br = new Lanlavik.Data.BusinessResult<int>();
            // Starts at 1 so that a missing URL preference yields "not matching" together with the
            // error.
            br.Value = 1;

            string adresseServeurCentral = string.Empty;
            string nomBDDServeurCentral = string.Empty;

            // Preferences are read for the current machine name.
            Lanlavik.Data.BusinessResult<Preferences.CO_PrefTransfPS> brPref = Lanlavik.ServiceModel.ServiceProviderHelper<Preferences.ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
            br.Merge(brPref);
            if (brPref.IsSuccess && brPref.Value != null)
            {
                adresseServeurCentral = brPref.Value.UrlAccesServeurCentral;
                nomBDDServeurCentral = brPref.Value.EtiquetteBDDCentral;
            }
            if (string.IsNullOrEmpty(adresseServeurCentral))
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAdresseServeurNonParametree, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.UrlServeurCentralAbsent");
            }
            else
            {
                Lanlavik.Data.BusinessResult<int> brRes = VerifierCoherenceVersionServeurCentral(contexte, adresseServeurCentral, nomBDDServeurCentral, out versionServeur);
                br.Merge(brRes);
                br.Value = brRes.Value;
            }
            return br;
        }

        /// <summary>
        /// Vérifier la cohérence de la version du service Client de compta avec le serveur centrale si le poste
        /// est un poste secondaire.
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode.</param>
        /// <param name="prefTransPS">la préférence client cohérente de transferts de compta</param>
        /// <param name="transfertPatchSetup">Vrai si le transfert de patch setup est actif et donc le remote control avec le WBA autorisé.</param>
        /// <returns>La violation ou un retour vide</returns>
        public static Lanlavik.Data.BusinessResult VerifierCoherenceVersionServeurCentral(Lanlavik.ServiceModel.Description.ContextBase contexte, Preferences.CO_PrefTransfPS prefTransPS, bool transfertPatchSetup)
        {
            // Uses the interactive, sending, no-setup-update defaults, so for a Principal
            // workstation the check always runs.
            return VerifierCoherenceVersionServeurCentral(contexte, prefTransPS, false, true, true, transfertPatchSetup);
        }

        /// <summary>
        /// Vérifier la cohérence de la version du service Client de compta avec le serveur centrale si le poste
        /// est un poste secondaire.
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode.</param>
        /// <param name="prefTransPS">la préférence client cohérente de transferts de compta</param>
        /// <param name="traitementParBatch">Le traitement est-il lancé par un batch, implique que la version du contexte appelant n'est plus surveillée</param>
        /// <param name="envoi">Le traitement est-il un envoi de dossier.</param>
        /// <param name="absenceMajSetup">Permet de savoir si on est dans le cas d'une mise à jour de la version préférence des versions abonnées (c'est à dire si on transfert le patch ou le setup)</param>
        /// <param name="transfertPatchSetup">Vrai si le transfert de patch setup est actif et donc le remote control avec le WBA autorisé.</param>
        /// <returns>La violation ou un retour vide</returns>
        public static Lanlavik.Data.BusinessResult VerifierCoherenceVersionServeurCentral(Lanlavik.ServiceModel.Description.ContextBase contexte, Preferences.CO_PrefTransfPS prefTransPS, bool traitementParBatch, bool envoi, bool absenceMajSetup, bool transfertPatchSetup)
        {
            Lanlavik.Data.BusinessResult br = new Lanlavik.Data.BusinessResult();

            //Le poste est-il un poste secondaire et contexte est Client sinon rien a vérifier
            if (EstControleCoherenceVersionNecessaire(prefTransPS.TypePoste.GetValueOrDefault(), traitementParBatch, envoi, absenceMajSetup))
            {
                string versionServeurCentral;
                Lanlavik.Data.BusinessResult<int> brRetour = VerifierCoherenceVersionServeurCentral(contexte, out versionServeurCentral);

                br.Merge(brRetour);

                // A delta of 0 is accepted. A nonzero delta produces a notification or error only
                // when the check itself succeeded. Communication errors are already merged above.
                if (brRetour.IsSuccess && (brRetour.Value != 0))
                {
                    // Interactive runs may offer a setup download. Batch runs only get an error
                    // telling whether the workstation is older or newer.
                    if (!traitementParBatch)
                    {
                        GestionNotificationVersionAInstaller(prefTransPS, transfertPatchSetup, br, brRetour);
                        return br;
                    }

                    string erreur;
                    if (brRetour.Value < 0)
                    {
                        erreur = "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.VersionPosteInfServeurCentralBat";
                    }
                    else
                    {
                        erreur = "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.VersionPosteSupServeurCentralBat";
                    }
                    br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurFournirCaracteristiquesServeur, erreur);
                }
            }

            return br;
        }

        private static void GestionNotificationVersionAInstaller(Preferences.CO_PrefTransfPS prefTransPS, bool transfertPatchSetup, Lanlavik.Data.BusinessResult br, Lanlavik.Data.BusinessResult<int> brCoherence)
        {
            // Zero never arrives here. A positive delta means the local version is higher than the
            // central one, and no download is offered in that case.
            if (brCoherence.Value >= 0)
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurFournirCaracteristiquesServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.VersionPosteSupServeurCentral");
                return;
            }

            // A download is only offered when patch/setup transfer is active and a notifier has
            // been registered.
            if (!transfertPatchSetup || null == NotificationControleVersion)
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurFournirCaracteristiquesServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.VersionPosteInfServeurCentral");
                return;
            }

            Lanlavik.Data.BusinessResult<bool> brNotificationVersionAnterieur = NotificationControleVersion.NotifierVersionAnterieur(prefTransPS, true);
            br.Merge(brNotificationVersionAnterieur);
            // True means the setup was fetched, so the application has to be restarted.
            if (brNotificationVersionAnterieur.Value)
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurFournirCaracteristiquesServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TelechargementSetupRealiserRelanceAppli");
                return;
            }
            // The generic "older version" error is added unless the notifier failed with the
            // remoting-incompatibility violation, which is already merged and then stands alone.
            if (brNotificationVersionAnterieur.IsSuccess || !brNotificationVersionAnterieur.HasViolations(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurVersionServeurIncompatibleRemoting))
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurFournirCaracteristiquesServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.VersionPosteInfServeurCentral");
            }
        }

        ///<summary>
        /// Le control de cohérence est-il Nécessaire ?
        /// </summary>
        /// <param name="typePosteCourant">le type de poste</param>
        /// <param name="traitementParBatch">si le traitement se fait en batch</param>
        /// <param name="envoi">si on a envoyé les dossiers</param>
        /// <param name="absenceMajSetup">si il n'y a pas de transfert de Setup en cours, Boolean utilisé pour exporter les MAJ des préférences utilisateurs</param>
        /// <returns>Vrai à effectuer le controle de cohérence</returns>
        private static bool EstControleCoherenceVersionNecessaire(Enumerations.TypePoste typePosteCourant, bool traitementParBatch, bool envoi, bool absenceMajSetup)
        {
            // Rule as coded: only the Principal type is ever checked. When not in batch, the check
            // runs only if absenceMajSetup is true. In batch, it runs if envoi or absenceMajSetup
            // is true. Every other workstation type returns false.
            if (typePosteCourant == Enumerations.TypePoste.Principal && !traitementParBatch && !absenceMajSetup)
            {
                return false;
            }

            return typePosteCourant == Enumerations.TypePoste.Principal && (!traitementParBatch || envoi || absenceMajSetup);
        }

        private static Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> ObtenirServeurProviderCentral(Lanlavik.ServiceModel.Description.ContextBase contexte, string adresseCible, string etiquetteBdd, string clientConfiguration, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
        {
            Lanlavik.ServiceModel.ServiceProvider spCentral = serviceProvider;
            Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> brSp = null;
            // Provider precedence: the one passed in, then the central provider kept by
            // FournisseurServiceProvider, then a newly created one.
            if (null == spCentral && null != FournisseurServiceProvider)
            {
                spCentral = FournisseurServiceProvider.ObtenirServiceProviderCentralSansVersion();
            }

            if (null == spCentral)
            {
                brSp = Lanlavik.ServiceProviderDistantHelper.ObtenirServiceProviderDistant(contexte, adresseCible, etiquetteBdd, clientConfiguration);
            }
            else
            {
                // A provider that is already known is wrapped in a result with no violations, and
                // no connection is attempted here.
                brSp = new Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider>();
                brSp.Value = spCentral;
            }
            return brSp;
        }





        /// <summary>
        /// Permet de remplir la correspondance application versions actives sur le serveur distant
        /// </summary>
        /// <param name="contexte">Le contexte à utiliser pour effectuer les appels</param>
        /// <param name="adresseCible">l'adresse du service distant</param>
        /// <param name="adresseRecherchee">L'adresse recherchée dans le retour du AD LANLAVIK</param>
        /// <param name="etiquetteBdd">l'étiquette de la BDD</param>
        /// <param name="clientConfiguration">La configuration du service provider à utiliser</param>
        /// <param name="dicoRadicalAppli">Le dictionnaire des applications (clé) et les version chargées pour chaque applications (valeurs)</param>
        /// <param name="serviceProvider">Le service provider permettant d'effectuer les appels (couche remoting)</param>
        /// <returns>un result vide ou contenant les violations en cas d'erreur, l'argument dicoRadicalAppli est renseigné en ref avec les valeurs renvoyées par le service distant</returns>
        public static Lanlavik.Data.BusinessResult RenseignerDictionnaireApplicationVersionDistant(Lanlavik.ServiceModel.Description.ContextBase contexte, string adresseCible, string adresseRecherchee, string etiquetteBdd,
                                                                                        string clientConfiguration, Dictionary<string, List<string>> dicoRadicalAppli, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
        {
            Lanlavik.Data.BusinessResult br = new Lanlavik.Data.BusinessResult();

            Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> brSp = ObtenirServeurProviderCentral(contexte, adresseCible, etiquetteBdd, clientConfiguration, serviceProvider);
            br.Merge(brSp);

            if (brSp.IsSuccess && brSp.Value != null)
            {
                Lanlavik.ServiceModel.ApplicationDirectory.IApplicationDirectoryServiceV1 applicationDirectory = brSp.Value.GetService<Lanlavik.ServiceModel.ApplicationDirectory.IApplicationDirectoryServiceV1>();

                try
                {
                    // The empty argument asks for every registered host application. The result is
                    // then narrowed by address and by application name.
                    Lanlavik.Data.SimpleBusinessResult<Collection<Lanlavik.ServiceModel.ApplicationDirectory.ServiceHostApplicationInfosV1>> br2 = applicationDirectory.GetRegisteredServiceHostApplications(string.Empty);

                    if (br2.IsSuccess && br2.Value != null)
                    {
                        Collection<Lanlavik.ServiceModel.ApplicationDirectory.ServiceHostApplicationInfosV1> listeServiceHostApp = br2.Value;

                        FiltrerRetourADSurAdresseCible(adresseRecherchee, dicoRadicalAppli, listeServiceHostApp);
                    }

                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    // Communication failures become the generic deployment error. The
                    // port-resolution code checks for this error kind to decide whether to fall
                    // back.
                    br.AddError(Lanlavik.Data.BusinessErrorKinds.DeploymentRef.DeploymentRefBase, ex.Message);
                }
            }

            // Only a provider that actually answered is handed back for caching. brSp.Value is
            // checked because a provider may not have been obtained at all.
            if (br.IsSuccess && null != FournisseurServiceProvider && null != brSp.Value)
            {
                //l'appel a réussit au serveur distant sans le numéro de version 
                //on le notifie ici pour garder le service provider en mémoire
                FournisseurServiceProvider.ServiceProviderCentralSansVersionCree(brSp.Value, adresseCible);
            }

            return br;
        }

        /// <summary>
        /// vérifie si l'adresse est accessible avec un timeout de 5s
        /// </summary>
        /// <param name="adresseCible">l'url de recherche</param>
        /// <param name="adresseSansPort">l'adresse sans le port</param>
        /// <param name="indexPort">l'index du séparateur :</param>
        /// <returns>true si l'adresse répond</returns>
        private static bool VerifierAdresseServeurAccessible(string adresseCible, string adresseSansPort, int indexPort)
        {
            bool estOk = false;
            int port = -1;

            // The port is the text after the separator. For example, "srv:46002" with the
            // separator at index 3 gives 46002. An address ending in ":" or a non-numeric suffix
            // gives -1, and then nothing is probed and the method returns false.
            if (adresseCible.Length > indexPort + 1)
            {
                if (!Int32.TryParse(adresseCible.Substring(indexPort + 1), out port))
                {
                    port = -1;
                }
            }

            // Only positive ports are tried. Port 0 or -1 skips the socket test entirely.
            if (!estOk && port > 0)
            {
                try
                {
                    // détection rapide de port AD
                    var tSocket = System.Threading.Tasks.Task.Run(() =>
                    {
                        try
                        {
                            // This is an IPv4-only stream socket, so a host that resolves only to
                            // IPv6 does not count as reachable.
                            using (System.Net.Sockets.Socket s =
                            new System.Net.Sockets.Socket(
                              System.Net.Sockets.AddressFamily.InterNetwork,
                              System.Net.Sockets.SocketType.Stream,
                              System.Net.Sockets.ProtocolType.Tcp))
                            {
                                s.Connect(adresseSansPort, port);
                                estOk = true;
                            }
                        }
                        catch
                        { }
                    });
                    // Waits for at most 5 s. If the delay wins, the connect task keeps running in
                    // the background, but its result is read only once, at return.
                    var tDelay = System.Threading.Tasks.Task.Delay(5000);
                    System.Threading.Tasks.Task.WaitAny(new System.Threading.Tasks.Task[] { tSocket, tDelay });
                }
                catch (Exception)
                { }
            }
            return estOk;
        }

        private static Lanlavik.Data.BusinessResult RenseignerDictionnaireApplicationVersionDistantAvecResolutionPort(Lanlavik.ServiceModel.Description.ContextBase contexte, string adresseCible, string etiquetteBdd,
                                                                                        string clientConfiguration, Dictionary<string, List<string>> dicoRadicalAppli, Lanlavik.ServiceModel.ServiceProvider serviceProvider, IFournisseurInfosIsAd fournisseurComplementaire)
        {
            int portIsAdDistant = -1;
            IFournisseurInfosIsAd fournisseurComplementaireAUtiliser = ObtenirFournisseurInfosIsAdAUtiliser(fournisseurComplementaire);
            if (fournisseurComplementaireAUtiliser != null)
            {
                portIsAdDistant = fournisseurComplementaireAUtiliser.ObtenirDernierPortISADDistant();
            }

            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();

            // The last colon is taken as the port separator. A colon at index 0 or no colon at all
            // means there is no usable port, and the address is then used unchanged.
            int indexSeparateur = adresseCible.LastIndexOf(":", StringComparison.CurrentCultureIgnoreCase);
            if (indexSeparateur > 0)
            {
                string adresseSansPort = adresseCible.Substring(0, indexSeparateur);

                if (!string.IsNullOrEmpty(adresseSansPort))
                {
                    // Tells the port scan whether the given port answered. This selects the short
                    // or the long scan timeout.
                    bool estAccesReseauPossible = false;

                    Lanlavik.Data.BusinessResult resultSaveRetheUrl = new Lanlavik.Data.BusinessResult();
                    // The given port is tried first, and the scan runs only when that port is
                    // unreachable or the call through it fails.
                    if (VerifierAdresseServeurAccessible(adresseCible, adresseSansPort, indexSeparateur))
                    {
                        estAccesReseauPossible = true;

                        // Service-provider retries are turned off and tracing is reduced while
                        // probing, so each failed try fails at once. The previous settings come
                        // back when the scope ends.
                        using (new FastFailScope())
                        {
                            resultSaveRetheUrl = RenseignerDictionnaireApplicationVersionDistantCasPortParDefaut(portIsAdDistant, contexte, etiquetteBdd, clientConfiguration, dicoRadicalAppli, serviceProvider,
                                                                                                                    adresseSansPort, fournisseurComplementaireAUtiliser, adresseCible);
                            result.Merge(resultSaveRetheUrl);
                        }

                        // When the default or last-known port worked, there is no need to scan the
                        // range.
                        if (result.IsSuccess)
                            return result;
                    }

                    result = RenseignerDictionnaireApplicationVersionDistantAvecRechercheSurDifferentsPorts(contexte, adresseCible, etiquetteBdd, clientConfiguration, dicoRadicalAppli,
                        serviceProvider, fournisseurComplementaireAUtiliser, adresseSansPort, estAccesReseauPossible);
                    // If the scan ends with the generic deployment error (no port answered, or a
                    // communication failure) and the direct attempt also failed, the result of the
                    // direct attempt is returned instead.
                    if (result.HasViolations(Lanlavik.Data.BusinessErrorKinds.DeploymentRef.DeploymentRefBase) && !resultSaveRetheUrl.IsSuccess)
                    {
                        result = resultSaveRetheUrl;
                    }
                }
                else
                {
                    // The part before the colon is empty here, so there is no host to probe. The
                    // address is queried exactly as given.
                    result = RenseignerDictionnaireApplicationVersionDistant(contexte, adresseCible, adresseCible, etiquetteBdd, clientConfiguration, dicoRadicalAppli, serviceProvider);
                }
            }
            else
            {
                result = RenseignerDictionnaireApplicationVersionDistant(contexte, adresseCible, adresseCible, etiquetteBdd, clientConfiguration, dicoRadicalAppli, serviceProvider);
            }

            return result;
        }

        private static Lanlavik.Data.BusinessResult RenseignerDictionnaireApplicationVersionDistantAvecRechercheSurDifferentsPorts(Lanlavik.ServiceModel.Description.ContextBase contexte, string adresseCible, string etiquetteBdd,
                                    string clientConfiguration, Dictionary<string, List<string>> dicoRadicalAppli, Lanlavik.ServiceModel.ServiceProvider serviceProvider,
                                    IFournisseurInfosIsAd fournisseurComplementaireAUtiliser, string adresseSansPort, bool estAccesReseauPossible)
        {
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();

            List<int> listOpenedPort = ObtenirPortsAccessiblesSuivantAdresse(adresseSansPort, estAccesReseauPossible);

            if (Lanlavik.Data.EnumerableHelper.IsEmpty(listOpenedPort))
            {
                result.AddError(Lanlavik.Data.BusinessErrorKinds.DeploymentRef.DeploymentRefBase, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecCommunicationServeur", adresseCible);
                return result;
            }

            using (new FastFailScope())
            {
                foreach (int portIsAdDistant in listOpenedPort)
                {
                    result = RenseignerDictionnaireApplicationVersionDistantAvecPort(contexte, etiquetteBdd, clientConfiguration, dicoRadicalAppli, serviceProvider, adresseSansPort, portIsAdDistant,
                                                                                        fournisseurComplementaireAUtiliser, adresseCible);
                    if (result.IsSuccess)
                        return result;
                }
            }

            return result;
        }

        private static List<int> ObtenirPortsAccessiblesSuivantAdresse(string adresseSansPort, bool estAccesReseauPossible)
        {
            List<int> openPort = new List<int>();

            System.Threading.CancellationTokenSource cancelToken = new System.Threading.CancellationTokenSource();
            try
            {
                List<System.Threading.Tasks.Task> listTask = new List<System.Threading.Tasks.Task>();
                // Probes ports 46000 to 46010 inclusive, which is 11 parallel TCP connects. Each
                // open port is recorded by the task that reached it.
                for (int tempPort = 46000; tempPort <= 46010; tempPort++)
                {
                    // Copy of the loop variable, so each task captures its own port number.
                    int port = tempPort;
                    listTask.Add(System.Threading.Tasks.Task.Run(() =>
                    {
                        try
                        {
                            using (System.Net.Sockets.Socket s =
                                        new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp))
                            {
                                s.Connect(adresseSansPort, port);
                                lock (openPort)
                                {
                                    openPort.Add(port);
                                }
                            }
                        }
                        catch
                        { }
                    }, cancelToken.Token));
                }

                // This gives 25 s when the port in the given address did not answer, since the
                // host may be slow or far away. It gives 5 s when that port answered, because the
                // host is known to be up and only the right port is being looked for.
                int timeout = 25000;
                if (estAccesReseauPossible)
                {
                    timeout = 5000;
                }

                var timeoutTask = System.Threading.Tasks.Task.Delay(timeout);
                var whenAllTask = System.Threading.Tasks.Task.WhenAll(listTask);
                System.Threading.Tasks.Task.WaitAny(new System.Threading.Tasks.Task[] { whenAllTask, timeoutTask });

                // on cancel si on est encore actif
                if (timeoutTask.IsCompleted && !whenAllTask.IsCompleted)
                {
                    cancelToken.Cancel();
                }
            }
            catch (Exception)
            { }
            // Holds the ports found by the time of return, in the order their connects finished
            // rather than in numeric order. It is empty when no port answered or the timeout came
            // first. The caller treats an empty list as a communication failure.
            lock (openPort)
            {
                return new List<int>(openPort);
            }
        }

        private static Lanlavik.Data.BusinessResult RenseignerDictionnaireApplicationVersionDistantCasPortParDefaut(int portIsAdDistant, Lanlavik.ServiceModel.Description.ContextBase contexte, string etiquetteBdd,
                            string clientConfiguration, Dictionary<string, List<string>> dicoRadicalAppli, Lanlavik.ServiceModel.ServiceProvider serviceProvider, string adresseSansPort,
                            IFournisseurInfosIsAd fournisseurComplementaireAUtiliser, string adresseCible)
        {
            Lanlavik.Data.BusinessResult result;

            // A positive port stored by the ISAD provider from an earlier success is tried first.
            // A stored value of 0 or less skips this step.
            if (portIsAdDistant > 0)
            {
                result = RenseignerDictionnaireApplicationVersionDistantAvecPort(contexte, etiquetteBdd, clientConfiguration, dicoRadicalAppli, serviceProvider,
                               adresseSansPort, portIsAdDistant, fournisseurComplementaireAUtiliser, adresseCible);

                if (result.IsSuccess)
                    return result;
            }

            // Falls back to the address as given. The searched address is then the full target,
            // port included.
            Lanlavik.Data.BusinessResult resultSaveRetheUrl = RenseignerDictionnaireApplicationVersionDistant(contexte, adresseCible, adresseCible, etiquetteBdd, clientConfiguration, dicoRadicalAppli, serviceProvider);

            result = new Lanlavik.Data.BusinessResult();
            result.Merge(resultSaveRetheUrl);

            if (result.IsSuccess && fournisseurComplementaireAUtiliser != null)
            {
                // Success through the plain address resets the stored port to -1. The next call
                // then starts with the plain address instead of a stale port.
                fournisseurComplementaireAUtiliser.MettreAJourPortISADDistant(-1);
            }
            return result;
        }

        private static Lanlavik.Data.BusinessResult RenseignerDictionnaireApplicationVersionDistantAvecPort(Lanlavik.ServiceModel.Description.ContextBase contexte, string etiquetteBdd,
                                    string clientConfiguration, Dictionary<string, List<string>> dicoRadicalAppli, Lanlavik.ServiceModel.ServiceProvider serviceProvider, string adresseSansPort,
                                    int adressePortDeTest, IFournisseurInfosIsAd fournisseurComplementaireAUtiliser, string adresseRecherchee)
        {
            // Rebuilds "host:port" for this probe. The filter still matches on the caller's
            // original address (adresseRecherchee), not on this rebuilt one.
            string adresseCible = string.Format(CultureInfo.CurrentUICulture, "{0}:{1}", adresseSansPort, adressePortDeTest);

            Lanlavik.Data.BusinessResult result = RenseignerDictionnaireApplicationVersionDistant(contexte, adresseCible, adresseRecherchee, etiquetteBdd, clientConfiguration, dicoRadicalAppli, serviceProvider);

            if (result.IsSuccess && fournisseurComplementaireAUtiliser != null)
            {
                // Stores the port that worked, so the next resolution tries it first.
                fournisseurComplementaireAUtiliser.MettreAJourPortISADDistant(adressePortDeTest);
            }

            return result;
        }

        private static IFournisseurInfosIsAd ObtenirFournisseurInfosIsAdAUtiliser(IFournisseurInfosIsAd fournisseurComplementaire)
        {
            // Precedence: the provider passed in, then the static FournisseurInfosIsAd. The result
            // can be null, and then no port is remembered.
            if (fournisseurComplementaire != null)
            {
                return fournisseurComplementaire;
            }

            if (FournisseurInfosIsAd != null)
            {
                return FournisseurInfosIsAd;
            }

            return null;
        }

        private static void FiltrerRetourADSurAdresseCible(string adresseCible, Dictionary<string, List<string>> dicoRadicalAppli, Collection<Lanlavik.ServiceModel.ApplicationDirectory.ServiceHostApplicationInfosV1> listeServiceHostApp)
        {
            foreach (Lanlavik.ServiceModel.ApplicationDirectory.ServiceHostApplicationInfosV1 serviceHostApp in listeServiceHostApp)
            {
                if (serviceHostApp.PointsOfAccess != null)
                {
                    foreach (Lanlavik.ServiceModel.ApplicationDirectory.AccessPointV1 pointOfAccess in serviceHostApp.PointsOfAccess)
                    {
                        // Case-insensitive substring match on the access-point address. Only
                        // applications whose name is already a key in the dictionary are
                        // collected. Other applications are ignored, and the caller decides which
                        // names to look for.
                        if (pointOfAccess.Address.ToUpperInvariant().Contains(adresseCible.ToUpperInvariant())
                                && dicoRadicalAppli.ContainsKey(serviceHostApp.ApplicationName))
                        {
                            List<string> versionExistantes;
                            if (!dicoRadicalAppli.TryGetValue(serviceHostApp.ApplicationName, out versionExistantes) || versionExistantes == null)
                            {
                                versionExistantes = new List<string>();
                            }
                            // Every matching access point adds a version. The same version can
                            // therefore appear more than once when an application has several
                            // matching points.
                            versionExistantes.Add(serviceHostApp.ApplicationVersion);
                            dicoRadicalAppli[serviceHostApp.ApplicationName] = versionExistantes;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Permet de vérifier que la version de l'appli centrale est bien cohérente avec la version courante (celle de la version embarquant cette dll)
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode : Client ou Serveur.</param>
        /// <param name="adresseServeur">l'adresse du serveur distant</param>
        /// <param name="etiquetteBdd">l'étiquette BDD à utiliser</param>
        /// <param name="versionServeurCentral">la version de l'appli centrale</param>
        /// <returns>le delta de la comparaison sur les versions : 0 : cohérentes, inférieur à 0 : la version courante est en retrait par rapport à la version centrale, supérieur à 0 : cas impossible a priori</returns>
        public static Lanlavik.Data.BusinessResult<int> VerifierCoherenceVersionServeurCentral(Lanlavik.ServiceModel.Description.ContextBase contexte, string adresseServeur, string etiquetteBdd, out string versionServeurCentral)
        {
            return VerifierCoherenceVersionServeurCentral(contexte, adresseServeur, etiquetteBdd, null, null, out versionServeurCentral);
        }

        /// <summary>
        /// Permet de vérifier que la version de l'appli centrale est bien cohérente avec la version courante (celle de la version embarquant cette dll)
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode : Client ou Serveur.</param>
        /// <param name="adresseServeur">l'adresse du serveur distant</param>
        /// <param name="etiquetteBdd">l'étiquette BDD à utiliser</param>
        /// <param name="fournisseurServiceComplementaire">Le fournisseur de service permettant de résoudre l'adresse IS-AD</param>
        /// <param name="versionServeurCentral">la version de l'appli centrale</param>
        /// <returns>le delta de la comparaison sur les versions : 0 : cohérentes, inférieur à 0 : la version courante est en retrait par rapport à la version centrale, supérieur à 0 : cas impossible a priori</returns>
        public static Lanlavik.Data.BusinessResult<int> VerifierCoherenceVersionServeurCentral(Lanlavik.ServiceModel.Description.ContextBase contexte, string adresseServeur, string etiquetteBdd, IFournisseurInfosIsAd fournisseurServiceComplementaire, out string versionServeurCentral)
        {
            return VerifierCoherenceVersionServeurCentral(contexte, adresseServeur, etiquetteBdd, null, fournisseurServiceComplementaire, out versionServeurCentral);
        }

        /// <summary>
        /// Permet de vérifier que la version de l'appli centrale est bien cohérente avec la version courante (celle de la version embarquant cette dll)
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode : Client ou Serveur.</param>
        /// <param name="adresseServeur">l'adresse du serveur distant</param>
        /// <param name="etiquetteBdd">l'étiquette BDD à utiliser</param>
        /// <param name="serviceProviderCentral">Le service provider pour communiquer avec le serveur central</param>
        /// <param name="fournisseurServiceComplementaire">Le fournisseur de service permettant de résoudre l'adresse IS-AD</param>
        /// <param name="versionServeurCentral">la version de l'appli centrale</param>
        /// <returns>le delta de la comparaison sur les versions : 0 : cohérentes, inférieur à 0 : la version courante est en retrait par rapport à la version centrale, supérieur à 0 : cas impossible a priori</returns>
        public static Lanlavik.Data.BusinessResult<int> VerifierCoherenceVersionServeurCentral(Lanlavik.ServiceModel.Description.ContextBase contexte, string adresseServeur, string etiquetteBdd, Lanlavik.ServiceModel.ServiceProvider serviceProviderCentral, IFournisseurInfosIsAd fournisseurServiceComplementaire, out string versionServeurCentral)
        {
            string nameApplicationComptabilite = "IS-CP";
            versionServeurCentral = string.Empty;
            string urConfiguration;

            // The same configuration rule as in ObtientServiceProviderTransfert: the server
            // context uses the default consume configuration.
            if ((contexte is Lanlavik.Progiciel.ServiceModel.ServiceContext))
            {
                urConfiguration = Lanlavik.Configuration.SetupParameters.Default.Service.DefaultConsumeConfigurationName;
            }
            else
            {
                urConfiguration = configCoteClientServiceTransfPS;
            }

            // The dictionary is seeded with the single application name whose versions are wanted.
            // The filter fills only pre-existing keys.
            Dictionary<string, List<string>> dict = new Dictionary<string, List<string>>() { { nameApplicationComptabilite, new List<string>() } };

            Lanlavik.Data.BusinessResult<int> result = new Lanlavik.Data.BusinessResult<int>();
            // Starts at 1 so that a failed lookup, or one that found no version, never reads as
            // "versions match" (0).
            result.Value = 1;
            result.Merge(RenseignerDictionnaireApplicationVersionDistantAvecResolutionPort(contexte, adresseServeur, etiquetteBdd, urConfiguration, dict, serviceProviderCentral, fournisseurServiceComplementaire));

            List<string> lr;
            if (result.IsSuccess && dict.TryGetValue(nameApplicationComptabilite, out lr))
            {
                // The local version is the version of this assembly.
                Version versionCourante = Assembly.GetExecutingAssembly().GetName().Version;

                // Stops at the first central version equal to the local one. Otherwise the
                // comparison and the version string of the last entry are kept. A version string
                // that is not well formed makes the Version constructor throw.
                foreach (string s in lr)
                {
                    Version versionCentrale = new Version(s);
                    result.Value = VersionUtils.Compare(versionCourante, versionCentrale);
                    versionServeurCentral = s;
                    if (result.Value == 0)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Permet d'obtenir un service provider permettant de faire des appels au service Externe des TransfertsPosteServeur du serveur central
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode : Client ou Serveur.</param>
        /// <param name="versionService">la version du service cherchée ou null si on cherche la dernière version</param>
        /// <returns>le service provider</returns>
        public static Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> ObtientServiceProviderTransfertServeurCentral(Lanlavik.ServiceModel.Description.ContextBase contexte, string versionService = null)
        {
            // Reaching the central server this way is only supported outside a server context.
            // Inside a server context it throws.
            if (Lanlavik.Progiciel.ServiceModel.ServiceContext.Current != null)
            {
                throw new NotImplementedException();
            }

            Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> br = new Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider>();

            string adresseServeurCentral = string.Empty;
            string nomBDDServeurCentral = string.Empty;
            string nomPoste = Environment.MachineName;

            Lanlavik.Data.BusinessResult<Preferences.CO_PrefTransfPS> brPref = Lanlavik.ServiceModel.ServiceProviderHelper<Preferences.ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(nomPoste);
            br.Merge(brPref);
            // This tests the merged result, so an earlier preference error leaves the address
            // empty and adds the missing-URL error as well.
            if (br.IsSuccess && (brPref.Value != null))
            {
                adresseServeurCentral = brPref.Value.UrlAccesServeurCentral;
                nomBDDServeurCentral = brPref.Value.EtiquetteBDDCentral;
            }
            if (string.IsNullOrEmpty(adresseServeurCentral))
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAdresseServeurNonParametree, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.UrlServeurCentralAbsent");
            }
            else
            {
                Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> brSP = ObtientServiceProviderTransfert(contexte, adresseServeurCentral, nomBDDServeurCentral, versionService);
                br.Merge(brSP);
                if (brSP.IsSuccess && brSP.Value != null)
                {
                    // Value stays null unless the provider was both obtained and reachable.
                    br.Value = brSP.Value;
                }
            }

            return br;
        }

        /// <summary>
        /// Permet d'obtenir un service provider permettant de faire des appels au service Externe des TransfertsPosteServeur du serveur designé par son nom
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode : Client ou Serveur.</param>
        /// <param name="nomServeur">nom du serveur dans le paramétrage</param>
        /// <param name="versionService">la version du service cherchée ou null si on cherche la dernière version</param>
        /// <returns>le service provider</returns>
        public static Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> ObtientServiceProviderTransfertAutreServeur(Lanlavik.ServiceModel.Description.ContextBase contexte, string nomServeur, string versionService = null)
        {
            Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> br = new Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider>();
            Lanlavik.Data.BusinessResult<Parametrages.ServeurTransfert> brServeur = Lanlavik.ServiceModel.ServiceProviderHelper<Parametrages.ITransfertsPosteServeurService>.Instance.ChargerParametrageServeurTransfert(nomServeur);
            br.Merge(brServeur);
            if (!br.IsSuccess)
            {
                return br;
            }

            // A successful load that returns no server becomes a "data not found" error naming the
            // server.
            if (brServeur.Value == null)
            {
                br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ParametrageServeurTransfertIntrouvable", nomServeur);
                return br;
            }

            return ObtientServiceProviderTransfertAutreServeur(contexte, brServeur.Value, versionService);
        }

        /// <summary>
        /// Permet d'obtenir un service provider permettant de faire des appels au service Externe des TransfertsPosteServeur du serveur designé par les caractéristiques passées en argument
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode : Client ou Serveur.</param>
        /// <param name="serveurTransfert">serveur dans le paramétrage</param>
        /// <param name="versionService">la version du service cherchée ou null si on cherche la dernière version</param>
        /// <returns>le service provider</returns>
        public static Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> ObtientServiceProviderTransfertAutreServeur(Lanlavik.ServiceModel.Description.ContextBase contexte, Parametrages.ServeurTransfert serveurTransfert, string versionService = null)
        {
            // Total number of attempts, counting the first one. When unset, this defaults to 3
            // attempts, which means at most 2 sleeps of 5000 ms. A value of 0 or 1 still makes
            // exactly one attempt.
            int nbEssai = (serveurTransfert.NbEssaisConnexion.HasValue ? serveurTransfert.NbEssaisConnexion.Value : 3);
            // DelaiEntreEssais is read as seconds and turned into milliseconds. For example, 2
            // becomes 2000 ms. The default is 5000 ms.
            int delai = (serveurTransfert.DelaiEntreEssais.HasValue ? (serveurTransfert.DelaiEntreEssais.Value * 1000) : 5000);

            Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> brSP = ObtientServiceProviderTransfert(contexte, serveurTransfert.Url, serveurTransfert.EtiquetteBdd, versionService);

            // This accounts for the attempt just made, so the loop only runs for the remaining
            // attempts.
            nbEssai -= 1;
            // The loop stops at the first successful provider. Otherwise the result of the last
            // attempt is returned, along with its violations.
            while ((nbEssai > 0) && !brSP.IsSuccess)
            {
                nbEssai -= 1;
                System.Threading.Thread.Sleep(delai);
                brSP = ObtientServiceProviderTransfert(contexte, serveurTransfert.Url, serveurTransfert.EtiquetteBdd, versionService);
            }
            return brSP;
        }

        /// <summary>
        /// Permet d'obtenir le service provider de comptabilité du serveur de rattachement à partir du code serveur sur dossier
        /// en détournant l'appel du serveur de sauvegarde vers le bon serveur grâce à la méthode FournirEmplacementDossier
        /// </summary>
        /// <param name="contexte">Le contexte de la méthode : Client ou Serveur.</param>
        /// <param name="codeDossier">le code du Dossier de paie / ou entreprise pour sous compta dont on cherche le serveur de rattachement</param>
        /// <param name="versionService">la version du service cherchée ou null si on cherche la dernière version</param>
        /// <returns>le service provider</returns>
        public static Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> ObtientServiceProviderServeurRattachement(Lanlavik.ServiceModel.Description.ContextBase contexte, string codeDossier, string versionService = null)
        {
            Lanlavik.Data.BusinessResult<Lanlavik.ServiceModel.ServiceProvider> br = ObtientServiceProviderTransfertServeurCentral(contexte, versionService);
            // Any violation, warnings included, stops the call before the central service is used.
            if (br.HasViolations())
            {
                return br;
            }

            Lanlavik.Data.BusinessResult<CaracteristiquesServeur> brDossier = br.Value.GetService<ITransfPSService>().FournirEmplacementDossier(codeDossier, Enumerations.TypeEmplacement.Comptabilite);
            if (brDossier.IsSuccess)
            {
                // The attachment server is always reached with the current client context,
                // whatever context was passed in. Its retry settings come from its own transfer
                // parameters.
                return ObtientServiceProviderTransfertAutreServeur(Lanlavik.Progiciel.ServiceModel.ClientContext.Current, brDossier.Value.ServeurTransfert, versionService);
            }

            // When locating the folder fails, the central provider is returned together with the
            // location violations.
            br.Merge(brDossier);
            return br;
        }

        #region fastfail

        /// <summary>
        /// Gestion d'un scope temporaire pour forcer la recherche en fast fail
        /// </summary>
        private sealed class FastFailScope : IDisposable
        {
            /// <summary>
            /// Private scope that disables provider retries and reduces tracing. It must be used in
            /// a using block so that the global settings are restored even when an exception is
            /// thrown.
            /// </summary>
            private readonly bool _tracePreviousState;
            private readonly int _globalRetryCount;
            private readonly bool _fastFailScopeEnabled;

            public FastFailScope()
            {
                // This only applies outside a server context. Inside a server context the global
                // settings stay unchanged, and Dispose does nothing either.
                _fastFailScopeEnabled = Lanlavik.Progiciel.ServiceModel.ServiceContext.Current == null;

                if (_fastFailScopeEnabled)
                {
                    _globalRetryCount = Lanlavik.ServiceModel.ServiceProvider.GlobalMaxRetryCount;
                    // The global retry count is set to zero, so every provider created in this
                    // process during the scope fails on its first error.
                    Lanlavik.ServiceModel.ServiceProvider.GlobalMaxRetryCount = 0;

                    _tracePreviousState = Lanlavik.Diagnostics.Trace.IsEnabled;
                    // Tracing stays on only when it was already enabled at Debug level or finer.
                    // This keeps the logs from filling up with expected probe failures.
                    Lanlavik.Diagnostics.Trace.IsEnabled = _tracePreviousState && Lanlavik.Diagnostics.Trace.CurrentTraceLevel >= Lanlavik.Diagnostics.TraceLevel.Verbose;
                }
            }

            public void Dispose()
            {
                // Restores exactly the values captured at construction. Nested scopes restore in
                // reverse order, so the outermost values are the ones left at the end.
                if (_fastFailScopeEnabled)
                {
                    Lanlavik.Diagnostics.Trace.IsEnabled = _tracePreviousState;
                    Lanlavik.ServiceModel.ServiceProvider.GlobalMaxRetryCount = _globalRetryCount;
                }
            }
        }
        #endregion
    }
}
