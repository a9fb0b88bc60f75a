/*
 * Lets the user pick a WWZ exchange file, checks it, and runs it through the exchange integration
 * in the RechercherDoublonGC caller mode, then shows the resulting treatment report. Choosing a
 * file sets CheminFichierAIntegrer. Its Changed handler builds a working file in a fresh directory
 * and validates its signature and header, filling _echangePrest, InfosEchangeReceptionWWZ and the
 * exercise cache along the way. The outcome is kept in _fichierValide. When a save executes,
 * detection starts only if that flag is true, using the state built during validation and the
 * report identifier created in OnInitialized, which AfficherRapport then reloads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Package;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.CFGIP.Common;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.RechercheDoublonEcritureGC;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Module de recherche des doublons d'écritures
    /// </summary>
    public class RechercheDoublonEcritureGCModule : UIItemModule<RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUIView>
    {
        /// <summary>
        /// Written only by CheminFichierAIntegrerProperty_Changed, which resets it to false on each
        /// path change and then sets it to the format check's value. Manager_SaveExecuted runs the
        /// detection only while it is true.
        /// </summary>
        bool _fichierValide;

        /// <summary>
        /// Directory created for each selected file with a new Guid. It holds the working file
        /// built from the chosen file, and LancerDetection later transfers files from here to the
        /// brique directory.
        /// </summary>
        public DirectoryInfo RepertoireTravailAssistant { get; set; }

        /// <summary>
        /// Les informations d'entête de la réception
        /// </summary>
        protected InfosEnteteFichierWWZ InfosEchangeReceptionWWZ { get; set; }

        /// <summary>
        /// Built by ControlerFichierFormatWWZ when the header container deserializes.
        /// LancerDetection passes it to InitialiserDefinitionWWZ, which reads its CriteresExercice.
        /// </summary>
        private EchangesPrestUI _echangePrest;

        #region Variables

        /// <summary>
        /// Exercice par défaut.
        /// </summary>
        private Guid _exerciceIdParDefaut;

        #endregion

        #region Constructeurs


        /// <summary>
        /// MAJ du module
        /// </summary>
        static RechercheDoublonEcritureGCModule()
        {
            // Registers SelectionnerRepertoireCommand once for the type, binding it to the static
            // handler that opens the file dialog.
            SelectionnerRepertoireCommandProperty = new ViewBase<ItemOfEntity<RechercheDoublonEcritureGCUI>>.ViewCommandProperty<RechercheDoublonEcritureGCModule>("SelectionnerRepertoireCommand", SelectionnerRepertoireCommandProperty_Execute);

            // Attached once for the type rather than per module instance, so every new item of the
            // view gets its defaults from this static handler.
            RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUIView.RechercheDoublonEcritureGCUIViewInstance.SetDefaultValues += RechercheDoublonEcritureGCUIViewInstance_SetDefaultValues;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public RechercheDoublonEcritureGCModule()
        {
            // After a save, Manager_SaveExecuted launches the detection if the last chosen file
            // passed validation.
            Manager.SaveExecuted += Manager_SaveExecuted;
            // Each instance attaches its own handler to the path property's Changed event; this is
            // where file validation is triggered.
            RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUIView.CheminFichierAIntegrerProperty.Changed += this.CheminFichierAIntegrerProperty_Changed;
            // Adds the item the screen edits; the save handler later reads CheminFichierAIntegrer
            // and EstContrepassationSelectionnee from Entity.CurrentItem.
            Manager.Add();

        }

        /// <summary>
        /// Bindé sur la property CheminFichierAIntegrer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheminFichierAIntegrerProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUIView, string> e)
        {
            // Each stage merges into br and runs only while br is still successful, so the first
            // failure stops the remaining stages.
            BusinessResult br = new BusinessResult();
            // Reset before any check so that a failing validation does not leave the flag set from
            // a previous file.
            _fichierValide = false;
            // An empty or missing path stops here; the working directory and format check are
            // skipped, and the validity flag stays false.
            if (StringHelper.IsNullOrEmpty(e.CurrentValue) || !File.Exists(e.CurrentValue))
            {
                br.AddError(BusinessErrorKindsCompta.Ecriture.FichierNonTrouve, ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Utilitaires.RechercheDoublonEcritureGCForm.FichierNonTrouve", CultureInfo.CurrentUICulture));
                // Reports the missing-file error at once; br then fails, and both later blocks are
                // skipped.
                CheckBusinessResult(br);
            }
            if (br.IsSuccess)
            {
                // A new Guid gives each selected file its own working directory, so choosing
                // another file does not reuse the previous one.
                this.RepertoireTravailAssistant = EchangePrestUIRulesBase.CreerRepertoireTravailAssistant(Guid.NewGuid());

                // Builds the working file for the chosen path inside that directory;
                // ControlerFichierFormatWWZ then reads the signature and header from this
                // directory, not from the original path.
                br.Merge(ReceptionEchangePrestUIRules.CreerFichierDeTravail(RepertoireTravailAssistant, e.CurrentValue));
                CheckBusinessResult(br);


            }
            if (br.IsSuccess)
            {
                // The check's own messages are shown through res, and its Value is stored as the
                // validity flag before the error below is added.
                BusinessResult<bool> res = ControlerFichierFormatWWZ();
                br.Merge(res);
                CheckBusinessResult(res);
                _fichierValide = res.Value;
                // A check that succeeded but answered false gets the FichierIncorrect message
                // here, reusing the FichierNonTrouve error kind.
                if (br.IsSuccess && !res.Value)
                {
                    br.AddError(BusinessErrorKindsCompta.Ecriture.FichierNonTrouve, ApplicationResources.Instance.GetStringByLanguage(@"ComptaGenerale.Utilitaires.RechercheDoublonEcritureGCForm.FichierIncorrect", CultureInfo.CurrentUICulture));
                    CheckBusinessResult(br);
                }
            }
        }

        /// <summary>
        /// A l'initialisation
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Default exercise of the current folder context, used later by InitialiserVPD when a
            // file is validated.
            _exerciceIdParDefaut = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;

            // Links ExerciceDataProvider.Description to the exchange exercise provider, whose
            // cache is filled by RemplirCacheExercice and cleared by InvaliderCacheExercice.
            TranslateFor(ExerciceDataProvider.Description, ExerciceEchangePrestDataProvider.DescriptionDP);

            // The header info starts with empty lists, so they are non-null before the first file
            // is read into them.
            this.InfosEchangeReceptionWWZ = new InfosEnteteFichierWWZ();
            this.InfosEchangeReceptionWWZ.ListeExoRecus = new List<ExerciceEchangesPrest>();
            this.InfosEchangeReceptionWWZ.ListeJournauxRecus = new List<JournalEchangesPrest>();
            this.InfosEchangeReceptionWWZ.ListeSituationsRecues = new List<SituationEchangesPrest>();
            this.InfosEchangeReceptionWWZ.ListeDeclTVARecues = new List<DeclarationTVAEchangesPrest>();
            this.InfosEchangeReceptionWWZ.ListeAutreDomaineRecus = new List<Int32>();

            // One report identifier per module instance. LancerDetection writes the report under
            // it, AfficherRapport loads it, and Notifieur ties itself to it.
            _identifiantRapport = Guid.NewGuid();
        }
        #endregion Constructeurs


        #region Evènements du RuleViewPoint

        /// <summary>
        /// Après Initialisation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void RechercheDoublonEcritureGCUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RechercheDoublonEcritureGCUI, RechercheDoublonEcritureGC.RechercheDoublonEcritureGCUIView> e)
        {
            // EstContrepassationSelectionnee starts false for every new item.
            e.EntityView.EstContrepassationSelectionnee = false;
        } 
        #endregion

        /// <summary>
        /// Après Validation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Saving with a missing or rejected file does nothing here; the errors were already
            // shown when the path changed.
            if (_fichierValide)
            {
                // Passes the chosen file path and the contrepassation choice from the current
                // item.
                LancerDetection(Entity.CurrentItem.CheminFichierAIntegrer, Entity.CurrentItem.EstContrepassationSelectionnee);
                // Runs after LancerDetection has closed the report under IdentifiantRapport, which
                // is the identifier this call loads.
                AfficherRapport();
            }
        }

        #region Commandes

        /// <summary>
        /// Propriété de la commande sélectionner un repertoire
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<RechercheDoublonEcritureGCUI>>.ViewCommandProperty<RechercheDoublonEcritureGCModule> SelectionnerRepertoireCommandProperty;

        /// <summary>
        /// Commande sélectionner un repertoire
        /// </summary>
        public ViewCommand SelectionnerRepertoireCommand
        {
            get
            {
                return GetValue<ViewCommand>(SelectionnerRepertoireCommandProperty);
            }
        }

        private static void SelectionnerRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<RechercheDoublonEcritureGCModule> e)
        {
            // A single file is chosen. The filter string comes from the resources, and the first
            // filter entry is preselected.
            System.Windows.Forms.OpenFileDialog opnfile = new System.Windows.Forms.OpenFileDialog();
            opnfile.Filter = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.RechercheDoublonEcritureGCForm.ExtensionAutorisee", CultureInfo.CurrentUICulture);
            opnfile.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            opnfile.RestoreDirectory = true;

            // On cancel the path stays unchanged, so this command does not trigger the Changed
            // handler.
            if (opnfile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Setting the path is what raises the Changed handler that validates the file.
                e.EntityView.CurrentItem.CheminFichierAIntegrer = opnfile.FileName;
            }
        }

        #endregion





        /// <summary>
        /// Integrates the validated file in duplicate-search mode and records the results under
        /// IdentifiantRapport. Files move from the assistant working directory to a new brique
        /// directory before integration. The results of closing the report and of removing the file
        /// are merged and shown once, after the manager is disposed.
        /// </summary>
        private void LancerDetection(string repertoire, bool estContrepassationSelectionnee)
        {
            // Built first, from the _echangePrest state produced during validation.
            DefinitionFormatV13EchangePrest definitionWWZ = InitialiserDefinitionWWZ(estContrepassationSelectionnee, _echangePrest);

            // Another fresh Guid-named directory, separate from RepertoireTravailAssistant.
            DirectoryInfo repertoireBrique = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());
            ReceptionEchangePrestUIRules.TransfererFichiersDansRepertoireBrique(TypeFichierEchangeImporte.WorkflowFichiers , RepertoireTravailAssistant, repertoireBrique);

            var br = new BusinessResult();
            // The using block disposes the manager even if integration throws; errors returned by
            // ClotureRapport and SupprimerFichier are shown only after it.
            using (var detecteur = new EchangeWWZManager(this.IdentifiantRapport, TypeAppelantEchange.RechercherDoublonGC))
            {
                // Opens the report for the chosen file before integration, so the integration run
                // is recorded under IdentifiantRapport.
                detecteur.InitialiserRapportTraitement(new FileInfo(repertoire));
                detecteur.IntegrationFichierWWZ(definitionWWZ, repertoireBrique);
                var fi = new FileInfo(repertoire);
                br.Merge(detecteur.ClotureRapport());
                br.Merge(detecteur.SupprimerFichier(fi));
            }
            CheckBusinessResult(br);
        }

        /// <summary>
        /// Fills the format definition from this run's flags, the current folder context and the
        /// exercise criteria held in echangePrest, then lets ReceptionEchangePrestUIRules complete
        /// the exercise part.
        /// </summary>
        private DefinitionFormatV13EchangePrest InitialiserDefinitionWWZ(bool estContrepassationSelectionnee, EchangesPrestUI echangePrest)
        {
            DefinitionFormatV13EchangePrest definitionWWZ = new DefinitionFormatV13EchangePrest();
            // Flags this reception for RechercheDoublonGC processing, together with the
            // contrepassation choice.
            definitionWWZ.EstReceptionWWZPourRechercheDoublonGC = true;
            definitionWWZ.EstContrepassationSelectionnee = estContrepassationSelectionnee;


            definitionWWZ.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            definitionWWZ.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            definitionWWZ.EntrepriseId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;

            // If the perimeter read fails or returns null, the error is shown but the definition
            // is still built, with PerimetreDossierId left unset.
            BusinessResult<Perimetre> br = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier(definitionWWZ.DomaineId, definitionWWZ.DossierId);

            CheckBusinessResult(br);

            if (br.IsSuccess && br.Value != null)
            {
                definitionWWZ.PerimetreDossierId = br.Value.Id;
            }

            definitionWWZ.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
            definitionWWZ.CodeUtilisateurCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
            definitionWWZ.TailleNumeroCompte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
            definitionWWZ.TailleRadicalTiers = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers;
            // This EstDossierGC describes the current folder, whereas
            // InfosEchangeReceptionWWZ.EstDossierGC, checked during validation, comes from the
            // file header.
            definitionWWZ.EstDossierGC = DossierRules.EstDossierGC(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant);

            definitionWWZ.EstDossierEtalon = EchangePrestUIRulesBase.EstDossierEtalon(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant);

            definitionWWZ.CodeDeviseCourante = UIContextBase<EntreeComptaUIContext>.DefaultContext.DeviseParDefautId;

            // Exercise ids come from the criteria set by InitialiserPartieExercice, whose objects
            // InitialiserVPD may have replaced after extraction.
            definitionWWZ.Exercice1Id = echangePrest.CriteresExercice.Exercice1Id;
            definitionWWZ.Exercice2Id = echangePrest.CriteresExercice.Exercice2Id;

            ReceptionEchangePrestUIRules.CompleterDefinitionFormatWWZExercice(definitionWWZ, echangePrest);


            return definitionWWZ;
        }

        /// <summary>
        /// Validates the working directory in stages: signature, header container, extraction into
        /// _echangePrest and InfosEchangeReceptionWWZ, exercise cache, folder setup, then the GC
        /// flag and the received-file check. If the signature stage fails or answers false, its
        /// result is returned as it is.
        /// </summary>
        private BusinessResult<bool> ControlerFichierFormatWWZ()
        {
            BusinessResult<bool> br = EchangesRules.ControlerSignature(RepertoireTravailAssistant);

            if (br.IsSuccess && br.Value)
            {
                // A null container skips all loading and returns a false value, so a readable
                // signature with an unreadable header counts as an invalid file.
                ContainerRootDescription containerRootDescription = GestionnaireFichierEnteteEchangeRules.DeserialiserContainerRootDansWWZPourEchangePrest(RepertoireTravailAssistant);
                if (containerRootDescription != null)
                {
                    // A new EchangesPrestUI with new criteria objects for each file, so extraction
                    // does not start from a previously chosen file's state.
                    _echangePrest = new EchangesPrestUI();
                    _echangePrest.CriteresExercice = new CriteresExerciceEchangesPrestUI();
                    _echangePrest.ModulesComplementaires = new ModulesComplementairesEchangesPrestUI();
                    _echangePrest.CriteresSelectionFiltres = new CriteresSelectionFiltresEchangesPrestUI();
                    _echangePrest.CriteresAvances = new CriteresAvancesEchangePrestUI();
                    // Extraction fills both the header info and _echangePrest from the container.
                    ReceptionEchangePrestUIRules.ExtraireInfosReceptionFormatWWZ(containerRootDescription, InfosEchangeReceptionWWZ, _echangePrest);

                    // The cache is filled from the exercises listed in the file before
                    // InitialiserVPD and the received-file check run.
                    RemplirCacheExercice();

                    // Uses the folder from the UI context and the default exercise read in
                    // OnInitialized; this may replace the criteria objects created just above.
                    InitialiserVPD(_echangePrest, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, _exerciceIdParDefaut);

                    // Assignment and test happen together: Value becomes the file's EstDossierGC
                    // flag, so a file without it returns false without the received-file check.
                    if ((br.Value = InfosEchangeReceptionWWZ.EstDossierGC) == true)
                    {
                        // br is replaced, not merged, so the signature result is dropped and this
                        // check's success and value decide the outcome.
                        br = ReceptionEchangePrestUIRules.ControlerFichierRecuWWZ(_echangePrest, InfosEchangeReceptionWWZ, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ModeReceptionEchangePrest.Reception, true, false);

                        //On repasse en mode normal si une erreur est survenue
                        if (!br.IsSuccess || !br.Value)
                        {
                            // Clears the exercise cache filled above, so a rejected file leaves
                            // none of its exercises in the cache.
                            this.InvaliderCacheExercice();

                        }
                    }
                }
                else
                {
                    br.Value = false;
                }

            }
            return br;
        }


        /// <summary>
        /// Initialise la partie VPD de l'écran
        /// </summary>
        /// <param name="echangePrestUI">Ecran d'échange prestataire</param>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        private void InitialiserVPD(EchangesPrestUI echangePrestUI, Guid dossierId, Guid exerciceId)
        {
            // Prepares echangePrestUI for the current folder. It loads the folder, checks its
            // code, resets the criteria and fills the folder name and destination, then sets the
            // module selections and the exercise part. All errors are collected in br and shown
            // once at the end.
            BusinessResult br = new BusinessResult();
            // With an empty folder id nothing is set and an empty result is checked.
            if (!GuidHelper.IsNullOrEmpty(dossierId))
            {

                //Chargement du dossier et du code dossier
                BusinessResult<Dossier> brDossier = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
                br.Merge(brDossier);

                if (brDossier.IsSuccess && brDossier.Value != null)
                {
                    // The criteria are reset and the folder fields filled only if the folder code
                    // passes ControlerCodeDossier.
                    BusinessResult brControle = new EnvoiEchangePrestUIRules().ControlerCodeDossier(brDossier.Value.Code);
                    br.Merge(brControle);
                    if (br.IsSuccess)
                    {
                        // Fresh criteria objects replace those filled by extraction; the journal
                        // and reference-folder id lists start empty.
                        echangePrestUI.CriteresExercice = new CriteresExerciceEchangesPrestUI();
                        echangePrestUI.CriteresSelectionFiltres = new CriteresSelectionFiltresEchangesPrestUI { ListeIdJournauxSelectionnes = new List<Guid>() };
                        echangePrestUI.ModulesComplementaires = new ModulesComplementairesEchangesPrestUI { ListeDossierEtalonId = new List<Guid>() };

                        echangePrestUI.DossierId = dossierId;
                        echangePrestUI.CodeDossier = brDossier.Value.Code;

                        // Chargement de l'entreprise
                        BusinessResult<DPEntreprise> brEnt = InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description).ChargerDPEntreprise(dossierId);
                        br.Merge(brEnt);
                        // If the company record cannot be read, LibelleDossier keeps its previous
                        // value, and the failed br also skips InitialiserPartieExercice below.
                        if (br.IsSuccess && brEnt.Value != null)
                        {
                            echangePrestUI.LibelleDossier = brEnt.Value.LibelleDossier;
                        }

                        echangePrestUI.NomFichier = CstEchangePrest.FichierCOFTW;
                        echangePrestUI.TypeDestinationEchange = TypeDestinationEchange.Repertoire;
                    }
                }

                // pour initialisiser les sélections suivant modules sur le même dossier
                echangePrestUI.ModulesComplementaires.EstContratsCoche = echangePrestUI.ModulesComplementaires.EstModuleContratDisponible;
                echangePrestUI.ModulesComplementaires.EstEmpruntsCoche = echangePrestUI.ModulesComplementaires.EstModuleEmpruntDisponible;
                echangePrestUI.ModulesComplementaires.EstSituationsCoche = true;

                if (br.IsSuccess)
                {
                    // Exercise setup happens only when every earlier step succeeded.
                    br.Merge(InitialiserPartieExercice(echangePrestUI, dossierId, exerciceId));
                }
            }
            CheckBusinessResult(br);
        }

        /// <summary>
        /// Initialiser la partie exercice pour le dossier.
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="exerciceId">Exercice Id</param>
        private BusinessResult InitialiserPartieExercice(EchangesPrestUI echangePrestUI, Guid dossierId, Guid exerciceId)
        {
            // Both ids must be set; otherwise the criteria are left untouched and an empty result
            // is returned.
            BusinessResult br = new BusinessResult();
            if (!GuidHelper.IsNullOrEmpty(dossierId) && !GuidHelper.IsNullOrEmpty(exerciceId))
            {
                // Default selections: entries, lettrage, pointage and tiers on; analytics, fixed
                // assets, stock and supplies follow their module availability; all journals are
                // selected.
                echangePrestUI.ObjectifEchange = false;

                echangePrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne = true;
                echangePrestUI.CriteresSelectionFiltres.EstLettrageSelectionne = true;
                echangePrestUI.CriteresSelectionFiltres.EstPointageSelectionne = true;

                echangePrestUI.ModulesComplementaires.EstParametrageAnalytiqueCoche = echangePrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible;
                echangePrestUI.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne = echangePrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible;

                echangePrestUI.CriteresSelectionFiltres.EstTiersSelectionne = true;

                echangePrestUI.ModulesComplementaires.EstImmobilisationsCoche = echangePrestUI.ModulesComplementaires.EstModuleImmoDisponible;
                echangePrestUI.ModulesComplementaires.EstStocksCoche = echangePrestUI.ModulesComplementaires.EstModuleStockDisponible;
                echangePrestUI.ModulesComplementaires.EstApprovisionnementsCoche = echangePrestUI.ModulesComplementaires.EstModuleStockDisponible;

                echangePrestUI.CriteresSelectionFiltres.TypeSelectionJournaux = TypeSelectionJournaux.Tous;

                echangePrestUI.CriteresExercice.EstDeclenchementClotureClientCoche = false;
                echangePrestUI.ModulesComplementaires.EstModelesEcrituresCoche = true;

                //Chargement de l'exercice 1
                BusinessResult<Exercice> brExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, exerciceId);
                br.Merge(brExercice);
                if (brExercice.IsSuccess && brExercice.Value != null)
                {
                    echangePrestUI.CriteresExercice.Exercice1Id = exerciceId;
                    echangePrestUI.CriteresExercice.DateDebutExercice1 = brExercice.Value.DtDeb;
                    echangePrestUI.CriteresExercice.DateFinExercice1 = brExercice.Value.DtFin;
                }

                // Chargement des exercices du dossier
                FiltreExercice filtre = new FiltreExercice();
                filtre.DossierId = dossierId;
                // Only real exercises are listed (FiltreEtatExercice.Réels).
                filtre.EtatExercice = FiltreEtatExercice.Réels;

                BusinessResult<List<Exercice>> brExercices = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(filtre);
                br.Merge(brExercices);

                // Exercise 1 is the first listed exercise and exercise 2 the last. For [A, B, C]
                // in the returned order this selects A and C, while a single exercise A selects
                // only exercise 1.
                if (brExercices.IsSuccess && !brExercices.Value.IsNullOrEmpty())
                {
                    Exercice exercice1 = brExercices.Value.First();
                    echangePrestUI.CriteresExercice.Exercice1Id = exercice1.Id;
                    echangePrestUI.CriteresExercice.DateDebutExercice1 = exercice1.DtDeb;
                    echangePrestUI.CriteresExercice.DateFinExercice1 = exercice1.DtFin;
                    echangePrestUI.CriteresExercice.EstExercice1Selectionne = true;

                    // Si deux exercices ou plus, on coche l'exercice 2.
                    if (brExercices.Value.HasMoreOneElement())
                    {
                        Exercice exercice2 = brExercices.Value.Last();
                        echangePrestUI.CriteresExercice.Exercice2Id = exercice2.Id;
                        echangePrestUI.CriteresExercice.DateDebutExercice2 = exercice2.DtDeb;
                        echangePrestUI.CriteresExercice.DateFinExercice2 = exercice2.DtFin;
                        echangePrestUI.CriteresExercice.EstExercice2Selectionne = true;
                    }
                }

                // Deletion and locking options are cleared for both exercises.
                echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee = false;
                echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice1Coche = false;
                echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice2Cochee = false;

                echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice2Coche = false;

            }
            return br;
        }

        #region EI_Methodes

        /// <summary>
        /// Set in OnInitialized; LancerDetection, AfficherRapport and Notifieur all use it.
        /// </summary>
        Guid _identifiantRapport;

        /// <summary>
        /// Identifie le rapport de traitement.
        /// </summary>
        public Guid IdentifiantRapport { get { return _identifiantRapport; } }


        /// <summary>
        /// Loads the report stored under IdentifiantRapport through the treatment report service
        /// and shows its detail dialog when there is a comment to read.
        /// </summary>
        private void AfficherRapport()
        {
            TreatmentReport treatReport = new TreatmentReport();

            treatReport.DomainId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine;
            // The type id is the numeric value of EchangeAssistantEnvoi, the same type Notifieur
            // is created with.
            treatReport.TreatmentType = new TreatmentType { Id = (Int16)EnumTreatmentType.EchangeAssistantEnvoi.GetNumericValue() };
            treatReport.Id = IdentifiantRapport;

            TreatmentReportParameters treatParam = new TreatmentReportParameters();
            treatParam.TreatmentReports = new List<TreatmentReport>();
            treatParam.TreatmentReports.Add(treatReport);

            StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(treatParam);
            // The service returns a stream, which is read as a TreatmentReportResponse with a
            // DataContractSerializer.
            DataContractSerializer ser = new DataContractSerializer(typeof(TreatmentReportResponse));
            TreatmentReportResponse reportResp = (TreatmentReportResponse)ser.ReadObject(response.Stream);

            BusinessResult br = response.Br;

            CheckBusinessResult(br);
            // The dialog opens only for a successful load whose first report has a non-empty
            // Comment; otherwise only the checked result is shown.
            if (br.IsSuccess && !reportResp.TreatmentReports.IsNullOrEmpty() && !reportResp.TreatmentReports[0].Comment.IsNullOrEmpty())
            {
                TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters { TreatmentReport = reportResp.TreatmentReports[0] });
            }

        }

        /// <summary>
        /// Lazily created progress notifier, tied to IdentifiantRapport.
        /// </summary>
        ProgressionEchange _notifieur;
        /// <summary>
        /// renvoi une copie du notifieur pour fil d'execution
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ProgressionEchange Notifieur
        {
            get
            {
                // A new notifier is made when none exists or when the existing one's LinkedId
                // differs from IdentifiantRapport; otherwise the same instance is returned.
                if (_notifieur == null)
                {
                    _notifieur = new Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ProgressionEchange(EnumTreatmentType.EchangeAssistantEnvoi, this.IdentifiantRapport);
                }
                else if (!GuidHelper.IsEqual(_notifieur.LinkedId, this.IdentifiantRapport))
                {
                    _notifieur = new Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.ProgressionEchange(EnumTreatmentType.EchangeAssistantEnvoi, this.IdentifiantRapport);
                }
                return _notifieur;
            }
        }

        /// <summary>
        /// Remplit le cache qui va pouvoir servir pendant toute l'application des paquets.
        /// </summary>
        private void RemplirCacheExercice()
        {
            // Converts the exercises listed in the file header into Exercice objects.
            var listeExercices = ReceptionEchangePrestUIRules.TransformerExerciceEchPrestEnExercice(InfosEchangeReceptionWWZ.ListeExoRecus);

            // The filled cache serves the exchange exercise provider linked in OnInitialized until
            // InvaliderCacheExercice clears it.
            InstanceFor<ExerciceEchangePrestDataProvider>(ExerciceEchangePrestDataProvider.DescriptionDP).AlimenterCache(listeExercices);
        }

        /// <summary>
        /// Invalide le cache des exercices d'échange prestataire
        /// </summary>
        private void InvaliderCacheExercice()
        {
            // In this class it is called only when the received-file check fails or answers false.
            InstanceFor<ExerciceEchangePrestDataProvider>(ExerciceEchangePrestDataProvider.DescriptionDP).InvaliderCache();
        }
        #endregion
    }
}
