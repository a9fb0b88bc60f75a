namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table Collaborateur.
    /// </summary>
    internal static class ChampsTableCollaborateur
    {
        /// <summary>
        /// Nom du champ PersonnePhysiqueTiersId.
        /// </summary>
        public const string PersonnePhysiqueTiersId = "PersonnePhysiqueTiersId";

        /// <summary>
        /// Nom du champ UtilisateurId.
        /// </summary>
        public const string UtilisateurId = "UtilisateurId";

        /// <summary>
        /// Nom du champ Code.
        /// </summary>
        public const string Code = "Code";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";
    }
}
