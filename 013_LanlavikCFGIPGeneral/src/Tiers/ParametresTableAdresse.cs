namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des paramètres des procédures stockées de la table Adresse.
    /// </summary>
    internal static class ParametresTableAdresse
    {
        /// <summary>
        /// Nom du paramètre Id.
        /// </summary>
        public const string Id = "@Id";

        /// <summary>
        /// Nom du paramètre CountryId.
        /// </summary>
        public const string CountryId = "@CountryId";

        /// <summary>
        /// Nom du paramètre DomaineId.
        /// </summary>
        public const string DomaineId = "@DomaineId";

        /// <summary>
        /// Nom du paramètre Adresse.
        /// </summary>
        public const string Adresse = "@Adresse";

        /// <summary>
        /// Nom du paramètre Complement.
        /// </summary>
        public const string Complement = "@Complement";

        /// <summary>
        /// Nom du paramètre CodePostal.
        /// </summary>
        public const string CodePostal = "@CodePostal";

        /// <summary>
        /// Nom du paramètre Commune.
        /// </summary>
        public const string Commune = "@Commune";

        /// <summary>
        /// Nom du paramètre CodeInseeCommune.
        /// </summary>
        public const string CodeInseeCommune = "@CodeInseeCommune";

        /// <summary>
        /// Nom du paramètre DepartementId.
        /// </summary>
        public const string DepartementId = "@DepartementId";

        /// <summary>
        /// Nom du paramètre Province.
        /// </summary>
        public const string Province = "@Province";

        /// <summary>
        /// Nom du paramètre BoitePostale.
        /// </summary>
        public const string BoitePostale = "@BoitePostale";

        /// <summary>
        /// Nom du paramètre CodePostalBureauDistrib.
        /// </summary>
        public const string CodePostalBureauDistrib = "@CodePostalBureauDistrib";

        /// <summary>
        /// Nom du paramètre CommuneBureauDistrib.
        /// </summary>
        public const string CommuneBureauDistrib = "@CommuneBureauDistrib";

        /// <summary>
        /// Nom du paramètre Cedex.
        /// </summary>
        public const string Cedex = "@Cedex";
    }
}
