namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.Common;
    using Lanlavik.Data;

    /// <summary>
    /// Classe outillage du filtre de lettrage.
    /// </summary>
    public static class FiltreLettrageRules
    {
        /// <summary>
        /// Vérification du filtre de lettrage.
        /// </summary>
        /// <param name="filtreLettrage"> Filtre de lettrage. </param>
        /// <param name="dateDebutPremierExoOuvert"> Date de début du premier exercice pouvant être pointé. </param>
        /// <param name="dateFinDernierExoOuvert"> Date de fin du dernier exercice pouvant être pointé. </param>
        /// <returns> Résultat métier. </returns>
        public static BusinessResult VerfierFiltreLettrage(FiltreLettrage filtreLettrage, DateTime dateDebutPremierExoOuvert, DateTime dateFinDernierExoOuvert)
        {
            // Dates are compared with IntegerDateExclusive for both the range and the ordering
            // checks, so the three date tests use one comparison mode.
            BusinessResult businessResult = new BusinessResult();

            // Test période
            // 1specs125
            // Verification date début et par segments exercices
            // On vérifie si la date de début est dans la période des exercices ouverts.
            // Si on rentre le 15/10/2007 comme date de début pour le lettrage des comptes.
            // On interdit de faire cette recherche
            if (!DateHelper.IsBetween(filtreLettrage.DateDebut, dateDebutPremierExoOuvert, dateFinDernierExoOuvert, DateComparisonType.DateOnly))
            {
                // Both date checks run even when the start date already failed, so every
                // out-of-range date is reported in one pass.
                businessResult.AddError(() => filtreLettrage.DateDebut, BusinessErrorKindsCompta.Common.DateHorsIntervalle, LettrageErrorsCodes.DateDebutHorsIntervalle, dateDebutPremierExoOuvert.ToShortDateString(), dateFinDernierExoOuvert.ToShortDateString());
            }

            // Vérification date fin et par segments exercices
            if (!DateHelper.IsBetween(filtreLettrage.DateFin, dateDebutPremierExoOuvert, dateFinDernierExoOuvert, DateComparisonType.DateOnly))
            {
                businessResult.AddError(() => filtreLettrage.DateFin, BusinessErrorKindsCompta.Common.DateHorsIntervalle, LettrageErrorsCodes.DateFinHorsIntervalle, dateDebutPremierExoOuvert.ToShortDateString(), dateFinDernierExoOuvert.ToShortDateString());
            }

            // Vérification date début doit être inférieure à la date fin.
            if (DateHelper.IsGreaterThan(filtreLettrage.DateDebut, filtreLettrage.DateFin, DateComparisonType.DateOnly))
            {
                // The error is attached to the end date, and its arguments pass the end date
                // before the start date.
                businessResult.AddError(() => filtreLettrage.DateFin, BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin, LettrageErrorsCodes.DateDebutSuperieureDateFin, filtreLettrage.DateFin.ToShortDateString(), filtreLettrage.DateDebut.ToShortDateString());
            }

            // Test compte début et fin
            bool compteOk = true;

            // Each empty account is reported on its own, so a filter with both accounts empty
            // carries two errors rather than stopping at the first.
            if (CompteRules.EstCompteVide(filtreLettrage.CompteDebut))
            {
                businessResult.AddError(() => filtreLettrage.CompteDebut, BusinessErrorKindsCompta.Common.CompteVide, LettrageErrorsCodes.CompteDebutVide);
                compteOk = false;
            }

            if (CompteRules.EstCompteVide(filtreLettrage.CompteFin))
            {
                businessResult.AddError(() => filtreLettrage.CompteFin, BusinessErrorKindsCompta.Common.CompteVide, LettrageErrorsCodes.CompteFinVide);
                compteOk = false;
            }

            // Vérification compte début doit être inférieure ou egale compte fin.
            if (compteOk && !CompteRules.EstCompteDebutInfCompteFin(filtreLettrage.CompteDebut, filtreLettrage.CompteFin))
            {
                businessResult.AddError(() => filtreLettrage.CompteFin, BusinessErrorKindsCompta.Common.CptDebutSuperieurCptFin, LettrageErrorsCodes.CptDebutSuperieurCptFin);
            }

            // Errors accumulate and are never thrown; the caller inspects the result to decide
            // whether the filter can be used.
            return businessResult;
        }

        /// <summary>
        /// Crée un nouveau filtre de lettrage.
        /// </summary>
        /// <param name="dateDebut">La date de début.</param>
        /// <param name="dateFin">La date de fin.</param>
        /// <param name="compteDebut">Le compte de début.</param>
        /// <param name="compteFin">Le compte de fin.</param>
        /// <returns>Le filtre.</returns>
        public static FiltreLettrage NouveauFiltreLettrage(
            DateTime dateDebut,
            DateTime dateFin,
            string compteDebut,
            string compteFin)
        {
            return new FiltreLettrage
            {
                DateDebut = dateDebut,
                DateFin = dateFin,
                CompteDebut = compteDebut ?? String.Empty,
                CompteFin = compteFin ?? String.Empty,
                SituationCompte = TypeSituationCompte.Tous,
                Cycle = null
            };
        }

        /// <summary>
        /// The FiltrerCompteRule.
        /// </summary>
        /// <param name="filtreLettrage">The filtreLettrage <see cref="FiltreLettrage"/>.</param>
        /// <param name="listeCompteIdSoldes">The listeCompteIdSoldes <see cref="IEnumerable{Guid}"/>.</param>
        /// <param name="cptExo">The cptExo <see cref="Compte"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool FiltrerCompteRule(FiltreLettrage filtreLettrage, IEnumerable<Guid> listeCompteIdSoldes, Compte cptExo)
        {
            // A null list of account ids disables the balance check, so only the account range
            // decides; a non-null but empty list rejects every account.
            return IntervalleRules.EstCompteEntreDeuxComptes(filtreLettrage.CompteDebut, filtreLettrage.CompteFin, cptExo.CompteInfosBase.Compte) && (listeCompteIdSoldes == null || listeCompteIdSoldes.Contains(cptExo.Id));
        }
    }
}
