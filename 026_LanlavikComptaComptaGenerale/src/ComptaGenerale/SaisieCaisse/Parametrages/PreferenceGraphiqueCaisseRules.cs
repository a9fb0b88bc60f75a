using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Class des règles métiers de l'objet "PreferenceGraphiqueCaisse"
    /// </summary>
    public class PreferenceGraphiqueCaisseRules : IPreferenceGraphiqueCaisseRules
    {
        /// <summary>
        /// Permet de savoir à partir d'une liste de graphiques caisse si la liste correspond à une préférence dossier
        /// </summary>
        /// <param name="listePreference">La liste</param>
        public BusinessResult<bool> EstPreferenceDossierParametre(List<GraphiquePreferenceCaisse> listePreference)
        {
            // Having any preference at all counts as configured; a null list is treated like an
            // empty one and gives false.
            return new BusinessResult<bool>
            {
                Value = !listePreference.IsNullOrEmpty()
            };
        }

        /// <summary>
        /// Permet de savoir à partir d'une liste de graphiques caisse si la liste correspond à une préférence dossier Etalon
        /// </summary>
        /// <param name="listePreference">La liste</param>
        /// <returns>Résultat du contrôle</returns>
        public BusinessResult<bool> EstPreferenceDossierEtalonParametre(List<GraphiquePreferenceCaisse> listePreference)
        {
            // Same rule as the file-level check: non-empty means configured, and null or empty
            // means not configured.
            return new BusinessResult<bool>
            {
                Value = !listePreference.IsNullOrEmpty()
            };
        }

        /// <summary>
        /// Permet de générer la préférence graphique avec les paramètre dossier par défaut en fonction de la préférence stat
        /// </summary>
        /// <param name="dossierId">Id dossier</param>
        /// <param name="domaineId">Id domaine</param>
        /// <param name="avecPreferenceStat"> Préférence stat ou non</param>
        /// <returns>List avec les info des graphiques caisse par défaut</returns>
        public List<GraphiquePreferenceCaisse> DonnerPreferenceParDefaut(Guid dossierId, int domaineId, bool avecPreferenceStat)
        {
            // Ordre values 1 to 4 stay fixed even when the stat charts are left out, so without
            // stats the result is ordered 1 and 4, leaving a gap.
            var result = new List<GraphiquePreferenceCaisse>();
            result.Add(new GraphiquePreferenceCaisse
            {
                DomaineId = domaineId,
                Id = Guid.NewGuid(),
                DossierId = dossierId,
                LibelleGraphique = "Chiffre d'affaires",
                Ordre = 1,
                ComparaisonGraphiqueCaisse = ComparaisonGraphiqueCaisse.MoisPrecedent,
                FormatGraphiqueCaisse = FormatGraphiqueCaisse.Courbe,
                Periodicite = Periodicite.Mois,
                TypeDonneeGraphiqueCaisse = TypeDonneeGraphiqueCaisse.ChiffreAffaire,
                EstACreer = true
            });
            // The customer-count and average-basket charts depend on the stat preference; without
            // it only two charts are produced.
            if (avecPreferenceStat)
            {
                result.Add(new GraphiquePreferenceCaisse
                {
                    DomaineId = domaineId,
                    Id = Guid.NewGuid(),
                    DossierId = dossierId,
                    LibelleGraphique = "Nombre de clients",
                    Ordre = 2,
                    ComparaisonGraphiqueCaisse = ComparaisonGraphiqueCaisse.MoisPrecedent,
                    FormatGraphiqueCaisse = FormatGraphiqueCaisse.Barre,
                    Periodicite = Periodicite.Mois,
                    TypeDonneeGraphiqueCaisse = TypeDonneeGraphiqueCaisse.NombreClient,
                    EstACreer = true
                });
                result.Add(new GraphiquePreferenceCaisse
                {
                    DomaineId = domaineId,
                    Id = Guid.NewGuid(),
                    DossierId = dossierId,
                    LibelleGraphique = "Panier moyen",
                    Ordre = 3,
                    ComparaisonGraphiqueCaisse = ComparaisonGraphiqueCaisse.MoisPrecedent,
                    FormatGraphiqueCaisse = FormatGraphiqueCaisse.Barre,
                    Periodicite = Periodicite.Mois,
                    TypeDonneeGraphiqueCaisse = TypeDonneeGraphiqueCaisse.PanierMoyen,
                    EstACreer = true
                });
            }
            // The yearly revenue chart pairs the previous-year comparison with a yearly period,
            // which the coherence check requires.
            result.Add(new GraphiquePreferenceCaisse
            {
                DomaineId = domaineId,
                Id = Guid.NewGuid(),
                DossierId = dossierId,
                LibelleGraphique = "Chiffre d'affaires",
                Ordre = 4,
                ComparaisonGraphiqueCaisse = ComparaisonGraphiqueCaisse.AnneePrecedente,
                FormatGraphiqueCaisse = FormatGraphiqueCaisse.Cumulatif,
                Periodicite = Periodicite.Annee,
                TypeDonneeGraphiqueCaisse = TypeDonneeGraphiqueCaisse.ChiffreAffaire,
                EstACreer = true
            });
            return result;
        }

        /// <summary>
        /// Permet de contrôler la combinaison entre la comparaison, la périodicité et le format du graphique caisse 
        /// de la liste des préférences graphique caisse
        /// </summary>
        /// <param name="listePreference">La liste des préférences graphique caisse à contrôler</param>
        /// <returns>Résultat du contrôle</returns>
        public BusinessResult ControlerCoherencePrefGraphiqueCaisse(List<GraphiquePreferenceCaisse> listePreference)
        {
            var result = new BusinessResult();
            // Stops at the first inconsistent chart, so at most one error is reported whatever the
            // number of faulty entries.
            foreach (var graphiqueCaisse in listePreference)
            {
                // Period-over-period and cumulative comparisons are valid only with a monthly
                // period.
                if ((graphiqueCaisse.ComparaisonGraphiqueCaisse == ComparaisonGraphiqueCaisse.MoisPrecedent ||
                    graphiqueCaisse.ComparaisonGraphiqueCaisse == ComparaisonGraphiqueCaisse.CompareCumul) &&
                    graphiqueCaisse.Periodicite != Periodicite.Mois)
                {
                    result.AddError(1, "Erreur cohérence préférence graphique caisse");
                    break;
                }

                // A previous-year comparison requires a yearly period, and no comparison requires
                // no period; other comparison values are not checked.
                if ((graphiqueCaisse.ComparaisonGraphiqueCaisse == ComparaisonGraphiqueCaisse.AnneePrecedente &&
                    graphiqueCaisse.Periodicite != Periodicite.Annee) ||
                    (graphiqueCaisse.ComparaisonGraphiqueCaisse == null &&
                    graphiqueCaisse.Periodicite != Periodicite.None))
                {
                    result.AddError(1, "Erreur cohérence préférence graphique caisse");
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Permet de savoir si le nombre de préférence graphique caisse est possible a enregistrer
        /// le maximum de préférence est de 4
        /// </summary>
        /// <param name="listePreferenceDossier">Préférence enregistrer sur le dossier</param>
        /// <param name="listePreferenceAAjoute">Préférence à ajouter</param>
        /// <param name="listePreferenceASupprimer">Préférence à supprimer</param>
        /// <returns>Résultat du contrôle</returns>
        public BusinessResult ControlerNombrePreference(List<GraphiquePreferenceCaisse> listePreferenceDossier, List<GraphiquePreferenceCaisse> listePreferenceAAjoute, List<GraphiquePreferenceCaisse> listePreferenceASupprimer)
        {
            var result = new BusinessResult();
            // The limit of 4 applies to the resulting total; for example, 3 saved + 2 added - 1
            // removed = 4 passes, while 3 + 2 - 0 = 5 fails. Removals are not checked against the
            // saved list, so they always lower the count.
            if (listePreferenceDossier.Count + listePreferenceAAjoute.Count - listePreferenceASupprimer.Count > 4)
            {
                result.AddError(1, "Vous ne pouvez pas paramétrer plus de 4 graphiques.");
            }
            return result;
        }
    }
}
