using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Reglements
{
	/// <summary>
	/// Classe statique qui regroupe les règles des bordereaux de règlement
	/// </summary>
	public static class BordereauReglementRules
	{
		/// <summary>
		/// Error message keys are this prefix followed by the message name, as read through
		/// ApplicationResources.
		/// </summary>
		private const string FichierErreurResx = "CFGIP.General.Reglements.ErreursBordereauReglement.";

        /// <summary>
        /// Permet de controler l'ensemble des reglements d'un bordereau à l'enregistrement
        /// </summary>
        /// <param name="bordereau">Bordereau</param>
        /// <param name="reglementsDuBordereauAvantModification">Liste des reglements du bordereau avant sa modification</param>
        /// <param name="bordereauOrigine">Le bordereau d'origine si modification sinon null pour une création</param>
        /// <param name="reglementDataProvider">The reglement data provider.</param>
        /// <returns>BusinessResult contenant les erreurs eventuelles</returns>
        public static BusinessResult ControlerBordereau(
            BordereauReglement bordereau,
            List<Reglement> reglementsDuBordereauAvantModification,
            BordereauReglement bordereauOrigine,
            IFournisseurDonneesExternesPourReglementsRules reglementDataProvider)
        {
            // (CFGIP-4132) Attention à remplir un BR avec le préfixe du resx utilisé (on passe par ApplicationResources.Instance.GetString("CFGIP.General.Reglements.ErreursBordereauReglement."+ Constantes) )

            var result = new BusinessResult();
            // The original slip may be null, meaning a creation; the other arguments are required.
            Requires.NotNull(bordereau, nameof(bordereau));
            Requires.NotNull(reglementsDuBordereauAvantModification, nameof(reglementsDuBordereauAvantModification));
            Requires.NotNull(reglementDataProvider, nameof(reglementDataProvider));
            // Header errors do not stop the checks: all errors are collected in one result.
            result.Merge(ControlerEnteteBordereau(bordereau, reglementDataProvider));

            // An empty slip is reported; otherwise the Ids of the slip must match in count the
            // payments loaded before the change, a difference meaning payments were removed.
            if (bordereau.ListeReglementId.Count == 0)
            {
                result.AddError(BusinessErrorKindsCFGIP.BordereauSansReglement,
                    ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauSansReglementFmt"), bordereau.Reference);
            }
            // on verifie que le nombre de reglements recusperé avant modif correspond avec le nombre de reglements du bordereaux a modifier
            else if (bordereau.ListeReglementId.Count != reglementsDuBordereauAvantModification.Count)
            {
                result.AddError(BusinessErrorKindsCFGIP.BordereauReglementsSupprimes,
                    ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauReglementsSupprimesFmt"), bordereau.Reference);
            }
            // Runs even after the count errors, so each payment is still checked.
            result.Merge(ControlerReglementDuBordereau(bordereau, reglementsDuBordereauAvantModification));

            // The number check on update only runs when every earlier check passed, so it never
            // adds to other errors.
            if (result.IsSuccess && bordereauOrigine != null)
            {
                result.Merge(ControlerModificationBordereau(bordereau, bordereauOrigine));
            }
            return result;
        }

        /// <summary>
        /// Methode qui permet de controler l'entête du bordereau
        /// Le résultat du controle contient les erreurs éventuelles
        /// </summary>
        /// <param name="bordereau">Instance du bordereau modifié</param>
        /// <param name="reglementDataProvider">The reglement data provider.</param>
        private static BusinessResult ControlerEnteteBordereau(
            BordereauReglement bordereau,
            IFournisseurDonneesExternesPourReglementsRules reglementDataProvider)
        {
            // (CFGIP-4132) Attention à remplir un BR avec le préfixe du resx utilisé (on passe par ApplicationResources.Instance.GetString("CFGIP.General.Reglements.ErreursBordereauReglement."+ Constantes) )

            Requires.NotNull(reglementDataProvider, nameof(reglementDataProvider));
            Requires.NotNull(bordereau, nameof(bordereau));
            var result = new BusinessResult();

            // Each mandatory header field adds its own error, so several can be reported at once.
            if (GuidHelper.IsNullOrEmpty(bordereau.Id))
            {
                result.AddError(BusinessErrorKindsCFGIP.BordereauReglementIdObligatoire,
                    ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauReglementIdObligatoireFmt", bordereau.Reference));
            }
            if (GuidHelper.IsNullOrEmpty(bordereau.EntrepriseTiersId))
            {
                result.AddError(BusinessErrorKindsCFGIP.BordereauReglementEntrepriseObligatoire,
                    ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauReglementEntrepriseObligatoireFmt", bordereau.Reference));
            }
            if (string.IsNullOrWhiteSpace(bordereau.CompteBanque))
            {
                result.AddError(BusinessErrorKindsCFGIP.BordereauReglementCompteBanqueObligatoire,
                    ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauReglementCompteBanqueObligatoireFmt", bordereau.Reference));
            }
            else
            {
                // The bank account is checked against the accounting data only when it is filled
                // in.
                result.Merge(reglementDataProvider.VerifierCompteComptableValide(bordereau.EntrepriseTiersId, bordereau.Date, bordereau.CompteBanque));
            }
            if (string.IsNullOrWhiteSpace(bordereau.DeviseId))
            {
                result.AddError(BusinessErrorKindsCFGIP.BordereauReglementDeviseObligatoire,
                    ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauReglementDeviseObligatoireFmt", bordereau.Reference));
            }
            if (GuidHelper.IsNullOrEmpty(bordereau.ModeReglementId))
            {
                result.AddError(BusinessErrorKindsCFGIP.BordereauReglementModeReglementObligatoire,
                    ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauReglementModeReglementObligatoireFmt", bordereau.Reference));
            }
            // The date is always checked against the financial year of the company, even when the
            // company Id is missing.
            result.Merge(reglementDataProvider
                .VerifierDateValideSelonExercice(bordereau.EntrepriseTiersId, bordereau.Date));
            return result;
        }

        /// <summary>
        /// Methode qui permet de controler le numero du bordereau à la modification.
        /// </summary>
        /// <param name="bordereau">Instance du bordereau modifié</param>
        /// <param name="bordereauOrigine">Instance du bordereau avant la modification</param>
        internal static BusinessResult ControlerModificationBordereau(BordereauReglement bordereau, BordereauReglement bordereauOrigine)
        {
            // (CFGIP-4132) Attention à remplir un BR avec le préfixe du resx utilisé (on passe par ApplicationResources.Instance.GetString("CFGIP.General.Reglements.ErreursBordereauReglement."+ Constantes) )

            var result = new BusinessResult();

            // Only the original is required here; the slip itself is dereferenced just below.
            Requires.NotNull(bordereauOrigine, nameof(bordereau));

            // On update the number must be set and unchanged: a missing or zero number, or one
            // different from the original, is refused. Example: original 12 and new 12 pass; new
            // 13 or 0 fails.
            if ((bordereau.Numero.GetValueOrDefault() == 0 || bordereau.Numero.GetValueOrDefault() != bordereauOrigine.Numero.GetValueOrDefault()))
            {
                result.AddError(BusinessErrorKindsCFGIP.BordereauModificationNumeroInterdite,
                    ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauModificationNumeroInterditeFmt"), bordereau.Reference);
            }
            return result;
        }

        /// <summary>
        /// Methode qui permet de controler les reglements d'un bordereau d'un réglement.
        /// </summary>
        /// <param name="bordereau">The bordereau.</param>
        /// <param name="reglementsDuBordereauAvantModification">The reglements du bordereau avant modification.</param>
        internal static BusinessResult ControlerReglementDuBordereau(
            BordereauReglement bordereau,
            List<Reglement> reglementsDuBordereauAvantModification)
        {
            // (CFGIP-4132) Attention à remplir un BR avec le préfixe du resx utilisé (on passe par ApplicationResources.Instance.GetString("CFGIP.General.Reglements.ErreursBordereauReglement."+ Constantes) )

            var result = new BusinessResult();
            Requires.NotNull(bordereau, nameof(bordereau));
            Requires.NotNull(reglementsDuBordereauAvantModification, nameof(reglementsDuBordereauAvantModification));
            // The total is summed in decimal, so amounts compare exactly with the slip amount.
            decimal montantTotalReglements = 0;
            foreach (var reglement in reglementsDuBordereauAvantModification)
            {
                // Every payment must belong to the slip's company; each mismatch gives one error
                // naming the payment number.
                if (!GuidHelper.IsEqual(reglement.EntrepriseTiersId, bordereau.EntrepriseTiersId))
                {
                    result.AddError(BusinessErrorKindsCFGIP.BordereauEntrepriseDifferente,
                        ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauEntrepriseDifferenteFmt"), bordereau.Reference, reglement.NrReglement);
                }
                // le mode de règlement est controlé seulement si il y en a un de rempli
                if (!GuidHelper.IsEqual(reglement.ModeReglementId, bordereau.ModeReglementId) && !GuidHelper.IsNullOrEmpty(bordereau.ModeReglementId))
                {
                    result.AddError(BusinessErrorKindsCFGIP.BordereauModeReglementDifferent,
                        ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauModeReglementDifferentFmt"), bordereau.Reference, reglement.NrReglement);
                }
                // Currency and bank account compare without regard to case, and, like the payment
                // mode, are skipped when the slip leaves them empty.
                if (!string.Equals(reglement.DeviseId, bordereau.DeviseId, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(bordereau.DeviseId))
                {
                    result.AddError(BusinessErrorKindsCFGIP.BordereauDeviseDifferente,
                        ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauDeviseDifferenteFmt"), bordereau.Reference, reglement.NrReglement);
                }
                if (!string.Equals(reglement.CompteBanque, bordereau.CompteBanque, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(bordereau.CompteBanque))
                {
                    result.AddError(BusinessErrorKindsCFGIP.BordereauCompteBanqueDifferent,
                        ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauCompteBanqueDifferentFmt"), bordereau.Reference, reglement.NrReglement);
                }
                // A payment already bound to another slip is refused; one with no slip or bound to
                // this slip passes.
                if (!GuidHelper.IsNullOrEmpty(reglement.BordereauId) && !GuidHelper.IsEqual(reglement.BordereauId, bordereau.Id))
                {
                    result.AddError(BusinessErrorKindsCFGIP.BordereauReglementDejaAffecte,
                        ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauReglementDejaAffecteFmt"), bordereau.Reference, reglement.NrReglement);
                }
                // A payment already posted to the accounts can never be placed on a slip.
                if (reglement.EstComptabilise)
                {
                    result.AddError(BusinessErrorKindsCFGIP.BordereauReglementDejaComptabilise,
                        ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauReglementDejaComptabiliseFmt"), bordereau.Reference, reglement.NrReglement);
                }
                // Every payment counts toward the total, including those that raised errors above.
                montantTotalReglements += reglement.Montant;
            }
            // The sum must match the slip amount exactly. Example: payments of 100.50 and 49.50
            // require a slip amount of 150.00; with no payments the total is 0.
            if (montantTotalReglements != bordereau.Montant)
            {
                result.AddError(BusinessErrorKindsCFGIP.BordereauMontantTotalDifferent,
                    ApplicationResources.Instance.GetString(FichierErreurResx + "BordereauMontantTotalDifferentFmt"), bordereau.Reference);
            }
            return result;
        }
    }
}
