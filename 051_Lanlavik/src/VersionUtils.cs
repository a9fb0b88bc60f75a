using System;

namespace Lanlavik
{
    /// <summary>
    /// Représente une version. La version est composée de 4 paramètres indissociables.
    /// <para>
    /// ex : 2.4.0.232.
    /// </para>
    /// </summary>
    /// <remarks> 
    /// La comparaison avec cette classe se faisait de la façon suivante :
    /// <code>
    /// 2.4.0.232 == 0.0.0.0
    /// </code>
    /// Cette méthode permet de comparer :
    /// <code>
    /// 2.4.0.232 == 0.0.0.0
    /// VersionHelper.IsEquals( valueOne, valueTwo ) : VersionHelper.IsEquals( new Version( "2.4.0.232" ), VersionHelper.Empty ) == true
    /// </code>
    /// </remarks>
    public static class VersionUtils
    {
        /// <summary>
        /// Version vide (c’est-à-dire <c>0.0.0.0</c>).
        /// </summary>
        public static Version Empty
        {
            // This is one shared instance. System.Version is immutable, so no caller can alter it.
            get { return _versionEmpty; }
        }

        /// <summary>
        /// Version vide.
        /// </summary>
        private static readonly Version _versionEmpty = new Version( "0.0.0.0" );

        /// <summary>
        /// Comparaison entre 2 versions.
        /// </summary>
        /// <param name="v1">Version 1.</param>
        /// <param name="v2">Version 2.</param>
        /// <returns> 
        /// Résultat de la comparaison.
        /// <para>
        /// 1 si v1 est supérieur à v2.
        /// </para> 
        /// <para>
        /// 0 si v1 est égal à v2.
        /// </para> 
        /// <para>
        /// -1 si v1 est inférieur à v2.
        /// </para>
        /// </returns>
        public static Int32 Compare( Version v1, Version v2 )
        {
            return GetCompleteVersion( v1 ).CompareTo( GetCompleteVersion( v2 ) );
        }

        /// <summary>
        /// Obtient une version de forme : <c>«x.x.x.x»</c>.
        /// <para>
        /// Exemple crée à partir de <c>«2.0.6»</c> obtient comme valeur <c>«2.0.6.0»</c>.
        /// </para>
        /// </summary>
        /// <param name="version">Version.</param>
        /// <returns>La version formatée.</returns>
        public static Version GetCompleteVersion( Version version )
        {
            return new Version(
                                version.Major == -1 ? 0 : version.Major,
                                version.Minor == -1 ? 0 : version.Minor,
                                version.Build == -1 ? 0 : version.Build,
                                version.Revision == -1 ? 0 : version.Revision
                              );
        }

        /// <summary>
        /// Obtient la version « au plus petit » <c>«null->x.x->x.x.x»</c>.
        /// </summary>
        /// <param name="version">Version.</param>
        /// <returns>La version formatée.</returns>
        public static Version SmallestVersion( Version version )
        {
            if( version == null )
            {
                return null;
            }

            // Pads missing components with zero, then drops trailing zero components down to
            // the shortest form (at least two components).
            Version complete = GetCompleteVersion( version );

            if( complete.Revision != 0 )
            {
                return complete;
            }

            if( complete.Build != 0 )
            {
                return new Version( complete.Major, complete.Minor, complete.Build );
            }

            return new Version( complete.Major, complete.Minor );
        }

        /// <summary>
        /// Determines whether the specified version are equals.
        /// </summary>
        /// <param name="v1">Version 1.</param>
        /// <param name="v2">Version 2.</param>
        /// <example>
        /// Cette méthode remplace :
        /// <code>
        /// 2.4.0.232 == 0.0.0.0
        /// </code>
        /// Par :
        /// <code>
        /// VersionHelper.IsEquals( valueOne, valueTwo ) : VersionHelper.IsEquals( new Version( "2.4.0.232" ), VersionHelper.Empty ) == true
        /// </code>
        /// </example>
        /// <returns>
        /// True si les versions sont le même sinon false.
        /// </returns>
        public static Boolean IsEquals( Version v1, Version v2 )
        {
            // On Version, == compares values rather than references, applied here after padding
            // both sides.
            return GetCompleteVersion( v1 ) == GetCompleteVersion( v2 );
        }

        /// <summary>
        /// Obtient un indicateur indiquant si la version spécifiée est soit <c>(null)</c> ou égal à <see cref="VersionUtils.Empty"/>.
        /// </summary>
        /// <param name="version">La version.</param>
        /// <returns>
        /// <c>true</c> Si la version spécifiée est soit <c>(null)</c> ou égal à <see cref="VersionUtils.Empty"/>; sinon, <c>false</c>.
        /// </returns>
        public static Boolean IsNullOrEmpty( [ValidatedNotNull] Version version )
        {
            return ( version == null ) || ( version == Empty );
        }

        /// <summary>
        /// Converts the specified string representation of a name to its <see cref="System.Version"/> equivalent.
        /// </summary>
        /// <param name="value">A String containing the name of the enumerated constant to convert. </param>
        /// <returns> 
        /// A <see cref="System.Version"/> whose value is represented by the version string.
        /// </returns>
        public static Version Parse( String value )
        {
            // Throws for null, malformed input or fewer than two components. TryParse is the
            // non-throwing form.
            return new Version( value );
        }

        /// <summary>
        /// Converts the specified string representation of a name to its <see cref="System.Version"/> equivalent.
        /// </summary>
        /// <param name="value">A String containing the name of the enumerated constant to convert. </param>
        /// <param name="version">
        /// When this method returns, contains a <see cref="System.Version"/> whose value is represented by the version string. 
        /// This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the version whose value is represented by the version string exists otherwise <c>False</c>.
        /// </returns>
        public static bool TryParse( String value, out Version version )
        {
            try
            {
                // Every exception is swallowed, ArgumentNullException for null input included.
                version = new Version( value );

                return true;
            }
            catch( Exception )
            {
                // Failure yields Empty rather than null, so IsNullOrEmpty covers both the failed
                // and the zero case.
                version = Empty;

                return false;
            }
        }
    }
}
