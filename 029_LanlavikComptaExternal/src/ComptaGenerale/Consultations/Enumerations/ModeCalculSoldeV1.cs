namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Mode de calcul du solde d'un compte
    /// </summary>
    public enum ModeCalculSoldeV1
    {
        /// <summary>
        /// Solde fiscal
        /// </summary>
        Fiscal,
        /// <summary>
        /// Solde de gestion
        /// </summary>
        Gestion,
        /// <summary>
        /// Solde fiscal et de gestion
        /// </summary>
        FiscalGestion
    }
}
