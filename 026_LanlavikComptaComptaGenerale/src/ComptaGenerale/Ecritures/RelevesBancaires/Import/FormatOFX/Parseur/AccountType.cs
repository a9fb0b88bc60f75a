namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import.FormatOFX.Parseur
{
    /// <summary>
    /// Type d'un compte d'un relevé OFX.
    /// </summary>
    public enum AccountType
    {
        /// <summary>
        /// Compte bancaire (agrégat BANKACCTFROM).
        /// </summary>
        BANK,

        /// <summary>
        /// Compte de carte de crédit (agrégat CCACCTFROM).
        /// </summary>
        CC
    }
}
