using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Classe utilisée par le Comparer afin de trier la liste des taux étendus.
    /// </summary>
    public class TauxEtenduEmpruntComparer : IComparer<TauxEtenduEmprunt>
    {
        /// <summary>
        /// Compare les objets en paramètre.
        /// </summary>
        /// <param name="x">Premier objet à comparer.</param>
        /// <param name="y">Deuxième objet à comparer.</param>
        /// <returns>Résultat de la comparaison.</returns>
        public int Compare(TauxEtenduEmprunt x, TauxEtenduEmprunt y)
        {
            // Unlike the other comparers, time of day counts here, so two extended rates on the
            // same day at different hours are ordered by the hour.
            if (x.TauxComptable.Date.HasValue && y.TauxComptable.Date.HasValue)
            {
                return DateHelper.ComparesDates(x.TauxComptable.Date.Value, y.TauxComptable.Date.Value, DateComparisonType.DateAndTime);
            }
            else if (x.TauxComptable.Date.HasValue)
            {
                return -1;
            }
            else if (y.TauxComptable.Date.HasValue)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
