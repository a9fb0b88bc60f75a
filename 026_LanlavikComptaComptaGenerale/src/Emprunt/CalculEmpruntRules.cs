/*
 * Computes, per loan, the interest, insurance and other-fees charges three ways: the balances
 * found in the ledger cumulative movements, the net charges taken from closing information, and
 * the difference between the two. Each Obtenir method fills three out parameters, using
 * CalculerChargeNette, CalculerEcart or the private ledger summing helper. In the net and
 * difference methods, insurance and fees are computed only when the loan manages them and
 * otherwise stay null. Amounts are rounded to the requested decimals before they are combined.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.MoteurComptable.Emprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public static class CalculEmpruntRules
    {
        /// <summary>
        /// Adds the start, deferred, paid and AP amounts and subtracts CA, each rounded to
        /// nbDecimales with null read as 0; under a Decalage payment type the start amount is
        /// negated. Example: start 100, deferred 20, paid 50, AP 10, CA 30 gives 150, or -50 under
        /// Decalage.
        /// </summary>
        public static decimal CalculerChargeNette(EnumTypePaiementEmprunt typePaiement, decimal? montantChgeDebut, decimal? montantChgeReportee, decimal? montantChgePayee, decimal? montantChgeAP, decimal? montantChgeCA, short nbDecimales)
        {
            const int facteurMultiplicatif = -1;

            decimal? montantChgeNette;

            if (typePaiement == EnumTypePaiementEmprunt.Decalage)
            {
                montantChgeNette = montantChgeDebut * facteurMultiplicatif;
            }
            else
            {
                montantChgeNette = montantChgeDebut;
            }


            // Each term is rounded on its own, so the result can differ from rounding the raw
            // total.
            return (montantChgeNette ?? 0).ArrondirMontant(nbDecimales) + (montantChgeReportee ?? 0).ArrondirMontant(nbDecimales)
                       + (montantChgePayee ?? 0).ArrondirMontant(nbDecimales) + (montantChgeAP ?? 0).ArrondirMontant(nbDecimales) - (montantChgeCA ?? 0).ArrondirMontant(nbDecimales);
        }

        /// <summary>
        /// Over every cumul whose Compte equals compteCharge and whose Numero matches the loan
        /// number, adds rounded debit minus rounded credit, e.g. debit 120.50 and credit 20.25 add
        /// 100.25. Returns null when nothing matches, which sets an absent balance apart from a
        /// zero one.
        /// </summary>
        private static decimal? ObtenirCumulCompteChargePourEmprunt(short nombreDecimalesArrondiMontant, List<CumulMouvement> listeCumulMouvement, string compteCharge, string numeroEmprunt)
        {
            decimal? montant = null;

            // string.Equals is ordinal and case-sensitive.
            foreach (var cum in listeCumulMouvement.FindAll(cum => string.Equals(cum.Compte, compteCharge)))
            {
                if (ConsultationModuleRules.ComparerNumeroAvecComptabilite(numeroEmprunt, cum.Numero, false) == false)
                {
                    continue;
                }

                montant = (montant ?? 0) + (cum.CumulDebit.ArrondirMontant(nombreDecimalesArrondiMontant) - cum.CumulCredit.ArrondirMontant(nombreDecimalesArrondiMontant));
            }

            return montant;
        }

        /// <summary>
        /// Finds the loan's account setup by CompteEmpruntId, then sums the ledger balances of its
        /// interest, insurance and fees charge accounts for this loan number. All three are
        /// computed whatever the loan manages.
        /// </summary>
        public static void ObtenirChargesComptable(short nombreDecimalesArrondiMontant, List<CumulMouvement> listeCumulMouvement,
            Emprunt emprunt, List<CompteEmprunt> listeCompte,
            out decimal? montantInteret, out decimal? montantAssurance, out decimal? montantAutresFrais)
        {
            montantAssurance = null;
            montantAutresFrais = null;
            montantInteret = null;

            var compteEmprunt = listeCompte.FirstOrDefault(c => c.Id.IsEqual(emprunt.Description.CompteEmpruntId));

            if (compteEmprunt != null)
            {
                montantInteret = ObtenirCumulCompteChargePourEmprunt(nombreDecimalesArrondiMontant,
                                                                     listeCumulMouvement,
                                                                     compteEmprunt.CompteChgeInteret, emprunt.Description.Numero);
                montantAssurance = ObtenirCumulCompteChargePourEmprunt(nombreDecimalesArrondiMontant,
                                                                       listeCumulMouvement,
                                                                       compteEmprunt.CompteChgeAssurance, emprunt.Description.Numero);
                montantAutresFrais = ObtenirCumulCompteChargePourEmprunt(nombreDecimalesArrondiMontant,
                                                                         listeCumulMouvement,
                                                                         compteEmprunt.CompteChgeFrais, emprunt.Description.Numero);
            }
            else
            {
                // With no account setup, no charge account is known, so the method throws instead
                // of returning nulls.
                throw new System.ArgumentException("compteEmprunt non-trouve dans {0}", "listeCompte");
            }
        }
        /// <summary>
        /// Difference between ledger and net charges per category; interest is always computed.
        /// </summary>
        public static void ObtenirChargesEcart(short nombreDecimalesArrondiMontant, InfoClotureEmprunt infoClotureEmprunt, Emprunt emprunt,
            out decimal? montantInteret, out decimal? montantAssurance, out decimal? montantAutresFrais)
        {
            montantAssurance = null;
            montantAutresFrais = null;
            montantInteret = null;

            montantInteret = CalculerEcart(nombreDecimalesArrondiMontant, infoClotureEmprunt.MontantChgeComptableInt,
                                                    infoClotureEmprunt.MontantChgeNetteInt);
            if (ConsultationEmpruntRules.EmpruntGereAssurance(emprunt))
            {
                montantAssurance = CalculerEcart(nombreDecimalesArrondiMontant, infoClotureEmprunt.MontantChgeComptableAss, infoClotureEmprunt.MontantChgeNetteAss);
            }
            if (ConsultationEmpruntRules.EmpruntGereAutresFrais(emprunt))
            {
                montantAutresFrais = CalculerEcart(nombreDecimalesArrondiMontant, infoClotureEmprunt.MontantChgeComptableFrais, infoClotureEmprunt.MontantChgeNetteFrais);
            }
        }

        /// <summary>
        /// Ledger amount minus loan amount, each rounded first with null read as 0. Example: ledger
        /// 150 and loan null give 150; ledger null and loan 40 give -40.
        /// </summary>
        public static decimal CalculerEcart(short nombreDecimalesArrondiMontant, decimal? montantComptable, decimal? montantEmprunt)
        {
            return (montantComptable ?? 0).ArrondirMontant(nombreDecimalesArrondiMontant) - (montantEmprunt ?? 0).ArrondirMontant(nombreDecimalesArrondiMontant);
        }

        /// <summary>
        /// Each category's payment type decides, inside CalculerChargeNette, the sign of its start
        /// amount.
        /// </summary>
        public static void ObtenirChargesNettes(short nbDecimales, InfoClotureEmprunt infoClotureEmprunt, Emprunt emprunt,
            out decimal? montantInteret, out decimal? montantAssurance, out decimal? montantAutresFrais)
        {
            montantAssurance = null;
            montantAutresFrais = null;
            montantInteret = null;

            montantInteret = CalculerChargeNette(
                emprunt.CriteresCalculEcheancier.CriteresSimples.TypePaiementInterets,
                infoClotureEmprunt.MontantChgeDebutInt, infoClotureEmprunt.MontantChgeReporteeInt,
                infoClotureEmprunt.MontantChgePayeeInt,
                infoClotureEmprunt.MontantChgeAPInt, infoClotureEmprunt.MontantChgeCAInt, nbDecimales);

            if (ConsultationEmpruntRules.EmpruntGereAssurance(emprunt))
            {
                // TypePaiement is read through .Value, so a loan that manages insurance must have
                // a payment type set or InvalidOperationException is thrown; the same holds for
                // fees below.
                montantAssurance = CalculerChargeNette(
                    emprunt.CriteresCalculEcheancier.Assurance.CriteresSimples.TypePaiement.Value,
                    infoClotureEmprunt.MontantChgeDebutAss, infoClotureEmprunt.MontantChgeReporteeAss,
                    infoClotureEmprunt.MontantChgePayeeAss,
                    infoClotureEmprunt.MontantChgeAPAss, infoClotureEmprunt.MontantChgeCAAss, nbDecimales);
            }

            if (ConsultationEmpruntRules.EmpruntGereAutresFrais(emprunt))
            {
                montantAutresFrais = CalculerChargeNette(
                    emprunt.CriteresCalculEcheancier.AutresFrais.CriteresSimples.TypePaiement.Value,
                    infoClotureEmprunt.MontantChgeDebutFrais, infoClotureEmprunt.MontantChgeReporteeFrais,
                    infoClotureEmprunt.MontantChgePayeeFrais,
                    infoClotureEmprunt.MontantChgeAPFrais, infoClotureEmprunt.MontantChgeCAFrais, nbDecimales);
            }
        }
    }
}
