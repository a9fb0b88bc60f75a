/*
 * Identifies Axe objects by Id alone, so LINQ set operations or hashed collections merge axes that
 * share an Id.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Comparateur sur l'Id d'un axe
    /// </summary>
    public class AxeEqualityComparer : IEqualityComparer<Axe>
    {
        public bool Equals(Axe x, Axe y)
        {
            return Lanlavik.GuidHelper.IsEqual(x.Id, y.Id);
        }

        /// <summary>
        /// Hashes the same Id that Equals compares, so equal axes land in the same bucket.
        /// </summary>
        public int GetHashCode(Axe obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
