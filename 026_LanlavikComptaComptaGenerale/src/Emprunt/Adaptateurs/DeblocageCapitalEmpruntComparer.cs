using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Classe utilisée par le Comparer afin de trier la liste des deblocages capital .
    /// </summary>
    public class DeblocageCapitalEmpruntComparer : IComparer<DeblocageCapitalEmprunt>
    {
        /// <summary>
        /// Compare les objets en paramètre.
        /// </summary>
        /// <param name="x">Premier objet à comparer.</param>
        /// <param name="y">Deuxième objet à comparer.</param>
        /// <returns>Résultat de la comparaison.</returns>
        public int Compare(DeblocageCapitalEmprunt x, DeblocageCapitalEmprunt y)
        {
            // Orders drawdowns by date, with undated items last; DeblocageCapitalComptable is read
            // without a check, so x, y and their DeblocageCapitalComptable must not be null.
            if (x.DeblocageCapitalComptable.Date.HasValue && y.DeblocageCapitalComptable.Date.HasValue)
            {
                return DateHelper.ComparesDates(x.DeblocageCapitalComptable.Date.Value, y.DeblocageCapitalComptable.Date.Value);
            }
            else if (x.DeblocageCapitalComptable.Date.HasValue)
            {
                return -1;
            }
            else if (y.DeblocageCapitalComptable.Date.HasValue)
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
