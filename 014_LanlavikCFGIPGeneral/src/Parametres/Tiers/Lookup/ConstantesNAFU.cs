namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    /// <summary>
    /// Constantes NAFU
    /// </summary>
    public static class ConstantesNAFU
    {
        /// <summary>
        /// Regime fiscal Categorie revenu BA
        /// </summary>
        public const string CategorieRevenusBA = "BA";

        /// <summary>
        /// Regime fiscal Categorie revenu BIC
        /// </summary>
        public const string CategorieRevenusBIC = "BIC";

        /// <summary>
        /// Regime fiscal Categorie revenu BNC
        /// </summary>
        public const string CategorieRevenusBNC = "BNC";
    }
}
