/*
 * A modal form collects the parameters for a service-side harmonization run on client and supplier
 * account intervals, runs it, and records a treatment report. The form creates its module, and
 * AfficherFenetre shows it, in Standard mode only after AskSavCode returns true. When the module
 * is initialized it adds one parameter entity, and its SetDefaultValues handler fills in the
 * dossier, the collaborator, the last open exercise and an account from the waiting-account
 * interval; the account lookup is filtered on the same dossier and exercise. Manager_SaveExecuted
 * then chains the checks, the entry id request, an automatic backup, the service call and the
 * optional deletion of unused accounts. The steps up to the service call run only while e.Success
 * stays true, and the report is produced whether the service call succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Logique d'interaction pour HarmoANClientPrestataireForm.xaml
    /// </summary>
    public partial class HarmoANClientPrestataireForm : UIForm
    {
        /// <summary>
        /// Builds the XAML content first, then creates the module that the Module property reads
        /// back from InternalModule.
        /// </summary>
        public HarmoANClientPrestataireForm()
        {
            InitializeComponent();

            InitializeModule();
        }

        /// <summary>
        /// Called once from the constructor, so InternalModule is set before Module is first read.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<HarmoANClientPrestataireModule>();
        }

        /// <summary>
        /// Returns InternalModule cast to the module type that InitializeModule created.
        /// </summary>
        public HarmoANClientPrestataireModule Module
        {
            get { return ((HarmoANClientPrestataireModule)InternalModule); }
        }

        /// <summary>
        /// result starts at true, so in any mode other than Standard the form opens with no SAV
        /// code prompt.
        /// </summary>
        public void AfficherFenetre()
        {
            bool result = true;

            // Si en standard, afficher formulaire de saisie du code SAV
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Standard)
                result = Progiciel.Windows.Controls.SavCodeForm.AskSavCode();

            // Si le code SAV a été validé, afficher formulaire d'harmonisation
            if (result)
                this.ShowDialog();
        }
    }


    /// <summary>
    /// Module bound to a single ParamHarmoANouveauClientPrest entity. The whole treatment runs in
    /// the SaveExecuted handler, not in a plain save.
    /// </summary>
    public class HarmoANClientPrestataireModule : UIItemModule<ParamHarmoANouveauClientPrest, HarmoANClientPrestataire.ParamHarmoANouveauClientPrestView>
    {
        /// <summary>
        /// Cached label for the client account interval, built on first read from CurrentItem's
        /// dossier.
        /// </summary>
        private string _libelleIntervalleClient;
        public string LibelleIntervalleClient
        {
            // ConstruitLibelleIntervalle never returns an empty string, so the first value built
            // stays cached, including " ()" after a failed load, and later dossier changes do not
            // refresh it.
            get
            {
                if (StringHelper.IsNullOrEmpty(_libelleIntervalleClient))
                {
                    _libelleIntervalleClient = ConstruitLibelleIntervalle(IntervalleRules.CodeInterv_16_ComptesClients);
                }
                return _libelleIntervalleClient;
            }
        }

        /// <summary>
        /// Cached label for the supplier account interval, with the same lazy build and caching as
        /// the client label.
        /// </summary>
        private string _libelleIntervalleFournisseur;
        public string LibelleIntervalleFournisseur
        {
            get
            {
                if (StringHelper.IsNullOrEmpty(_libelleIntervalleFournisseur))
                {
                    _libelleIntervalleFournisseur = ConstruitLibelleIntervalle(IntervalleRules.CodeInterv_15_ComptesFournisseurs);
                }
                return _libelleIntervalleFournisseur;
            }
        }


        /// <summary>
        /// Resolved through InstanceFor on each access; used for the last open exercise and for the
        /// open exercise count check.
        /// </summary>
        public ExerciceDataProvider ExerciceProvider
        {
            get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Used by ConstruitLibelleIntervalle to turn an interval code into its account ranges.
        /// </summary>
        public IntervallesDataProvider IntervallesProvider
        {
            get { return InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description); }
        }

        static HarmoANClientPrestataireModule()
        {
        }

        /// <summary>
        /// Subscribes three handlers: defaults for new parameter entities, initialization of the
        /// CompteTransitoireId account lookup, and SaveExecuted, which carries the treatment. The
        /// first two are reached through static members, so each module instance adds its own
        /// handler to them.
        /// </summary>
        public HarmoANClientPrestataireModule()
        {
            HarmoANClientPrestataire.ParamHarmoANouveauClientPrestView.ParamHarmoANouveauClientPrestViewInstance.SetDefaultValues += ParamHarmoANouveauClientPrestViewInstance_SetDefaultValues;

            UILookupModuleBase<CompteLookupModule, Compte, CompteView, Guid, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[HarmoANClientPrestataire.ParamHarmoANouveauClientPrestView.CompteTransitoireIdProperty].Initialize += HarmoANClientPrestataireModule_Initialize;

            // Ecouteur de l'événement d'exécution de la méthode Save du manager du module
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// Manager.Add runs after base initialization and creates the parameter entity, whose
        /// values come from the SetDefaultValues handler.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Chargement d'une nouvelle instance de paramétrage lors de l'ouverture du module
            Manager.Add();
        }


        /// <summary>
        /// Evénement permettant d'initialiser l'option de filtre sur les lookups de compte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HarmoANClientPrestataireModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Mettre le dossier et on initialise sur l'exercice courant
            e.Params.Filtres.FiltreCompte.DossierId = CurrentItem.DossierId;
            // The lookup reads the dossier and exercise at the moment it opens, so a changed
            // exercise affects later lookups.
            e.Params.Filtres.FiltreCompte.ExerciceId = CurrentItem.ExerciceId;
            // A new list replaces any interval set earlier, so the waiting-account interval is the
            // only one searched.
            e.Params.Filtres.ListeIntervalleComptes = new List<short>();

            // Ajouter le filtre sur l'intervalle des comptes d'attente
            e.Params.Filtres.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_125_ComptesDAttente);
            e.Params.RechercherSuivantSiInexistant = true;
        }

        /// <summary>
        /// Intialiser les valeurs par défaut des propriétés de l'entité
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamHarmoANouveauClientPrestViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamHarmoANouveauClientPrest, HarmoANClientPrestataire.ParamHarmoANouveauClientPrestView> e)
        {
            // Initialiser le collaborateur et le dossier en cours
            e.NewEntity.CodeCollaborateur = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
            // The collaborator and dossier come from the default UI context, not from the form.
            e.NewEntity.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId;
            // Ajouter cette ligne comme enregistrable pour que le remplissage de l'instance soit correct à l'ouverture
            e.IsRecordable = true;

            // Initialiser exercice courant
            BusinessResult<Exercice> resultatExercice = ExerciceProvider.ChargerDernierExerciceOuvert(e.NewEntity.DossierId);
            // ExerciceId is set only when the result passes CheckBusinessResult and holds an
            // exercise; otherwise it keeps the entity's initial value.
            if (CheckBusinessResult(resultatExercice))
            {
                if (resultatExercice.Value != null) e.NewEntity.ExerciceId = resultatExercice.Value.Id;
            }

            // Defaults: client accounts on, supplier accounts off, deletion of movements on
            // third-party accounts on only in Gamme mode, deletion of accounts off.
            e.NewEntity.EstHarmoCompteClient = true;
            e.NewEntity.EstHarmoCompteFournisseur = false;
            e.NewEntity.EstSupprMvtComptesTiers = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Gamme;
            e.NewEntity.EstSupprComptesTiers = false;


            // Rechercher le compte d'attente pour initialisation de la propriété de l'entité
            FiltreVisuelCompte filtre = new FiltreVisuelCompte();
            // Same filter shape as the lookup handler, but built from CurrentItem, not from
            // e.NewEntity.
            filtre.FiltreCompte = new FiltreCompte();
            filtre.FiltreCompte.DossierId = CurrentItem.DossierId;
            filtre.FiltreCompte.ExerciceId = CurrentItem.ExerciceId;
            filtre.ListeIntervalleComptes = new List<Int16>();
            // Ajouter le filtre sur l'intervalle des comptes d'attente
            filtre.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_125_ComptesDAttente);
            // When at least one account is returned, the first one becomes the transit account.
            // When none is, CompteTransitoireId is left unchanged, and ControlerAvantHarmonisation
            // rejects it if it is still Guid.Empty.
            BusinessResult<IEnumerable<Compte>> resultComptes = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(filtre);
            if (CheckBusinessResult(resultComptes) && !EnumerableHelper.IsNullOrEmpty(resultComptes.Value))
            {
                e.NewEntity.CompteTransitoireId = resultComptes.Value.First().Id;
            }
        }

        /// <summary>
        /// Each step checks e.Success before it runs: checks, entry id, backup, harmonization,
        /// deletion of unused accounts, then the report.
        /// </summary>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Stays Guid.Empty until the entry service returns an id; passed to the harmonization
            // call.
            Guid idEcritureNouveau = Guid.Empty;
            string nomRepertoireSauvegarde = String.Empty;
            // Contrôler avant confirmation
            e.Success = ControlerAvantHarmonisation();

            // Obtenir id écriture
            if (e.Success)
            {
                // Asks for the entry id for this dossier and exercise; a rejected result stops the
                // run before any backup.
                BusinessResult<Guid> brIdEcriture = ServiceProviderHelper<IEcritureService>.Instance.DonnerIdEcritureANouveauPourHarmoCompteTiers(CurrentItem.DossierId, CurrentItem.ExerciceId);
                if (CheckBusinessResult(brIdEcriture))
                    idEcritureNouveau = brIdEcriture.Value;
                else
                    e.Success = false;
            }

            if (e.Success)
            {
                // Sauvegarder auto par l'appelant si le dossier n'est pas GI
                string repSauveGI = String.Empty;
                // If the dossier cannot be loaded, the backup is skipped but e.Success stays true,
                // so the treatment still runs.
                BusinessResult<Dossier> brDossier = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(CurrentItem.DossierId);
                if (CheckBusinessResult(brDossier))
                {
                    if (!DossierRules.EstDossierGI(brDossier.Value))
                    {
                        // Asks for the automatic backup folder for this caller under the dossiers
                        // folder. An empty or rejected answer skips the backup without stopping
                        // the run.
                        BusinessResult<String> brRepSauveGI = ServiceProviderHelper<ISauvegardeService>.Instance.DonnerRepertoireSauvegardeAuto(ModuleAppelantSauvegarde.HarmonisationANClientPrest, ApplicationHelper.ObtenirRepertoireDossiers());
                        if (CheckBusinessResult(brRepSauveGI))
                        {
                            if (!string.IsNullOrEmpty(brRepSauveGI.Value))
                            {
                                repSauveGI = brRepSauveGI.Value;
                                // Only a failed backup stops the run here. repSauveGI keeps the
                                // folder for the warning shown if the treatment later fails.
                                BusinessResult brSauve = SauvegardeHelper.CreerSauvegardeDossier(EntreeComptaUIContext.DefaultContext.CodeDossier, repSauveGI, true, false);
                                if (!CheckBusinessResult(brSauve)) e.Success = false;
                            }
                        }
                    }
                }

                if (e.Success)
                {
                    // Effacer le nom de la sauvegarde auto
                    nomRepertoireSauvegarde = String.Empty;

                    // Traitement d'harmonisation
                    DateTime heureDebut = DateTime.Now;
                    // Sends the whole parameter entity and the entry id. On success the returned
                    // string becomes the report's closing comment.
                    BusinessResult<string> brTraitement = ServiceProviderHelper<IUtilitaireService>.Instance.HarmoniserANouveauxClientPrestataire(CurrentItem.UpdatingEntity, idEcritureNouveau);
                    DateTime heureFin;
                    // Unused accounts are deleted only after a successful harmonization and when
                    // EstSupprComptesTiers is true; a null value counts as false.
                    if (brTraitement.IsSuccess)
                    {
                        if (CurrentItem.EstSupprComptesTiers.HasValue)
                        {
                            if (CurrentItem.EstSupprComptesTiers.Value)
                            {
                                // suppression des comptes généraux non utilisés
                                List<Guid> listeIdComptes = new List<Guid>();
                                FiltreVisuelCompte filtreVisuel = new FiltreVisuelCompte();
                                filtreVisuel.FiltreCompte = new FiltreCompte();
                                filtreVisuel.FiltreCompte.DossierId = CurrentItem.DossierId;
                                filtreVisuel.FiltreCompte.ExerciceId = CurrentItem.ExerciceId;
                                filtreVisuel.ListeIntervalleComptes = new List<Int16>();
                                // The intervals follow the flags. Both true give the supplier then
                                // the client interval code, and the client flag alone gives only
                                // the client code.
                                if (CurrentItem.EstHarmoCompteFournisseur.HasValue)
                                    if (CurrentItem.EstHarmoCompteFournisseur.Value)
                                        filtreVisuel.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_15_ComptesFournisseurs);
                                if (CurrentItem.EstHarmoCompteClient.HasValue)
                                    if (CurrentItem.EstHarmoCompteClient.Value)
                                        filtreVisuel.ListeIntervalleComptes.Add(IntervalleRules.CodeInterv_16_ComptesClients);
                                BusinessResult<IEnumerable<Compte>> brComptes = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(filtreVisuel);
                                if (CheckBusinessResult(brComptes) && !EnumerableHelper.IsNullOrEmpty(brComptes.Value))
                                    listeIdComptes = brComptes.Value.Select(cpt => cpt.Id).ToList();
                                // The deletion is called only with a non-empty list of ids, and
                                // its result replaces e.Success.
                                if (!EnumerableHelper.IsEmpty(listeIdComptes))
                                    e.Success = CheckBusinessResult(CompteServiceManager.SupprimerComptesNonUtilises(null, CurrentItem.DossierId, listeIdComptes, true, true));
                            }
                        }
                    }
                    else
                    {
                        e.Success = false;
                    }
                    // The time span covers both the service call and any account deletion.
                    heureFin = DateTime.Now;

                    String msgRapport = String.Empty;
                    // On failure the warning includes the backup folder, which is empty when no
                    // backup was made, plus an extra text when EstIndivBaseGC is true. The same
                    // text is passed to the report.
                    if (!e.Success)
                    {
                        msgRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.RemonterSauvegarde", repSauveGI);
                        if (ApplicationGCHelper.EstIndivBaseGC())
                        {
                            msgRapport += ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.RemonterSauvegardeGC");
                        }
                        DialogBox.Warning(msgRapport);
                    }
                    // Editer rapport
                    GenererRapportHarmonisation(brTraitement, heureDebut, heureFin, msgRapport);
                }
            }
        }

        /// <summary>
        /// Returns false to stop the run, with a warning for each failed check. The window count
        /// check and the account type check both run whatever came before; the later checks run
        /// only while all earlier ones passed.
        /// </summary>
        private bool ControlerAvantHarmonisation()
        {
            bool returnValue = true;

            //Contrôler multifenêtre
            if (UIManager.DefaultPresenter.Count > 1)
            {
                //impossible de lancer le traitement, un ou plusieurs onglets ouverts
                DialogBox.Warning("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.AvertissementFermerAutresOnglets");
                returnValue = false;
            }
            // Contrôle du type de comptes à traiter
            if (!CurrentItem.EstHarmoCompteClient.Value)
            {
                if (!CurrentItem.EstHarmoCompteFournisseur.Value)
                {
                    DialogBox.Warning(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.TypeCompteAbsent"));
                    returnValue = false;
                }
            }
            // Contrôle compte transitoire
            if (returnValue)
            {
                if (CurrentItem.CompteTransitoireId == Guid.Empty)
                {
                    DialogBox.Warning(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.CompteTransitoireAbsent"));
                    returnValue = false;
                }
            }
            // Contrôle nombre d'exercice ouvert
            if (returnValue)
            {
                // Answering No returns false with no warning.
                if (DialogBox.ShowMessage(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.ConfirmationTraitement"), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    FiltreExercice filtre = new FiltreExercice();
                    filtre.DossierId = CurrentItem.DossierId;
                    filtre.EtatExercice = FiltreEtatExercice.Ouvert;
                    // More than one open exercise blocks the run with a warning; a rejected or
                    // null load also blocks it, but without that warning.
                    BusinessResult<List<Exercice>> resultatExercices = ExerciceProvider.ChargerListeExercice(filtre);
                    if (CheckBusinessResult(resultatExercices) && resultatExercices.Value != null)
                    {
                        if (resultatExercices.Value.Count > 1)
                        {
                            DialogBox.Warning(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.PlusieursExosActifs"));
                            returnValue = false;
                        }
                    }
                    else
                    {
                        returnValue = false;
                    }
                    if (returnValue)
                    {
                        // Contrôle absence déclaration TVA
                        if (CurrentItem.EstSupprMvtComptesTiers.Value)
                        {
                            BusinessResult<Boolean> resultatExisteDecla = ServiceProviderHelper<IDeclarationTVAService>.Instance.EstPresenceDeclarationTVADansExercice(CurrentItem.DossierId, CurrentItem.ExerciceId);
                            if (CheckBusinessResult(resultatExisteDecla))
                            {
                                if (resultatExisteDecla.Value)
                                {
                                    DialogBox.Warning(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.DeclarationTVAPresente"));
                                    returnValue = false;
                                }
                            }
                            else
                            {
                                returnValue = false;
                            }
                        }
                    }
                }
                else
                {
                    returnValue = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Affiche le rapport de traitement.
        /// </summary>
        /// <param name="rapport"></param>
        private void AfficherRapport(TreatmentReport rapport)
        {
            // Loads the report back through the treatment report service and shows the first one
            // returned. The stream is deserialized inside the using block, so it is read before it
            // is disposed.
            TreatmentReportParameters parameter = new TreatmentReportParameters();
            parameter.TreatmentReports = new List<TreatmentReport> { rapport };

            TreatmentReportResponse response = null;
            using (Lanlavik.ServiceModel.Streaming.StreamResponse srsRapHa = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameter))
            {
                if (this.CheckBusinessResult(srsRapHa.Br))
                {
                    DataContractSerializer reader = new DataContractSerializer(typeof(TreatmentReportResponse));
                    response = (TreatmentReportResponse)reader.ReadObject(srsRapHa.Stream);
                }
            }

            // Nothing is shown when the load is rejected or returns no report.
            if (response != null)
            {
                if (!EnumerableHelper.IsNullOrEmpty(response.TreatmentReports))
                {
                    TreatmentReport treatmentReport = response.TreatmentReports[0];
                    if (treatmentReport != null)
                    {
                        TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters() { TreatmentReport = treatmentReport });
                    }
                }
            }
        }

        /// <summary>
        /// Builds the report from the timings, the account types and the chosen action, then the
        /// service text, or the error messages and msgFin. The report is saved first and shown only
        /// when the save succeeds.
        /// </summary>
        private void GenererRapportHarmonisation(BusinessResult<string> brTraitement, DateTime dateDebut, DateTime dateFin, String msgFin)
        {
            // Construire et afficher le rapport
            TreatmentReport rapport = RapportTraitementHelper.Creer(EntreeComptaUIContext.DefaultContext.IdDomaine
                                                                    , EntreeComptaUIContext.DefaultContext.CodeDossier
                                                                    , Entity.CurrentItem.CodeCollaborateur
                                                                    , ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.LibelleRapportTraitement")
                                                                    , System.Environment.MachineName
                                                                    , EnumTreatmentType.HarmoAnouveauClientPrestataire);
            rapport.StartDate = dateDebut;
            rapport.EndDate = dateFin;
            RapportTraitementHelper.CompleterCommentaireRapport(rapport, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.RapLibComptesConcernes"), false);

            // Both flags add three pieces: clients, the joining text, then suppliers. A single
            // flag adds only its own text. With neither flag the supplier text is used, but the
            // checks stop that case before any report is made.
            if (Entity.CurrentItem.EstHarmoCompteClient)
            {
                if (Entity.CurrentItem.EstHarmoCompteFournisseur)
                {
                    RapportTraitementHelper.CompleterCommentaireRapport(rapport, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.RapClients"), false);
                    RapportTraitementHelper.CompleterCommentaireRapport(rapport, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.RapET"), false);
                    RapportTraitementHelper.CompleterCommentaireRapport(rapport, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.Rapfournisseurs"), true);
                }
                else
                {
                    RapportTraitementHelper.CompleterCommentaireRapport(rapport, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.RapClients"), true);
                }
            }
            else
            {
                RapportTraitementHelper.CompleterCommentaireRapport(rapport, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.Rapfournisseurs"), true);
            }

            // The action line depends on EstSupprMvtComptesTiers, not on EstSupprComptesTiers,
            // which controlled the deletion step.
            if (Entity.CurrentItem.EstSupprMvtComptesTiers)
            {
                RapportTraitementHelper.CompleterCommentaireRapport(rapport, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.RapActionSupprComptesConcernes"), true);
            }
            else
            {
                RapportTraitementHelper.CompleterCommentaireRapport(rapport, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.RapActionSupprAutresComptes"), true);
            }

            // The state reflects brTraitement only; the result of the account deletion does not
            // change it.
            rapport.TreatmentState = brTraitement.IsSuccess ? Progiciel.Data.Treatment.TreatmentState.Success : Progiciel.Data.Treatment.TreatmentState.Error;

            if (brTraitement.IsSuccess)
            {
                RapportTraitementHelper.CompleterCommentaireRapport(rapport, brTraitement.Value, true);
            }
            else
            {
                RapportTraitementHelper.CompleterCommentaireRapport(rapport, brTraitement.GetAllViolationMessages(), true);
                RapportTraitementHelper.CompleterCommentaireRapport(rapport, msgFin, true);
            }

            TreatmentReportParameters parameter = new TreatmentReportParameters();
            parameter.TreatmentReports = new List<TreatmentReport>() { rapport };

            // The save result is merged inside the using block, before the stream response is
            // disposed.
            BusinessResult resurOp = new BusinessResult();
            using (Lanlavik.ServiceModel.Streaming.StreamResponse srsergOp = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(parameter))
            {
                resurOp.Merge(srsergOp.Br);
            }
            if (resurOp.IsSuccess)
            {
                AfficherRapport(rapport);
            }
            else
            {
                DialogBox.Warning(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANClientPrestataireForm.RapportNonGenere"));
            }
        }

        /// <summary>
        /// Construit, entre parenthèses, le libellé des intervalles de comptes correspondant au numéro d'intervalle
        /// </summary>
        /// <param name="numeroIntervalle"></param>
        private string ConstruitLibelleIntervalle(short numeroIntervalle)
        {
            // Example: ranges 100-199 and 300-399 give " (100-199, 300-399)". The loop leaves a
            // trailing ", " that Remove cuts off.
            StringBuilder intervalleCompte = new StringBuilder();

            BusinessResult<IntervalleCompte> resultatIntervalle = IntervallesProvider.CodeVersIntervalle(CurrentItem.DossierId, numeroIntervalle);
            intervalleCompte.Append(" (");
            // When the load is rejected or returns null, the label is " ()".
            if (CheckBusinessResult(resultatIntervalle))
            {
                if (resultatIntervalle.Value != null)
                {
                    foreach (IntervalleDetail item in resultatIntervalle.Value.ListeIntervalle)
                    {
                        intervalleCompte.AppendFormat("{0}-{1}, ", item.CompteDebut, item.CompteFin);
                    }
                    intervalleCompte.Remove(intervalleCompte.Length - 2, 2);
                }
            }
            intervalleCompte.Append(")");

            return intervalleCompte.ToString();
        }
    }
}
