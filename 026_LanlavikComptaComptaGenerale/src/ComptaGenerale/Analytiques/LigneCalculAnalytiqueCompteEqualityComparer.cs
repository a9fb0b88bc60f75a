/*
 * Groups LigneCalculAnalytique rows by account: two rows count as equal when their CompteId match,
 * so Distinct keeps one row per account.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Comparateur sur le compteId d'une liste de LigneCalculAnalytique
    /// </summary>
    public class LigneCalculAnalytiqueCompteEqualityComparer : IEqualityComparer<LigneCalculAnalytique>
    {
        public bool Equals(LigneCalculAnalytique x, LigneCalculAnalytique y)
        {
            // No other field plays any part in the comparison.
            return Lanlavik.GuidHelper.IsEqual(x.CompteId, y.CompteId);
        }

        public int GetHashCode(LigneCalculAnalytique obj)
        {
            return obj.CompteId.GetHashCode();
        }
    }
}
