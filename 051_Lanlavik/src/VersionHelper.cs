using System;

namespace Lanlavik
{
    /// <summary>
    /// Helpers pour l’utilisation de la classe .NET <see cref="Version"/>.
    /// </summary>
    public static class VersionHelper
    {
        /// <summary>
        /// Compares this instance to a specified System.Version object and indicates
        /// whether this instance is earlier than, the same as, or later than the specified System.Version object.
        /// </summary>
        /// <param name="valueOne">Version à comparer.</param>
        /// <param name="valueTwo">Version à comparer.</param>
        /// <param name="level">
        /// Représente le niveau de comparaison.
        /// <para>
        /// La plus petite valeur est : 1.
        /// </para> 
        /// <para> 
        /// Si sa valeur n’est pas comprise entre 1 et version.Length,
        /// la méthode compareTo utilise tout l’objet version.
        /// </para>
        /// </param>
        /// <returns>
        /// Un entier dont la valeur est comparée au type void.
        /// <para> 
        /// Si négatif, this est antérieur à version.
        /// </para>
        /// <para> 
        /// Si zéro, this est égal à version 
        /// </para>
        /// <para>
        /// Si positif, this est postérieur à version.
        /// </para>
        /// </returns>    
        public static int CompareTo( this Version valueOne, Version valueTwo, int level )
        {
            // A null version sorts before any non-null one, and two nulls are equal.
            if( ( valueOne == null ) && ( valueTwo == null ) )
            {
                return 0;
            }

            if( valueOne == null )
            {
                return -1;
            }

            if( valueTwo == null )
            {
                return 1;
            }

            // Levels 1 to 3 stop at Major, Minor or Build. Any other level, 4 included, falls back
            // to Version.CompareTo over all components, where an undefined component (-1) sorts
            // lower, so 2.4 is below 2.4.0.
            if( ( level <= 0 ) || ( level >= 4 ) )
            {
                return valueOne.CompareTo( valueTwo );
            }

            int result = valueOne.Major.CompareTo( valueTwo.Major );

            // At level 2, 2.4.1 and 2.4.7 compare equal, while 2.5.0 is above 2.4.9.
            if( ( level > 1 ) && ( result == 0 ) )
            {
                result = valueOne.Minor.CompareTo( valueTwo.Minor );
            }

            if( ( level > 2 ) && ( result == 0 ) )
            {
                result = valueOne.Build.CompareTo( valueTwo.Build );
            }

            return result;
        }
    }
}
