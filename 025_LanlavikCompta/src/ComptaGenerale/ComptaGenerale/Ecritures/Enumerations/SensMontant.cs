namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Sens d'un montant. La valeur 0 ne désigne aucun sens (voir la conversion des écritures externes).
    /// </summary>
    public enum SensMontant
    {
        /// <summary>
        /// Débit.
        /// </summary>
        Debit = 1,

        /// <summary>
        /// Crédit.
        /// </summary>
        Credit = 2
    }
}
