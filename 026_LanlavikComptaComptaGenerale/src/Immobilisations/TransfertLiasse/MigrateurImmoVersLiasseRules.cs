/*
 * Turns fixed-asset export records into ImmobilisationDonneesEtatsFinanciers lines for the
 * financial statements and builds one summary line for disposed assets. The converter copies each
 * field of a FinancialStatesData and replaces missing amounts with zero. It maps the text codes
 * for acquisition, depreciation and disposal modes through three switches that return null for any
 * unknown code. DonnerImmoAvecCumulCedee works on a list of such lines: it picks those with a
 * disposal date and sums their amounts, negated. Adding the summary line to the list therefore
 * cancels the disposed assets out of the totals.
 */
using Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues;
using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.TransfertLiasse;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;


namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertLiasse
{
    public static class MigrateurImmoVersLiasseRules
    {
        /// <summary>
        /// Returns null when the list is null, empty or holds no item with a DateCession. The Cede
        /// line leaves every field it does not set at its default value.
        /// </summary>
        public static ImmobilisationDonneesEtatsFinanciers
            DonnerImmoAvecCumulCedee(List<ImmobilisationDonneesEtatsFinanciers> immo)
        {
            if (immo.IsNotNullOrEmpty())
            {
                // An item counts as disposed by its DateCession alone, whatever its ModeCession.
                var cedees = immo.FindAll(i => i.DateCession != null);
                if (cedees.IsNotNullOrEmpty())
                {
                    // Example: two disposed items acquired for 1,000 and 2,500 give
                    // ValeurAcquisition -3,500, and their depreciation values are summed and
                    // negated the same way.
                    return new ImmobilisationDonneesEtatsFinanciers
                    {
                        Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisation.TransfertLiasse.MigrateurImmoVersLiasse.Immobilisationcédées"),
                        TypeDetail = TypeDetail.Cede,
                        ValeurAcquisition = decimal.Negate(cedees.Sum(i => i.ValeurAcquisition)),
                        ValeurAmortissement = decimal.Negate(cedees.Sum(i => i.ValeurAmortissement)),
                        AmortissementCumulAnnee = DonnerCumulAnneePourImmosCedees(cedees),
                        AmortissementCumulAnterieur = DonnerCumulAnterieurPourImmosCedees(cedees)
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// For each item, adds the prior accumulation to the year's economic and exceptional
        /// depreciation for the item's mode, linear or declining. Items with any other mode, or
        /// none, add nothing. Example: prior 400, economic 100 and exceptional 20 give -520. The
        /// result is never null despite the nullable return type.
        /// </summary>
        private static decimal?
           DonnerCumulAnterieurPourImmosCedees(List<ImmobilisationDonneesEtatsFinanciers> listeImmo)
        {
            var resultat = 0m;

            foreach (var immo in listeImmo)
            {
                if (immo.ModeAmortissement == ModeAmortissement.Lineaire)
                {
                    resultat += (
                        immo.AmortissementAccumulationAnterieur +
                        immo.AmortissementLineaireEconomique +
                        immo.AmortissementLineaireExceptionnel
                        );
                }
                else if (immo.ModeAmortissement == ModeAmortissement.Degressif)
                {
                    resultat += (
                        immo.AmortissementAccumulationAnterieur +
                        immo.AmortissementDegressifEconomique +
                        immo.AmortissementDegressifExceptionnel
                        );
                }
            }
            return decimal.Negate(resultat);
        }

        /// <summary>
        /// Same sum as DonnerCumulAnterieurPourImmosCedees without the prior accumulation, so only
        /// the year's amounts count: economic 100 and exceptional 20 give -120. The anterior
        /// cumulative therefore already contains this amount.
        /// </summary>
        private static decimal?
            DonnerCumulAnneePourImmosCedees(List<ImmobilisationDonneesEtatsFinanciers> listeImmo)
        {
            var resultat = 0m;

            foreach (var immo in listeImmo)
            {
                if (immo.ModeAmortissement == ModeAmortissement.Lineaire)
                {
                    resultat += (
                        immo.AmortissementLineaireEconomique +
                        immo.AmortissementLineaireExceptionnel
                        );
                }
                else if (immo.ModeAmortissement == ModeAmortissement.Degressif)
                {
                    resultat += (
                        immo.AmortissementDegressifEconomique +
                        immo.AmortissementDegressifExceptionnel
                        );
                }
            }
            return decimal.Negate(resultat);
        }



        public static ImmobilisationDonneesEtatsFinanciers
            ConvertirFinancialStatesDataEnImmobilisationDonneesEtatsFinanciers(FinancialStatesData donneesImmo)
        {
            // orderNumber must hold an integer, because int.Parse throws on null or on other text.
            // depreciationRate is parsed with the invariant culture and truncated, so "12.5" gives
            // 12 and null gives 0. accumulationPreviousDepreciationAmount feeds both
            // AmortissementPrecedentAccumule and AmortissementAccumulationAnterieur. purchaseDate
            // and periodEndDate are always read, while the disposal date and the depreciation
            // start date stay null when they are absent.
            var immo = new ImmobilisationDonneesEtatsFinanciers
            {
                NumeroCompte = donneesImmo.accountDepreciation,
                TypeDetail = TypeDetail.Standard,
                NumeroOrdre = int.Parse(donneesImmo.orderNumber),
                ModeAcquisition = ConvertireStringEnModeAcquisition(donneesImmo.purchaseMethod),
                Libelle = donneesImmo.assetName,
                DateAcquisition = donneesImmo.purchaseDate.DateTime,
                ValeurAcquisition = donneesImmo.purchaseAmount ?? 0,
                MontantTVA = donneesImmo.vatAmount ?? 0,
                ValeurAmortissement = donneesImmo.depreciationAcquiredFixedAssetAmount ?? 0,
                ModeAmortissement = ConvertirStringEnModeAmortissement(donneesImmo.depreciationMethod),
                TauxAmortissement = ((int)double.Parse(donneesImmo.depreciationRate ?? "0", CultureInfo.InvariantCulture)),
                AmortissementPrecedentAccumule = donneesImmo.accumulationPreviousDepreciationAmount ?? 0,
                AmortissementEconomiqueEtExceptionnel = donneesImmo.economicExceptionalDepreciationAccumulationAmount ?? 0,
                ModeCession = ConvertirStringEnModeCession(donneesImmo.assetDisposalType),
                DateCession = donneesImmo.assetDisposalDate?.DateTime,
                PlusOuMoinsValueCourtTerme = donneesImmo.capitalShortTermAmount ?? 0,
                PlusOuMoinsValueLongTerme = donneesImmo.capitalLongTermAmount ?? 0,
                AmortissementExcedentaire = donneesImmo.excessDepreciationAmount ?? 0,
                AmortissementExcedentairePrecedent = donneesImmo.previousExcessDepreciationAmount ?? 0,
                AmortissementAccumulationAnterieur = donneesImmo.accumulationPreviousDepreciationAmount ?? 0,
                AmortissementLineaireEconomique = donneesImmo.economicLinearDepreciationAmount ?? 0,
                AmortissementLineaireExceptionnel = donneesImmo.exceptionalLinearDepreciationAmount ?? 0,
                AmortissementDegressifEconomique = donneesImmo.economicDecliningBalanceDepreciationAmount ?? 0,
                AmortissementDegressifExceptionnel = donneesImmo.exceptionalDecliningBalanceDepreciationAmount ?? 0,
                ValeurCession = donneesImmo.assetDisposalAmount ?? 0,
                DateFinPeriode = donneesImmo.periodEndDate.DateTime,
                DateDebutPeriode = donneesImmo.depreciationStartDate?.DateTime
            };
            return immo;
        }

        /// <summary>
        /// Exact, case-sensitive match on the disposal code; null or unlisted codes give a null
        /// ModeCession.
        /// </summary>
        private static ModeCession? ConvertirStringEnModeCession(string mode)
        {
            switch (mode)
            {
                case "VE":
                    return ModeCession.Vente;
                case "RE":
                    return ModeCession.Remboursement;
                case "EX":
                    return ModeCession.Echange;
                case "SD":
                    return ModeCession.SortieDefinitive;
                case "RP":
                    return ModeCession.ReformeImprod;
                case "151A":
                    return ModeCession.Mise_en_Ouvre1514;
                case "CT":
                    return ModeCession.Cession_Totale;
                case "CA":
                    return ModeCession.Cession_Annulee;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Codes are lowercase and matched exactly, and any other value gives null. Such an item
        /// then adds nothing to either depreciation cumulative of the disposal summary.
        /// </summary>
        private static ModeAmortissement? ConvertirStringEnModeAmortissement(string mode)
        {
            switch (mode)
            {
                case "li":
                    return ModeAmortissement.Lineaire;
                case "de":
                    return ModeAmortissement.Degressif;
                case "na":
                    return ModeAmortissement.Non_amortissable;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the acquisition code; null or unlisted codes give a null
        /// ModeAcquisition.
        /// </summary>
        private static ModeAcquisition?
            ConvertireStringEnModeAcquisition(string mode)
        {
            switch (mode)
            {
                case "AC":
                    return ModeAcquisition.Achat;
                case "AV":
                    return ModeAcquisition.Apport;
                case "CB":
                    return ModeAcquisition.Creationenregieparl_exercice;
                case "AP":
                    return ModeAcquisition.Apportenindivision;
                default:
                    return null;
            }
        }
    }
}
