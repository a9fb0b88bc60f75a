/*
 * Handles the loan consultation actions: repaying the instalments of the filtered period,
 * refreshing the loan lists without losing the user's current row, reloading accounting data on
 * demand, adjusting and validating repayment schedules, and posting or removing visas. Each action
 * goes through ConsultationEmpruntAdaptateur or an interop sender, collects messages in a
 * BusinessResult, and raises violations with ThrowBusinessResult or CheckBusinessResult. A refresh
 * follows a fixed order. First the active tab's current row is saved into shared fields
 * (SituationCourante, EmpruntCourant, DateReferenceCourante, CompteCharge). Then the data is
 * reloaded, and those fields are used to move the cursor back.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Interop;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Exceptions;
using Lanlavik.Rights;
using Lanlavik.Resources;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    ///<summary>Sous classe du module des emprunts client</summary>
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmprunt.EntitiesVisuel.ConsultationEmpruntConsultationVisuel>, IDisposable, INotificationModule
    {
        #region Remboursement échéances période - Module empruntsPourPériodeConsultationCommand
        /// <summary>
        /// Remboursement échéances période - Module empruntsPourPériodeConsultationCommand
        /// </summary>
        private void RemboursementEcheancesModuleEmpruntPourPeriodeConsultationCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // When BloquerActionSiEditionEnCours returns true, the command ends without asking for
            // confirmation or calling the adapter.
            if (!BloquerActionSiEditionEnCours())
            {
                var confirmation = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.ConsultationEmpruntForm.RemboursementToutesEcheancesEmpruntConfirmation"));
                // Only an OK answer goes on; any other answer leaves the data as it was.
                if (confirmation == MessageBoxResult.OK)
                {
                    BusinessResult br;
                    bool estOperationTraiter;
                    // The wait status is enabled around the adapter call and disabled in finally,
                    // so it is cleared even if the call throws.
                    Wait.EnableWaitStatus();
                    try
                    {
                        // The period runs from the global filter's DateDebut to its DateFin. The
                        // return value tells whether anything was processed, and br carries the
                        // violations.
                        estOperationTraiter = ConsultationEmpruntAdaptateur.RembourserEcheancesModuleEmpruntPourPeriodeConsultation(FiltresGlobaux.DateDebut, FiltresGlobaux.DateFin, out br);
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }

                    // Violations win: they are raised, and no end message or refresh follows.
                    if (br.HasViolations())
                    {
                        ThrowBusinessResult(br);
                    }
                    else
                    {
                        // When something was processed, the user gets the normal end message, the
                        // lists are reloaded under a second wait status, and NotifierModifEcriture
                        // is called. Otherwise only the no-processing message is shown.
                        if (estOperationTraiter)
                        {
                            DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.ConsultationEmpruntForm.RemboursementToutesEcheancesEmpruntMessageFinNormal"));
                            Wait.EnableWaitStatus();
                            try
                            {
                                ActualiserConsultation();
                            }
                            finally
                            {
                                Wait.DisableWaitStatus();
                            }
                            NotifierModifEcriture();
                        }
                        else
                        {
                            DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.ConsultationEmpruntForm.RemboursementToutesEcheancesEmpruntMessageFinSansTraitement"));
                        }
                    }
                }
            }
            return;
        }
        #endregion

        /// <summary>Getter Setter de la visibilité (Propriété publique terminal) pour la colonne simulation (Onglet Liste des emprunts) </summary>
        [DependOn("FiltresGlobaux.Simulation")]
        public Visibility VisibiliteColonneSimulation
        {
            get
            {
                // The value is computed from FiltresGlobaux.Simulation through BoolToVisibility.
                // DependOn ties its change notification to that filter.
                return BoolToVisibility(FiltresGlobaux.Simulation);
            }
            set
            {
                SetValue(VisibiliteColonneSimulationProperty, value);
            }
        }

        /// <summary>Met a jour toutes les variables du dictionnaire à partir du visa du module emprunt</summary>
        /// <returns>Indicateur qu'un message a été affiché (true dans le cas d'un message d'info, false dans le cas d'un message d'erreur)</returns>
        public Boolean MajVariablesDico()
        {
            // A new BusinessResult collects the messages returned by the interop call.
            var br = new BusinessResult();
            // Sends the selected financial year code, the visa comment, and a flag that is true
            // only when the visa type is TypePose.
            InfosVisaModuleEmpruntInteropServiceSender.ExecuteMajVariablesDico(ExerciceSelection.Code, VisaModule.Commentaire, VisaModule.TypePose == EnumTypeVisa.TypePose, br);
            if (br.HasViolations())
            {
                ThrowBusinessResult(br);
            }
            // IsSuccess is read after any violations have been raised, so the caller gets the
            // outcome reported by the interop call.
            return br.IsSuccess;
        }

        /// <summary>
        /// Actualise toutes les listes des emprunts
        /// </summary>
        private void ActualiserConsultation()
        {
            // A pending edit on the global filters is saved through the manager first, so the
            // blocking check below can pass once that save has gone through.
            if (FiltresGlobaux.IsEditing)
            {
                Manager.SaveExecutedDefault(this);
            }
            if (!BloquerActionSiEditionEnCours())
            {
                // The current row of the active tab is recorded now so it can be restored after
                // the reload.
                SauvegardeLigneCouranteDeLOngletCourant();

                // Closing information is loaded as well when the closing operations tab is active
                // or that information was already loaded, so a refresh keeps it available.
                Boolean chargementEmprunt = ChargementConsultationEmprunt(false, OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture || InfoDeClotureChargees);

                // The tab update, cursor restore and focus event all run only when loading reports
                // success.
                if (chargementEmprunt)
                {
                    MiseAJourOngletCourant(false);
                    RestaureLigneCouranteDeLOngletCourant();
                    // The focus event is raised with null sender and args, and only if a handler
                    // is attached.
                    if (EventRedonneFocusTabControl != null)
                    {
                        EventRedonneFocusTabControl(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Modifie la valeur de l'ajustement du solde apres remboursement de l'emprunt. 
        /// Remet egalement à jour les lignes des remboursements.
        /// </summary>
        /// <param name="emprunt">Emprunt à ajuster</param>
        /// <param name="montantRestantDu">Valeur de l'ajustement</param>
        public void ModifieCapitalRestantDuSaisiOngletRemboursement(EmpruntConsultationVisuelView emprunt, System.Nullable<Decimal> montantRestantDu)
        {
            BusinessResult br;
            // The end of the filter period is the date used to validate the entered remaining
            // capital.
            var dateDebut = FiltresGlobaux.DateFin;
            // The value is stored on the entity before validation because the adapter validates
            // the entity itself. It stays set even when validation raises violations.
            emprunt.Entity.CapitalRestantDuSaisi = montantRestantDu;
            ConsultationEmpruntAdaptateur.ValiderCapitalRestantDuSaisi(dateDebut, emprunt.Entity, out br);
            if (br.HasViolations())
            {
                ThrowBusinessResult(br);
            }
        }

        #region Mémorisation ligne courante de l'onglet courant
        /// <summary>Mémorise la ligne courante de l'onglet courant</summary>
        private void SauvegardeLigneCouranteDeLOngletCourant()
        {
            // All remembered values are reset first. A tab without a current row therefore leaves
            // the empty markers (0, Guid.Empty, DateTime.MinValue, empty string) that the restore
            // step tests.
            SituationCourante = 0;
            EmpruntCourant = Guid.Empty;
            DateReferenceCourante = DateTime.MinValue;
            CompteCharge = "";
            switch (OngletCourant_EnumIndex)
            {
                // The capital summary tab keeps both the position in Situations and the Id of the
                // current loan.
                case EnumConsultationEmpruntsOngletCourant.OngletSyntheseCapital:
                    if (Situations != null)
                    {
                        SituationCourante = Situations.CurrentPosition;
                    }
                    if (Emprunts != null && Emprunts.CurrentItem != null)
                    {
                        EmpruntCourant = Emprunts.CurrentItem.Id;
                    }
                    break;
                // The loan list and repayment tabs both read the Emprunts collection, so only the
                // current loan Id is kept.
                case EnumConsultationEmpruntsOngletCourant.OngletListeDesEmprunts:
                    if (Emprunts != null && Emprunts.CurrentItem != null)
                    {
                        EmpruntCourant = Emprunts.CurrentItem.Id;
                    }
                    break;
                case EnumConsultationEmpruntsOngletCourant.OngletRemboursements:
                    if (Emprunts != null && Emprunts.CurrentItem != null)
                    {
                        EmpruntCourant = Emprunts.CurrentItem.Id;
                    }
                    break;
                // A closing charge row is identified by its reference date, loan Id and charge
                // account together. The restore step matches on these three keys.
                case EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture:
                    if (Charges != null && Charges.CurrentItem != null)
                    {
                        DateReferenceCourante = Charges.CurrentItem.DateReference;
                        EmpruntCourant = Charges.CurrentItem.EmpruntId;
                        CompteCharge = Charges.CurrentItem.CompteChge;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>Getter Setter pour savoir si il est nécessaire de recharger la comptabilité pour les listes de consultation</summary>
        public Boolean IsRechargerComptabilite
        {
            // Set to true by SignalerRechargementOnglet. ActualiserComptabilite resets it only
            // after reloading a tab that shows accounting; on other tabs it stays true.
            get
            {
                return GetValue(IsRechargerComptabiliteProperty);
            }
            set
            {
                SetValue(IsRechargerComptabiliteProperty, value);
            }
        }

        /// <summary>Getter Setter indiquant si seule la catégorie entreprise est sélectionnée</summary>
        public Boolean CategorieEntrepriseUniquementSelectionnee
        {
            get
            {
                return GetValue(CategorieEntrepriseUniquementSelectionneeProperty);
            }
            set
            {
                SetValue(CategorieEntrepriseUniquementSelectionneeProperty, value);
            }
        }

        /// <summary>
        /// NCH010 - Signale la necessite de recharger les données d'un onglet (nécessaire lorsque l'utilisateur saisi des écritures de régularisation)
        /// </summary>
        /// <param name="sender">Emetteur</param>
        /// <param name="e">Evenement de modification des données</param>
        public void SignalerRechargementOnglet(Object sender, DataChangedEventArgs e)
        {
            // Only the accounting kind is handled; any other EnumDataLazyRefresh value throws
            // EnumException.
            switch (e.EnumData)
            {
                case EnumDataLazyRefresh.Comptabilite:
                    // The flag is set before the refresh, so the reload stays pending when the
                    // current tab does not show accounting.
                    IsRechargerComptabilite = true;
                    ActualiserComptabilite();
                    return;
                default:
                    throw new EnumException(e.EnumData);
            }
        }

        /// <summary>
        /// NCH010 - Actualise les accès aux écritures de l'onglet
        /// </summary>
        private void ActualiserComptabilite()
        {
            if (IsRechargerComptabilite)
            {
                // Only the capital summary, repayment and closing tabs trigger the reload; the
                // loan list tab leaves the flag set.
                if (OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletSyntheseCapital ||
                    OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletRemboursements ||
                    OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture)
                {
                    BusinessResult br = new BusinessResult();
                    // The late accounting processing runs on the module entity, and its messages
                    // go through CheckBusinessResult before any collection is refreshed.
                    Adaptateur.TraitementComptableTardif(Entity, br);
                    CheckBusinessResult(br);
                    MiseAJourOngletCourant(false);
                    Situations.Refresh();
                    Radicaux.Refresh();
                    Emprunts.Refresh();
                    // Charges and CompteCharges are refreshed only when they exist.
                    if (Charges != null)
                    {
                        Charges.Refresh();
                    }
                    if (CompteCharges != null)
                    {
                        CompteCharges.Refresh();
                    }

                    // The instalment detail of the current item is worked out again once the
                    // collections are refreshed.
                    DetermineDetailEcheancesCourant();

                    // The flag is cleared last, so an exception anywhere above leaves the reload
                    // pending.
                    IsRechargerComptabilite = false;
                }
            }
        }

        /// <summary>Se positionné sur l'emprunt dans la liste des emprunts ou des remboursements</summary>
        /// <param name="identifiantEmprunt">Emprunt a rechercher</param>
        private void SePositionnerSurEmprunt(Guid identifiantEmprunt)
        {
            // Nothing moves when there is no loan collection or the identifier is Guid.Empty, the
            // marker the save step leaves when no loan was current.
            if (Emprunts != null && !GuidHelper.IsEqual(identifiantEmprunt, Guid.Empty))
            {
                // Looks up the loan whose Id matches the remembered loan; FirstOrDefault yields
                // null when that loan is no longer in the reloaded list.
                EmpruntConsultationVisuelView emprunt = this.Emprunts.FirstOrDefault(emp => GuidHelper.IsEqual(emp.Id, EmpruntCourant));
                this.Emprunts.MoveCurrentTo(emprunt);
            }
        }

        /// <summary>
        /// Restaure le curseur sur la même ligne que la précédente
        /// </summary>
        private void RestaureLigneCouranteDeLOngletCourant()
        {
            switch (OngletCourant_EnumIndex)
            {
                case EnumConsultationEmpruntsOngletCourant.OngletSyntheseCapital:
                    // The saved position is applied again only while it does not exceed the number
                    // of situations.
                    if (Situations != null && Situations.Count >= SituationCourante)
                    {
                        Situations.MoveCurrentToPosition(SituationCourante);
                    }
                    // The loan cursor is restored as well, matching what the save step kept for
                    // this tab.
                    SePositionnerSurEmprunt(EmpruntCourant);
                    break;
                case EnumConsultationEmpruntsOngletCourant.OngletListeDesEmprunts:
                    SePositionnerSurEmprunt(EmpruntCourant);
                    break;
                case EnumConsultationEmpruntsOngletCourant.OngletRemboursements:
                    SePositionnerSurEmprunt(EmpruntCourant);
                    break;
                case EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture:
                    // All three keys must have been saved; otherwise the cursor stays where the
                    // reload left it.
                    if ((Charges != null)
                        && (String.IsNullOrEmpty(CompteCharge) == false)
                        && (DateHelper.IsEqualTo(DateReferenceCourante, DateTime.MinValue) == false)
                        && (GuidHelper.IsEqual(EmpruntCourant, Guid.Empty) == false))
                    {
                        // The charge row must match date, account and loan at once; with no match,
                        // FirstOrDefault returns null.
                        InfoChargeClotureEmpruntView charge = Charges.FirstOrDefault(charge2 => DateHelper.IsEqualTo(charge2.DateReference, DateReferenceCourante) &&
                            Object.Equals(charge2.CompteChge, CompteCharge) && GuidHelper.IsEqual(charge2.EmpruntId, EmpruntCourant));
                        Charges.MoveCurrentTo(charge);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>Getter pour les droits d'ajustement de la date valeur</summary>
        [DependOn("EstExerciceActif")]
        public RightType RightTypePanneauModifRemboursement
        {
            get
            {
                // Repayment adjustments can be edited only for an active financial year; otherwise
                // the panel is read-only.
                if (EstExerciceActif)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Avant validation du tableau des remboursement, vérification que les derniers montant saisis
        /// pour l'emprunt ne sont pas trop éloignés de ceux réels
        /// Dans le cas où les derniers montant sont éloigné de ceux réels un message d'erreur appaait
        /// sinon on met à jour les montant et le résultat arrondi est bloqué en saisie.
        /// </summary>
        /// <param name="emprunt">Emprunt à controler</param>
        /// <param name="br">info notifiée à l'appelant</param>
        private static void AjusterEmprunt(EmpruntConsultationVisuelView emprunt, out BusinessResult br)
        {
            // br is assigned before anything else, so a null loan returns an empty result.
            br = new BusinessResult();
            if (emprunt != null)
            {
                // The rounding precision comes from the current file context of the loan's module
                // and is used for every comparison and sum below.
                var contexteCourantModule = emprunt.Module.InstanceFor(ContextDossierCourant.Description);
                var nbDecimales = contexteCourantModule.NombreDecimalesArrondiMontant;

                // The gap check runs only when a maximum adjustment is set in the loan
                // preferences; without one, any gap is accepted.
                if (ManagerPreferenceEmprunt.Instance.EntitePreference.MontantMaxiAjusteRembt.HasValue)
                {
                    // The total of the instalment row at index 2 is taken as the gap, rounded and
                    // made positive. For example, a total of -15.00 with a maximum of 10.00 gives
                    // a gap of 15.00, which is rejected.
                    var ecart = emprunt.Echeances[2].MontantTotal.ArrondirMontant(nbDecimales);
                    if (ecart < decimal.Zero)
                    {
                        ecart = decimal.MinusOne * ecart;
                    }
                    var montantMaxAjustement = ManagerPreferenceEmprunt.Instance.EntitePreference.MontantMaxiAjusteRembt.Value.ArrondirMontant(nbDecimales);

                    // Only a gap strictly greater than the maximum is rejected; a gap equal to it
                    // passes.
                    if (ecart > montantMaxAjustement)
                    {
                        var echeanceTexte = String.Empty;
                        // The error text calls the instalments recorded in the accounts in Normal
                        // mode and repaid in the other modes.
                        if (emprunt.ModeRemboursement == EnumModeRemboursementEmprunt.Normal)
                        {
                            echeanceTexte = GetResource("Comptabilisees");
                        }
                        else
                        {
                            echeanceTexte = GetResource("Remboursees");
                        }

                        // An error-level violation carries the formatted gap and that text. The
                        // method then returns without touching any instalment.
                        br.Violations.Add(BusinessErrorKindsCompta.Emprunts.EmpruntAjustementEcartTropImportant, BusinessViolationLevel.Error, EmpruntsErrorsCodes.EmpruntAjustementEcartTropImportant, ecart.ToStringMontantFormate(nbDecimales).Trim(), echeanceTexte);
                        return;
                    }
                }

                // In Normal mode, row 0 is the source: after BeginEdit, its other fees, insurance,
                // interest and capital are copied into row 1.
                if (emprunt.ModeRemboursement == EnumModeRemboursementEmprunt.Normal)
                {
                    emprunt.Echeances[1].BeginEdit();
                    emprunt.Echeances[1].MontantAutresFrais = emprunt.Echeances[0].MontantAutresFrais;
                    emprunt.Echeances[1].MontantAssurances = emprunt.Echeances[0].MontantAssurances;
                    emprunt.Echeances[1].MontantInterets = emprunt.Echeances[0].MontantInterets;
                    emprunt.Echeances[1].MontantCapital = emprunt.Echeances[0].MontantCapital;
                }
                else
                {
                    // In the other modes, row 1 is the source for other fees, insurance and
                    // capital; interest is handled separately below.
                    emprunt.Echeances[0].BeginEdit();
                    emprunt.Echeances[0].MontantAutresFrais = emprunt.Echeances[1].MontantAutresFrais;
                    emprunt.Echeances[0].MontantAssurances = emprunt.Echeances[1].MontantAssurances;
                    emprunt.Echeances[0].MontantCapital = emprunt.Echeances[1].MontantCapital;

                    // After those copies, the rounded totals of rows 0 and 1 are compared, and any
                    // difference is absorbed into the interest. For example, totals of 1000.00 and
                    // 999.98 give 0.02; with row 1 interest at 50.00, both rows get 50.02 and row
                    // 1's total is rebuilt from its four rounded parts.
                    var ecartInteret = (emprunt.Echeances[0].MontantTotal.ArrondirMontant(nbDecimales)) - (emprunt.Echeances[1].MontantTotal.ArrondirMontant(nbDecimales));
                    if (ecartInteret == decimal.Zero)
                    {
                        emprunt.Echeances[0].MontantInterets = emprunt.Echeances[1].MontantInterets;
                    }
                    else
                    {
                        emprunt.Echeances[0].MontantInterets = ecartInteret.ArrondirMontant(nbDecimales) + emprunt.Echeances[1].MontantInterets.ArrondirMontant(nbDecimales);
                        emprunt.Echeances[1].BeginEdit();
                        emprunt.Echeances[1].MontantInterets = emprunt.Echeances[0].MontantInterets;
                        emprunt.Echeances[1].MontantTotal = emprunt.Echeances[1].MontantCapital.ArrondirMontant(nbDecimales) + emprunt.Echeances[1].MontantInterets.ArrondirMontant(nbDecimales)
                            + emprunt.Echeances[1].MontantAssurances.ArrondirMontant(nbDecimales) + emprunt.Echeances[1].MontantAutresFrais.ArrondirMontant(nbDecimales);
                    }
                }
            }
        }

        /// <summary>
        /// Contrôle l'état de modification de l'onglet remboursements lors du changement d'onglet.
        /// Si nécessaire cette méthode annule les modifications, pose un message d'alerte.
        /// </summary>
        /// <returns>Blocage si l'onglet en cours reste bloqué, Annulation si l'annulation est faite</returns>
        public EnumConsultationEmpruntsTypeValidationRemboursement ControleEtatModificationOngletRemboursement()
        {
            // Only the repayment tab can return Annulation. An unedited current loan returns it at
            // once; an edited one returns it only after the user confirms, which also cancels the
            // edit.
            if (OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletRemboursements)
            {
                if (Emprunts.CurrentItem.IsEditing)
                {
                    if (ConfirmationAnnluationAjustementOngletRemboursement())
                    {
                        Emprunts.CurrentItem.CancelEdit();
                        return EnumConsultationEmpruntsTypeValidationRemboursement.Annulation;
                    }
                }
                else
                {
                    return EnumConsultationEmpruntsTypeValidationRemboursement.Annulation;
                }
            }
            // Blocage is returned outside the repayment tab and when the user refuses to discard
            // the edit.
            return EnumConsultationEmpruntsTypeValidationRemboursement.Blocage;
        }

        /// <summary>Valide les modifications apres ajustement</summary>
        /// <param name="empruntConsultationVisuelView">Emprunt à ajuster</param>
        /// <param name="br">info notifiée à l'appelant</param>
        public void ValiderEmprunt(EmpruntConsultationVisuelView empruntConsultationVisuelView, out BusinessResult br)
        {
            // The validation period is the global filter's start and end dates.
            IntervalDate date = new IntervalDate();
            date.DateDebut = FiltresGlobaux.DateDebut;
            date.DateFin = FiltresGlobaux.DateFin;
            // Sends row 1's original entity and its edited entity, along with the schedule
            // modification dates, the period and this module.
            ConsultationEmpruntAdaptateur.ValiderAjustementEmprunt(empruntConsultationVisuelView.Id, empruntConsultationVisuelView.ContexteEntreeCompta.DossierId, empruntConsultationVisuelView.Echeances[1].Entity,
                empruntConsultationVisuelView.Echeances[1].UpdatingEntity, date, empruntConsultationVisuelView.DateModifEcheancier, empruntConsultationVisuelView.DateModifCriteresEcheancier, this, out br);
            // On success, if row 1 is still being modified, its remaining amount is aligned with
            // row 0's.
            if (BusinessResultHelperCompta.IsSuccess(br) && empruntConsultationVisuelView.Echeances[1].IsModifying)
            {
                empruntConsultationVisuelView.Echeances[1].RestantDu = empruntConsultationVisuelView.Echeances[0].RestantDu;
            }
        }

        /// <summary>Active ou désactive le Viser/Déviser</summary>
        private void ViserDeviserEntite()
        {
            // Nothing happens when no loan is selected.
            if (Emprunts.SelectedItems.Any())
            {
                var listeEmprunts = Emprunts.SelectedItems.Select(e => e.Entity).ToList();
                BusinessResult br;
                // The visas of all selected entities are posted or removed together, as of the
                // filter end date.
                ConsultationEmpruntAdaptateur.PoseDeposeVisaListeEmprunt(listeEmprunts, FiltresGlobaux.DateFin, out br);
                if (br.HasViolations())
                {
                    // On violations, the method stops before notifying any row.
                    ThrowBusinessResult(br);
                    return;
                }
                foreach (var emp in listeEmprunts)
                {
                    // Each entity is matched back to its row in Emprunts by Id, so that raising
                    // property changes refreshes the displayed row.
                    var empConsVisuel = Emprunts.FirstOrDefault(emp2 => GuidHelper.IsEqual(emp2.Id, emp.Id));
                    EmpruntConsultationVisuelView.EmpruntConsultationVisuelViewInstance.RaisePropertiesChanged(empConsVisuel);
                }
            }
        }

        /// <summary>Getter pour la propriété des droits du module</summary>
        [DependOn("VisaModule.TypePose")]
        public RightType RightTypeVisaModuleImage
        {
            get
            {
                // TypePose and TypeExercice give Update, TypeDePoser gives None, and any other
                // value throws EnumException.
                switch (VisaModule.TypePose)
                {
                    case EnumTypeVisa.TypeDePoser:
                        return RightType.None;
                    case EnumTypeVisa.TypePose:
                        return RightType.Update;
                    case EnumTypeVisa.TypeExercice:
                        return RightType.Update;
                    default:
                        throw new EnumException(VisaModule.TypePose);
                }
            }
        }
    }
}
