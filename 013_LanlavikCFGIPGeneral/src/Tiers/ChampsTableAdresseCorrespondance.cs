namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table correspondance de Adresse.
    /// </summary>
    internal static class ChampsTableAdresseCorrespondance
    {
        /// <summary>
        /// Nom du préfixe du correspondance.
        /// </summary>
        public const string Correspondance = "Correspondance";

        /// <summary>
        /// Nom du champ Id.
        /// </summary>
        public const string Id = "CorrespondanceId";

        /// <summary>
        /// Nom du champ CountryId.
        /// </summary>
        public const string CountryId = "CorrespondanceCountryId";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "CorrespondanceDomaineId";

        /// <summary>
        /// Nom du champ Adresse.
        /// </summary>
        public const string Adresse = "CorrespondanceAdresse";

        /// <summary>
        /// Nom du champ Complement.
        /// </summary>
        public const string Complement = "CorrespondanceComplement";

        /// <summary>
        /// Nom du champ CodePostal.
        /// </summary>
        public const string CodePostal = "CorrespondanceCodePostal";

        /// <summary>
        /// Nom du champ Commune.
        /// </summary>
        public const string Commune = "CorrespondanceCommune";

        /// <summary>
        /// Nom du champ CodeInseeCommune.
        /// </summary>
        public const string CodeInseeCommune = "CorrespondanceCodeInseeCommune";

        /// <summary>
        /// Nom du champ DepartementId.
        /// </summary>
        public const string DepartementId = "CorrespondanceDepartementId";

        /// <summary>
        /// Nom du champ Province.
        /// </summary>
        public const string Province = "CorrespondanceProvince";

        /// <summary>
        /// Nom du champ BoitePostale.
        /// </summary>
        public const string BoitePostale = "CorrespondanceBoitePostale";

        /// <summary>
        /// Nom du champ CodePostalBureauDistrib.
        /// </summary>
        public const string CodePostalBureauDistrib = "CorrespondanceCodePostalBureauDistrib";

        /// <summary>
        /// Nom du champ CommuneBureauDistrib.
        /// </summary>
        public const string CommuneBureauDistrib = "CorrespondanceCommuneBureauDistrib";

        /// <summary>
        /// Nom du champ Cedex.
        /// </summary>
        public const string Cedex = "CorrespondanceCedex";
    }
}
