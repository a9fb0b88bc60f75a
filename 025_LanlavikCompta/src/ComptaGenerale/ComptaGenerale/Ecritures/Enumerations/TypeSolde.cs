namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Sens du solde d'un mouvement, d'une écriture ou d'un compte (débit si le débit l'emporte, crédit sinon).
    /// </summary>
    public enum TypeSolde
    {
        /// <summary>
        /// Solde débiteur.
        /// </summary>
        Debit,

        /// <summary>
        /// Solde créditeur.
        /// </summary>
        Credit
    }
}
