/*
 * Lets Distinct, hash sets or dictionaries treat two Activite objects as one whenever their Id
 * match, ignoring every other property.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Comparateur sur l'Id d'une activité
    /// </summary>
    public class ActiviteEqualityComparer : IEqualityComparer<Activite>
    {
        /// <summary>
        /// Both arguments must be non-null, since Id is read on each.
        /// </summary>
        public bool Equals(Activite x, Activite y)
        {
            return Lanlavik.GuidHelper.IsEqual(x.Id, y.Id);
        }

        public int GetHashCode(Activite obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
