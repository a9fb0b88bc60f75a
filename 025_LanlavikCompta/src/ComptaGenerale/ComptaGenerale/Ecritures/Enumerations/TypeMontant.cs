namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération TypeMontant (valeurs nommées par le code).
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
