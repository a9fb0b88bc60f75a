namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Enumération TypeSoldeAttendu (valeurs nommées par le code).
    /// </summary>
    public enum TypeSoldeAttendu
    {
        Debiteur,
        Crediteur,
        Credit,
        Debit,
        NonDetermine,
        Nul,
        SoldeCrediteur,
        SoldeDebiteur,
        TsSdCRE
    }
}
