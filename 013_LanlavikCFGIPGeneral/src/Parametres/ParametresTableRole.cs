namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des paramètres des procédures stockées de la table Role.
    /// </summary>
    internal static class ParametresTableRole
    {
        /// <summary>
        /// Nom du paramètre Id .
        /// </summary>
        public const string Id = "@Id";

        /// <summary>
        /// Nom du paramètre Code .
        /// </summary>
        public const string Code = "@Code";

        /// <summary>
        /// Nom du paramètre Libelle .
        /// </summary>
        public const string Libelle = "@Libelle";

        /// <summary>
        /// Nom du paramètre ApplicationId .
        /// </summary>
        public const string ApplicationId = "@ApplicationId";

        /// <summary>
        /// Nom du paramètre DomaineId .
        /// </summary>
        public const string DomaineId = "@DomaineId";
    }
}
