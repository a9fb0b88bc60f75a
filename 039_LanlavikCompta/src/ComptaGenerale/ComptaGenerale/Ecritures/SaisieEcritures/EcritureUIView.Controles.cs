/*
 * Wires business checks and list totals into the journal-entry (EcritureUI) view. Each
 * property-changing handler asks EcritureStrategieBase for the entry's state through
 * DonnerEtatEcriture, passes the entity, the proposed value where relevant and that state to a
 * matching control method, then reports the outcome through CheckBusinessResult. Entry validation
 * runs on a deep copy: the strategy may adjust it, and values are copied back only when it reports
 * a change; counterpart and, for a new entry, creation checks then run on that copy. Deleting a
 * movement renumbers the ones after it, while a module state flag makes the movement validating
 * handler skip its account and analytic checks.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Totalization;
using Lanlavik.Resources;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>View description of the <b>EcritureUI</b> entity.</summary>
    public partial class EcritureUIView : EntityViewBase<EcritureUI>
    {
        #region Methodes ----------------------------------------------------------------------------------------------

        /// <summary>Initialisation des Totaux de la liste</summary>
        public void InitialisationDataTotal(bool forcerCreation)
        {
            // A forced rebuild first clears the existing total definitions, so the AddSum calls
            // below do not register the same sums a second time on a DataTotal that is already set
            // up.
            if (forcerCreation && this.ListeMouvement.HasDataTotal)
            {
                this.ListeMouvement.DataTotal.Clear();
            }

            // Sums are registered only on a forced rebuild or when no DataTotal exists yet; an
            // unforced later call keeps the current definitions. Debit, credit and both VAT
            // amounts are summed, and InitTree groups them by "DossierId".
            if (forcerCreation || !this.ListeMouvement.HasDataTotal)
            {
                this.ListeMouvement.DataTotal.AddSum(MouvementUIView.MontantDebitProperty.Name);
                this.ListeMouvement.DataTotal.AddSum(MouvementUIView.MontantCreditProperty.Name);
                this.ListeMouvement.DataTotal.AddSum(MouvementUIView.MontantTVACreditProperty.Name);
                this.ListeMouvement.DataTotal.AddSum(MouvementUIView.MontantTVADebitProperty.Name);
                this.ListeMouvement.DataTotal.InitTree("DossierId");
            }
            // Computing the totals is a separate step from defining them: it runs when forced or
            // when DataTotal reports it is not yet initialized, even if its sums were defined by
            // an earlier call.
            if (forcerCreation ||
                !this.ListeMouvement.DataTotal.IsInitialized)
            {
                this.ListeMouvement.InitTotals();
            }

            // The VAT recap list is optional; when it is null or empty, its totals are neither
            // defined nor computed.
            if (!EnumerableHelper.IsNullOrEmpty(this.ListeEcritureRecapTVA))
            {
                if (forcerCreation && this.ListeEcritureRecapTVA.HasDataTotal)
                {
                    this.ListeEcritureRecapTVA.DataTotal.Clear();
                }

                if (forcerCreation || !this.ListeEcritureRecapTVA.HasDataTotal)
                {
                    // Recap rows reach movement amounts through a dotted path, the MvtUI property
                    // name, then ".", then the movement debit or credit property name, so sums
                    // read the nested movement's values.
                    this.ListeEcritureRecapTVA.DataTotal.AddSum(EcritureRecapTVAView.MvtUIProperty.Name + "." + MouvementUIView.MontantDebitProperty.Name);
                    this.ListeEcritureRecapTVA.DataTotal.AddSum(EcritureRecapTVAView.MvtUIProperty.Name + "." + MouvementUIView.MontantCreditProperty.Name);
                    // Recap totals are grouped by the nested movement property rather than by
                    // dossier as on the movement list.
                    this.ListeEcritureRecapTVA.DataTotal.InitTree(EcritureRecapTVAView.MvtUIProperty.Name);
                }
                if (forcerCreation ||
                    !this.ListeEcritureRecapTVA.DataTotal.IsInitialized)
                {
                    this.ListeEcritureRecapTVA.InitTotals();
                }
            }
        }

        /// <summary>
        /// Shifts the NoOrdre of each movement numbered after the deleted one down by one, e.g.
        /// deleting movement 2 out of 1, 2, 3, 4 turns 3 into 2 and 4 into 3; movements numbered
        /// before it are not touched.
        /// </summary>
        private void MouvementUIViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<MouvementUI, MouvementUIView> e)
        {
            // While this flag is active, MouvementUIViewInstance_Validating skips its account and
            // analytic checks, since only NoOrdre changes here. It is excluded in the finally
            // block, so it is cleared on an early return or an exception too.
            Module.States.Include(SaisieEcrituresModuleBase.RenumerotationMvtEnCours);
            try
            {
                foreach (MouvementUIView mouvementView in this.ListeMouvement)
                {
                    if (mouvementView.NoOrdre > e.EntityView.NoOrdre)
                    {
                        try
                        {
                            mouvementView.BeginEdit();
                            mouvementView.NoOrdre = mouvementView.NoOrdre - 1;

                            // Each movement is committed with EndEdit only if it validates; a
                            // failed validation or an IWWarningException ends the loop at that
                            // movement, so later movements keep their previous numbers.
                            if (mouvementView.Validate(CultureInfo.CurrentUICulture))
                            {
                                mouvementView.EndEdit();
                            }
                            else
                            {
                                return;
                            }
                        }
                        catch (IWWarningException)
                        {
                            return;
                        }
                    }
                }
            }
            finally
            {
                Module.States.Exclude(SaisieEcrituresModuleBase.RenumerotationMvtEnCours);
            }
        }

        /// <summary>
        /// Runs the per-movement checks only outside renumbering and only if earlier validation
        /// succeeded; the analytic check runs only when the account check also succeeded, so
        /// results are merged in that order.
        /// </summary>
        private void MouvementUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<MouvementUI, MouvementUIView> e)
        {
            if (!Module.States.IsActive(SaisieEcrituresModuleBase.RenumerotationMvtEnCours))
            {
                if (e.BusinessResult.IsSuccess)
                {
                    EcritureUI updatingEcriture = UpdatingEntity;
                    MouvementUI updatingMouvement = e.EntityView.UpdatingEntity;

                    // The account check combines the dossier, exercise and journal of the entry
                    // with the movement's account and amounts, plus the account number length from
                    // the current dossier context.
                    e.BusinessResult.Merge(EcritureStrategieBase.ControlerNumeroCompte(
                        updatingEcriture.DossierId,
                        updatingEcriture.ExerciceId,
                        updatingEcriture.JournalId,
                        updatingMouvement.CompteId,
                        this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                        updatingMouvement.MontantDebit,
                        updatingMouvement.MontantCredit));

                    if (e.BusinessResult.IsSuccess)
                    {
                        e.BusinessResult.Merge(EcritureStrategieBase.ControlerAnalytiqueMouvement(
                            updatingEcriture,
                            updatingMouvement));
                    }
                }
            }
        }

        /// <summary>
        /// Entry-level validation, skipped when a child movement is in error or while a model
        /// injection is in progress; in that case Handled is set to false.
        /// </summary>
        private static void EcritureUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EcritureUI, EcritureUIView> e)
        {
            if (!e.IsChildInError &&
                !e.EntityView.Module.States.IsActive(SaisieEcrituresModuleBase.InjectionModele))
            {
                // The strategy works on a deep copy, so the edited entity stays unchanged until
                // its result is known; the second argument is true when a linked model id is set.
                EcritureUI ecritureCopie = CloneableManager.DeepCopy(e.EntityView.UpdatingEntity);
                BusinessResult<bool> updateResult = e.EntityView.EcritureStrategieBase.ModifierEcritureAvantValidation(ecritureCopie, !GuidHelper.IsNullOrEmpty(e.EntityView.ModeleLieId));
                e.BusinessResult.Merge(updateResult);
                // Values return to the view only when the strategy succeeded and its Value reports
                // a change; otherwise the copy is used only for the checks below.
                if (updateResult.IsSuccess && updateResult.Value)
                {
                    e.EntityView.SetValues(ecritureCopie, true);
                }

                // The counterpart check and the creation steps run on the copy even if
                // updateResult failed; each result is merged into e.BusinessResult.
                e.BusinessResult.Merge(e.EntityView.ControlerMontantContrepartieSiRecapTVAAffiche(ecritureCopie));

                // Steps below apply only when the entry is in the Creation state.
                if (e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView) == EtatEcriture.Creation)
                {
                    if (!EnumerableHelper.IsNullOrEmpty(e.EntityView.ListeEcritureRecapTVA))
                    {
                        // Completing the movement list from the VAT recap needs a
                        // SaisieEcrituresModuleBase; with any other module type this step is
                        // skipped without a message.
                        SaisieEcrituresModuleBase module = e.EntityView.Module as SaisieEcrituresModuleBase;
                        if (module != null)
                        {
                            e.BusinessResult.Merge(module.CompleterListeMouvementAvecRecapTVA(ecritureCopie));
                        }
                    }

                    e.BusinessResult.Merge(e.EntityView.ControlerCreationEcriture(ecritureCopie));
                }
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>Controle la cr&#233;ation d'une pi&#232;ce</summary>
        /// <returns>BusinessResult r&#233;sultat de la m&#233;thode</returns>
        private BusinessResult ControlerCreationEcriture(EcritureUI ecriture)
        {
            // The confirmation event is subscribed only for this call, so the strategy's rules can
            // ask the user to confirm an invalid VAT; unsubscribing in finally keeps repeated
            // calls from stacking handlers and showing the dialog more than once.
            BusinessResult result = new BusinessResult();
            this.EcritureStrategieBase.SaisieEcrituresRulesBase.SaisieEcrituresMvtRulesBase.ConfirmationTvaNonValideEvent += this.SaisieEcrituresMvtRulesBase_ConfirmationTvaNonValideEvent;
            try
            {
                // Creation checks receive the account number length of the current dossier and
                // identify the caller as SaisieEcritures.
                result.Merge(this.EcritureStrategieBase.ControlerCreationEcriture(ecriture, this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, ModuleAppelant.SaisieEcritures));
            }
            finally
            {
                this.EcritureStrategieBase.SaisieEcrituresRulesBase.SaisieEcrituresMvtRulesBase.ConfirmationTvaNonValideEvent -= this.SaisieEcrituresMvtRulesBase_ConfirmationTvaNonValideEvent;
            }

            return result;
        }

        /// <summary>Controler le MontantCredit et le MontantDebit.</summary>
        /// <returns>BusinessResult r&#233;sultat de la m&#233;thode.</returns>
        public BusinessResult ControlerEntete(bool estRecapTVAAAfficher)
        {
            // When the VAT recap is not shown, no counterpart check runs and an empty
            // BusinessResult with nothing merged is returned.
            BusinessResult result;
            if (estRecapTVAAAfficher)
            {
                result = EcritureStrategieBase.ControlerMontantContrepartie(this.UpdatingEntity);
            }
            else
            {
                result = new BusinessResult();
            }

            return result;
        }

        /// <summary>Controler le MontantCredit et le MontantDebit si avec RecapTVATravail.</summary>
        /// <returns>BusinessResult r&#233;sultat de la m&#233;thode.</returns>
        private BusinessResult ControlerMontantContrepartieSiRecapTVAAffiche(EcritureUI ecriture)
        {
            // Delegates to the strategy, which decides from the entry itself whether the recap
            // condition applies.
            BusinessResult result = this.EcritureStrategieBase.ControlerMontantContrepartieSiRecapTVAAffiche(ecriture);
            return result;
        }

        private void SaisieEcrituresMvtRulesBase_ConfirmationTvaNonValideEvent(object sender, ConfirmationEventArgs e)
        {
            // The message text is built from the event's resource id and parameters, with No as
            // the default button; any answer other than Yes sets Continuer to false.
            MessageBoxResult result = DialogBox.ShowMessage(Lanlavik.ApplicationResources.Instance.GetString(e.RessourceId, e.RessourceParam()), MessageBoxButton.YesNo, MessageBoxResult.No);
            e.Continuer = ((result == MessageBoxResult.Yes));
        }

        private void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MouvementUI, MouvementUIView, string> e)
        {
            // Checks a movement label change using both the parent entry and the edited movement,
            // along with the movement view's state.
            EtatEcriture state = this.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            BusinessResult result = this.EcritureStrategieBase.ControlerModificationLibelleMvt(this.UpdatingEntity, e.EntityView.UpdatingEntity, state);
            e.EntityView.CheckBusinessResult(result);
        }

        #endregion ----------------------------------------------------------------------------------------------------

        #region  -------------------- Methodes privées ---------------------

        /// <summary>
        /// Same pattern as the handlers below: compute the entry state, call the matching strategy
        /// control, and let CheckBusinessResult report any violation on the view.
        /// </summary>
        private static void ModeReglementIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, System.Nullable<Guid>> e)
        {
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerModificationModeReglement(e.EntityView.UpdatingEntity, state);
            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>Contr&#244;le la saisie du type de document &#233;l&#233;ctronique.</summary>
        private static void TypeDocumentProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeDocument>> e)
        {
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerModificationTypeDocument(e.EntityView.UpdatingEntity, state);
            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>Contr&#244;le la modification du Commentaire</summary>
        private static void CommentaireProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, string> e)
        {
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerModificationCommentaire(e.EntityView.UpdatingEntity, state);
            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>
        /// Due-date change check, using only the entry and its state, not the proposed date.
        /// </summary>
        private static void DateEcheanceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, System.Nullable<System.DateTime>> e)
        {
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerModificationDateEcheance(e.EntityView.UpdatingEntity, state);
            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>Contr&#244;le la saisie du libell&#233; d'une pi&#232;ce</summary>
        private static void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, string> e)
        {
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerModificationLibellePiece(e.EntityView.UpdatingEntity, state);
            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>Contr&#244;le la modification du No Facture</summary>
        private static void NoFactureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, string> e)
        {
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerModificationNoFacture(e.EntityView.UpdatingEntity, state);
            e.EntityView.CheckBusinessResult(result);
        }
        /// <summary>Contrôle la modification de la date de pièce</summary>
        private static void DatePieceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, System.Nullable<System.DateTime>> e)
        {
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            // The proposed date is passed alongside the entity, since a Changing handler checks
            // the value before it is applied to the entity.
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerDatePiece(e.EntityView.UpdatingEntity, e.ProposedValue, state);

            e.EntityView.CheckBusinessResult(result);

            // on arrête le cheminement
            if (!result.IsSuccess)
            {
                // Only this handler marks the event handled on failure; the others report through
                // CheckBusinessResult and leave Handled unchanged.
                e.Handled = true;
            }
        }

        private static void JournalIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, Guid> e)
        {
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            // Journal checks also take the entry's origin (ProvenanceEcriture), so the same
            // journal can be accepted or refused depending on where the entry came from.
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerJournal(e.EntityView.UpdatingEntity, e.ProposedValue, state, e.EntityView.ProvenanceEcriture);
            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>
        /// After a journal change, rechecks the current movement's account against the new journal,
        /// using the dossier of the default EntreeComptaUIContext; without a current movement the
        /// result stays an empty BusinessResult.
        /// </summary>
        private static void JournalIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureUI, EcritureUIView, Guid> e)
        {
            BusinessResult result = new BusinessResult();
            if (e.EntityView.ListeMouvement != null && e.EntityView.ListeMouvement.CurrentItem != null)
            {
                result = e.EntityView.EcritureStrategieBase.ControlerJournalCompte(
                  Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
                  e.EntityView.ExerciceId,
                  e.EntityView.JournalId,
                  e.EntityView.ListeMouvement.CurrentItem.CompteNumero,
                  false);
            }

            // Stale CompteId violations on the current movement are cleared only when the check
            // succeeded, has no account-error violations and the movement has a non-empty account;
            // otherwise earlier violations remain.
            if (result.IsSuccess &&
                !result.HasViolations(BusinessErrorKindsCompta.Ecriture.ErreurComptes) &&
                e.EntityView.ListeMouvement != null &&
                e.EntityView.ListeMouvement.CurrentItem != null &&
                !GuidHelper.IsNullOrEmpty(e.EntityView.ListeMouvement.CurrentItem.CompteId))
            {
                MouvementUIView.CompteIdProperty.ClearViolations(e.EntityView.ListeMouvement.CurrentItem);
            }
        }

        /// <summary>Contr&#244;le la saisie du num&#233;ro de pi&#232;ce</summary>
        private static void NoPieceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, string> e)
        {
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            // Piece number check receives the proposed number with the state, as with the date and
            // journal handlers.
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerNoPiece(e.EntityView.UpdatingEntity, e.ProposedValue, state);
            e.EntityView.CheckBusinessResult(result);
        }

        /// <summary>Contr&#244;le la modification de la date de facture</summary>
        private static void DateFactureProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, System.Nullable<System.DateTime>> e)
        {
            EcritureUI ecriture = e.EntityView.UpdatingEntity;
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);

            // With no updating entity the date check is skipped, though the entry state has
            // already been computed.
            if (ecriture != null)
            {
                BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerDateFacture(ecriture, e.ProposedValue, state);
                e.EntityView.CheckBusinessResult(result);
            }
        }

        private static void CompteContrepartieIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EcritureUI, EcritureUIView, System.Nullable<Guid>> e)
        {
            // recherche de l'état de l'écriture
            EtatEcriture state = e.EntityView.EcritureStrategieBase.DonnerEtatEcriture(e.EntityView);
            // The counterpart account check also receives the account number length from the
            // current dossier context, as the movement account check does.
            BusinessResult result = e.EntityView.EcritureStrategieBase.ControlerCptContrepartie(e.EntityView.UpdatingEntity, e.ProposedValue, state, e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            e.EntityView.CheckBusinessResult(result);
        }
        #endregion
    }
}
