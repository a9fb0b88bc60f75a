/*
 * Checks a contract's payment terms (payment date, rent, insurance and ancillary-service amounts)
 * and records each failed rule as an error violation on a caller-supplied BusinessResult instead
 * of throwing. Each check is independent and only appends to the result, so several violations can
 * pile up in one pass. VerifierGlobal runs the four checks on one payment-terms object, and
 * callers can also call them one by one. The amount ceilings are all taken from the shared
 * accounting maximum.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public static class ModalitePaiementRules
    {
        /// <summary>
        /// The three ceilings are read from ComptaRules once, when the class is first initialised,
        /// and are inclusive, so an amount exactly equal to the maximum passes.
        /// </summary>
        public static readonly decimal MontantLoyerValeurMaxi = ComptaRules.MontantValeurMaxi;
        public static readonly decimal MontantPrestationAnnexeValeurMaxi = ComptaRules.MontantValeurMaxi;
        public static readonly decimal MontantAssuranceValeurMaxi = ComptaRules.MontantValeurMaxi;

        #region Verification

        /// <summary>
        /// A missing payment date is an error, but a missing first-invoice date skips the ordering
        /// check.
        /// </summary>
        public static void VerifierDatePaiement(DateTime? datePaiement, DateTime? datePremiereFacture, ref BusinessResult br)
        {
            if (!datePaiement.HasValue)
            {
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementDatePaiementNonRenseigne, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.DatePaiementNonRenseigne);
            }
            else
            {
                if (datePremiereFacture.HasValue)
                {
                    // Only the calendar dates are compared, so a payment on the same day as the
                    // first invoice but at an earlier hour is not flagged.
                    if (Lanlavik.DateHelper.IsLessThan(datePaiement, datePremiereFacture, DateComparisonType.DateOnly))
                    {
                        BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementDatePaiementInferieureDatePremiereFacture, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.DatePaiementInferieureDatePremierFacture);
                    }
                }
            }
        }

        /// <summary>
        /// The rent is required, unlike insurance and ancillary services, and yields at most one
        /// violation: missing, negative, or above the ceiling.
        /// </summary>
        public static void VerifierMontantLoyer(decimal? montantLoyer, ref BusinessResult br)
        {
            if (!montantLoyer.HasValue)
            {
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementMontantLoyerNonRenseigne, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.MontantLoyerNonRenseigne);
            }
            else
            {
                // Zero passes this test because only values strictly below 0 are rejected; the
                // negative and too-large cases share one error kind and differ only by error code.
                if (montantLoyer < 0)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementMontantLoyerHorsBornes, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.MontantLoyerNonPositif);
                }
                else
                {
                    if (montantLoyer > MontantLoyerValeurMaxi)
                    {
                        BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementMontantLoyerHorsBornes, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.MontantLoyerHorsBornes);
                    }
                }
            }
        }

        /// <summary>
        /// Insurance is optional: null adds no violation and only a present value is range-checked.
        /// </summary>
        public static void VerifierMontantAssurance(decimal? montantAssurance, ref BusinessResult br)
        {
            if (montantAssurance.HasValue)
            {
                if (montantAssurance < 0)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementAssuranceHorsBornes, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.MontantAssuranceNonPositif);
                }
                else
                {
                    if (montantAssurance > MontantAssuranceValeurMaxi)
                    {
                        BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementAssuranceHorsBornes, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.MontantAssuranceHorsBornes);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rules as insurance: null is accepted, below 0 or above the ceiling is
        /// an error, with separate codes for each side.
        /// </summary>
        public static void VerifierMontantPrestationAnnexe(decimal? montantPrestationAnnexe, ref BusinessResult br)
        {
            if (montantPrestationAnnexe.HasValue)
            {
                if (montantPrestationAnnexe < 0)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementPrestationAnnexeHorsBornes, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.MontantPrestationAnnexeNonPositif);
                }
                else
                {
                    if (montantPrestationAnnexe > MontantPrestationAnnexeValeurMaxi)
                    {
                        BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModalitePaiement.ModalitePaiementPrestationAnnexeHorsBornes, BusinessViolationLevel.Error, ModalitePaiementErrorsCodes.MontantPrestationAnnexeHorsBornes);
                    }
                }
            }
        }

        /// <summary>
        /// The payment-terms object is dereferenced directly, so it must not be null; every check
        /// runs even if an earlier one failed, and violations are added in date, rent, insurance,
        /// ancillary order.
        /// </summary>
        public static void VerifierGlobal(ModalitePaiementContratComptable modalite, DateTime? datePremiereFacture, ref BusinessResult br)
        {
            ModalitePaiementRules.VerifierDatePaiement(modalite.DatePaiement, datePremiereFacture, ref br);
            ModalitePaiementRules.VerifierMontantLoyer(modalite.MontantLoyer, ref br);
            ModalitePaiementRules.VerifierMontantAssurance(modalite.MontantAssurance, ref br);
            ModalitePaiementRules.VerifierMontantPrestationAnnexe(modalite.MontantPrestationAnnexe, ref br);
        }

        #endregion // Verification
    }
}
