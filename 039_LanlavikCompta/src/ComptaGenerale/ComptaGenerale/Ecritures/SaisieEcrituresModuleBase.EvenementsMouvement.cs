/*
 * Handles the events of a movement line inside the accounting entry being entered: setting up a
 * new movement, validating it, acting after validation and deleting it. SetDefaultValues fills the
 * new movement through EcritureStrategieBase and can create an automatic counterpart movement.
 * Validating checks lettering and analytics. Validated and Delete recompute the TVA recap of the
 * current entry and write it back into CurrentItems.CurrentItem. Almost every branch is gated by
 * flags in States, and the handlers share the fields _mvtTvaEclatement, _annulerValidation,
 * _listeEcrituresChargeesId and CacheResultatCptBalance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public abstract partial class SaisieEcrituresModuleBase
    {
        /// <summary>
        /// Traite le récapitulatif TVA
        /// </summary>
        private void TraiterRecapitulatifTva(AddItemEventArgs<MouvementUIView> e)
        {
            // Works on the editable entity of the current entry, so CurrentItems.CurrentItem must
            // be set when this handler runs.
            EcritureUI ecritureUI = CurrentItems.CurrentItem.UpdatingEntity;
            bool enAjout = false;
            // enAjout starts false and is passed by ref, so the call can change it; its final
            // value helps decide below whether TVA lines are synchronised.
            MouvementUI mvtUI = DonnerMouvementUIEnCours(e.NewItem, ref enAjout);
            if (mvtUI != null)
            {
                // Before the recap is recomputed, the amounts saved for a TVA split in progress
                // are put back on the matching movement.
                AffecterMontantMouvementTvaEclatement(mvtUI);

                // The recap list is snapshotted before the update so
                // EstMajRecapitulatifTvaNecessaire can compare old and new lists, and the view is
                // only rewritten when they differ.
                var copieListEcritureRecap = ecritureUI.ListeEcritureRecapTVA.DeepCopy();

                // Synchronisation is off while a TVA split is running or when the movement is
                // being added; for example, with EclatementMvtTvaEnCours active the value is
                // false.
                var syncronisationLigneTVA = !(States.IsActive(EclatementMvtTvaEnCours) || enAjout);
                BusinessResult result = EcritureStrategieBase.MajRecapitulatifTva(EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem), ecritureUI, mvtUI, syncronisationLigneTVA);
                if (CheckBusinessResult(result) && EcritureStrategieBase.EstMajRecapitulatifTvaNecessaire(ecritureUI, copieListEcritureRecap))
                {
                    // The updated entry is pushed back into the view and the totals are
                    // recomputed, only when the update succeeded and changed the recap.
                    CurrentItems.CurrentItem.SetValues(ecritureUI);
                    CurrentItems.CurrentItem.InitialisationDataTotal(false);
                }
            }
        }

        private void AffecterMontantMouvementTvaEclatement(MouvementUI mouvementUI)
        {
            // Nothing is copied unless the movement has the same Id as the saved split movement
            // and the split state is active; Object.Equals also compares two null Ids as equal.
            if (_mvtTvaEclatement != null && Object.Equals(mouvementUI.Id, _mvtTvaEclatement.Id) && States.IsActive(EclatementMvtTvaEnCours))
            {
                mouvementUI.MontantCredit = _mvtTvaEclatement.MontantCredit;
                mouvementUI.MontantDebit = _mvtTvaEclatement.MontantDebit;
                mouvementUI.MontantCreditDevise = _mvtTvaEclatement.MontantCreditDevise;
                mouvementUI.MontantDebitDevise = _mvtTvaEclatement.MontantDebitDevise;
                mouvementUI.MontantHT = _mvtTvaEclatement.MontantHT;
                mouvementUI.MontantTVACredit = _mvtTvaEclatement.MontantTVACredit;
                mouvementUI.MontantTVADebit = _mvtTvaEclatement.MontantTVADebit;
            }
        }

        private void MouvementUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<MouvementUI, MouvementUIView> e)
        {
            // Skipped entirely while a duplication or model is being initialised, so the copied
            // movement keeps the values it was given.
            if (!States.IsActive(InitialisationDuplicationOuModeleEnCours))
            {
                // The handler is subscribed only for the duration of this method; the finally
                // block unsubscribes it, even after the early return or an exception, so
                // subscriptions do not pile up across calls.
                EcritureStrategieBase.SaisieEcrituresRulesBase.EtatEnCoursEvent += SaisieEcrituresRulesBase_EtatEnCoursEvent;
                try
                {
                    bool estModif = false;
                    var items = CurrentItems.CurrentItem;

                    // When there is no current item, the entry view that owns the movement is used
                    // instead.
                    if (items == null && e.EntityView.ParentView != null && e.EntityView.ParentView is EcritureUIView)
                    {
                        items = (EcritureUIView)e.EntityView.ParentView;
                    }

                    // Defaults to a successful result with value false, so when the counterpart
                    // check below is not run, setup goes on without a counterpart.
                    BusinessResult<bool> isContrePartieAutoPossibleBr = new BusinessResult<bool> { Value = false };

                    EcritureUI currentEcriture = items.UpdatingEntity;

                    // The automatic counterpart is considered only for an entry being added that
                    // already has more than one movement, with auto validation enabled, no
                    // automatic add in progress and no pending cancellation.
                    if (!States.IsActive(AjoutMouvementAutoEnCours) && !_annulerValidation && items.IsAdding && items.ListeMouvement.Count > 1 && EstValidationAutoActivee())
                    {
                        isContrePartieAutoPossibleBr = EcritureStrategieBase.EstMvtContrepartieAutoPossible(currentEcriture, items.SoldeEcriture, items.TypeSoldeEcriture, DonnerCumulateurTVAUI());
                    }

                    // A failed counterpart check is reported and the new movement is left without
                    // initialisation.
                    if (!isContrePartieAutoPossibleBr.IsSuccess)
                    {
                        CheckBusinessResult(isContrePartieAutoPossibleBr);
                        return;
                    }

                    EtatEcriture tmpEtatEcriture = EcritureStrategieBase.DonnerEtatEcriture(items);
                    if (tmpEtatEcriture == EtatEcriture.EnModification)
                    {
                        estModif = true;
                    }

                    // Récup des infos Mvt Précédent
                    EcritureUI ecriturePrecedente = RecuperationEcriturePrecedente();
                    // True only when a previous entry exists and its Id is not in the list of
                    // already loaded entries.
                    bool isEcritureLue = ecriturePrecedente != null && !_listeEcrituresChargeesId.Contains(ecriturePrecedente.Id);

                    // The movement is filled from the previous movement's day, the account number
                    // length of the current dossier, the modification flag, the counterpart
                    // decision, the previous entry and the automatic label context.
                    var br = EcritureStrategieBase.InitialiserMouvement(e.NewEntity,
                                                              items.DonnerJourMvtPrecedent(e.EntityView),
                                                              items.UpdatingEntity,
                                                              e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                                              estModif,
                                                              isContrePartieAutoPossibleBr.Value,
                                                              ecriturePrecedente,
                                                              isEcritureLue,
                                                              ContexteLibelleAuto);

                    // Errors from initialisation are reported on the movement view; the same
                    // result is also merged and reported on the module at the end.
                    e.EntityView.CheckBusinessResult(br);

                    // Counterpart creation repeats the guards used for the check and also skips
                    // while the exercise change is being initialised.
                    if (!States.IsActive(AjoutMouvementAutoEnCours) && !_annulerValidation && !States.IsActive(InitialisationSuiteChangementExo))
                    {
                        // The entity is reread from the entry view if the earlier read returned
                        // null.
                        if (currentEcriture == null)
                        {
                            currentEcriture = items.UpdatingEntity;
                        }

                        if (items.IsAdding && items.ListeMouvement.Count > 1 && EstValidationAutoActivee())
                        {
                            // Only when the check succeeded and said yes is the counterpart
                            // created from the entry balance and balance type, and the movement
                            // marked recordable.
                            if (isContrePartieAutoPossibleBr.IsSuccess && isContrePartieAutoPossibleBr.Value)
                            {
                                isContrePartieAutoPossibleBr.Merge(EcritureStrategieBase.CreerMvtContrepartieAuto(e.NewEntity, currentEcriture, items.SoldeEcriture, items.TypeSoldeEcriture));
                                e.IsRecordable = true;
                            }

                            // The counterpart results are merged into br so a single report covers
                            // initialisation and counterpart.
                            br.Merge(isContrePartieAutoPossibleBr);
                        }
                    }

                    // A movement that already has an account after initialisation can be recorded
                    // as well.
                    if (!e.EntityView.CompteId.IsNullOrEmpty())
                    {
                        e.IsRecordable = true;
                    }

                    CheckBusinessResult(br);
                }
                finally
                {
                    EcritureStrategieBase.SaisieEcrituresRulesBase.EtatEnCoursEvent -= SaisieEcrituresRulesBase_EtatEnCoursEvent;
                }
            }
        }

       private void MouvementUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<MouvementUI, MouvementUIView> e)
        {
            // Validation does nothing while movements are being renumbered.
            if (!States.IsActive(RenumerotationMvtEnCours))
            {
                // When the movement no longer fits the saved lettering information, its existing
                // lettering is removed.
                if (!MouvementStrategieBase.EstLettrageCoherent(_listeMvtInfosLettrage, e.EntityView.UpdatingEntity))
                {
                    SupprimerLettrageExistant(e.EntityView.Id);
                }

                // Post-creation work and analytic checks are skipped while the exercise change is
                // being initialised.
                if (!States.IsActive(InitialisationSuiteChangementExo))
                {
                    TraitementSuiteCreationMouvement();

                    if (!States.IsActive(InjectionModele) && !States.IsActive(RembEmpruntContratEnCours))
                    {
                        // The check at entry level needs a current entry and the
                        // estcontroleAnalytiqueAFaire flag, while the check at movement level
                        // below runs whenever no model is being injected and no loan contract
                        // repayment is in progress.
                        if (EstEcritureUIViewInstancie() && estcontroleAnalytiqueAFaire)
                        {
                            // On controle l'analytique uniquement dans le cas ou il n'est pas créer par la saisie analytique (auto contrepartie)

                            EcritureUI currentEcriture = CurrentItems.CurrentItem.UpdatingEntity;
                            // Analytic errors are merged into the validation result, so they reach
                            // the validation framework rather than being reported here.
                            e.BusinessResult.Merge(EcritureStrategieBase.ControlerAnalytiqueMouvement(currentEcriture, e.EntityView.UpdatingEntity));
                        }

                        e.BusinessResult.Merge(MouvementStrategieBase.ControlerMouvementAnalytique(e.EntityView.UpdatingEntity));
                    }
                }
            }
        }

        private void MouvementUIViewInstance_Validated(object sender, EntityInstancePropertyValidatedEventArgs<MouvementUI, MouvementUIView> e)
        {
            // Post-validation work only runs when a TVA recap is configured and no automatic
            // validation is in progress.
            if (EstRecapTVAParametre && !States.IsActive(ValidationAutoEnCours))
            {
                // May raise the DemandeMAJLigneTVAAutoLiquidationRecapTVA flag, which the
                // condition below reads.
                ActiverEtatMAJLigneTVAAutoLiquidationRecapTVA(e);

                // Vérification de l'ajout de l'élément
                if (e.EntityView.IsAdding)
                {
                    // Ajout d'un mouvement intermédiaire (validation par tabulation)
                    int? noOrdre;
                    int nbMvt;

                    // The recap of an added movement is updated in three cases: a tab validation
                    // of an intermediate movement (for example NoOrdre 2 in an entry of 4
                    // movements), an automatic add while a liquidation line update is requested,
                    // or a validation with no automatism active. A null NoOrdre makes the
                    // comparison false, so the first case does not apply.
                    if ((States.IsActive(ValidationSuiteTabulation) && ((noOrdre = e.EntityView.NoOrdre) < (nbMvt =
                                                                          CurrentItems.CurrentItem.ListeMouvement.Count)
                                                                         &&
                                                                         noOrdre != null)) ||
                        ((States.IsActive(DemandeMAJLigneTVAAutoLiquidationRecapTVA) &&
                         States.IsActive(AjoutMouvementAutoEnCours)) ||
                        EstValidationMouvementDeclencheeSansAutomatisme()))
                    {
                        EcritureUI ecriture = CurrentItems.CurrentItem.UpdatingEntity;
                        MouvementUI mouvement = e.EntityView.UpdatingEntity;

                        var copieListEcritureRecap = ecriture.ListeEcritureRecapTVA.DeepCopy();
                        // Here TVA lines are never synchronised; the recap is rewritten only on
                        // success and when it differs from the snapshot.
                        if (CheckBusinessResult(EcritureStrategieBase.MajRecapitulatifTva(EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem), ecriture, mouvement, false)))
                        {
                            if (EcritureStrategieBase.EstMajRecapitulatifTvaNecessaire(ecriture, copieListEcritureRecap))
                            {
                                CurrentItems.CurrentItem.SetValues(ecriture);
                                // On ne recalcul que si une mise à jour est nécessaire
                                CurrentItems.CurrentItem.InitialisationDataTotal(true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when none of these states is active: key handling, tab validation, automatic
        /// add or HT/TVA split.
        /// </summary>
        private bool EstValidationMouvementDeclencheeSansAutomatisme()
        {
            return !States.IsActive(PreviewKeyDownMvtEnCours) && !States.IsActive(ValidationSuiteTabulation) && !States.IsActive(AjoutMouvementAutoEnCours) && !States.IsActive(EclatementHTTvaEnCours);
        }

        /// <summary>
        /// Sets the request flag when the added movement's TVA is tied to auto-liquidation; if the
        /// lookup fails, the error is reported and the flag is not set. The flag is never removed
        /// here.
        /// </summary>
        private void ActiverEtatMAJLigneTVAAutoLiquidationRecapTVA(EntityInstancePropertyValidatedEventArgs<MouvementUI, MouvementUIView> e)
        {
            // Vérification de l'ajout de l'élément
            if (e.EntityView.IsAdding)
            {
                // Demande de la maj de la ligne recap de la tva si on modifie le montant HT ou la tva d'un mouvement enregistré dans une ligne récapitulative TVA
                // Dans ce cas, il est nécessaire de recalculer le montant TVA de la ligne de la liquidation associé.
                if (e.EntityView.TVAId != null)
                {
                    // TVAId was checked to be non-null just above, so the cast to Guid succeeds.
                    var tvaRatacheeAutoLiquidResult = EcritureStrategieBase.EstTVARatacheAutoLiquidation(e.EntityView.DossierId, (Guid)e.EntityView.TVAId);
                    if (CheckBusinessResult(tvaRatacheeAutoLiquidResult))
                    {
                        if (tvaRatacheeAutoLiquidResult.Value)
                        {
                            States.Include(DemandeMAJLigneTVAAutoLiquidationRecapTVA);
                        }
                    }
                }
            }
        }

        private bool EstEcritureUIViewInstancie()
        {
            return CurrentItems != null && CurrentItems.CurrentItem != null;
        }

        private void MouvementUIViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<MouvementUI, MouvementUIView> e)
        {
            // The lettering of the deleted movement is removed before anything else.
            SupprimerLettrageExistant(e.EntityView.Id);

            if (e.EntityView != null && !e.EntityView.CompteId.IsNullOrEmpty())
            {

                /* Supprimer du cache d'historiques */
                List<BalanceCompte> ToRemove = new List<BalanceCompte>();
                // Cached balances for the deleted movement's account are collected first and
                // removed in a second loop, because removing entries while enumerating Values
                // would invalidate the enumeration.
                foreach (var balanceCompte in CacheResultatCptBalance.Values)
                {
                    if (balanceCompte.CompteId.IsEqual(e.EntityView.CompteId))
                    {
                        ToRemove.Add(balanceCompte);
                    }
                }
                foreach (var item in ToRemove)
                {
                    CacheResultatCptBalance.Remove(item);
                }

                // The recap is not recomputed while an edit is being cancelled.
                if (EstRecapTVAParametre && !IsCancelingEdit)
                {
                    EcritureUI ecriture = CurrentItems.CurrentItem.UpdatingEntity;
                    MouvementUI mouvement = e.EntityView.UpdatingEntity;

                    CheckBusinessResult(EcritureStrategieBase.MajRecapitulatifTva(EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem), ecriture, mouvement, false));
                    // The recomputed recap is copied into the view's recap list without checking
                    // for a change, unlike the validation path.
                    CurrentItems.CurrentItem.ListeEcritureRecapTVA.SetValues(ecriture.ListeEcritureRecapTVA, false);

                    // The recap list view is refreshed only when the recap is displayed.
                    if (EstRecapTVAAAfficher)
                    {
                        CurrentItems.CurrentItem.ListeEcritureRecapTVA.Refresh();
                    }
                }

            }
        }

        /// <summary>
        /// Builds a TVA accumulator from every movement of the current entry, then from the
        /// movement carried by each recap line. Once a failure is merged, each loop stops after its
        /// current addition. Errors are reported and the accumulator is returned anyway, so it may
        /// be partial, or empty when there is no current entry.
        /// </summary>
        private CumulateurEcritureTVAUI DonnerCumulateurTVAUI()
        {
            BusinessResult bResult = new BusinessResult();
            CumulateurEcritureTVAUI cumulateurTVAUI = new CumulateurEcritureTVAUI();
            if (!CurrentItems.IsNullOrEmpty() && CurrentItems.CurrentItem != null)
            {
                foreach (MouvementUIView mvt in CurrentItems.CurrentItem.ListeMouvement)
                {
                    bResult.Merge(cumulateurTVAUI.AjouterMouvement(mvt.UpdatingEntity, FournisseurDonneesEcriture));
                    if (!bResult.IsSuccess)
                    {
                        break;
                    }
                }

                if (!CurrentItems.CurrentItem.ListeEcritureRecapTVA.IsNullOrEmpty())
                {
                    foreach (EcritureRecapTVAView ecriture in CurrentItems.CurrentItem.ListeEcritureRecapTVA)
                    {
                        bResult.Merge(cumulateurTVAUI.AjouterMouvement(ecriture.UpdatingEntity.MvtUI, FournisseurDonneesEcriture));
                        if (!bResult.IsSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            CheckBusinessResult(bResult);

            return cumulateurTVAUI;
        }

        /// <summary>
        /// A load command on the manager reloads the entries.
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            ChargerEcritures();
        }

        #region Properties

        /// <summary>
        /// Donne le FournisseurDonneesEcriture
        /// </summary>
        protected FournisseurDonneesEcriture FournisseurDonneesEcriture
        {
            // Resolved again through InstanceFor with the default description each time it is
            // read.
            get { return InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription); }
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The save command is handled by SaveExecutedInterne.
            SaveExecutedInterne(sender, e);
        }

        #endregion

        /// <summary>
        /// A null value means no saved entry state is held.
        /// </summary>
        protected Nullable<EtatEcriture> EtatEcritureEnregistree
        {
            get { return _etatEcritureEnregistree; }
            set { _etatEcritureEnregistree = value; }
        }
    }
}
