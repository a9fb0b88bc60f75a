using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Rules.Parametres.CarnetAdresses
{
    /// <summary>
    /// Comparateur de tiers carnet d'adresses
    /// </summary>
    public class TiersCarnetAdressesComparer : IEqualityComparer<TiersCarnetAdresses>
    {
        /// <summary>
        /// Vérifie l'égalité entre 2 tiers du carnet d'adresses (comparaison sur l'id)
        /// </summary>
        /// <param name="x">Premier terme de la comparaison</param>
        /// <param name="y">Deuxième terme de la comparaison</param>
        /// <returns>True si les deux tiers ont le même id</returns>
        public bool Equals(TiersCarnetAdresses x, TiersCarnetAdresses y)
        {
            // Equality depends only on Id, so two entries with different names but the same id
            // count as duplicates.
            return GuidHelper.IsEqual(x.Id, y.Id);
        }

        /// <summary>
        /// Donne le code de hachage d'un tiers à partir de son id
        /// </summary>
        /// <param name="obj">Tiers dont on veut le code de hachage</param>
        /// <returns>Hash code</returns>
        public int GetHashCode(TiersCarnetAdresses obj)
        {
            // The hash uses Id alone, in line with Equals; a null argument throws.
            return obj.Id.GetHashCode();
        }
        
    }
}
