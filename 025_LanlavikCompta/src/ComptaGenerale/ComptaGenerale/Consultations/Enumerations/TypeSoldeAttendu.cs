namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// TypeSoldeAttendu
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
