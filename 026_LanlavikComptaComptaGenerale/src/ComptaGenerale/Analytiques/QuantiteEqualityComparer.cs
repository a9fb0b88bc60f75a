/*
 * Treats Quantite objects as equal whenever their Id match, letting hashed collections and LINQ
 * set operations keep one entry per Id.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Comparateur sur l'Id d'une quantité
    /// </summary>
    public class QuantiteEqualityComparer : IEqualityComparer<Quantite>
    {
        public bool Equals(Quantite x, Quantite y)
        {
            return Lanlavik.GuidHelper.IsEqual(x.Id, y.Id);
        }

        public int GetHashCode(Quantite obj)
        {
            // This hashes the field Equals compares; hashing anything else would split equal items
            // across buckets.
            return obj.Id.GetHashCode();
        }
    }
}
