namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table RepartitionEtablissement.
    /// </summary>
    internal static class ChampsTableRepartitionEtablissement
    {
        /// <summary>
        /// Nom du champ EntrepriseTiersId.
        /// </summary>
        public const string EntrepriseTiersId = "EntrepriseTiersId";

        /// <summary>
        /// Nom du champ EtablissementId.
        /// </summary>
        public const string EtablissementId = "EtablissementId";

        /// <summary>
        /// Nom du champ ADate.
        /// </summary>
        public const string ADate = "ADate";

        /// <summary>
        /// Nom du champ Principal.
        /// </summary>
        public const string Principal = "Principal";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";
    }
}
