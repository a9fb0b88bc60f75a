/*
 * Fills depreciation values from fixed-asset statement data. One rule checks whether a disposal
 * date falls inside the period. The other two pick the year's depreciation charge and the
 * accumulated depreciation from the detail type and the depreciation mode. For an asset line, the
 * mode selects the linear or declining economic and exceptional amounts. A depreciation line uses
 * its cumulative fields instead.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations.TransfertLiasse;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.MisesAJourDicos
{
    public static class MiseAJourDictionnairesImmobilisationRules
    {
        public static bool EstDateCessionCompriseDansPeriode(ImmobilisationDonneesEtatsFinanciers entite)
        {
            // Both bounds are inclusive and only the date parts are compared, so a disposal on the
            // last day of the period, at any time of day, counts as inside.
            if (DateHelper.IsGreaterThanOrEqualTo(entite.DateCession, entite.DateDebutPeriode, DateComparisonType.DateOnly) &&
                DateHelper.IsLessThanOrEqualTo(entite.DateCession, entite.DateFinPeriode, DateComparisonType.DateOnly))
            {
                return true;
            }

            return false;
        }

        public static decimal? DonnerValeurPourAMORTANNE(ImmobilisationDonneesEtatsFinanciers entite)
        {
            if (entite.TypeDetail == TypeDetail.Immo)
            {
                if(entite.ModeAmortissement == ModeAmortissement.Lineaire)
                {
                    return entite.AmortissementLineaireEconomique + entite.AmortissementLineaireExceptionnel;
                }
                if (entite.ModeAmortissement == ModeAmortissement.Degressif)
                {
                    return entite.AmortissementDegressifEconomique + entite.AmortissementDegressifExceptionnel;
                }
            }
            else if (entite.TypeDetail == TypeDetail.Amortissement)
            {
                return entite.AmortissementCumulAnnee;
            }

            // An asset line whose mode is neither linear nor declining, or any other detail type,
            // falls through to zero rather than null.
            return new decimal();
        }

        /// <summary>
        /// Same split as the year's charge, with the prior accumulated depreciation added: for
        /// example 1000 prior, 200 economic and 50 exceptional give 1250.
        /// </summary>
        public static decimal? DonnerValeurPourAUTAMORT(ImmobilisationDonneesEtatsFinanciers entite)
        {
            if (entite.TypeDetail == TypeDetail.Immo)
            {
                if(entite.ModeAmortissement == ModeAmortissement.Lineaire)
                {
                    return entite.AmortissementAccumulationAnterieur + entite.AmortissementLineaireEconomique + entite.AmortissementLineaireExceptionnel;
                }
                if (entite.ModeAmortissement == ModeAmortissement.Degressif)
                {
                    return entite.AmortissementAccumulationAnterieur + entite.AmortissementDegressifEconomique + entite.AmortissementDegressifExceptionnel;
                }
            }
            else if (entite.TypeDetail == TypeDetail.Amortissement)
            {
                // A depreciation line adds the year's cumulative to the prior one; a missing
                // year's cumulative counts as zero.
                return entite.AmortissementCumulAnterieur + entite.AmortissementCumulAnnee.GetValueOrDefault();
            }
            // As in the yearly charge rule, an unmatched detail type or mode gives zero.
            return new decimal();
        }
    }
}
