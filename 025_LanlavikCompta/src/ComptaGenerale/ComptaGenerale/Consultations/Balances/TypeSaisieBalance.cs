namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Enumération TypeSaisieBalance (valeurs nommées par le code).
    /// </summary>
    public enum TypeSaisieBalance
    {
        Situation,
        Classique,
        SaisieClassique,
        SaisieSituation
    }
}
