namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// PresentationMontantsDebitCredit
    /// </summary>
    public enum PresentationMontantsDebitCredit
    {
        ColonneCreditDebit,
        DebitCredit,
        Banque,
        Montant
    }
}
