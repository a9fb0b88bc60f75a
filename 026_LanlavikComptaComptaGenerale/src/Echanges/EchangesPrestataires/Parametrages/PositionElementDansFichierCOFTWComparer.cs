namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
    {
    using System.Collections.Generic;

    /// <summary>
    /// Comparateur d'égalité des positions d'élément dans un fichier COFTW
    /// </summary>
    /// <seealso cref="IEqualityComparer{PositionElementDansFichierCOFTW}" />
    public class PositionElementDansFichierCOFTWComparer : IEqualityComparer<PositionElementDansFichierCOFTW>
        {
        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object of type <paramref name="T" /> to compare.</param>
        /// <param name="y">The second object of type <paramref name="T" /> to compare.</param>
        /// <returns>true if the specified objects are equal; otherwise, false.</returns>
        public bool Equals(PositionElementDansFichierCOFTW x, PositionElementDansFichierCOFTW y)
            {
            bool result = false;

            // Two null arguments are not equal, and an instance compared with itself is equal only
            // when it is not null.
            if (x != null && y != null)
                {
                result = x.IndexDebut.Equals(y.IndexDebut) && x.IndexFin.Equals(y.IndexFin);
                }

            return result;
            }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object" /> for which a hash code is to be returned.</param>
        /// <returns>A hash code for the specified object.</returns>
        /// <exception cref="T:System.ArgumentNullException">The type of <paramref name="obj" /> is a reference type and <paramref name="obj" /> is <see langword="null" />.</exception>
        public int GetHashCode(PositionElementDansFichierCOFTW obj)
            {
            // The hash is the sum of the two hashes, so equal positions always share a hash. A
            // null argument throws rather than returning a value.
            return obj.IndexDebut.GetHashCode() + obj.IndexFin.GetHashCode();
            }
        }
    }
