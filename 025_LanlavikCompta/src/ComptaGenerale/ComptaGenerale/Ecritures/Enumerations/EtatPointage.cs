namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// EtatPointage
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
