using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Classe utilisée par le Comparer afin de trier la liste des paliers.
    /// </summary>
    public class PalierEmpruntComparer : IComparer<PalierEmprunt>
    {
        /// <summary>
        /// Compare les objets en paramètre.
        /// </summary>
        /// <param name="x">Premier objet à comparer.</param>
        /// <param name="y">Deuxième objet à comparer.</param>
        /// <returns>Résultat de la comparaison.</returns>
        public int Compare(PalierEmprunt x, PalierEmprunt y)
        {
            // Orders steps by date, undated last; x, y and PalierComptable must be non-null or a
            // NullReferenceException is thrown during sorting.
            if (x.PalierComptable.Date.HasValue && y.PalierComptable.Date.HasValue)
            {
                return DateHelper.ComparesDates(x.PalierComptable.Date.Value, y.PalierComptable.Date.Value);
            }
            else if (!y.PalierComptable.Date.HasValue)
            {
                return x.PalierComptable.Date.HasValue ? -1 : 0;
            }
            else if (!x.PalierComptable.Date.HasValue)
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
