namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des paramètres des procédures stockées de la table correspondance de Adresse.
    /// </summary>
    internal static class ParametresTableAdresseCorrespondance
    {
        /// <summary>
        /// Nom du paramètre Id.
        /// </summary>
        public const string Id = "@CorrespondanceId";

        /// <summary>
        /// Nom du paramètre CountryId.
        /// </summary>
        public const string CountryId = "@CorrespondanceCountryId";

        /// <summary>
        /// Nom du paramètre DomaineId.
        /// </summary>
        public const string DomaineId = "@CorrespondanceDomaineId";

        /// <summary>
        /// Nom du paramètre Adresse.
        /// </summary>
        public const string Adresse = "@CorrespondanceAdresse";

        /// <summary>
        /// Nom du paramètre Complement.
        /// </summary>
        public const string Complement = "@CorrespondanceComplement";

        /// <summary>
        /// Nom du paramètre CodePostal.
        /// </summary>
        public const string CodePostal = "@CorrespondanceCodePostal";

        /// <summary>
        /// Nom du paramètre Commune.
        /// </summary>
        public const string Commune = "@CorrespondanceCommune";

        /// <summary>
        /// Nom du paramètre CodeInseeCommune.
        /// </summary>
        public const string CodeInseeCommune = "@CorrespondanceCodeInseeCommune";

        /// <summary>
        /// Nom du paramètre DepartementId.
        /// </summary>
        public const string DepartementId = "@CorrespondanceDepartementId";

        /// <summary>
        /// Nom du paramètre Province.
        /// </summary>
        public const string Province = "@CorrespondanceProvince";

        /// <summary>
        /// Nom du paramètre BoitePostale.
        /// </summary>
        public const string BoitePostale = "@CorrespondanceBoitePostale";

        /// <summary>
        /// Nom du paramètre CodePostalBureauDistrib.
        /// </summary>
        public const string CodePostalBureauDistrib = "@CorrespondanceCodePostalBureauDistrib";

        /// <summary>
        /// Nom du paramètre CommuneBureauDistrib.
        /// </summary>
        public const string CommuneBureauDistrib = "@CorrespondanceCommuneBureauDistrib";

        /// <summary>
        /// Nom du paramètre Cedex.
        /// </summary>
        public const string Cedex = "@CorrespondanceCedex";
    }
}
