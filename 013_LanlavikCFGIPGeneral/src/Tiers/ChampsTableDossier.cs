namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table Dossier.
    /// </summary>
    internal static class ChampsTableDossier
    {
        /// <summary>
        /// Nom du champ Code.
        /// </summary>
        public const string Code = "Code";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ EntrepriseTiersId.
        /// </summary>
        public const string EntrepriseTiersId = "EntrepriseTiersId";
    }
}
