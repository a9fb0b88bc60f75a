using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Classe utilisée par le Comparer afin de trier la liste des taux simple .
    /// </summary>
    public class TauxSimpleEmpruntComparer : IComparer<TauxSimpleEmprunt>
    {
        /// <summary>
        /// Compare les objets en paramètre.
        /// </summary>
        /// <param name="x">Premier objet à comparer.</param>
        /// <param name="y">Deuxième objet à comparer.</param>
        /// <returns>Résultat de la comparaison.</returns>
        public int Compare(TauxSimpleEmprunt x, TauxSimpleEmprunt y)
        {
            // Orders simple rates by date with undated entries last; x, y and TauxSimpleComptable
            // must be non-null.
            if (x.TauxSimpleComptable.Date.HasValue && y.TauxSimpleComptable.Date.HasValue)
            {
                return DateHelper.ComparesDates(x.TauxSimpleComptable.Date.Value, y.TauxSimpleComptable.Date.Value);
            }
            else if (!y.TauxSimpleComptable.Date.HasValue)
            {
                return x.TauxSimpleComptable.Date.HasValue ? -1 : 0;
            }
            else if (!x.TauxSimpleComptable.Date.HasValue)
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
