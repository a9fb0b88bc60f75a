namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Enumération EtatCompteLettrable (valeurs nommées par le code).
    /// </summary>
    public enum EtatCompteLettrable
    {
        Aucun,
        Tous,
        Tout
    }
}
