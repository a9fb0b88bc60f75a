/*
 * Loads a new accounting entry from an entry template and prints the current entry, as one part of
 * the entry-input module. Template loading runs only while the current entry is being added. It
 * resolves the template description from the dossier first and then from the standard templates,
 * and resets the current entry. It then fills the header, checks the journal, assigns a piece
 * number, builds the movements in a side list and pushes the result to the view. While it runs,
 * the InjectionModele state is set on both the module and its movement-list module, and a finally
 * block removes it. Printing finds a print state through a parameterized context and the user's
 * establishment perimeter, builds an edition engine narrowed to the single entry, closes the input
 * and shows the preview.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Editions;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
    using Lanlavik.Data;
    using Lanlavik.Reporting.Rendering;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.Editions.Journaux;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.Common.DonneeParametrees;

    #endregion

    /// <summary>
    /// Module de saisie d'écritures
    /// </summary> 
    public abstract partial class SaisieEcrituresModuleBase : Lanlavik.Windows.Data.UIListModule<EcritureUI, SaisieEcritures.EcritureUIView, SaisieEcrituresModuleBaseManager>, SaisieEcritures.ISaisieEcrituresModule, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule, Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule
    { 
        #region ChargerModeleEcritureCommand

        #region Injection

        /// <summary>
        /// Does nothing when the id is null or empty, or when an entry exists that is not in the
        /// add state. The modeleIssusEtalon argument only decides whether the dossier's own
        /// templates are queried first. When it is true, that lookup is skipped and
        /// resultModeleDescription stays a freshly built result. positionnerFocusSurDtPiece asks
        /// for focus on the piece date at the end, but only if a handler is attached to
        /// PositionnerFocusEcriture.
        /// </summary>
        private void ChargerEcritureDepuisModele(Guid modeleSelectionne, bool positionnerFocusSurDtPiece, bool? modeleIssusEtalon = null)
        {
            // This is the same add-state rule that ChargerModeleEcritureCommandProperty_CanExecute
            // applies, so the guard also covers callers that bypass the command.
            if (this.CurrentItems != null && this.CurrentItems.CurrentItem != null && EcritureStrategieBase.DonnerEtatEcriture(this.CurrentItems.CurrentItem) != EtatEcriture.EnAjout)
            {
                // Eviter de charger un modèle si on a déjà saisi, selectionné ou duppliqué des éléments.
                return;
            }

            // The try/finally opens only inside this test, so an empty id never touches the
            // InjectionModele state flags.
            if (!modeleSelectionne.IsNullOrEmpty())
            {
                try
                {
                    // Local flag, separate from the modeleIssusEtalon parameter. It becomes true
                    // only when a matching standard template is actually found, and it is then
                    // passed to both the header and the movement completion calls.
                    bool modeleIssuEtalon = false;
                    BusinessResult<EcritureModeleDescription> resultModeleDescription = new BusinessResult<EcritureModeleDescription>();

                    if (!modeleIssusEtalon.HasValue || modeleIssusEtalon.Value != true)
                    {
                        // The template is looked up among the current dossier's own templates by
                        // its id.
                        resultModeleDescription = InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description).DonneModeleEcri(DossierId, modeleSelectionne);
                        this.CheckBusinessResult(resultModeleDescription);
                    }

                    // The standard templates are searched when the description result reports
                    // success but carries no value. This is the case of a dossier lookup that
                    // found nothing under this id.
                    if (modeleIssuEtalon || (resultModeleDescription.IsSuccess && resultModeleDescription.Value == null))
                    {
                        // The standard list is requested for the dossier id held in the default UI
                        // context, not for the module's DossierId used in the dossier lookup
                        // above.
                        var listModeleDescDonneEtalon = InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description).DonneListeModeleEcriEtalon(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
                        if (this.CheckBusinessResult(listModeleDescDonneEtalon) && listModeleDescDonneEtalon.Value != null)
                        {
                            // Matching compares the requested id with each standard template's
                            // ModeleEcritureDescEtalonId through GuidHelper.IsEqual. If nothing
                            // matches, resultModeleDescription keeps the empty dossier result and
                            // no injection happens.
                            EcritureModeleEtalon modeleEtalon = listModeleDescDonneEtalon.Value.FirstOrDefault(modele => GuidHelper.IsEqual(modele.ModeleEcritureDescEtalonId, modeleSelectionne));
                            if (modeleEtalon != null)
                            {
                                // The domain and dossier that own the standard template are taken
                                // from the matching list entry, so the description is loaded from
                                // its own source.
                                resultModeleDescription = InstanceFor<EcritureModeleDescDataProvider>(EcritureModeleDescDataProvider.Description).ChargerModeleEcritureDescriptionEtalon(modeleEtalon.DomaineEtalonId, modeleEtalon.DossierEtalonId, modeleEtalon.ModeleEcritureDescEtalonId);
                                modeleIssuEtalon = true;
                            }
                        }
                    }

                    // Injection needs a successful result with a description that has a linked
                    // entry, because its movement templates are read from EcritureLiee. Otherwise
                    // the method ends and only the finally block runs.
                    if (resultModeleDescription.IsSuccess && resultModeleDescription.Value != null && resultModeleDescription.Value.EcritureLiee != null)
                    {
                        var modeleEcritureDescription = resultModeleDescription.Value;

                        // Marks the module as injecting a template for the whole load. The finally
                        // block removes it whatever happens below.
                        this.States.Include(InjectionModele);

                        // Forcer la suppression, l'ajout et la selection de nouvelle écriture afin de lancer
                        // tous les traitements automatiques (qui ne se font pas si appel directement de CurrentItem.Add)
                        Manager.DeleteExecutedDefault(this.CurrentItems);
                        // Delete must come before Append so that the current item becomes a fresh
                        // default entry, on which the default add processing has already run.
                        Manager.AppendExecutedDefault(this.CurrentItems);

                        // Bloquer déclenchement recalcul automatique sur la liste des mouvements
                        this.CurrentItems.CurrentItem.ListeMouvement.Module.States.Include(InjectionModele);

                        // The view and its UpdatingEntity are both worked on below. The entity is
                        // filled first and is only copied into the view through SetValues once
                        // every result is accepted.
                        SaisieEcritures.EcritureUIView ecritureView = this.CurrentItems.CurrentItem;
                        EcritureUI ecritureCourante = ecritureView.UpdatingEntity;
                        // Starts from an empty movement list, so template movements are not added
                        // to defaults created by the append. If a later step fails, the entry is
                        // left with no movements.
                        ecritureCourante.ListeMouvement.Clear();

                        // Complete l'en-tete de l'ecriture.
                        BusinessResult completerEnteteEcritureResult = this.EcritureStrategieBase.SaisieEcrituresUIRulesBase.CompleterEcritureUIDepuisModele(ecritureCourante, modeleEcritureDescription, new FournisseurDonneesEcritureModele(), modeleIssuEtalon, this, FournisseurDonneesEcriture);
                        // The journal is checked only when the header was completed successfully.
                        // Its result is merged into the same result object, which then carries
                        // header and journal messages together.
                        if (completerEnteteEcritureResult.IsSuccess)
                        {
                            // Lancer les contrôles sur le journal (après les initialisations de l'écriture &
                            // après les traitements sur les données modèle pour avoir les informations de lettrage de l'écriture). Bug 83642-86590
                            completerEnteteEcritureResult.Merge(this.EcritureStrategieBase.ControlerJournal(ecritureCourante, ecritureCourante.JournalId, EtatEcriture.EnAjout, ecritureCourante.ProvenanceEcriture));
                        }

                        // After this check, nothing further happens unless the combined header and
                        // journal result is a success.
                        this.CheckBusinessResult(completerEnteteEcritureResult);
                        if (completerEnteteEcritureResult.IsSuccess)
                        {
                            // Retrouver si l'écriture est la ligne de session en cours de saisie
                            EcritureUI ecriturePrecedenteSession = this.RecupererEcritureSessionJnl(ecritureCourante);

                            // Provoque la MAJ du montant total de l'écriture si dépassement de capacité.
                            // BUG 97013 - NoPiece mis à jour après car le montant total serait mis à jour après le NoPiece (via OnDataTotalChanged).
                            var resultdernierNoPiece = this.EcritureStrategieBase.DonnerDernierNoPieceUtilisable(ecritureCourante, ecriturePrecedenteSession, this._listeEcrituresChargeesId);
                            // The piece-number result is merged before the journal class lookup,
                            // and the combined result is tested again before any movement is
                            // built.
                            completerEnteteEcritureResult.Merge(resultdernierNoPiece);

                            if (resultdernierNoPiece.IsSuccess)
                            {
                                // The piece number is assigned only when its own result succeeded.
                                // Otherwise the template's header value stays in place.
                                ecritureCourante.NoPiece = resultdernierNoPiece.Value;
                            }

                            // Movements are collected here and attached to the entry only after
                            // the combined result passes the check below. A failed movement
                            // therefore never half-fills the entry.
                            var newMouvementList = new List<MouvementUI>();

                            RepresentationEcritureUI representationEcritureUI = new RepresentationEcritureUI();
                            // Snapshot of the entry as it stands after header completion and piece
                            // numbering. It is handed to every movement completion in the loop.
                            representationEcritureUI.InitialiserRepresentationEcritureUI(ecritureCourante);

                            // The entry class depends on the dossier, the view entity's fiscal
                            // year and the journal. One lookup serves every movement and the VAT
                            // recap.
                            var resultClasseEcriture = this.EcritureStrategieBase.DonnerClasseEcritureJournal(ecritureCourante.DossierId, ecritureView.Entity.ExerciceId, ecritureCourante.JournalId);
                            completerEnteteEcritureResult.Merge(resultClasseEcriture);
                            // Tested after merging the class lookup, so movement building depends
                            // on the combined result, not only on resultClasseEcriture.
                            if (completerEnteteEcritureResult.IsSuccess)
                            {
                                // Collected and deductible VAT keys gathered from the movements,
                                // later passed to AlimenterRecapTVA. Each key is the VAT id
                                // followed by the rate text.
                                List<string> montantTVAAdd = new List<string>();
                                List<string> montantTVASoust = new List<string>();
                                string montantTVAString;

                                // Movement results are collected apart and merged into the main
                                // result only after the loop. A movement that fails therefore does
                                // not stop the remaining movements from being built.
                                BusinessResult completerMouvementResult = new BusinessResult();
                                //// Complete les mouvements de l'ecriture.
                                foreach (var mouvementModele in modeleEcritureDescription.EcritureLiee.ListeMouvementModele)
                                {
                                    MouvementUI mouvement = new MouvementUI();

                                    // The previous entry is fetched again for each movement. It is
                                    // used for defaults only when it is not one of the entries
                                    // already loaded in this module.
                                    EcritureUI ecriturePrecedente = this.RecuperationEcriturePrecedente();
                                    bool utiliserEcriturePrecedente = ecriturePrecedente != null && !this._listeEcrituresChargeesId.Contains(ecriturePrecedente.Id);

                                    // Defaults are set first, with the module's account-number
                                    // length and automatic label context. The template values are
                                    // applied over them afterwards.
                                    completerMouvementResult.Merge(this.EcritureStrategieBase.InitialiserMouvement(mouvement, null, ecritureCourante, this.TailleNoCompte, false, true, ecriturePrecedente, utiliserEcriturePrecedente, this.ContexteLibelleAuto));

                                    RepresentationMvtUI representationMvtUI = new Strategies.RepresentationMvtUI();
                                    // Captures the movement after its defaults are set and before
                                    // template values are applied. The template completion
                                    // receives both representations.
                                    representationMvtUI.InitialiserRepresentationMvtUI(mouvement);

                                    // Applies the movement template to the initialized movement.
                                    // It uses the same template-provider type and
                                    // standard-template flag as the header completion.
                                    completerMouvementResult.Merge(this.EcritureStrategieBase.SaisieEcrituresUIRulesBase.CompleterMouvementUIDepuisModele(ecritureCourante, mouvement, mouvementModele, modeleEcritureDescription, ecritureView.Entity.ExerciceId, new FournisseurDonneesEcritureModele(), modeleIssuEtalon, this, this.EcritureStrategieBase.SaisieEcrituresRulesBase, representationEcritureUI, representationMvtUI, FournisseurDonneesEcriture));

                                    // Every movement gets the class found for the journal,
                                    // whatever the template holds.
                                    mouvement.ClasseEcriture = resultClasseEcriture.Value;

                                    // Once a movement is locked, the entry stays locked for the
                                    // rest of the loop, because this assignment runs only while
                                    // the entry is unlocked.
                                    if (!ecritureCourante.EstVerrouillee)
                                    {
                                        ecritureCourante.EstVerrouillee = mouvement.EstVerrouille;
                                    }
                                    else
                                    {
                                        // On vide les listes TVA pour ne pas alimenter la recapitulation. Bug 92986
                                        montantTVAAdd.Clear();
                                        montantTVASoust.Clear();
                                    }

                                    // VAT keys are gathered only when the VAT recap is enabled in
                                    // the settings and the entry is still unlocked after this
                                    // movement.
                                    if (this.EstRecapTVAParametre && !ecritureCourante.EstVerrouillee)
                                    {
                                        // A movement counts for the recap only when it has both a
                                        // VAT movement type and a VAT id.
                                        if (mouvement.TypeMouvementTVA != null && !mouvement.TVAId.IsNullOrEmpty())
                                        {
                                            // A missing rate gives the literal text "null", so
                                            // movements with the same VAT id and no rate produce
                                            // identical keys.
                                            montantTVAString = mouvement.TauxTVA == null ? "null" : mouvement.TauxTVA.Value.ToStringMontantFormate();

                                            // Collected VAT goes to the add list. Every other VAT
                                            // movement type goes to the subtract list.
                                            if (mouvement.TypeMouvementTVA.Value == TypeMouvementTVA.Collecte)
                                            {
                                                montantTVAAdd.Add(mouvement.TVAId + montantTVAString);
                                            }
                                            else
                                            {
                                                montantTVASoust.Add(mouvement.TVAId + montantTVAString);
                                            }
                                        }
                                    }

                                    // Movements are kept in template order, because the loop walks
                                    // ListeMouvementModele in sequence.
                                    newMouvementList.Add(mouvement);
                                }

                                // Movement messages join the header, journal, piece-number and
                                // class messages in a single result before the duplicate warnings
                                // are removed.
                                completerEnteteEcritureResult.Merge(completerMouvementResult);

                                // BUG 93468
                                // On supprime les warnings dupliqués
                                Lanlavik.Data.BusinessResultHelperCompta.ClearDuplicatesWarnings(ref completerEnteteEcritureResult);

                                this.CheckBusinessResult(completerEnteteEcritureResult);
                                // A success is not enough on its own. A violation flagged as
                                // incorrect template parameters also keeps the built movements out
                                // of the entry.
                                if (completerEnteteEcritureResult.IsSuccess && !completerEnteteEcritureResult.HasViolations(BusinessErrorKindsCompta.Ecriture.ModeleEcriParamsIncorrects))
                                {
                                    // On ajoute les écritures.
                                    ecritureCourante.ListeMouvement.AddRange(newMouvementList);

                                    // Complète la récap TVA et ajoute prévient si elle n'est pas équilibrée
                                    completerEnteteEcritureResult.Merge(EcritureUITransformation.AlimenterRecapTVA(ecritureCourante, this.EstRecapTVAParametre, montantTVAAdd, montantTVASoust, resultClasseEcriture.Value, this.FournisseurDonneesEcriture, this.EcritureStrategieBase.SaisieEcrituresUIRulesBase));

                                    // BUG 84293
                                    if (this.CheckBusinessResult(completerEnteteEcritureResult))
                                    {
                                        // Copies the completed entity into the view. The view
                                        // properties set afterwards are applied on top of these
                                        // values.
                                        ecritureView.SetValues(ecritureCourante, true);

                                        // Sauvegarde la contrepartie avant le controle sur le droit d'accès journal maitre au cas où modèle utilise un journal maître
                                        Guid? compteContrepartie = ecritureCourante.CompteContrepartieId;

                                        // On utilise le contrôle sur le droit d'accès journal maitre car ce droit permettra de saisir dans tous les journaux de
                                        // la société
                                        // BUG 93440
                                        // Modif suite à demande utilisateur le 18/06/14 et 11042015
                                        if (this.EnteteEcritureRightType == RightType.Update)
                                        {
                                            // Représente le journal actif depuis la dernière connexion
                                            this.JournalMaitreId = ecritureCourante.JournalId;
                                        }

                                        // Pour la gestion du splitter, du basculement si editeur et de la vue XXX
                                        ecritureView.SupprimerColMtTVA = true;

                                        // Un peu tard maintenant que les actions sont dans le setter
                                        if (!compteContrepartie.IsNullOrEmpty())
                                        {
                                            // Affichage saisie contrepartie en entête (si multi uniquement)
                                            ecritureView.CompteContrepartieId = compteContrepartie;
                                        }

                                        // Permet de cacher les comptes TVA et de calculer HT.
                                        ecritureView.ModeleLieId = modeleSelectionne;

                                        // Example: two collected movements share a VAT id and
                                        // rate, so they give two identical keys and the recap may
                                        // stay empty. The add list is then non-empty while
                                        // ListeEcritureRecapTVA is empty, and the flag forces the
                                        // calculation.
                                        if (montantTVAAdd.IsNotNullOrEmpty() && (ecritureCourante.ListeEcritureRecapTVA.IsNullOrEmpty()))
                                        {
                                            // si on a plusieurs mouvements TVA avec le même Code et même Taux, la TVA n'est pas cochée car on ne peut pas faire de récapitulation. Il faut donc forcer le calcul. Cf.Bug 82639
                                            ecritureView.EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTaux = true;
                                        }

                                        // MAJ des montants totaux sans déclenchement des actions.
                                        ecritureView.InitialisationDataTotal(false);

                                        // With no movements, the current position is left
                                        // unchanged.
                                        if (ecritureView != null && ecritureView.ListeMouvement != null && ecritureView.ListeMouvement.Count > 0)
                                        {
                                            // Affichage du premier mouvement
                                            ecritureView.ListeMouvement.MoveCurrentToFirst();
                                        }

                                        // Demande de focus sur la date de la pièce
                                        if (positionnerFocusSurDtPiece && PositionnerFocusEcriture != null)
                                        {
                                            // The focus target is the piece-date column of this
                                            // entry view.
                                            PositionnementFocusEcriture positionEcriture = new PositionnementFocusEcriture(ecritureView, SaisieEcriColonneFocalisableEcriture.EcritureDatePiece);
                                            // The event is raised with this module as sender, and
                                            // subscribers do the actual focus move.
                                            PositionnerFocusEcriture(this, new PositionnerFocusEcritureEventArgs() { PositionEcriture = positionEcriture });
                                        }
                                    }
                                }
                            }
                         }                       
                    }
                }
                finally
                { 
                    // Runs on success, early exit or exception, and clears the flag only when it
                    // was actually set.
                    if (this.States.IsActive(InjectionModele))
                    {
                        this.States.Exclude(InjectionModele);
                    }

                    // Reads the movement-list module of the current item, which the Delete and
                    // Append calls may have replaced during the load.
                    if (this.CurrentItems.CurrentItem.ListeMouvement.Module.States.IsActive(InjectionModele))
                    {
                        this.CurrentItems.CurrentItem.ListeMouvement.Module.States.Exclude(InjectionModele);
                    }
                }
            }
        }

        /// <summary>
        /// The command is available only when the default commands are allowed, the display mode is
        /// neither detail edition nor editor, and the current entry is in the add state. This
        /// matches the guard at the start of ChargerEcritureDepuisModele.
        /// </summary>
        private static void ChargerModeleEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            // en saisie exceptée si affichage  prévu état édition (3) ou editeur (5)
            // BUG 94389 - Seulement possible en ajout
            e.CanExecute = e.EntityView.CommandesAccessiblesParDefaut
                             && e.EntityView.ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.DetailEdition
                             && e.EntityView.ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.Editeur
                             && e.EntityView.CurrentItems != null
                             && e.EntityView.CurrentItems.CurrentItem != null
                             && e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView.CurrentItems.CurrentItem) == EtatEcriture.EnAjout;
        }

        /// <summary>
        /// Prepares the template lookup. Standard templates and automatic creation are enabled, and
        /// results are filtered by the current master journal. When the authorized journal list is
        /// missing or cannot be loaded, the journal-type filter is left as it was.
        /// </summary>
        protected void SaisieEcrituresModuleBase_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<ModeleEcriLookupParams> e)
        {
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.Filtres.JournalId = this.JournalMaitreId;

            var result = this.EcritureStrategieBase.DonnerListeJournauxAutorises();
            if (result.IsSuccess && result.Value != null)
            {
                // Restricts the lookup to the journal types returned by
                // DonnerListeJournauxAutorises.
                e.Params.Filtres.TypesJournaux = result.Value;
            }
        }

        #endregion

        #endregion

        #region ImprimerEcritureCommand

        /// <summary>
        /// Gets ImprimerEcritureCommand
        /// </summary>
        /// <returns> ViewCommand</returns>
        public ViewCommand ImprimerEcritureCommand
        {
            get
            {
                // The command instance is stored under ImprimerEcritureCommandProperty and read
                // through GetValue.
                return GetValue<ViewCommand>(ImprimerEcritureCommandProperty);
            }
        }

        /// <summary>
        /// Evenement Execute sur ImprimerEcritureCommand
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ViewCommandExecutedEventArgs</param>
        private static void ImprimerEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // Nothing is printed when there is no current entry or when it has no piece date,
            // because the date filters need a value.
            if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null)
            {
                if (e.EntityView.CurrentItems.CurrentItem.DatePiece.HasValue)
                {
                    EcritureUI ecritureCourante = e.EntityView.CurrentItems.CurrentItem.Entity;

                    // Recherche de l'etat a editer
                    Etat etatEdition = null;
                    // The filters cover the domain of the default context, the entry's dossier and
                    // a single day, with the same start and end date. Only the four entry classes
                    // listed below are included.
                    FiltresEdition filtres = new FiltresEdition();
                    filtres.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
                    filtres.DossierId = ecritureCourante.DossierId;
                    filtres.DateDebutN = ecritureCourante.DatePiece.Value;
                    filtres.DateFinN = ecritureCourante.DatePiece.Value;
                    filtres.ListeClasseEcriture = new List<ClasseEcriture>() { ClasseEcriture.EcrituresBudgetaires, ClasseEcriture.EcrituresDiverses, ClasseEcriture.EcrituresImmobilisations, ClasseEcriture.EcrituresInternes };

                    // The parameterized client context is built from the filters converted into a
                    // work context. If this step fails, no state is looked up and the warning
                    // below is shown.
                    var resultUtiliserValeursClie = Lanlavik.Compta.Common.ApplicationParametree.Exploiter.UtiliserValeursClient.Creer(MoteurEditionComptaRules.TransformerFiltresEditionEnContexteTravail(filtres, null));

                    if (e.EntityView.CheckBusinessResult(resultUtiliserValeursClie))
                    {
                        // A state is kept only when its result passes the check and holds a value.
                        // Every other outcome leads to the warning.
                        var resultEtat = e.EntityView.ObtenirEtatPourEdition(resultUtiliserValeursClie.Value);
                        if (e.EntityView.CheckBusinessResult(resultEtat) && resultEtat.Value != null)
                        {
                            etatEdition = resultEtat.Value;
                        }
                    }

                    if (etatEdition != null)
                    {
                        // Builds the edition engine with the same filters and context used to find
                        // the state. A null engine, caused by missing forms or an unknown journal,
                        // prints nothing and shows no warning.
                        var result = e.EntityView.InitialiserMoteurEdition(etatEdition, filtres, resultUtiliserValeursClie.Value, ecritureCourante);
                        if (e.EntityView.CheckBusinessResult(result) && result.Value != null)
                        {
                            // Fermeture et re-ouverture en lecture seule de la saisie avant impression.
                            e.EntityView.LancerFermetureSaisie();
                            // The input is closed first and the engine preview is then opened. The
                            // preview result goes through the same check as the other steps.
                            e.EntityView.CheckBusinessResult(result.Value.Visualiser());
                        }
                    }
                    else
                    {
                        // Afficher message d'information
                        DialogBox.Warning("ComptaGenerale.Ecritures.EcrituresErrors.ImpressionImpossible");
                    }
                }
            }
        }

        /// <summary>
        /// Initaliser moteur edition
        /// </summary>
        /// <param name="etat">Etat pour impression</param>
        /// <param name="filtres">Filtres pour impression</param>
        /// <param name="utiliserDonneesParametrees">Données paramétrées pour le dosserir</param>
        /// <param name="ecritureCourante">Ecriture courante</param>
        /// <returns>BusinessResult</returns>
        private BusinessResult<MoteurEditionCompta> InitialiserMoteurEdition(Etat etat, FiltresEdition filtres, Lanlavik.Compta.Common.ApplicationParametree.Exploiter.UtiliserValeursBase utiliserDonneesParametrees, EcritureUI ecritureCourante)
        {
            // Value stays null unless forms are found for the state and the entry's journal is
            // loaded. The caller tests Value, not only IsSuccess.
            BusinessResult<MoteurEditionCompta> retour = new BusinessResult<MoteurEditionCompta>();

            // Récupérer état-forme pour l'état
            EtatFormeQuery queryFormeEtat = EditionsUIRules.DeterminerEtatFormeQuery(EditionsRules.DonnerIdentifiantEtat(etat), etat.Version.NumeroVersion, utiliserDonneesParametrees.ContexteSource, null, true);

            var resultEtatForme = InstanceFor<EtatFormeQueryDataProvider>(Lanlavik.Data.QueryBusinessDataProviderBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatFormeQueryDataProvider, System.Guid, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatForme, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatFormeQuery, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatFormeQuery>.Description).ChargerListeEtatFormeParQuery(queryFormeEtat, utiliserDonneesParametrees);
            retour.Merge(resultEtatForme);

            if (resultEtatForme.IsSuccess && !resultEtatForme.Value.IsNullOrEmpty())
            {
                // The state and its forms are handed to the engine together, with the forms copied
                // into a list.
                FournisseurEditionsEtatEtFormes fournisseurEditions = new FournisseurEditionsEtatEtFormes() { Etat = etat, EtatFormes = resultEtatForme.Value.ToList() };

                MoteurEditionCompta moteurEdition = new MoteurEditionCompta()
                {
                    CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
                    FournisseurEditionsEtatEtFormes = fournisseurEditions,
                    Filtres = filtres
                };

                // Charger criteres metiers
                var resultJournal = this.FournisseurDonneesEcriture.DonnerJournal(ecritureCourante.DossierId, ecritureCourante.ExerciceId, ecritureCourante.JournalId);
                retour.Merge(resultJournal);
                if (resultJournal.IsSuccess && resultJournal.Value != null)
                {
                    // The criteria narrow the edition to one entry. They select the journal by
                    // code, use the entry's creation and last-change dates as both bounds of each
                    // range, and set the entry id.
                    CriteresEditionJournaux criteresMetiersEdition = new CriteresEditionJournaux()
                    {
                        TypeSelectionJournaux = CriteresEditionTypeSelectionJx.Code,
                        Journaux = new List<string>() { resultJournal.Value.Code },
                        DateDebutCreation = ecritureCourante.DateCreation,
                        DateFinCreation = ecritureCourante.DateCreation,
                        DateDebutModification = ecritureCourante.DateDerniereModif,
                        DateFinModification = ecritureCourante.DateDerniereModif,
                        UniquementEcrituresAvecCommentaires = false,
                        UnSeulJournalParPage = true,
                        EcritureId = ecritureCourante.Id
                    };

                    moteurEdition.Criteres = criteresMetiersEdition;

                    // Parametres de rendu standards
                    ParametresRenduEdition parametreRendu = new ParametresRenduEdition()
                    {
                        CopiePDF = false,
                        NbCopie = 1,
                        Qualite = QualiteImpression.Normal
                    };
                    moteurEdition.ParametresRendu = parametreRendu;

                    // The engine prints to the default queue of the local print server.
                    moteurEdition.PrinterSettings = new PrinterSettings() { PrintQueue = System.Printing.LocalPrintServer.GetDefaultPrintQueue() };

                    // Parametres d'exportation standards
                     moteurEdition.ParametresExportation = new ParametresExportationEdition();

                    // The engine is returned only once its criteria, render, printer and export
                    // settings are all set.
                    retour.Value = moteurEdition;
                }
            }

            return retour;
        }

        /// <summary>
        /// Methode d'obtention de l'Etat pour impression
        /// </summary>
        /// <param name="utiliserDonneesParametrees">Donnees parametrees</param>
        /// <returns>BusinessResult Etat</returns>
        private BusinessResult<Etat> ObtenirEtatPourEdition(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.UtiliserValeursBase utiliserDonneesParametrees)
        {
            // Value stays null when no state, no perimeter or no establishment perimeter is found,
            // or when no state matches. The caller then shows its warning.
            BusinessResult<Etat> resultat = new BusinessResult<Etat>();

            // The state query covers journals by code, budget and internal types, over all entry
            // classes except internal budget, in the source context of the parameterized data.
            EtatQuery queryEtat = EditionsUIRules.DeterminerEtatQuery(TypeEtat.JournauxCodeBudgetInterne, ClasseEcritureEtat.TousSaufBudgetInterne, utiliserDonneesParametrees.ContexteSource, null, true);

            var resultEtatMetier = InstanceFor<EtatEditionQueryDataProvider>(Lanlavik.Data.QueryBusinessDataProviderBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatEditionQueryDataProvider, Lanlavik.Data.EntityKey, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Etat, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatQuery, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatQuery>.Description).ChargerListeEtatParQuery(queryEtat, utiliserDonneesParametrees, true);
            resultat.Merge(resultEtatMetier);

            if (resultEtatMetier.IsSuccess && !resultEtatMetier.Value.IsNullOrEmpty())
            {
                // The user's perimeters are loaded only when at least one state was found.
                var resultautorisations = this.InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription).ObtenirListePerimetre();
                resultat.Merge(resultautorisations);

                if (resultautorisations.IsSuccess && !resultautorisations.Value.IsNullOrEmpty())
                {
                    // The first perimeter of establishment type is used, and any others are
                    // ignored.
                    VuePerimetre vpse = resultautorisations.Value.FirstOrDefault(v => v.TypePerimetre == EnumPerimetre.Etablissement);

                    if (vpse != null)
                    {
                        // Picks the first state whose code equals "JNL010", ignoring case, and
                        // whose perimeter is that establishment perimeter.
                        resultat.Value = resultEtatMetier.Value.FirstOrDefault(et => string.Equals(et.Code, "JNL010", StringComparison.OrdinalIgnoreCase) && et.PerimetreId.IsEqual(vpse.Id));
                    }
                }
            }

            return resultat;
        }

        #endregion

        #region ModifierEcritureCommand

        #region Properties

        /// <summary>
        /// Gets ModifierEcritureCommand
        /// </summary>
        /// <returns> ViewCommand</returns>
        public ViewCommand ModifierEcritureCommand
        {
            get
            {
                // The command instance is stored under ModifierEcritureCommandProperty and read
                // through GetValue.
                return GetValue<ViewCommand>(ModifierEcritureCommandProperty);
            }
        }

        #endregion

        #endregion
    }
}
