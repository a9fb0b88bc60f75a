using System;
using System.Collections.Generic;

using Lanlavik.CFGIP.General.Parametres.Droits;


namespace Lanlavik.CFGIP.General.Tiers.GED
{
    /// <summary>
    /// Cette classe est un comparateur de Role. il test sur le code
    /// </summary>
    public class ComparerRole : IEqualityComparer<Role>
    {

        #region IEqualityComparer Members

        /// <summary>
        /// Matching ignores case, so role codes that differ only by letter case count as the same
        /// role. Neither argument may be null, since Code is read from both.
        /// </summary>
        public bool Equals(Role x, Role y)
        {
            //Faire la comparaison sur le code. Dans un role le code est unique.
            return (string.Compare(x.Code, y.Code, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// This must stay consistent with Equals. Hashing the code with the same case-insensitive
        /// comparer keeps equal roles in the same bucket.
        /// </summary>
        public int GetHashCode(Role obj)
        {
            //hashcode sur le code, sans tenir compte de la casse
            return (StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Code));
        }
        #endregion
    }
}
