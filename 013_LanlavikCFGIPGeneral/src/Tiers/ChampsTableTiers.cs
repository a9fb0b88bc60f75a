namespace Lanlavik.CFGIP.General.Tiers
{

    /// <summary>
    /// Liste des champs de la table Tiers.
    /// </summary>
    internal static class ChampsTableTiers
    {
        /// <summary>
        /// Nom du champ Id.
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ CoordonneesId.
        /// </summary>
        public const string CoordonneesId = "CoordonneesId";
    }
}
