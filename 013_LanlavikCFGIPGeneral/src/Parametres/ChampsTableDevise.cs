namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des champs de la table Devise.
    /// </summary>
    internal static class ChampsTableDevise
    {
        /// <summary>
        /// Nom du champ DomaineId
        /// </summary>
        public const string DomaineId = "DomaineId";

        /// <summary>
        /// Nom du champ DossierEntrepriseTiersId
        /// </summary>
        public const string DossierEntrepriseTiersId = "DossierEntrepriseTiersId";

        /// <summary>
        /// Nom du champ CurrencyId
        /// </summary>
        public const string CurrencyId = "CurrencyId";

        /// <summary>
        /// Nom du champ ArrondiPU
        /// </summary>
        public const string ArrondiPU = "ArrondiPU";

        /// <summary>
        /// Nom du champ PrecisionPU
        /// </summary>
        public const string PrecisionPU = "PrecisionPU";

        /// <summary>
        /// Nom du champ Symbole
        /// </summary>
        public const string Symbole = "Symbole";
    }
}
