namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table MentionsLegales.
    /// </summary>
    internal static class ChampsTableMentionsLegales
    {
        /// <summary>
        /// Nom du champ EntrepriseTiersId.
        /// </summary>
        public const string EntrepriseTiersId = "EntrepriseTiersId";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ Contenu.
        /// </summary>
        public const string Contenu = "Contenu";
    }
}
