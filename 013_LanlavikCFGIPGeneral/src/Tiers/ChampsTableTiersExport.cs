namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la vue TiersExport.
    /// </summary>
    internal static class ChampsTableTiersExport
    {
        /// <summary>
        /// Nom du champ Id.
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// Nom du champ NrIdentification.
        /// </summary>
        public const string NrIdentification = "NumeroIdentification";

        /// <summary>
        /// Nom du champ AutreIdentifiant.
        /// </summary>
        public const string AutreIdentifiant = "AutreIdentifiant";

        /// <summary>
        /// Nom du champ TypeIdentifiant.
        /// </summary>
        public const string TypeIdentifiant = "TypeIdentifiant";
    }
}
