namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Sens du solde d'un compte
    /// </summary>
    public enum TypeSoldeV1
    {
        /// <summary>
        /// Solde débiteur
        /// </summary>
        Debiteur,
        /// <summary>
        /// Solde créditeur
        /// </summary>
        Crediteur
    }
}
