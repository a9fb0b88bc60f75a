using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.MoteurComptable.Contrat;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public static class EditionContratRules
    {
        /// <summary>
        /// Obtient la somme des montants de loyers des échéances comptabilisées sous N
        /// </summary>
        /// <param name="echeances">échéances du contrat</param>
        /// <param name="exercice">exercice  N </param>
        /// <returns>montant des échéances</returns>
        public static decimal ObtenirMontantEcheancesLoyerComptabiliseesSurN(List<EcheanceContrat> echeances, Exercice exercice)
        {
            // Instalments with no rent amount add zero rather than failing the sum.
            decimal montant = 0;

            foreach (EcheanceContrat echeance in ObtenirEcheancesContratEntreDeuxDates(echeances, exercice.DtDeb, exercice.DtFin))
            {
                montant += echeance.EcheanceComptable.MontantLoyer.GetValueOrDefault();
            }

            return montant;
        }

        /// <summary>
        /// Obtient la somme des montants d'assurance des échéances comptabilisées sous N
        /// </summary>
        /// <param name="echeances">échéances du contrat</param>
        /// <param name="exercice">exercice  N </param>
        /// <returns>montant des échéances</returns>
        public static decimal ObtenirMontantEcheancesAssurancesComptabiliseesSurN(List<EcheanceContrat> echeances, Exercice exercice)
        {
            decimal montant = 0;

            foreach (EcheanceContrat echeance in ObtenirEcheancesContratEntreDeuxDates(echeances, exercice.DtDeb, exercice.DtFin))
            {
                montant += echeance.EcheanceComptable.MontantAssurance.GetValueOrDefault();
            }

            return montant;
        }

        /// <summary>
        /// Obtient la somme des montants des prestations annexes des échéances comptabilisées sous N
        /// </summary>
        /// <param name="echeances">échéances du contrat</param>
        /// <param name="exercice">exercice  N </param>
        /// <returns>montant des échéances</returns>
        public static decimal ObtenirMontantEcheancesPrestationsComptabiliseesSurN(List<EcheanceContrat> echeances, Exercice exercice)
        {
            decimal montant = 0;

            foreach (EcheanceContrat echeance in ObtenirEcheancesContratEntreDeuxDates(echeances, exercice.DtDeb, exercice.DtFin))
            {
                montant += echeance.EcheanceComptable.MontantPrestationAnnexe.GetValueOrDefault();
            }

            return montant;
        }

        /// <summary>
        /// Obtient la somme des montants de TVA des échéances comptabilisées sous N
        /// </summary>
        /// <param name="contrat">le contrat</param>
        /// <param name="exercice">exercice  N </param>
        /// <returns>montant des échéances</returns>
        public static decimal ObtenirMontantEcheancesTvaComptabiliseesSurN(Contrat contrat, Exercice exercice)
        {
            decimal montant = 0;

            // A contract with a null schedule yields zero, because the filter below returns
            // nothing for null.
            foreach (EcheanceContrat echeance in ObtenirEcheancesContratEntreDeuxDates(contrat.Echeancier, exercice.DtDeb, exercice.DtFin))
            {
                montant += echeance.EcheanceComptable.MontantTVA.GetValueOrDefault();
            }

            return montant;
        }

        /// <summary>
        /// Obtient les échéances de l'échancier entre deux dates
        /// </summary>
        /// <param name="echeances">échéances du contrat</param>
        /// <param name="dateDebut">date la plus ancienne (incluse)</param>
        /// <param name="dateFin">date la plus récente (incluse)</param>
        /// <returns></returns>
        private static IEnumerable<EcheanceContrat> ObtenirEcheancesContratEntreDeuxDates(List<EcheanceContrat> echeances, DateTime dateDebut, DateTime dateFin)
        {
            // A null list yields an empty sequence, so the totals above return 0.
            if (echeances == null)
            {
                yield break;
            }

            foreach (EcheanceContrat echeance in echeances)
            {
                // Both bounds are inclusive. Instalments with status Aucun are excluded, so only
                // in-progress or posted ones count towards the fiscal-year totals.
                if (echeance.EcheanceComptable.DateFacture.IsBetween(dateDebut, dateFin)
                    && echeance.EcheanceComptable.StatutEcheanceContrat != EnumStatutEcheanceContrat.Aucun)
                {
                    yield return echeance;
                }
            }
        }

        /// <summary>
        /// Obtient les échéances du contrat sur un exercice
        /// </summary>
        /// <param name="echeances">échéances du contrat</param>
        /// <param name="exercice">l'exercice recherché</param>
        /// <returns></returns>
        public static int ObtenirNombreEcheancesSurExercice(List<EcheanceContrat> echeances, Exercice exercice)
        {
            if (echeances == null || exercice == null)
            {
                return 0;
            }

            // Unlike the totals, this count ignores status, so instalments that are not yet
            // processed are included.
            return echeances.FindAll(e => e.EcheanceComptable.DateFacture.IsBetween(exercice.DtDeb, exercice.DtFin)).Count;
        }

        /// <summary>
        /// Obtient la date de début de la première échéance du contrat postérieure à une date donnée
        /// </summary>
        /// <param name="contrat">le contrat</param>
        /// <param name="dateDebut">la date</param>
        /// <returns>la date de début de la première échéance postérieure ou null si aucune échéance n'existe</returns>
        public static DateTime? ObtenirDtPremiereEchSuivantUneDate(Contrat contrat, DateTime dateDebut)
        {
            // Returns null when the schedule is empty or null, or when no instalment
            // starts on or after dateDebut.
            return contrat.Echeancier == null || contrat.Echeancier.Count == 0 
                ? (DateTime?)null
                : (from ech in contrat.Echeancier
                    where dateDebut.IsLessThanOrEqualTo(ech.EcheanceComptable.DateDebutPeriode)
                    orderby ech.EcheanceComptable.DateDebutPeriode
                    select (DateTime?)ech.EcheanceComptable.DateDebutPeriode).FirstOrDefault<DateTime?>();
        }
    }
}
