namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Liste des champs de la table PersonnePhysiqueDescription.
    /// </summary>
    internal static class ChampsTablePersonnePhysiqueDescription
    {
        /// <summary>
        /// Nom du champ PersonnePhysiqueTiersId.
        /// </summary>
        public const string PersonnePhysiqueTiersId = "PersonnePhysiqueTiersId";

        /// <summary>
        /// Nom du champ ADate.
        /// </summary>
        public const string ADate = "ADate";

        /// <summary>
        /// Nom du champ PaysNationaliteId.
        /// </summary>
        public const string PaysNationaliteId = "PaysNationaliteId";

        /// <summary>
        /// Nom du champ AdresseId.
        /// </summary>
        public const string AdresseId = "AdresseId";

        /// <summary>
        /// Nom du champ TitreId.
        /// </summary>
        public const string TitreId = "TitreId";

        /// <summary>
        /// Nom du champ NomUsage.
        /// </summary>
        public const string NomUsage = "NomUsage";

        /// <summary>
        /// Nom du champ SituationFamiliale.
        /// </summary>
        public const string SituationFamiliale = "SituationFamiliale";

        /// <summary>
        /// Nom du champ DomaineId.
        /// </summary>
        public const string DomaineId = "DomaineId";
        /// <summary>
        /// Nom du champ EstAdresseNulle
        /// </summary>
        public const string EstAdresseNulle = "EstAdresseNulle";
    }
}
