/*
 * Compares Compte objects on Id only, for use wherever a collection must find or drop duplicate
 * accounts.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Comparateur sur l'Id d'un compte
    /// </summary>
    public class CompteEqualityComparer : IEqualityComparer<Compte>
    {
        public bool Equals(Compte x, Compte y)
        {
            return Lanlavik.GuidHelper.IsEqual(x.Id, y.Id);
        }

        /// <summary>
        /// A null obj throws here, since Id is read without a check.
        /// </summary>
        public int GetHashCode(Compte obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
