namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums
{
    /// <summary>
    /// Type d'amortissement
    /// </summary>
    /// <remarks>D'après Lanlavik.Prototype.Models.DeprecationType</remarks>
    public enum DeprecationTypeImport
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
        Accounting = 3
    }
}
