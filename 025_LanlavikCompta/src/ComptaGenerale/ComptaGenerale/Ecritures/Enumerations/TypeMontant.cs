namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// TypeMontant
    /// </summary>
    public enum TypeMontant
    {
        Debit,
        Credit,
        MontantCredit,
        MontantDebit,
        TypeMontantDebit,
        MontantTVACredit,
        MontantTVADebit,
        TypeMontantCredit
    }
}
