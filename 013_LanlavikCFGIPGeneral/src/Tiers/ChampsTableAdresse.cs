namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table Adresse.
    /// </summary>
    internal static class ChampsTableAdresse
    {
        /// <summary>
        /// Nom du champ Id.
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// Nom du champ CountryId.
        /// </summary>
        public const string CountryId = "CountryId";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ Adresse.
        /// </summary>
        public const string Adresse = "Adresse";

        /// <summary>
        /// Nom du champ Complement.
        /// </summary>
        public const string Complement = "Complement";

        /// <summary>
        /// Nom du champ CodePostal.
        /// </summary>
        public const string CodePostal = "CodePostal";

        /// <summary>
        /// Nom du champ Commune.
        /// </summary>
        public const string Commune = "Commune";

        /// <summary>
        /// Nom du champ CodeInseeCommune.
        /// </summary>
        public const string CodeInseeCommune = "CodeInseeCommune";

        /// <summary>
        /// Nom du champ DepartementId.
        /// </summary>
        public const string DepartementId = "DepartementId";

        /// <summary>
        /// Nom du champ Province.
        /// </summary>
        public const string Province = "Province";

        /// <summary>
        /// Nom du champ BoitePostale.
        /// </summary>
        public const string BoitePostale = "BoitePostale";

        /// <summary>
        /// Nom du champ CodePostalBureauDistrib.
        /// </summary>
        public const string CodePostalBureauDistrib = "CodePostalBureauDistrib";

        /// <summary>
        /// Nom du champ CommuneBureauDistrib.
        /// </summary>
        public const string CommuneBureauDistrib = "CommuneBureauDistrib";

        /// <summary>
        /// Nom du champ Cedex.
        /// </summary>
        public const string Cedex = "Cedex";
    }
}
