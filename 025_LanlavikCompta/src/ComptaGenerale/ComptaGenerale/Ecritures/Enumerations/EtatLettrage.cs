namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération EtatLettrage (valeurs nommées par le code).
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
