namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations
{
    /// <summary>
    /// Enumération ModeLettrage (valeurs nommées par le code).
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
