using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Règles communes aux calculs analytiques (balance et grand livre analytiques, emprunts et contrats).
    /// </summary>
    public static class CalculAnalytiqueRules
    {
        /// <summary>
        /// Indique si deux activités de calcul analytique désignent la même activité du même axe.
        /// </summary>
        /// <param name="activite1">Première activité (peut être nulle)</param>
        /// <param name="activite2">Seconde activité (peut être nulle)</param>
        /// <returns>true si les deux sont nulles ou portent le même axe et la même activité</returns>
        public static bool EstActiviteCalculAnalytiqueIdentique(ActiviteCalculAnalytique activite1, ActiviteCalculAnalytique activite2)
        {
            if (activite1 == null || activite2 == null)
            {
                return activite1 == null && activite2 == null;
            }

            return activite1.AxeId == activite2.AxeId && activite1.ActiviteId == activite2.ActiviteId;
        }

        /// <summary>
        /// Indique si deux listes d'activités de calcul analytique contiennent les mêmes activités, quel que soit leur ordre.
        /// </summary>
        /// <param name="liste1">Première liste (peut être nulle)</param>
        /// <param name="liste2">Seconde liste (peut être nulle)</param>
        /// <returns>true si les listes sont vides toutes les deux ou contiennent les mêmes activités</returns>
        public static bool EstListeActiviteCalculAnalytiqueIdentique(List<ActiviteCalculAnalytique> liste1, List<ActiviteCalculAnalytique> liste2)
        {
            int nombre1 = liste1 == null ? 0 : liste1.Count;
            int nombre2 = liste2 == null ? 0 : liste2.Count;
            if (nombre1 != nombre2)
            {
                return false;
            }

            if (nombre1 == 0)
            {
                return true;
            }

            List<ActiviteCalculAnalytique> restantes = new List<ActiviteCalculAnalytique>(liste2);
            foreach (ActiviteCalculAnalytique activite in liste1)
            {
                ActiviteCalculAnalytique correspondante = restantes.FirstOrDefault(a => EstActiviteCalculAnalytiqueIdentique(a, activite));
                if (correspondante == null)
                {
                    return false;
                }

                restantes.Remove(correspondante);
            }

            return true;
        }

        /// <summary>
        /// Cumule les montants, quantités et soldes d'une ligne de calcul analytique dans une ligne de destination.
        /// </summary>
        /// <param name="ligneDestination">Ligne qui reçoit le cumul</param>
        /// <param name="ligneACumuler">Ligne dont les valeurs sont ajoutées (une ligne nulle n'ajoute rien)</param>
        public static void CumulerLignesCalculAnalytique(LigneCalculAnalytique ligneDestination, LigneCalculAnalytique ligneACumuler)
        {
            if (ligneDestination == null || ligneACumuler == null)
            {
                return;
            }

            ligneDestination.MontantDebit = ligneDestination.MontantDebit.Add(ligneACumuler.MontantDebit);
            ligneDestination.MontantCredit = ligneDestination.MontantCredit.Add(ligneACumuler.MontantCredit);
            ligneDestination.Quantite1Debit = ligneDestination.Quantite1Debit.Add(ligneACumuler.Quantite1Debit);
            ligneDestination.Quantite1Credit = ligneDestination.Quantite1Credit.Add(ligneACumuler.Quantite1Credit);
            ligneDestination.Quantite2Debit = ligneDestination.Quantite2Debit.Add(ligneACumuler.Quantite2Debit);
            ligneDestination.Quantite2Credit = ligneDestination.Quantite2Credit.Add(ligneACumuler.Quantite2Credit);
            ligneDestination.SoldeFiscal = ligneDestination.SoldeFiscal.Add(ligneACumuler.SoldeFiscal);
            ligneDestination.SoldeGestion = ligneDestination.SoldeGestion.Add(ligneACumuler.SoldeGestion);
        }

        /// <summary>
        /// Détermine l'exercice dont l'analytique s'applique à un emprunt ou à un contrat.
        /// En création, ou sans date de réalisation, l'exercice est celui qui contient la date de fin de l'exercice consulté ;
        /// sinon c'est l'exercice qui contient la date de réalisation, à défaut celui de la date de fin consultée.
        /// </summary>
        /// <param name="listeExercices">Exercices du dossier</param>
        /// <param name="dateRealisation">Date de réalisation de l'emprunt ou du contrat</param>
        /// <param name="dateFinExerciceConsultation">Date de fin de l'exercice consulté</param>
        /// <param name="modeCreation">Indique si l'emprunt ou le contrat est en création</param>
        /// <returns>L'identifiant de l'exercice retenu, Guid.Empty si aucun exercice ne convient</returns>
        public static Guid DeterminerExerciceIdEmpruntsContrats(List<Exercice> listeExercices, DateTime? dateRealisation, DateTime? dateFinExerciceConsultation, bool modeCreation)
        {
            if (listeExercices == null || listeExercices.Count == 0)
            {
                return Guid.Empty;
            }

            Exercice exercice = null;
            if (!modeCreation && dateRealisation.HasValue)
            {
                exercice = TrouverExerciceContenantDate(listeExercices, dateRealisation.Value);
            }

            if (exercice == null && dateFinExerciceConsultation.HasValue)
            {
                exercice = TrouverExerciceContenantDate(listeExercices, dateFinExerciceConsultation.Value);
            }

            return exercice == null ? Guid.Empty : exercice.Id;
        }

        /// <summary>
        /// Exercice dont la période contient la date donnée (bornes comprises), null s'il n'y en a pas.
        /// </summary>
        private static Exercice TrouverExerciceContenantDate(IEnumerable<Exercice> listeExercices, DateTime date)
        {
            return listeExercices.FirstOrDefault(e => e.DtDeb.Date <= date.Date && date.Date <= e.DtFin.Date);
        }
    }
}
