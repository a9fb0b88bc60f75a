using Lanlavik.CFGIP.General.Tiers.Partenaires;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Class AssociationEntrepriseTiersTypeConventionComparer qui permet de verifier si un partenaire possède plusieurs types de conventions (actives à la date de réference)
    /// </summary>
    public class AssociationEntrepriseTiersTypeConventionComparer : IEqualityComparer<AssociationEntrepriseTiersTypeConvention>
    {
        /// <summary>
        /// Methode qui vérifie l'égalité de 2 objets
        /// </summary>
        /// <param name="x">obj x</param>
        /// <param name="y">obj y</param>
        /// <returns>true or false</returns>
        public bool Equals(AssociationEntrepriseTiersTypeConvention x, AssociationEntrepriseTiersTypeConvention y)
        {
            // Two associations are equal only when start, end and agreement type all match; null
            // dates compare equal to each other.
            return object.Equals(x.DateDebut, y.DateDebut) && object.Equals(x.DateFin, y.DateFin) && object.Equals(x.TypeConventionId, y.TypeConventionId);
        }

        /// <summary>
        /// Methode qui retourne le code de hachage d'un objet
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>code de hachage du type de convention</returns>
        public int GetHashCode(AssociationEntrepriseTiersTypeConvention obj)
        {
            // Hashing on the type alone stays consistent with Equals, since equal objects share a
            // type; associations of the same type with different dates fall in one bucket and are
            // then told apart by Equals.
            return obj.TypeConventionId.GetHashCode();
        }
    }
}
