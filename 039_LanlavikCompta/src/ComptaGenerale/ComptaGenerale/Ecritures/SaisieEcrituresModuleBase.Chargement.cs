/*
 * Loads the entry-writing module and holds the handlers for its balance, validate and
 * auto-validation commands. InitialiserModule runs InitialiserContexteSaisie, which calls
 * ChargerModule. ChargerModule loads the reference lists, then builds the display context (rights,
 * title, journal display mode, master journal, currency right), then runs the manager's default
 * load. InitialiserApresVisuel runs once the view is shown and passes the current items to the
 * manager. ChargerEcritures fills CurrentEntities and then rebuilds _listeEcrituresChargeesId from
 * them. ContexteSaisieCourant, JournalMaitreId, _viderBrouillard and the States flags are shared
 * by these steps and decide which branch each one takes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    ///<summary>La classse de déclaration du module liste de la feature SaisieEcritures.</summary>
    public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView,SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
    {
        public bool EstModuleInitialise { get; set; }


        #region protected methods

        /// <summary>
        /// Loads journals (filtered by exercise and dossier), company accounts, VAT declarations,
        /// VAT rates, VAT operation types and S1/S2 activities. The returned values are not kept
        /// here. Each result except the activities one goes through CheckBusinessResult. The
        /// activities call is the asynchronous variant, and its result is not checked.
        /// </summary>
        private void ChargerDonneesReferences()
        {
            //Chargement des journaux
            CheckBusinessResult(
                InstanceFor<JournalDataProvider>(JournalDataProvider.Description)
                    .ObtenirListeJournauxFiltree(
                        new JournalQueryFilter
                            {
                                ExerciceId = this.ExerciceId,
                                DossierId = DossierId
                            }));

            //Chargement des Comptes de l'entreprise
            CheckBusinessResult(
                InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(DossierId, ExerciceId));

            //Chargement des déclarations de TVA de l'entreprise
            CheckBusinessResult(
                InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description)
                    .ChargerDeclarationsEntreprise(DossierId));

            //Chargement des TVA de l'entreprise
            CheckBusinessResult(
                InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVAEntreprise(null, DossierId));

            //Chargement des Types d'opérations de TVA de l'entreprise
            CheckBusinessResult(
                InstanceFor<TypeOperationTVADataProvider>(TypeOperationTVADataProvider.Description)
                    .ChargerListeTypeOperationTVA());

            //Chargement des activité S1/S2
            InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerListeActiviteAsync(null, DossierId, ExerciceId);

        }

        /// <summary>
        /// Builds the raw entry list according to the display mode, converts it to UI entries and
        /// puts them into CurrentEntities. A failed step leaves resultat unloaded, and the
        /// conversion is then skipped.
        /// </summary>
        protected virtual void ChargerEcritures()
        {
            // Starts as a fresh result. It keeps its initial value unless one of the branches
            // below assigns a list.
            BusinessResult<List<Ecriture>> resultat = new BusinessResult<List<Ecriture>>();

            // In Normal mode entries come from the data provider. In every other mode, only the
            // already loaded entry (if any) is shown.
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Normal)
            {
                // When the list is to be cleared, an empty list is set first. The later steps then
                // receive a list even if no load happens below.
                if (_viderBrouillard) resultat.Value = new List<Ecriture>();

                //on récupère le mode d'affichage suivant le paramètre PAR076
                var modeAffichage = EcritureStrategieBase.DonnerModeAffichageJournal();
                // Nothing is loaded while the module is being reinitialised after an exercise
                // change. The nested if has no braces, so the else below belongs to the
                // journal-mode test.
                if (CheckBusinessResult(modeAffichage))
                    if (States.IsActive(InitialisationSuiteChangementExo) == false)
                    {
                        // Example: mode JournalMaitre with an empty JournalMaitreId goes to the
                        // else branch and yields an empty list. Any other mode, or a master
                        // journal that is set, goes on to build the load filter.
                        if (modeAffichage.Value != ModeAffichageJournal.JournalMaitre || !GuidHelper.IsNullOrEmpty(this.JournalMaitreId))
                        {
                            //on appelle la strategie concernée pour le filtre de l'écriture
                            BusinessResult<FiltreEcriture> filtreEcriture = EcritureStrategieBase.DonnerFiltreEcritureChargement(DossierId, ExerciceId, this.JournalMaitreId);
                            // A null filter is treated like a failure: resultat is left as it was.
                            if (CheckBusinessResult(filtreEcriture) && filtreEcriture.Value != null)
                            {
                                //On charge les détails qui sont fonction du paramètre de la saisie
                                NiveauContenuEcriture niveauEcriture = EcritureRules.DonnerNiveauContenuEcritureParDefaut();
                                // The content levels of entries and movements come from the
                                // default saisie rules and decide how much detail the provider
                                // loads.
                                NiveauContenuMouvement niveauMouvement = MouvementRules.DonnerNiveauContenuMouvementParDefaut();

                                // With NbDernieresEcritures at 0 or below, no query is made and
                                // resultat keeps its earlier value. That is the empty list when
                                // _viderBrouillard is set.
                                if (filtreEcriture.Value.NbDernieresEcritures > 0)
                                {
                                    resultat = InstanceFor<EcritureDataProvider>(EcritureDataProvider.Description)
                                        .ChargerListeEcriture(filtreEcriture.Value, niveauEcriture, niveauMouvement);

                                }
                            }
                        }
                        else
                        {
                            // In master-journal mode with no master journal chosen yet, the list
                            // is empty rather than left unset.
                            resultat.Value = new List<Ecriture>();
                        }
                    }
            }
            else if (ContexteSaisieCourant.EcritureChargee != null)
            {
                // Outside Normal mode, the single entry held by the context becomes the whole
                // list.
                resultat.Value = new List<Ecriture>();
                resultat.Value.Add(ContexteSaisieCourant.EcritureChargee);
            }

            // The conversion also receives the display mode and the recap-TVA setting, so the UI
            // entries follow the same context as the load.
            if (CheckBusinessResult(resultat) && resultat.Value != null)
            {
                BusinessResult<List<EcritureUI>> resultatUI = EcritureUITransformation.ListeEcritureVersListeEcritureUI(
                    resultat.Value, this.FournisseurDonneesEcriture, EcritureStrategieBase.SaisieEcrituresRulesBase,
                    EcritureStrategieBase.SaisieEcrituresUIRulesBase, this.ContexteSaisieCourant.ModeAffichage, EstRecapTVAParametre);
                // With _viderBrouillard the ordered list goes to LoadFrom; otherwise it is
                // appended through AddRange. The cast to Action<IList<EcritureUI>> gives the
                // conditional expression a delegate type, which two method groups alone do not
                // have. Entries are sorted by ascending DateDerniereModif.
                if (CheckBusinessResult(resultatUI) && resultatUI.Value != null)
                {
                    (_viderBrouillard ? (Action<IList<EcritureUI>>)CurrentEntities.LoadFrom : CurrentEntities.AddRange)
                            (resultatUI.Value.OrderBy(ecri => ecri.DateDerniereModif).ToList());
                }
            }

            // Runs even when loading failed, so the id list always mirrors whatever
            // CurrentEntities now holds.
            MettreAJourListeEcrituresChargees();
        }
        #endregion

        #region  LookupHelpers
        /// <summary>
        /// LookupHelper de l'exercice de la feature
        /// </summary>
        protected LookupHelper LookupHelperExercice { get { return _lookupHelperExercice; } }

        /// <summary>
        /// Creates the exercise lookup helper for the exercise lookup kind, with single selection
        /// only.
        /// </summary>
        private void InitialiserLookupHelperExercice()
        {
            _lookupHelperExercice = LookupHelper.CreateHelper();
            _lookupHelperExercice.KindId = "CO.Periodes.ExerciceLookupKind";
            _lookupHelperExercice.IsMultiSelection = false;
        }
        #endregion

        /// <summary>
        /// Validation lors de la modification de l'exercice courant
        /// </summary>
        ///<returns>true si l'initialisation est réalisée avec succès</returns>
        public bool InitialiserModule()
        {
            // The InitialisationModule state is removed only after the context is loaded, so it
            // stays in force while loading runs.
            var result = this.InitialiserContexteSaisie();
            this.States.Exclude(InitialisationModule);
            return result;
        }

        /// <summary>
        /// Base version always loads the module and reports success. Overrides can return false to
        /// signal a failed initialisation.
        /// </summary>
        protected virtual bool InitialiserContexteSaisie()
        {
            
            // Uses the default argument, so the default master journal is applied.
            ChargerModule();

            return true;
        }

        /// <summary>
        /// Méthode permettant de charger les données de la feature si cela n est pas deja fait
        /// </summary>
        protected void ChargerModule(bool appliquerJournalParDefaut = true)
        {
            // Shows a wait dialog during loading. The progress steps 10, 40, 20 and 30 add up to
            // 100, the value passed to Start.
            Wait wait = new Wait();
            try
            {
                // The remaining steps run inside try so that the finally block can close the
                // dialog.
                wait.Start(default(WaitDialogMode), default(WaitOptions), 100, "Chargement", null);
                wait.Progress(10);

                //================================================================================
                // Méthode de l'initialisation de l'entityView Force le chargement des référentiels 
                //================================================================================
                this.ChargerDonneesReferences();

                // Reference lists must be loaded before the display context is built, because that
                // step reads parameters and journals.
                wait.Progress(40);

                //================================================================================
                // Initialisation du contexte d'affichage
                //================================================================================
                InitialiserContexteAffichageSaisie(appliquerJournalParDefaut);

                // The manager's default load comes last, once rights, title and master journal are
                // set.
                wait.Progress(20);
                //================================================================================
                // Appel au ChargerLoadExecutedDefault
                //================================================================================

                ChargerLoadExecutedDefault();
                wait.Progress(30);
            }
            finally
            {
                // Closes the dialog even when a loading step throws.
                wait.Stop();
            }
        }

        /// <summary>
        /// Méthode qui permet d'initialiser le contexte d'affichage de la feature
        /// </summary>
        private void InitialiserContexteAffichageSaisie(bool appliquerJournalParDefaut)
        {
            //Calcul du droit de la grille des mouvements
            GrilleEcritureMvtRightType =
                RightTypeHelper.ReadOnlyToRightType(ContexteSaisieCourant.ModeAffichage ==
                                                    ModeAffichageSaisieEcriture.Historique);

            // A read-only context or the history mode forces the whole entry to read-only.
            // Otherwise DroitGlobalSaisie keeps its current value.
            if (ContexteSaisieCourant.EnLectureSeule ||
                ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Historique)
            {
                DroitGlobalSaisie = RightType.ReadOnly;
            }

            //Calcul du titre de la vue
            BusinessResult<string> titreFormResult = EcritureStrategieBase.ObtenirTitreForm(Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, ContexteSaisieCourant);
            // The failure is reported, and the title is only replaced on success, so a failed
            // lookup keeps the previous title.
            CheckBusinessResult(titreFormResult);
            if (titreFormResult.IsSuccess)
                this.TitreForm = titreFormResult.Value;

            //Calcul du mode d'affichage du journal
            ParamSaisieEcritures param = this.ChargerParamSaisie();
            // For duplication and modification, the journal display mode comes from the loaded
            // entry's provenance, dossier, exercise and journal, and overrides the loaded
            // parameter. These modes need EcritureChargee to be set.
            if ((ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Duplication
                    || ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Modification)
                )
            {
                var modeAffichageResult = EcritureStrategieBase.DonnerModeAffichageJnlModification(ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.ProvenanceEcriture, ContexteSaisieCourant.EcritureChargee.DossierId, ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.ExerciceId, ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.JournalId);
                // The override is skipped when the parameters could not be loaded (param is null).
                if (CheckBusinessResult(modeAffichageResult) && param != null)
                    param.ModeAffichageJournal = modeAffichageResult.Value;
            }

            // Callers that keep their own journal pass false, and JournalMaitreId is then left
            // unchanged.
            if (appliquerJournalParDefaut)
            {
                AppliquerJournalMaitreParDefaut();
            }
                


            //Calcul du droit de l'affichage de la devise
            var resultDevise = EcritureStrategieBase.EvaluerAffichageDevise(Windows.UIContextBase<EntreeComptaUIContext>.GetContext(this).DeviseParDefautId);
            // Any failure in evaluating the default currency hides the currency display.
            if (CheckBusinessResult(resultDevise))
                this.AffichageDeviseRightType = resultDevise.Value;
            else
                this.AffichageDeviseRightType = RightType.Hidden;
        }

        /// <summary>
        /// Acts only when the saisie parameters use master-journal mode. In that case it picks
        /// which journal becomes JournalMaitreId.
        /// </summary>
        private void AppliquerJournalMaitreParDefaut()
        {
            var paramSaisieEcrituresResult = InstanceFor<ParamSaisieEcrituresDProvider>(ParamSaisieEcrituresDProvider.Description).DonnerParamSaisieEcritures();
            if (CheckBusinessResult(paramSaisieEcrituresResult) &&
                paramSaisieEcrituresResult.Value != null &&
                paramSaisieEcrituresResult.Value.ModeAffichageJournal == ModeAffichageJournal.JournalMaitre)
            {
                // In modification, duplication, model and DesactiverEtudeEcriture modes, the
                // master journal is the loaded entry's journal. These modes therefore need
                // EcritureChargee to be non-null.
                if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Modification ||
                    ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Duplication ||
                    ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Modele ||
                    ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.DesactiverEtudeEcriture)
                {
                    this.JournalMaitreId = ContexteSaisieCourant.EcritureChargee.EcritureInfosBase.JournalId;
                }
                else
                {
                    // Otherwise the service is asked for the last journal used by this dossier,
                    // exercise, user and entry mask.
                    var masqueSaisieIdResult = ServiceProviderHelper<IEcritureService>.Instance.DonnerDernierJournalPourMasque(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.ExerciceId, UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId, ContexteSaisieCourant.MasqueSaisieEcriture);
                    if (CheckBusinessResult(masqueSaisieIdResult))
                    {
                        // A successful call with no value leaves JournalMaitreId as it was.
                        if (masqueSaisieIdResult.Value.HasValue)
                            this.JournalMaitreId = masqueSaisieIdResult.Value.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the loaded value even after a failure has been reported, so callers must handle
        /// a null result. The cast to EcritureRules throws InvalidCastException if the strategy's
        /// rules object is of another type.
        /// </summary>
        protected virtual ParamSaisieEcritures ChargerParamSaisie()
        {
            //Résultat paramètres de saisie
            var resultParamSaisie = InstanceFor<ParamSaisieEcrituresDProvider>(ParamSaisieEcrituresDProvider.Description).ChargerParamSaisieEcritures(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise, UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId,
                ContexteSaisieCourant.MasqueSaisieEcriture, (EcritureRules)EcritureStrategieBase.SaisieEcrituresRulesBase);
            CheckBusinessResult(resultParamSaisie);
            return resultParamSaisie.Value;
        }

        /// <summary>
        /// Méthode qui charge l'Execute Default
        /// </summary>
        public void ChargerLoadExecutedDefault()
        {
            // The manager's default load is skipped in duplication, DesactiverEtudeEcriture and
            // model modes.
            if (ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.Duplication
                && ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.DesactiverEtudeEcriture
                && ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.Modele)
            {
                Manager.LoadExecutedDefault(this);
            }
        }
        /// <summary>
        /// Rebuilds the loaded-entry id list from scratch. Entries removed from CurrentEntities
        /// therefore disappear from it too.
        /// </summary>
        private void MettreAJourListeEcrituresChargees()
        {
            _listeEcrituresChargeesId.Clear();
            foreach (var ecriture in CurrentEntities)
            {
                _listeEcrituresChargeesId.Add(ecriture.Id);
            }
        }

        /// <summary>
        /// méthode appelé pour l initialisation l entityView apres l affichage de la vue
        /// </summary>
        public virtual void InitialiserApresVisuel()
        {
            //affiche les écritures en ecran
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Normal
                || ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Duplication
                || ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.DesactiverEtudeEcriture)
            {
                // During duplication, or for the general-ledger-by-movement saisie type, a state
                // flag is raised while the manager appends its default behaviour.
                if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Duplication || ContexteSaisieCourant.TypeSaisieEcriture == TypeSaisieEcriture.Saisie_general_livres_mouvement)
                    States.Include(InitialisationDuplicationOuModeleEnCours);

                // In DesactiverEtudeEcriture mode, the document-creation state is suspended during
                // the append.
                if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.DesactiverEtudeEcriture
                    && States.IsActive(InitialisationCreationSaisieSurDocument))
                        States.Exclude(InitialisationCreationSaisieSurDocument);


                // The finally block restores the flags even if the append throws.
                try
                {
                    //appartenance du comportement à la feature de saisie dans cette méthode
                    Manager.AppendExecutedDefault(this.CurrentItems);
                }
                finally
                {
                    if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Duplication || ContexteSaisieCourant.TypeSaisieEcriture == TypeSaisieEcriture.Saisie_general_livres_mouvement)
                        States.Exclude(InitialisationDuplicationOuModeleEnCours);

                    // The document-creation state is included again here whether or not it was
                    // active before the call.
                    if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.DesactiverEtudeEcriture)
                        States.Include(InitialisationCreationSaisieSurDocument); ;
                }
            }
            //Chargement de l'écriture modèle
            if (ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Modele
                && !GuidHelper.IsNullOrEmpty(ContexteSaisieCourant.ModeleEcritureId))
                this.ChargerEcritureDepuisModele(ContexteSaisieCourant.ModeleEcritureId.Value, true);
        }

        /// <summary>
        /// Méthode qui positionne le mouvement en cours
        /// </summary>
        public MouvementUIView SelectionnerMvtParDefaut()
        {
            // Stays null when the context names no movement to reselect.
            MouvementUIView resultat = null;
            //Si on a un mouvement a ressélectionner => on sélectionne ce mouvement
            if (!GuidHelper.IsNullOrEmpty(ContexteSaisieCourant.MvtIdASelectionner))
            {
                // First throws InvalidOperationException if the current entry has no movement with
                // that id. The current item must also be set.
                resultat = CurrentItems.CurrentItem.ListeMouvement.First(m => GuidHelper.IsEqual(m.Id, ContexteSaisieCourant.MvtIdASelectionner));
            }
            return resultat;
        }
        #region TitreForm
        /// <summary>
        /// Backed by the property store through TitreFormProperty rather than a field. It is set
        /// from the strategy's computed title.
        /// </summary>
        public string TitreForm
        {
            get { return GetValue(TitreFormProperty); }
            set { SetValue(TitreFormProperty, value); }
        }

        #endregion
        #region SolderEcritureCommand
        /// <summary>
        /// Static handler that forwards to the virtual instance method, so derived modules can
        /// change the rule.
        /// </summary>
        private static void SolderEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            e.CanExecute = e.EntityView.SolderEcritureCommandCanExecute(sender, e);
        }

        /// <summary>
        /// By default the command is enabled whenever the default commands are accessible.
        /// </summary>
        protected virtual bool SolderEcritureCommandCanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            return e.EntityView.CommandesAccessiblesParDefaut;
        }

        public ViewCommand SolderEcritureCommand
        {
            get { return GetValue(SolderEcritureCommandProperty); }
        }

        /// <summary>
        /// Static execute handler, forwarded to the overridable instance method.
        /// </summary>
        private static void SolderEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            e.EntityView.SolderEcritureCommandExecute(sender, e);
        }
        /// <summary>
        /// Permet de savoir si la feature courante est "active" ou pas.
        /// Dans le cas normal, c'est toujours le cas.
        /// </summary>
        protected virtual bool EstSaisieCouranteActive() { return true; }

        /// <summary>
        /// The conditions are checked in order, and evaluation stops at the first false one. The
        /// command right must be Update, the focused element must push its value to the source, a
        /// current entry must exist, and MajEcritureAvantValidationF11 must succeed.
        /// </summary>
        protected virtual void SolderEcritureCommandExecute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            if (e.EntityView.SolderEcritureCommandRightType == RightType.Update
                && BindingHelper.UpdateSourceFromFocusedElement()
                && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null &&
                e.EntityView.MajEcritureAvantValidationF11())
            {
                // A derived module that is not active stops here without touching the entry.
                if (!EstSaisieCouranteActive()) return;
                var estSaisieMensuelle = e.EntityView.EcritureStrategieBase.EstSaisieMensuelle(
                    e.EntityView.CurrentItems.CurrentItem.ProvenanceEcriture,
                    e.EntityView.CurrentItems.CurrentItem.DossierId, e.EntityView.CurrentItems.CurrentItem.ExerciceId, e.EntityView.CurrentItems.CurrentItem.JournalId);


                // Example: a monthly journal whose query succeeds with true gets a new movement
                // automatically. A false value or a failed query leads to validation with the
                // module's confirmation-box setting.
                if (estSaisieMensuelle.IsSuccess && estSaisieMensuelle.Value)
                {
                    AjouterMouvementAuto(e);
                }
                else
                {
                    ValiderEcriture(e, e.EntityView.AffichageBoiteConfirmation);
                }
                // The monthly-journal result is reported only after the chosen action has run.
                e.EntityView.CheckBusinessResult(estSaisieMensuelle);
            }
        }

        /// <summary>
        /// Adds a movement only when the current entry validates under the current UI culture.
        /// Otherwise nothing happens.
        /// </summary>
        private void AjouterMouvementAuto(ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem.Validate(CultureInfo.CurrentUICulture))
            {
                // The auto-add state is active while the movement is added, so code reacting to
                // the addition can tell it apart from a manual one.
                e.EntityView.States.Include(e.EntityView.AjoutMouvementAutoEnCours);
                try
                {
                    e.EntityView.CurrentItems.CurrentItem.ListeMouvement.Add();
                }
                finally
                {
                    // Removes the state only if it is still active, since code run during the add
                    // may already have cleared it.
                    if (e.EntityView.States.IsActive(e.EntityView.AjoutMouvementAutoEnCours))
                        e.EntityView.States.Exclude(e.EntityView.AjoutMouvementAutoEnCours);
                }
            }


        }
        #endregion

        #region ValiderEcritureCommand
        private static void ValiderEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            // Enabled under the same rule as the default commands. Unlike the balance command,
            // this rule cannot be overridden.
            e.CanExecute = e.EntityView.CommandesAccessiblesParDefaut;
        }

        public ViewCommand ValiderEcritureCommand
        {
            get { return GetValue(ValiderEcritureCommandProperty); }
        }

        private static void ValiderEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // Runs only with the Update right, and validates without a confirmation box.
            if (e.EntityView.ValiderEcritureCommandRightType == RightType.Update)
            {
                ValiderEcriture(e, false);
            }

        }
        #endregion

        #region DesactiverValidationAutoCommand
        /// <summary>
        /// Declares that the command depends on the current position and on the current entry's
        /// ValidationAutoDesactivee flag.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ValidationAutoDesactivee")]
        public ViewCommand DesactiverValidationAutoCommand
        {
            get { return GetValue(DesactiverValidationAutoCommandProperty); }
        }
        #endregion
    }
}
