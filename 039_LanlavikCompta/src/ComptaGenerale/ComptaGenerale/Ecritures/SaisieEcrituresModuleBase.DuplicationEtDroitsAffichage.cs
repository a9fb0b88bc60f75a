/*
 * Handles several commands of the journal-entry input module and computes the display rights its
 * screen binds to. The commands are: opening an entry search prefilled from the current movement,
 * duplicating the current entry into a new edit dialog, opening an asset disposal, and viewing an
 * account's comments. The static command handlers reach the module through e.EntityView. Most
 * right properties follow one pattern: ask EcritureStrategieBase or MouvementStrategieBase for a
 * BusinessResult, pass it to CheckBusinessResult, then return its Value. DependOn attributes list
 * the paths a property or command depends on, such as the current entry, the current movement and
 * their ids.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Rights;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Host;
    using Windows = Lanlavik.Windows;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Ecritures;
    using ApplicationResources = Lanlavik.ApplicationResources;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
    using Lanlavik.Windows.Input;

    /// <summary>
    ///  SaisieEcrituresModuleBase
    /// </summary>
    public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.EcritureUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresModuleBaseManager>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.ISaisieEcrituresModule, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule, Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule
    {
        #region Ouvrir Rechercher ecriture depuis select mouvement de tiers
        /// <summary>
        /// Ouvrir la recherche d'écritures pour saisir le tiers
        /// </summary>
        private static void OuvrirRechercheDepuisMvtCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // The rights check comes first: without the RechercheEcriture right, only an error
            // message is shown and nothing else in the handler runs.
            if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.RechercheEcriture))
            {
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresModuleBaseErrors.MsgErreurDroit", System.Windows.MessageBoxButton.OK);
                return;
            }
            // Each link of the chain is tested because the handler later reads the debit and
            // credit of the current movement. A missing view, entry, movement list or current
            // movement shows a message and stops here.
            if (e.EntityView == null || e.EntityView.CurrentItems == null || e.EntityView.CurrentItems.CurrentItem == null || e.EntityView.CurrentItems.CurrentItem.ListeMouvement == null ||
                e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem == null)
            {
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresModuleBaseErrors.MsgAucunMouvementRecherche", System.Windows.MessageBoxButton.OK);
                return;
            }
            ContexteConsultationRechEcri contexteRechEcri = new ContexteConsultationRechEcri();
            // Loads the exercise for the dossier of the default UI context and the view's
            // ExerciceId. The search period and the amount are taken from it only when the load
            // succeeds.
            BusinessResult<Exercice> exereturnByBR =
                e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, e.EntityView.ExerciceId);
            e.EntityView.CheckBusinessResult(exereturnByBR);
            // If the load fails or returns no exercise, the search context keeps its default dates
            // and amount, but the search form still opens below.
            if (exereturnByBR.IsSuccess == true && exereturnByBR.Value != null)
            {
                contexteRechEcri.DateDebutConsultation = exereturnByBR.Value.DtDeb;
                contexteRechEcri.DateFinConsultation = exereturnByBR.Value.DtFin;
                // Debit takes precedence over credit. For example, debit 120 with credit null
                // gives 120, and debit null with credit 80 gives 80. When both are null,
                // montantMvt has no value and Montant is left unset.
                decimal? montantMvt = (e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit != null) ? e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantDebit : e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit;
                if (montantMvt.HasValue)
                {
                    contexteRechEcri.Montant = montantMvt.Value;
                }

            }
            // This flag is set whatever the outcome of the exercise load, so it also holds when
            // the dates could not be filled.
            contexteRechEcri.EstAppliquerAOuverture = true;
            ContexteInformationRechEcri recherchecontexte = new ContexteInformationRechEcri(contexteRechEcri);
            // The search form is opened through the proxy's shared Instance, with the context
            // wrapped in a ContexteInformationRechEcri.
            ConsultationRechEcriFormProxy.Instance.Show(recherchecontexte);
        }
        #endregion

        #region Dupliquer l'écriture courante
        /// <summary>
        /// Gestion de la propriété DupliquerEcritureCommand
        /// </summary>
        public ViewCommand DupliquerEcritureCommand
        {
            get
            {
                // Reads the command registered under DupliquerEcritureCommandProperty.
                return this.GetValue(SaisieEcrituresModuleBase.DupliquerEcritureCommandProperty);
            }
        }

        /// <summary>
        /// Traitement de la propriété DupliquerEcritureCommandProperty lors de l'exécution.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement</param>
        /// <param name="e">Les paramètres de l'événement</param>
        private static void DupliquerEcritureCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // Duplication is refused only when both conditions hold, consultation mode and
            // read-only. Consultation that is not read-only passes through.
            if (e.EntityView.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.EnConsultation
                && e.EntityView.ContexteSaisieCourant.EnLectureSeule)
            {
                Windows.DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieSurPieceModuleErrors.MsgModificationImpossible"));
                return;
            }

            // estEcritureProvenanceEP6 becomes true only when the strategy reports the current
            // item as EtatEcriture.EnModification. Its only use is as the last argument of
            // EcritureUIVersEcriture below.
            bool estEcritureProvenanceEP6 = false;
            if (e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView.CurrentItems.CurrentItem) == EtatEcriture.EnModification)
            {
                estEcritureProvenanceEP6 = true;
            }
            // The later steps work on the copy returned by DeepCopy, so the recap TVA completion
            // and the conversion receive ecritureUI rather than the current item's entity.
            EcritureUI ecritureUI = CloneableManager.DeepCopy(e.EntityView.CurrentItems.CurrentItem.Entity);

            
            // Contrepartie recap TVA
            if (!EnumerableHelper.IsNullOrEmpty(ecritureUI.ListeMouvement) && !EnumerableHelper.IsNullOrEmpty(ecritureUI.ListeEcritureRecapTVA))
            {
                // Runs only when the copy has both movements and recap TVA lines. AjoutFinListe is
                // the negation of EstDernierMvtDeContrepartie, and libellés are generated for the
                // added movements. Any failure goes through CheckBusinessResult, and the
                // duplication continues.
                ParamGenerationMvtUIDepuisRecapTVA param = new ParamGenerationMvtUIDepuisRecapTVA 
                { 
                    AjoutFinListe = !e.EntityView.EcritureStrategieBase.EstDernierMvtDeContrepartie(ecritureUI), 
                    GenerationLibelle = true 
                };
                e.EntityView.CheckBusinessResult(e.EntityView.CompleterListeMouvementAvecRecapTVA(ecritureUI, param));
            }

            // Converts the UI copy into an Ecriture using the data provider and the UI and
            // business rule sets of the strategy. Everything after this needs both a success and a
            // non-null value.
            BusinessResult<Ecriture> returnByBR = EcritureUITransformation.EcritureUIVersEcriture(ecritureUI
                                                                                                , e.EntityView.FournisseurDonneesEcriture
                                                                                                , e.EntityView.EcritureStrategieBase.SaisieEcrituresUIRulesBase
                                                                                                , e.EntityView.EcritureStrategieBase.SaisieEcrituresRulesBase
                                                                                                , estEcritureProvenanceEP6);

            if (returnByBR.IsSuccess && returnByBR.Value != null)
            {
                e.EntityView.CheckBusinessResult(returnByBR);

                // The monthly-entry journal check uses the dossier, exercise and journal ids of
                // the converted entry, not those of the view.
                BusinessResult<bool> estJournalSaisieMensuelle = e.EntityView.EcritureStrategieBase.EstJournalSaisieMensuelle(returnByBR.Value.DossierId, returnByBR.Value.EcritureInfosBase.ExerciceId, returnByBR.Value.EcritureInfosBase.JournalId);
                e.EntityView.CheckBusinessResult(estJournalSaisieMensuelle);

                if (estJournalSaisieMensuelle.IsSuccess)
                {
                    BusinessResult<bool> estProvenanceSaisieMensuelle = e.EntityView.EcritureStrategieBase.EstProvenanceSaisieMensuelle(returnByBR.Value.EcritureInfosBase.ProvenanceEcriture);
                    e.EntityView.CheckBusinessResult(estProvenanceSaisieMensuelle);

                    // Duplication only proceeds when both checks succeeded and both returned
                    // false: the journal is not a monthly-entry journal and the provenance is not
                    // monthly entry. In any other case, nothing further happens beyond what
                    // CheckBusinessResult reports.
                    if (estProvenanceSaisieMensuelle.IsSuccess && !estJournalSaisieMensuelle.Value
                        && !estProvenanceSaisieMensuelle.Value)
                    {
                        #region Duplication écriture
                        
                        // DupliquerEcriture receives the converted entry, the account number
                        // length of the current dossier, and the collaborator code from the
                        // default UI context.
                        BusinessResult<Ecriture> returnEcriture = e.EntityView.EcritureStrategieBase.DupliquerEcriture(returnByBR.Value
                            , e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte
                            , UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur);

                        e.EntityView.CheckBusinessResult(returnEcriture);
                        if (returnEcriture.IsSuccess && returnEcriture.Value != null)
                        {
                            BusinessResult<ParamSaisieEcritures> paramSaisieEcritures = e.EntityView.FournisseurDonneesEcriture.DonnerParamEcriture();
                            e.EntityView.CheckBusinessResult(paramSaisieEcritures);
                            // The warning appears only when the DatesEcheances parameter is true
                            // and at least one movement has a non-empty due-date list. It uses an
                            // OK button only, and the duplicate is opened afterwards in every
                            // case.
                            if (paramSaisieEcritures.IsSuccess && paramSaisieEcritures.Value != null && paramSaisieEcritures.Value.DatesEcheances == true)
                            {
                                // The due dates are checked on returnByBR.Value, the converted
                                // source entry, not on the duplicate in returnEcriture.
                                if (returnByBR.Value.ListeMouvement.Any(m => m.ListeEcheanceMouvement != null && m.ListeEcheanceMouvement.HasElement()))
                                {
                                    DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.EcrituresErrors.DuplicationSupEch"), System.Windows.MessageBoxButton.OK);
                                }
                            }

                            // FermerSaisie is raised only if it has subscribers, and it is raised
                            // before the duplicate's dialog is shown.
                            if (e.EntityView.FermerSaisie != null)
                            {
                                e.EntityView.FermerSaisie(e.EntityView, System.EventArgs.Empty);
                            }

                            // The backing field _contexteSaisieCourant is set to EnModification
                            // directly. The duplicate is then shown in the same mode through
                            // SaisieEcrituresFormManager.ShowDialog.
                            e.EntityView._contexteSaisieCourant.ModeAffichage = ModeAffichageSaisieEcriture.EnModification;
                            SaisieEcrituresFormManager.ShowDialog(returnEcriture.Value, ModeAffichageSaisieEcriture.EnModification);
                        }
                        #endregion
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Gestion de la propriété OuvrirCessionImmoCommand
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit")]
        public ViewCommand OuvrirCessionImmoCommand
        {
            get
            {
                // Reads the command registered under OuvrirCessionImmoCommandProperty. The
                // DependOn attributes tie it to the current entry, the current movement, its
                // account and its credit amount.
                return this.GetValue(SaisieEcrituresModuleBase.OuvrirCessionImmoCommandProperty);
            }
        }

        /// <summary>
        /// Executable only when the module's commands are accessible by default and
        /// OuvrirCessionPossible returns true.
        /// </summary>
        private static void OuvrirCessionImmoCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<SaisieEcrituresModuleBase> e)
        {
            e.CanExecute = e.EntityView.CommandesAccessiblesParDefaut && e.EntityView.OuvrirCessionPossible();
        }

        private static void OuvrirCessionImmoCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // Passes false, so this command opens the disposal without the confirmation dialog.
            e.EntityView.OuvertureCessionImmo(false);
        }

        /// <summary>
        /// Autorise l'ouverture de cession par le module interop
        /// </summary>
        private bool OuvrirCessionPossible()
        {
            // Both conditions are required: interop must be authorised and
            // CessionImmoCommandRightType must be exactly Update. Any other right type makes this
            // false.
            return ApplicationHelper.EstInteropAutorise && this.CessionImmoCommandRightType == RightType.Update;
        }

        /// <summary>
        /// Expects a current entry with a current movement, since both are dereferenced without
        /// checks. An already completed disposal on the movement returns at once, so calling this
        /// again does not start a second one.
        /// </summary>
        protected virtual void OuvertureCessionImmo(bool afficherMessageConfirmation)
        {
            if ((this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstCessionImmoRealisee == true))
            {
                return;
            }

            // With confirmation requested, any answer other than OK cancels. Without it, the
            // DialogBox.Confirm call is skipped entirely.
            if (afficherMessageConfirmation && DialogBox.Confirm("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmCessionImmo") != MessageBoxResult.OK)
            {
                return;
            }

            // Hands the UpdatingEntity of the movement and of the entry to the strategy.
            // EstCessionImmoRealisee is set only when CheckBusinessResult returns true, so a later
            // call after a failure tries again.
            BusinessResult returnBR = this.EcritureStrategieBase.LancerOuvertureCessionImmo(this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity, this.CurrentItems.CurrentItem.UpdatingEntity);
            if (this.CheckBusinessResult(returnBR))
            {
                this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EstCessionImmoRealisee = true;
            }
        }
        #region Propriété VisualiserCptCommentaireCommand
        /// <summary>
        /// Gestion de la propriété VisualiserCptCommentaireCommand
        /// </summary>
        public ViewCommand VisualiserCptCommentaireCommand
        {
            get
            {
                return this.GetValue(SaisieEcrituresModuleBase.VisualiserCptCommentaireCommandProperty);
            }
        }

        /// <summary>
        /// Traitement de la propriété VisualiserCptCommentaireCommandProperty lors de l'exécution.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement</param>
        /// <param name="e">Les paramètres de l'événement</param>
        private static void VisualiserCptCommentaireCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieEcrituresModuleBase> e)
        {
            // The parameter is filled only when the entry list is non-empty, an entry is current,
            // its movement list is non-empty and a movement is current. In any other case it is
            // replaced by null before the dialog opens.
            ParamConsultCptCommentaire param = new ParamConsultCptCommentaire();
            if (!EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItems) && e.EntityView.CurrentItems.CurrentItem != null &&
                !EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.ListeMouvement) && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                param.DossierId = e.EntityView.CurrentItems.CurrentItem.DossierId;
                param.ExerciceId = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.ExerciceId;
                param.CompteId = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId;
                // Contexte is the module itself, passed along with the dossier, exercise and
                // account of the current movement.
                param.Contexte = e.EntityView;
            }
            else
            {
                param = null;
            }
            // The comment dialog is always shown, with null param in the fallback case, and with
            // only a Cancel button.
            ConsultationCptCommentaireProxy.Instance.ShowDialog(param, DialogHostButton.Cancel);
        }
        #endregion
        #region Gestion des droits d'affichage
        /// <summary>
        /// Gestion du droit d'affichage du journal libellé.
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType JournalLibelleRightType
        {
            get
            {
                // Value is returned whether or not the result succeeded, and CheckBusinessResult
                // is relied on to report a failure.
                BusinessResult<RightType> returnByBR = this.EcritureStrategieBase.DonnerDroitsJournalLibelle();
                this.CheckBusinessResult(returnByBR);
                return returnByBR.Value;
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage du journal code.
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType JournalCodeRightType
        {
            get
            {
                // Accessible maps to visible and any other journal display mode maps to not
                // visible. Value is read directly, without CheckBusinessResult.
                return RightTypeHelper.VisibilityToRightType(this.EcritureStrategieBase.DonnerModeAffichageJournal().Value == ModeAffichageJournal.Accessible);
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage du journal maitre
        /// </summary>
        public RightType JournalMaitreRightType
        {
            get
            {
                // The master journal is passed as read-only in the three modification modes,
                // EnModificationGAP, EnModification and EnModificationDDF. In every other mode it
                // is passed as editable.
                return RightTypeHelper.ReadOnlyToRightType(this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.EnModificationGAP
                                                            || this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.EnModification
                                                            || this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.EnModificationDDF);
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage de la commande ValiderEcriture.
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public virtual RightType ValiderEcritureCommandRightType
        {
            get
            {
                // Mirrors SolderEcritureCommandRightType exactly. The property is virtual, so a
                // derived module can give validation its own right.
                return this.SolderEcritureCommandRightType;
            }
        }
        /// <summary>
        /// Gestion du droit d'affichage de la commande Supprimer.
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType SupprimerEcritureCommandRightType
        {
            get
            {
                // Hidden in consultation mode and Update in every other mode, with no rights check
                // involved.
                if (this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.EnConsultation)
                {
                    return RightType.Hidden;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage du compte libellé.
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType CompteLibelleRightType
        {
            get
            {
                // Same pattern as the journal libellé, but asked of the movement strategy.
                BusinessResult<RightType> returnByBR = this.MouvementStrategieBase.DonnerDroitsCompteLibelle();
                this.CheckBusinessResult(returnByBR);
                return returnByBR.Value;
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage du qualifiant
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType QualifiantRightType
        {
            get
            {
                BusinessResult<RightType> returnByBR = this.MouvementStrategieBase.DonnerDroitsQualifiant();
                this.CheckBusinessResult(returnByBR);
                return returnByBR.Value;
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage du mouvement.
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.JournalId")]
        [DependOn("CurrentItems.CurrentItem.DatePiece")]
        public RightType MouvementRightType
        {
            get
            {
                BusinessResult<RightType> returnByBR;
                // With no current entry, the strategy is called with a null journal and a null
                // date, so it still decides the right. The DependOn attributes re-evaluate this
                // property when the position, journal or piece date changes.
                if (this.CurrentItems.CurrentItem == null)
                {
                    returnByBR = this.EcritureStrategieBase.AfficherMouvement(null, null);
                }
                else
                {
                    returnByBR = this.EcritureStrategieBase.AfficherMouvement(this.CurrentItems.CurrentItem.JournalId, this.CurrentItems.CurrentItem.DatePiece);
                }
                
                this.CheckBusinessResult(returnByBR);
                return returnByBR.Value;
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage du Libellé pièce.
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType LibellePieceRightType

        {
            get
            {
                // Starts at Hidden and calls DonneDroitLibellePiece through an
                // ISaisieEcrituresModule reference to this module.
                RightType result = RightType.Hidden;
                ISaisieEcrituresModule saisieECrituresModuleBase = this;
                if (saisieECrituresModuleBase != null)
                {
                    result = saisieECrituresModuleBase.DonneDroitLibellePiece();
                }

                return result;
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage du numéro facture.
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType NumeroFactureRightType
        {
            get
            {
                // Same pattern as the other strategy-based rights: the result is checked, then its
                // Value is returned.
                BusinessResult<RightType> returnByBR = this.EcritureStrategieBase.AfficherNumeroFacture();
                this.CheckBusinessResult(returnByBR);
                return returnByBR.Value;
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage de la date pièce
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType DateFactureRightType
        {
            get
            {
                // Starts at Hidden and calls DonneDroitDateFacture through an
                // ISaisieEcrituresModule reference to this module.
                RightType result = RightType.Hidden;
                ISaisieEcrituresModule saisieECrituresModuleBase = this;
                if (saisieECrituresModuleBase != null)
                {
                    result = saisieECrituresModuleBase.DonneDroitDateFacture();
                }

                return result;
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage du type de document.
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType TypeDocumentRightType
        {
            get
            {
                // The type-of-document right comes from the entry strategy, with the same
                // check-then-return pattern.
                BusinessResult<RightType> returnByBR = this.EcritureStrategieBase.DonnerDroitsAffichageTypeDocument();
                this.CheckBusinessResult(returnByBR);
                return returnByBR.Value;
            }
        }

        /// <summary>
        /// Gestion droit Ouvrir Consultation GrandLivre
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        public RightType ConsulterGrandLivreRightType
        {
            get
            {
                // Depends only on the ConsultationGrandLivre feature right: Update when it is
                // granted, Hidden otherwise, never read-only.
                if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre))
                {
                    return RightType.Update;
                }
                return RightType.Hidden;
            }

        }
        #endregion

        /// <summary>
        /// Gestion du droit d'affichage du mouvement Jour
        /// </summary>
        /// <value>La nouvelle valeur .</value>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ProvenanceEcriture")]
        [DependOn("CurrentItems.CurrentItem.DossierId")]
        [DependOn("CurrentItems.CurrentItem.ExerciceId")]
        [DependOn("CurrentItems.CurrentItem.JournalId")]
        [DependOn("JournalMaitreId")]
        public RightType JourMouvementRightType
        {
            get
            {
                BusinessResult<RightType> returnByBR = new BusinessResult<RightType>();
                // Hidden is decided locally, without calling the strategy, when there is no
                // current entry or any of its dossier, exercise or journal ids is null or empty.
                // For example, a new entry with no journal chosen yet hides the day column.
                if (this.CurrentItems == null || this.CurrentItems.CurrentItem == null || GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.DossierId) || GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.ExerciceId) || GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.JournalId))
                {
                    returnByBR.Value = RightType.Hidden;
                }
                else
                {
                    returnByBR = this.EcritureStrategieBase.AfficherJourMouvement(this.CurrentItems.CurrentItem.ProvenanceEcriture, this.CurrentItems.CurrentItem.DossierId, this.CurrentItems.CurrentItem.ExerciceId, this.CurrentItems.CurrentItem.JournalId);
                    this.CheckBusinessResult(returnByBR);
                }
                // In the hidden case the result was created locally, so it is returned without
                // CheckBusinessResult.
                return returnByBR.Value;
            }
        }

        /// <summary>
        /// Gestion du droit d'affichage de la grille d'écriture de destination.
        /// </summary>
        /// <value> Fonction du paramétrage des masques de saisies
        /// (type de compta, sens d'effet de commerce et écritures issues de paiements/relevés).
        /// </value>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.JournalId")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeMouvement.Count")]
        [DependOn("CurrentItems.CurrentItem.ListeEcritureRecapTVA.IsEmpty")]
        public bool EstRecapTVAAAfficher
        {
            get
            {
                bool estRecapTVAAAfficher = false;
                // Stays false unless recap TVA is parameterised, the entry list is non-empty, an
                // entry is current and it has an input mask.
                if (this.EstRecapTVAParametre && !EnumerableHelper.IsNullOrEmpty(this.CurrentItems) &&
                    this.CurrentItems.CurrentItem != null)
                {
                    if (this.CurrentItems.CurrentItem.MasqueSaisieEcriture.HasValue)
                    {
                        if (this.CurrentItems.CurrentItem.MasqueSaisieEcriture.HasValue)
                        {
                            // The strategy is asked only when the entry has no linked model, or
                            // its linked model does not have several VAT movements with the same
                            // code and rate.
                            if (GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.ModeleLieId) || !this.CurrentItems.CurrentItem.EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTaux)
                            {
                                // Passes the UpdatingEntity, whether the entry is in
                                // EnModification state, and the mask value. The answer is used
                                // only when CheckBusinessResult returns true, otherwise the
                                // property stays false.
                                BusinessResult<bool> meta = this.EcritureStrategieBase.EstRecapTvaAAfficherSelonEcriture(this.CurrentItems.CurrentItem.UpdatingEntity,this.EcritureStrategieBase.DonnerEtatEcriture(this.CurrentItems.CurrentItem) == EtatEcriture.EnModification, this.CurrentItems.CurrentItem.MasqueSaisieEcriture.Value);
                                if (this.CheckBusinessResult(meta))
                                {
                                    estRecapTVAAAfficher = meta.Value;
                                }
                            }
                        }
                    }
                }
                return estRecapTVAAAfficher;
            }
        }
    }
}
