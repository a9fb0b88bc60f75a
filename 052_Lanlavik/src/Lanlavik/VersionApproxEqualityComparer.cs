using System.Collections.Generic;

namespace Lanlavik
{
    /// <summary>
    /// Comparateur de version (comparaison sur les champs renseigné seulement)
    /// </summary>
    public class VersionApproxEqualityComparer : EqualityComparer<System.Version>
    {
        /// <summary>
        /// Comparer deux version ensemble en ne prenant en compte que les valeurs renseignées
        /// </summary>
        /// <param name="x">La première version</param>
        /// <param name="y">La seconde version</param>
        /// <returns>Si egalité approx</returns>
        public override bool Equals(System.Version x, System.Version y)
        {
            // si la version est null dans les deux cas
            if (x == null && y == null)
            {
                // Two null versions are equal; a null and a non null version are not.
                return true;
            }
            else
            {
                // si la version est nulle dans un cas
                if (x == null || y == null)
                {
                    return false;
                }

                // si la comparaison approximative est bonne
                return MinusOneCoalesce(x.Major) == MinusOneCoalesce(y.Major) &&
                    MinusOneCoalesce(x.Minor) == MinusOneCoalesce(y.Minor) &&
                    MinusOneCoalesce(x.Build) == MinusOneCoalesce(y.Build) &&
                    MinusOneCoalesce(x.Revision) == MinusOneCoalesce(y.Revision);
            }
        }

        /// <summary>
        /// Renvoi le hascode de la version
        /// </summary>
        /// <param name="obj">La version</param>
        /// <returns>Le hascode</returns>
        public override int GetHashCode(System.Version obj)
        {
            Requires.NotNull(obj, "obj");
            return new System.Version(MinusOneCoalesce(obj.Major), MinusOneCoalesce(obj.Minor), MinusOneCoalesce(obj.Build), MinusOneCoalesce(obj.Revision)).GetHashCode();
        }

        /// <summary>
        /// Retourner la valeur à 0 si elle est à -1
        /// </summary>
        /// <param name="i">La valeur</param>
        /// <returns>La valeur ajustée</returns>
        private int MinusOneCoalesce(int i)
        {
            // An unset Version component is -1 and counts as 0, so 1.2 equals 1.2.0 and 1.2.0.0.
            return i != -1 ? i : 0;
        }
    }
}
