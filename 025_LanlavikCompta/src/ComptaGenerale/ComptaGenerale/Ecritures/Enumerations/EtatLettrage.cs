namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// EtatLettrage
    /// </summary>
    public enum EtatLettrage
    {
        Tous,
        Tout,
        Lettre,
        Lettrees,
        Lettres,
        NonLettre,
        NonLettrees,
        NonLettres
    }
}
