namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table Coordonnees.
    /// </summary>
    internal static class ChampsTableCoordonnees
    {
        /// <summary>
        /// Nom du champ Id.
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// Nom du préfix Coordonnees.
        /// </summary>
        public const string CoordonneesId = "CoordonneesId";

        /// <summary>
        /// Nom du champ TelephoneFixe.
        /// </summary>
        public const string TelephoneFixe = "TelephoneFixe";

        /// <summary>
        /// Nom du champ TelephonePortable.
        /// </summary>
        public const string TelephonePortable = "TelephonePortable";

        /// <summary>
        /// Nom du champ TelephoneFax.
        /// </summary>
        public const string TelephoneFax = "TelephoneFax";

        /// <summary>
        /// Nom du champ Email.
        /// </summary>
        public const string Email = "Email";

        /// <summary>
        /// Nom du champ SiteWeb.
        /// </summary>
        public const string SiteWeb = "SiteWeb";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";
    }
}
