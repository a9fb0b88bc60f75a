namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération EtatPointage (valeurs nommées par le code).
    /// </summary>
    public enum EtatPointage
    {
        NonPointe,
        Tout,
        OuiPointe,
        Pointe,
        PointeSaisie,
        Tous,
        TousInclus
    }
}
