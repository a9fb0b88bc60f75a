/*
 * Static handlers for the loan entry view that check or confirm deletions, validate the loan
 * number and react once properties have changed. Delete-confirmation handlers replace the default
 * prompt only when a localised text is found. When a loan account is chosen, a chain of
 * data-provider lookups fills in the bank account, the default suspense account number, the
 * category and the repayment mode. A change of repayment mode then either fills in the suspense
 * account or clears it. Rule outcomes are merged into the event, raised through
 * ThrowBusinessResult or passed to the module's CheckBusinessResult.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using CompteCompta = Lanlavik.Compta.ComptaGenerale.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    /// <summary>
    /// The View of the <see cref="EmpruntSaisieVisuel"/> entity.
    /// </summary>
    public partial class EmpruntSaisieVisuelView : Lanlavik.Windows.Data.EntityViewBase<EmpruntSaisieVisuel>, IGedInterop, Interfaces.IEmpruntVisaExercice
    {
        #region Regions

        #region Entity

        #region CheckHandlers

        private static void PaliersProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<PalierSaisieVisuelView> e)
        {
            // Only the first tier in the selection is checked against the closed-exercise date
            // rule.
            PalierSaisieVisuelView paliercourant = e.DeleteItems.FirstOrDefault();

            // A tier with no date gives the rule nothing to compare, so the handler returns with
            // no check and no message.
            if (paliercourant == null || !paliercourant.Date.HasValue)
            {
                return;
            }

            SaisieEmpruntModule module = (sender as EmpruntSaisieVisuelView).Module as SaisieEmpruntModule;

            BusinessResult resVerifDatePalier = EmpruntRulesVisuel.VerifierDatePalierEstCorrect(paliercourant, "ComptaGenerale.Emprunt.EmpruntsErrors.SuppressionErreurDatePalierInferieureDateExerciceClos");

            // A failed check marks the preview event as handled. The result goes to the module in
            // both cases, so a failure is reported even though the success path adds nothing.
            if (!resVerifDatePalier.IsSuccess)
            {
                e.Handled = true;
            }

            module.CheckBusinessResult(resVerifDatePalier);
        }

        private static void PaliersProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<PalierSaisieVisuelView> e)
        {
            // Like the other DeleteRequestMessage handlers, this one changes e.Message only when
            // the resource lookup returns text. A missing or empty string keeps the framework's
            // default prompt.
            string strMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.MessageConfirmationSuppressionPalierEmprunt");

            if (!string.IsNullOrEmpty(strMessage))
            {
                e.Message = strMessage;
            }
        }

        private static void EcheancierProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<EcheanceSaisieVisuelView> e)
        {
            string strMessage;
            // The plural wording is used only when more than one schedule line is selected. A
            // single line gets the singular text.
            if (e.DeleteItems.Count > 1)
            {
                strMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.MessageConfirmationSuppressionPlusieursEcheancesEmprunt");
            }
            else
            {
                strMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.MessageConfirmationSuppression1EcheanceEmprunt");
            }
            if (!string.IsNullOrEmpty(strMessage))
            {
                e.Message = strMessage;
            }
        }

        private static void TauxAutresFraisProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<TauxEtenduSaisieVisuelView> e)
        {
            string strMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.MessageConfirmationSuppressionTauxAutresFraisEmprunt");

            if (!string.IsNullOrEmpty(strMessage))
            {
                e.Message = strMessage;
            }
        }

        private static void TauxAssurancesProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<TauxEtenduSaisieVisuelView> e)
        {
            string strMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.MessageConfirmationSuppressionTauxAssuranceEmprunt");

            if (!string.IsNullOrEmpty(strMessage))
            {
                e.Message = strMessage;
            }
        }

        private static void TauxInteretsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<TauxSaisieVisuelView> e)
        {
            string strMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.MessageConfirmationSuppressionTauxInteretsEmprunt");

            if (!string.IsNullOrEmpty(strMessage))
            {
                e.Message = strMessage;
            }
        }

        private static void DeblocagesCapitalProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<DeblocageCapitalSaisieVisuelView> e)
        {
            string strMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.MessageConfirmationSuppressionDeblocageCapitalEmprunt");

            if (!string.IsNullOrEmpty(strMessage))
            {
                e.Message = strMessage;
            }
        }

        private static void NumeroProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, string> e)
        {
            // The rule writes its violations into e.BusinessResult instead of throwing, so they
            // travel with the changing event for the proposed number.
            EmpruntRulesVisuel.VerifierNumero(e.ProposedValue, e.EntityView, e.BusinessResult);
        }

        #endregion

        #region AfterHandlers

        private static void DateDerniereEcheanceVerrouilleeHorsReportProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, DateTime?> e)
        {
            // The rule re-evaluates access to multiple interest rates from the new locked date,
            // which may be null.
            EmpruntRulesVisuel.InitialiserAccesTauxInteretsMultiples(e.CurrentValue, e.EntityView);
        }

        private static void EmpruntSaisieVisuelViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView> e)
        {
            // Loading an existing loan returns here, so the stored tab values are kept. Only the
            // other triggers copy the realisation date and the borrowed amount into the tab
            // copies.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            e.EntityView.DateRealisationOngletCaracteristiques = e.EntityView.DateRealisation;
            e.EntityView.MontantEmprunteOngletCaracteristiques = e.EntityView.MontantEmprunte;

            // A tier list holding anything but exactly one tier, for example none or three,
            // switches MontantForce off. A null list leaves it unchanged.
            if (e.EntityView.Paliers != null && e.EntityView.Paliers.Count != 1)
            {
                e.EntityView.MontantForce = false;
            }
        }

        #endregion

        private static void ModeRemboursementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, EnumModeRemboursementEmprunt> e)
        {
            EmpruntSaisieVisuelView empruntSaisieVisuel = sender as EmpruntSaisieVisuelView;

            // The default suspense account is applied only when a default number is known and the
            // new mode is VirementApresEcheanceParDefaut. A suspense account that already has a
            // number is kept.
            if (!string.IsNullOrEmpty(e.EntityView.NumeroCompteAttenteParDefaut) && e.CurrentValue == CompteCompta.EnumModeRemboursementEmprunt.VirementApresEcheanceParDefaut)
            {
                if (e.EntityView.CptAttente == null || string.IsNullOrEmpty(e.EntityView.CptAttente.Cpt))
                {
                    BusinessResult result;
                    EmpruntRulesVisuel.ModifierCompteAttenteParDefaut(e.EntityView, e.EntityView.Compte, e.EntityView.NumeroCompteAttenteParDefaut, e.EntityView.Module.InstanceFor(CompteDataProvider.Description), e.EntityView.CompteEmpruntDataProvider, e.EntityView.RadicalEmpruntDataProvider, empruntSaisieVisuel.Module, out result);

                    // On violation the result is raised and the handler stops, leaving the mode
                    // change without a suspense account.
                    if (result.HasViolations())
                    {
                        e.EntityView.ThrowBusinessResult(result);
                        return;
                    }
                }
            }
            else if (e.CurrentValue == CompteCompta.EnumModeRemboursementEmprunt.PaiementEcheanceImmediat)
            {
                // Clearing runs only if the number, the id or the label is set, so an already
                // empty account does not start an edit.
                if (!string.IsNullOrEmpty(e.EntityView.CptAttente.Cpt) || !e.EntityView.CptAttente.Id.IsNullOrEmpty() || !string.IsNullOrEmpty(e.EntityView.CptAttente.Libelle))
                {
                    // The loan view is put into edit mode before its suspense account, and both
                    // are editing before the three fields are reset.
                    if (!e.EntityView.IsEditing)
                    {
                        e.EntityView.BeginEdit();
                    }
                    if (!e.EntityView.CptAttente.IsEditing)
                    {
                        e.EntityView.CptAttente.BeginEdit();
                    }

                    e.EntityView.CptAttente.Cpt = null;
                    e.EntityView.CptAttente.Id = Guid.Empty;
                    e.EntityView.CptAttente.Libelle = null;
                }
            }
        }
        private static void CompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, Guid?> e)
        {
            // The result starts empty, so when the bank-account step is skipped the later steps
            // still run. Each later lookup overwrites the result, so a step runs only if every
            // earlier one succeeded.
            BusinessResult result = new BusinessResult();
            var compteEmpruntProvider = e.EntityView.Module.InstanceFor(CompteEmpruntDataProvider.Description);
            var radicalEmpruntProvider = e.EntityView.Module.InstanceFor(RadicalEmpruntDataProvider.DefaultDescription);
            var compteSProvider = e.EntityView.Module.InstanceFor(CompteDataProvider.Description);
            // The bank-account lookup happens once, on the first loan-account entry in creation
            // mode. The flag is cleared before the lookup, so later account changes skip it even
            // if this attempt fails.
            if (e.EntityView.PremiereSaisieCompteEmprunt && e.EntityView.ModeCreation)
            {
                e.EntityView.PremiereSaisieCompteEmprunt = false;
                //Si le compte de banque n'est pas renseigné et que l'utilisateur saisit un compte d'emprunt on recherche automatiquement le compte de banque associé au compte saisi.
                if (e.EntityView.CptBanque == null || string.IsNullOrEmpty(e.EntityView.CptBanque.Cpt))
                {
                    EmpruntRulesVisuel.ModifierCompteBanqueParDefaut(e.EntityView, e.CurrentValue, compteSProvider, compteEmpruntProvider, radicalEmpruntProvider, out result);
                }
            }

            if (!result.HasViolations())
            {
                //Maj Numéro de compte d'attente par défaut
                e.EntityView.NumeroCompteAttenteParDefaut = compteEmpruntProvider.ObtenirCompteAttente(
                    e.CurrentValue,
                    e.EntityView.Module.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte,
                    radicalEmpruntProvider,
                    out result);
            }

            if (!result.HasViolations())
            {
                // The category is overwritten only when the provider returns a value. A null keeps
                // the current category.
                CompteCompta.EnumCategorieEmprunt? CategorieTexte = compteEmpruntProvider.ObtenirCategorieEmprunt(
                    e.CurrentValue,
                    e.EntityView.Module.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte,
                    radicalEmpruntProvider,
                    out result);

                if (!result.HasViolations())
                {
                    if (CategorieTexte.HasValue)
                    {
                        e.EntityView.Categorie = CategorieTexte.Value;
                    }
                }
            }

            if (!result.HasViolations())
            {
                // The default suspense account number is set above, before the repayment mode
                // changes here. The mode-change handler in this file reads that number.
                CompteCompta.EnumModeRemboursementEmprunt? ModeRemboursementTexte = compteEmpruntProvider.ObtenirModeRemboursementEmprunt(
                    e.CurrentValue,
                    e.EntityView.Module.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte,
                    radicalEmpruntProvider,
                    out result);

                if (!result.HasViolations())
                {
                    if (ModeRemboursementTexte.HasValue)
                    {
                        e.EntityView.ModeRemboursement = ModeRemboursementTexte.Value;
                    }
                }
            }

            // Any violation from the chain is raised here, and ApresModificationCompteEmprunt is
            // then not raised.
            if (result.HasViolations())
            {
                e.EntityView.ThrowBusinessResult(result);
                return;
            }

            // Subscribers are notified only after every lookup has succeeded. They receive the
            // view itself as the sender.
            if (e.EntityView.ApresModificationCompteEmprunt != null)
            {
                e.EntityView.ApresModificationCompteEmprunt(e.EntityView, new EventArgs());
            }
        }

        private static void EcheancierEstModifieProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EmpruntSaisieVisuel, EmpruntSaisieVisuelView, bool> e)
        {
            // ApresValidationEcheance is raised on every change of the flag, whether it becomes
            // true or false.
            if (e.EntityView.ApresValidationEcheance != null)
            {
                e.EntityView.ApresValidationEcheance(e.EntityView, new EventArgs());
            }
        }

        #endregion


        #endregion
    }
}
