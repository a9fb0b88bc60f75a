namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// TypeSaisieBalance
    /// </summary>
    public enum TypeSaisieBalance
    {
        Situation,
        Classique,
        SaisieClassique,
        SaisieSituation
    }
}
