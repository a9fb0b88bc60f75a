namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Codes des modules de licence testés par les droits de la compta.
    /// </summary>
    public static class CovNet_CodesModule
    {
        /// <summary>
        /// Code du module de licence des spécificités agricoles (il n'est pas listé comme un module GI).
        /// </summary>
        public const string AGRICOLE = "AGRICOLE";
    }
}
