namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations
{
    /// <summary>
    /// ModeLettrage
    /// </summary>
    public enum ModeLettrage
    {
        Manuel,
        Automatique,
        Classique,
        EnCompte,
        LettrageManuel,
        Multidivers,
        Quotidien
    }
}
