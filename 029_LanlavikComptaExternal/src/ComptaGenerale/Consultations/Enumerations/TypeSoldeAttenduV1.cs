namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Sens de solde attendu d'un compte
    /// </summary>
    public enum TypeSoldeAttenduV1
    {
        /// <summary>
        /// Solde attendu débiteur
        /// </summary>
        Debiteur,
        /// <summary>
        /// Solde attendu créditeur
        /// </summary>
        Crediteur
    }
}
