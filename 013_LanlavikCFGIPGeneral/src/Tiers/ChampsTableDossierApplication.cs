namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table DossierApplication.
    /// </summary>
    internal static class ChampsTableDossierApplication
    {
        /// <summary>
        /// Nom du champ DossierEntrepriseTiersId.
        /// </summary>
        public const string DossierEntrepriseTiersId = "DossierEntrepriseTiersId";

        /// <summary>
        /// Nom du champ ApplicationId.
        /// </summary>
        public const string ApplicationId = "ApplicationId";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";
    }
}
