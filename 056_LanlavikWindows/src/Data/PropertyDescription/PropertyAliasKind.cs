namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Rôle d'une propriété de vue auprès des autres propriétés.
    /// </summary>
    public enum PropertyAliasKind
    {
        /// <summary>
        /// Format d'affichage des montants
        /// </summary>
        FormatValeur,

        /// <summary>
        /// Format d'affichage des pourcentages à deux décimales
        /// </summary>
        FormatPourcentage2Decimales
    }
}
