/*
 * Reacts to edits on the journal entry screen: changes to the piece date, debit or credit amounts,
 * movement inserts and deletes, entry deletion, and setup of the analytic distribution. Each
 * handler passes the business decision to EcritureStrategieBase, which returns a BusinessResult.
 * The handler merges or checks that result and, on success, copies the updated EcritureUI and
 * MouvementUI objects back into their views through SetValues. The preview handlers set e.Handled
 * when a check fails. The _viderBrouillard field is reset and set by DatePieceProperty_Changing
 * and read by MiseAJourSuiteChangementDtPiece, so the date update depends on what the changing
 * check last recorded.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// La classe de base du module de saisie d'écriture
    /// </summary>
    public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
    {
        /// <summary>
        /// Méthode commune de mise à jour des écritures batarakées après changement de date
        /// </summary>
        /// <param name="e"></param>
        /// <param name="ecritureUI"></param>
        /// <param name="mouvementUI"></param>
        private void MiseAJourSuiteChangementDtPiece(UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, DateTime?> e, EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            // This rate of 1 replaces the entry's exchange rate whenever the date update reports
            // that the currency rate is not up to date.
            int tauxChangeDefaut = 1;
            // The batarakage is recomputed only for an entry still being created and linked to a
            // model. _viderBrouillard must also be false, meaning the last date check did not move
            // the entry into another fiscal year.
            bool computeBatarakage = EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem) == EtatEcriture.EnCreation && !e.EntityView.ModeleLieId.IsNullOrEmpty() && !_viderBrouillard;

            // MajDatePiece works on ecritureUI and mouvementUI, which are copied into the views
            // below. Its Value is a collection of movement ids, used further down to choose which
            // movement views to refresh.
            var onChangeDateResult = EcritureStrategieBase.MajDatePiece(ecritureUI, mouvementUI, computeBatarakage);
            // The out-of-date rate violation is found by comparing its message text with the
            // localized resource in the current culture, so the match depends on that exact
            // string.
            IEnumerable<BusinessViolation> businessViolations = onChangeDateResult.Violations.Where((BusinessViolation x) => string.Equals(x.Message, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Administrations.Devises.Devises.TauxPasAJour", CultureInfo.CurrentCulture)));
            if (businessViolations != null && businessViolations.HasElement())
            {
                // While the view is in edit, the rate is set through the property so it becomes
                // part of the edit. Otherwise SetValueWithoutEdit writes it without opening an
                // edit. This reset happens even if the check below then fails.
                if (e.EntityView.IsEditing)
                {
                    e.EntityView.TauxChange = tauxChangeDefaut;
                }
                else
                {
                    e.EntityView.SetValueWithoutEdit(EcritureUIView.TauxChangeProperty, (decimal?)tauxChangeDefaut);
                }
            }

            // Views are refreshed only when CheckBusinessResult accepts the result. Otherwise they
            // keep their previous values.
            if (e.EntityView.CheckBusinessResult(onChangeDateResult))
            {
                // The entry is copied shallowly, while the current movement gets a deep copy of
                // mouvementUI.
                e.EntityView.SetValues(ecritureUI, isDeepCopy: false);

                if (e.EntityView.ListeMouvement != null && e.EntityView.ListeMouvement.CurrentItem != null)
                {
                    e.EntityView.ListeMouvement.CurrentItem.SetValues(mouvementUI, isDeepCopy: true);
                }

                // Only movement views whose id appears in the returned collection are refreshed.
                // An empty collection skips the loop entirely.
                if (e.EntityView.ListeMouvement != null && onChangeDateResult.Value.Count > 0)
                {
                    foreach (MouvementUIView mouvementView in e.EntityView.ListeMouvement)
                    {
                        if (!onChangeDateResult.Value.Contains(mouvementView.Id))
                        {
                            continue;
                        }

                        // The movement that matches mouvementUI was already copied above, so it is
                        // skipped here.
                        if (mouvementUI != null && mouvementUI.Id.IsEqual(mouvementView.Id))
                        {
                            continue;
                        }

                        // The fresh values come from the matching movement in ecritureUI. If no id
                        // matches, that view is left unchanged.
                        MouvementUI mouvement = ecritureUI.ListeMouvement.FirstOrDefault((MouvementUI mv) => mv.Id.IsEqual(mouvementView.Id));
                        if (mouvement != null)
                        {
                            mouvementView.SetValues(mouvement, isDeepCopy: true);
                        }
                    }
                }
            }
        }

        private void DatePieceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, DateTime?> e)
        {
            // The flag is cleared on every change attempt, so it stays true only after a fiscal
            // year switch that passed every check below.
            _viderBrouillard = false;
            // An empty date has no fiscal year to check, so the handler stops there.
            if (!e.ProposedValue.HasValue)
            {
                return;
            }
            // A failed result, or a null Value, stops the handler after merging; a null Value
            // means no other fiscal year is involved. A non-null Value is the other fiscal year
            // that contains the proposed date.
            BusinessResult<Exercice> businessResult = EcritureStrategieBase.ControlerDateDansExerciceDifferent(DossierId, ExerciceId, e.ProposedValue.Value);
            e.BusinessResult.Merge(businessResult);
            if (!businessResult.IsSuccess || !(businessResult.Value != null))
            {
                return;
            }

            // The move to another fiscal year is offered only outside read mode and needs the
            // user's confirmation. In read mode, or when the user declines, the else branch adds a
            // DateHorsIntervalle error to the result instead.
            if (ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.Lecture && DialogBox.Confirm("ComptaGenerale.Ecritures.SaisieSurPieceForm.ConfirmerChangerExercice") == MessageBoxResult.OK)
            {
                bool estModificationOptions = false;
                if (EcritureStrategieBase.DonnerEtatEcriture(e.EntityView) == EtatEcriture.EnModification)
                {
                    estModificationOptions = true;
                }

                // The UI entry is converted into a business entry, with modification options when
                // the entry is already being modified. Conversion errors are shown on the entry
                // view.
                var ecritureConversionResult = EcritureUITransformation.EcritureUIVersEcriture(e.EntityView.UpdatingEntity, FournisseurDonneesEcriture, EcritureStrategieBase.SaisieEcrituresUIRulesBase, EcritureStrategieBase.SaisieEcrituresRulesBase, estModificationOptions);
                e.EntityView.CheckBusinessResult(ecritureConversionResult);
                if (ecritureConversionResult.IsSuccess && ecritureConversionResult.Value != null)
                {
                    // The copy check targets the other fiscal year's id and uses the folder's
                    // account number length and the proposed date.
                    BusinessResult copieResult = EcritureStrategieBase.ControlerCopierEcritureDupliquee(ecritureConversionResult.Value, businessResult.Value.Id, base.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, e.ProposedValue);
                    e.BusinessResult.Merge(copieResult);
                    // This tests the merged e.BusinessResult, which also holds the earlier date
                    // check. Any violation there blocks the switch.
                    if (e.BusinessResult.IsSuccess)
                    {
                        _viderBrouillard = true;
                        // On success, the other fiscal year is loaded as the current one and
                        // _viderBrouillard records the switch.
                        base.InstanceFor<ExerciceCourantDProvider>(ExerciceCourantDProvider.ExerciceCourantDProviderDescription).ChargerExerciceIdCourant(businessResult.Value.Id);
                    }
                }
            }
            else
            {
                e.BusinessResult.AddError((() => e.ProposedValue), BusinessErrorKindsCompta.Common.DateHorsIntervalle, "ComptaGenerale.Ecritures.EcrituresErrors.DateSurAutreExercice");
            }
        }

        /// <summary>
        /// State permettant de connaitre le module se charge de s'initialiser
        /// </summary>
        protected State InitialisationModule => _initialisationModule;

        protected void RafraichirVueEcritureCourante()
        {
            if (CurrentItems != null && CurrentItems.CurrentItem != null)
            {
                // The rafraichissementEcriture state is active during the refresh. The finally
                // block removes it even if the refresh throws.
                States.Include(rafraichissementEcriture);
                try
                {
                    EcritureUIView currentItem = CurrentItems.CurrentItem;
                    // PossedeDocumentAssocie is recomputed from the document list, so an empty or
                    // null list gives false.
                    if (currentItem.ListeDocumentEcriture != null && currentItem.ListeDocumentEcriture.HasElement())
                    {
                        currentItem.Entity.PossedeDocumentAssocie = true;
                    }
                    else
                    {
                        currentItem.Entity.PossedeDocumentAssocie = false;
                    }
                    // DeferRefresh wraps the view refresh.
                    using (DeferRefresh())
                    {
                        currentItem.Refresh();
                    }
                }
                finally
                {
                    States.Exclude(rafraichissementEcriture);
                }
                // Totals are forced to be rebuilt only after the refresh state is removed.
                CurrentItems.CurrentItem.InitialisationDataTotal(forcerCreation: true);
            }
            // The balance cache is cleared and the three balance properties are raised even when
            // there is no current entry.
            CacheResultatCptBalance.Clear();
            RaisePropertyChanged("SoldeCompteMouvement");
            RaisePropertyChanged("SoldeCompteContrepartie");
            RaisePropertyChanged("SoldeCompteContrepartieMensuel");
        }

        /// <summary>
        /// Retourne true si l'on doit rafraichir lecran et passer en création après la sauvegarde de l'ecriture
        /// </summary>
        /// <returns></returns>
        protected virtual bool DoitRafraichirEtPasserEnCreationApresSauvegarde()
        {
            return EcritureStrategieBase.DoitRafraichirEtPasserEnCreationApresSauvegarde(ContexteSaisieCourant);
        }

        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Forwards to the virtual hook. Its base version does nothing, so only overrides add
            // behavior after a save.
            AfterSaveExecutedInterne(sender, e);
        }

        /// <summary>
        /// Traitement interne AfterSave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void AfterSaveExecutedInterne(object sender, ExecutedEventArgs e)
        {
        }

        /// <summary>
        /// Provoque une fermeture de l'écran de saisie
        /// </summary>
        protected void LancerFermetureSaisie()
        {
            // Nothing happens when no handler is subscribed to FermerSaisie.
            FermerSaisie?.Invoke(this, EventArgs.Empty);
        }

        private void SaisieEcrituresModuleBase_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<FiltreExercice> e)
        {
            // Limits the fiscal year lookup to the current folder and to open fiscal years.
            e.Params.DossierId = DossierId;
            e.Params.EtatExercice = FiltreEtatExercice.Ouvert;
        }

        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<EcritureUIView> e)
        {
            // The check always uses the current entry and its state, not the items carried by the
            // event.
            EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem);
            BusinessResult businessResult = EcritureStrategieBase.ControlerSuppressionEcriture(CurrentItems.CurrentItem.UpdatingEntity, etatEcriture, ModuleAppelant.SaisieFinLigne);
            // On failure, the violations appear on the entry view and the deletion is cancelled.
            // On success, the result is still reported at module level.
            if (!businessResult.IsSuccess)
            {
                CurrentItems.CurrentItem.CheckBusinessResult(businessResult);
                e.Handled = true;
            }
            else
            {
                CheckBusinessResult(businessResult);
            }
        }

        private void ListeMouvementProperty_PreviewInsertItem(object sender, PreviewInsertItemEventArgs<MouvementUIView> e)
        {
            // Every link in this chain must be non-null. If one is null, no check runs and the
            // insertion goes ahead.
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement != null && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                MouvementUI mouvementUI = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
                if (mouvementUI != null)
                {
                    // Insertion is checked using the current movement's folder, fiscal year and
                    // account, and the entry's provenance.
                    BusinessResult businessResult = EcritureStrategieBase.ControlerInsertionMvt(mouvementUI.DossierId, mouvementUI.ExerciceId, mouvementUI.CompteId, CurrentItems.CurrentItem.ProvenanceEcriture);
                    if (!CheckBusinessResult(businessResult))
                    {
                        e.Handled = true;
                    }
                    else if (EstRecapTVAParametre && !States.IsActive(AjoutMouvementAutoEnCours))
                    {
                        EcritureUI updatingEntity = CurrentItems.CurrentItem.UpdatingEntity;
                        // A deep copy of the recap list is kept so the updated list can be
                        // compared with it. The view is rewritten only when
                        // EstMajRecapitulatifTvaNecessaire reports a difference.
                        List<EcritureRecapTVA> oldList = CloneableManager.DeepCopy(updatingEntity.ListeEcritureRecapTVA);
                        BusinessResult majRecapResult = EcritureStrategieBase.MajRecapitulatifTva(EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem), updatingEntity, mouvementUI, false, null, null);
                        if (CheckBusinessResult(majRecapResult) && EcritureStrategieBase.EstMajRecapitulatifTvaNecessaire(updatingEntity, oldList))
                        {
                            CurrentItems.CurrentItem.SetValues(updatingEntity, isDeepCopy: true);
                            CurrentItems.CurrentItem.InitialisationDataTotal(forcerCreation: false);
                        }
                    }
                }
            }
        }

        private void ListeMouvementProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<MouvementUIView> e)
        {
            // Every movement deletion starts with the check on whether the entry may be modified.
            BusinessResult businessResult = EcritureStrategieBase.ControlerModificationEcriture(CurrentItems.CurrentItem.UpdatingEntity);
            MouvementUI mvtPrecedent = null;
            MouvementUI mvtSupprime = null;
            if (!CurrentItems.CurrentItem.ListeMouvement.IsNullOrEmpty())
            {
                // The movement returned by RecupererMouvementSuivant for the current position is
                // passed to ControlerSuppressionMvt as mvtPrecedent.
                mvtPrecedent = RecupererMouvementSuivant(CurrentItems.CurrentItem.ListeMouvement.CurrentPosition);
            }

            if (!e.DeleteItems.IsNullOrEmpty())
            {
                // Only the first item in DeleteItems is checked, even when several movements are
                // deleted at once.
                mvtSupprime = e.DeleteItems.ElementAt(0).UpdatingEntity;
            }

            if (mvtSupprime != null)
            {
                businessResult.Merge(EcritureStrategieBase.ControlerSuppressionMvt(CurrentItems.CurrentItem.UpdatingEntity, mvtSupprime, mvtPrecedent, EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem), EcritureStrategieBase.DonnerEtatEcriture(e.DeleteItems[0])));
            }

            // On success, the result is reported and the deletion goes ahead. Otherwise, all
            // violation messages appear in a warning dialog and the deletion is cancelled.
            if (businessResult.IsSuccess)
            {
                CheckBusinessResult(businessResult);
                return;
            }

            DialogBox.Warning(businessResult.GetAllViolationMessages());
            e.Handled = true;
        }

        private void MontantCreditProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e)
        {
            ChangementCreditDebit(e, TypeMontant.Credit);
        }

        private void MontantDebitProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e)
        {
            ChangementCreditDebit(e, TypeMontant.Debit);
        }

        private void ChangementCreditDebit(UpdatablePropertyChangedEventArgs<MouvementUI, MouvementUIView, decimal?> e, TypeMontant typeMontant)
        {
            // The view is marked as having a changed debit or credit amount before any check runs,
            // so the mark stays even if the update fails.
            e.EntityView.EstMontantDebitCreditChanged = true;
            MouvementUI mouvementUI = e.EntityView.UpdatingEntity;
            EcritureUI ecritureUI = CurrentItems.CurrentItem.UpdatingEntity;
            EtatEcriture etat = EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem);
            // VAT is handled only for a movement that is not being added and has both a VAT id and
            // a VAT rate.
            bool avecTva = !e.EntityView.IsAdding && !mouvementUI.TVAId.IsNullOrEmpty() && mouvementUI.TauxTVA.HasValue;
            BusinessResult businessResult = new BusinessResult();
            // The currency precision is needed for the amount update. If it cannot be obtained,
            // the else branch shows the error on the movement view and nothing is updated.
            BusinessResult<short> precisionDeviseResult = EcritureStrategieBase.DonnerPrecisionDevise(ecritureUI.DeviseId);
            businessResult.Merge(precisionDeviseResult);
            if (businessResult.IsSuccess)
            {
                // MajChangementMtDebitCredit works on ecritureUI and mouvementUI. When it
                // succeeds, the entry view gets a shallow copy and the movement view a deep copy.
                businessResult.Merge(EcritureStrategieBase.MajChangementMtDebitCredit(etat, avecTva, CurrentItems.CurrentItem.SupprimerColMtTVA, ecritureUI, mouvementUI, typeMontant, precisionDeviseResult.Value, null, null, ContexteSaisieCourant.ModeAffichage));
                if (businessResult.IsSuccess)
                {
                    CurrentItems.CurrentItem.SetValues(ecritureUI, isDeepCopy: false);
                    e.EntityView.SetValues(mouvementUI, isDeepCopy: true);
                    if (avecTva)
                    {
                        businessResult.Merge(MettreAJourRecapTVASuiteChangementMontantMouvement(ecritureUI, etat));
                    }
                }

                // Violations are shown even when the result succeeded, so warnings from the update
                // or from the VAT recap still reach the user.
                if (businessResult.HasViolations())
                {
                    UIBusinessResultHelper.ShowViolations(businessResult);
                }
            }
            else
            {
                e.EntityView.CheckBusinessResult(businessResult);
            }
        }

        /// <summary>
        /// Met à jour la récap de TVA après changement du montant du mouvement
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <param name="etat"></param>
        private BusinessResult MettreAJourRecapTVASuiteChangementMontantMouvement(EcritureUI ecritureUI, EtatEcriture etat)
        {
            BusinessResult businessResult = new BusinessResult();
            BusinessResult<bool> afficherRecapResult = EcritureStrategieBase.EstRecapTvaAAfficherSelonParamEtEcriture(ecritureUI, etat == EtatEcriture.EnModification);
            businessResult.Merge(afficherRecapResult);
            // Nothing is refreshed unless the settings and the entry both call for the VAT recap
            // to be shown.
            if (businessResult.IsSuccess && afficherRecapResult.Value)
            {
                // A non-empty recap view is first emptied with an empty list, then loaded with the
                // entity's recap lines, and totals are rebuilt.
                if (!CurrentItems.CurrentItem.ListeEcritureRecapTVA.IsNullOrEmpty())
                {
                    CurrentItems.CurrentItem.ListeEcritureRecapTVA.SetValues(new List<EcritureRecapTVA>(), isDeepCopy: false);
                }

                CurrentItems.CurrentItem.ListeEcritureRecapTVA.SetValues(ecritureUI.ListeEcritureRecapTVA, isDeepCopy: false);
                CurrentItems.CurrentItem.InitialisationDataTotal(forcerCreation: false);
                // For a model-linked entry, a different movement count means the recap update
                // changed the movements. For example, 3 rows in the view against 4 in the entity
                // trigger a deep copy of the whole list and another totals rebuild.
                if (!CurrentItems.CurrentItem.ModeleLieId.IsNullOrEmpty() && CurrentItems.CurrentItem.ListeMouvement.Count != ecritureUI.ListeMouvement.Count)
                {
                    CurrentItems.CurrentItem.ListeMouvement.SetValues(ecritureUI.ListeMouvement, isDeepCopy: true);
                    CurrentItems.CurrentItem.InitialisationDataTotal(forcerCreation: false);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Lance le contrôle métier de modification analytique à l'ouverture de l'édition ou pendant l'affichage de la saisie des mouvements analytiques
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActiviteControl_PreviewEditOrOpen(object sender, SaisieRepartitionInitializeEventArgs e)
        {
            // Events raised for other modules are ignored by comparing the event's module with
            // this instance.
            if (!object.Equals(e.ContexteModule, this))
            {
                return;
            }

            // Setting Handled when the check fails stops the analytic edit or display from going
            // on.
            e.Handled = !ControlerModificationAnalytique();
        }

        /// <summary>
        /// Lance le contrôle métier de modification analytique à l'ouverture de l'édition ou pendant l'affichage de la saisie des mouvements analytiques
        /// </summary>
        public virtual bool ControlerModificationAnalytique()
        {
            // The check runs only for an entry being modified that has a current movement. In
            // every other case the method returns true.
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeMouvement != null && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null && EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem) == EtatEcriture.EnModification)
            {
                BusinessResult businessResult = EcritureStrategieBase.ControlerModifAnalytique(CurrentItems.CurrentItem.UpdatingEntity, CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity);
                if (!CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CheckBusinessResult(businessResult))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Méthode pour gérer les arguments pour la saisie des répartitions analytiques
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActiviteControl_SaisieRepartitionInitialized(object sender, SaisieRepartitionInitializeEventArgs e)
        {
            // Events raised for other modules are ignored in the same way as in the preview
            // handler.
            if (!object.Equals(e.ContexteModule, this))
            {
                return;
            }

            if (e.DataContext != null)
            {
                if (e.DataContext is MouvementUIView mvt)
                {
                    // The amount to distribute comes from the movement's debit, credit, both
                    // quantities and amount precision, passed with the constant 3.
                    e.Contexte.TotalARepartir = RepartitionAnalytiqueRules.CalculerTotalARepartirMouvement(mvt.MontantDebit, mvt.MontantCredit, mvt.Quantite1, mvt.Quantite2, mvt.PrecisionMontant, 3);
                    e.Contexte.PrecisionDevise = mvt.PrecisionMontant;
                    // When the distribution is opened from entry on a movement with no debit,
                    // credit or quantity, the event is marked handled.
                    // OuvrirAffectationAnalytiqueFinLigne is set on the movement instead.
                    if (e.EstProvenanceSaisie && !mvt.MontantDebit.HasValue && !mvt.MontantCredit.HasValue && !mvt.Quantite1.HasValue && !mvt.Quantite2.HasValue)
                    {
                        e.Handled = true;
                        mvt.OuvrirAffectationAnalytiqueFinLigne = true;
                    }
                }
            }
        }
    }
}
