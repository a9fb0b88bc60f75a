namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération PresentationMontantsDebitCredit (valeurs nommées par le code).
    /// </summary>
    public enum PresentationMontantsDebitCredit
    {
        ColonneCreditDebit,
        DebitCredit,
        Banque,
        Montant
    }
}
