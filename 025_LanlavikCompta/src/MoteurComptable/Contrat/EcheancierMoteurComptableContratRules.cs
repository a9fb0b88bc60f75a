using System;
using System.Collections;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Data;

namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Règles de l'échéancier d'un contrat autour du moteur de calcul : possibilité de calculer,
    /// date de recalcul minimale et contrôle de la date de recalcul.
    /// </summary>
    public static class EcheancierMoteurComptableContratRules
    {
        /// <summary>
        /// L'échéancier ne se calcule qu'avec une périodicité, un nombre de périodes, les dates de
        /// première facture et de début de la première période de loyer, et au moins une modalité
        /// de paiement.
        /// </summary>
        /// <param name="periodicite">Périodicité du contrat.</param>
        /// <param name="nombrePeriodes">Nombre de périodes.</param>
        /// <param name="datePremiereFacture">Date de la première facture.</param>
        /// <param name="dateDebutPremierePeriodeLoyer">Date de début de la première période de loyer.</param>
        /// <param name="modalitesPaiement">Modalités de paiement des loyers.</param>
        /// <returns>Vrai si l'échéancier peut être calculé.</returns>
        public static bool EstPossibleCalculerEcheancier(EnumPeriodiciteContrat? periodicite, int? nombrePeriodes, DateTime? datePremiereFacture, DateTime? dateDebutPremierePeriodeLoyer, ICollection modalitesPaiement)
        {
            return periodicite.HasValue
                && nombrePeriodes.HasValue && nombrePeriodes.Value > 0
                && datePremiereFacture.HasValue
                && dateDebutPremierePeriodeLoyer.HasValue
                && modalitesPaiement != null && modalitesPaiement.Count > 0;
        }

        /// <summary>
        /// Date de recalcul ramenée au plus petit jour permis : pas avant la première facture, et
        /// après la dernière échéance comptabilisée (sauf exercice de création ouvert), les visas
        /// du module et du contrat et le dernier exercice clos.
        /// </summary>
        /// <param name="dateRecalcul">Date demandée (nulle : la première facture).</param>
        /// <param name="exerciceCreationOuvert">L'exercice de création du contrat est ouvert.</param>
        /// <param name="datePremiereFacture">Date de la première facture.</param>
        /// <param name="dateDerniereEcheanceComptabilisee">Date de la dernière échéance comptabilisée.</param>
        /// <param name="dateFinExerciceVisaModule">Fin de l'exercice du dernier visa du module.</param>
        /// <param name="dateFinExerciceVisaContrat">Fin de l'exercice du dernier visa du contrat.</param>
        /// <param name="dateFinDernierExerciceClos">Fin du dernier exercice clos.</param>
        /// <returns>La date de recalcul, nulle si aucune date ne peut être déterminée.</returns>
        public static DateTime? ObtenirDateRecalculMinimum(DateTime? dateRecalcul, bool exerciceCreationOuvert, DateTime? datePremiereFacture, DateTime? dateDerniereEcheanceComptabilisee, DateTime? dateFinExerciceVisaModule, DateTime? dateFinExerciceVisaContrat, DateTime? dateFinDernierExerciceClos)
        {
            DateTime? resultat = dateRecalcul ?? datePremiereFacture;
            if (resultat == null)
            {
                return null;
            }

            if (datePremiereFacture.HasValue && resultat.Value < datePremiereFacture.Value)
            {
                resultat = datePremiereFacture;
            }

            // Chaque borne est exclue : le recalcul part du lendemain.
            if (!exerciceCreationOuvert)
            {
                resultat = Relever(resultat.Value, dateDerniereEcheanceComptabilisee);
            }
            resultat = Relever(resultat.Value, dateFinExerciceVisaModule);
            resultat = Relever(resultat.Value, dateFinExerciceVisaContrat);
            resultat = Relever(resultat.Value, dateFinDernierExerciceClos);

            return resultat;
        }

        /// <summary>
        /// Vérifie la date de recalcul de l'échéancier : elle doit être postérieure à la dernière
        /// échéance comptabilisée (sauf exercice de création ouvert), au dernier exercice clos et
        /// aux visas du module et du contrat. Seul le premier contrôle en échec est signalé.
        /// </summary>
        /// <param name="dateRecalcul">Date de recalcul.</param>
        /// <param name="exerciceCreationOuvert">L'exercice de création du contrat est ouvert.</param>
        /// <param name="dateDerniereEcheanceComptabilisee">Date de la dernière échéance comptabilisée.</param>
        /// <param name="dateFinExerciceVisaModule">Fin de l'exercice du dernier visa du module.</param>
        /// <param name="dateFinExerciceVisaContrat">Fin de l'exercice du dernier visa du contrat.</param>
        /// <param name="dateFinDernierExerciceClot">Fin du dernier exercice clos.</param>
        /// <param name="br">Le résultat métier de la vérification.</param>
        public static void VerifierDateRecalcul(DateTime? dateRecalcul, bool exerciceCreationOuvert, DateTime? dateDerniereEcheanceComptabilisee, DateTime? dateFinExerciceVisaModule, DateTime? dateFinExerciceVisaContrat, DateTime? dateFinDernierExerciceClot, out BusinessResult br)
        {
            br = new BusinessResult();

            if (dateRecalcul == null)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.EcheancierContrat.DateRecalculNonRenseignee, BusinessViolationLevel.Error, EcheancierErrorsCodes.DateRecalculNonRenseignee);
            }
            else if (!exerciceCreationOuvert && dateRecalcul.IsLessThanOrEqualTo(dateDerniereEcheanceComptabilisee, DateComparisonType.DateOnly))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.EcheancierContrat.DateRecalculInferieureDateDernierEcheanceComptabilisee, BusinessViolationLevel.Error, EcheancierErrorsCodes.DateRecalculInferieureDateDernierEcheanceComptabilisee);
            }
            else if (dateRecalcul.IsLessThanOrEqualTo(dateFinDernierExerciceClot, DateComparisonType.DateOnly))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.EcheancierContrat.DateRecalculInferieureDateDerniereCloture, BusinessViolationLevel.Error, EcheancierErrorsCodes.DateRecalculInferieureDateDerniereCloture);
            }
            else if (dateRecalcul.IsLessThanOrEqualTo(dateFinExerciceVisaModule, DateComparisonType.DateOnly))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.EcheancierContrat.DateRecalculInferieureDateFinExerciceVisaModule, BusinessViolationLevel.Error, EcheancierErrorsCodes.DateRecalculInferieureDateFinExerciceVisaModule);
            }
            else if (dateRecalcul.IsLessThanOrEqualTo(dateFinExerciceVisaContrat, DateComparisonType.DateOnly))
            {
                br.Violations.Add(BusinessErrorKindsCompta.Contrats.EcheancierContrat.DateRecalculInferieureDateFinExerciceVisaContrat, BusinessViolationLevel.Error, EcheancierErrorsCodes.DateRecalculInferieureDateFinExerciceVisaContrat);
            }
        }

        /// <summary>
        /// Porte la date au lendemain de la borne quand elle ne la dépasse pas.
        /// </summary>
        private static DateTime Relever(DateTime date, DateTime? borne)
        {
            if (borne.HasValue && date.Date <= borne.Value.Date)
            {
                return borne.Value.Date.AddDays(1);
            }
            return date;
        }
    }
}
