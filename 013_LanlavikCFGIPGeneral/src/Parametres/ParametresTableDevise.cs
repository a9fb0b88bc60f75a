namespace Lanlavik.CFGIP.General.Parametres
{
    /// <summary>
    /// Liste des paramètres des procédures stockées de la table Devise.
    /// </summary>
    internal static class ParametresTableDevise
    {
        /// <summary>
        /// Nom du paramètre DomaineId.
        /// </summary>
        public const string DomaineId = "@DomaineId";

        /// <summary>
        /// Nom du paramètre DossierEntrepriseTiersId.
        /// </summary>
        public const string DossierEntrepriseTiersId = "@DossierEntrepriseTiersId";

        /// <summary>
        /// Nom du paramètre CurrencyId.
        /// </summary>
        public const string CurrencyId = "@CurrencyId";

        /// <summary>
        /// Nom du paramètre ArrondiPU.
        /// </summary>
        public const string ArrondiPU = "@ArrondiPU";

        /// <summary>
        /// Nom du paramètre PrecisionPU.
        /// </summary>
        public const string PrecisionPU = "@PrecisionPU";

        /// <summary>
        /// Nom du paramètre Symbole.
        /// </summary>
        public const string Symbole = "@Symbole";
    }
}
