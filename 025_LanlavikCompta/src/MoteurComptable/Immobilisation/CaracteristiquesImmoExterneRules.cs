using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Règles sur les caractéristiques d'amortissement d'une immobilisation utilisées hors du
    /// moteur : taux linéaire, date de fin d'amortissement, immobilisation amortie ou sortie.
    /// </summary>
    public static class CaracteristiquesImmoExterneRules
    {
        /// <summary>
        /// Taux d'amortissement linéaire (en %) d'une durée en années et mois : 100 / durée en années.
        /// </summary>
        /// <param name="nombreAnnees">Nombre d'années.</param>
        /// <param name="nombreMois">Nombre de mois en plus des années.</param>
        /// <returns>Le taux, 0 pour une durée nulle.</returns>
        public static decimal CalculerTauxAmortLineaire(int nombreAnnees, int nombreMois)
        {
            int dureeMois = nombreAnnees * 12 + nombreMois;
            return dureeMois <= 0 ? 0m : 1200m / dureeMois;
        }

        /// <summary>
        /// Taux d'amortissement linéaire (en %) d'une durée dont une partie peut manquer.
        /// </summary>
        /// <param name="nombreAnnees">Nombre d'années.</param>
        /// <param name="nombreMois">Nombre de mois en plus des années.</param>
        /// <returns>Le taux, null si aucune partie de la durée n'est donnée.</returns>
        public static decimal? CalculerTauxAmortLineaire(int? nombreAnnees, int? nombreMois)
        {
            if (!nombreAnnees.HasValue && !nombreMois.HasValue)
            {
                return null;
            }
            return CalculerTauxAmortLineaire(nombreAnnees.GetValueOrDefault(), nombreMois.GetValueOrDefault());
        }

        /// <summary>
        /// Date de fin d'amortissement : début d'amortissement plus la durée, la veille du terme,
        /// ou la date de sortie du bien si elle est antérieure.
        /// </summary>
        /// <param name="criteres">Critères simples.</param>
        /// <param name="br">Résultat métier.</param>
        /// <returns>La date de fin d'amortissement.</returns>
        public static DateTime CalculerDateFinAmortissement(CriteresSimplesImmoComptable criteres, ref BusinessResult br)
        {
            if (br == null)
            {
                br = new BusinessResult();
            }
            DateTime debut = (criteres.DateAmort ?? criteres.DateAcquisition).Date;
            int dureeMois = criteres.NombreAnneeAmort.GetValueOrDefault() * 12 + criteres.NombreMoisAmort.GetValueOrDefault();
            if (dureeMois <= 0 && criteres.TauxAmort.GetValueOrDefault() > 0m)
            {
                dureeMois = (int)System.Math.Round(1200m / criteres.TauxAmort.Value, MidpointRounding.AwayFromZero);
            }
            DateTime fin = dureeMois > 0 ? debut.AddMonths(dureeMois).AddDays(-1) : debut;
            if (criteres.DateSortieBien.HasValue && criteres.DateSortieBien.Value.Date < fin)
            {
                fin = criteres.DateSortieBien.Value.Date;
            }
            return fin;
        }

        /// <summary>
        /// Date de fin d'amortissement, arrêtée au plus tôt à la date de rachat ou de résiliation.
        /// </summary>
        /// <param name="criteres">Critères simples.</param>
        /// <param name="dateRachat">Date de rachat.</param>
        /// <param name="dateResiliation">Date de résiliation.</param>
        /// <param name="br">Résultat métier.</param>
        /// <returns>La date de fin d'amortissement.</returns>
        public static DateTime CalculerDateFinAmortissement(CriteresSimplesImmoComptable criteres, DateTime? dateRachat, DateTime? dateResiliation, ref BusinessResult br)
        {
            DateTime fin = CalculerDateFinAmortissement(criteres, ref br);
            if (dateRachat.HasValue && dateRachat.Value.Date < fin)
            {
                fin = dateRachat.Value.Date;
            }
            if (dateResiliation.HasValue && dateResiliation.Value.Date < fin)
            {
                fin = dateResiliation.Value.Date;
            }
            return fin;
        }

        /// <summary>
        /// L'immobilisation est-elle totalement amortie ou sortie avant le début du calcul ?
        /// </summary>
        /// <param name="criteres">Critères simples.</param>
        /// <param name="dateDebutCalcul">Date de début du calcul.</param>
        /// <param name="dateFinAmortissement">Date de fin d'amortissement.</param>
        /// <returns>Vrai si l'amortissement ou le bien s'arrête avant le début du calcul.</returns>
        public static bool ImmoTotalementAmortieOuSortie(CriteresSimplesImmoComptable criteres, DateTime dateDebutCalcul, DateTime dateFinAmortissement)
        {
            return dateFinAmortissement.Date < dateDebutCalcul.Date
                || (criteres.DateSortieBien.HasValue && criteres.DateSortieBien.Value.Date < dateDebutCalcul.Date);
        }
    }
}
