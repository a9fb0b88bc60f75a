/*
 * Runs the workstation side of dossier transfers. It saves and sends dossiers to a server and
 * integrates received transfer packets into local dossiers. After a successful save it can also
 * receive or integrate updates. Each "Suit..." entry point builds a ContexteMoniteurTransfPS,
 * stores it in _contexte and launches the lazily created monitor before calling the matching
 * "SansSuivi" method. The monitor then polls the same instance through
 * MoniteurTransfPSRequestState while the work runs. State for a run lives in shared fields:
 * _parametreAction, _contexte, _identifiantTransfert and _nbDossiersTransferes. Most failures
 * become errors in a BusinessResult instead of exceptions.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
    using Lanlavik.Compta.External;
    using Lanlavik.Configuration;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.IO;
    using Lanlavik.Progiciel.Data.Treatment;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Classe qui gère les actions de transfert au niveau poste
    /// </summary>
    public partial class GestionTransfPS : GestionTransfertBase
    {
        #region variables locales
        /// <summary>
        /// Monitor des transferts
        /// </summary>
        private IMoniteurTransfPS _moniteurTransfPS;

        /// <summary>
        /// Identifiant du transfert
        /// </summary>
        private Guid _identifiantTransfert = Guid.Empty;

        private Guid _identifiantDossier = Guid.Empty;

        /// <summary>
        /// Paramètres de l'action en cours
        /// </summary>
        private TransfPSParametreAction _parametreAction;

        /// <summary>
        /// Count of dossiers sent in the current save run; reset to zero before each send pass and
        /// handed to FinaliseFichierRapport when the report file is closed.
        /// </summary>
        private int _nbDossiersTransferes;

        /// <summary>
        /// Contexte du moniteur des transferts
        /// </summary>
        private ContexteMoniteurTransfPS _contexte;

        /// <summary>
        /// Fournisseur de données du serveur
        /// </summary>
        private ServeurDataProvider _serveurDataProvider;
        #endregion variables locales

        #region variables destination
        /// <summary>
        /// ServiceProvider vers le serveur destination
        /// </summary>
        private ServiceProvider _serviceProviderDestination;

        /// <summary>
        /// descriptif du serveur destination
        /// </summary>
        private ServeurTransfert _machineDestination;
        #endregion

        #region variables source
        /// <summary>
        /// ServiceProvider vers le serveur source
        /// </summary>
        private ServiceProvider _serviceProviderSource;

        /// <summary>
        /// descriptif du serveur source
        /// </summary>
        private ServeurTransfert _machineSource;
        #endregion

        #region variables des transferts par le web
        /// <summary>
        /// Flag d'utilisabilité des web services
        /// </summary>
        private bool _webTransfertUtilisable;

        /// <summary>
        /// Informations d'upload
        /// </summary>
        private External.WebTransfertService.TInfosEnvoi _uploadInfos;

        /// <summary>
        /// Informations de download
        /// </summary>
        private External.WebTransfertService.TDownloadInfos _downloadInfos;

        /// <summary>
        /// Préférences pour les envois et receptions web
        /// </summary>
        private CO_PrefWebTransf _prefWebTransf;
        #endregion variables des transferts par le web

        #region description des monitors
        /// <summary>
        /// Moniteur pour les transferts
        /// </summary>
        public IMoniteurTransfPS MoniteurTransfPS
        {
            get
            {
                // The monitor is created on first access only, so the RequestState handler is
                // subscribed exactly once per instance.
                if (null == _moniteurTransfPS)
                {
                    _moniteurTransfPS = InstanceFor(MoniteurDescription);
                    _moniteurTransfPS.RequestState += MoniteurTransfPSRequestState;
                }
                return _moniteurTransfPS;
            }
        }

        /// <summary>
        /// Mise à jour des informations du moniteur;
        /// </summary>
        /// <param name="sender">Object ayant généré l'événement</param>
        /// <param name="e">Arguments d'évènement</param>
        private void MoniteurTransfPSRequestState(object sender, Lanlavik.ComponentModel.ProcessMonitorRequestEventArgs<Lanlavik.Progiciel.Data.Treatment.TreatmentReport, Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs.ContexteMoniteurTransfPS> e)
        {
            // Without a context there is nothing to report, so the monitor receives a null current
            // value and stops here.
            if (null == e.Context)
            {
                e.CurrentValue = null;
                return;
            }

            // A new TreatmentReport is built only when a new element starts. The flag is cleared
            // so later polls keep updating that same report instead of creating another.
            if (e.Context.DebuteTraitementNouvelElement)
            {
                e.Context.DebuteTraitementNouvelElement = false;
                e.CurrentValue = new TreatmentReport
                {
                    FunctionalId = _identifiantTransfert,
                    DomainId = ClientContext.Current.DomainId,
                    Grouping = e.Context.CodeDossierCourant
                };
                // Marks the report as a dossier transfer, so the report built above carries the
                // transfer identifier, the domain and the current dossier code as its grouping.
                RapportTraitementHelper.ModifierType(e.CurrentValue, EnumTreatmentType.TransfertDossier);
            }
            // On every poll the comment and state are copied from the _contexte field, not from
            // e.Context, so they reflect the global transfer text and state of this instance's
            // run.
            if (null != e.CurrentValue && null != _contexte)
            {
                e.CurrentValue.Comment = _contexte.RapportTransfertGlobal.ToCharArray();
                e.CurrentValue.TreatmentState = _contexte.EtatTransfertGlobal;
            }
        }
        #endregion description des monitors

        #region méthodes métiers pour le transfert des dossiers
        #region sauvegarde et envoi dossiers
        /// <summary>
        ///     Obtient le code du dossier en cours de traitement.
        /// </summary>
        public string CodeDossierCourant
        {
            get
            {
                // Requires _parametreAction to have been set by a run. A missing list or an index
                // outside the range gives an empty code; for example, index 3 with three codes
                // returns string.Empty.
                if (_parametreAction.CodesDossiers == null || _parametreAction.IndexDossierCourant < 0 || _parametreAction.IndexDossierCourant >= _parametreAction.CodesDossiers.Count)
                {
                    return string.Empty;
                }

                return _parametreAction.CodesDossiers[_parametreAction.IndexDossierCourant];
            }
        }

        /// <summary>
        ///     Obtient la taille du paquet (pour le dossier en cours de traitement).
        /// </summary>
        public long TaillePaquetDossierCourant { get; private set; }

        public EventHandler<ConfirmationEnvoiEventArgs> ConfirmationEnvoiDossierOriginalDepuisAutrePoste { get; set; }

        /// <summary>
        /// Identifiant de suivi utilisé pour suivre un transfert de dossier
        /// </summary>
        public Guid IdentifiantSuivi
        {
            get;
            private set;
        }

        /// <summary>
        /// Fournisseur de données du serveur
        /// </summary>
        public ServeurDataProvider ServeurDataProvider
        {
            get
            {
                if (null == _serveurDataProvider)
                {
                    _serveurDataProvider = InstanceFor(ServeurDataProvider.Description);
                }
                return _serveurDataProvider;
            }
        }

        /// <summary>
        /// Préférences pour les envois et receptions web
        /// </summary>
        public CO_PrefWebTransf PrefWebTransf
        {
            get
            {
                return _prefWebTransf;
            }
        }

        /// <summary>
        /// These localized labels are resolved once, when the instance is built, using the UI
        /// culture current at that moment; a later culture change does not update them.
        /// </summary>
        private readonly string _nomTypeTransfertEnvoie = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.Envoi", CultureInfo.CurrentUICulture);

        private readonly string _nomTypeTransfertReception = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.Reception", CultureInfo.CurrentUICulture);

        private readonly string _contenuFormationLibelleCollaborateur = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.Collabo", CultureInfo.CurrentUICulture);

        private readonly string _contenuFormationLibelleSite = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.Site", CultureInfo.CurrentUICulture);

        /// <summary>
        /// Constructeur
        /// </summary>
        public GestionTransfPS()
        {
            // Besides its own fields, resets report and preference state held by
            // GestionTransfertBase (FichierRapport, CheminFichierRapport, PrefTransfPS) so a new
            // instance starts with no report file and no loaded preferences.
            _serveurDataProvider = null;
            _moniteurTransfPS = null;
            _contexte = null;
            _parametreAction = null;
            _identifiantTransfert = Guid.Empty;
            _identifiantDossier = Guid.Empty;
            FichierRapport = null;
            CheminFichierRapport = string.Empty;
            PrefTransfPS = null;
            _prefWebTransf = null;
        }

        /// <summary>
        /// Suit le processus de sauvegarde en ui de tous les dossiers selon le filtre fourni en paramètre
        /// </summary>
        /// <param name="parametreAction">Représente un filtre contenant les valeurs mise à jour viaFormulaireTransfPS</param>
        /// <returns>Résultat de la sauvegarde</returns>
        /// <exception cref="System.ArgumentNullException">Sans paramétrage, la génération de sauvegarde(s) ne peut avoir lieu !</exception>
        /// <exception cref="System.ArgumentNullException">Sans filtre de sélection, la sélection des dossiers à sauvegarder ne peut avoir lieu !</exception>
        public BusinessResult SuitSauvegardeTousLesDossiers(TransfPSParametreEnvoi parametreAction)
        {
            // These checks throw to the caller. The same checks inside
            // SauvegardeEnvoiTousLesDossiersSansSuivi are caught there and turned into a business
            // error.
            if (null == parametreAction)
            {
                throw new ArgumentNullException("parametreAction", "Sans paramétrage, la génération de sauvegarde(s) ne peut avoir lieu !");
            }
            if (null == parametreAction.DossiersVises)
            {
                throw new ArgumentNullException("parametreAction", "Sans filtre de sélection, la sélection des dossiers à sauvegarder ne peut avoir lieu !");
            }
            // A new tracking identifier is issued for each monitored run; it is separate from
            // _identifiantTransfert, which is regenerated inside the save itself.
            IdentifiantSuivi = Guid.NewGuid();

            string titreProcessus = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.TitreSauvegardeDossiers", System.Globalization.CultureInfo.CurrentUICulture);
            _contexte = new ContexteMoniteurTransfPS(titreProcessus, parametreAction);
            // A save run is given 100 steps in total whatever the number of dossiers, while a
            // monitored send allots 100 steps per dossier.
            _contexte.NbrEtapesTotal = 100;

            // The monitor is launched with _contexte before the work starts, so the save loop and
            // the RequestState handler share that context for progress, abandon requests and
            // report text.
            MoniteurTransfPS.Launch(_contexte);
            return SauvegardeEnvoiTousLesDossiersSansSuivi(parametreAction);
        }

        /// <summary>
        /// Exécute le transfert de sauvegarde pour le dossier actif (hors processus visuel)
        /// </summary>
        /// <param name="parametreAction">Représente un filtre contenant les valeurs mise à jour viaFormulaireTransfPS</param>
        /// <returns>Résultat de la sauvegarde</returns>
        /// <exception cref="ArgumentNullException">Sans paramétrage, la génération de sauvegarde(s) ne peut avoir lieu !</exception>
        /// <exception cref="ArgumentNullException">Sans filtre de sélection, la sélection des dossiers à sauvegarder ne peut avoir lieu !</exception>
        public BusinessResult SauvegardeEnvoiTousLesDossiersSansSuivi(TransfPSParametreEnvoi parametreAction)
        {
            BusinessResult retour = new BusinessResult();

            // Any exception in this block, including the two argument checks below, ends up in the
            // catch and becomes an ErreurObtentionServiceServeur error, so this method does not
            // throw for null input.
            try
            {
                if (null == parametreAction)
                {
                    throw new ArgumentNullException("parametreAction", "Sans paramétrage, la génération de sauvegarde(s) ne peut avoir lieu !");
                }
                if (null == parametreAction.DossiersVises)
                {
                    throw new ArgumentNullException("parametreAction", "Sans filtre de sélection, la sélection des dossiers à sauvegarder ne peut avoir lieu !");
                }

                // Stored so CodeDossierCourant and the monitor read the dossier list of this run.
                _parametreAction = parametreAction;
                // The caller's parameter object is modified in place: the type is forced to
                // Sauvegarde, forcing is turned off and the request is flagged as a backup
                // whatever values were passed in.
                parametreAction.TypeTransfert = TypeDossierTransfert.Sauvegarde;

                // Par défaut, on ne force pas le transfert pour le cas général.
                parametreAction.ForceTransfert = false;

                //Indique que le transfert est une sauvegarde
                parametreAction.DemandeSauvegarde = true;

                //Initialise les préférences de transfert postes serveurs.
                retour.Merge(InitPrefTransfPS());
                // Progress is reset only when a monitored run supplied a context; a direct call
                // that leaves _contexte null has no progress to track.
                if (_contexte != null)
                {
                    _contexte.AvanceeGlobale = 0;
                }
                // The report file is opened only when a report directory is given; the same test
                // in the finally block decides whether it gets finalised, keeping opening and
                // closing paired.
                if (!string.IsNullOrEmpty(parametreAction.CheminRepertoireRapport))
                {
                    InitialiseFichierRapportSauvegardes(parametreAction.CheminRepertoireRapport);
                }
                try
                {
                    // Fresh transfer identifier for this run; it becomes the FunctionalId of the
                    // reports the monitor builds.
                    _identifiantTransfert = Guid.NewGuid();
                    MaJDebutSuiviTraitementFiltreDesDossiers();

                    // Récupération du résultat
                    BusinessResult<List<Dossier>> res = ListeDossiers(parametreAction);

                    // On a failed or empty selection the errors are returned at once. The inner
                    // finally still closes the report, but MaJFinSuiviTraitement and the update
                    // reception further down are skipped on this path.
                    if (!res.IsSuccess || null == res.Value)
                    {
                        Trace.Write(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.AucunDossierASauvegarder", System.Globalization.CultureInfo.CurrentUICulture));
                        retour.Merge(res);
                        return retour;
                    }

                    if (res.IsSuccess)
                    {
                        // The false argument selects the local backup directory used for saves, as
                        // opposed to the true variant used for integration.
                        string cheminRepertoireRapportSauvegardes = ServiceProviderHelper<ITransfPSService>.Instance.ObtientRepertoireLocalDeSauvegarde(
                            false);
                        // On vide explicitement le cache des sauvegardes, inutile de conserver en cache les sauvegardes en mémoire provenant d'un transfert antérieur.
                        SauvegardeHelper.ClearCache();
                        // The cache is cleared first so the latest backups by dossier code are
                        // read from disk for this run only.
                        SauvegardeHelper.DernieresSauvegardesEnCacheParCode(cheminRepertoireRapportSauvegardes);

                        // The dossier codes passed in are replaced by the codes of the dossiers
                        // the filter returned, so the send pass works on the filtered selection.
                        parametreAction.CodesDossiers.Clear();
                        parametreAction.CodesDossiers.AddRange(res.Value.Select(dossier => dossier.Code));

                        _nbDossiersTransferes = 0;
                        // Assigning here replaces retour, so results merged earlier from
                        // InitPrefTransfPS are not part of the value returned on this path.
                        retour = EnvoiDossierParTransfertPSSansSuivi(parametreAction);
                    }
                }
                finally
                {
                    if (!string.IsNullOrEmpty(parametreAction.CheminRepertoireRapport))
                    {
                        FinaliseFichierRapport(_nbDossiersTransferes);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionObtentionServiceServeurDestination", ex.Message);
            }

            // Tracking is closed with the final result whether the send succeeded or an exception
            // was caught.
            MaJFinSuiviTraitement(retour);

            // Updates are fetched only after a fully successful save; the result of that reception
            // does not change the value returned here.
            if (retour.IsSuccess)
            {
                LanceReceptionMisesAJour();
            }

            return retour;
        }

        /// <summary>
        /// Decides whether a backup should be followed by receiving updates. It reads the flag,
        /// server type and server name from the loaded PrefTransfPS, or from the stored synthesis
        /// when none are loaded. When the flag is set, it runs GestionTransfMaJ with reception
        /// parameters built for the current user.
        /// </summary>
        private BusinessResult LanceReceptionMisesAJour()
        {
            BusinessResult retour = new BusinessResult();
            bool receptionApresSvg = false;
            TypeServeur? typeServeur = null;
            string nomServeur = null;
            if (null == PrefTransfPS)
            {
                var preference = InstanceFor<TransfertsPosteServeurPrefDataProvider>().ChargerSynthese();

                // A failed preference load only adds its errors; receptionApresSvg stays false, so
                // no reception is attempted.
                if (!preference.IsSuccess)
                {
                    retour.Merge(preference);
                }
                else
                {
                    if (preference.Value != null)
                    {
                        // A missing ReceptionMajApresSvg value counts as false.
                        receptionApresSvg = preference.Value.ReceptionMajApresSvg.HasValue && preference.Value.ReceptionMajApresSvg.Value;

                        typeServeur = preference.Value.ServeurReceptionMaj is null ? (TypeServeur?)null : preference.Value.ServeurReceptionMaj.Value;
                        nomServeur = preference.Value.NomServeurMaj;
                    }
                }
            }
            else
            {
                receptionApresSvg = PrefTransfPS.ReceptionMajApresSvg.HasValue && PrefTransfPS.ReceptionMajApresSvg.Value;

                typeServeur = PrefTransfPS.ServeurReceptionMaj is null ? (TypeServeur?)null : PrefTransfPS.ServeurReceptionMaj.Value;
                nomServeur = PrefTransfPS.NomServeurMaj;
            }

            if (receptionApresSvg)
            {
                // The update source is derived from the optional server type and the server name
                // taken from the preferences.
                var typeTransfert = TransfertPSRules.GetTypeSourceServeurMaJ(typeServeur, nomServeur);
                // The application path is the directory of the running assembly, and the dossiers
                // path is the parent of the client parameters directory. An empty report path
                // means no report file is written for the reception.
                var parametreMaj = new TransfPSParametreReceptionMaJ
                {
                    CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login,
                    NomServeurAutre = nomServeur,
                    WindowsMode = false,
                    CheminApplicatif = Path.GetDirectoryName(PathUtils.GetCurrentAssemblyPath()),
                    CheminDossiers = Path.GetDirectoryName(SetupParameters.Default.Client.ApplicationParamsDirectoryPath),
                    CheminRepertoireRapport = string.Empty,
                    SourceTransfert = typeTransfert
                };

                try
                {
                    var transfMaj = new GestionTransfMaJ();
                    // Visual tracking is requested whenever this instance holds a monitor context,
                    // which is the case after a monitored save.
                    retour = transfMaj.ReceptionMaJViaTransfertPS(_contexte != null, parametreMaj);
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                    retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurExecutionReceptionMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurExecutionReceptionMaJSuiteSvg", ex.Message);
                }
            }
            return retour;
        }

        /// <summary>
        /// Integrates updates for the given dossier codes. Nothing happens when the preferences
        /// cannot be loaded or when the list is null or empty. When envoiDossier is true the update
        /// is integrated on the destination machine. Otherwise it is integrated on the local
        /// machine, and only if IntegrationDirecteDossiers is set.
        /// </summary>
        private BusinessResult LancerIntegrationMisesAJour(bool suiviVisuel, bool envoiDossier, List<string> codes)
        {
            BusinessResult retour = new BusinessResult();
            if (null == PrefTransfPS)
            {
                retour.Merge(InitPrefTransfPS());
            }

            if (retour.IsSuccess && codes != null && codes.Count > 0 && null != PrefTransfPS)
            {
                if (envoiDossier || (PrefTransfPS.IntegrationDirecteDossiers.HasValue && PrefTransfPS.IntegrationDirecteDossiers.Value))
                {
                    ServeurTransfert machine;
                    if (!envoiDossier)
                    {
                        // For a local integration only the machine name is filled in.
                        machine = new ServeurTransfert { NomServeur = Environment.MachineName };
                    }
                    else
                    {
                        if (null == _machineDestination)
                        {
                            // The destination is resolved only when it is not known yet; if
                            // resolution fails, retour is no longer a success and the integration
                            // below is skipped.
                            retour.Merge(DeterminerServiceDestinataire(null));
                        }
                        machine = _machineDestination;
                    }

                    if (retour.IsSuccess)
                    {
                        var transfMiseAjour = new GestionTransfMaJ();
                        // The integration result replaces retour and is always requested as an
                        // automatic update.
                        retour = transfMiseAjour.IntegrerMiseAJour(suiviVisuel, machine, TypeMiseAJour.Automatique, codes);
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Intègre le paquet de transfert source depuis le fichier de transfert.
        /// </summary>
        /// <param name="cheminFichiersPaquetTransfert">Répertoire contenant le paquet de transfert à intégrer.</param>
        /// <param name="cheminRepertoireRapport">Répertoire contenant le fichier de rapport d'intégration (optionnel).</param>
        /// <returns>Business result contenant éventuellement des erreurs sur le traitement.</returns>
        public BusinessResult IntegrationAutomatiqueDepuisTransfertSansSuivi(string cheminFichiersPaquetTransfert, string cheminRepertoireRapport)
        {
            BusinessResult retour = new BusinessResult();

            // A new reception parameter replaces any earlier action state, so CodeDossierCourant
            // follows the packets of this run with an empty code list at the start.
            _parametreAction = new TransfPSParametreReception();

            if (_contexte != null)
            {
                _contexte.AvanceeGlobale = 0;
            }
            if (!string.IsNullOrEmpty(cheminRepertoireRapport))
            {
                InitialiseFichierRapportIntegration(cheminRepertoireRapport);
            }
            try
            {

                _identifiantTransfert = Guid.NewGuid();
                MaJDebutSuiviTraitementFiltreDesDossiersAIntegrer();
                // A missing or empty packet directory falls back to the local backup directory for
                // integration, the true variant of ObtientRepertoireLocalDeSauvegarde.
                if (string.IsNullOrEmpty(cheminFichiersPaquetTransfert) || !Directory.Exists(cheminFichiersPaquetTransfert))
                {
                    cheminFichiersPaquetTransfert = ServiceProviderHelper<ITransfPSService>.Instance.ObtientRepertoireLocalDeSauvegarde(true);
                }

                // création du sous rep paquet transfert s'il n'existe pas
                Directory.CreateDirectory(cheminFichiersPaquetTransfert);
                #region Recherche des paquets de transfert
                // The start and end times bracket only the packet search; they are used just for
                // the report entry written when the search fails.
                DateTime debutReception = DateTime.Now;
                BusinessResult<Dictionary<string, PaquetTransfertCollection>> resPaquet = PaquetTransfPSHelper.RecherchePaquetsTransfert(cheminFichiersPaquetTransfert);
                retour.Merge(resPaquet);
                DateTime finReception = DateTime.Now;
                // Il faut signaler l'erreur initiale dans le cas où un ou plusieurs fichiers sont corrompus par exemple, puisque les fichiers événements ne peuvent pas être intégrés.
                if (!retour.IsSuccess && !string.IsNullOrEmpty(cheminRepertoireRapport))
                {
                    // Records the search failure in the report, since packets from corrupted files
                    // cannot be integrated and would otherwise leave no trace there.
                    UpdateFichierRapportErreurRecherchePaquet(retour, debutReception, finReception);
                }
                #endregion Recherche des paquets de transfert
                // With no result dictionary at all, a search error naming the directory is added
                // and no dossier is processed.
                if (resPaquet.Value == null)
                {
                    retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRecherchePaquets, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurRecherchePaquetsPourIntegrationAuto", cheminFichiersPaquetTransfert);
                    UpdateFichierRapport(retour);
                }
                else
                {
                    // Every dossier code found is registered, and the index starts at zero. The
                    // index is advanced in the finally of each iteration, so CodeDossierCourant
                    // names the dossier being integrated.
                    _parametreAction.CodesDossiers.AddRange(resPaquet.Value.Keys);
                    _parametreAction.IndexDossierCourant = 0;
                    // Every packet is integrated as a backup transfer type, whatever produced it.
                    const TypeDossierTransfert type = TypeDossierTransfert.Sauvegarde;
                    foreach (var dossier in resPaquet.Value)
                    {
                        BusinessResult res = new BusinessResult();
                        DateTime debut = DateTime.Now;
                        string nomFichier = string.Empty;
                        TaillePaquetDossierCourant = 0;
                        // A stop is checked before each dossier: a stop file in the report
                        // directory, or an abandon requested through the monitor. The run is
                        // marked Canceled and the remaining dossiers are not touched.
                        if (FichierArretUtilisateurPresent(cheminRepertoireRapport) || (_contexte != null && (_contexte.DemandeAbandon)))
                        {
                            UpdateFichierRapportArretUtilisateur();
                            if (_contexte != null)
                            {
                                _contexte.EtatTransfertGlobal = TreatmentState.Canceled;
                                MajMoniteur();
                            }
                            break;
                        }
                        string codeDossier = string.Empty;
                        try
                        {
                            PaquetTransfert unPaquetTransfert = null;
                            // A dossier key with no packets produces an error; codeDossier stays
                            // empty, so the report line for it has no code.
                            if (dossier.Value == null || dossier.Value.Count <= 0)
                            {
                                res.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRecherchePaquets, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurRecherchePaquetPourUnDossierAIntegration", dossier.Key);
                            }
                            else
                            {
                                // Only the first packet of each dossier is integrated; the others
                                // in its collection are left to SupprimePaquetsTransfert after a
                                // success.
                                unPaquetTransfert = dossier.Value[0];

                                // on ne traite que le premier paquet du dossier
                                codeDossier = unPaquetTransfert.CodeDossier;

                                MaJDebutSuiviTraitementIntegration(_identifiantTransfert.ToString("D"), codeDossier, type);
                            }

                            // A packet without file information cannot be integrated, so it is
                            // reported with the same search error as a missing packet.
                            if (res.IsSuccess && unPaquetTransfert.InfosPaquet == null)
                            {
                                res.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRecherchePaquets, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurRecherchePaquetPourUnDossierAIntegration", dossier.Key);
                            }
                            if (res.IsSuccess)
                            {
                                nomFichier = unPaquetTransfert.InfosPaquet.FullName;
                                // The packet size is published through TaillePaquetDossierCourant
                                // while the dossier is processed; it is reset to zero at the start
                                // of each iteration.
                                TaillePaquetDossierCourant = unPaquetTransfert.InfosPaquet.Length;

                                BusinessResult resIntegration = PaquetTransfPSHelper.IntegreDossierDepuisTransfert(ClientContext.Current.DomainId, dossier.Key, type, _identifiantTransfert, nomFichier);
                                if (!resIntegration.IsSuccess)
                                {
                                    res.Merge(resIntegration);
                                    // abandon si erreur inattendu
                                    if (resIntegration.HasViolations(COBusinessErrorKinds.ErreurInattendue))
                                    {
                                        // An unexpected error stops the whole run; the finally
                                        // below still records this dossier before the loop ends.
                                        break;
                                    }
                                }
                                else
                                {
                                    // Packets are deleted only after a successful integration, so
                                    // packets that failed stay in the directory for a later run.
                                    PaquetTransfPSHelper.SupprimePaquetsTransfert(dossier.Value);
                                }
                            }
                        }
                        finally
                        {
                            // Runs for every dossier, including after the break above. The
                            // dossier's result is merged, tracking and the optional report are
                            // updated, and the index moves to the next dossier.
                            DateTime fin = DateTime.Now;
                            retour.Merge(res);

                            // Avancement du suivi
                            MaJSuiviTraitementIntegrationResultat(_identifiantTransfert.ToString("D"), res);

                            // mise à jour du fichier rapport
                            if (!string.IsNullOrEmpty(cheminRepertoireRapport))
                            {
                                UpdateFichierRapport(codeDossier, debut, fin, res);
                            }
                            _parametreAction.IndexDossierCourant++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                // An exception replaces retour with a new result, so results merged from earlier
                // dossiers are dropped and only this error is returned.
                retour = new BusinessResult();
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionObtentionServiceServeurSource", ex.Message);
            }
            finally
            {
                // The report is finalised and tracking closed even after an exception, and the
                // monitor progress is stopped only when a monitored run supplied a context.
                if (!string.IsNullOrEmpty(cheminRepertoireRapport))
                {
                    FinaliseFichierRapport();
                }

                MaJFinSuiviTraitement(retour);
                if (_contexte != null)
                {
                    MoniteurTransfPS.StopProgress();
                }
            }
            return retour;
        }

        /// <summary>
        /// Termine l'écriture dans le fichier rapport
        /// </summary>
        /// <seealso cref="FinaliseFichierRapport()"/>
        protected override void FinEcritureRapport()
        {
            // Flushing before disposing writes out buffered lines; setting the field to null makes
            // later calls do nothing.
            if (FichierRapport != null)
            {
                FichierRapport.Flush();
                FichierRapport.Dispose();
                FichierRapport = null;
            }
        }

        /// <summary>
        /// Gestion des envois de dossiers à l'UI
        /// </summary>
        /// <param name="parametreAction">Filtre de sélection.</param>
        /// <returns>Résultat de l'envoi dossier</returns>
        /// <exception cref="ArgumentNullException">Sans paramétrage, l'envoi(s) ne peut(peuvent) avoir lieu !</exception>
        /// <exception cref="ArgumentException">Le(les) dossier(s) à traiter, doit(doivent) être fourni.</exception>
        public Lanlavik.Data.BusinessResult SuitEnvoiDossierParTransfertPS(TransfPSParametreEnvoi parametreAction)
        {

            if (null == parametreAction)
            {
                throw new ArgumentNullException("parametreAction", "Sans paramétrage, l'envoi(s) ne peut(peuvent) avoir lieu !");
            }
            // A null code list throws, but an empty list is accepted; it gets the single-dossier
            // title and zero total steps.
            if (null == parametreAction.CodesDossiers)
            {
                throw new ArgumentException("Le(les) dossier(s) à traiter, doit(doivent) être fourni.", "parametreAction");
            }
            IdentifiantSuivi = Guid.NewGuid();
            string titreProcessus = string.Empty;
            // More than one code selects the title for a multiple send.
            if (parametreAction.CodesDossiers.Count > 1)
            {
                titreProcessus = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.TitreEnvoiMultiple", CultureInfo.CurrentUICulture);
            }
            else
            {
                titreProcessus = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.TitreEnvoiSimple", CultureInfo.CurrentUICulture);
            }
            _contexte = new ContexteMoniteurTransfPS(titreProcessus, parametreAction);
            // Each dossier is given 100 steps; for example, three codes give a total of 300.
            _contexte.NbrEtapesTotal = 100 * parametreAction.CodesDossiers.Count;

            // The context must be launched before sending, because the send reads _contexte for
            // progress and abandon requests.
            MoniteurTransfPS.Launch(_contexte);
            return EnvoiDossierParTransfertPSSansSuivi(parametreAction);
        }

        /// <summary>
        ///     Exécute le transfert de dossier pour le dossier actif (hors processus visuel)
        /// </summary>
        /// <param name="parametreAction">Filtre de sélection.</param>
        /// <returns>Résultat de l'envoi dossier</returns>
        /// <exception cref="ArgumentNullException">Sans paramétrage, l'envoi(s) ne peut(peuvent) avoir lieu !</exception>
        public Lanlavik.Data.BusinessResult EnvoiDossierParTransfertPSSansSuivi(TransfPSParametreEnvoi parametreAction)
        {
            // Unlike the save variant, this check sits outside the try block, so a null parameter
            // throws to the caller.
            if (null == parametreAction)
            {
                throw new ArgumentNullException("parametreAction", "Sans paramétrage, l'envoi(s) ne peut(peuvent) avoir lieu !");
            }

            Lanlavik.Data.BusinessResult retour = new Lanlavik.Data.BusinessResult();

            try
            {
                // Any exception raised during the send is traced and returned as an
                // ErreurObtentionServiceServeur error against the destination server instead of
                // being thrown.
                retour.Merge(EnvoiDossierParTransfertPS(parametreAction));
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionObtentionServiceServeurDestination", ex.Message);
            }
            return retour;
        }
        #endregion sauvegarde et envoi dossiers
        #endregion méthodes métiers pour la génération des sauvegardes
    }
}
