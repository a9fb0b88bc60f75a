namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums
{
    /// <summary>
    /// Type d'amortissement
    /// </summary>
    /// <remarks>D'après Lanlavik.Prototype.Models.AMORTISSEMENT.DepreciationType</remarks>
    public enum DepreciationTypeImport
    {
        /// <summary>
        /// Mixte
        /// </summary>
        Mixed = 0,

        /// <summary>
        /// Fiscal
        /// </summary>
        Fiscal = 1,

        /// <summary>
        /// Exploitation
        /// </summary>
        Operation = 2,

        /// <summary>
        /// Comptable
        /// </summary>
        Accounting = 3,

        /// <summary>
        /// Comptable et Fiscal
        /// </summary>
        FiscalOperation = 4,

        /// <summary>
        /// Exploitation et Comptable
        /// </summary>
        FiscalAccounting = 5,

        /// <summary>
        /// Fiscal budgété
        /// </summary>
        FiscalBudgeted,

        /// <summary>
        /// Fiscal utilisé
        /// </summary>
        FiscalUsed,

        /// <summary>
        /// Fonds commercial
        /// </summary>
        Goodwill,

        /// <summary>
        /// Composant
        /// </summary>
        Component
    }
}
