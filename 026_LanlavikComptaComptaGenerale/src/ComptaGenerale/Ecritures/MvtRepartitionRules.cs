/*
 * Derives a repartition master's amounts from a movement, validates repartition inputs and splits
 * amounts between detail lines. InitialiserVPD fills MontantHT, then Taux and MontantTVA when a
 * non-auto-liquidated TVA is set. It does this through helpers that prefer the movement's stored
 * amounts and compute them only when those are missing. Each Controler method returns a
 * BusinessResult holding at most one error. The Calculer methods read a filled master: one keeps
 * the HT left after detail amounts, one the TVA not covered by detail percentages, and one adds a
 * percentage of the master TVA to a line amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public static class MvtRepartitionRules
    {
        /// <summary>
        /// MontantHT is always set, but Taux and MontantTVA stay untouched when TVAId is null or
        /// empty or under auto-liquidation. Taux must be assigned before MontantTVA, which reads it
        /// back from the master.
        /// </summary>
        public static void InitialiserVPD(MvtRepartitionMaitre mvtRepartitionMaitre, IRepresentationMouvement representationMouvement, decimal? montantCreditContrepartie, bool estTVAAutoLiquidation, short nbDecimalMontant)
        {
            IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
            IMvtInfosTVA mvtInfosTva = representationMouvement.DonnerMvtInfosTVA();
            IMvtInfosTVAMontant mvtInfosTVAMontant = representationMouvement.DonnerMvtInfosTVAMontant();

            mvtRepartitionMaitre.MontantHT = DonnerVPDMontantHT(mvtInfosBase.MontantDebit, montantCreditContrepartie, mvtInfosTva.TauxTVA, nbDecimalMontant);
            if (!GuidHelper.IsNullOrEmpty(mvtInfosTva.TVAId) && !estTVAAutoLiquidation)
            {
                mvtRepartitionMaitre.Taux = DonnerVPDTauxTVA(mvtInfosBase.MontantDebit, mvtInfosTVAMontant?.MontantTVADebit, mvtInfosTva.TauxTVA, nbDecimalMontant);
                mvtRepartitionMaitre.MontantTVA = DonnerVPDMontantTVA(mvtRepartitionMaitre.MontantHT, mvtRepartitionMaitre.Taux, mvtInfosTVAMontant?.MontantTVADebit, nbDecimalMontant);
            }
        }

        /// <summary>
        /// A movement debit wins even when a counterpart credit exists, and with neither the HT is
        /// 0. Example: credit 120 at rate 20 gives 120 / 1.2 = 100, rounded to nbDecimalMontant
        /// decimals; without a rate the credit is taken as HT.
        /// </summary>
        private static decimal DonnerVPDMontantHT(decimal? montantDebitMvt, decimal? montantCreditContrepartie, decimal? tauxTVAMvt, short nbDecimalMontant)
        {
            decimal montantHt = 0;

            if (montantDebitMvt != null)
            {
                montantHt = montantDebitMvt.Value;
            }
            else if (montantCreditContrepartie != null)
            {
                if (tauxTVAMvt == null)
                {
                    montantHt = montantCreditContrepartie.Value;
                }
                else
                {
                    montantHt = (montantCreditContrepartie.Value / (1 + tauxTVAMvt.Value / 100m)).ArrondirMontant(nbDecimalMontant);
                }
            }

            return montantHt;
        }

        /// <summary>
        /// Without a stored TVA debit the movement rate is used, or 0. With one, CalculerTaux
        /// recomputes the rate from TVA and debit, but a null or zero debit leaves it at 0, so
        /// CalculerTaux never receives a zero debit.
        /// </summary>
        private static decimal DonnerVPDTauxTVA(decimal? montantDebitMvt, decimal? montantTVADebitMvt, decimal? tauxTVAMvt, short nbDecimalMontant)
        {
            decimal tauxTVA = 0;

            if (montantTVADebitMvt == null)
            {
                tauxTVA = tauxTVAMvt ?? 0;
            }
            else if (montantDebitMvt != null && montantDebitMvt.Value != 0)
            {
                tauxTVA = CalculTVARules.CalculerTaux(montantTVADebitMvt.Value, montantDebitMvt.Value, nbDecimalMontant);
            }

            return tauxTVA;
        }

        /// <summary>
        /// A stored TVA debit is returned as is; otherwise the amount is computed from HT and rate,
        /// which InitialiserVPD always passes non-null.
        /// </summary>
        private static decimal DonnerVPDMontantTVA(decimal? montantHT, decimal? tauxTVA, decimal? montantTVADebitMvt, short nbDecimalMontant)
        {
            decimal montantTVA = 0;

            if (montantTVADebitMvt == null)
            {
                montantTVA = CalculTVARules.CalculerMontantTVA(montantHT.Value, tauxTVA.Value, nbDecimalMontant);
            }
            else
            {
                montantTVA = montantTVADebitMvt.Value;
            }

            return montantTVA;
        }

        /// <summary>
        /// Bounds are inclusive: 0 and 100 both pass.
        /// </summary>
        public static BusinessResult ControlerTauxTVA(decimal taux)
        {
            BusinessResult result = new BusinessResult();
            if (taux > 100 || taux < 0)
            {
                result.AddError(BusinessErrorKindsCompta.Ecriture.TauxTVAIncorrect, BusinessErrorResCompta.Ecriture.TauxTVAIncorrect);
            }

            return result;
        }

        public static BusinessResult ControlerPourcentagePrive(decimal pourcentagePrive)
        {
            BusinessResult result = new BusinessResult();
            // Zero is rejected as well as negatives.
            if (pourcentagePrive <= 0)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Ecritures.MvtRepartitionErrors.PourcentagePositif");
            }

            return result;
        }

        public static BusinessResult ControlerTotalPourcentagePrive(List<decimal> listeMvtRepartitionDetail)
        {
            BusinessResult result = new BusinessResult();
            // Only a total above 100 fails, so an empty list or exactly 100 passes.
            if (listeMvtRepartitionDetail.Sum() > 100)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Ecritures.MvtRepartitionErrors.TotalPourcentageIncorrect");
            }

            return result;
        }

        public static BusinessResult ControlerMvtRepartitionDetail(MvtRepartitionDetail mvtRepartitionDetail)
        {
            BusinessResult result = new BusinessResult();
            // A missing account, a zero percentage or a zero amount all raise the same single
            // error.
            if (GuidHelper.IsNullOrEmpty(mvtRepartitionDetail.CompteId) || mvtRepartitionDetail.Pourcentage == 0 || mvtRepartitionDetail.Montant == 0)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Ecritures.MvtRepartitionErrors.MvtRepartitionDetailIncomplete");
            }

            return result;
        }

        /// <summary>
        /// Rounding happens once, after all subtractions. Example: HT 100 with details 30 and 20.5
        /// gives 49.5; with no details it is HT rounded.
        /// </summary>
        public static decimal CalculerMontantDebitMvtInitial(MvtRepartitionMaitre mvtRepartitionMaitre, short nbDecimalMontant)
        {
            decimal montantMvtInitial = mvtRepartitionMaitre.MontantHT;
            foreach (MvtRepartitionDetail mvtRepartitionDetail in mvtRepartitionMaitre.ListeMvtRepartitionDetail)
            {
                montantMvtInitial -= mvtRepartitionDetail.Montant;
            }
            return montantMvtInitial.ArrondirMontant(nbDecimalMontant);
        }

        /// <summary>
        /// Example: TVA 20 with detail percentages 25 and 15 gives 20 × (1 − 0.40) = 12; a null
        /// MontantTVA counts as 0.
        /// </summary>
        public static decimal CalculerMontantTVAMvt(MvtRepartitionMaitre mvtRepartitionMaitre, short nbDecimalMontant)
        {
            decimal pourcentageCumule = 0;
            foreach (MvtRepartitionDetail mvtRepartitionDetail in mvtRepartitionMaitre.ListeMvtRepartitionDetail)
            {
                pourcentageCumule += mvtRepartitionDetail.Pourcentage;
            }

            return ((mvtRepartitionMaitre.MontantTVA ?? 0) * (1 - pourcentageCumule / 100)).ArrondirMontant(nbDecimalMontant);
        }

        /// <summary>
        /// Example: line debit 30, master TVA 20 and 25 percent give 30 + 5 = 35, rounded once at
        /// the end.
        /// </summary>
        public static decimal CalculerMontantDebitMvtRepart(decimal montantDebitLigne, decimal montantTVAMaitre, decimal pourcentagePrive, short nbDecimalMontant)
        {
            return (montantDebitLigne + montantTVAMaitre * (pourcentagePrive / 100)).ArrondirMontant(nbDecimalMontant);
        }
    }
}
